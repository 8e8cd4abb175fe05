using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// Result returned when conjugation fails, shaped like ConjugatedVerb's JSON so callers can
    /// read exists, langid, verb and tenses alike.
    /// </summary>
    public class ConjugatorError
    {
        /// <summary>
        /// Initializes a new instance of the ConjugatorError class.
        /// </summary>
        public ConjugatorError(string verb, int langid, string error)
        {
            // Exists is never set here and stays false, which marks the result as not found in its
            // JSON.
            Verb = verb;
            LangId = langid;
            Error = error;
        }

        /// <summary>
        /// Gets or sets flag indicating whether conjugations are found.
        /// </summary>
        [JsonProperty("exists")]
        public bool Exists { get; set; }

        /// <summary>
        /// Gets or sets language id.
        /// </summary>
        [JsonProperty("langid")]
        public int LangId { get; set; }

        /// <summary>
        /// Gets or sets verb.
        /// </summary>
        [JsonProperty("verb")]
        public string Verb { get; set; }

        /// <summary>
        /// Gets or sets conjugated tenses.
        /// </summary>
        [JsonProperty("tenses")]
        public Dictionary<string, Tense> FilteredTenses { get; set; }

        /// <summary>
        /// Gets or sets error.
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        /// <summary>
        /// Gets current object as serialized to json string.
        /// </summary>
        [JsonIgnore]
        public string AsJson
        {
            get
            {
                // FilteredTenses is serialised as "tenses" and stays null unless a caller fills
                // it.
                return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
            }
        }

        /// <summary>
        /// Gets current object as simple text.
        /// </summary>
        [JsonIgnore]
        public string AsText
        {
            get
            {
                // Only the verb appears in the text form; the Error message is left out.
                return "Error conjugating " + Verb;
            }
        }
    }
}
