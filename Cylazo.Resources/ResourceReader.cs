using System;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace Cylazo.Resources
{
    public sealed partial class ResourceReader : IDisposable
    {
        /// <summary>
        /// Filled once in the constructor and used for every existence check; LINQ Contains
        /// compares strings case-sensitively.
        /// </summary>
        private String[] _resourceNames;

        /// <summary>
        /// When the named image is absent, the fallback name is used if one is given; with a null
        /// or empty fallback the result is null.
        /// </summary>
        private Image GetImageResource(string relativePath, string name, string unknown)
        {
            string path = String.Format("Cylazo.Resources.{0}.{1}", relativePath, name);

            if (!_resourceNames.Contains(path))
            {
                // if no unknown is specifed return null
                if (String.IsNullOrEmpty(unknown)) return null;
                // else use it to retrieve the resource
                path = String.Format("Cylazo.Resources.{0}.{1}", relativePath, unknown);
            }

            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Stream imageStream = executingAssembly.GetManifestResourceStream(path);

            // The stream is not disposed here, because the Image created by FromStream needs it to
            // stay open.
            return Image.FromStream(imageStream);
        }

        public Image GetFlag(string name)
        {
            return GetImageResource("Flags", name, "Unknown.png");
        }
        public Image GetFlag64(string name)
        {
            return GetImageResource("Flags64", name, "Unknown.png");
        }
        public Image GetMap(string name)
        {
            // Removes digits and lowercases the name, for example "Spain2" gives "spain.png". With
            // no fallback given, a missing map returns null.
            String filename = Regex.Replace(name, "[0-9]", "").ToLower() + ".png";
            return GetImageResource("Maps", filename, null);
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

        /// <summary>
        /// Returns null when the name is absent; otherwise it reads the whole resource as UTF-8 and
        /// disposes both the stream and the reader.
        /// </summary>
        private string GetTextResource(string path)
        {
            if (!_resourceNames.Contains(path))
                return null;

            using (var stream = GetStream(path))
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
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(reader);
            }
            
            var root = doc.DocumentElement;
            // The XPath //verbs returns the first verbs element anywhere in the document, or null
            // if there is none.
            return root?.SelectSingleNode("//verbs");
        }

        /// <summary>
        /// Prefixes the html folder, for example "x.html" becomes Cylazo.Resources.html.x.html.
        /// </summary>
        public string GetText(string name)
        {
            var path = "Cylazo.Resources.html." + name;
            return GetTextResource(path);
        }

        /// <summary>
        /// Same lookup as GetText but in the VerbTemplates folder; returns null if the template is
        /// absent.
        /// </summary>
        public string GetVerbTemplate(string name)
        {
            var path = "Cylazo.Resources.VerbTemplates." + name;
            return GetTextResource(path);
        }

        private ResourceReader()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            _resourceNames = executingAssembly.GetManifestResourceNames();
        }


        /// <summary>
        /// Created once when the class is first used; the private constructor prevents other
        /// instances.
        /// </summary>
        public static readonly ResourceReader Instance = new ResourceReader();

        #region IDisposable Members

        /// <summary>
        /// Empty, because the class holds only the cached name array.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }

}
