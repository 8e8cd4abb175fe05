/*
 * Holds a verb, a numeric language id and an error message under lower-case JSON names; AsJson
 * renders the object as indented JSON and is itself left out of that output.
 */
using Newtonsoft.Json;

namespace Cylazo.AdditionalData.Model
{
    public class CognatesError
    {
        public CognatesError(string verb, int langid, string error)
        {
            Verb = verb;
            LangId = langid;
            Error = error;
        }

        [JsonProperty("langid")]
        public int LangId { get; set; }

        [JsonProperty("verb")]
        public string Verb { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonIgnore]
        public string AsJson => JsonConvert.SerializeObject(this,Formatting.Indented);
    }
}
