/*
 * Models one entry of the Korean conjugation JSON, with most properties bound to snake_case keys;
 * Color picks a highlight style from Reasons, checking irregular before contraction and returning
 * an empty string when neither marker appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Cylazo.Conjugator.Languages.KoreanUtils;
using Cylazo.Conjugator.Util;

namespace Cylazo.Conjugator.Model.Korean
{
  public class KoreanTenseResult
  {
    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("infinitive")]
    public string Infinitive { get; set; }

    [JsonProperty("conjugation_name")]
    public string ConjugationName { get; set; }

    [JsonProperty("conjugated")]
    public string Conjugated { get; set; }

    [JsonProperty("pronunciation")]
    public string Pronounciation { get; set; }

    [JsonProperty("romanized")]
    public string Romanized { get; set; }

    [JsonProperty("reasons")]
    public List<string> Reasons { get; set; }

    /// <summary>
    /// Has no JsonProperty attribute, so Json.NET binds it by property name, matched
    /// case-insensitively.
    /// </summary>
    public string Value { get; set; }

    public bool IsIrregularForm()
    {
      // A null Reasons list and null items both count as no match.
      if (this.Reasons != null)
        return this.Reasons.Any(item =>
      {
        if (item != null)
          return item.Contains(Constants.Irregular);
        return false;
      });
      return false;
    }

    public bool IsContractionForm()
    {
      if (this.Reasons != null)
        return this.Reasons.Any(item =>
      {
        if (item != null)
          return item.Contains(Constants.Contraction);
        return false;
      });
      return false;
    }

    public string Color()
    {
      // Irregular wins when a form is both irregular and a contraction.
      if (this.IsIrregularForm())
        return StringFunctions.VAHVA;
      if (this.IsContractionForm())
        return StringFunctions.ORTOG;
      return "";
    }
  }
}
