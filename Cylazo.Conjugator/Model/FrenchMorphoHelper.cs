namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// Morphology helper (css extractor and error provider) class for French language
    /// </summary>
    public class FrenchMorphoHelper : MorphoHelper
    {
        /// <summary>
        /// Strips one leading reflexive marker; null or empty input is returned unchanged, and only
        /// the first matching prefix is removed.
        /// </summary>
        public override string ReflexiveRemover(string verb)
        {
            if (string.IsNullOrEmpty(verb))
            {
                return verb;
            }

            if (verb.StartsWith("s'"))
            {
                return verb.Remove(0, 2);
            }

            // The trailing space is required, so a verb that merely begins with "se" keeps its
            // letters.
            if (verb.StartsWith("se "))
            {
                return verb.Remove(0, 3);
            }

            return verb;
        }
    }
}
