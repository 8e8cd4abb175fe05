using System;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Cylazo.Resources
{
    public sealed class ResourceReader : IDisposable
    {
        private readonly string[] _resourceNames;

        public static readonly ResourceReader Instance;

        static ResourceReader()
        {
            Instance = new ResourceReader();
        }

        private ResourceReader()
        {
            var assembly = Assembly.GetExecutingAssembly();
            _resourceNames = assembly.GetManifestResourceNames();
        }

        public string[] ResourceNames
        {
            get { return _resourceNames; }
        }

        public Stream GetStream(string path)
        {
            var assembly = Assembly.GetExecutingAssembly();
            return assembly.GetManifestResourceStream(path);
        }

        private string GetTextResource(string path)
        {
            // Names missing from the list built at construction give null instead of reaching
            // GetManifestResourceStream, so callers must handle null.
            if (!_resourceNames.Contains(path))
                return null;

            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(path))
            using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public XmlNode GetBookXML(string cylazoLanguageCode)
        {
            // Resource names are the default namespace plus folder path with dots, so a code of
            // "en" looks up "Cylazo.Resources.Book.en.xml".
            var path = "Cylazo.Resources.Book." + cylazoLanguageCode + ".xml";

            if (!_resourceNames.Contains(path))
                return null;

            XmlDocument doc;

            using (var reader = new StreamReader(GetStream(path)))
            {
                doc = new XmlDocument();
                // With no resolver, the book's DTDs and external entities are never fetched while
                // loading.
                doc.XmlResolver = null;
                doc.Load(reader);
            }
            
            var root = doc.DocumentElement;
            // The "//verbs" search returns the first verbs element at any depth, or null when
            // there is none.
            return root?.SelectSingleNode("//verbs");
        }

        public string GetText(string name)
        {
            var path = "Cylazo.Resources.html." + name;
            return GetTextResource(path);
        }

        public string GetVerbTemplate(string name)
        {
            var path = "Cylazo.Resources.VerbTemplates." + name;
            var template = GetTextResource(path);

            return template;
        }

        /// <summary>
        /// Holds no unmanaged state, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
