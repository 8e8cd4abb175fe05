/*
 * Holds a language enum id together with its name and primary country.
 */
namespace Cylazo.LanguageUtils.Model
{
    public class AndroidLanguage
    {
        public Languages.CylazoLanguages Id { get; set; }
        public string Name { get; set; }
        public string PrimaryCountry { get; set; }
    }
}
