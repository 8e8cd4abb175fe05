using System;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;

namespace Cylazo.Resources
{
    public sealed class ResourceReader : IDisposable
    {
        private String[] _resourceNames;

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
            String filename = Regex.Replace(name, "[0-9]", "").ToLower() + ".png";
            return GetImageResource("Maps", filename, null);
        }

        private string GetTextResource(string path)
        {
            if (!_resourceNames.Contains(path)) return null;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            using (Stream s = executingAssembly.GetManifestResourceStream(path))
            {
                using (StreamReader sr = new StreamReader(s, System.Text.Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        public string GetBookXML(string silcode)
        {
            string path = String.Format("Cylazo.Resources.Book.{0}.xml", silcode);
            return GetTextResource(path);
        }

        public string GetText(string Name)
        {
            string path = "Cylazo.Resources.html." + Name;
            return GetTextResource(path);
        }

        private ResourceReader()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            _resourceNames = executingAssembly.GetManifestResourceNames();
        }


        public static readonly ResourceReader Instance = new ResourceReader();

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }

}
