/*
 * Contract for language-specific verb data: verb lists, type info keyed by numeric type,
 * DictionaryVerb lookup with an accentsAdded flag, and codes and suffixes read by index, with
 * SetData taking the language.
 */
using System.Collections.Generic;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Data.Model
{
    public interface IBaseData
    {
        List<string> VerbList { get; }
        List<string> ExampleVerbList { get; }
        List<string> EquallyConjugated(int type, int? maxCount);

        Dictionary<int, VerbTypeInfo> VerbTypeInfo { get; }
        bool VerbExists(string verb);
        void SetData(CylazoLanguages language);
        DictionaryVerb GetDictionaryVerb(string verb, out bool accentsAdded);
        string Gc(int index);
        string GetSuffix(int index);
    }
}
