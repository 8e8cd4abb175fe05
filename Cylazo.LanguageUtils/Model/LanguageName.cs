/*
 * Holds a language's enum id, display name, SIL code and primary country; ToString returns the
 * name, so lists and string formatting show it.
 */
namespace Cylazo.LanguageUtils.Model
{
    public class LanguageName
    {
        public LanguageName(Languages.CylazoLanguages id, string name, string silcode, string primaryCountry)
        {
            Id = id;
            Name = name;
            Silcode = silcode;
            PrimaryCountry = primaryCountry;
        }

        public string Name { get; set; }

        public string Silcode { get; set; }            

        public Languages.CylazoLanguages Id { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Get-only, so only the constructor sets it, unlike the other three properties.
        /// </summary>
        public string PrimaryCountry { get; }
    }
}
