/*
 * Computes the Levenshtein edit distance with a full (n+1)×(m+1) table, every insertion, deletion
 * and substitution costing 1; for example "kitten" and "sitting" give 3.
 */
using System;

namespace Cylazo.LanguageUtils
{
    public static class StringDistance
    {
        public static int LevenshteinDistance(string s, string t)
        {
            // degenerate cases
            var n = s.Length;
            var m = t.Length;
            var d = new int[n + 1, m + 1];
            // When either string is empty the distance is the other's length.
            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }

            // initialize the top and right of the table to 0, 1, 2, ...
            var i = 0;
            while (i <= n) { d[i, 0] = i++; }
            var j = 0;
            while (j <= m) { d[0, j] = j++; }

            for (var i2 = 1; i2 <= n; i2++)
            {
                for (var j2 = 1; j2 <= m; j2++)
                {
                    var cost = t[j2 - 1] == s[i2 - 1] ? 0 : 1;

                    // Each cell takes the cheapest of deleting from s, inserting from t, or
                    // substituting, which is free when the characters match.
                    d[i2, j2] = Math.Min(
                        Math.Min(d[i2 - 1, j2] + 1, d[i2, j2 - 1] + 1),
                        d[i2 - 1, j2 - 1] + cost);
                }
            }
            return d[n, m];
        }
    }
}
