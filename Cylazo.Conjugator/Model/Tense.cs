/*
 * Holds one named tense in two parallel shapes: Forms, a list of Form objects for JSON and HTML
 * output, and _formsRaw, raw lines keyed by slot number. The constructors feed form text through
 * AddTense, which fills both; the text, array and lookup methods read only the raw dictionary.
 */
using System;
using System.Collections.Generic;
using Cylazo.Conjugator.Util;
using Cylazo.LanguageUtils;
using Cylazo.Utils.Model;
using Newtonsoft.Json;

namespace Cylazo.Conjugator.Model
{
  public class Tense
  {
    /// <summary>
    /// Maps a slot number, which is also the pronoun index, to its raw line; variants of one slot
    /// are joined by semicolons.
    /// </summary>
    private Dictionary<int, string> _formsRaw;

    public Tense(string name, TenseType tenseType)
    {
      this.Name = name;
      this.TenseType = tenseType;
      if (this.Forms == null)
        this.Forms = new List<Form>();
      if (this._formsRaw == null)
        this._formsRaw = new Dictionary<int, string>();
    }

    public Tense(string name, TenseType tenseType, string forms, string[] pronouns, int offset = 1)
      : this(name, tenseType)
    {
      this.AddTense(forms, pronouns, offset);
    }

    public Tense(string name, TenseType tenseType, string[] forms, string[] pronouns, int offset = 1)
      : this(name, tenseType)
    {
      foreach (string tenseForms in forms)
        this.AddTense(tenseForms, pronouns, offset);
    }

    private void AddTense(string forms, string[] pronouns, int offset)
    {
      // Each line is one slot and offset advances even past blank lines, so lines "a;b", blank,
      // "c" from offset 1 give slot 1 = "a;b" and slot 3 = "c".
      foreach (string line in forms.Split('\n'))
      {
        if (!string.IsNullOrEmpty(line.Trim()))
        {
          // When the array constructor passes several texts starting at the same offset, later
          // lines for a slot are appended after a semicolon.
          if (this._formsRaw.ContainsKey(offset))
            this._formsRaw[offset] += ";" + line;
          else
            this._formsRaw.Add(offset, line);
          // Each variant becomes its own trimmed, PoistaErikoismerkit-stripped Form while the
          // dictionary keeps the line as written; pronouns needs an entry at every offset reached.
          foreach (string variant in line.Split(';'))
            this.Forms.Add(new Form(offset, StringFunctions.PoistaErikoismerkit(variant.Trim()), pronouns == null ? "" : pronouns[offset], this.TenseType == TenseType.transliteratedArabic ? (int)StringFunctions.HtmlUsage.arabic_normal : (this.TenseType == TenseType.other ? (int)StringFunctions.HtmlUsage.normal : StringFunctions.ToUse(variant.Trim()))));
        }
        ++offset;
      }
    }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("forms")]
    public List<Form> Forms { get; set; }

    [JsonIgnore]
    public TenseType TenseType { get; set; }

    public string AsHtml(LanguageSettings options)
    {
      return StringFunctions.ToHtml(this.Forms, options);
    }

    public string AsRaw()
    {
      string text = "";
      if (this._formsRaw == null)
        return text;
      foreach (KeyValuePair<int, string> keyValuePair in this._formsRaw)
        text = text + keyValuePair.Value + "\r\n";
      return text;
    }

    public string AsText(bool stripSpecialCharacters)
    {
      string text = "";
      foreach (KeyValuePair<int, string> keyValuePair in this._formsRaw)
        text = text + (stripSpecialCharacters ? StringFunctions.PoistaErikoismerkit(keyValuePair.Value) : keyValuePair.Value) + "/";
      return text;
    }

    public List<ConjugationId> AsArray(bool stripSpecialCharacters)
    {
      List<ConjugationId> conjugationIds = new List<ConjugationId>();
      foreach (KeyValuePair<int, string> keyValuePair in this._formsRaw)
      {
        // Variants are not trimmed here, unlike in Forms.
        foreach (string variant in keyValuePair.Value.Split(';'))
          conjugationIds.Add(new ConjugationId(keyValuePair.Key.ToString(), stripSpecialCharacters ? StringFunctions.PoistaErikoismerkit(variant) : variant));
      }
      return conjugationIds;
    }

    /// <summary>
    /// Returns the variants of slot id; with convertParenthesis each variant goes through
    /// MuutaSulkeet and its result is split again on semicolons.
    /// </summary>
    public List<string> FormsById(long id, bool convertParenthesis)
    {
      List<string> stringList = new List<string>();
      foreach (KeyValuePair<int, string> keyValuePair in this._formsRaw)
      {
        if (keyValuePair.Key == id)
        {
          foreach (string variant in keyValuePair.Value.Split(';'))
          {
            if (!string.IsNullOrEmpty(variant))
            {
              if (convertParenthesis)
              {
                foreach (string form in Common.MuutaSulkeet(variant, true).Split(';'))
                  stringList.Add(StringFunctions.PoistaErikoismerkit(form));
              }
              else
                stringList.Add(StringFunctions.PoistaErikoismerkit(variant));
            }
          }
        }
      }
      return stringList;
    }
  }
}
