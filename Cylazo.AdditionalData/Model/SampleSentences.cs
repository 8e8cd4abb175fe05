/*
 * Wraps sample sentences, with an optional title and subtitle, for JSON. Text input is split on
 * newlines into trimmed sentences. Both serialisers share settings that drop null properties, so
 * an object without sentences has no "sentences" key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cylazo.AdditionalData.Model
{
    [JsonObject]
    public class SampleSentences
    {
        public static string SentencesToJson(List<string> texts)
        {
            return JsonConvert.SerializeObject(new SampleSentences(texts), Formatting.None, serializerSettings);
        }

        public SampleSentences(List<string> sentences)
        {
            SetItems(sentences);
        }

        /// <summary>
        /// An empty string still yields one empty sentence, because splitting "" returns a single
        /// empty item.
        /// </summary>
        public SampleSentences(string sentences)
        {
            var items = new List<string>();
            foreach (var text in sentences.Split('\n'))
            {
                items.Add(text.Trim());
            }
            SetItems(items);
        }

        public SampleSentences() {}

        private void SetItems(List<string> sentences)
        {
            // A null or empty list leaves Items null rather than empty, and the shared settings
            // then omit it from the JSON.
            if (sentences == null || sentences.Count == 0) return;
            Items = new List<SampleSentence>();
            foreach (var text in sentences)
            {
                Items.Add(new SampleSentence(text));
            }
        }

        public string AsString()
        {
            return JsonConvert.SerializeObject(this, Formatting.None, serializerSettings);
        }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("subTitle")]
        public string SubTitle { get; set; }

        [JsonProperty("sentences")]
        public List<SampleSentence> Items { get; set; }

        /// <summary>
        /// Nulls are ignored, so unset Title, SubTitle and per-sentence fields do not appear in the
        /// output.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings{NullValueHandling = NullValueHandling.Ignore};
    }

    [JsonObject]
    public class SampleSentence
    {
        public SampleSentence(string text)
        {
            Text = text;
        }

        public SampleSentence() {}

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("b")]
        public string Before { get; set; }

        [JsonProperty("a1")]
        public string After1 { get; set; }

        [JsonProperty("a2")]
        public string After2 { get; set; }
    }
}
