namespace Cylazo.LanguageUtils.Model
{
    public class LanguageFamilies
    {
        /// <summary>
        /// Unknown is -2, outside the real family values.
        /// </summary>
        public enum CylazoLanguageFamilies
        {
            Unknown = -2,
            romance = 1,
            germanic = 2
        }
    }
}
