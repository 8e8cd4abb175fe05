/*
 * Builds a pinyin-to-Chinese lookup from the language's tab-separated data rows during
 * construction, and renders Chinese text as inline SVG images, one per character. The constructor
 * reads rows by index until it gets an empty one, and maps each semicolon-separated pinyin in the
 * chosen columns to the row's first column. A static mutex makes all instances fill their tables
 * one at a time. GetCharacters looks up each character's code as four-digit hex and embeds any
 * data it finds, base64-encoded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Cylazo.AdditionalData.Model;
using Cylazo.Conjugator.Model;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Conjugator.Languages {
    public class BaseStoChineseLanguage : BaseStoLanguage {
        public readonly Dictionary<string, string> _pinyinLookup;

        public BaseStoChineseLanguage(CylazoLanguages language, string resourceId, int[] pinyinIndexes)
            : base(language, resourceId, null) {
                UsePlainRules = true;
                _pinyinLookup = new Dictionary<string, string>();
                // Runs after the base constructor, so Data is already available here; it must be a
                // BaseStoData or the cast in PopulatePinyin throws.
                PopulatePinyin(pinyinIndexes);
        }

        public IMorphoHelper MorphoHelper() {
            return new ChineseMorphoHelper();
        }

        private void AddPinyin(string pinyin, string chinese) {
            if (string.IsNullOrEmpty(pinyin)) {
                return;
            }
            foreach (string py in pinyin.Split(';')) {
                // A value such as "ma1;ma3" adds two keys. If a later row repeats a pinyin, it
                // overwrites the earlier entry.
                _pinyinLookup[py] = chinese;
            }
        }

        private readonly static Mutex _dictionaryMutex = new Mutex();
        private void PopulatePinyin(int[] pinyinIndexes) {
            if (pinyinIndexes == null || pinyinIndexes.Length == 0) {
                return;
            }
            int index = 0;
            string line = ((BaseStoData)Data).GetCode(index);
            _dictionaryMutex.WaitOne();
            try {
                while (!string.IsNullOrEmpty(line)) {
                    string[] row = line.Split('\t');
                    foreach (int col in pinyinIndexes) {
                        // Throws IndexOutOfRangeException if a row has fewer columns than a
                        // requested index.
                        AddPinyin(row[col], row[0]);
                    }
                    index++;
                    line = ((BaseStoData)Data).GetCode(index);
                }
            } finally {
                _dictionaryMutex.ReleaseMutex();
            }
        }

        private static string Base64Encode(string plainText) {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText));
        }

        protected string GetCharacters(string chinese) {
            if (string.IsNullOrEmpty(chinese)) {
                return null;
            }
            string result = "";
            foreach (int i in chinese) {
                // Each UTF-16 unit is formatted on its own, so '中' (U+4E2D) gives "4E2D".
                string hex = i.ToString("X4");
                string kanji = Cylazo.AdditionalData.Model.AdditionalData.GetData("kanji", hex);
                if (!string.IsNullOrEmpty(kanji)) {
                    string b64 = Base64Encode(kanji);
                    result += "<img src=\"data:image/svg+xml;base64," + b64 + "\" alt=\"Kanji\">\n";
                }
            }
            if (!string.IsNullOrEmpty(result)) {
                return result;
            }
            // Returns null rather than an empty string when no character had data.
            return null;
        }
    }
}
