/*
 * Holds word forms, one per line, together with the parts of each form, split first by split1 and
 * then by split2 and trimmed. SetForm rewrites one form from a template whose {n} placeholders are
 * filled from those parts. The parts are parsed once in the constructor and SetForm does not
 * update them, so placeholders always read the originally parsed parts even after a form has
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cylazo.Conjugator.Util
{
    public class FormConverter
    {
        #region PRIVATE MEMBERS and CONSTRUCTOR

        private readonly string[] _forms;
        /// <summary>
        /// Keyed by form index (line number).
        /// </summary>
        private readonly Dictionary<int, List<string>> _parts;

        public FormConverter(string forms, char split1 = ';', char split2 = ' ') 
        {
            // A null or empty input gives no forms and a Count of 0.
            _forms = string.IsNullOrEmpty(forms) ? null : forms.Split('\n');
            _parts = new Dictionary<int, List<string>>();
            if (_forms == null)
                return;
            // E.g. "a b; c" gives the parts ["a", "b", "c"]; "a;;b" also yields an empty part
            // between them.
            for (var i = 0; i < _forms.Length; i++)
            {
                var list = new List<string>();
                foreach (var part1 in _forms[i].Split(split1))
                    foreach (var part2 in part1.Trim().Split(split2))
                        list.Add(part2.Trim());
                _parts[i] = list;
            }
        }
        #endregion

        #region PUBLIC PROPERTIES

        public int Count => _forms?.Length ?? 0;

        public string Text => string.Join("\n", _forms).Replace("; ", ";");

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// index must be below Count, or the dictionary lookup throws.
        /// </summary>
        public List<string> GetForm(int index)
        {
            return _parts[index];
        }

        public string GetForm(int index, int partNumber)
        {
            // An out-of-range partNumber gives "" instead of throwing.
            return partNumber >= 0 && partNumber < _parts[index].Count ? _parts[index][partNumber] : "";
        }

        public string Part(int index, string partNumber)
        {
            var parts = GetForm(index);
            // partNumber must be a numeric string; the SetForm patterns only capture digits.
            var pn = Convert.ToInt32(partNumber);
            return pn >= 0 && pn < parts.Count ? parts[pn] : "";
        }

        /// <summary>
        /// Sets the new form
        /// </summary>
        /// <param name="index">Zero indexed index on the form(s)</param>
        /// <param name="form">Format, "{0}:X>Y;{1};{2}" Will evaluate {0} to be the first position, and change all X's to Y's. {3} is not compatible with this command.</param>
        /// <returns>True if form differs from previous form.</returns>
        public bool SetForm(int index, string form)
        {
            // First pass fills plain {n} placeholders, e.g. with parts ["talo", "n"] the template
            // "{0}{1}" becomes "talon".
            var changed = Regex.Replace(form, "\\{([0-9]+)\\}", match =>
            {
                var i = match.Groups.Count == 2 ? match.Groups[1].Value : "";
                return Part(index, i);
            }, RegexOptions.None);
            // Second pass handles {n:X>Y}, passing part n, X and Y to StringFunctions.Korvaa.
            changed = Regex.Replace(changed, "\\{([0-9]+):([^>]*)>([^\\}]*)\\}", match =>
            {
                if (match.Groups.Count != 4)
                    return "";
                var part = match.Groups[1].Value;
                return StringFunctions.Korvaa(Part(index, part), match.Groups[2].Value, match.Groups[3].Value);
            }, RegexOptions.None);
            var ret = _forms[index] != changed;
            _forms[index] = changed;
            return ret;
        }

        /// <summary>
        /// Applies the template only when the form has the expected number of parts; otherwise the
        /// form is left as is and false is returned.
        /// </summary>
        public bool SetForm(int index, int assumedFormCount, string form)
        {
            if (assumedFormCount != GetForm(index).Count) 
                return false;
            return SetForm(index, form);
        }


        #endregion

    }
}
