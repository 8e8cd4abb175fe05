/*
 * Transliterates text by consuming it from the front, each step emitting an item's Roman value,
 * then optionally passes the result through a chained ITransliterator. Peek items handle context:
 * when the input starts with an item's PeekValue and swapping that prefix for "{PeekToken}" lets
 * some item's Latin match, that item's Roman is emitted and the placeholder stays in the input for
 * the next step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.LanguageUtils.Transliteration
{
  public class Generic : ITransliterator
  {
    private readonly List<TransliterationItemForXml> _items;
    private readonly ITransliterator _transliterator;

    public Generic(List<TransliterationItemForXml> items, ITransliterator transliterator)
    {
      _items = items;
      _transliterator = transliterator;
    }


    public bool HasItems()
    {
      return _items != null && _items.Count > 0;
    }

    private bool Peek(TransliterationItemForXml ti, string from)
    {
      var cToken = ti.PeekToken;
      if (string.IsNullOrEmpty(cToken))
        return false;
      var cPeek = ti.PeekValue;
      if (!from.StartsWith(cPeek, StringComparison.Ordinal))
        return false;
      from = from.Remove(0, cPeek.Length).Insert(0, "{" + cToken + "}");
      // Strings are immutable, so this rewrite is only a test and leaves the caller's string
      // unchanged.
      return _items.FindLast(item => from.StartsWith(item.Latin)) != null;
    }

    public string Transliterate(string from)
    {
      if (string.IsNullOrEmpty(from))
        return from;

      var ret = "";
      var cnt = 0;
      // Each pass handles one item or one character; after 100 passes the rest of from is left out
      // of the result.
      while (from.Length > 0 && cnt < 100)
      {
        cnt++;
        var cAmbiguousItem = _items.FirstOrDefault(item => Peek(item, from));
        if (cAmbiguousItem != null)
        {
          ret += cAmbiguousItem.Roman;
          from = from.Remove(0, cAmbiguousItem.PeekValue.Length).Insert(0, "{" + cAmbiguousItem.PeekToken + "}");
          continue;
        }

        // FindLast makes later list entries win over earlier ones whose Latin is also a prefix.
        var item = _items.FindLast(item1 => from.StartsWith(item1.Latin));
        if (item != null)
        {
          ret += item.Roman;
          from = from.Remove(0, item.Latin.Length);
          continue;
        }

        if (from.Length > 0)
        {
          ret += from.Substring(0, 1);
          from = from.Remove(0, 1);
        }
      }

      return _transliterator != null ? _transliterator.Transliterate(ret) : ret;
    }
  }
}
