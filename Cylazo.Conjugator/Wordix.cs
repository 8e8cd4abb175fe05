/*
 * Holds one shared registry of conjugators keyed by collection name and tracks the active one and
 * its language. SetLanguage records the choice in the startup options, points the chosen
 * conjugator at an index and path, and caches the language it returns. Language is null until that
 * first succeeds. Disposal, direct or from the finalizer, empties a ProgramData folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Cylazo.Conjugator.Conjugators;

namespace Cylazo.Conjugator
{
	public class Wordix : IDisposable
	{
        /// <summary>
        /// Only the five names added in the constructor pass SetLanguage's key check.
        /// </summary>
        Dictionary<string, Wordix8Conjugator> _conjugators;
        Wordix8Conjugator _conjugator;
        Wordix8Language _language;

        public static readonly Wordix Instance;
    
       
        /// <summary>
        /// Joins the parts with pipes, e.g. ("wordix8.languages", "x", 2) gives
        /// "wordix8.languages|x|2", so a selection compares as one string.
        /// </summary>
        string LanguageId(string comObject, string extensionPath, int languageIndex)
        {
            return string.Format("{0}|{1}|{2}", comObject, extensionPath, languageIndex);
        }
		
		public void SetLanguage(string comObject, string extensionPath, int languageIndex)
		{
            if (string.IsNullOrEmpty(comObject))
                return;

            if (!_conjugators.ContainsKey(comObject))
                return;

            // Skips only when a conjugator is active and the request equals the stored startup
            // choice; on the first call _conjugator is null, so a saved choice still gets applied.
            if (_conjugator != null && LanguageId(comObject, extensionPath, languageIndex).Equals(LanguageId(Resources.Options.Instance.Settings.General.StartUp.ComObject, Resources.Options.Instance.Settings.General.StartUp.PathInfo, Resources.Options.Instance.Settings.General.StartUp.Index)))
                return;

            Resources.Options.Instance.Settings.General.StartUp.ComObject = comObject;
            Resources.Options.Instance.Settings.General.StartUp.PathInfo = extensionPath;
            Resources.Options.Instance.Settings.General.StartUp.Index = languageIndex;

            _conjugator = _conjugators[comObject];
            _conjugator.SetIndex(languageIndex, extensionPath);
            _language = _conjugator.Language();

            _language.WriteLanguageInfo();
		}
	
		public Wordix8Language Language
		{
			get {
                return _language;
			}
		}

        public void SaveSetting()
        {
            // The cast holds because the constructor registers this key with a
            // Wordix8ConjugatorSystem.
            Wordix8ConjugatorSystem system = (Wordix8ConjugatorSystem)_conjugators["wordix8.languages"];
            system.SaveIni();
        }
		
		
        public Wordix ()
        {
            _conjugators = new Dictionary<string, Wordix8Conjugator>();

            _conjugators.Add("wordix8.languages", new Wordix8ConjugatorSystem("wordix8.languages"));
            _conjugators.Add("wordix8sto.languages", new Wordix8Conjugator("wordix8sto.languages"));
            _conjugators.Add("wordix8korean.languages", new Wordix8Conjugator("wordix8korean.languages"));
            _conjugators.Add("wordix8xml.languages", new Wordix8Conjugator("wordix8xml.languages"));
            _conjugators.Add("wordix8vlx.languages", new Wordix8Conjugator("wordix8vlx.languages"));

        }
        ~Wordix()
        {
            Dispose();
        }
        static Wordix()
        {
            Instance = new Wordix();
        }
        public void Dispose()
        {
            // Deletes each file directly inside the folder; subfolders are left in place.
            DirectoryInfo directory = new DirectoryInfo(Environment.ExpandEnvironmentVariables(@"%ProgramData%\Cylazo10\html\"));
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }
        }

	}
}
