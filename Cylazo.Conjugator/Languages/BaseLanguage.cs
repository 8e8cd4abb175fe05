/*
 * Provides the shared base for language conjugators: it holds the verb being conjugated (Sana),
 * that language's data source and person count, and gives subclasses helpers for building forms
 * and page sections. The constructors load the language's data. Callers then resolve the input
 * through GetDictionaryVerb, assign Sana, and register tenses through AddTense. The string helpers
 * mostly forward to StringFunctions and pass in the TaivtapaFunctions and TenseFunctions lists.
 * The HTML sections for sample sentences, synonyms, cognates and verb type info each return null
 * when they have nothing to show or when their lookup throws.
 */
namespace Cylazo.Conjugator.Languages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Cylazo.AdditionalData.Model;
    using Cylazo.Conjugator.Model;
    using Cylazo.Conjugator.Util;
    using Cylazo.Data;
    using Cylazo.Data.Model;
    using Cylazo.LanguageUtils;
    using Cylazo.LanguageUtils.Model;
    using Cylazo.LanguageUtils.Model.Languages;
    using Cylazo.Utils.Model;

    public class BaseLanguage
    {
        /// <summary>
        /// Static, so one setting object is shared by every instance and every language.
        /// </summary>
        private static LanguageSettings _languageSettings = null;

        public BaseLanguage(CylazoLanguages language)
        {
            // Data is loaded before anything else, because Code, Gc, Suffix and GetDictionaryVerb
            // all read it.
            this.Data = LanguageData.GetData(language);
            Language = language;
        }

        public BaseLanguage(CylazoLanguages language, int persoonia)
            : this(language)
        {
            Persoonia = persoonia;
        }

        public BaseLanguage(CylazoLanguages language, int persoonia, string reflexiveEnding)
            : this(language, persoonia)
        {
            ReflexiveEnding = reflexiveEnding;
        }

        /// <summary>
        /// Tenses are keyed by the decimal text of tenseId, so id 5 is stored under "5". A tense
        /// already present under that key is never replaced, so the first registration wins. Sana
        /// must already be set, or the lookup throws.
        /// </summary>
        public void AddTense(long tenseId, string name, TenseType tenseType, string forms, string[] pronouns, int offset = 1)
        {
            if (Sana.Tenses.ContainsKey(tenseId.ToString()))
            {
                return;
            }

            //If there are no forms, add nothing
            if (forms == null)
            {
                return;
            }

            Sana.Tenses.Add(tenseId.ToString(), new Tense(name, tenseType, forms, pronouns, offset));
        }

        /// <summary>
        /// Has the same duplicate-key rule as the overload above, but a null forms array still gets
        /// to the Tense constructor.
        /// </summary>
        public void AddTense(long tenseId, string name, TenseType tenseType, string[] forms, string[] pronouns, int offset = 1)
        {
            if (Sana.Tenses.ContainsKey(tenseId.ToString()))
            {
                return;
            }

            Sana.Tenses.Add(tenseId.ToString(), new Tense(name, tenseType, forms, pronouns, offset));
        }

        public CylazoLanguages Language { get; set; }

        public LanguageProperty Info
        {
            get
            {
                return LanguageInfo.Info[this.Language];
            }
        }

        /// <summary>
        /// Passed by the single-text ConvertResult, and also as the second list of the array
        /// ConvertResult. Nothing in this class assigns it, so it stays null unless a subclass sets
        /// it.
        /// </summary>
        protected List<StringFunctions.MyStringFunction> TaivtapaFunctions { get; set; }

        protected List<StringFunctions.MyStringFunction> TenseFunctions { get; set; }

        protected static string Etuvokaalit = "eéií";
        /// <summary>
        /// Etuvokaalit is appended at the end, so the full sequence is "aáoóuúüeéií". Aksentti
        /// depends on this exact order.
        /// </summary>
        protected static string Vokaalit = "aáoóuúü" + Etuvokaalit;

        public string Code
        {
            // Passes the current verb's Type to Gc, so Sana must be set before Code or gc() is
            // read.
            get { return Gc(Sana.Type); }
        }

        /// <summary>
        /// Gets the dictionary verb.
        /// </summary>
        /// <param name="verb">The verb.</param>
        public DictionaryVerb GetDictionaryVerb(string verb, out bool accentsAdded, string[] reflexiveEndings, string[] reflexivePrefixes = null)
        {
            //Normal conjugation first
            var dv = Data.GetDictionaryVerb(verb, out accentsAdded);
            if (dv != null)
            {
                return dv;
            }

            if (reflexiveEndings != null)
            {
                //Try reflexives next
                foreach (string endin in reflexiveEndings)
                {
                    if (verb.EndsWith(endin))
                    {
                        string testVerb = verb.Remove(verb.Length - endin.Length, endin.Length);
                        dv = Data.GetDictionaryVerb(testVerb, out accentsAdded);
                        if (dv != null)
                        {
                            // The entry found is for the stripped form, so Verb is set back to the
                            // full input, ending included.
                            dv.Verb = verb;
                            return dv;
                        }
                    }
                }
            }

            //Try reflexive prefixes
            if (reflexivePrefixes != null)
            {
                foreach (string endin in reflexivePrefixes)
                {
                    if (verb.StartsWith(endin))
                    {
                        // Remove(0, length) strips the matched prefix. With a prefix "se", "seabc"
                        // is looked up as "abc".
                        string testVerb = verb.Remove(0, endin.Length);
                        dv = Data.GetDictionaryVerb(testVerb, out accentsAdded);
                        if (dv != null)
                        {
                            dv.Verb = verb;
                            return dv;
                        }
                    }
                }
            }

            return null;
        }

        public IBaseData Data { get; set; }

        public string Gc(int index)
        {
            return Data.Gc(index);
        }

        public string Suffix(int index)
        {
            return Data.GetSuffix(index);
        }

        public static LanguageSettings Options
        {
            get
            {
                // When SetOptions has not been called, each read returns a new default
                // LanguageSettings, so changes made to that object are lost.
                return _languageSettings ?? new LanguageSettings();
            }
        }

        public void SetOptions(LanguageSettings options)
        {
            // This is an instance method, but it writes the static field, so the new settings
            // apply to every BaseLanguage.
            _languageSettings = options;
        }

        public int Persoonia { get; set; }

        public string ReflexiveEnding { get; set; }

        public ConjugatedVerb Sana { get; set; }

        public IMorphoHelper MorphoHelper()
        {
            // Returns a new helper on each call, and no state is cached between calls.
            return new MorphoHelper();
        }

        protected string ConvertResult(string aText, string aCode, string aExtraInfo, int aTense, int aPerson = 1)
        {
            // Applies only TaivtapaFunctions to a single text. The false and null arguments are
            // fixed here.
            return StringFunctions.ConvertResultEx(aText, aCode, aExtraInfo, aTense, aPerson, TaivtapaFunctions, false, null);
        }

        protected string ConvertResult(string[] aTexts, string code, string aExtraInfo, int aTense, string mask = null)
        {
            // Converts a whole set of forms at once. It uses both function lists and an optional
            // mask that is passed through unchanged.
            return StringFunctions.ConvertResultEx(aTexts, code, aExtraInfo, aTense, TenseFunctions, TaivtapaFunctions, mask);
        }

        protected bool VaihtoK(string aCommand, string aCode, ref string etsi, ref string vaihda)
        {
            return StringFunctions.VaihtoK(aCommand, aCode, ref etsi, ref vaihda);
        }

        protected string Korvaa(string aText, string aSearch, string aReplace)
        {
            return StringFunctions.Korvaa(aText, aSearch, aReplace);
        }

        protected string Korvaa(string aText, char aSearch, char aReplace)
        {
            return StringFunctions.Korvaa(aText, aSearch.ToString(), aReplace.ToString());
        }

        protected string KorvaaMonta(string aText, string aSearch, string aReplace)
        {
            return StringFunctions.KorvaaMonta(aText, aSearch, aReplace);
        }

        protected int AnnaKomento(string aCommand, string aCode) //Annetusta koodilajittelukomento--Vpiste-sarakkeesta
        {
            return StringFunctions.AnnaKomento(aCommand, aCode);
        }

        protected string PoistaErikoismerkit(string aString)
        {
            return StringFunctions.PoistaErikoismerkit(aString);
        }

        protected string gc()
        {
            return Code;
        }

        protected string Right(string aText, int aCount)
        {
            return StringFunctions.Right(aText, aCount);
        }

        protected void AnnaVaihtoPari(string aCommand, string aCode, ref string etsi, ref string vaihda)
        {
            StringFunctions.AnnaVaihtoPari(aCommand, aCode, ref etsi, ref vaihda);
        }

        protected string VAHVA { get { return StringFunctions.VAHVA; } }
        protected string ORTOG { get { return StringFunctions.ORTOG; } }
        protected string ARCA { get { return StringFunctions.ARCA; } }
        protected string EIKAY { get { return StringFunctions.EIKAY; } }
        protected string EROTIN { get { return StringFunctions.EROTIN; } }
        #region Korvaa

        /// <summary>
        /// Index 0 is skipped, and mask character i-1 controls items[i]. With mask "101", items 1
        /// and 3 are rewritten and item 2 is left alone. The prefix is added only to the items that
        /// are rewritten. The mask needs at least items.Length-1 characters.
        /// </summary>
        protected void Korvaa(string[] items, string mask, string etsi, string vaihda, string prefix)
        {
            for (int i = 1; i < items.Length; i++)
            {
                if ("1".Equals(mask.Substring(i - 1, 1)))
                {
                    items[i] = prefix + Korvaa(items[i], etsi, vaihda);
                }
            }
        }

        /// <summary>
        /// Works like the overload above, but each item i takes its own replacement vaihda[i], so
        /// vaihda is indexed the same way as items.
        /// </summary>
        protected void Korvaa(string[] items, string mask, string etsi, string[] vaihda, string prefix)
        {
            for (int i = 1; i < items.Length; i++)
            {
                if ("1".Equals(mask.Substring(i - 1, 1)))
                {
                    items[i] = prefix + Korvaa(items[i], etsi, vaihda[i]);
                }
            }
        }

        /// <summary>
        /// Reads the search and replace pair from the verb's Code when codeType is CodeType.Code,
        /// and from Sana.Lisa otherwise. If VaihtoK reports no match, the text is returned
        /// unchanged.
        /// </summary>
        protected string Korvaa(string aText, string command, CodeType codeType)
        {
            //Do a replace in the given string
            string etsi = "", vaihda = "";
            //Process the command
            if (!VaihtoK(command, codeType == CodeType.Code ? gc() : Sana.Lisa, ref etsi, ref vaihda))
            {
                return aText;
            }

            return Korvaa(aText, etsi, vaihda);
        }

        protected string Aksentti(string s)
        {
            // Returns the character that follows s in Vokaalit. For "u", at index 4, it returns
            // "ú". Text not found in Vokaalit is returned as it is.
            int j = Vokaalit.IndexOf(s, StringComparison.Ordinal);
            return j != -1 ? Vokaalit.Substring(j + 1, 1) : s;
        }

        protected string AdditionalInfo(ConjugatedVerb verb)
        {
            if (verb == null)
            {
                return null;
            }

            // Reads the "F" command from the verb's Lisa first, then from Code. A result below 1
            // means no entry. Code is taken from Sana, not from the verb argument.
            int sana = 0;
            if (!string.IsNullOrEmpty(verb.Lisa))
            {
                sana = AnnaKomento("F", verb.Lisa);
            }

            if (sana < 1)
            {
                sana = AnnaKomento("F", gc());
            }

            // The number is used as a text key into "additional.data". A non-empty result is
            // wrapped in a div with the id "additionalinfo".
            string text = sana < 1 ? null : AdditionalData.GetData("additional.data", sana.ToString());
            if (!string.IsNullOrEmpty(text))
            {
                return "<div id=\"additionalinfo\">" + text + "</div>";
            }

            return null;
        }

        protected void SetAuxiliaries(string[] auxiliaries)
        {
            if (auxiliaries == null)
            {
                return;
            }
            // The list is replaced before the lookup, so any earlier auxiliaries are dropped even
            // when the lookup below fails.
            Sana.Auxiliaries = new List<string>();

            try
            {
                // Sana.Apuverbi selects one entry, which is split on ';'. For "a;b" two
                // auxiliaries are added. If the index is out of range or the entry is null, an
                // exception is thrown before anything is added, and the list stays empty.
                foreach (var aux in auxiliaries[Sana.Apuverbi].Split(';'))
                {
                    Sana.Auxiliaries.Add(aux);
                }
            }
            catch (Exception)
            {
                //Ignore, no auxiliaries
            }
        }

        protected void SetSampleSentences()
        {
            try
            {
                // The lookup key is the language name and the verb joined by a tab. If the lookup
                // fails, the previous SampleSentences value is kept.
                string langInfo = string.Format("{0}\t{1}", Language, Sana.Verb);
                Sana.SampleSentences = AdditionalData.GetSampleSentences(langInfo);
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        protected string SampleSentences
        {
            get
            {
                // Returns null when there is no verb, no sentence set, or an empty item list, so
                // callers can leave the section out.
                if (Sana?.SampleSentences == null || Sana?.SampleSentences.Items == null || Sana?.SampleSentences.Items.Count == 0)
                {
                    return null;
                }

                try
                {
                    var samples = Sana.SampleSentences;
                    var output = new StringBuilder();
                    output.AppendLine("<div id=\"samplesentences\">");
                    if (!string.IsNullOrEmpty(samples.Title))
                    {
                        output.AppendLine("<h3>" + samples.Title + "</h3>");
                    }
                    if (!string.IsNullOrEmpty(samples.SubTitle))
                    {
                        output.AppendLine("<p>" + samples.SubTitle + "</p>");
                    }
                    output.AppendLine("<ul>");
                    foreach (var item in samples.Items)
                    {
                        output.AppendLine("<li>");
                        if (!string.IsNullOrEmpty(item.Before))
                        {
                            output.AppendLine("<span class=\"sample-before\">" + item.Before + "</span>");
                        }
                        if (!string.IsNullOrEmpty(item.Text))
                        {
                            // The sentence text is written as it is, without a wrapping span,
                            // while the parts before and after it get their own classes.
                            output.AppendLine(item.Text);
                        }
                        if (!string.IsNullOrEmpty(item.After1))
                        {
                            output.AppendLine("<span class=\"sample-after1\">" + item.After1 + "</span>");
                        }
                        if (!string.IsNullOrEmpty(item.After2))
                        {
                            output.AppendLine("<span class=\"sample-after2\">" + item.After2 + "</span>");
                        }
                        output.AppendLine("</li>");
                    }

                    output.AppendLine("</ul>");
                    output.AppendLine("</div>");

                    return output.ToString();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the verb link.
        /// </summary>
        /// <param name="conjugateVerb">The conjugate verb.</param>
        /// <param name="displayVerb">The display verb.</param>
        protected string GetVerbLink(string conjugateVerb, string displayVerb = null)
        {
            // Produces a link token rather than HTML. For example, a conjugateVerb of "v" with
            // displayVerb "d" yields "[Cylazo:<language>:v][d]".
            string verbLink = string.Format("[Cylazo:{0}:{1}]", Language, conjugateVerb);
            if (!string.IsNullOrEmpty(displayVerb))
            {
                verbLink += "[" + displayVerb + "]";
            }

            return verbLink;
        }

        /// <summary>
        /// Gets the synonyms and antonyms.
        /// </summary>
        protected string SynonymsAndAntonyms
        {
            get
            {
                // Only languages with a Wiktionary name take part. For the rest, the lookups are
                // never made.
                var wiktionary = LanguageInfo.Info[Language].Wiktionary;
                if (string.IsNullOrEmpty(wiktionary))
                {
                    return null;
                }

                try
                {
                    //Synonyms and antonyms
                    var output = new StringBuilder();
                    var dataSet = new Dictionary<string, Dictionary<string, List<string>>>();
                    dataSet.Add("Synonyms", TranslationData.GetSynonyms(wiktionary, Sana.Verb));
                    dataSet.Add("Antonyms", TranslationData.GetAntonyms(wiktionary, Sana.Verb));
                    foreach (var items in dataSet)
                    {
                        // A null synonym or antonym set is skipped. When both are null the builder
                        // stays empty and null is returned, not empty text.
                        if (items.Value != null)
                        {
                            output.AppendLine("<h4>" + items.Key + "</h4>");
                            output.AppendLine("<dl>");
                            foreach (string key in items.Value.Keys)
                            {
                                // Each key becomes a term, and its words become verb link tokens
                                // joined with ", ".
                                output.AppendLine("<dt>" + key + "</dt>");
                                var buffer = new List<string>();
                                foreach (var synonym in items.Value[key])
                                {
                                    buffer.Add(GetVerbLink(synonym));
                                }

                                output.AppendLine("<dd>" + string.Join(", ", buffer) + "</dd>");
                            }
                            output.AppendLine("</dl>");
                        }
                    }

                    return output.Length == 0 ? null : output.ToString();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the etymology.
        /// </summary>
        protected string GetEtymology(string etymology = null)
        {
            try
            {
                //Get etymology
                return Etymology.GetEtymology(Language, Sana.Verb, etymology);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the cognates.
        /// </summary>
        protected string Cognates
        {
            get
            {
                try
                {
                    var list = AdditionalData.GetCognates(Language, Sana.Verb);
                    // With fewer than two cognates, the placeholder "-" is returned. That is
                    // different from null, which only comes from an exception.
                    if (list == null || list.Count < 2)
                    {
                        return "-";
                    }

                    // The link path uses the language's UrlName and the verb as stored, so three
                    // cognates give the text "See the 3 cognates of <verb>".
                    string url = "/cognates/" + LanguageInfo.Info[Language].UrlName + "/" + Sana.Verb;
                    return string.Format("See the <a href=\"{0}\">{1} cognates of {2}</a>", url, list.Count, Sana.Verb);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        protected string VerbTypeInfo
        {
            get
            {
                try
                {
                    if (Data.VerbTypeInfo == null)
                    {
                        return null;
                    }

                    // The absolute value is used, so types -12 and 12 share one entry. For
                    // int.MinValue, Math.Abs throws OverflowException, which the catch turns into
                    // null.
                    var vti = Data.VerbTypeInfo.ContainsKey(Math.Abs(Sana.Type)) ? Data.VerbTypeInfo[Math.Abs(Sana.Type)] : null;
                    if (vti == null)
                    {
                        return null;
                    }

                    var output = new StringBuilder();
                    if (!string.IsNullOrEmpty(vti.Explanation))
                    {
                        output.AppendLine(vti.Explanation + " ");
                    }

                    if (!string.IsNullOrEmpty(vti.Verb))
                    {
                        // The sample verb is written as a link token from GetVerbLink, not as
                        // HTML.
                        output.AppendLine("Sample: " + GetVerbLink(vti.Verb) + ". ");
                    }

                    return output.ToString();
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        #endregion

    }
}
