/*
 * Builds the translations part of a verb table from global translation options. When
 * ShowTranslationsInVerbtable is off, the constructor stops before loading anything and GetHtml
 * returns null. Otherwise it loads old and new translations from the verb's language to the
 * configured TranslateToLanguage. GetHtml renders the new translations first and the old ones
 * after. Language headings appear only when TranslateToLanguage is null or empty, because a
 * configured target gives a single target language.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.Database.Model;
using Cylazo.Database.Repository;

namespace Cylazo.Conjugator.AdditionalVerbInfo {

    internal class VerbTranslations {

        private IEnumerable<VerbtableTranslation> oldTranslations;
        private IEnumerable<VerbtableTranslation> newTranslations;

        public VerbTranslations(string languageId, string verb) {

            bool showTranslations = Cylazo.Resources.Options.Instance.Settings.Translation.ShowTranslationsInVerbtable;
            if (!showTranslations) {
                return;
            }

            string translateToLanguage = Cylazo.Resources.Options.Instance.Settings.Translation.TranslateToLanguage;

            var repository = new VerbtableTranslationRepository();

            var filter = new TranslationFilter {
                FromCode = languageId,
                ToCode = translateToLanguage,
                Verb = verb
            };

            this.oldTranslations = repository.GetOldTranslations (filter);
            this.newTranslations = repository.GetNewTranslations (filter);

        }

        /// <summary>
        /// Null for an empty list, which adds nothing when concatenated. An entry whose
        /// NumberOfSupportedLanguages is 0 is written as plain text. Any other entry links to
        /// "t/{ToCode}/{text}".
        /// </summary>
        private string TranslationsAsString(List<VerbtableTranslation> translations) {
            if (translations.Count == 0) {
                return null;
            }
            List<string> items = new List<string>();
            foreach (var item in translations) {
                if (item.NumberOfSupportedLanguages == 0) {
                    items.Add (string.Format(@"{0}", item.TranslationText));
                } else {
                items.Add (string.Format(@"<a href=""t/{0}/{1}"">{1}</a>", item.ToCode, item.TranslationText));
                }
            }
            return string.Format("<div class=\"translations\">{0}.</div>\r\n", string.Join(", ", items));
        }

        /// <summary>
        /// Old translations are grouped only by target language, as runs of consecutive items with
        /// the same ToLanguage, and come with a caveat paragraph about their quality.
        /// </summary>
        private string OldTranslationsHtml() {
            string html = "<hr/><h2 class=\"translationheader\">Translations</h2>\r\n";

            if (oldTranslations.Count() == 0) {
                return "";
            }

            html += "<p>The following translations don't have any context, and therefore some of them can be strange. Also the quality hasn't been verified.</p>";

            List<VerbtableTranslation> listOfTranslations = new List<VerbtableTranslation>();

            string lastLanguage = "";

            foreach (var item in this.oldTranslations) {

                if (!lastLanguage.Equals(item.ToLanguage)) {
                    html += TranslationsAsString(listOfTranslations);

                    listOfTranslations.Clear();
                    // With a target language configured, groups still split on language changes,
                    // but no language heading is written.
                    if (string.IsNullOrEmpty (Cylazo.Resources.Options.Instance.Settings.Translation.TranslateToLanguage)) {
                        html += string.Format("<h3 class=\"translationlanguage\">{0}</h3>\r\n", item.ToLanguage);
                    }
                    lastLanguage = item.ToLanguage;
                }
                listOfTranslations.Add(item);
            }
            html += TranslationsAsString(listOfTranslations);

            return html;

        }

        /// <summary>
        /// Two-level grouping: a change of Meaning opens a new meaning heading, and within one
        /// meaning a change of ToLanguage opens a new language subheading. Example: (M1, en), (M1,
        /// de), (M2, de) gives Meaning M1 with en, then de under M1, then Meaning M2 with de.
        /// </summary>
        private string NewTranslationsHtml() {
            string html = "<hr/><h2 class=\"translationheader\">Translations</h2>\r\n";

            if (newTranslations.Count() == 0) {
                return "";
            }

            List<VerbtableTranslation> listOfTranslations = new List<VerbtableTranslation>();

            string lastLanguage = "";
            string lastMeaning = "";

            foreach (var item in this.newTranslations) {

                if (!lastMeaning.Equals(item.Meaning)) {
                    html += TranslationsAsString(listOfTranslations);

                    listOfTranslations.Clear();
                    html += string.Format("<h3 class=\"translationmeaning\">Meaning: {0}</h3>\r\n", item.Meaning);
                    if (string.IsNullOrEmpty (Cylazo.Resources.Options.Instance.Settings.Translation.TranslateToLanguage)) {
                        html += string.Format("<h4 class=\"translationlanguage\">{0}</h4>\r\n", item.ToLanguage);
                    }
                    lastMeaning = item.Meaning;
                    // Records the language along with the meaning, so the language branch below
                    // compares against the group that was just opened.
                    lastLanguage = item.ToLanguage;
                } else if (!lastLanguage.Equals(item.ToLanguage)) {
                    html += TranslationsAsString(listOfTranslations);
                    listOfTranslations.Clear();
                    if (string.IsNullOrEmpty (Cylazo.Resources.Options.Instance.Settings.Translation.TranslateToLanguage)) {
                        html += string.Format("<h4 class=\"translationlanguage\">{0}</h4>\r\n", item.ToLanguage);
                    }
                    lastLanguage = item.ToLanguage;
                }
                listOfTranslations.Add(item);
            }

            html += TranslationsAsString(listOfTranslations);

            return html;
        }

        public string GetHtml() {

            // Checks the option again because the lists are never loaded when it is off. Returning
            // null here keeps the section methods from reading them.
            bool showTranslations = Cylazo.Resources.Options.Instance.Settings.Translation.ShowTranslationsInVerbtable;
            if (!showTranslations) {
                return null;
            }

            // Both sections use the same "Translations" header text, so when both have entries the
            // header appears twice.
            return string.Format("\r\n{0}\r\n{1}", NewTranslationsHtml(), OldTranslationsHtml());
        }


    }

}
