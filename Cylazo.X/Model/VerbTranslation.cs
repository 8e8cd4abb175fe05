/*
 * Pairs verbs with a language and looks up each verb's translation through TranslationData. The
 * lookup runs again on every read of Translation.
 */
using System.Collections.Generic;
using Cylazo.AdditionalData.Model;

namespace Cylazo.X.Model {
    class VerbTranslation {
        private string _language;

        public VerbTranslation(string verb, string language) {
            _language = language;
            Verb = verb;
        }

        public string Verb { get; set; }

        public string Translation {
            get {
                try {
                    return TranslationData.GetBestTranslation(_language, "en", Verb);
                } catch {
                    return null;
                }
            }
        }
    }

    class VerbTranslationList {

        public VerbTranslationList(List<string> items, string language) {
            Items = new List<VerbTranslation>();
            // A null input still leaves Items as an empty list, not null.
            if (items == null) {
                return;
            }
            foreach (var item in items) {
                Items.Add(new VerbTranslation(item, language));
            }
        }

        public List<VerbTranslation> Items { get; set; }
    }
}
