/*
 * Fixed labels for Korean conjugation: two marker strings and a table from numeric tense codes to
 * descriptive names.
 */
using System.Collections.Generic;


namespace Cylazo.Conjugator.Languages.KoreanUtils {
	public static class Constants {
		public static string Irregular = "irregular";
        public static string Contraction = "contraction";
        /// <summary>
        /// Codes run without gaps from 20 to 57. Most labels name a sentence type, a tense and a
        /// formality level; the infinitive, the two base entries and the connective and nominal
        /// entries do not. Indexing with any other code throws KeyNotFoundException, which
        /// TryGetValue avoids.
        /// </summary>
        public static Dictionary<int, string> KoreanTenses = new Dictionary<int, string> {
			{20, "Infinitive"},
			{21, "declarative present informal low"},
			{22, "declarative present informal high"},
			{23, "declarative present formal low"},
			{24, "declarative present formal high"},
			{25, "past base"},
			{26, "declarative past informal low"},
			{27, "declarative past informal high"},
			{28, "declarative past formal low"},
			{29, "declarative past formal high"},
			{30, "future base"},
			{31, "declarative future informal low"},
			{32, "declarative future informal high"},
			{33, "declarative future formal low"},
			{34, "declarative future formal high"},
			{35, "declarative future conditional informal low"},
			{36, "declarative future conditional informal high"},
			{37, "declarative future conditional formal low"},
			{38, "declarative future conditional formal high"},
			{39, "inquisitive present informal low"},
			{40, "inquisitive present informal high"},
			{41, "inquisitive present formal low"},
			{42, "inquisitive present formal high"},
			{43, "inquisitive past informal low"},
			{44, "inquisitive past informal high"},
			{45, "inquisitive past formal low"},
			{46, "inquisitive past formal high"},
			{47, "imperative present informal low"},
			{48, "imperative present informal high"},
			{49, "imperative present formal low"},
			{50, "imperative present formal high"},
			{51, "propositive present informal low"},
			{52, "propositive present informal high"},
			{53, "propositive present formal low"},
			{54, "propositive present formal high"},
			{55, "connective if"},
			{56, "connective and"},
			{57, "nominal ing"}
		};
	}
}
