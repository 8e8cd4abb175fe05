/*
 * Creates a COM object from a ProgID, gives it a shared HTML output folder, and returns a wrapper
 * for the language at a chosen index. Call SetIndex before Language, because the index starts at
 * zero and is checked against the object's count only when Language runs. The subclass also sets a
 * license string, writes a configuration file from the app's language settings, and passes that
 * file's path to the COM object.
 */
using System;
using System.IO;

namespace Cylazo.Conjugator.Conjugators
{
    public class Wordix8Conjugator
    {
        protected dynamic _languages;

        private int _languageIndex;
        private string _htmlPath;

        private string _comName;

        public Wordix8Conjugator(string comName)
        {
            var type = Type.GetTypeFromProgID(comName);
            _languages = Activator.CreateInstance(type);

            _htmlPath = Environment.ExpandEnvironmentVariables(@"%ProgramData%\Cylazo10\html\");
            // CreateDirectory does not fail if the folder already exists.
            Directory.CreateDirectory(_htmlPath);
            _languages.htmldir = _htmlPath;
            _comName = comName;
        }

        public void SetIndex(int index, string extensionPath)
        {
            if (!String.IsNullOrEmpty(extensionPath))
                _languages.stringdata = Path.Combine(Environment.ExpandEnvironmentVariables(@"%ProgramData%\Cylazo10\extensions\"), extensionPath);

            _languageIndex = index;
        }

        private int LanguageCount
        {
            get { return _languages.count; }
        }

        public Wordix8Language Language()
        {
            // An index equal to the count is rejected, e.g. index 3 when there are 3 languages.
            if (_languageIndex > LanguageCount - 1)
                throw new Exception("Language index exceeds languagecount");

            return new Wordix8Language(_languages.item[_languageIndex], _htmlPath, _comName);
        }
    }

    public class Wordix8ConjugatorSystem : Wordix8Conjugator
    {
        private string _iniPath = Path.Combine(Environment.ExpandEnvironmentVariables(@"%ProgramData%\Cylazo10"), "conjugue.ini");

        public Wordix8ConjugatorSystem(string comName)
            : base(comName)
        {
            _languages.license = "LICENSE_USER\tLICENSE_KEY";
            SaveIni();
        }

        public void SaveIni()
        {
            File.WriteAllText(_iniPath, Cylazo.Resources.Options.Instance.Settings.Language.GetIni());
            // The file is written first because the COM object receives only its path.
            _languages.SetConfiguration = _iniPath;
        }
    }
}
