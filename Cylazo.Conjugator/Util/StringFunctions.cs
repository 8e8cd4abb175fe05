/*
 * Parses slash-separated commands attached to verb data, edits and filters semicolon-separated
 * form variants, and renders the results as XAML runs or HTML. AnnaKomento and AnnaVaihtoPari read
 * numeric values and "{search>replace}" pairs from a code string. ConvertResultEx uses them to
 * build a per-person pattern, which decides which variants get the EIKAY marker before
 * caller-supplied string functions run on each variant. The array overload does this for each
 * person, joins the persons with newlines and then applies whole-tense functions. ToUse, ToRuntext
 * and ToHtml later read the marker characters back to classify and style each form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cylazo.Conjugator.Model;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Util
{
    public class StringFunctions
    {
        /// <summary>
        /// Member names become CSS class names in ToHtml, and the integer values are what ToUse
        /// returns and what Form.Use is compared against.
        /// </summary>
        public enum HtmlUsage
        {
            pronoun = -1,
            normal = 0,
            orto = 1,
            irregular = 2,
            archaic = 3,
            notused = 4,
            arabic_normal = 10            
        }


        /// <summary>
        /// One string-to-string step in the per-variant and per-tense pipelines; in ConvertResultEx
        /// a step that returns null drops the variant and skips the later steps.
        /// </summary>
        public delegate string MyStringFunction(string aText);

        /// <summary>
        /// Marker characters carried inside form text; ToUse and ToRuntext test them in the order
        /// EIKAY, ARCA, VAHVA, ORTOG, and PoistaErikoismerkit strips all four.
        /// </summary>
        public static string VAHVA = "*";
        public static string ORTOG = "+";
        public static string EIKAY = "_";
        /// <summary>
        /// Separator between variants of one form; several methods split on the literal ';'
        /// character, so those splits match what is joined here only while this stays ";".
        /// </summary>
        public static string EROTIN = ";";
        public static string ARCA = "½";

        /// <summary>
        /// Returns the integer after "/"+command in "/"+code, up to the next slash: -1 if the
        /// command is absent, 0 if it is present with no number. The added slash lets the first
        /// command match and stops "y03" matching inside "xy03", but matching is by prefix, so "Y"
        /// also finds "Y03". Example: ("y03", "a/y035/b") leaves "5/b", giving 5.
        /// </summary>
        public static int AnnaKomento(string aCommand, string aCode)
        {
            aCode = "/" + aCode;
            aCommand = "/" + aCommand;
            int index = aCode.IndexOf(aCommand, StringComparison.Ordinal);
            if (index < 0)
                return -1;
            // Drops everything up to and including the command, so aCode now starts with its
            // value.
            aCode = aCode.Remove(0, index + aCommand.Length);
            index = aCode.IndexOf("/", StringComparison.Ordinal);
            if (index > -1)
            {
                aCode = aCode.Substring(0, index);
            }
            // Empty or non-numeric text throws here; catching it turns "present without a value"
            // into 0, so callers still see the command as found.
            try
            {
                return Convert.ToInt32(aCode);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads a "{search&gt;replace}" pair placed right after the command. Both outputs are
        /// reset first, so a missing command, brace or '&gt;' leaves them "". Example: ("z03",
        /// "x/z03{110&gt;011}") gives etsi "110" and vaihda "011".
        /// </summary>
        public static void AnnaVaihtoPari(string aCommand, string aCode, ref string etsi, ref string vaihda)
        {
            const string erottaja = ">";
            int index;
            etsi = "";
            vaihda = "";
            aCode = "/" + aCode;
            aCommand = "/" + aCommand;
            index = aCode.IndexOf(aCommand, StringComparison.Ordinal);
            if (index < 0)
                return;
            aCode = aCode.Remove(0, index + aCommand.Length);
            index = aCode.IndexOf("}", StringComparison.Ordinal);
            if (index < 0)
                return;
            // Starting at 1 skips the character right after the command, taken to be the opening
            // brace; the length stops before the closing one.
            aCode = aCode.Substring(1, index-1);
            index = aCode.IndexOf(erottaja, StringComparison.Ordinal);
            if (index < 0)
                return;
            etsi = aCode.Substring(0, index);
            vaihda = aCode.Substring(index + 1, aCode.Length - index - 1);
        }

        /// <summary>
        /// Replaces only the last occurrence of aSearch; an empty search appends aReplace instead.
        /// Example: ("aba", "a", "x") gives "abx". Any exception returns the text unchanged.
        /// </summary>
        public static String Korvaa(string aText, string aSearch, string aReplace)
        {
            if (string.IsNullOrEmpty(aSearch))
            {
                return aText + aReplace;
            }
            int index = aText.LastIndexOf(aSearch, StringComparison.Ordinal);
            try
            {
                return index < 0 ? aText : aText.Remove(index, aSearch.Length).Insert(index, aReplace);
            }
            catch
            {
                return aText;
            }
            
        }

        /// <summary>
        /// Each variant gets its own last occurrence replaced, e.g. ("ab;cb", "b", "x") gives
        /// "ax;cx".
        /// </summary>
        public static string KorvaaMonta(string aText, string aSearch, string aReplace)
        {
            string[] values = aText.Split(';');
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Korvaa(values[i], aSearch, aReplace);
            }
            return string.Join(EROTIN, values);
        }

        /// <summary>
        /// When the command is missing, the ref outputs keep whatever the caller passed in.
        /// </summary>
        public static Boolean VaihtoK(string aCommand, string aCode, ref string etsi, ref string vaihda)
        {
            Boolean loytyco = AnnaKomento(aCommand, aCode) > -1;
            if (loytyco)
                AnnaVaihtoPari(aCommand, aCode, ref etsi, ref vaihda);
            return loytyco;
        }

        /// <summary>
        /// Returns the whole text when aCount exceeds its length.
        /// </summary>
        public static String Right(string aText, int aCount)
        {
            return aCount > aText.Length ? aText : aText.Substring(aText.Length - aCount, aCount);
        }


        public static string PoistaErikoismerkit(string aString)
        {
            string temp = aString;
            temp = temp.Replace(VAHVA, "");
            temp = temp.Replace(EIKAY, "");
            temp = temp.Replace(ORTOG, "");
            temp = temp.Replace(ARCA, "");
            return temp;
        }

        /// <summary>
        /// Fifteen person slots; a '1' at position aPerson-1 means the person is used, a '0' that
        /// its variants get the EIKAY marker.
        /// </summary>
        static string allPersonsUsed = new string('1', 15), noPersonsUsed = new string('0', 15);
        public static string ConvertResultEx(String aText, String aCode, String aExtraInfo, int aTense, int aPerson = 1, List<MyStringFunction> taivtapaFunctions = null, Boolean checkImpersonal=false, String mask = null)
        {
            if (aText == null)
                return null;
            var areas = aText.Split(new[] { EROTIN }, StringSplitOptions.None);
            string etsi = "", vaihda = "";
            string kuvio = allPersonsUsed;
            // Pattern precedence: "y"+tense blanks all persons; a "z"+tense pair then overrides it
            // with its replace part; any "Y" command without "Y"+tense blanks again. At each step
            // the extra info is checked before the code. Example: tense 3 looks for "y03", "z03"
            // and "Y03".
            if (AnnaKomento("y" + aTense.ToString("00"), aExtraInfo) > -1)
            {
                kuvio = noPersonsUsed;
            }
            else
            {
                if (AnnaKomento("y" + aTense.ToString("00"), aCode) > -1)
                {
                    kuvio = noPersonsUsed;
                }
            }

            if (VaihtoK("z" + aTense.ToString("00"), aExtraInfo, ref etsi, ref vaihda))
            {
                kuvio = vaihda;
            }
            else
            {
                if (VaihtoK("z" + aTense.ToString("00"), aCode, ref etsi, ref vaihda))
                {
                    kuvio = vaihda;
                }
            }
            // If the extra info has any "Y" command, the code's "Y" commands are not consulted.
            if (AnnaKomento("Y", aExtraInfo) > -1)
            {
                if (AnnaKomento("Y" + aTense.ToString("00"), aExtraInfo) == -1)
                    kuvio = noPersonsUsed;
            }
            else
            if ((AnnaKomento("Y", aCode) > -1) && AnnaKomento("Y" + aTense.ToString("00"), aCode) == -1)
            {
                kuvio = noPersonsUsed;
            }

            // Keeps only index 2, e.g. "111111111111111" becomes "001000000000000".
            if (checkImpersonal && (IsImpersonal(aCode, aExtraInfo)))
            {
                var v = kuvio.ToCharArray();
                for (int i = 0; i < v.Length; i++)
                {
                    if (i != 2) v[i] = '0';
                }
                kuvio = new String(v);
            }
            // Keeps indices 2, 5, 8, 11 and 14. It runs after the impersonal step, so a verb with
            // both commands keeps at most index 2.
            if (checkImpersonal && (IsUnipersonal(aCode, aExtraInfo)))
            {
                var v = kuvio.ToCharArray();
                for (int i = 0; i < v.Length; i++)
                {
                    if (i % 3 != 2) v[i] = '0';
                }
                kuvio = new String(v);
            }

            // A caller's mask replaces whatever the commands produced.
            if (!string.IsNullOrEmpty(mask))
            {
                kuvio = mask;
            }
            // aPerson is 1-based: person 1 reads the first pattern character.
            Boolean pitkulinen = kuvio.Substring(aPerson - 1, 1) == "0";
            
            for (int i = 0; i < areas.Length; i++)
            {
                // Empty variants, e.g. from a trailing ";", become null so they are neither
                // processed nor joined.
                if (areas[i] == "")
                {
                    areas[i] = null;
                }
                if (areas[i] != null)
                {
                    if (pitkulinen)
                        areas[i] = areas[i] + EIKAY;
                    if (areas[i] != null)
                    {
                        if (taivtapaFunctions != null)
                        {
                            foreach (var myStringFunction in taivtapaFunctions)
                            {
                                areas[i] = myStringFunction(areas[i]);
                                if (areas[i] == null) break;
                            }
                        }
                    }
                }
            }

            var retval = new List<string>();
            for (int i = 0; i < areas.Length; i++)
            {
                if (areas[i] != null)
                    retval.Add(areas[i]);
            }

            // The output separator carries a space after EROTIN.
            return string.Join(EROTIN + " ", retval);
        }

        /// <summary>
        /// Skips leading null entries, converts each remaining text with checkImpersonal on, joins
        /// the persons with newlines, then lets tenseFunctions transform the whole block in order.
        /// </summary>
        public static string ConvertResultEx(String[] aTexts, String code, String aExtraInfo, int aTense, List<MyStringFunction> tenseFunctions = null, List<MyStringFunction> taivtapaFunctions = null,String mask = null)
        {
            int pi = 0;
            while(aTexts[pi]==null) pi++;
            var newTexts = new string[aTexts.Length-pi];
            Array.Copy(aTexts, pi, newTexts, 0, aTexts.Length - pi);
            // The person number passed on is i+pi: with no leading nulls the first text is person
            // 1, and with two leading nulls it is person 2.
            if (pi == 0) pi++;
            for (int i = 0; i < newTexts.Length; i++)
            {
                newTexts[i] = ConvertResultEx(newTexts[i], code, aExtraInfo, aTense, i + pi, taivtapaFunctions, true, mask);
            }
            // string.Join writes a null entry as empty, so a person whose variants all vanished
            // still leaves its line.
            var result = string.Join("\n", newTexts);
            if (tenseFunctions != null)
            {
                foreach (var stringFunction in tenseFunctions)
                {
                    result = stringFunction(result);
                }
            }
            return result;
        }

        /// <summary>
        /// Drops variants that contain ARCA, e.g. "a;b½" gives "a"; returns null for empty input or
        /// when every variant is dropped.
        /// </summary>
        static string RemoveArchaicForms(string form)
        {
            if (String.IsNullOrEmpty(form))
                return null;
            var areas = form.Split(';').Where(t => !t.Contains(ARCA)).ToList();
            if (areas.Count == 0)
                return null;
            return string.Join(EROTIN, areas);
        }
        /// <summary>
        /// Replaces the entries in place, so the caller's array changes.
        /// </summary>
        public static void RemoveArchaicForms(string[] forms)
        {
            for (int i = 0; i < forms.Length; i++)
            {
                forms[i] = RemoveArchaicForms(forms[i]);
            }
        }

        /// <summary>
        /// Returns the 1-based slash segment but never the last one: for "a/b/c", 1 gives "a", 2
        /// gives "b" and 3 gives "", matching AnnaPersoonaLkm's count of 2.
        /// </summary>
        public static string AnnaPersoona(string aText, int index)
        {
            var items = aText.Split('/');
            if (index < 1)
                return "";
            if (index > items.Length - 1)
                return "";
            return items[index - 1];
        }
        /// <summary>
        /// Out-of-range indices give "".
        /// </summary>
        public static string Taiv_Tapa(string aText, int index)
        {
            var items = aText.Split(';');
            index--;
            if (index >= 0 && index < items.Length) return items[index];
            return "";

        }
        public static int AnnaPersoonaLkm(string aText)
        {
            var items = aText.Split('/');
            return items.Length - 1;
        }

        /// <summary>
        /// Prefix matching means any command starting with "I", in either string, counts.
        /// </summary>
        static Boolean IsImpersonal(string aCode, string aLisa)
        {
            return (AnnaKomento("I", aCode) > -1) || (AnnaKomento("I", aLisa) > -1);
        }
        static Boolean IsUnipersonal(string aCode, string aLisa)
        {
            return (AnnaKomento("U", aCode) > -1) || (AnnaKomento("U", aLisa) > -1);
        }




        /// <summary>
        /// The marker checks run in priority order, so a form with several markers gets the first
        /// match. The numbers returned are HtmlUsage values.
        /// </summary>
        public static int ToUse(string aText)
        {
            // Because EIKAY is tested first, a form that ConvertResultEx marked as unused counts
            // as notused even if it also has an archaic or irregular marker.
            int ret = (int)HtmlUsage.normal;
            if (aText.Contains(EIKAY))
            {
                ret = (int)HtmlUsage.notused;
            }
            else if (aText.Contains(ARCA))
            {
                ret = (int)HtmlUsage.archaic;
            }
            else if (aText.Contains(VAHVA))
            {
                ret = (int)HtmlUsage.irregular;
            }
            else if (aText.Contains(ORTOG))
            {
                ret = (int)HtmlUsage.orto;
            }
            return ret;
        }


        /// <summary>
        /// Picks a colour by the same marker priority as ToUse, escapes angle brackets, and wraps
        /// marked text in a XAML Run; unmarked text comes back escaped but unwrapped. The markers
        /// stay in the text.
        /// </summary>
        public static string ToRuntext(string aText)
        {
            var color = "";
            if (aText.Contains(EIKAY))
            {
                color = "Gray"; 
            }
            else if (aText.Contains(ARCA))
            {
                color = "Magenta";
            }
            else if (aText.Contains(VAHVA))
            {
                color = "Red";
            }
            else if (aText.Contains(ORTOG))
            {
                color = "DodgerBlue";
            }
            aText = aText.Replace("<", "&lt;").Replace(">", "&gt;");
            if (color == "")
            {
                return aText;
            }
            return "<Run Text=\"" + aText + "\" Foreground=\"" + color + "\"/>";
        }


        /// <summary>
        /// Pairs with the newline-joined output of the array ConvertResultEx, turning each person
        /// line into a XAML line break.
        /// </summary>
        public static string LinefeedToXaml(string aText)
        {
            return aText.Replace("\n", "<LineBreak/>");
        }

        /// <summary>
        /// Turns inline "#name#...##" tags, where name is an HtmlUsage member, into spans of that
        /// class, then wraps everything in a span classed by usage. Example: ("#irregular#x##", 0)
        /// gives &lt;span class="normal"&gt;&lt;span
        /// class="irregular"&gt;x&lt;/span&gt;&lt;/span&gt;. A usage with no enum member gives its
        /// number as the class.
        /// </summary>
        public static string ToHtml(string verb, int usage)
        {
            if (!string.IsNullOrEmpty(verb) && verb.Contains("#"))
            {
                foreach (HtmlUsage value in Enum.GetValues(typeof(HtmlUsage)))
                {
                    verb = verb.Replace(string.Format("#{0}#", value), string.Format("<span class=\"{0}\">", value));
                }
                verb = verb.Replace("##", "</span>");
            }
            var htmlUsage = ((HtmlUsage)usage).ToString();
            return String.Format("<span class=\"{0}\">{1}</span>", htmlUsage, verb);
        }


        public static string ToHtml(List<Form> forms, LanguageSettings options)
        {
            // Each Id keeps its first non-empty pronoun, while all displayable verb forms of that
            // Id are joined with "; ".
            var pronouns = new Dictionary<int, string>();
            var verbs = new Dictionary<int, string>();
            foreach (var f in forms)
            {
                if (!string.IsNullOrEmpty(f.Pronoun))
                {
                    if (!pronouns.ContainsKey(f.Id))
                        pronouns[f.Id] = ToHtml(f.Pronoun, (int)HtmlUsage.pronoun);
                }
                if (!string.IsNullOrEmpty(f.Form_))
                {
                    // Archaic and unused forms are shown only when their option is on.
                    // Forms sharing an Id are joined into one cell.
                    if ((options.ShowArchaic || f.Use != (int)HtmlUsage.archaic) && (options.ShowHypothetical || f.Use != (int)HtmlUsage.notused))
                    {
                        if (verbs.ContainsKey(f.Id))
                        {
                            verbs[f.Id] += EROTIN + " " + ToHtml(f.Form_,f.Use);
                        }
                        else
                        {
                            verbs.Add(f.Id, ToHtml(f.Form_,f.Use));
                        }
                    }
                }
            }
            // If there is exactly one verb cell and no pronouns, it is returned bare with <br>.
            // Otherwise each verb Id gets a table row, with a pronoun column only when some
            // pronoun exists. A pronoun whose Id has no verb is never output.
            if (verbs.Count == 0) return "";
            if ((verbs.Count == 1) && (pronouns.Count == 0)) return String.Join("", verbs.Values) + "<br>";

            var sb = new StringBuilder();
            sb.AppendLine("<table class=\"verbtense\">");
            foreach (var kvp in verbs)
            {
                sb.Append("<tr>");
                if (pronouns.Count > 0)
                {
                    sb.Append(pronouns.ContainsKey(kvp.Key)
                        ? "<td>" + pronouns[kvp.Key] + "</td>"
                        : "<td></td>");
                }
                sb.Append("<td>" + kvp.Value + "</td>");
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
            return sb.ToString();
        }

    }
}
