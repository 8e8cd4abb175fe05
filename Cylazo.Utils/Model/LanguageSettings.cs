/*
 * Holds per-language conjugation display options. The constructor sets the defaults, the
 * JsonProperty names map them to camelCase JSON, and GetIni writes a subset of them as INI text.
 * Bool options become 0 or 1 in the INI, and int options are written unchanged. VerbTypeOverride,
 * ShowHypothetical and AncientGreekShowDashes are never written by GetIni.
 */
using Newtonsoft.Json;
using System.Text;

namespace Cylazo.Utils.Model
{
	public class LanguageSettings
	{
		/// <summary>
		/// Defaults are set explicitly because several differ from the type defaults, for example
		/// WarnNonExisting, the pronoun flags, Galician2Sg1 and JiwarliShowHyphens are true, and
		/// PortugueseAuxiliaryTer is 1.
		/// </summary>
		public LanguageSettings()
		{
			WarnNonExisting = true;
			ShowArchaic = false;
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
			FinnishInfinitive2 = 0;
			FinnishInfinitive3 = 0;
			FinnishInfinitive4 = 0;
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
			ShowHypothetical = false;
			AncientGreekShowDashes = true;
		}

		private string IniItem(string key, int value)
		{
			return $"{key}={value}";
		}

		/// <summary>
		/// Converts through the int overload, so true gives "key=1" and false "key=0".
		/// </summary>
		private string IniItem(string key, bool value)
		{
			return IniItem(key, (value ? 1 : 0));
		}

		/// <summary>
		/// Section headers and key spellings are written exactly as here, and the INI keys differ
		/// from the JSON names. The key "show_pronoun" appears under four sections and
		/// "participle.showarcaic" under two, so each one depends on its section header staying
		/// above it. Each AppendLine ends its line with Environment.NewLine.
		/// </summary>
		public string GetIni()
		{
			var sb = new StringBuilder();
			sb.AppendLine("[all languages]");
			// With ShowArchaic false and WarnNonExisting true the section reads
			// "alltenses.showarcaic=0" then "Warn_nonexistent=1".
			sb.AppendLine(IniItem("alltenses.showarcaic", ShowArchaic));
			sb.AppendLine(IniItem("Warn_nonexistent", WarnNonExisting));

			sb.AppendLine("[arabic]");
			sb.AppendLine(IniItem("showreferences", ArabicShowReferences));
			sb.AppendLine(IniItem("showverses", ArabicShowVerses));
			sb.AppendLine("[spanish]");
			// Int options are written as stored, with no range check, so any value set in the JSON
			// reaches the INI as it is.
			sb.AppendLine(IniItem("subj.imperfecto", SpanishSubjunctiveImperfect));
			sb.AppendLine(IniItem("subj.futuro", SpanishSubjunctiveFutureIsArchaic));
			sb.AppendLine(IniItem("show_pronoun", SpanishShowPronoun));
			sb.AppendLine(IniItem("voseo", SpanishVoseo));
			sb.AppendLine(IniItem("participle.showarcaic", SpanishShowArchaicParticiples));
			sb.AppendLine("[portugues]");
			sb.AppendLine(IniItem("brazil", PortugueseBrazil));
			sb.AppendLine(IniItem("arcaico", PortugueseArchaicPl2));
			sb.AppendLine(IniItem("auxiliar.ter", PortugueseAuxiliaryTer));
			sb.AppendLine(IniItem("show_pronoun", PortugueseShowPronoun));
			sb.AppendLine(IniItem("participle.showarcaic", PortugueseShowArchaicParticiples));
			sb.AppendLine("[finnish]");
			sb.AppendLine(IniItem("Infinitiv.II", FinnishInfinitive2));
			sb.AppendLine(IniItem("Infinitiv.III", FinnishInfinitive3));
			sb.AppendLine(IniItem("Infinitiv.IV", FinnishInfinitive4));
			sb.AppendLine(IniItem("Imperativ.4", FinnishImperative4));
			sb.AppendLine(IniItem("Imperativ.5", FinnishOptative));
			sb.AppendLine(IniItem("show_pronoun", FinnishShowPronoun));
			sb.AppendLine("[latin]");
			sb.AppendLine(IniItem("show_pronoun", LatinShowPronoun));
			sb.AppendLine("[english]");
			sb.AppendLine(IniItem("Norm", EnglishNorm));
			sb.AppendLine("[swedish]");
			// The key contains a space and is written that way.
			sb.AppendLine(IniItem("Gamla former", SwedishOldForms));
			sb.AppendLine(IniItem("Konjunktiv", SwedishConjunctive));
			sb.AppendLine("[occitan]");
			sb.AppendLine(IniItem("Dialects", OccitanDialects));
			sb.AppendLine("[Galego]");
			sb.AppendLine(IniItem("2.Sg1", Galician2Sg1));
			sb.AppendLine(IniItem("2.Sg2", Galician2Sg2));
			sb.AppendLine(IniItem("2.Sg3", Galician2Sg3));
			sb.AppendLine(IniItem("2.Sg4", Galician2Sg4));
			sb.AppendLine(IniItem("3.Sg1", Galician3Sg1));
			sb.AppendLine(IniItem("2.Pl1", Galician2Pl1));
			sb.AppendLine(IniItem("2.Pl2", Galician2Pl2));
			sb.AppendLine("[jiwarli]");
			sb.AppendLine(IniItem("Suffix", JiwarliSuffix));
			sb.AppendLine(IniItem("Hyphen", JiwarliShowHyphens));
			return sb.ToString();
		}

