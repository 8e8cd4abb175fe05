using Cylazo.Conjugator.Model;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Conjugator.Languages
{
    /// <summary>
    /// A language described by an XML data file; LanguageInfo names it with the language, the
    /// file and the language's index in the file.
    /// </summary>
    public class XmlLanguage : BaseXmlLanguage, ILanguage
    {
        private readonly AsyncConjugator _asyncConjugator = new AsyncConjugator(new System.Threading.Mutex());

        public XmlLanguage(CylazoLanguages language, string xml, int index) : base(language, xml, index)
        {
        }

        public ILanguageAsyncSafe AsyncGet()
        {
            return _asyncConjugator.Get(this);
        }
    }
}
