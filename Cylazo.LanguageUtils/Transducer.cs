/*
 * Matches input text against masks built from literal characters, '*' and '?' wildcards,
 * "(from:to)" replacements and "[name]" groups, building an output string as it goes. TransformEx
 * splits the mask on '|' and returns the output of the first alternative that matches the whole
 * input. MaskCompare consumes mask and input recursively from the front, backtracking on failure
 * and restoring the output it had appended. Its skip count marks literal characters that are
 * matched but not copied, because a replacement already wrote their output.
 */
using System.Collections.Generic;

namespace Cylazo.LanguageUtils
{
  public class Transducer
  {
    /// <summary>
    /// Keys include the brackets, e.g. "[x]", and each value lists comma-separated alternatives.
    /// </summary>
    private Dictionary<string, string> GroupItems { get; }

    public Transducer()
    {
      GroupItems = new Dictionary<string, string>();
    }
    public Transducer(Dictionary<string, string> groupItems)
    {
      GroupItems = groupItems;
    }


    public bool TransformEx(string mask, string fromstring, out string resultString)
    {
      if (string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(fromstring))
      {
        resultString = "";
        return false;
      }

      var maskItems = mask.Split('|');
      foreach (var m in maskItems)
      {
        if (Transform(m, fromstring, out resultString))
          return true;
      }

      resultString = "";
      return false;
    }

    private bool Transform(string mask, string fromstring, out string resultString)
    {
      resultString = "";
      return MaskCompare(mask, fromstring, ref resultString, 0, true);
    }

    private bool GetGroupItems(ref string info)
    {
      if (GroupItems.ContainsKey("[" + info + "]"))
      {
        info = GroupItems["[" + info + "]"];
        return true;
      }
      return false;
    }

    private bool MaskCompare(string mask, string s, ref string tostring, int skip, bool direction)
    {
      // Success needs the mask and the input to run out together; leftover input fails.
      if (mask.Length == 0)
      {
        return s.Length == 0;
      }

      if (mask.Substring(0, 1) == "[" && Common.ExtractInfo(mask, '[', ']', out var info))
        {
        // group items
        mask = Common.DeleteInfo(mask, '[', ']');
        string groupname;
        // A "[(name)]" group wraps each listed alternative in parentheses, so every item must
        // itself be a "from:to" replacement.
        if (info.Substring(0, 1) == "(" && Common.ExtractInfo(info, '(', ')', out groupname))
        {
          if (GetGroupItems(ref groupname))
          {
            var itemList = groupname.Split(',');
            foreach (var s1 in itemList)
            {
              if (MaskCompare("(" + s1 + ")" + mask, s, ref tostring, skip, direction))
                return true;
            }
            return false;
          }
          return false;
        }
        if (GetGroupItems(ref info))
          {
          var itemList = info.Split(',');
          // Each alternative starts from the saved output so text from a failed one is discarded;
          // an unknown group name fails the match.
          var backup = tostring;

          foreach (var s1 in itemList)
          {
            tostring = backup;
            if (MaskCompare(s1 + mask, s, ref tostring, skip, direction))
              return true;
          }
          tostring = backup;
          return false;
        }
        return false;
      }

      if (mask.Substring(0, 1) == "(" && Common.ExtractInfo(mask, '(', ')', out info))
        {
        // replaceable
        mask = Common.DeleteInfo(mask, '(', ')');

        if (direction)
        {
          // normal direction, latin -> target 
          // direction is the stringtable

          var backup = tostring;
          // Appends the "to" side, then puts the "from" side back in front of the mask with skip
          // set to its length so those literal matches copy nothing. Example: mask "(sch:S)*" on
          // "schule" writes "S", matches "sch" silently, and '*' copies "ule", giving "Sule".
          var infos = info.Split(':'); /*from:to*/
          tostring = tostring + infos[1];
          if (MaskCompare(infos[0] + mask, s, ref tostring, infos[0].Length, true))
            return true;
          tostring = backup;
        }
        else
        {
          // The reverse direction swaps roles: the "to" side is matched in the input and the
          // "from" side is written.
          var backup = tostring;
          tostring = tostring + info.Split(':')[0];
          if (MaskCompare(info.Split(':')[1] + mask, s, ref tostring, info.Split(':')[1].Length, false))
            return true;
          tostring = backup;
        }
        return false;
      }

      bool result;
      if (mask.Substring(0, 1) == "*")
      {
        mask = mask.Remove(0, 1);
        var backup = tostring;
        // '*' first tries to match zero characters. After that it takes one more character at a
        // time, copying the characters taken so far to the output from the backup, so nothing a
        // failed attempt appended remains.
        if (MaskCompare(mask, s, ref tostring, skip, direction)) // 0 fel
        {
          return true;
        }

        // Each try copies the first i+1 input characters; '*' copies whatever it takes even while
        // skip is positive.
        for (var i = 0; i < s.Length; i++)
        {
          tostring = backup + s.Substring(0, i + 1);
          if (MaskCompare(mask, s.Substring(i + 1, s.Length - i - 1), ref tostring, skip, direction))
          {
            return true;
          }
        }
        tostring = backup;
        result = false;
      }
      else if (mask.Substring(0, 1) == "?")
      {
        mask = mask.Remove(0, 1);
        var backup = tostring;
        // '?' copies one character; on empty input it consumes nothing, so it can also match at
        // the end of the input.
        tostring = tostring + (s.Length > 0 ? s.Substring(0, 1) : "");
        if (MaskCompare(mask, s.Length > 0 ? s.Remove(0, 1) : s, ref tostring, skip, direction))
        {
          return true;
        }

        tostring = backup;
        result = false;
      }
      else
      {
        // A literal must equal the next input character; empty input gives "" and so fails.
        var a = s.Length > 0 ? s.Substring(0, 1) : "";
        var b = mask.Length > 0 ? mask.Substring(0, 1) : "";
        if (a == b)
        {
          if (skip == 0)
          {
            tostring = tostring + s.Substring(0, 1);
          }
          if (skip > 0)
          {
            skip--;
          }
          result = MaskCompare(mask.Remove(0, 1), s.Remove(0, 1), ref tostring, skip, direction);
        }
        else
        {
          result = false;
        }
      }

      return result;
    }
  }
}
