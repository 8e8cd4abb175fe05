/*
 * Holds one morphology hit, and JSON output carries only id, type and verb. Score adds the hidden
 * verb type to 1000, giving 1005 for type 5 and 999 for a transliteration's -1; VerbTagger picks
 * the highest.
 */
using Newtonsoft.Json;

namespace Cylazo.Morphology.Model
{
    public class MorphologyResultItem
    {
        public MorphologyResultItem(int cylazoIndex, string id, int type, string verb, int verbType)
        {
            Id = id;
            Type = type;
            Verb = verb;
            VerbType = verbType;
            CylazoIndex = cylazoIndex;
        }


        [JsonIgnore]
        public int CylazoIndex { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("type")]
        public int Type { get; set; }

        [JsonProperty("verb")]
        public string Verb { get; set; }

        [JsonIgnore]
        public long Score { get { return 1000 + VerbType; } }

        [JsonIgnore]
        private int VerbType { get; set; }
    }
}
