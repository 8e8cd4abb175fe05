/*
 * Models a tokenized sentence and renders it back to display text, optionally wrapping verbs in
 * bold markup. Each Token decides its own spacing: tokens whose tag starts with F attach directly
 * to the preceding text, and all others get a leading space. Sentence concatenates the tokens and
 * passes the result through FixPunctuation. Verbs collects the distinct verb lemmas using the same
 * tag test as the renderers.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    public class Sentence
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("tokens")]
        public List<Token> Tokens { get; set; }

        /// <summary>
        /// Order matters. A backslash followed by a space is replaced before lone backslashes, so
        /// that space is consumed instead of left after the apostrophe. Underscores become spaces,
        /// spaces after ¡ and ¿ are removed, and an opening parenthesis has its space moved in
        /// front of it. Trim then removes the leading space that every non-punctuation token adds.
        /// Example: " Hola" + "," + " amigo" becomes "Hola, amigo".
        /// </summary>
        private string FixPunctuation(string text)
        {
            return text.Replace("\\ ", "'")
                       .Replace("\\", "'")
                       .Replace('_', ' ')
                       .Replace("¡ ", "¡")
                       .Replace("¿ ", "¿")
                       .Replace("( ", " (")
                       .Replace("( ", " (")
                       .Replace("‘ ", " ‘")
                       .Replace(" .", ".")
                       .Replace("  ", " ")
                       .Trim();
        }

        /// <summary>
        /// Bolds only verb tokens whose lemma equals verbToTag exactly and case-sensitively; null
        /// Tokens gives an empty string.
        /// </summary>
        public string ToString(string verbToTag)
        {
            var sentence = "";

            if (Tokens == null)
            {
                return sentence;
            }
            foreach (var token in Tokens)
            {
                sentence += token.ToString(verbToTag);
            }
            return FixPunctuation(sentence);
        }

        public string ToString(bool tagVerbs)
        {
            var sentence = "";

            if (Tokens == null)
            {
                return sentence;
            }
            foreach (var token in Tokens)
            {
                sentence += token.ToString(tagVerbs);
            }
            return FixPunctuation(sentence);
        }

        /// <summary>
        /// Lists lemmas of verb tokens in first-seen order without duplicates, and leaves out any
        /// lemma containing +.
        /// </summary>
        [JsonIgnore]
        public List<string> Verbs
        {
            get
            {
                var verbs = new List<string>();

                if (Tokens == null)
                {
                    return verbs;
                }
                foreach (var token in Tokens)
                {
                    if (token.IsVerb && !token.Lemma.Contains("+") && !verbs.Contains(token.Lemma))
                    {
                        verbs.Add(token.Lemma);
                    }
                }

                return verbs;
            }
        }
    }

    /// <summary> Represents one sentence token </summary>
    public class Token
    {
        /// <summary> Id of token </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary> Original form of token inside sentence </summary>
        [JsonProperty("form")]
        public string Form { get; set; }

        /// <summary> Lemma word of token </summary>
        [JsonProperty("lemma")]
        public string Lemma { get; set; }

        /// <summary> Tag description of word </summary>
        [JsonProperty("tag")]
        public string Tag { get; set; }

        internal bool IsVerb
        {
            get
            {
                return !string.IsNullOrEmpty(Tag) && Tag.StartsWith("V");
            }
        }

        /// <summary>
        /// verbToTag.Equals runs only for verb tokens, so a null verbToTag throws only when the
        /// sentence contains a verb.
        /// </summary>
        public string ToString(string verbToTag)
        {
            if (!string.IsNullOrEmpty(Tag) && Tag.StartsWith("F"))
            {
                return Form;
            }
            if (IsVerb && verbToTag.Equals(Lemma))
            {
                return " <b>" + Form + "</b>";
            }
            return " " + Form;
        }

        public string ToString(bool tagVerbs)
        {
            if (!string.IsNullOrEmpty(Tag) && Tag.StartsWith("F"))
            {
                return Form;
            }
            return IsVerb && tagVerbs ? " <b>" + Form + "</b>" : " " + Form;
        }
    }
}
