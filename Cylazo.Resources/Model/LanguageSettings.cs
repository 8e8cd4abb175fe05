/*
 * Holds per-language conjugation options that are serialized two ways: to JSON through the
 * attribute names, and to INI text by GetIni using its own section and key strings. The two naming
 * schemes are independent, so renaming a JSON key leaves the INI output unchanged, and the
 * reverse. A property added here reaches JSON automatically but appears in the INI text only if
 * GetIni also writes it. Booleans are written to INI as 1 or 0, and integers as their value.
 */
using System.Text;
using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    public class LanguageSettings
    {
        /// <summary>
        /// Sets the defaults used before any JSON is applied. PortugueseAuxiliaryTer is the only
        /// integer option that starts at 1; every other integer starts at 0. Among the Galician
        /// flags only Galician2Sg1 starts true.
        /// </summary>
        public LanguageSettings()
        {
            WarnNonExisting = true;
            ShowArchaic = true;
            ArabicShowReferences = true;
            ArabicShowVerses = false;
            SpanishSubjunctiveImperfect = 0;
            SpanishSubjunctiveFutureIsArchaic = false;
            SpanishShowPronoun = true;
            SpanishVoseo = 0;
            SpanishShowArchaicParticiples = false;
            PortugueseBrazil = 0;
            PortugueseArchaicPl2 = false;
            PortugueseAuxiliaryTer = 1;
            PortugueseShowPronoun = true;
            PortugueseShowArchaicParticiples = false;
            FinnishInfinitiveII = 0;
            FinnishInfinitiveIII = 0;
            FinnishInfinitiveIV = 0;
            FinnishImperative4 = 0;
            FinnishOptative = false;
            FinnishShowPronoun = true;
            LatinShowPronoun = true;
            EnglishNorm = 0;
            SwedishOldForms = 0;
            SwedishConjunctive = 0;
            OccitanDialects = false;
            Galician2Sg1 = true;
            Galician2Sg2 = false;
            Galician2Sg3 = false;
            Galician2Sg4 = false;
            Galician3Sg1 = false;
            Galician2Pl1 = false;
            Galician2Pl2 = false;
            JiwarliSuffix = 0;
            JiwarliShowHyphens = true;
        }

        /// <summary>
        /// Private helper for GetIni
        /// </summary>
        private string IniItem(string key, int value)
        {
            // Formats one INI line with no spaces around the equals sign, for example ("voseo", 2)
            // gives "voseo=2".
            return string.Format("{0}={1}", key, value);
        }

        /// <summary>
        /// Private helper for GetIni
        /// </summary>
        private string IniItem(string key, bool value)
        {
            // Converts the flag to 1 or 0 and reuses the integer overload, for example
            // ("showverses", false) gives "showverses=0".
            return IniItem(key, (value == true ? 1 : 0));
        }

        /// <summary>
        /// Gets a string with the language settings as it would appear in the ini file
        /// </summary>
        public string GetIni()
        {
            // AppendLine ends every line, including the last, with Environment.NewLine.
            StringBuilder sb = new StringBuilder();

            // Each section header is written before its items. Keys such as show_pronoun and
            // participle.showarcaic repeat across sections, so they are told apart only by the
            // header above them, and this order must be kept.
            sb.AppendLine("[all languages]");
            // The INI key is the literal string written here, not the property name, for example
            // ShowArchaic true gives alltenses.showarcaic=1.
            sb.AppendLine(IniItem("alltenses.showarcaic", ShowArchaic));
            sb.AppendLine(IniItem("Warn_nonexistent", WarnNonExisting));
            sb.AppendLine("[arabic]");
            sb.AppendLine(IniItem("showreferences", ArabicShowReferences));
            sb.AppendLine(IniItem("showverses", ArabicShowVerses));
            sb.AppendLine("[spanish]");
            // SpanishSubjunctiveImperfect is an integer, so its value is written as is and not
            // reduced to 1 or 0.
            sb.AppendLine(IniItem("subj.imperfecto", SpanishSubjunctiveImperfect));
            // A boolean written under subj.futuro as 1 or 0.
            sb.AppendLine(IniItem("subj.futuro", SpanishSubjunctiveFutureIsArchaic));
            sb.AppendLine(IniItem("show_pronoun", SpanishShowPronoun));
            sb.AppendLine(IniItem("voseo", SpanishVoseo));
            sb.AppendLine(IniItem("participle.showarcaic", SpanishShowArchaicParticiples));
            sb.AppendLine("[portugues]");
            // PortugueseBrazil is an integer option and is written unchanged.
            sb.AppendLine(IniItem("brazil", PortugueseBrazil));
            sb.AppendLine(IniItem("arcaico", PortugueseArchaicPl2));
            // The default of 1 produces auxiliar.ter=1 when nothing else has been set.
            sb.AppendLine(IniItem("auxiliar.ter", PortugueseAuxiliaryTer));
            sb.AppendLine(IniItem("show_pronoun", PortugueseShowPronoun));
            sb.AppendLine(IniItem("participle.showarcaic", PortugueseShowArchaicParticiples));
            sb.AppendLine("[finnish]");
            sb.AppendLine(IniItem("Infinitiv.II", FinnishInfinitiveII));
            sb.AppendLine(IniItem("Infinitiv.III", FinnishInfinitiveIII));
            sb.AppendLine(IniItem("Infinitiv.IV", FinnishInfinitiveIV));
            sb.AppendLine(IniItem("Imperativ.4", FinnishImperative4));
            // FinnishOptative is written under the key Imperativ.5, not under a name matching the
            // property.
            sb.AppendLine(IniItem("Imperativ.5", FinnishOptative));
            sb.AppendLine(IniItem("show_pronoun", FinnishShowPronoun));
            sb.AppendLine("[latin]");
            sb.AppendLine(IniItem("show_pronoun", LatinShowPronoun));
            sb.AppendLine("[english]");
            sb.AppendLine(IniItem("Norm", EnglishNorm));
            sb.AppendLine("[swedish]");
            // This key contains a space, which is written as is into the line.
            sb.AppendLine(IniItem("Gamla former", SwedishOldForms));
            sb.AppendLine(IniItem("Konjunktiv", SwedishConjunctive));
            sb.AppendLine("[occitan]");
            sb.AppendLine(IniItem("Dialects", OccitanDialects));
            // The seven Galician flags share this section, and each becomes its own 1 or 0 line.
            sb.AppendLine("[Galego]");
            sb.AppendLine(IniItem("2.Sg1", Galician2Sg1));
            sb.AppendLine(IniItem("2.Sg2", Galician2Sg2));
            sb.AppendLine(IniItem("2.Sg3", Galician2Sg3));
            sb.AppendLine(IniItem("2.Sg4", Galician2Sg4));
            sb.AppendLine(IniItem("3.Sg1", Galician3Sg1));
            sb.AppendLine(IniItem("2.Pl1", Galician2Pl1));
            sb.AppendLine(IniItem("2.Pl2", Galician2Pl2));
            sb.AppendLine("[jiwarli]");
            // JiwarliSuffix is an integer and JiwarliShowHyphens a boolean, so they take different
            // IniItem overloads.
            sb.AppendLine(IniItem("Suffix", JiwarliSuffix));
            sb.AppendLine(IniItem("Hyphen", JiwarliShowHyphens));
            // The text ends with a line break after the last item.
            return sb.ToString();
        }

        #region All languages
        /// <summary>
        /// Shares the JSON name warnNonExisting with GeneralSettings, but it is a separate value
        /// serialized inside languageSettings.
        /// </summary>
        [JsonProperty("warnNonExisting")]
        public bool WarnNonExisting { get; set; }

        [JsonProperty("showArchaic")]
        public bool ShowArchaic { get; set; }

        #endregion

        #region Arabic specific
        [JsonProperty("arabicShowReferences")]
        public bool ArabicShowReferences { get; set; }
        [JsonProperty("arabicShowVerses")]
        public bool ArabicShowVerses { get; set; }
        #endregion

        #region Spanish Specific
        /// <summary>
        /// Integer options are stored and written without any range check here, so any int reaches
        /// both JSON and INI.
        /// </summary>
        [JsonProperty("spanishSubjunctiveImperfect")]
        public int SpanishSubjunctiveImperfect { get; set; }
        [JsonProperty("spanishSubjunctiveFutureIsArchaic")]
        public bool SpanishSubjunctiveFutureIsArchaic { get; set; }
        [JsonProperty("spanishShowPronoun")]
        public bool SpanishShowPronoun { get; set; }
        [JsonProperty("spanishVoseo")]
        public int SpanishVoseo { get; set; }
        [JsonProperty("spanishShowArchaicParticiples")]
        public bool SpanishShowArchaicParticiples { get; set; }


        #endregion

        #region Portuguese specific
        /// <summary>
        /// Written to INI under the brazil key of the [portugues] section.
        /// </summary>
        [JsonProperty("portugueseBrazil")]
        public int PortugueseBrazil { get; set; }
        [JsonProperty("portugueseArchaicPl2")]
        public bool PortugueseArchaicPl2 { get; set; }
        [JsonProperty("portugueseAuxiliaryTer")]
        public int PortugueseAuxiliaryTer { get; set; }
        [JsonProperty("portugueseShowPronoun")]
        public bool PortugueseShowPronoun { get; set; }
        [JsonProperty("portugueseShowArchaicParticiples")]
        public bool PortugueseShowArchaicParticiples { get; set; }

        #endregion

        #region Finnish Specific
        [JsonProperty("finnishInfinitiveII")]
        public int FinnishInfinitiveII { get; set; }

        [JsonProperty("finnishInfinitiveIII")]
        public int FinnishInfinitiveIII { get; set; }

        [JsonProperty("finnishInfinitiveIV")]
        public int FinnishInfinitiveIV { get; set; }

        /// <summary>
        /// Written to INI as Imperativ.4, next to FinnishOptative as Imperativ.5.
        /// </summary>
        [JsonProperty("finnishImperative4")]
        public int FinnishImperative4 { get; set; }

        [JsonProperty("finnishOptative")]
        public bool FinnishOptative { get; set; }

        [JsonProperty("finnishShowPronoun")]
        public bool FinnishShowPronoun { get; set; }
        #endregion

        #region Latin specific
        [JsonProperty("latinShowPronoun")]
        public bool LatinShowPronoun { get; set; }
        #endregion    

        #region English specific
        /// <summary>
        /// The only English option; written as Norm in the [english] section.
        /// </summary>
        [JsonProperty("englishNorm")]
        public int EnglishNorm { get; set; }

        #endregion

        #region Swedish specific
        /// <summary>
        /// Written under the INI key Gamla former in the [swedish] section.
        /// </summary>
        [JsonProperty("swedishOldForms")]
        public int SwedishOldForms { get; set; }

        [JsonProperty("swedishConjunctive")]
        public int SwedishConjunctive { get; set; }
        #endregion

        #region Occitan

        [JsonProperty("occitanDialects")]
        public bool OccitanDialects { get; set; }
        #endregion

        #region Galician
        /// <summary>
        /// Written under 2.Sg1 in the [Galego] section; the only Galician flag that defaults to
        /// true.
        /// </summary>
        [JsonProperty("galician2Sg1")]
        public bool Galician2Sg1 { get; set; }
        [JsonProperty("galician2Sg2")]
        public bool Galician2Sg2 { get; set; }
        [JsonProperty("galician2Sg3")]
        public bool Galician2Sg3 { get; set; }
        [JsonProperty("galician2Sg4")]
        public bool Galician2Sg4 { get; set; }
        [JsonProperty("galician3Sg1")]
        public bool Galician3Sg1 { get; set; }
        [JsonProperty("galician2Pl1")]
        public bool Galician2Pl1 { get; set; }
        [JsonProperty("galician2Pl2")]
        public bool Galician2Pl2 { get; set; }
        #endregion

        #region Jiwarli
        /// <summary>
        /// Written under Suffix in the [jiwarli] section.
        /// </summary>
        [JsonProperty("jiwarliSuffix")]
        public int JiwarliSuffix { get; set; }
        [JsonProperty("jiwarliShowHyphens")]
        public bool JiwarliShowHyphens { get; set; }
        #endregion
    }
}
