/*
 * Fills the base verb dictionary from a compiled resource set named after resourceId. Each
 * resource key becomes a verb, and its value is passed to DictionaryVerb's constructor. Code
 * strings come from a second resource set. If asked, it also builds the accent map from the sorted
 * verb list.
 */
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Cylazo.LanguageUtils;

namespace Cylazo.Data.Model
{
    public class BaseStoData : BaseData
    {
        private readonly ResourceManager _rm;
        public BaseStoData(string resourceId, bool populateAccentedVerbList)
        {
            AccentedVerbList = new System.Collections.Generic.Dictionary<string, string>();
            VerbDictionary = new System.Collections.Generic.Dictionary<string, DictionaryVerb>();

            var currentAssembly = Assembly.GetExecutingAssembly();

           
            // Only the invariant-culture resource set is read, with no fallback to parent
            // cultures, so every verb must be stored in the neutral resources.
            var verbsRm = new ResourceManager("Cylazo.Data.Resources." + resourceId + ".verbs", currentAssembly);
            var data = verbsRm.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            foreach (DictionaryEntry entry in data)
            {
                VerbDictionary.Add(entry.Key.ToString(), new DictionaryVerb(entry.Value.ToString(), "0X"));
            }
			_rm = new ResourceManager("Cylazo.Data.Resources." + resourceId + ".code", currentAssembly);

	        // The accent map is filled after VerbDictionary is complete, because the map reads
	        // VerbList, and VerbList caches itself on first use.
	        if (populateAccentedVerbList)
	        {
				PopulateAccentedVerbList();
	        }
        }

        /// <summary>
        /// Maps each de-accented spelling to its accented verb, skipping verbs that have no
        /// diacritics. If two accented verbs reduce to the same form, the later one in sorted order
        /// overwrites the earlier one.
        /// </summary>
        private void PopulateAccentedVerbList()
        {
            foreach (var t in VerbList)
            {
                var s2 = Common.RemoveDiacritics(t);
                if (!s2.Equals(t))
                {
                    AccentedVerbList[s2] = t;
                }
            }
        }

        /// <summary>
        /// The key is the decimal text of index, so 7 looks up "7"; ResourceManager returns null
        /// when no such key exists.
        /// </summary>
        public string GetCode(int index)
        {
            return _rm.GetString(string.Format("{0}", index));
        }

    }
}
