/*
 * Splits a raw sentence string into a Sentence of tokens and keeps configured skip words as single
 * placeholder tokens. GetSentence first replaces multi-word skip words in the text. It then scans
 * character by character, grouping runs of text and runs of punctuation and dropping spaces. Each
 * finished run becomes a token, and PreprocessWord swaps single-word skip words for the same
 * placeholders. Punctuation runs get tag F, which Sentence rendering relies on for spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cylazo.LanguageUtils.Model
{
    /// <summary> Generates cylazo sentence model </summary>
    public class SentenceTokenizer
    {
        private readonly List<string> _skipWords;
        public SentenceTokenizer(List<string> skipWords)
        {
            _skipWords = skipWords ?? new List<string>();
        }

        /// <summary>
        /// Multi-word entries are replaced by Vrbx plus their list index, so "look up" at index 2
        /// becomes "Vrbx2" and is not split at its space. Matching here is case-sensitive, unlike
        /// in PreprocessWord.
        /// </summary>
        private string PreprocessSentence(string text)
        {
            for (var i = 0; i < _skipWords.Count; i ++)
            {
                if (_skipWords[i].Contains(" "))
                {
                    text = text.Replace(_skipWords[i], $"Vrbx{i}");
                }
            }
            return text.Replace("  ", " ");
        }

        /// <summary>
        /// Compares the whole token case-insensitively; the first matching index wins, and a token
        /// with no match is returned unchanged.
        /// </summary>
        private string PreprocessWord(string text)
        {
            for (var i = 0; i < _skipWords.Count; i++)
            {
                if (text.ToLower().Equals(_skipWords[i].ToLower()))
                {
                    return $"Vrbx{i}";
                }
            }
            return text;
        }

        public Sentence GetSentence(long sentenceIndex, string sentenceString)
        {
            sentenceString = sentenceString.Trim();
            // Whitespace-only input also returns null, because it is trimmed first.
            if (string.IsNullOrEmpty(sentenceString))
            {
                return null;
            }

            sentenceString = PreprocessSentence(sentenceString);

            var sentence = new Sentence
            {
                Id = sentenceIndex.ToString(),
                Tokens = new List<Token>()
            };

            const int space = 1;
            const int text = 2;
            const int punctuation = 3;

            var chars = "";
            var tokenIndex = 0;
            var sentenceCategory = 0;

            // Worked example for "Hi, you.": "Hi" is emitted as token 1 when ',' arrives, "," as
            // token 2 tagged F when the space arrives, "you" as token 3 at '.', and the trailing
            // "." as token 4 after the loop.
            while (sentenceString.Length > 0)
            {
                var curChar = sentenceString.Substring(0, 1);
                sentenceString = sentenceString.Remove(0, 1);
                // char.IsPunctuation counts '-', so "well-known" yields three tokens; consecutive
                // punctuation such as "?!" stays one token.
                var charCategory = curChar == " " ? space : (char.IsPunctuation(curChar[0]) ? punctuation : text);

                if (charCategory == sentenceCategory || sentenceCategory == 0)
                {
                    chars += charCategory == space ? "" : curChar;
                    sentenceCategory = charCategory;
                }
                else
                {
                    // Reached after a space run, which stores no characters, so the next run
                    // starts without an empty token being emitted.
                    if (string.IsNullOrEmpty(chars))
                    {
                        sentenceCategory = charCategory;
                        chars = curChar;
                        continue;
                    }

                    tokenIndex++;
                    var token = new Token
                    {
                        Form = PreprocessWord(chars),
                        Lemma = PreprocessWord(chars),
                        Tag = sentenceCategory == punctuation ? "F" : "",
                        Id = $"{sentenceIndex}.{tokenIndex}"
                    };

                    sentence.Tokens.Add(token);
                    sentenceCategory = charCategory;
                    chars = sentenceCategory == space ? "" : curChar;
                }
            }

            // Emits the last run, which the loop leaves pending because no later character closes
            // it.
            if (!string.IsNullOrEmpty(chars) && sentenceCategory != space)
            {
                var token = new Token
                {
                    Form = PreprocessWord(chars),
                    Lemma = PreprocessWord(chars),
                    Tag = sentenceCategory == punctuation ? "F" : "",
                    Id = $"{sentenceIndex}.{tokenIndex + 1}"
                };

                sentence.Tokens.Add(token);
            }

            return sentence;
        }
    }
}
