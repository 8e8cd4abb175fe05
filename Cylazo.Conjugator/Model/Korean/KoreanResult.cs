/*
 * Deserializes a JSON array into Tenses, then scans every entry for metadata rows: "verb_type"
 * sets VerbType and IsIrregular, and "both_regular_and_irregular" sets its flag through
 * Convert.ToBoolean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Cylazo.Conjugator.Languages.KoreanUtils;
using Cylazo.Conjugator.Util;

namespace Cylazo.Conjugator.Model.Korean
{
  public class KoreanResult
  {
    public KoreanResult(string json)
    {
      this.Tenses = JsonConvert.DeserializeObject<List<KoreanTenseResult>>(json);
      foreach (KoreanTenseResult current in this.Tenses)
      {
        // With several verb_type rows the last one sets VerbType, while IsIrregular stays true
        // once any of them matches.
        if (current.Type.Equals("verb_type"))
          this.VerbType = current.Value;
        if (current.Type.Equals("verb_type") && current.Value.Contains(Constants.Irregular))
          this.IsIrregular = true;
        if (current.Type.Equals("both_regular_and_irregular"))
          this.BothRegularAndIrregular = Convert.ToBoolean(current.Value);
      }
    }

    public List<KoreanTenseResult> Tenses { get; private set; }

    public bool BothRegularAndIrregular { get; private set; }

    public bool IsIrregular { get; private set; }

    public string VerbType { get; private set; }
  }
}
