using System.Collections.Generic;
using System.Xml;

namespace Cylazo.Conjugator.Util
{
    /// <summary>
    /// Very simple xml handling class. Primary purpose is to test conjugation changes
    /// Won't use too much brain... so much work needed often leads to bad design.
    /// </summary>
    public class LanguageXml
    {
        private XmlDocument doc;
        public Dictionary<int, BaseXmlLanguage> LanguageNodes = new Dictionary<int, BaseXmlLanguage>();

        public LanguageXml(string filename)
        {
            doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched.
            doc.XmlResolver = null;
            using (var reader = new System.IO.StreamReader(filename))
                doc.Load(reader);

            if (doc.DocumentElement == null)
                return;

            // Keys are child positions that include nodes that are not languages, so they need not
            // be consecutive.
            for (var i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                if (doc.DocumentElement.ChildNodes[i].Name == "language")
                    LanguageNodes.Add(i, new BaseXmlLanguage(doc.DocumentElement.ChildNodes[i]));
        }
    }
}
