/*
 * Holds fixed values shared across the program: a generator meta tag, data folder paths built on
 * one root, translation-splitter and verb-table defaults, external lookup URL templates,
 * per-version password seeds and a tense token.
 */
using System.Collections.Generic;

namespace Cylazo.Utils
{
	public static class Constants
	{
		public const string MetaGenerator = "<meta name=\"generator\" content=\"Cylazo11\">";

		/// <summary>
		/// The path keeps the environment variable unexpanded, so any code using it must expand it
		/// first.
		/// </summary>
		public const string RootDir = @"%ProgramData%\Cylazo11";
		/// <summary>
		/// Each sub-path ends with a backslash, so a file name can be appended directly.
		/// </summary>
		public const string ExtensionsPath = RootDir + @"\extensions\";
		public const string HtmlPath = RootDir + @"\html\";
		public const string DatabasePath = RootDir + @"\db\";

		public const int TranslationSplitterMinimumDistance = 39;//Assume that if the split point is less than this distance, it is actually invalid
		public const string DefaultVerbtableFontName = "Segoe UI";
		public const int DefaultVerbtableFontSize = 10;
		public const string Cylazo10AlphaBetaFeedback = "https://feedback.example/v10a";

		/// <summary>
		/// Each value is a format string whose {0} takes the entry's identifier.
		/// </summary>
		public static Dictionary<string, string> ExternalUrls = new Dictionary<string, string> {
		   {"SAOB", "https://www.saob.se/artikel/?unik={0}&pz=3"}
		};

		public const int Version9PasswordSeed = 2011;
		public const int Version10PasswordSeed = 2015;
		public const int Version11PasswordSeed = 2017;

		public const string TokenIndicativePresent = "IndPres";
	}
}
