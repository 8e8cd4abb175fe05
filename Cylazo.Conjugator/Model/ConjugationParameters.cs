namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// Request input: language id, verb, and an optional single tense id; null means all tenses.
    /// </summary>
    public class ConjugationParameters
    {
        /// <summary>
        /// Gets or sets language.
        /// </summary>
        public int Language { get; set; }

        /// <summary>
        /// Gets or sets verb.
        /// </summary>
        public string Verb { get; set; }

        /// <summary>
        /// Gets or sets tense id to return.
        /// </summary>
        public int? TenseIdToReturn { get; set; }
    }
}
