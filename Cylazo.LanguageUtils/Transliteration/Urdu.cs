/*
 * Delegates to Hindi.FromAscii, so both share one rule set.
 */
namespace Cylazo.LanguageUtils.Transliteration
{
    public class Urdu
    {
        public static string FromAscii(string from)
        {
            return Hindi.FromAscii(from);
        }
    }
}
