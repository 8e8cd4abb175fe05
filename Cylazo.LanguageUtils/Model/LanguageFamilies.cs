/*
 * Language family values, with negative members for unknown and all-families choices.
 */
namespace Cylazo.LanguageUtils.Model
{
    namespace LanguageFamilies
    {
        public enum CylazoLanguageFamilies
        {
            Unknown = -2,
            AllFamilies = -1,
            romance = 1,
            germanic = 2
        }
    }
}
