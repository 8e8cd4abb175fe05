using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Unidecode.NET;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.LanguageUtils
{
  /// <summary>
  /// Common functions for text processing and transliteration.
  /// </summary>
  public static class Common
  {
    /// <summary>
    /// Removes the diacritics.
    /// </summary>
    /// <param name="text">
    /// The text.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string RemoveDiacritics(string text)
    {
      // Decomposing first splits accented letters into base letter plus combining marks, so
      // dropping the marks keeps the base letter.
      var normalizedString = text.Normalize(NormalizationForm.FormD);
      var stringBuilder = new StringBuilder();

      foreach (var c in normalizedString)
      {
        UnicodeCategory unicodeCategory = CharUnicodeInfo.GetUnicodeCategory(c);
        if (unicodeCategory != UnicodeCategory.NonSpacingMark)
        {
          stringBuilder.Append(c);
        }
      }

      // Recomposing puts anything still decomposable back into composed form; characters that
      // FormD splits without leaving a nonspacing mark stay unchanged.
      return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
    }

    /// <summary>
    /// Gets the common part.
    /// </summary>
    /// <param name="s1">
    /// The s 1.
    /// </param>
    /// <param name="s2">
    /// The s 2.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string GetCommonPart(string s1, string s2)
    {
      // make shortest string s1

      if (s1.Length > s2.Length)
      {
        string s = s2;
        s2 = s1;
        s1 = s;
      }

      // find common part

      int i = 0;
      foreach (char c in s1)
      {
        // s1 is never longer than s2 after the swap, so indexing s2 by a position in s1 stays in
        // range.
        if (s2[i] != c)
        {
          return i == 0 ? "" : s1.Substring(0, i);
        }
        i++;
      }

      // When the shorter string is a full prefix of the longer one, the whole shorter string is
      // the common part.
      return s1;
    }

    /// <summary>
    /// Gets the difference.
    /// </summary>
    /// <param name="s1">
    /// The s 1.
    /// </param>
    /// <param name="s2">
    /// The s 2.
    /// </param>
    /// <returns>
    /// The <see cref="string[]"/>.
    /// </returns>
    public static string[] GetDifference(string s1, string s2)
    {
      string sp = GetCommonPart(s1, s2);

      // For "talo" and "taloissa" the common part is "talo", giving "" and "issa".
      return new[] { s1.Remove(0, sp.Length), s2.Remove(0, sp.Length) };
    }


    /// <summary>
    /// Replaces the first.
    /// </summary>
    /// <param name="text">The text.</param>
    /// <param name="search">The search.</param>
    /// <param name="replace">The replace.</param>
    /// <returns></returns>
    public static string ReplaceFirst(string text, string search, string replace)
    {
      // An empty search appends the replacement instead of inserting it at the front.
      if (string.IsNullOrEmpty(search)) return text + replace;

      int pos = text.IndexOf(search, StringComparison.Ordinal);
      if (pos < 0)
      {
        return text;
      }
      return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
    }

    /// <summary>
    /// Case insenstive replacement
    /// </summary>
    /// <param name="originalString"></param>
    /// <param name="oldValue"></param>
    /// <param name="newValue"></param>
    /// <returns></returns>
    public static string CaseInsenstiveReplace(string originalString, string oldValue, string newValue)
    {
      // Both values are taken literally: dots and parentheses in oldValue, dollar signs in newValue.
      Regex regEx = new Regex(Regex.Escape(oldValue),
          RegexOptions.IgnoreCase | RegexOptions.Multiline);
      return regEx.Replace(originalString, newValue.Replace("$", "$$"));
    }


    /// <summary>
    /// The right remove.
    /// </summary>
    /// <param name="text">
    /// The text.
    /// </param>
    /// <param name="count">
    /// The count.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string RightRemove(string text, int count)
    {
      if (count == 0 || string.IsNullOrEmpty(text)) return text;

      // Removing more characters than the text holds returns an empty string rather than throwing.
      return count <= text.Length
        ? text.Remove(text.Length - count, count)
        : "";
    }


    /// <summary>
    /// Removes brackets.
    /// </summary>
    /// <param name="s">
    /// The string.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    private static string PoistaSulkeet(string s)
    {
      return s.Replace("(", "").Replace(")", "");
    }


    /// <summary>
    /// Replaces brackets.
    /// </summary>
    /// <param name="s">
    /// The string.
    /// </param>
    /// <param name="shortFormFirst">
    /// The short form first.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    private static string KorvaaSulkeet(string s, bool shortFormFirst)
    {
      // Empty bracket pairs are dropped first so they do not count as an optional part.
      s = s.Replace("()", "");
      var i1 = s.IndexOf("(", StringComparison.Ordinal);
      var i2 = s.LastIndexOf(")", StringComparison.Ordinal);

      // Only the first opening and last closing bracket are used; anything between them, including
      // further brackets, forms one optional span.
      if (i1 == -1 | i2 == -1 | i2 < i1)
      {
        return s;
      }

      // For "lu(e)" with shortFormFirst this gives "lu;lue", otherwise "lue;lu".
      return shortFormFirst ? s.Remove(i1, i2 - i1 + 1) + ";" + PoistaSulkeet(s) : PoistaSulkeet(s) + ";" + s.Remove(i1, i2 - i1 + 1);
    }


    /// <summary>
    /// Replaces brackets.
    /// </summary>
    /// <param name="s">
    /// The string.
    /// </param>
    /// <param name="shortFormFirst">
    /// The short form first.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string MuutaSulkeet(string s, bool shortFormFirst)
    {
      var res = "";
      if (string.IsNullOrEmpty(s)) return res;

      foreach (var ss in s.Split(';'))
      {
        // Each semicolon-separated alternative is expanded on its own and rejoined with
        // semicolons, so one input item can become two.
        res += (res == "" ? "" : ";") + KorvaaSulkeet(ss, shortFormFirst);
      }
      return res;
    }


    /// <summary>
    /// The muuta sulkeet.
    /// </summary>
    /// <param name="s">
    /// The s.
    /// </param>
    /// <param name="shortFormFirst">
    /// The short form first.
    /// </param>
    public static void MuutaSulkeet(string[] s, bool shortFormFirst)
    {
      for (int i = 0; i < s.Length; i++)
      {
        if (s[i] != null)
        {
          // The array is changed in place; null entries are left as they are.
          s[i] = MuutaSulkeet(s[i], shortFormFirst);
        }
      }
    }


    /// <summary>
    /// The nth from end.
    /// </summary>
    /// <param name="s">
    /// The s.
    /// </param>
    /// <param name="i">
    /// The i.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string NthFromEnd(string s, int i)
    {
      // i counts from 1, so i = 1 is the last character; i of 0 throws and a negative i returns
      // empty only if larger than the length.
      return s.Length >= i ? s.Substring(s.Length - i, 1) : "";
    }


    /// <summary>
    /// The extract info.
    /// </summary>
    /// <param name="s">
    /// The s.
    /// </param>
    /// <param name="starttag">
    /// The starttag.
    /// </param>
    /// <param name="endtag">
    /// The endtag.
    /// </param>
    /// <param name="info">
    /// The info.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    public static bool ExtractInfo(string s, char starttag, char endtag, out string info)
    {
      var i = s.IndexOf(starttag);
      var ii = s.IndexOf(endtag);

      // The first start tag and first end tag are used; an end tag before the start tag counts as
      // no match.
      if (i > -1 && ii > -1 && ii > i)
      {
        info = s.Substring(i + 1, ii - i - 1);
        return true;
      }

      info = null;
      return false;
    }


    /// <summary>
    /// The delete info.
    /// </summary>
    /// <param name="s">
    /// The string.
    /// </param>
    /// <param name="starttag">
    /// The starttag.
    /// </param>
    /// <param name="endtag">
    /// The endtag.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string DeleteInfo(string s, char starttag, char endtag)
    {
      string info;
      if (ExtractInfo(s, starttag, endtag, out info))
      {
        info = $"{starttag}{info}{endtag}";
        // The rebuilt tagged span is found again by its first occurrence, which is the same span
        // ExtractInfo read.
        return s.Remove(s.IndexOf(info, StringComparison.Ordinal), info.Length);
      }

      return s;
    }


    /// <summary>
    /// The transduce.
    /// </summary>
    /// <param name="from">
    /// The from.
    /// </param>
    /// <param name="rule">
    /// The rule.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string Transduce(string from, string rule)
    {
      var res = "";
      // An empty or "-" rule means no conversion and yields an empty string.
      if (rule.Trim() == "" || rule.Trim() == "-") return res;

      // Converting the case template open and close tags
      rule = rule.Replace('<', '(').Replace('>', ')').Replace('\\', '|');

      var trans = new Transducer();
      // A failed transformation yields an empty string, never a partial result.
      if (!trans.TransformEx(rule, from, out res))
      {
        res = "";
      }

      return res;
    }


    /// <summary>
    /// The transduce.
    /// </summary>
    /// <param name="from">
    /// The from.
    /// </param>
    /// <param name="rule">
    /// The rule.
    /// </param>
    /// <param name="open">
    /// The open.
    /// </param>
    /// <param name="close">
    /// The close.
    /// </param>
    /// <param name="multirule">
    /// The multirule.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string Transduce(string from, string rule, char open, char close, char multirule = '|')
    {
      var res = "";
      if (rule.Trim() == "" || rule.Trim() == "-") return res;

      rule = rule.Replace(open, '(').Replace(close, ')').Replace(multirule, '|');

      var trans = new Transducer();
      if (!trans.TransformEx(rule, from, out res))
      {
        res = "";
      }

      return res;
    }


    /// <summary>
    /// Replaces Unicode codes with c# unicode encodings.
    /// </summary>
    /// <param name="result">
    /// The result containing unicode codes.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string UnicodeUnescape(string result)
    {
      var rg = new Regex(@"\\[uU]([0-9A-Fa-f]{4})");

      result = rg.Replace(result, m => ((char)int.Parse(m.Value.Substring(2), NumberStyles.HexNumber)).ToString());

      return result;
    }


    /// <summary>
    /// The get unicode escapes.
    /// </summary>
    /// <param name="text">
    /// The text.
    /// </param>
    /// <returns>
    /// The <see cref="List"/>.
    /// </returns>
    public static List<string> GetUnicodeEscapes(string text)
    {
      return Regex.Matches(text, @"\\[uU]([0-9A-Fa-f]{4})").Cast<Match>().Select(match => match.Value).ToList();
    }


    /// <summary>
    /// The trim verb.
    /// </summary>
    /// <param name="aText">
    /// The text.
    /// </param>
    /// <param name="language">
    /// The language.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string TrimVerb(string aText, CylazoLanguages language)
    {
      // The old conversion runs before any diacritic removal or lowercasing, so those steps see
      // its output.
      aText = Transliterator.OldCylazoConvert(aText.Trim(), language);
      switch (language)
      {
        case CylazoLanguages.core9:
          return Transliterator.RemoveLatinDiacritics(aText);
        case CylazoLanguages.rusCS:
        case CylazoLanguages.ukrCS:
          return Transliterator.RemoveCyrillicDiacritics(aText);
        case CylazoLanguages.core87:
        case CylazoLanguages.core99:
        case CylazoLanguages.core110:
        case CylazoLanguages.core61:
          // These languages keep their case and diacritics.
          return aText;

        default:
          return aText.ToLower();
      }
    }


    /// <summary>
    /// The trim punctuation.
    /// </summary>
    /// <param name="value">
    /// The value.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string TrimPunctuation(string value)
    {
      var trailingCount = 0;
      // Despite its name this counts punctuation at the start of the string.
      for (var i = 0; i < value.Length; i++)
      {
        if (!char.IsPunctuation(value[i]))
          break;
        trailingCount++;
      }
      var leadingCount = 0;
      for (var i = value.Length - 1; i >= 0; i--)
      {
        if (!char.IsPunctuation(value[i]))
          break;
        leadingCount++;
      }
      if (trailingCount == 0 && leadingCount == 0)
        return value;
      else if (trailingCount == value.Length && leadingCount == value.Length)
        return "";
      else
        return value.Substring(trailingCount, value.Length - leadingCount - trailingCount);
    }


    /// <summary>
    /// Returns true if the text contains the digits 1 to 9 in plain or superscript form.
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static bool TextHasNumbers(string text)
    {
      foreach (var item in numbers)
      {
        // Plain digits are checked too, so SuperscriptNumbers runs on text with only plain digits.
        if (text.Contains(item.Value))
          return true;
        if (text.Contains(item.Key))
          return true;
      }
      return false;
    }


    /// <summary>
    /// The de superscript numbers.
    /// </summary>
    /// <param name="text">
    /// The numbers string.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string DeSuperscriptNumbers(string text)
    {
      if (string.IsNullOrEmpty(text) || !TextHasNumbers(text))
        return text;

      foreach (var item in numbers)
      {
        text = text.Replace(item.Key, item.Value);
      }
      return text;
    }


    /// <summary>
    /// Superscript a string containing numbers.
    /// </summary>
    /// <param name="text">
    /// The string contatainig numbers.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    public static string SuperscriptNumbers(string text)
    {
      if (string.IsNullOrEmpty(text) || !TextHasNumbers(text))
        return text;

      foreach (var item in numbers)
      {
        // Zero has no entry, so 0 is never superscripted or removed.
        text = text.Replace(item.Value, item.Key);
      }
      return text;
    }


    /// <summary>
    /// Removes the plain digits 1 to 9.
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string RemoveNumbers(string text)
    {
      if (string.IsNullOrEmpty(text) || !TextHasNumbers(text))
        return text;

      foreach (var item in numbers)
      {
        // Only plain digits are removed; superscript digits stay.
        text = text.Replace(item.Value, "");
      }
      return text;
    }

    private static readonly Dictionary<string, string> numbers = new Dictionary<string, string>
      {
        { "¹", "1"},
        { "²", "2"},
        { "³", "3"},
        { "⁴", "4"},
        { "⁵", "5"},
        { "⁶", "6"},
        { "⁷", "7"},
        { "⁸", "8"},
        { "⁹", "9"}
      };


    /// <summary>
    /// Makes a list of trigraphs.
    /// </summary>
    /// <param name="text">
    /// The text.
    /// </param>
    /// <returns>
    /// The <see cref="List"/>.
    /// </returns>
    public static List<string> GetTriplets(string text)
    {
      // Empty or null input returns null, not an empty list.
      if (string.IsNullOrEmpty(text)) return null;

      // Two spaces on each side mark word edges, so "ab" gives "  a", " ab", "ab ", "b  ".
      text = "  " + text + "  ";
      var grams = new List<string>();
      for (var i = 0; i < text.Length - 2; i++)
      {
        grams.Add(text.Substring(i, 3));
      }
      return grams;
    }
  }
}
