/*
 * Provides one language's verbs, code strings and suffix strings from embedded resource sets. Each
 * set holds one string per language, and the verb, code and suffix strings are decrypted before
 * use. The verb, accent and type-info logic repeats BaseData's, but is written against this
 * class's own private dictionary. SetData reloads only the code and suffix lists, so the same verb
 * data can be paired with another language's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Xml;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Resources;
using Cylazo.Utils;

namespace Cylazo.Data.Model
{
    public class ResourceData : IBaseData
    {
        private readonly Crypto _crypto = new Crypto();
        private static string[] _items;

        /// <summary>
        /// The static list of resource names is refreshed by every constructor call. Codes and
        /// suffixes are loaded before the verb-string check, so Gc and GetSuffix work even when a
        /// language has no verbs; the accent map and type info are loaded only when verbs were
        /// read.
        /// </summary>
        public ResourceData(CylazoLanguages language)
        {
            _items = Assembly.GetExecutingAssembly().GetManifestResourceNames();

            VerbDictionary = new Dictionary<string, DictionaryVerb>();
            var rm = GetResourceManager(string.Format(Constants.VerbList, ""));
            var str = rm.GetString(language.ToString());
            _codes = LoadList(Constants.Codes, language);
            _suffixes = LoadList(Constants.Suffix, language);
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            var lines = _crypto.AesDecryptString(str, string.Format(Constants.VerbList, language),0);
            if (string.IsNullOrEmpty(lines))
            {
                return;
            }
            // Lines are split on carriage returns and trimmed, so "\r\n" endings also work. Lines
            // that yield no verb are skipped, and a repeated verb makes Add throw.
            var allLines = 
                lines.Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in allLines)
            {
                var dictionaryVerb = new DictionaryVerb(line.Trim());
                if (!string.IsNullOrEmpty(dictionaryVerb.Verb))
                {
                    VerbDictionary.Add(dictionaryVerb.Verb, dictionaryVerb);
                }
            }
            LoadAccentedVerbs(language);
            LoadVerbTypeInfo(language);
        }

        private List<string> _codes;
        private List<string> _suffixes;

        protected Dictionary<string, string> AccentedVerbList;

        /// <summary>
        /// VerbTypeInfo stays null when no XML node exists for the language. Each verb child must
        /// carry a numeric type attribute, while its info attribute may be missing. A later verb
        /// with the same type replaces the earlier one.
        /// </summary>
        private void LoadVerbTypeInfo(CylazoLanguages language)
        {
            var node = Cylazo.Resources.ResourceReader.Instance.GetBookXML(language.ToString());
            if (node == null)
            {
                return;
            }
            _verbTypeInfo = new Dictionary<int, VerbTypeInfo>();

            var verbNodes = node.SelectNodes("./verb");
            foreach (XmlNode childNode in verbNodes)
            {
                var verbType = childNode.Attributes["type"].Value;
                var info = new VerbTypeInfo
                {
                    Verb = childNode.InnerText,
                    Type = Convert.ToInt32(verbType),
                    Explanation = childNode.Attributes["info"]?.Value
                };
                _verbTypeInfo[info.Type] = info;
                
            }
        }

        /// <summary>
        /// Creates a new manager on each call, with no caching, and returns null when the named
        /// .resources item is not embedded.
        /// </summary>
        private ResourceManager GetResourceManager(string name)
        {
            var resId = "Cylazo.Data.DataX." + name;
            if (!_items.Contains(resId + ".resources"))
            {
                return null;
            }
            var currentAssembly = Assembly.GetExecutingAssembly();
            return new ResourceManager(resId, currentAssembly);
        }

        /// <summary>
        /// Differs from the verb loading in its third decryption argument, and in keeping empty
        /// lines. Keeping them preserves each line's position for the 1-based Gc and GetSuffix. An
        /// empty or undecryptable string gives an empty list, so every index then returns "".
        /// </summary>
        private List<string> LoadList(string name, CylazoLanguages language)
        {
            var list = new List<string>();
            var rm = GetResourceManager(string.Format(name, ""));
            var str = rm.GetString(language.ToString());
            if (string.IsNullOrEmpty(str))
            {
                return list;
            }
            var lines = _crypto.AesDecryptString(str, string.Format(name, language),1);
            if (string.IsNullOrEmpty(lines))
            {
                return list;
            }
            var myLines = lines.Split(new[] { "\r" }, StringSplitOptions.None);
            foreach (var line in myLines)
            {
                list.Add(line.Trim());
            }

            return list;
        }

        private Dictionary<string, DictionaryVerb> VerbDictionary { get; set; }

        private static readonly System.Threading.Mutex Mut = new System.Threading.Mutex();

        private List<string> _verbList;

        /// <summary>
        /// Built once and cached under a static mutex shared by all instances; verbs added later
        /// are not listed.
        /// </summary>
        public List<string> VerbList
        {
            get
            {
                if (_verbList != null) return _verbList;
                Mut.WaitOne();
                try
                {
                    var verbList = new List<string>();
                    foreach (var item in VerbDictionary)
                    {
                        verbList.Add(item.Key);
                    }
                    verbList.Sort();
                    _verbList = verbList;
                }
                finally
                {
                    Mut.ReleaseMutex();
                }
                return _verbList;
            }
        }

        /// <summary>
        /// Keeps the first verb met for each absolute type value; types 4 and -4 give a single
        /// example.
        /// </summary>
        public List<string> ExampleVerbList
        {
            get
            {
                var dTypes = new Dictionary<int, string>();
                foreach (var item in VerbDictionary)
                {
                    if (!dTypes.ContainsKey(Math.Abs(item.Value.Type)))
                        dTypes.Add(Math.Abs(item.Value.Type), item.Key);
                }
                var retVList = new List<string>();
                foreach (var kvp in dTypes)
                {
                    retVList.Add(kvp.Value);
                }
                return retVList;
            }
        }

        /// <summary>
        /// Get conjugations that are conjugated the same as this one
        /// </summary>
        /// <param name="type"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public List<string> EquallyConjugated(int type, int? maxCount)
        {
            // The type is matched against absolute values. The count test runs after every entry,
            // so a maxCount of 0 or less stops after the first entry.
            var retVList = new List<string>();
            if (maxCount == null)
                return retVList;
            foreach (var item in VerbDictionary)
            {
                if (Math.Abs(item.Value.Type) == type)
                    retVList.Add(item.Key);
                if (retVList.Count >= maxCount)
                    break;
            }

            return retVList;
        }

        private Dictionary<int, VerbTypeInfo> _verbTypeInfo;
        public Dictionary<int, VerbTypeInfo> VerbTypeInfo => _verbTypeInfo;

        public bool VerbExists(string verb)
        {
            return VerbList.Contains(verb);
        }

        /// <summary>
        /// Tries the exact spelling, then the de-accented input through AccentedVerbList. That map
        /// is null when the deaccented resource had no string for the language, and then only exact
        /// spellings are found.
        /// </summary>
        public DictionaryVerb GetDictionaryVerb(string verb,out bool accentsAdded)
        {
            accentsAdded = false;
            if (VerbDictionary.ContainsKey(verb))
            {
                //Make sure we make a shallow copy so we can conjugate the ORIGINAL verb, not the accented verb
                return VerbDictionary[verb].ShallowCopy();
            }

            if (AccentedVerbList == null)
            {
                return null;
            }
            var deaccentedVerb = Common.RemoveDiacritics(verb);
            if (AccentedVerbList.ContainsKey(deaccentedVerb))
            {
                verb = AccentedVerbList[deaccentedVerb];
                accentsAdded = true;
            }
            else
            {
                return null;
            }
            if (VerbDictionary.ContainsKey(verb))
            {
                return VerbDictionary[verb].ShallowCopy();
            }
            return null;
        }

        public string Gc(int index)
        {
            if (index >= 1 && index <= _codes.Count) return _codes[index - 1];
            return "";
        }

        public string GetSuffix(int index)
        {
            if (index >= 1 && index <= _suffixes.Count) return _suffixes[index - 1];
            return "";
        }

        /// <summary>
        /// This resource is read as plain text, not decrypted. Each line holds the de-accented form
        /// and the accented verb, separated by a tab; a repeated de-accented form makes Add throw.
        /// </summary>
        private void LoadAccentedVerbs(CylazoLanguages language)
        {
            var rm = GetResourceManager("deaccented");
            var str = rm.GetString(language.ToString());
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            AccentedVerbList = new Dictionary<string, string>();
            var lines = str.Split(new[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                if (string.IsNullOrEmpty(line.Trim()))
                {
                    continue;
                }
                var items = line.Trim().Split('\t');
                AccentedVerbList.Add(items[0],items[1]);
            }
        }

        /// <summary>
        /// Replaces only the code and suffix lists; the verb dictionary and accent map stay as the
        /// constructor loaded them.
        /// </summary>
        public void SetData(CylazoLanguages language)
        {
            _codes = LoadList(Constants.Codes, language);
            _suffixes = LoadList(Constants.Suffix, language);
        }
    }
}
