/*
 * Builds Arabic verb forms in a Latin transliteration from a three-slot Root. MakePerfectStem and
 * MakeImperfectStem write a form's prefixes and vowels into R1, R2 and R3, marking a collapsed
 * doubled third radical with "3". ConcatEnding, MakeDefective and MakeHollow then adjust slot
 * strings, partly by ref, and PostProcess rewrites the intermediate markers they leave into the
 * final spelling. The stem builders modify and return the Root they receive, so a caller that
 * needs the original must copy it first. The remaining helpers parse verb notations into
 * VerbRecord values and guess a conjugation or a root.
 */
using System;
using System.Collections.Generic;

using Cylazo.LanguageUtils;

namespace Cylazo.Conjugator.Languages.ArabicUtils {
	public static class ArabicUtils {
		#region form/conjugation

		/// <summary>
		/// Only conjugations 1 to 6 have a row; perfect picks column 1, imperfect column 0. Any
		/// other conjugation yields an empty string, which Liita then appends as nothing.
		/// </summary>
		public static string GetV2(int conjugation, bool perfect) {
			if (conjugation < 1 | conjugation > 6) return "";
			return ArabicConsts.V2[conjugation - 1, (perfect ? 1 : 0)];
		}

		public static int RomanNumeral2Arabic(string s) {
			List<string> romans = new List<string> { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII", "XIII", "XIV", "XV" };
			return romans.IndexOf(s.ToUpper()) + 1;
		}

		/// <summary>
		/// Perfect vowel, hyphen, imperfect vowel: conjugation 4 gives "i-a". StringToVerbRecord
		/// matches bracketed text against these strings.
		/// </summary>
		public static string GetConjugationTypeString(int conjugation) {
			return GetV2(conjugation, true) + "-" + GetV2(conjugation, false);
		}

		#endregion

		#region make root

		/// <summary>
		/// Only form 1 reads conjugation; other forms take fixed vowels or v3. Forms outside 1 to
		/// 15 come back unchanged.
		/// </summary>
		public static Root MakeImperfectStem(Root r, int conjugation, int form) {
			if (form == 1) {
				// Doubled roots collapse, except on "w": R3 becomes the "3" marker and the stem vowel
				// moves onto R1 instead of R2.
				if (r.R2 == r.R3 && r.R2 != "w") {
					r.R3 = "3";
					r.R1 = StringUtils.Liita(r.R1, GetV2(conjugation, false));
					return r;
				}
				// With k, t, b and conjugation 1, R2 becomes "tu" and R1 "k°".
				r.R2 = StringUtils.Liita(r.R2, GetV2(conjugation, false));
				r.R1 = StringUtils.Liita(r.R1, "°");
				return r;
			}

			string v3 = "i";

			// For doubled roots, forms 3, 7 and 8 clear v3 and mark R3, then continue into the
			// general switch. Forms 4, 6 and 10 build their whole stem here and return. Any other
			// form ignores the doubling.
			if (r.R2 == r.R3 && r.R2 != "w") {
				switch (form) {
					case 3:
					case 7:
					case 8:
						{
							v3 = "";
							r.R3 = "3";
							break;
						}
					case 4:
						{
							r.R1 = StringUtils.Liita(r.R1, "i");
							r.R3 = "3";
							return r;
						}
					case 6:
						{
							r.R1 = StringUtils.Liita("ta" + r.R1, "â");
							r.R3 = "3";
							return r;
						}
					case 10:
						{
							r.R1 = StringUtils.Liita("s°ta", r.R1 + "i");
							r.R3 = "3";
							return r;
						}
				}
			}

			switch (form) {
				case 2:
					r.R1 = StringUtils.Liita(r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, "3i");
					return r;
				case 3:
					r.R1 = StringUtils.Liita(r.R1, "aA");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 4:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 5:
					r.R1 = StringUtils.Liita("ta" + r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, "3a");
					return r;
				case 6:
					r.R1 = StringUtils.Liita("ta" + r.R1, "aA");
					r.R2 = StringUtils.Liita(r.R2, "a");
					return r;
				case 7:
					r.R1 = StringUtils.Liita("n°" + r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 8:
					r.R1 = StringUtils.Liita(r.R1, "°ta");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				// Forms 9, 11, 14 and 15 are the only ones here that extend R3.
				case 9:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "a");
					r.R3 = StringUtils.Liita(r.R3, "3");
					return r;
				case 10:
					r.R1 = StringUtils.Liita("s°ta", r.R1 + "°");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 11:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "â°");
					r.R3 = StringUtils.Liita(r.R3, "3");
					return r;
				case 12:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "aw°Ea");
					return r;
				case 13:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "iw3a");
					return r;
				case 14:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "in°");
					r.R3 = StringUtils.Liita(r.R3, "al");
					return r;
				case 15:
					r.R1 = StringUtils.Liita(r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "in°");
					r.R3 = StringUtils.Liita(r.R3, "A°.");
					return r;
			}

			return r;
		}

		/// <summary>
		/// Mirrors MakeImperfectStem with perfect vowels, a default v3 of "a", and prefixed stems
		/// from form 4 onward. The doubled-root set differs: forms 3, 6, 7, 8 and 10 fall through
		/// with an empty v3, and only form 4 returns early.
		/// </summary>
		public static Root MakePerfectStem(Root r, int conjugation, int form) {
			if (form == 1) {
				// A doubled form 1 root gets only the marker and no R2 vowel; R1 takes "a" in both
				// cases.
				if (r.R2 == r.R3 && r.R2 != "w") {
					r.R3 = "3";
				} else {
					r.R2 = StringUtils.Liita(r.R2, GetV2(conjugation, true));
				}
				r.R1 = StringUtils.Liita(r.R1, "a");
				return r;
			}

			string v3 = "a";

			if (r.R2 == r.R3 && r.R2 != "w") {
				switch (form) {
					case 3:
					case 6:
					case 7:
					case 8:
					case 10:
						{
							v3 = "";
							r.R3 = "3";
							break;
						}
					case 4:
						{
							// Liita seats only a lone "'", so with this prefix and an empty suffix
							// both calls here are plain concatenation.
							r.R1 = StringUtils.Liita("A´a", r.R1 + "a");
							r.R2 = StringUtils.Liita(r.R2, "");
							r.R3 = "3";
							return r;
						}
				}
			}

			switch (form) {
				case 2:
					r.R1 = StringUtils.Liita(r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, "3a");
					return r;
				case 3:
					r.R1 = StringUtils.Liita(r.R1, "aA");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 4:
					r.R1 = StringUtils.Liita("A´a", r.R1 + "°");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 5:
					r.R1 = StringUtils.Liita("ta" + r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, "3a");
					return r;
				case 6:
					r.R1 = StringUtils.Liita("ta" + r.R1, "aA");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 7:
					r.R1 = StringUtils.Liita("Ain°" + r.R1, "a");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 8:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°ta");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 9:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "a");
					r.R3 = StringUtils.Liita(r.R3, "3");
					return r;
				case 10:
					r.R1 = StringUtils.Liita("Ais°ta", r.R1 + "°");
					r.R2 = StringUtils.Liita(r.R2, v3);
					return r;
				case 11:
					// Unlike the imperfect, perfect form 11 leaves R3 as it is.
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "â°");
					return r;
				case 12:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "aw°Ea");
					return r;
				case 13:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "aw3a");
					return r;
				case 14:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "an°");
					r.R3 = StringUtils.Liita(r.R3, "al");
					return r;
				case 15:
					r.R1 = StringUtils.Liita("Ai" + r.R1, "°");
					r.R2 = StringUtils.Liita(r.R2, "an°");
					r.R3 = StringUtils.Liita(r.R3, "A°.");
					return r;
			}
			return r;
		}

		#endregion

		/// <summary>
		/// Joins the third slot to an ending and returns the result. r2 is ref because the doubled
		/// case changes it. If r3 is the bare "3" marker and the ending starts with "°", r3 takes
		/// r2's last letter and r2 gains a vowel. For form 1, conjugation 1, perfect: r2 "d"
		/// becomes "da", and "°tu" yields "d°tu".
		/// </summary>
		public static string ConcatEnding(ref string r2, string r3, string ending, int conjugation, bool perfect, int form) {
			if (r3 == "3" && StringUtils.Left(ending, 1) == "°") {
				r3 = StringUtils.Right(r2, 1);
				r2 = r2 + ((form == 1) ? GetV2(conjugation, perfect) : "a");
			} else if (StringUtils.Right(r3, 1) == "3" && StringUtils.Left(ending, 1) == "°" && r3.Length == 2) {
				r3 = r3.Remove(1, 1).Insert(1, "a");
				r3 = r3 + r3.Substring(0, 1);
			}

			return StringUtils.Liita(r3, ending);
		}

		#region applymods

		/// <summary>
		/// Acts only when rb's second letter and ra's last letter are both short vowels; rb needs
		/// at least two letters or Substring throws. rb's first letter is replaced according to
		/// ra's vowel: ra "fa" with rb "wa" gives "aa", which the merge below turns into "A".
		/// </summary>
		public static void MakeDefective(ref string ra, ref string rb, int conjugation) {
			if (!StringUtils.IsVowel(rb.Substring(1, 1))) return;
			if (!StringUtils.IsVowel(StringUtils.Right(ra, 1))) return;

			if (StringUtils.Left(rb, 1) == "w") {
				switch (StringUtils.Right(ra, 1)) {
					case "a":	// fawa
						rb = rb.Remove(0, 1).Insert(0, "a");
						break;
					case "i":	// wa3i
						rb = rb.Remove(0, 1).Insert(0, "y");
						break;
				}
			} else {
				switch (StringUtils.Right(ra, 1)) {
					case "a":	// fara
						rb = rb.Remove(0, 1).Insert(0, "a");
						break;
					case "u":	// 9awu
						rb = rb.Remove(0, 1).Insert(0, "w");
						break;
				}
			}

			rb = rb.Replace("aa", "A");

			// For conjugations 2 and 3, a merged "A" after "a" becomes "ÿ", except when the
			// conjugation is 3 and ra starts with "H".
			if ((conjugation == 2 | conjugation == 3) && StringUtils.Right(ra, 1) == "a" && rb == "A") {
				if (StringUtils.Left(ra, 1) == "H" && conjugation == 3) return;
				rb = "ÿ";
			}
		}

		/// <summary>
		/// Leaves rb alone for conjugation 4 with "i" second, or when rb's second letter is not a
		/// short vowel. Otherwise the vowel moves from rb to the end of ra if ra ends in a
		/// consonant, and rb's first letter takes ra's vowel. "i" and "u" become the markers "e"
		/// and "o" on both sides, which PostProcess joins into "î" and "û". Example: ra "q" and rb
		/// "wa" give ra "qa", then rb "w", "a", and finally "A".
		/// </summary>
		public static void MakeHollow(ref string ra, ref string rb, int conjugation) {
			if (conjugation == 4 && rb.Substring(1, 1) == "i") {
				return;
			}

			if (!StringUtils.IsVowel(rb.Substring(1, 1))) return;
			if (!StringUtils.IsVowel(StringUtils.Right(ra, 1)) && StringUtils.IsVowel(rb.Substring(1, 1))) {
				ra = ra + rb.Substring(1, 1);
			}

			if (StringUtils.IsVowel(rb.Substring(1, 1))) rb = rb.Remove(1, 1);

			switch (StringUtils.Right(ra, 1)) {
				case "a":	// faSa
					rb = rb.Remove(0, 1).Insert(0, "a");
					break;
				case "i":	// maSiÒ
					ra = ra.Remove(ra.Length - 1, 1) + "e";
					rb = rb.Remove(0, 1).Insert(0, "e");
					break;
				case "u":	// maSuÒ
					ra = ra.Remove(ra.Length - 1, 1) + "o";
					rb = rb.Remove(0, 1).Insert(0, "o");
					break;
			}

			rb = rb.Replace("aa", "A");

			// An "a" on both sides of the join is lengthened into "A" on rb's side.
			if (StringUtils.Right(ra, 1) == "a" && StringUtils.Left(rb, 1) == "a") {
				rb = rb.Remove(0, 1).Insert(0, "A");
			}
		}

		#endregion

		/// <summary>
		/// Order matters. Paired "e"/"o" markers and repeated short vowels become long vowels
		/// first; then "°" before a vowel is dropped; then "i.A" and "u.A" are rewritten and every
		/// remaining "." is removed. For example, "mee" becomes "mî".
		/// </summary>
		public static string PostProcess(string s) {
			s = s.Replace("ee", "î").Replace("oo", "û").Replace("ii", "î").Replace("uu", "û");
			s = s.Replace("°û", "û").Replace("°î", "î").Replace("°a", "a").Replace("°i", "i").Replace("°u", "u");
			s = s.Replace("i.A", "iy").Replace("u.A", "uw").Replace("A°.a", "aÿ°");
			s = s.Replace(".", "");

			if (s.Contains("waÿ")) {
				// The "#" sentinel limits the replacement to a match at the very end of the
				// string; an unused sentinel is trimmed again.
				s = (s + "#").Replace("waÿ#", "Aya").TrimEnd('#');
			}

			// Same end-only sentinel trick as above, for a trailing "AA´a".
			if (s.Contains("AA´a")) {
				s = (s + "#").Replace("AA´a#", "A'a").TrimEnd('#');
			}

			s = s.Replace("A´aA", "A`");

			return s;
		}

		/// <summary>
		/// Accepts three or four letters, each drawn from ArabicConsts.Consonants or "A"; any short
		/// vowel makes it fail.
		/// </summary>
		public static bool IsRoot(string s) {
			if (s.Length != 3 && s.Length != 4) return false;
			foreach (char c in s) {
				if (!(ArabicConsts.Consonants + "A").Contains(c.ToString())) return false;
			}
			return true;
		}

		/// <summary>
		/// Parses "verb[type]:form"; "kataba[a-u]:II" gives Verb "kataba", Conjugation 1 and Form
		/// 2. The colon is split first, so the form must come after the brackets. The form may be
		/// digits or a Roman numeral, and anything unreadable or below 1 becomes 1. An unmatched
		/// vowel pair leaves Conjugation 0.
		/// </summary>
		public static VerbRecord StringToVerbRecord(string aString) {
			VerbRecord vr = new VerbRecord {Verb = "", Conjugation = 0, Form = 1};

			if (aString.Contains(":")) {
				string sForm = aString.Split(':')[1];
				int iForm;
				if (!int.TryParse(sForm, out iForm)) {
					iForm = RomanNumeral2Arabic(sForm);
				}
				vr.Form = iForm < 1 ? 1 : iForm;
				aString = aString.Split(':')[0];
			}

			if (aString.Contains("[")) {
				string sConjugation;
				Common.ExtractInfo(aString, '[', ']', out sConjugation);
				// The six perfect-imperfect pairs are distinct, so at most one conjugation
				// matches.
				for (int i = 1; i < 7; i++) {
					if (sConjugation == GetConjugationTypeString(i)) vr.Conjugation = i;
				}
				aString = aString.Substring(0, aString.IndexOf('['));
			}

			vr.Verb = aString;

			return vr;
		}

		/// <summary>
		/// Scans back from the second-to-last letter for the nearest short vowel and maps it to the
		/// first V2 row with that perfect vowel: "a" to 1, "i" to 4, "u" to 5. "katiba" reaches "i"
		/// at index 3 and returns 4. Roots, strings under two letters and strings without such a
		/// vowel give 0.
		/// </summary>
		public static int VerbToConjugation(string aString) {
			if (aString.Length < 2) return 0;
			if (IsRoot(aString)) return 0;

			for (int i = aString.Length - 2; i > -1; i--) {
				if (aString.Substring(i, 1) == "a") return 1;
				if (aString.Substring(i, 1) == "i") return 4;
				if (aString.Substring(i, 1) == "u") return 5;
			}

			return 0;
		}

		/// <summary>
		/// When aLisa contains "0r{&gt;", the root is the text after it up to the next "}"; if that
		/// brace is absent, Substring throws. Otherwise the root is the verb with its short vowels
		/// removed.
		/// </summary>
		public static string InfinitiveToRoot(string aVerb, string aLisa) {
			if (!aLisa.Contains("0r{>")) return StringUtils.DeVocalize(aVerb);

			aLisa = aLisa.Remove(0, aLisa.IndexOf("0r{>", StringComparison.Ordinal) + "0r{>".Length);

			return aLisa.Substring(0, aLisa.IndexOf('}'));
		}
	}

	/// <summary>
	/// Three mutable slots that the stem builders fill with letters, vowels and markers. The copy
	/// constructor gives a separate instance, because MakePerfectStem and MakeImperfectStem modify
	/// the one passed in.
	/// </summary>
	public class Root {
		public string R1 { get; set; }
		public string R2 { get; set; }
		public string R3 { get; set; }

		public Root() { }

		public Root(Root r) {
			R1 = r.R1;
			R2 = r.R2;
			R3 = r.R3;
		}

		public override string ToString() {
			return this.R1 + this.R2 + this.R3;
		}
	}

	/// <summary>
	/// One person's endings; ArabicConsts.Endings holds an instance per person.
	/// </summary>
	public class ArabicEndings {
		public string Name { get; set; }
		public string Perfect { get; set; }
		public string ImpPre { get; set; }
		public string ImpSuf { get; set; }

		public ArabicEndings(string name, string perfect, string imppre, string impsuf) {
			Name = name;
			Perfect = perfect;
			ImpPre = imppre;
			ImpSuf = impsuf;
		}
	}

	/// <summary>
	/// Filled by StringToVerbRecord: Conjugation 0 means no vowel pair matched, and Form defaults
	/// to 1.
	/// </summary>
	public class VerbRecord {
		public string Verb { get; set; }
		public int Conjugation { get; set; }
		public int Form { get; set; }
	}
}
