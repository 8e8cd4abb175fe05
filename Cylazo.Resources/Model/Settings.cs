using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    /// <summary>
    /// Root object holding every settings section under its JSON key.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// All four sections are created so none is null after default construction. Creating
        /// Activization also queries WMI for the disk serial.
        /// </summary>
        public Settings()
        {
            Language = new LanguageSettings();
            General = new GeneralSettings();
            Translation = new TranslationSettings();
            Activization = new Activization();
        }

        /// <summary>
        /// Gets or sets the Language settings (related to conjugation)
        /// </summary>
        [JsonProperty("languageSettings")]
        public LanguageSettings Language { get; set; }

        /// <summary>
        /// Gets or sets the General Settings
        /// </summary>
        [JsonProperty("generalSettings")]
        public GeneralSettings General { get; set; }

        /// <summary>
        /// Gets or sets the Translation settings
        /// </summary>
        [JsonProperty("translationSettings")]
        public TranslationSettings Translation { get; set; }

        /// <summary>
        /// Gets or sets the activization
        /// </summary>
        [JsonProperty("activization")]
        public Activization Activization { get; set; }
    }
}
