using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// The class is base class for all morphological helper classes.
    /// It contains virtual methods that evey derived class should override.
    /// </summary>
    public class MorphoHelper: IMorphoHelper
    {
        /// <summary>
        /// Removes the reflexive from verb. ex "sich freuen" -> "freuen"
        /// </summary>
        /// <returns>The reflexive remover.</returns>
        /// <param name="verb">input.</param>
        public virtual string ReflexiveRemover(string verb)
        {
            return verb;
        }

        /// <summary>
        /// Morphology changer (flexions, conjugations, declensions). ex "gegangen" -> "gehen"
        /// </summary>
        /// <returns>The changer.</returns>
        /// <param name="verb">input</param>
        public virtual string MorphoChanger(string verb)
        {
            return verb;
        }

        /// <summary>
        /// The transliteration.
        /// </summary>
        /// <returns>The transliteration.</returns>
        /// <param name="language">A Language.</param>
        /// <param name="verb">A verb.</param>
        public virtual string Transliteration(ILanguage language, string verb)
        {
            // Null means this language has no helper transliteration.
            return null;
        }
    }

    /// <summary>
    /// Contains german specific morphological tools
    /// </summary>
    public class GermanMorphoHelper : MorphoHelper
    {

        public override string MorphoChanger(string verb)
        {
            // Only the first "ge" is targeted.
            return Common.ReplaceFirst(verb, "ge", "");
        }

        public override string ReflexiveRemover(string verb)
        {
            // The trailing space keeps words such as "sichern" unchanged, and 5 is the length of
            // "sich ".
            if (!verb.StartsWith("sich "))
                return verb;
            return verb.Remove(0, 5);
        }
    }

    /// <summary>
    /// Contins spanish specific morphological tools
    /// </summary>
    public class SpanishMorphoHelper : MorphoHelper
    {

        public override string ReflexiveRemover(string verb)
        {
            // This strips any final "se", so "lavarse" becomes "lavar".
            if (!verb.EndsWith("se"))
                return verb;
            return verb.Remove(verb.Length - 2, 2);
        }
    }

    /// <summary>
    /// Contains portuguese specific morphological tools
    /// </summary>
    public class PortugueseMorphoHelper : MorphoHelper
    {

        public override string ReflexiveRemover(string verb)
        {
            // Only the hyphenated form is stripped, so "lavar-se" becomes "lavar" while "lavarse"
            // stays unchanged.
            if (!verb.EndsWith("-se"))
                return verb;
            return verb.Remove(verb.Length - 3, 3);
        }
    }

    /// <summary>
    /// Contains italian specific morphological tools
    /// </summary>
    public class ItalianMorphoHelper : MorphoHelper
    {

        public override string ReflexiveRemover(string verb)
        {
            if (!verb.EndsWith("si"))
                return verb;
            // The "e" restores the infinitive, so "lavarsi" becomes "lavare" and "divertirsi"
            // becomes "divertire".
            return verb.Remove(verb.Length - 2, 2) + "e";
        }
    }
}
