/*
 * Holds only a nested enum of verb-type codes; Constants itself has no other member besides a
 * parameterless constructor.
 */
using Cylazo.Data.Model;
using Cylazo.Conjugator.Model;
using Cylazo.LanguageUtils.Model;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Languages.HungarianUtils
{
    internal class Constants
    {
        public Constants() { }
        /// <summary>
        /// Codes run without gaps from 200 to 220, seven per prefix in the order 1, 2, 2a, 3, 3a,
        /// 4, 5: BACK starts at 200, FRNT at 207 and FRNR at 214. Unknown is 0, the enum's default
        /// value.
        /// </summary>
        public enum VerbTypes
        {
            Unknown = 0,

            BACK1 = 200,

            BACK2 = 201,

            BACK2a = 202,

            BACK3 = 203,

            BACK3a = 204,

            BACK4 = 205,

            BACK5 = 206,

            FRNT1 = 207,

            FRNT2 = 208,

            FRNT2a = 209,

            FRNT3 = 210,

            FRNT3a = 211,

            FRNT4 = 212,

            FRNT5 = 213,

            FRNR1 = 214,

            FRNR2 = 215,

            FRNR2a = 216,

            FRNR3 = 217,

            FRNR3a = 218,

            FRNR4 = 219,

            FRNR5 = 220,
        }
    }
}
