using Cylazo.Data.Model;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Languages.ArabicUtils
{
    /// <summary>
    /// Members use implicit values starting at 0, so reordering them changes stored numbers.
    /// </summary>
    public enum ArabicTenses
    {
        Perfect,
        Imperfect
    }

    /// <summary>
    /// Thirteen persons with implicit values 0 to 12 in the order listed. Adding or reordering
    /// members shifts every value after the change. The duals have no first person and no gender
    /// split in the second person.
    /// </summary>
    public enum Persons
    {
        /// <summary>
        /// Person singular 1st
        /// </summary>
        pS1, 
        /// <summary>
        /// Person singular 2nd (masculine)
        /// </summary>
        pS2m, 
        /// <summary>
        /// Person singular 2nd (feminine)
        /// </summary>
        pS2f,
        /// <summary>
        /// Person singular 3rd (masculine)
        /// </summary>
        pS3m, 
        /// <summary>
        /// Person singular 3rd (feminine)
        /// </summary>
        pS3f,
        /// <summary>
        /// Person dual 2nd
        /// </summary>
        pD2, 
        /// <summary>
        /// Person dual 3rd (masculine)
        /// </summary>
        pD3m,
        /// <summary>
        /// Person dual 3rd (feminine)
        /// </summary>
        pD3f, 
        /// <summary>
        /// Person plural 1st
        /// </summary>
        pP1,
        /// <summary>
        /// Person plural 2nd (masculine)
        /// </summary>
        pP2m, 
        /// <summary>
        /// Person plural 2nd (feminine)
        /// </summary>
        pP2f,
        /// <summary>
        /// Person plural 3rd (masculine)
        /// </summary>
        pP3m, 
        /// <summary>
        /// Person plural 3rd (feminine)
        /// </summary>
        pP3f
    }
}
