/*
 * Parses one tab-separated book line into up to ten optional fields and writes them back in the
 * same column order.
 */
using Newtonsoft.Json;

namespace Cylazo.AdditionalData.Model
{
    [JsonObject]
    public class Reference
    {
        /// <summary>
        /// Columns map by position, from column 0 (LangId) to column 9 (Isbn). Missing trailing
        /// columns leave their properties null, extra columns are ignored, and a null or empty line
        /// leaves every field null.
        /// </summary>
        public Reference(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;
            var items = line.Split('\t');
            // Empty text and "0" both become null, so "fr\t0\tGrammar" gives LangId "fr", Author
            // null and Title "Grammar".
            string Nullify(string text)
            {
                if (text != "" && text != "0")
                    return text;
                return null;
            }
            if (items.Length >= 1) LangId = Nullify(items[0]);
            if (items.Length >= 2) Author = Nullify(items[1]);
            if (items.Length >= 3) Title = Nullify(items[2]);
            if (items.Length >= 4) Publisher = Nullify(items[3]);
            if (items.Length >= 5) Edition = Nullify(items[4]);
            if (items.Length >= 6) PrintPlace = Nullify(items[5]);
            if (items.Length >= 7) PrintYear = Nullify(items[6]);
            if (items.Length >= 8) BookLanguage = Nullify(items[7]);
            if (items.Length >= 9) Serie = Nullify(items[8]);
            if (items.Length >= 10) Isbn = Nullify(items[9]);
        }
        public Reference() {}

        [JsonProperty("langid")]
        public string LangId { get; set; }

        [JsonProperty("author")]
        public string Author { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("publisher")]
        public string Publisher { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("printPlace")]
        public string PrintPlace { get; set; }

        [JsonProperty("printYear")]
        public string PrintYear { get; set; }

        [JsonProperty("bookLanguage")]
        public string BookLanguage { get; set; }

        [JsonProperty("serie")]
        public string Serie { get; set; }

        [JsonProperty("isbn")]
        public string Isbn { get; set; }

        public override string ToString()
        {
            // Always emits ten columns joined by nine tabs, with null fields as empty text, so a
            // "0" placeholder read in comes back out as an empty column.
            return $"{LangId}\t{Author}\t{Title}\t{Publisher}\t{Edition}\t{PrintPlace}\t{PrintYear}\t{BookLanguage}\t{Serie}\t{Isbn}";
        }

    }
}
