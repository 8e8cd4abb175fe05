/*
 * Shared lookup data for the Arabic conjugation code: a per-person table of perfect endings and
 * imperfect prefixes and suffixes, HTML format strings for verse references, the consonant set
 * that IsRoot checks against, and the V2 vowel table that ArabicUtils.GetV2 indexes by
 * conjugation.
 */
using System.Collections.Generic;

using Cylazo.LanguageUtils;

namespace Cylazo.Conjugator.Languages.ArabicUtils {
	public static class ArabicConsts {
		/// <summary>
		/// Keyed by Persons; each entry holds a display name, the perfect ending, the imperfect
		/// prefix and the imperfect suffix, in that constructor order.
		/// </summary>
		public static Dictionary<Persons, ArabicEndings> Endings = new Dictionary<Persons, ArabicEndings> {
			{Persons.pS1, new ArabicEndings("Sing. 1", "°tu", "A´a", "u")},
			{Persons.pS2m, new ArabicEndings( "Sing. 2m", "°ta", "ta", "u")},
			{Persons.pS2f, new ArabicEndings( "Sing. 2f", "°ti", "ta", "îna")},
			{Persons.pS3m, new ArabicEndings("Sing. 3m", "a", "ya", "u")},
			{Persons.pS3f, new ArabicEndings( "Sing. 3f", "at°", "ta", "u")},
			{Persons.pD2, new ArabicEndings( "Dual 2", "°tumâ", "ta", "âni")},
			{Persons.pD3m, new ArabicEndings( "Dual 3m", "â", "ya", "âni")},
			{Persons.pD3f, new ArabicEndings("Dual 3f", "atâ", "ta", "âni")},
			{Persons.pP1, new ArabicEndings( "Plur. 1", "°nâ", "na", "u")},
			{Persons.pP2m, new ArabicEndings("Plur. 2m", "°tum°", "ta", "ûna")},
			{Persons.pP2f, new ArabicEndings("Plur. 2f", "°tun3a", "ta", "°na")},
			{Persons.pP3m, new ArabicEndings("Plur. 3m", "û", "ya", "ûna")},
			{Persons.pP3f, new ArabicEndings("Plur. 3f", "°na", "ya", "°na")}
		};

		/// <summary>
		/// Composite format strings: {0} and {1} take the two reference numbers, and {2} and {3}
		/// fill the styled span.
		/// </summary>
		public static string Location = "Surah (chapter) {0}, Ayah (verse) {1}: <span class=\"arabic_normal\">{2}<br/>{3}</span>\r\n";
		public static string LocationShort = "<a href=\"http://quran.example/surah/{0}.html#{1}\" target=\"_blank\">({0}:{1})</a> <span class=\"arabic_normal\">{2}</span>";
		public static string Surah = "swrä";
		public static string Ayah = "A`yä";

		public static string Shadda = "°";
		public static string Consonants = "'$*bdDEfghHjklmnqrsStTvwxyzZ";

		/// <summary>
		/// Row n-1 belongs to conjugation n; column 0 holds the imperfect vowel and column 1 the
		/// perfect vowel, so conjugation 1 reads "a-u".
		/// </summary>
		public static string[,] V2 = {	{ "u", "a" },
                               			{ "i", "a" },
                               			{ "a", "a" },
                               			{ "a", "i" },
                               			{ "u", "u" },
                               			{ "i", "i" } };
	}
}
