/*
 * Declares an empty holder class with only a public parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Newtonsoft.Json;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.LanguageFamilies;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.AdditionalData.Model
{
    /// <summary>
    /// Lazy, per-name cache of resource managers over the embedded tables under
    /// "Cylazo.AdditionalData.Additional.". Nothing is locked, so first use from several threads
    /// can build the caches twice.
    /// </summary>
    public static class AdditionalData
    {
        private static string[] _items;
        private static Dictionary<string, ResourceManager> _resources;

        /// <summary>
        /// Returns null when no manifest resource named
        /// "Cylazo.AdditionalData.Additional.&lt;name&gt;.resources" exists; it reads _items, so it
        /// is reached only through GetResource, which fills that array first.
        /// </summary>
        private static ResourceManager GetResourceManager(string name)
        {
            var resource = "Cylazo.AdditionalData.Additional." + name;
            if (!_items.Contains(resource + ".resources"))
                return null;
            var assembly = Assembly.GetExecutingAssembly();
            return new ResourceManager(resource, assembly);
        }

        /// <summary>
        /// Gives null both when the table does not exist and when the key is absent from it.
        /// </summary>
        public static string GetData(string resourcename, string key)
        {
            var resource = GetResource(resourcename);
            return resource?.GetString(key);
        }

        /// <summary>
        /// A null manager is cached as well, so a table name that is not embedded is probed only
        /// once and later calls return the stored null.
        /// </summary>
        private static ResourceManager GetResource(string resourcename)
        {
            if (_items == null)
                _items = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            if (_resources == null)
                _resources = new Dictionary<string, ResourceManager>();

            if (!_resources.ContainsKey(resourcename))
                _resources[resourcename] = GetResourceManager(resourcename);

            return _resources[resourcename];
        }

        /// <summary>
        /// The stored object is unboxed straight to long, so entries in this table must be boxed
        /// Int64 values; a missing key gives null.
        /// </summary>
        private static long? GetLongData(string resourcename, string key)
        {
            var result = GetResource(resourcename).GetObject(key);
            if (result != null)
                return (long)result;
            return null;
        }

        /// <summary>
        /// Values are JSON text; a missing or empty value gives null rather than an empty object.
        /// </summary>
        public static SampleSentences GetSampleSentences(string key)
        {
            var json = GetData("sample.sentences", key);
            if (!string.IsNullOrEmpty(json))
                return JsonConvert.DeserializeObject<SampleSentences>(json);
            return null;
        }

        public static string GetEtymology(string key)
        {
            return GetData("wiktionary.etymology", key);
        }
        
        public static string GetEtymologyReference(string key)
        {
            return GetData("wiktionary.etymologyreferences", key);
        }

        /// <summary>
        /// Books come one per line, tab-separated; a key with no entry gives an empty list.
        /// </summary>
        public static List<Reference> GetBooks(string key)
        {
            // Each line is trimmed before parsing, so a trailing '\r' from CRLF data does not end
            // up in the last field.
            return GetData("references.books", key)?.Split('\n').Select(line => new Reference(line.Trim())).ToList() ?? new List<Reference>();
        }

        private static long? GetCognateKey(string key)
        {
            return GetLongData("wiktionary.cognatekeys", key);
        }

        /// <summary>
        /// Walks every entry of the cognate key table and parses each key as a LanguageWordFamily.
        /// The family filter wins: when a family is set, the language filter is ignored, and the
        /// language filter applies only when the family is AllFamilies. Ids are kept distinct with
        /// List.Contains, so the cost grows with the square of the id count.
        /// </summary>
        private static List<long> GetCognateKeys(CylazoLanguageFamilies familyFilter, CylazoLanguages languageFilter)
        {
            var resources = GetResource("wiktionary.cognatekeys");
            // createIfNotExists is true and tryParents is false, so the invariant set is loaded
            // without falling back to parent cultures.
            var resourceSet = resources.GetResourceSet(CultureInfo.InvariantCulture, true, false);
            var result = new List<long>();
            foreach (System.Collections.DictionaryEntry resource in resourceSet)
            {
                var word = new LanguageWordFamily(resource.Key.ToString());
                if (familyFilter != CylazoLanguageFamilies.AllFamilies)
                {
                    if (word.Family != familyFilter)
                        continue;
                }
                else if (languageFilter != CylazoLanguages.AllLanguages)
                {
                    if (word.Language != languageFilter)
                        continue;
                }
                if (!result.Contains((long)resource.Value))
                    result.Add((long)resource.Value);
            }
            return result;
        }

        private static string GetCognateData(string key)
        {
            return GetData("wiktionary.cognatedata", key);
        }

        /// <summary>
        /// Always returns a list, empty when the word has no group id or the group has no data. The
        /// key joins the enum name and the word with a tab.
        /// </summary>
        public static List<Cognate> GetCognates(CylazoLanguages language, string word)
        {
            var result = new List<Cognate>();
            var key = GetCognateKey($"{language}\t{word}");
            if (!key.HasValue)
                return result;
            // The nullable long prints as its decimal digits, for example 42 becomes "42", which
            // is the key format of the cognate data table.
            var cognateData = GetCognateData(key.ToString());
            if (string.IsNullOrEmpty(cognateData))
                return result;
            foreach (var cognateline in cognateData.Split('\n'))
            {
                var cognate = new Cognate(cognateline.Trim());
                result.Add(cognate);
            }
            return result;
        }

        /// <summary>
        /// random caps how many groups are returned; zero or less keeps every matching group. With
        /// 10 ids and random = 3, three distinct ids are drawn without replacement, because each
        /// pick is removed from keys. random = 50 is clamped to 10, which returns all ten in
        /// shuffled order.
        /// </summary>
        public static CognateList GetCognates(CylazoLanguageFamilies familyFilter, CylazoLanguages languageFilter, long random)
        {
            var keys = GetCognateKeys(familyFilter, languageFilter);
            var result = new CognateList {Language = languageFilter, Family = familyFilter};
            var subKeys = new List<long>();
            random = Math.Min(random, keys.Count);
            if (random > 0)
            {
                var rnd = new Random();
                for (var i = 0; i < random; i++)
                {
                    var rndIndex = rnd.Next(keys.Count);
                    subKeys.Add(keys[rndIndex]);
                    keys.RemoveAt(rndIndex);
                }
                keys = subKeys;
            }

            foreach (var key in keys)
            {
                var cognateData = GetCognateData(key.ToString());
                if (string.IsNullOrEmpty(cognateData))
                    continue;
                var localCognates = new List<LanguageWord>();
                var lines = cognateData.Split('\n');
                // A group with fewer than two lines is skipped, so each group added to the result
                // has at least two entries.
                if (lines.Length < 2)
                    continue;
                foreach (var cognateline in lines)
                {
                    var localCognate = new LanguageWord(cognateline.Trim());
                    localCognates.Add(localCognate);
                    // Each entry's language is also recorded on the result, alongside the group
                    // itself.
                    result.AddLanguage(localCognate.Language);
                }
                result.Cognates.Add(localCognates);
            }
            return result;
        }

    }

}
