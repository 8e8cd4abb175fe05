using Newtonsoft.Json;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// Result returned when a verb cannot be found; serialises langid, verb and error.
    /// </summary>
    public class MorphoError
    {
        /// <summary>
        /// Initializes a new instance of the MorphoError class.
        /// </summary>
        public MorphoError(string verb, int langid, string error)
        {
            Verb = verb;
            LangId = langid;
            Error = error;
        }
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
                // Indented output goes to clients as is; AsJson and AsText themselves are excluded
                // from the JSON by JsonIgnore.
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
                // The text form reports only the verb, so the Error detail never reaches
                // plain-text callers.
                return "Error finding verb: " + Verb;
            }
        }
    }
}
