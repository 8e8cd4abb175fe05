/*
 * Converts an ASCII notation into one with subscript laryngeals, aspiration and labialization
 * marks. ToIso walks the text from the left. Each time it consumes the first RomanItems key that
 * starts the remaining text and appends that key's replacement. The array overload rewrites each
 * element in place.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
  public class Pie
  {
    /// <summary>
    /// "h2eD" gives "h₂edʰ". "w" becomes a superscript, so "gw" gives "gʷ", and ":" becomes "-".
    /// </summary>
    private static readonly List<TransliterationItem> RomanItems = new List<TransliterationItem>
    {
      new TransliterationItem("h1", "h₁"),
      new TransliterationItem("h2", "h₂"),
      new TransliterationItem("h3", "h₃"),
      new TransliterationItem("D", "dʰ"),
      new TransliterationItem("w", "ʷ"),
      new TransliterationItem("E", "ē"),
      new TransliterationItem(":", "-"),
    };

    public static string ToIso(string from)
    {
      if (string.IsNullOrEmpty(from))
        return from;

      var ret = "";
      // Characters that match no item are copied unchanged.
      while (from.Length > 0)
      {
        // Keys are tried in list order, so an "h" not followed by 1, 2 or 3 matches nothing and
        // stays a plain "h".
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
