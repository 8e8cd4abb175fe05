/*
 * Tags the verbs in a text, either as HTML or as sentence objects. Process first hides each skip
 * phrase behind a "Vrbx{index}" placeholder, then splits the text into paragraphs on blank lines,
 * rows on line breaks and words on spaces. Each word, with punctuation trimmed, is looked up in
 * MorphologyData, and the highest-scoring non-transliteration result marks it. PostProcess puts
 * the phrases back encoded and wraps the result in a div. ProcessBySentence reads the same _input,
 * so a prior Process leaves placeholders in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.Morphology.Model;


namespace Cylazo.Morphology
{
    public class VerbTagger
    {
        public TaggerModeEnum TaggerMode { get; set; }
        private readonly MorphologyData _morpho = new MorphologyData();
        private string _input;
        private readonly CylazoLanguages _language;
        /// <summary>
        /// The skip text holds one phrase per line: line endings are normalized, empty lines
        /// dropped and each phrase trimmed. The list order fixes the placeholder numbers.
        /// </summary>
        public VerbTagger(CylazoLanguages language, string input, string skip)
        {
            _input = input.Replace("\r\n", "\n");
            _language = language;
            _skipWords = new List<string>();
            if (string.IsNullOrEmpty(skip))
            {
                return;
            }
            var arr = skip.Replace("\r\n", "\n").Split(new[] { '\n' });
            foreach (var s in arr)
            {
                if (string.IsNullOrEmpty(s))
                {
                    continue;
                }
                _skipWords.Add(s.Trim());
            }
        }
        public TaggerNumberingEnum Numbering { get; set; }
        private readonly List<string> _skipWords;
        StringBuilder _result;
        /// <summary>
        /// Counts tagged words across the whole Process call, for the numbering.
        /// </summary>
        private int _ordinal;
        public void Process()
        {
            _result = new StringBuilder();
            PreProcess();

            var paragraphs = _input.Split(new []{"\n\n"}, StringSplitOptions.RemoveEmptyEntries);
            foreach (var paragraph in paragraphs)
            {
                ProcessParagraph(paragraph);
            }

            Output = PostProcess(_result.ToString());
        }

        public List<Sentence> ProcessBySentence()
        {
            var lst = new List<Sentence>();

            // Line breaks become spaces and double spaces become single ones. Sentences then split
            // after ".", "!" or "?" followed by whitespace, and are numbered from 1.
            var input = _input.Replace("\n", " ").Replace("  ", " ");
            var sentences = Regex.Split(input, @"(?<=[\.!\?])\s+");
            int i = 0;
            foreach (var item in sentences)
            {
                i++;
                var s = GetSentence(i, item);
                if (s != null) lst.Add(s);
            }
            return lst;
        }

        /// <summary>
        /// Tokens from SentenceTokenizer that start with "Vrbx" get the skip phrase of that index
        /// back and tag X, and tokens already tagged keep their tag. Other tokens are looked up
        /// lowercased and tagged V, with the best-scoring verb as lemma.
        /// </summary>
        private  Sentence GetSentence(long sentenceIndex, string sentenceString)
        {
            var st = new SentenceTokenizer(_skipWords);
            var sn = st.GetSentence(sentenceIndex, sentenceString);
            if (sn == null)
            {
                return null;
            }

            foreach (var item in sn.Tokens)
            {
                if (item.Form.StartsWith("Vrbx"))
                {
                    var i = Convert.ToInt32(item.Form.Remove(0, 4));
                    item.Form = _skipWords[i];
                    item.Tag = "X";
                }
                if (!string.IsNullOrEmpty(item.Tag))
                {
                    continue;
                }
                var morpho = _morpho.GetResults(_language, item.Form.ToLower(), null);
                if (morpho == null || morpho.Count == 0) continue;
                // Transliterations are excluded, and the highest score wins.
                var lst = morpho.Where(i => i.Type != (int)MorphologyType.Transliteration).OrderByDescending(i => i.Score).ToList();
                if (lst.Count == 0) continue;
                item.Tag = "V";
                item.Lemma = lst[0].Verb;
            }
            return sn;
        }

        public string Output { get; private set; }

        private void PreProcess()
        {
            for (var i = 0; i < _skipWords.Count; i++)
            {
                // Regex.Escape turns a space into "\ ", which becomes \s+, so "a b" also matches
                // across a line break or several spaces.
                _input = Regex.Replace(_input, Regex.Escape(_skipWords[i]).Replace("\\ ", "\\s+"), string.Format("Vrbx{0}", i));
            }
        }
        private string PostProcess(string text)
        {
            for (var i = _skipWords.Count - 1; i >= 0; i--)
            {
                // Replaces "Vrbx{i}" from the highest i downward with the encoded phrase, so
                // "Vrbx1" does not match the start of "Vrbx10".
                text = text.Replace(string.Format("Vrbx{0}", i), WebUtility.HtmlEncode(_skipWords[i]));
            }
            return "<div class=\"taggedtext\">" + text + "</div>";
        }

        private void ProcessParagraph(string paragraph)
        {
            var rows = paragraph.Split(new[] {"\n"}, StringSplitOptions.RemoveEmptyEntries);
            _result.Append("<p>");
            foreach (var row in rows)
            {
                ProcessRow(row);
            }
            _result.AppendLine("</p>");
        }

        /// <summary>
        /// Words are rejoined with single spaces, so runs of spaces collapse.
        /// </summary>
        private void ProcessRow(string row)
        {
            var arr = row.Split(new[] {" "}, StringSplitOptions.RemoveEmptyEntries);
            var r = "";
            foreach (var token in arr)
            {
                r += (string.IsNullOrEmpty(r) ? "" : " ") + ProcessWord(token);
            }
            _result.AppendLine(r);
        }

        /// <summary>
        /// Returns the HTML-encoded token, with the trimmed word replaced by its tag markup when a
        /// non-transliteration result exists. If trimming gives "walked" from "walked,", the comma
        /// stays outside the markup.
        /// </summary>
        private string ProcessWord(string token)
        {
            var t = Common.TrimPunctuation(token);
            var encodedToken = WebUtility.HtmlEncode(token);
            if (string.IsNullOrEmpty(t))
            {
                return encodedToken;
            }
            var morpho = _morpho.GetResults(_language, t.ToLower(), null);
            if (morpho == null || morpho.Count == 0) return encodedToken;
            var lst = morpho.Where(item => item.Type != (int)MorphologyType.Transliteration).OrderByDescending(i => i.Score).ToList();
            if (lst.Count == 0) return encodedToken;
            var et = WebUtility.HtmlEncode(t);
            var ev = WebUtility.HtmlEncode(lst[0].Verb);
            string r;
            switch (TaggerMode)
            {
                case TaggerModeEnum.Teacher:
                    r = @"<u>" + et + "</u> (<i>" + ev + "</i>)";
                    break;
                case TaggerModeEnum.Pupil:
                    // Two underscores per infinitive letter hide the word, so a five-letter
                    // infinitive gets ten.
                    var dash = new string('_', lst[0].Verb.Length * 2);
                    r = dash + " (<i>" + ev + "</i>)";
                    break;
                default:
                    // The link carries the language index and the encoded infinitive.
                    r = string.Format(@"<a href=""/webverbix/go.php?D1={0}&T1={1}"" title=""Verb infinitive: {2}"">{3}</a>",
                            lst[0].CylazoIndex,
                            ev, ev, et);
                    break;
            }
            _ordinal++;
            // Numbering adds a prefix such as "(3.) " from the counter, which grows for every
            // tagged word even without numbering.
            if (Numbering == TaggerNumberingEnum.Numbers)
            {
                r = string.Format("({0}.) {1}", _ordinal, r);
            }
            // Replace swaps every occurrence of the encoded word inside the encoded token.
            return encodedToken.Replace(et, r);
        }
    }
}
