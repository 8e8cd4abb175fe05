namespace Cylazo.Morphology.Model
{
    /// <summary>
    /// How a morphology result was found; stored as the item's type.
    /// </summary>
    public enum MorphologyType
    {
        Infinitive,
        Diacricits,
        Transliteration,
        Verb
    }
}
