/*
 * Encodes how string a becomes string b as a pattern where "*" marks shared text and "{x:y}" marks
 * text x in a replaced by y in b. GetCode handles equal, empty, prefix and suffix cases directly;
 * otherwise it splits once around the longest common substring from Lcs.
 */
using System;

namespace Cylazo.LanguageUtils
{
  public class DifferenceEncoder
  {

    /// <summary>
    /// lengths[i, j] counts the common run ending at a[i] and b[j]. A longer run replaces output
    /// only when strictly greater, so ties keep the earliest one found.
    /// </summary>
    private static string Lcs(string a, string b)
    {
      var lengths = new int[a.Length, b.Length];
      var greatestLength = 0;
      var output = "";
      for (var i = 0; i < a.Length; i++)
      {
        for (var j = 0; j < b.Length; j++)
        {
          if (a[i] != b[j])
          {
            lengths[i, j] = 0;
          }
          else
          {
            lengths[i, j] = (i == 0 || j == 0) ? 1 : lengths[i - 1, j - 1] + 1;

            if (lengths[i, j] > greatestLength)
            {
              greatestLength = lengths[i, j];
              output = a.Substring(i - greatestLength + 1, greatestLength);
            }

          }
        }
      }
      return output;
    }

    public static string GetCode(string a, string b)
    {
      if (a == b)
      {
        return "*";
      }
      if (String.IsNullOrEmpty(a))
      {
        return "{:" + b + "}";
      }
      if (String.IsNullOrEmpty(b))
      {
        return "{" + a + ":}";
      }
      // For example, a="walked" and b="ed" give "{walk:}*".
      if (a.EndsWith(b, StringComparison.Ordinal))
      {
        return "{" + a.Substring(0, a.Length - b.Length) + ":}*";
      }
      if (a.StartsWith(b, StringComparison.Ordinal))
      {
        return "*{" + a.Remove(0, b.Length) + ":}";
      }
      if (b.EndsWith(a, StringComparison.Ordinal))
      {
        return "{:" + b.Substring(0, b.Length - a.Length) + "}*";
      }
      if (b.StartsWith(a, StringComparison.Ordinal))
      {
        return "*{:" + b.Remove(0, a.Length) + "}";
      }

      var longest = Lcs(a, b);
      if (longest == "")
      {
        return "{" + a + ":" + b + "}";
      }
      // find positions
      var i1 = a.IndexOf(longest, StringComparison.Ordinal);
      var i2 = b.IndexOf(longest, StringComparison.Ordinal);

      // difference before
      string before;
      before = "{" + a.Substring(0, i1) + ":" + b.Substring(0, i2) + "}";

      a = a.Remove(0, i1 + longest.Length);
      b = b.Remove(0, i2 + longest.Length);

      string after;
      after = "{" + a + ":" + b + "}";
      // Empty pairs are dropped: a="abc" and b="abd" give "{:}*{c:d}", which becomes "*{c:d}".
      return (before + "*" + after).Replace("{:}", "");
    }


  }
}
