/*
 * Converts between a Latin spelling and Hebrew letters. ToHebrew first rewrites the input with
 * Preprocess into a code of single letters, then maps each code letter through Items;
 * HarkavyToLatin maps Hebrew letter sequences to Latin through YiddishItems. Both scan from the
 * front, take the first table entry whose key prefixes the rest, and copy unmatched characters
 * unchanged. ToIso turns the acute accent characters into "s" and "z", and the array overloads
 * rewrite each element in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace Cylazo.LanguageUtils.Transliteration
{
  public class Hebrew
  {
    /// <summary>
    /// Pairs one Preprocess code letter with its Hebrew output; unlike HarkavyTransliterationItem,
    /// the constructor takes the Latin side first.
    /// </summary>
    private class HebrewTransliterationItem
    {
      public HebrewTransliterationItem(string latin, string hebrew)
      {
        Hebrew = hebrew;
        Latin = latin;
      }

      public string Hebrew { get; }

      public string Latin { get; }
    }

    private class HarkavyTransliterationItem
    {
      public HarkavyTransliterationItem(string hebrew, string latin)
      {
        Hebrew = hebrew;
        Latin = latin;
      }

      public string Hebrew { get; }
      public string Latin { get; }
    }

    /// <summary>
    /// Every key is one character, so each step consumes exactly one. Capitals K, M, N, P and Z are
    /// the final forms Preprocess makes from a letter before the end marker, A marks a leading i,
    /// and E, I, O, S and C stand for digraphs; letters without an entry, such as "v", pass
    /// through.
    /// </summary>
    private static readonly List<HebrewTransliterationItem> Items = new List<HebrewTransliterationItem>
    {
      new HebrewTransliterationItem("A", "א"),
      new HebrewTransliterationItem("a", "א"),
      new HebrewTransliterationItem("E", "ײ"),
      new HebrewTransliterationItem("o", "א"),
      new HebrewTransliterationItem("b", "ב"),
      new HebrewTransliterationItem("g", "ג"),
      new HebrewTransliterationItem("d", "ד"),
      new HebrewTransliterationItem("h", "ה"),
      new HebrewTransliterationItem("u", "ו"),
      new HebrewTransliterationItem("´", "ז"),
      new HebrewTransliterationItem("t", "ט"),
      new HebrewTransliterationItem("i", "י"),
      new HebrewTransliterationItem("I", "י"),
      new HebrewTransliterationItem("K", "ך"),
      new HebrewTransliterationItem("C", "כ"),
      new HebrewTransliterationItem("k", "כ"),
      new HebrewTransliterationItem("l", "ל"),
      new HebrewTransliterationItem("M", "ם"),
      new HebrewTransliterationItem("m", "מ"),
      new HebrewTransliterationItem("N", "ן"),
      new HebrewTransliterationItem("n", "נ"),
      new HebrewTransliterationItem("s", "ס"),
      new HebrewTransliterationItem("e", "ע"),
      new HebrewTransliterationItem("P", "ף"),
      new HebrewTransliterationItem("p", "פ"),
      new HebrewTransliterationItem("f", "פֿ"),
      new HebrewTransliterationItem("Z", "ץ"),
      new HebrewTransliterationItem("z", "צ"),
      new HebrewTransliterationItem("r", "ר"),
      new HebrewTransliterationItem("S", "ש"),
      new HebrewTransliterationItem("w", "װ"),
      new HebrewTransliterationItem("O", "ױ")
    };

    /// <summary>
    /// Order matters: a sequence must come before any shorter entry that prefixes it, as "וו" and
    /// "וי" do before "ו", or it can never match.
    /// </summary>
    private static readonly List<HarkavyTransliterationItem> YiddishItems = new List<HarkavyTransliterationItem>
    {
      new HarkavyTransliterationItem("אַ", "a"),
      new HarkavyTransliterationItem("אָ", "o"),
      new HarkavyTransliterationItem("ב", "b"),
      new HarkavyTransliterationItem("בֿ", "v"),
      new HarkavyTransliterationItem("ג", "g"),
      new HarkavyTransliterationItem("ד", "d"),
      new HarkavyTransliterationItem("ה", "h"),
      new HarkavyTransliterationItem("וו", "v"),
      new HarkavyTransliterationItem("וי", "oi"),
      new HarkavyTransliterationItem("ו", "u"),
      new HarkavyTransliterationItem("זש", "zh"),
      new HarkavyTransliterationItem("ז", "z"),
      new HarkavyTransliterationItem("ח", "ch"),
      new HarkavyTransliterationItem("טש", "tsh"),
      new HarkavyTransliterationItem("ט", "t"),
      new HarkavyTransliterationItem("יי", "ei"),
      new HarkavyTransliterationItem("יי", "ai"),
      new HarkavyTransliterationItem("י", "y"),
      new HarkavyTransliterationItem("י", "i"),
      new HarkavyTransliterationItem("ײַ", "ai"),
      new HarkavyTransliterationItem("כּ", "k"),
      new HarkavyTransliterationItem("כ", "ch"),
      new HarkavyTransliterationItem("ך", "ch"),
      new HarkavyTransliterationItem("ל", "l"),
      new HarkavyTransliterationItem("מ", "m"),
      new HarkavyTransliterationItem("ם", "m"),
      new HarkavyTransliterationItem("נ", "n"),
      new HarkavyTransliterationItem("ן", "n"),
      new HarkavyTransliterationItem("ס", "s"),
      new HarkavyTransliterationItem("ע", "e"),
      new HarkavyTransliterationItem("פּ", "p"),
      new HarkavyTransliterationItem("פֿ", "f"),
      new HarkavyTransliterationItem("ף", "f"),
      new HarkavyTransliterationItem("צ", "tz"),
      new HarkavyTransliterationItem("ץ", "tz"),
      new HarkavyTransliterationItem("ק", "k"),
      new HarkavyTransliterationItem("ר", "r"),
      new HarkavyTransliterationItem("שׂ", "s"),
      new HarkavyTransliterationItem("ש", "sh"),
      new HarkavyTransliterationItem("תּ", "t"),
      new HarkavyTransliterationItem("ת", "s"),
    };

    private static string Preprocess(string s)
    {
      // The % and # markers tag the start and end of the whole input, not of each word, so final
      // forms and the leading "A" apply only there. Example: "schein" becomes "%schEn#", then
      // "%SEn#", then "SEN", which ToHebrew maps to "שײן".
      s = "%" + s + "#";
      s = s.Replace("´´", "´").Replace("%i", "Ai");
      // "sei" is rewritten before "ei" so its s becomes ´, later mapped to ז, while the "ei" still
      // becomes E afterwards.
      s = s.Replace("sei", "´ei");
      s = s.Replace("ei", "E").Replace("ie", "I").Replace("oi", "O");
      // "sch" must go before "ch", otherwise it would become "sC".
      s = s.Replace("sch", "S").Replace("ch", "C");
      // Both "f#" and "p#" end as P, the final form ף.
      s = s.Replace("C#", "K").Replace("m#", "M").Replace("n#", "N").Replace("f#", "P").Replace("p#", "P")
        .Replace("z#", "Z");
      return s.Replace("%", "").Replace("#", "");
    }

    public static string ToIso(string from)
    {
      if (string.IsNullOrEmpty(from))
        return from;
      // The doubled mark is replaced first; the other order would turn it into "zz".
      from = from.Replace("´´", "s");
      from = from.Replace("´", "z");
      return from;
    }

    public static void ToIso(string[] g)
    {
      for (var i = 0; i < g.Length; i++)
        g[i] = ToIso(g[i]);
    }


    public static string ToHebrew(string from)
    {
      if (string.IsNullOrEmpty(from))
        return from;

      var ret = "";
      from = Preprocess(from);
      // Characters that match no item are copied unchanged.
      while (from.Length > 0)
      {
        var i = Items.FirstOrDefault(item => from.StartsWith(item.Latin));
        if (i != null)
        {
          ret += i.Hebrew;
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

    public static string HarkavyToLatin(string from)
    {
      if (string.IsNullOrEmpty(from))
        return from;

      var ret = "";
      while (from.Length > 0)
      {
        var i = YiddishItems.FirstOrDefault(item => from.StartsWith(item.Hebrew));
        if (i != null)
        {
          ret += i.Latin;
          from = from.Remove(0, i.Hebrew.Length);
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

    public static void ToHebrew(string[] g)
    {
      for (var i = 0; i < g.Length; i++)
        g[i] = ToHebrew(g[i]);
    }
  }
}
