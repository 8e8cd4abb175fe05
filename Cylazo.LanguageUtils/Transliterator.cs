/*
 * Gathers static text helpers: creating a transliterator by class name through reflection,
 * applying per-language character substitutions for CylazoLanguages values, and removing
 * diacritics with Common.RemoveDiacritics before lowercasing.
 */
using System;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.LanguageUtils
{
  public class Transliterator
  {
    public static ITransliterator Get(string name)
    {
      // Type.GetType without an assembly name searches only the calling assembly and the core
      // library; the type needs a public parameterless constructor, and one that does not
      // implement ITransliterator yields null through the as cast.
      var t = Type.GetType("Cylazo.LanguageUtils.Transliteration." + name);
      return t == null ? null : Activator.CreateInstance(t) as ITransliterator;
    }

    public static string OldCylazoConvert(string aText, CylazoLanguages language)
    {
      // Each chain applies its replacements in sequence, so later replacements see the output of
      // earlier ones.
      switch (language)
      {
        case CylazoLanguages.core5:
          return aText
            .Replace("å", "ă")
            .Replace("S", "ş")
            .Replace("T", "ţ");
        case CylazoLanguages.core31:
          return aText
            .Replace("I", "ı")
            .Replace("S", "ş")
            .Replace("G", "ğ");
        case CylazoLanguages.core11:
          return aText
            .Replace("û", "ǔ")
            .Replace("ê", "ě")
            .Replace("ÿ", "ǚ")
            .Replace("ï", "ǐ")
            .Replace("?", "ʔ");
        case CylazoLanguages.core15:
          return aText.Replace("hv", "ƕ");
        case CylazoLanguages.core17:
          return aText.Replace("O", "ǫ");
        case CylazoLanguages.core27:
          return aText.Replace("ß", "ʒ");
        case CylazoLanguages.core9:
        case CylazoLanguages.core18:
        case CylazoLanguages.core23:
          // The escaped literal is the two characters backslash and double quote, which become an
          // apostrophe.
          return aText
            .Replace("\\\"", "'")
            .Replace(":æ", "ǣ")
            .Replace("ä", "ā")
            .Replace("ë", "ē")
            .Replace("ï", "ī")
            .Replace("ö", "ō")
            .Replace("ü", "ū")
            .Replace("ÿ", "ȳ");
        case CylazoLanguages.core47:
        case CylazoLanguages.core49:
          // N and w become combining marks that attach to the preceding letter.
          return aText
            .Replace("aa", "ā")
            .Replace("A", "ā")
            .Replace("ee", "ē")
            .Replace("E", "ē")
            .Replace("ii", "ī")
            .Replace("I", "ī")
            .Replace("uu", "ū")
            .Replace("U", "ū")
            .Replace("N", "̃")
            .Replace("w", "̣");
        case CylazoLanguages.core50:
          // "n2" becomes "²" first, and the last step turns any other "2" into "N" only after "N"
          // has been mapped to "ṇ", so "a2" ends as "aN".
          return aText
            .Replace("aa", "ā")
            .Replace("A", "ā")
            .Replace("ee", "ē")
            .Replace("E", "ē")
            .Replace("ii", "ī")
            .Replace("I", "ī")
            .Replace("oo", "ō")
            .Replace("O", "ō")
            .Replace("uu", "ū")
            .Replace("U", "ū")
            .Replace("ng", "ṅ")
            .Replace("G", "ṅ")
            .Replace("nj", "ñ")
            .Replace("n2", "²")
            .Replace("c", "ç")
            .Replace("d", "ḍ")
            .Replace("N", "ṇ")
            .Replace("z", "ẓ")
            .Replace("L", "ḷ")
            .Replace("2", "N");
        case CylazoLanguages.core29:
          return aText.Replace("y^", "ŷ");
        case CylazoLanguages.core87:
          // R is shielded from ToLower by a round trip through ŷ, so "RaB" gives "Rab"; an ŷ
          // already in the text also comes back as R.
          return aText.Replace("R", "ŷ").ToLower().Replace("ŷ", "R");
        default:
          return aText;
      }
    }
     
    public static string RemoveLatinDiacritics(string aText)
    {
      // ToLower uses the current culture, so the lowercase result can vary with it.
      return Common.RemoveDiacritics(aText).ToLower();
    }

    public static string RemoveCyrillicDiacritics(string aText)
    {
      return Common.RemoveDiacritics(aText).ToLower();
    }
  }
}
