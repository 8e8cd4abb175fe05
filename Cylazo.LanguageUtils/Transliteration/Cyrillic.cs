/*
 * Transliterates Russian and Ukrainian Cyrillic to Latin, and Latin back to Russian, with one
 * greedy scan: each pass takes the first table entry that starts the remaining input, or else a
 * single character. ToRussian and FromRussian use Items directly. FromUkrainian uses a second
 * table built from Items on its first call. In every case table order, not key length, decides
 * which matching entry wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Cyrillic
    {
        /// <summary>
        /// Immutable Cyrillic and Latin pair; this nested type is used in this class instead of the
        /// Model type of the same name.
        /// </summary>
        private class TransliterationItem
        {
            public TransliterationItem(string cyrillic, string latin)
            {
                Cyrillic = cyrillic;
                Latin = latin;
            }
            public string Cyrillic { get; }
            public string Latin { get; }
        }

        #region Fields
        /// <summary>
        /// Longer Latin keys precede their prefixes, so ToRussian turns "shh" into щ rather than ш
        /// plus h, and tries je\" before je. ё and э each appear twice. FromRussian takes the first
        /// entry, so ё becomes je\" and э becomes e, while ToRussian accepts both spellings.
        /// </summary>
        private static readonly List<TransliterationItem> Items
            = new List<TransliterationItem>
            {
                new TransliterationItem("щ", "shh"),     new TransliterationItem("ё", "je\""),      new TransliterationItem("е", "je"),     new TransliterationItem("ё", "jo"),     new TransliterationItem("ж", "zh"),
                new TransliterationItem("х", "kh"),      new TransliterationItem("ч", "ch"),        new TransliterationItem("ш", "sh"),     new TransliterationItem("ю", "ju"),     new TransliterationItem("я", "ja"),
                new TransliterationItem("а", "a"),       new TransliterationItem("б", "b"),         new TransliterationItem("в", "v"),      new TransliterationItem("г", "g"),      new TransliterationItem("д", "d"),     
                new TransliterationItem("з", "z"),       new TransliterationItem("и", "i"),         new TransliterationItem("й", "j"),      new TransliterationItem("к", "k"),      new TransliterationItem("л", "l"),     
                new TransliterationItem("м", "m"),       new TransliterationItem("н", "n"),         new TransliterationItem("о", "o"),      new TransliterationItem("п", "p"),      new TransliterationItem("р", "r"),     
                new TransliterationItem("с", "s"),       new TransliterationItem("т", "t"),         new TransliterationItem("у", "u"),      new TransliterationItem("ф", "f"),      new TransliterationItem("ц", "c"),     
                new TransliterationItem("ъ", "`"),       new TransliterationItem("ы", "y"),         new TransliterationItem("ь", "'"),      new TransliterationItem("э", "e"),      new TransliterationItem("э", "é"),     
            };

        /// <summary>
        /// Stays null until the first FromUkrainian call allocates it and has InitializeUkrainian
        /// fill it.
        /// </summary>
        private static List<TransliterationItem> _ukrainianItems;
        /// <summary>
        /// Requires _ukrainianItems to be allocated already. It copies Items minus entries whose
        /// Latin value is listed, then inserts ї, є and ц at the front, so ц→ts shadows the copied
        /// ц→c. ё is left with no entry. е, и, г and ы are re-added at the end with new values.
        /// </summary>
        private static void InitializeUkrainian()
        { 
            // Exceptions
            var exceptions = new List<string> { "je\"", "je", "jo", "g", "i", "`", "y","é"};
            foreach (var item in Items)
                if (!exceptions.Contains(item.Latin)) 
                    _ukrainianItems.Add(item);

            // Add exceptions 
            _ukrainianItems.Insert(0, new TransliterationItem("ц", "ts"));
            _ukrainianItems.Insert(0, new TransliterationItem("є", "je"));
            _ukrainianItems.Insert(0, new TransliterationItem("ї", "ji"));
        
            // Swaps
            _ukrainianItems.Add(new TransliterationItem("і", "i"));
            _ukrainianItems.Add(new TransliterationItem("г", "h"));
            _ukrainianItems.Add(new TransliterationItem("ґ", "g"));
            _ukrainianItems.Add(new TransliterationItem("е", "e"));
            _ukrainianItems.Add(new TransliterationItem("и", "y"));
            _ukrainianItems.Add(new TransliterationItem("ы", "y"));
        }
        #endregion

        /// <summary>
        /// strictMode drops characters that have no entry instead of copying them. Keys are single
        /// lowercase characters compared with ==, so uppercase Cyrillic is never matched.
        /// </summary>
        public static string FromUkrainian(string from, bool strictMode = false)
        {
            if (string.IsNullOrEmpty(from)) return from;

            if (_ukrainianItems == null)
            {
                _ukrainianItems = new List<TransliterationItem>();
                InitializeUkrainian();
            }
            
            var output = "";

            while (from.Length > 0)
            {
                TransliterationItem item = null;
                foreach(var cyrillicItem in _ukrainianItems)
                {
                    if (from.Substring(0, cyrillicItem.Cyrillic.Length) == cyrillicItem.Cyrillic)
                    {
                        item = cyrillicItem;
                        break;
                    }
                }

                if (item != null)
                {
                    output += item.Latin;
                    from = from.Remove(0, item.Cyrillic.Length);
                }
                else if (from.Length > 0)
                {
                    output += strictMode ? "" : from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }

        /// <summary>
        /// Matches by Latin key, so "zhuk" gives ж, у, к. With convertAccent, an unmatched '´' is
        /// replaced by the combining mark in the literal; otherwise it is copied.
        /// </summary>
        public static string ToRussian(string from, bool convertAccent = false)
        {
            if (string.IsNullOrEmpty(from)) return from;

            var output = "";

            while (from.Length > 0)
            {
                TransliterationItem item = null;
                foreach (var cyrillicItem in Items)
                {
                    if (from.StartsWith(cyrillicItem.Latin))
                    {
                        item = cyrillicItem;
                        break;
                    }
                }

                if (item != null)
                {
                    output += item.Cyrillic;
                    from = from.Remove(0, item.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    output += convertAccent && from.Substring(0, 1) == "´" ? "́" : from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }

        /// <summary>
        /// comparison is passed to StartsWith, so an ignore-case option lets uppercase Cyrillic
        /// match the lowercase table; the output is still the lowercase Latin value.
        /// </summary>
        public static string FromRussian(string from, bool strictMode, StringComparison comparison = StringComparison.InvariantCulture)
        {
            if (string.IsNullOrEmpty(from)) return from;
            
            var output = "";

            while (from.Length > 0)
            {
                TransliterationItem item = null;
                foreach (var cyrillicItem in Items)
                {
                    if (from.StartsWith(cyrillicItem.Cyrillic, comparison))
                    {
                        item = cyrillicItem;
                        break;
                    }
                }
                
                if (item != null)
                {
                    output += item.Latin;
                    from = from.Remove(0, item.Cyrillic.Length);
                }
                else if (from.Length > 0)
                {
                    output += strictMode ? "" : from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }

            return output;
        }
    }
}
