/*
 * Replaces three Romanian lowercase letters with substitute characters; everything else, and null
 * or empty input, is returned unchanged.
 */
using System;
using System.Linq;

namespace Cylazo.LanguageUtils.Transliteration
{
    public class Romanian
    {
        public static string ToAnsi(string from)
        {
            if (string.IsNullOrEmpty(from))
                return from;

            return
                from
                    .Replace("ş", "S")
                    .Replace("ă", "å")
                    .Replace("ţ", "T");
        }
    }
}
