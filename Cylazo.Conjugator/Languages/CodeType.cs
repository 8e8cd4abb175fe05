namespace Cylazo.Conjugator.Languages
{
    /// <summary>
    /// Tells whether a code string is a verb code or a lisa change.
    /// </summary>
    public enum CodeType
    {
        /// <summary>
        /// Code for a verb
        /// </summary>
        Code = 0,
        /// <summary>
        /// Code for a "lisa" (morphofission/morphochange)
        /// </summary>
        Lisa = 1
    }
}
