using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Unidecode.NET
{
  /// <summary>
  ///   The Unidecode core class
  /// </summary>
  /// <remarks>
  ///   Based on the Perl Text::Unidecode module.
  /// 
  /// Transliterates Unicode strings to plain ASCII!
  /// 
  /// This class is an attempt to provide approximate replacements for
  /// characters that can't be represented in single-byte character sets.
  ///
  /// If a unicode character does not transliterate to anything,
  /// nothing is appended for it.
  /// </remarks>
  public static partial class Unidecoder
  {
    private static readonly Dictionary<int, string[]> characters;

    /// <summary>
    ///   Transliterate a Unicode string to plain ASCII.
    /// </summary>
    /// <remarks>
    ///   Transliterates `string` from Unicode to US-ASCII.  Characters found in
    ///   US-ASCII are copied literally.  Other characters are looked up in the
    ///   transliteration table by their high byte (section) and low byte (position).
    /// </remarks>
    /// <param name="input"></param>
    /// <param name="tempStringBuilderCapacity">
    /// If you know that the result will be much longer than the input (for example 5 characters or more), you can specify this here to instantly allocate a StringBuilder of correct size. Will increase the memory footprint somewhat, but is a lot faster.
    /// </param>
    public static string Unidecode(this string input, int? tempStringBuilderCapacity = null)
    {
      // Null and empty both yield an empty string, never null.
      if (string.IsNullOrEmpty(input)) return "";

      // first just try most memory effective version for the case that the string is pure ASCII...
      if (input.All(x => x < 128)) return input;

      // if not let's iterate through all the characters and transliterate...
      var stringBuilder = new StringBuilder(tempStringBuilderCapacity ?? input.Length * 2);

      foreach (var c in input)
      {
        if (c < 128)
        {
          // special cases just to avoid dictionary lookup that we know will not hit:
          stringBuilder.Append(c);
        }
        else
        {
          // A char is a UTF-16 code unit, so section ranges over 0 to 255 and each surrogate half
          // is looked up separately rather than as one code point.
          var section = (int)c >> 8;       // Chop off the last two hex digits
          var position = (int)c % 256; // Last two digits

          string[] sectionArray;
          // A section missing from the table drops the character silently, so the output can be
          // shorter than the input.
          if (characters.TryGetValue(section, out sectionArray))
          {
            // Each section array is indexed by the low byte, so it must hold 256 entries or this
            // throws; an entry of empty string appends nothing.
            stringBuilder.Append(sectionArray[position]);
          }
        }
      }

      // Characters below 128 are copied unchanged in their original order, so pure ASCII runs
      // survive even when mixed with other text.
      return stringBuilder.ToString();
    }

    /// <summary>
    ///   Transliterate a Unicode character to plain ASCII.
    /// </summary>
    /// <remarks>
    ///   Transliterates `character` from Unicode to US-ASCII.  Characters found in
    ///   US-ASCII are copied literally.  Other characters are looked up in the
    ///   transliteration table by their high byte (section) and low byte (position).
    /// </remarks>
    /// <param name="c">The character to Unidecode</param>
    public static string Unidecode(this char c)
    {
      // Every ASCII char maps to itself as a one-character string, with no table lookup.
      if (c < 128)
      {
        // special cases just to avoid dictionary lookup that we know will not hit:
        return new string(c, 1);
      }

      // For example U+00E9 gives section 0x00 and position 0xE9.
      var section = (int)c >> 8;       // Chop off the last two hex digits
      var position = (int)c % 256; // Last two digits

      string[] sectionArray;
      if (characters.TryGetValue(section, out sectionArray))
      {
        // This can return an empty string, which callers get as well for chars whose section is
        // absent.
        return sectionArray[position];
      }

      // empty string for unknown chars
      return "";
    }

  }
}
