/*
 * Converts text that marks long vowels by doubling them and hooked consonants by capital B, D and
 * K into letters with macrons and hooks. ToIso first folds each doubled vowel, plain or grave,
 * into one capital code. It then scans left to right, appending the replacement of the first
 * RomanItems entry that starts the remaining text and copying any other character unchanged. The
 * array overload does this to each element in place.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
  public class Hausa
  {
    /// <summary>
    /// Capital letters are codes: B, D and K become hooked letters, and the capital vowels become
    /// long vowels.
    /// </summary>
    private static readonly List<TransliterationItem> RomanItems = new List<TransliterationItem>
    {
      new TransliterationItem("B", "ɓ"),
      new TransliterationItem("D", "ɗ"),
      new TransliterationItem("K", "ƙ"),
      new TransliterationItem("A", "ā"),
      new TransliterationItem("À", "ā̀"),
      new TransliterationItem("E", "ē"),
      new TransliterationItem("È", "ḕ"),
      new TransliterationItem("I", "ī"),
      new TransliterationItem("Ì", "ī̀"),
      new TransliterationItem("O", "ō"),
      new TransliterationItem("Ò", "ṑ"),
      new TransliterationItem("U", "ū"),
      new TransliterationItem("Ù", "ū̀"),
    };

    public static string ToIso(string from)
    {
      // Null or empty input is returned unchanged.
      if (string.IsNullOrEmpty(from))
        return from;
      var ret = "";
      // uu, ii, oo preprocess
      from = from.Replace("aa", "A").Replace("ee", "E").Replace("ii", "I").Replace("oo", "O").Replace("uu", "U");
      from = from.Replace("àà", "À").Replace("èè", "È").Replace("ìì", "Ì").Replace("òò", "Ò").Replace("ùù", "Ù");
      while (from.Length > 0)
      {
        var i = RomanItems.FirstOrDefault(item => from.StartsWith(item.Latin));
        if (i != null)
        {
          ret += i.Roman;
          from = from.Remove(0, i.Latin.Length);
        }
        else
        {
          if (from.Length > 0)
          {
            ret += from.Substring(0, 1);
            from = from.Remove(0, 1);
          }
        }
      }
      return ret;
    }

    public static void ToIso(string[] g)
    {
      for (var i = 0; i < g.Length; i++)
        g[i] = ToIso(g[i]);
    }
  }
}
