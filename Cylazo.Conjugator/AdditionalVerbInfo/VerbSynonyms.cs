/*
 * Fetches a verb's related verbs twice in the constructor, with SynonymAntonym set to 1 for the
 * synonyms list and 2 for the antonyms list. GetHtml renders each list as its own HTML section and
 * puts the synonyms section before the antonyms section. Each section groups its entries under
 * meaning headings, and each group is a comma-separated line of verb links. A section with no
 * entries becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.Database.Model;
using Cylazo.Database.Repository;

namespace Cylazo.Conjugator.AdditionalVerbInfo {
    internal class VerbSynonyms {

        private IEnumerable<VerbtableSynonym> synonyms;
        private IEnumerable<VerbtableSynonym> antonyms;

        public VerbSynonyms(string languageId, string verb) {

            var repository = new VerbtableSynonymRepository();

            this.synonyms = repository.GetSynonyms(new SynonymFilter{
                LanguageId = languageId,
                Verb = verb,
                SynonymAntonym = 1
            });

            this.antonyms = repository.GetSynonyms(new SynonymFilter {
                LanguageId = languageId,
                Verb = verb,
                SynonymAntonym = 2
            });

        }

        /// <summary>
        /// Returns null for an empty list, and concatenating null into a string adds nothing, so
        /// the flush before the first heading is harmless. Each link points to "v/" plus the verb
        /// text, and the joined line ends with a period.
        /// </summary>
        private string SynonymsAsString(List<VerbtableSynonym> synonyms) {
            if (synonyms.Count == 0) {
                return null;
            }
            List<string> items = new List<string>();
            foreach (var item in synonyms) {
                items.Add (string.Format(@"<a href=""v/{0}"">{0}</a>", item.Text));
            }
            return string.Format("<div class=\"synonyms\">{0}.</div>\r\n", string.Join(", ", items));
        }

        private string SynonymsHtml() {

            string html = "<hr/><h2 class=\"translationheader\">Synonyms</h2>\r\n";
            if (synonyms.Count() == 0) {
                return "";
            }

            List<VerbtableSynonym> listOfSynonyms = new List<VerbtableSynonym>();

            // Starts empty so that the first item normally differs and opens the first meaning
            // heading.
            string lastMeaning = "";

            foreach (var item in this.synonyms) {

                // Groups are runs of consecutive items, so entries sharing a Meaning must arrive
                // next to each other. Example: meanings A, A, B gives heading A, then on B a div
                // with both A entries and heading B; the B entry is flushed after the loop.
                if (!lastMeaning.Equals(item.Meaning)) {
                    html += SynonymsAsString(listOfSynonyms);

                    listOfSynonyms.Clear();
                    html += string.Format("<h3 class=\"meaning\">Meaning: <a href=\"v/{0}\">{0}</a></h3>\r\n", item.Meaning);
                    lastMeaning = item.Meaning;
                }
                listOfSynonyms.Add(item);
            }
            // Flushes the last open group, which the loop never closes.
            html += SynonymsAsString(listOfSynonyms);

            return html;
        }

        /// <summary>
        /// Same run-based grouping as SynonymsHtml, applied to the antonyms list under its own
        /// header.
        /// </summary>
        private string AntonymsHtml() {
            string html = "<hr/><h2 class=\"translationheader\">Antonyms</h2>\r\n";

            if (antonyms.Count() == 0) {
                return "";
            }

            List<VerbtableSynonym> listOfSynonyms = new List<VerbtableSynonym>();

            string lastMeaning = "";

            foreach (var item in this.antonyms) {

                if (!lastMeaning.Equals(item.Meaning)) {
                    html += SynonymsAsString(listOfSynonyms);

                    listOfSynonyms.Clear();
                    html += string.Format("<h3 class=\"meaning\">Meaning: <a href=\"v/{0}\">{0}</a></h3>\r\n", item.Meaning);
                    lastMeaning = item.Meaning;
                }
                listOfSynonyms.Add(item);
            }
            html += SynonymsAsString(listOfSynonyms);

            return html;
        }

        public string GetHtml() {

            string synonymsHtml = SynonymsHtml();

            string antonymsHtml = AntonymsHtml();

            return string.Format("\r\n{0}\r\n{1}", synonymsHtml, antonymsHtml);

        }

    }

}
