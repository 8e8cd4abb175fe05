/*
 * Splits text on carriage returns: the first line becomes Text and each later line an Aya keyed by
 * its index.
 */
using System;
using System.Collections.Generic;

namespace Cylazo.LanguageUtils.Model
{
    public class Sura
    {
        public Sura(string text)
        {
            var split = text.Split('\r');
            Text = split[0].Trim();
            Ayas = new Dictionary<int, Aya>();

            for (var i = 1; i < split.Length; i++)
            {
                var aya = new Aya(split[i].Trim());
                // Duplicate indexes, including 0 from blank lines, keep the last Aya.
                Ayas[aya.Index] = aya;
            }
        }

        public Dictionary<int, Aya> Ayas { get; set; }
        public string Text { get; set; }
    }
}
