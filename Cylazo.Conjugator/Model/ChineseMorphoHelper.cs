using Cylazo.Conjugator.Languages;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// Morphology helper (css extractor and error provider) class for Chinese language
    /// </summary>
    public class ChineseMorphoHelper : MorphoHelper
    {
        /// <summary>
        /// The language is assumed to be a BaseStoChineseLanguage; any other type leaves mandarin
        /// null and the field access throws.
        /// </summary>
        public override string Transliteration(ILanguage language, string verb)
        {
            var mandarin = language as BaseStoChineseLanguage;
            var m = 
                mandarin._pinyinLookup;

            // A missing lookup or an unknown verb yields null rather than an empty string.
            if ((m == null) || (!m.ContainsKey(verb)))
            {
                return null;
            }

            return m[verb];
        }
    }
}
