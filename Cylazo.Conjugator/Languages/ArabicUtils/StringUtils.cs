/*
 * Small string helpers for the transliteration: a left slice that never throws on length,
 * short-vowel tests, vowel stripping, and Liita, which joins two pieces and gives a lone "'" a
 * seat.
 */
using System.Linq;

using Cylazo.LanguageUtils;

namespace Cylazo.Conjugator.Languages.ArabicUtils {
	public static class StringUtils {
		public static string Right(string s, int i) {
			return Conjugator.Util.StringFunctions.Right(s, i);
		}

		public static string Left(string s, int i) {
			// Asking for more letters than exist returns the whole string.
			return i <= s.Length ? s.Substring(0, i) : s;
		}

		public static bool IsVowel(char c) {
			return "aiu".Contains(c);
		}

		public static bool IsVowel(string s) {
			if (s.Length == 0) return false;
			string letter = Common.NthFromEnd(s, 1);
			return ("aiu").Contains(letter);
		}

		public static string DeVocalize(string s) {
			return string.IsNullOrEmpty(s) ? s : s.Replace("a", "").Replace("i", "").Replace("u", "");
		}

		/// <summary>
		/// For example, Liita("'", "a") returns ".A´a", while any other s1 is joined unchanged.
		/// </summary>
		public static string Liita(string s1, string s2) {
			// Only a bare "'" followed by a vowel-ended string takes a seat, chosen by s2's vowel.
			if (s1 == "'" && IsVowel(s2)) {
				switch (Left(s2, 1)) {
					case "a":
						s1 = ".A´";
						break;
					case "u":
						s1 = ".w´";
						break;
					case "i":
						s1 = ".y´";
						break;
				}
			}

			return s1 + s2;
		}
	}
}
