/*
 * Holds one verb entry with a numeric Type and an optional extra string called Lisa. It can be
 * parsed from a comma/pipe text line or from a tab-separated line. Only Verb is written to JSON,
 * and ReverseVerb lazily caches the verb spelled backwards.
 */
using System;
using Newtonsoft.Json;

namespace Cylazo.Data.Model
{
    public class DictionaryVerb
    {
        #region Ctors

        public DictionaryVerb() { }

        public DictionaryVerb(string verb, int type, string lisa)
        {
            Verb = verb;
            Type = type;
            Lisa = lisa;
        }

        public DictionaryVerb(string aText)
        {
            // A line with no comma, or one that starts with '#', sets Error and leaves every
            // property unset.
            Error = aText.IndexOf(',') < 0 || aText.StartsWith("#");
            if (Error) { return; }
            Verb = aText.Substring(0, aText.IndexOf(','));
            aText = aText.Remove(0, Verb.Length + 1);
            // Appending '|' lets a line with no pipe still parse, with Lisa left empty; e.g.
            // "abc,12" gives Type 12 and Lisa "", while "abc,12|x" gives Lisa "x".
            if (aText.IndexOf('|') < 0) { aText += "|"; }
            Type = Convert.ToInt32(aText.Substring(0, aText.IndexOf('|')));
            Lisa = aText.Remove(0, aText.IndexOf('|') + 1);
        }

        public DictionaryVerb(string aText, string accentedCommand)
        {
            Error = aText.IndexOf('\t') < 0;
            if (Error) { return; }

            var columns = aText.Split('\t');
            Verb = columns[0];
            Type = Convert.ToInt32(columns[1]);
            Lisa = "";
            // The third column is wrapped as accentedCommand + "{>" + column + "}/", so command
            // "A" with "x" gives "A{>x}/", and a fourth column is appended raw.
            if (columns.Length > 2) { Lisa += accentedCommand + "{>" + columns[2] + "}/"; }
            if (columns.Length > 3) { Lisa += columns[3]; }
        }

        #endregion

        #region Public methods

        public DictionaryVerb ShallowCopy()
        {
            return (DictionaryVerb)MemberwiseClone();
        }

        #endregion

        #region Public properties

        [JsonProperty("verb")]
        public string Verb { get; set; }

        [JsonIgnore]
        public int Type { get; set; }

        [JsonIgnore]
        public string Lisa { get; set; }

        [JsonIgnore]
        public bool Error { get; set; }

        #endregion

        #region Privates

        private string _reverseVerb;

        [JsonIgnore]
        public string ReverseVerb
        {
            get
            {
                // The value is computed only while the cache is empty, so a later change to Verb
                // does not refresh an already cached value.
                if (string.IsNullOrEmpty(_reverseVerb) && !string.IsNullOrEmpty(Verb))
                {
                    var chars = Verb.ToCharArray();
                    Array.Reverse(chars);
                    _reverseVerb = new string(chars);
                }
                return _reverseVerb;
            }
        }

        public override string ToString()
        {
            // Writes the comma/pipe form read by the one-string constructor, e.g. "abc", 12, "x"
            // gives "abc,12|x", and the pipe is omitted when Lisa is empty.
            return string.Format("{0},{1}", Verb, Type) + (string.IsNullOrEmpty(Lisa) ? "" : "|" + Lisa);
        }

        #endregion
    }
}
