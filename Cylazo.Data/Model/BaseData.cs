/*
 * Serves as the base store for one language's verbs: a dictionary from verb text to its entry,
 * plus an optional map from de-accented spellings to accented ones, filled in by derived classes.
 * Lookups, the sorted verb list, one example verb per conjugation type, and lists of verbs that
 * share a type are all read from that dictionary. GetDictionaryVerb tries the exact spelling first
 * and then the accent map. Gc and GetSuffix read 1-based positions in lists that derived classes
 * supply.
 */
using System.Collections.Generic;
using System.Threading;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Data.Model
{
    public class BaseData : IBaseData
    {
        protected Dictionary<string,DictionaryVerb> VerbDictionary { get; set; }

        protected  Dictionary<string, string> AccentedVerbList { get; set; }
        
        private static readonly Mutex Mut = new Mutex();
        private List<string> _verbList;

        /// <summary>
        /// Built once on first read and then cached, so verbs added to VerbDictionary later are not
        /// listed. The mutex is static, so it is shared by every instance of the class.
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
        /// Keeps the first verb met for each distinct absolute type, so verbs of type 3 and -3
        /// count as one type. For example, verbs with types 3, -3 and 5 give two example verbs.
        /// </summary>
        public List<string> ExampleVerbList
        {
            get
            {
                var dTypes = new Dictionary<int, string>();
                foreach (var item in VerbDictionary)
                {
                    if (!dTypes.ContainsKey(System.Math.Abs(item.Value.Type)))
                        dTypes.Add(System.Math.Abs(item.Value.Type), item.Key);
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
            var retVList = new List<string>();
            if (maxCount == null)
                return retVList;
            // The type is compared with the absolute value of each verb's type. The limit is
            // tested after every entry, matching or not, so a maxCount of 0 or less stops after
            // the first entry and returns at most one verb.
            foreach (var item in VerbDictionary)
            {
                if (System.Math.Abs(item.Value.Type) == type)
                    retVList.Add(item.Key);
                if (retVList.Count >= maxCount)
                    break;
            }
            return retVList;
        }

        public Dictionary<int,VerbTypeInfo> VerbTypeInfo { get; }

        public bool VerbExists(string verb)
        {
            return VerbList.Contains(verb);
        }

        public void SetData(CylazoLanguages language)
        {
        }

        /// <summary>
        /// Returns a copy of the stored entry, never the stored object itself. When the exact
        /// spelling is missing, the input is stripped of diacritics and looked up in
        /// AccentedVerbList to find the accented spelling that is stored.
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
                // accentsAdded is set before the final lookup, so it can be true even when null is
                // returned.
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

        /// <summary>
        /// Uses 1-based positions: an index of 1 gives the first item, and 0 or any index past the
        /// end gives "".
        /// </summary>
        public string Gc(int index)
        {
            if (index >= 1 && index <= CodeItems.Count) return CodeItems[index - 1];
            return "";
        }

        public string GetSuffix(int index)
        {
            if (index >= 1 && index <= Suffixes.Count) return Suffixes[index - 1];
            return "";
        }
        protected List<string> CodeItems;
        protected List<string> Suffixes;

        public BaseData()
        {
        }
    }
}
