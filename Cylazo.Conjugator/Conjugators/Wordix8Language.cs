/*
 * Wraps a dynamic language object, exposing its name, code and HTML, the words of its first part
 * of speech as verbs, and morphology and active-word helpers. It writes two pages into the HTML
 * folder: a language info page with its stylesheet, and a verb page combining the active word's
 * conjugation with extra HTML looked up by the language code. SupportsPdf reports whether book XML
 * exists for that code.
 */
using Cylazo.Conjugator.AdditionalVerbInfo;
using Cylazo.Resources;
using System;
using System.IO;

namespace Cylazo.Conjugator.Conjugators
{
   public class Wordix8Language
   {
      private dynamic _language;
      private dynamic _verbs;
      private string _htmlPath;

      private string _comName;

      public Wordix8Language(dynamic language, string htmlPath, string comName)
      {
         _language = language;
         _htmlPath = htmlPath;
         // Verbs are taken to be the words of the first part of speech; VerbCount and GetVerb both
         // read this list.
         _verbs = _language.PartsOfSpeech[0].Words;
         Morphology = new Wordix8Morphology(_language);
         _comName = comName;
      }

      public string Html => _language.Html;

      public string Name => _language.Name;

      public string SilCode => _language.silcode;

      public int VerbCount => _verbs.Count;

      public VerblistItem GetVerb(int index)
      {
         return new VerblistItem(_verbs[index]);
      }

      public string LanguageInfoFile => Path.Combine(_htmlPath, "info.html");

      public string LanguageInfoCssFile => Path.Combine(_htmlPath, "infostyle.css");

      public string VerbInfoFile => Path.Combine(_htmlPath, "verb.html");

      /// <summary>
      /// Each read builds a new Wordix8ActiveWord, so WriteVerbInfo creates four separate
      /// instances.
      /// </summary>
      public Wordix8ActiveWord ActiveWord => new Wordix8ActiveWord(_language, _comName);
      

      public void WriteLanguageInfo()
      {
         var template = ResourceReader.Instance.GetText("info_template.html");
         // A null Html becomes an empty string, and the third placeholder is always filled with an
         // empty string.
         var content = string.Format(template,
                                     Name,
                                     string.IsNullOrEmpty(Html) ? "" : Html,
                                     "");

         // make sure the target directory exists
         var destDir = _htmlPath;
         // File.WriteAllText fails if the folder is missing, so it is created first.
         if (!Directory.Exists(destDir))
         {
            Directory.CreateDirectory(destDir);
         }

         File.WriteAllText(LanguageInfoFile, content);
         File.WriteAllText(LanguageInfoCssFile, ResourceReader.Instance.GetText("infostyle.css"));
      }

      public void WriteVerbInfo()
      {
         var template = ResourceReader.Instance.GetText("verb_template.html");
         var conjugation = ActiveWord.GetPage();
         var translations = new VerbTranslations(SilCode, ActiveWord.Name).GetHtml();
         var info = new AdditionalInfo(ActiveWord.FootnoteNumber).GetHtml();
         var synonyms = new VerbSynonyms(SilCode, ActiveWord.Name).GetHtml();

         Directory.CreateDirectory(_htmlPath);
         // Arguments fill placeholders {0} to {3} in this order, which differs from the order they
         // were computed.
         File.WriteAllText(VerbInfoFile, string.Format(template,
                                                       conjugation,
                                                       info,
                                                       translations,
                                                       synonyms));
      }

      public Wordix8Morphology Morphology { get; private set; }
      public bool SupportsPdf
      {
         get
         {
            var xml = ResourceReader.Instance.GetBookXML(SilCode);
            // Null or empty XML means no book for this language, so PDF is unsupported.
            return !string.IsNullOrEmpty(xml);
         }
      }

   }
}
