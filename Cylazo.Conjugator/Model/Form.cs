using Newtonsoft.Json;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// One person or number slot of a tense, with its pronoun and use type.
    /// </summary>
    public class Form
    {
        /// <summary>
        /// Initializes a new instance of the Form class
        /// </summary>
        public Form(int id, string form, string pronoun, int use)
        {
            // The constructor parameter is named form, so the property is named Form_ while JSON
            // still calls it "form".
            Id = id;
            Form_ = form;
            Pronoun = pronoun;
            Use = use;
        }

        /// <summary>
        /// Gets or sets integer unique id for the form of the tense
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets string text of the pronoun specific to the form
        /// </summary>
        [JsonProperty("pronoun")]
        public string Pronoun { get; set; }

        /// <summary>
        /// Gets or sets use type for form (0 - standard, 1 - poetic)
        /// </summary>
        [JsonProperty("use")]
        public int Use { get; set; }

        /// <summary>
        /// Gets or sets string text of the form
        /// </summary>
        [JsonProperty("form")]
        public string Form_ { get; set; }
    }
}
