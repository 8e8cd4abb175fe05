/*
 * Defines the contracts a language module implements: ILanguage holds the loaded data, language
 * info, the current ConjugatedVerb and settings, and hands out an IMorphoHelper and an
 * ILanguageAsyncSafe. ILanguageAsyncSafe carries the Conjugate overloads, and its Get takes an
 * ILanguage and returns an ILanguageAsyncSafe. TenseType numbers tense kinds from 0 to 6.
 */
using System.Collections.Generic;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Model
{
    public interface ILanguage
    {
        IBaseData Data { get; }

        void SetVerb(string verb);

        ConjugatedVerb Sana { get; set; }

        LanguageProperty Info { get; }

        IMorphoHelper MorphoHelper();

        ILanguageAsyncSafe AsyncGet();

        void SetOptions(LanguageSettings options);
    }

    public interface ILanguageAsyncSafe
    {
        /// <summary>
        /// The overloads differ in shape: one verb, a list of verbs returned as a list, a
        /// dictionary of verbs with tense names, or a list of verbs returned as a dictionary.
        /// </summary>
        ConjugatedVerb Conjugate(string verb, int? tenseIdToReturn, int? loadEquallyConjugated);

        List<ConjugatedVerb> Conjugate(List<string> verbs, int? tenseIdToReturn);

        Dictionary<string, ConjugatedVerb> Conjugate(Dictionary<string, string[]> verbsAndTenses);

        Dictionary<string, ConjugatedVerb> Conjugate(List<string> verbs, int? tenseIdToReturn, bool dictionary);

        ILanguageAsyncSafe Get(ILanguage language);
    }

    public enum TenseType
    {
        simple = 0,

        compound = 1,

        transliterated = 2,

        transliteratedArabic = 3,

        duplicated = 4,

        rawhtml = 5,

        other = 6
    }

    public interface IMorphoHelper
    {
        string MorphoChanger(string verb);

        string ReflexiveRemover(string verb);

        string Transliteration(ILanguage language, string verb);
    }
}
