/*
 * Examines text one UTF-16 code unit at a time after canonical decomposition, looking up each
 * unit's block in one shared UnicodeBlocks instance. Analyze reports every unit with its hex code
 * and block, while SplitByScript cuts the text into trimmed, recomposed runs, each tagged with the
 * block of its script.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils
{
  public class ScriptUtils
  {
    private readonly UnicodeBlocks _unicodeBlocks = new UnicodeBlocks();

    public List<string> Analyze(string s)
    {
      var ret = new List<string>();
      // FormD splits precomposed letters, so "é" gives two lines: "e" and the combining mark 0301.
      var normalized = s.Normalize(NormalizationForm.FormD);

      for (var i = 0; i < normalized.Length; ++i)
      {
        var chr = normalized[i];
        int code = chr;
        var block = _unicodeBlocks.GetBlock(chr);
        ret.Add($"{chr}\t{code:X4}\t{block.ToString()}");
        }

      return ret;
    }

    public List<ScriptString> SplitByScript(string s)
    {
      var ret = new List<ScriptString>();
      var normalized = s.Normalize(NormalizationForm.FormD);
      var sb = "";
      var lastBlock = UnicodeBlockTypes.Undefined;
      foreach (char chr in normalized)
      {
        var block = _unicodeBlocks.GetBlock(chr);
        // Punctuation closes the current run and is itself dropped; lastBlock is kept, so
        // following text in the same script carries the earlier tag.
        if (block == UnicodeBlockTypes.Punctuation)
        {
          ret.Add(new ScriptString(sb, lastBlock));
          sb = "";
        }
        else if (!_unicodeBlocks.ScriptChanges(chr))
        {
          // Characters for which ScriptChanges is false join the current run whatever their block.
          sb += chr;
        }
        else if (lastBlock != block)
        {
          ret.Add(new ScriptString(sb, lastBlock));
          sb = chr.ToString();
          lastBlock = block;
        }
        else
        {
          sb += chr;
        }
      }

      ret.Add(new ScriptString(sb, lastBlock));

      var runs = new List<ScriptString>();
      foreach (var scriptString in ret)
      {
        // Whitespace-only runs are dropped, including the empty run emitted at the first script
        // change while lastBlock is still Undefined.
        if (string.IsNullOrEmpty(scriptString.Text.Trim()))
          continue;
        scriptString.Text = scriptString.Text.Trim().Normalize(NormalizationForm.FormC);
        runs.Add(scriptString);
      }
      return runs;
    }
  }
}
