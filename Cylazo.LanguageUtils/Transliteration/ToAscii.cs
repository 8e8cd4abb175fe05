/*
 * Reduces text to ASCII through the Unidecode.NET library; null or empty input returns null.
 */
using System;

namespace Cylazo.LanguageUtils.Transliteration
{
    public static class ToAscii
    {
        public static string Convert(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            var ret = Unidecode.NET.Unidecoder.Unidecode(text);
            return ret;
        }
    }
}