		/// <summary>
		/// JsonIgnore keeps this out of serialized settings, and GetIni does not write it, so it
		/// exists only in memory.
		/// </summary>
		[JsonIgnore]
		public long? VerbTypeOverride { get; set; }

		[JsonProperty("warnNonExisting")]
		public bool WarnNonExisting { get; set; }

		[JsonProperty("showArchaic")]
		public bool ShowArchaic { get; set; }

		[JsonProperty("arabicShowReferences")]
		public bool ArabicShowReferences { get; set; }

		[JsonProperty("arabicShowVerses")]
		public bool ArabicShowVerses { get; set; }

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

		[JsonProperty("finnishInfinitiveII")]
		public int FinnishInfinitive2 { get; set; }

		[JsonProperty("finnishInfinitiveIII")]
		public int FinnishInfinitive3 { get; set; }

		[JsonProperty("finnishInfinitiveIV")]
		public int FinnishInfinitive4 { get; set; }

		[JsonProperty("finnishImperative4")]
		public int FinnishImperative4 { get; set; }

		[JsonProperty("finnishOptative")]
		public bool FinnishOptative { get; set; }

		[JsonProperty("finnishShowPronoun")]
		public bool FinnishShowPronoun { get; set; }

		[JsonProperty("latinShowPronoun")]
		public bool LatinShowPronoun { get; set; }

		[JsonProperty("englishNorm")]
		public int EnglishNorm { get; set; }

		[JsonProperty("swedishOldForms")]
		public int SwedishOldForms { get; set; }

		[JsonProperty("swedishConjunctive")]
		public int SwedishConjunctive { get; set; }

		[JsonProperty("occitanDialects")]
		public bool OccitanDialects { get; set; }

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

		[JsonProperty("jiwarliSuffix")]
		public int JiwarliSuffix { get; set; }

		[JsonProperty("jiwarliShowHyphens")]
		public bool JiwarliShowHyphens { get; set; }

		/// <summary>
		/// Only saved through JSON; GetIni has no line for it, and neither does it for
		/// AncientGreekShowDashes.
		/// </summary>
		[JsonProperty("showHypothetical")]
		public bool ShowHypothetical { get; set; }

		[JsonProperty("ancientGreekShowDashes")]
		public bool AncientGreekShowDashes { get; set; }
	}
}
