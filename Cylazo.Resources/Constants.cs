/*
 * Shared constants: data folder paths built from one root, plus a splitter distance and default
 * font settings.
 */
namespace Cylazo.Resources
{
  public static class Constants
  {
    /// <summary>
    /// The %ProgramData% token stays literal in this string and is not expanded here.
    /// </summary>
    public const string RootDir						  = "%ProgramData%\\Cylazo10";
		/// <summary>
		/// Each folder path ends with a backslash, so a file name can be appended directly.
		/// </summary>
		public const string ExtensionsPath          = RootDir + "\\extensions\\";
    public const string HtmlPath                = RootDir + "\\html\\";
    public const string DatabasePath            = RootDir + "\\db\\";

    public const int TranslationSplitterMinimumDistance = 39;
    public const string DefaultVerbtableFontName        = "Segoe UI";
    public const int DefaultVerbtableFontSize           = 10;
  }
}
