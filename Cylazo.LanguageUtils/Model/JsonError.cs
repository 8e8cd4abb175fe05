/*
 * Wraps an error message so it serializes to JSON under an error key.
 */
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    public class JsonError
    {
        public JsonError(string error)
        {
            Error = error;
        }

        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
