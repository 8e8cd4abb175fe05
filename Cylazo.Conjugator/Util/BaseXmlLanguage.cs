/*
 * Loads one language's XML definition into a BaseXmlData, builds a transducer and two
 * transliterators from it, and writes an HTML template and extended information into the shared
 * LanguageInfo entry for that language. SetVerb looks a verb up, wraps it in the ConjugatedVerb
 * kept in Sana, and registers one lazy conjugation per template tense and per extra column.
 * ConjugateTense runs the numbered commands of the verb's code to build the forms, and AddTense
 * stores them. The template's marker numbers and the Conjugations keys use the same offsets of
 * 1000, 2000 and 3000, so GetHtml and SetVerb must agree on which columns exist. Settings live in
 * one static field shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Cylazo.Conjugator.Model;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;
using Cylazo.LanguageUtils.Model.Languages;
using Cylazo.LanguageUtils.Transliteration;
using Cylazo.Resources;
using Cylazo.Utils;
using Cylazo.Utils.Model;

namespace Cylazo.Conjugator.Util
{
    public class BaseXmlLanguage
    {
        /// <summary>
        /// Static, so settings given to any instance through SetOptions apply to all instances.
        /// </summary>
        private static LanguageSettings _languageSettings;

        /// <summary>
        /// Builds only the data and the transducer; Language and both transliterators stay unset,
        /// and nothing is written to LanguageInfo.
        /// </summary>
        public BaseXmlLanguage(XmlNode node)
        {
            Data = new BaseXmlData(node);
            // The transducer reads XmlData.Groups, so Data has to be assigned first.
            Transducer = new Transducer(XmlData.Groups);
        }

        public BaseXmlLanguage(CylazoLanguages language, string xml, int index)
        {
            Data = new BaseXmlData(xml, index);
            
            Language = language;

            Transducer = new Transducer(XmlData.Groups);
            
            // Both transliterators are built before GetHtml runs, because GetHtml asks each one
            // whether it has items to decide which columns exist.
            Transliterator = new Generic(XmlData.ImeDictionary, XmlData.ImeProcessor);
            NativeTransliterator = new Generic(XmlData.NativeImeDictionary, XmlData.NativeImeProcessor);

            // Writes into the entry for Language in the shared LanguageInfo.Info table, which must
            // already hold that key.
            LanguageInfo.Info[Language].TemplateHtml = GetHtml();
            // Any exception while reading the extended information is swallowed, so a malformed
            // info block leaves ExtendedInformation unassigned while the template is still kept.
            try
            {
                LanguageInfo.Info[Language].ExtendedInformation = GetExtendedInformation();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// When no settings were set, each read returns a new default LanguageSettings, so changes
        /// made to that object are not kept.
        /// </summary>
        public static LanguageSettings Options { get { return _languageSettings ?? new LanguageSettings(); }}

        public void SetOptions(LanguageSettings options)
        {
            _languageSettings = options;
        }

        /// <summary>
        /// Gets the Transliterator of the language. Replaces native with roman letters.
        /// </summary>
        /// <value>The transliterator.</value>
        public ITransliterator Transliterator { get; private set; }

        /// <summary>
        /// Gets the native transliterator.
        /// </summary>
        /// <value>The native transliterator.</value>
        public ITransliterator NativeTransliterator { get; private set; }
        
        #region Setup

        /// <summary>
        /// Reads optional blocks under the language node; a missing block leaves its field unset,
        /// except Family, which becomes null, and SampleVerbs, which is always filled.
        /// </summary>
        private ExtendedInformation GetExtendedInformation()
        {
            var info = new ExtendedInformation();
            var verbsNode = XmlData.LanguageNode.SelectSingleNode("words/verbs");
            if (verbsNode != null)
            {
                // With no heuristic attribute, editing is disabled when the file is not marked
                // heuristic; with the attribute, only the exact value "no" disables it.
                var attr = verbsNode.Attributes?["heuristic"]?.InnerText;
                if (attr == null)
                    info.DisableVerbEdit = XmlData.FileIsHeuristic == false;
                else
                    info.DisableVerbEdit = (attr == "no"); 
            }

            var extraInfo = XmlData.LanguageNode.SelectSingleNode("info/extrainfo");
            if (extraInfo != null)
            {
                info.ExtraInfo = new Dictionary<string, string>();
                foreach (XmlNode xmlNode in extraInfo.ChildNodes)
                {
                    // Children without a name attribute are skipped; a repeated name keeps the
                    // last text.
                    var name = xmlNode.Attributes?["name"]?.InnerText;
                    if (name != null)
                    {
                        info.ExtraInfo[name] = xmlNode.InnerText;
                    }
                }
            }

            var books = XmlData.LanguageNode.SelectSingleNode("info/books");
            if (books != null)
            {
                info.Books = new List<Book>();
                foreach (XmlNode xmlNode in books.ChildNodes)
                {
                    var book = new Book
                    {
                        Title = xmlNode.InnerText,
                        Author = xmlNode.Attributes?["author"]?.InnerText,
                        Publisher = xmlNode.Attributes?["publisher"]?.InnerText,
                        Edition = xmlNode.Attributes?["edition"]?.InnerText,
                        Printplace = xmlNode.Attributes?["printplace"]?.InnerText,
                        PrintYear = xmlNode.Attributes?["printyear"]?.InnerText,
                        Serie = xmlNode.Attributes?["serie"]?.InnerText
                    };
                    book.Id = xmlNode.Attributes?["id"]?.InnerText;
                    info.Books.Add(book);
                }
            }

            var ime = XmlData.LanguageNode.SelectSingleNode("ime");
            if (ime != null)
            {
                info.Ime = new Dictionary<string, string>();
                foreach (XmlNode xmlNode in ime.ChildNodes)
                {
                    var value = xmlNode.Attributes?["value"]?.InnerText;
                    var published = xmlNode.Attributes?["published"]?.InnerText;
                    if (value != null)
                    {
                        // An entry with a value is published unless its published attribute is
                        // present and not "yes"; the key is the unescaped value, so two entries
                        // unescaping to the same key keep the later text.
                        if (published == null || published == "yes")
                            info.Ime[Common.UnicodeUnescape(value)] = xmlNode.InnerText;
                    }
                }
            }

            var family = XmlData.LanguageNode.SelectSingleNode("info/family");
            info.Family = family != null ? family.InnerText : null;

            var speakers = XmlData.LanguageNode.SelectSingleNode("info/speakers");
            if (speakers != null)
            {
                // Every child with a year overwrites the previous one, so the last dated child
                // supplies both Speakers and SpeakersYear.
                foreach (XmlNode xmlNode in speakers.ChildNodes)
                {
                    var year = xmlNode.Attributes?["year"]?.InnerText;
                    if (year != null)
                    {
                        info.Speakers = xmlNode.InnerText;
                        info.SpeakersYear = year;
                    }
                }
            }
            var wherespoken = XmlData.LanguageNode.SelectSingleNode("info/wherespoken");
            if (wherespoken != null)
            {
                info.WhereSpoken = new List<string>();
                foreach (XmlNode xmlNode in wherespoken.ChildNodes)
                {
                    info.WhereSpoken.Add(xmlNode.InnerText);
                }
            }

            info.SampleVerbs = new List<string>();
            // Takes the first 50 verbs in list order and only then sorts them, so the sample is
            // not the alphabetically first 50 of the whole list.
            for (int i = 0; i < Data.VerbList.Count && i < 50; ++i)
            {
                info.SampleVerbs.Add(Data.VerbList[i]);
            }
            info.SampleVerbs.Sort();
            
            var picture = XmlData.LanguageNode.SelectSingleNode("info/picture");

            if (picture != null)
            {
                info.Images = new Dictionary<int, ImageInfo>();
                // Keys run 0, 1, 2 and so on over every child node in document order.
                int index = 0;
                foreach (XmlNode xmlNode in picture.ChildNodes)
                {
                    var imageInfo = new ImageInfo();
                    var type = xmlNode.Attributes?["type"]?.InnerText;
                    var format = xmlNode.Attributes?["format"]?.InnerText;
                    var description = xmlNode.Attributes?["description"]?.InnerText;

                    // A flag image is treated as GIF and described as "flag", whatever its own
                    // attributes say.
                    if (type == "flag")
                    {
                        format = "gif";
                        description = type;
                    }

                    // The format is lowercased and defaults to "gif" when absent.
                    imageInfo.Format = format?.ToLower() ?? "gif";
                    imageInfo.Description = description;
                    // The hex text is decoded on each GetData call, not here; any exception while
                    // decoding yields null.
                    imageInfo.GetData = () =>
                    {
                        try
                        {
                            // Uppercasing is needed because GetHexVal only maps digits and the
                            // capitals A to F.
                            return StringToByteArrayFastest(xmlNode.InnerText.ToUpper());
                        }
                        catch (Exception) { }
                        return null;
                    };
                    info.Images[index] = imageInfo;
                    index++;
                }
            }

            return info;
        }

        static byte[] StringToByteArrayFastest(string hex)
        {
            // Odd length gives null, since every byte needs two hex digits.
            if (hex.Length % 2 == 1)
                return null;

            var arr = new byte[hex.Length >> 1];

            for (int i = 0; i < hex.Length >> 1; ++i)
            {
                // Each pair becomes the high nibble shifted left by four plus the low nibble; "1F"
                // gives (1 << 4) + 15, that is 31.
                arr[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + (GetHexVal(hex[(i << 1) + 1])));
            }

            return arr;
        }

        private static int GetHexVal(char hex)
        {
            var val = (int)hex;
            // Digits lie below character code 58, so '7' (55) minus 48 gives 7; letters take off
            // 55, so 'A' (65) gives 10 and 'F' (70) gives 15.
            return val - (val < 58 ? 48 : 55);
        }

        /// <summary>
        /// Builds a table with a header row and a marker row per tense; each marker
        /// "&lt;!--conjugue=N--&gt;" carries the key under which SetVerb registers that column's
        /// conjugation, and TenseDictionary maps every such N to the tense name.
        /// </summary>
        private string GetHtml()
        {
            // Reset even when there is no tense list, so it is empty rather than stale when null
            // is returned.
            TenseDictionary = new Dictionary<int, string>();
            if (XmlData.TenseList == null)
                return null;
            var sb = new StringBuilder();
            sb.AppendLine("<table width=\"100%\">");
            foreach (var taulu in XmlData.TenseList)
            {
                // Each tense entry is tab-separated, name first and numeric id second; a
                // non-numeric id makes int.Parse throw.
                var fields = taulu.Split('\t');
                var s = fields[0];

                // One column for the plain forms plus one each for the roman transliteration, the
                // native transliteration and the NativePlus forms; with only a roman
                // transliterator, colspan is 2.
                int colspan = 1;
                if (Transliterator.HasItems())
                    colspan++;
                if (NativeTransliterator.HasItems())
                    colspan++;
                if (XmlData.NativePlus)
                    colspan++;

                sb.AppendLine( $"<tr><th colspan=\"{colspan}\">{s}</th></tr>");
                var tense = int.Parse(fields[1]);
                sb.AppendLine("<tr>");
                sb.AppendLine($"<td><!--conjugue={tense}--></td>");
                TenseDictionary[tense] = s ?? "";

                if (Transliterator.HasItems())
                {
                    // Offsets match SetVerb: tense 5 gets markers 5, 1005, 2005 and 3005 when all
                    // four columns exist.
                    sb.AppendLine($"<td><!--conjugue={tense + 1000}--></td>");
                    TenseDictionary[tense + 1000] = s ?? "";
                }
                if (NativeTransliterator.HasItems())
                {
                    sb.AppendLine($"<td><!--conjugue={tense + 2000}--></td>");
                    TenseDictionary[tense + 2000] = s ?? "";
                }
                if (XmlData.NativePlus)
                {
                    sb.AppendLine($"<td><!--conjugue={tense + 3000}--></td>");
                    TenseDictionary[tense + 3000] = s ?? "";
                }
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table>");
            return sb.ToString();
        }

        #endregion

        #region Protected Vars

        protected Transducer Transducer { get; set; }
        protected CylazoLanguages Language { get; set; }

        /// <summary>
        /// Throws when Language has no entry in LanguageInfo.Info.
        /// </summary>
        public LanguageProperty Info { get { return LanguageInfo.Info[Language]; } }
        
        /// <summary>
        /// Most members read it through XmlData, which is null when Data is not a BaseXmlData.
        /// </summary>
        public IBaseData Data { get; set; }

        /// prettier alias for Data
        public BaseXmlData XmlData { get { return Data as BaseXmlData; } }
        protected Dictionary<int, string> TenseDictionary { get; set; }

        /// <summary>
        /// Looks up the command stored under key ss in code s, returning its mask, find and replace
        /// parts through the ref arguments; the result tells whether the command exists.
        /// </summary>
        protected bool VaihtoExt(string ss, string s, ref string lisa, ref string etsi, ref string vaihda)
        {
            return XmlData.VaihtoExt(ss, s, ref lisa, ref etsi, ref vaihda);
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Korvaa the specified a text.
        /// </summary>
        /// <returns>The korvaa.</returns>
        /// <param name="aText">A text.</param>
        /// <param name="aSearch">A search.</param>
        /// <param name="aReplace">A replace.</param>
        protected string Korvaa(string aText, string aSearch, string aReplace)
        {
            return StringFunctions.Korvaa(aText, aSearch, aReplace);
        }

        public ConjugatedVerb Sana { get; set; }

        /// <summary>
        /// Returns the base helper, whose methods hand the verb back unchanged and give null for
        /// transliteration.
        /// </summary>
        public IMorphoHelper MorphoHelper()
        {
            return new MorphoHelper();
        }

        /// <summary>
        /// Gets the name of the language.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get { return XmlData.LanguageNode.SelectSingleNode("info/name")?.InnerText; } }

        /// <summary>
        /// Gets the sil.
        /// </summary>
        /// <value>The sil.</value>
        public string Sil { get { return XmlData.LanguageNode.SelectSingleNode("info/code")?.InnerText; } }

        /// <summary>
        /// Position in the alphabet string, so '_' is 0, 'a' is 1 and 'z' is 26; any other
        /// character, uppercase included, gives -1.
        /// </summary>
        int ByNum(string ss)
        {
            return "_abcdefghijklmnopqrstuvwxyz".IndexOf(ss, StringComparison.Ordinal);
        }
        /// <summary>
        /// Gets unique id of the language
        /// </summary>
        /// <value>id of the language.</value>
        public int Id
        {
            get
            {
                if (string.IsNullOrEmpty(Sil))
                    return -1;
                // Reads the code as a base-27 number of 3 to 5 digits, so "abc" gives 1*729 + 2*27
                // + 3 = 786; codes of other lengths give -1.
                var len = "_abcdefghijklmnopqrstuvwxyz".Length;
                switch (Sil.Length)
                {
                    case 3: return ByNum(Sil.Substring(0, 1)) * len * len + ByNum(Sil.Substring(1, 1)) * len + ByNum(Sil.Substring(2, 1));
                    case 4: return ByNum(Sil.Substring(0, 1)) * len * len * len + ByNum(Sil.Substring(1, 1)) * len * len + ByNum(Sil.Substring(2, 1)) * len + ByNum(Sil.Substring(3, 1));
                    case 5: return ByNum(Sil.Substring(0, 1)) * len * len * len * len + ByNum(Sil.Substring(1, 1)) * len * len * len + ByNum(Sil.Substring(2, 1)) * len * len + ByNum(Sil.Substring(3, 1)) * len + ByNum(Sil.Substring(4, 1));
                }
                return -1;
            }
        }

        /// <summary>
        /// The number of verbs.
        /// </summary>
        /// <value>The verb count.</value>
        public int? VerbCount
        {
            get { return XmlData.VerbCount; }
        }

        public DictionaryVerb GetDictionaryVerb(string verb, out bool accentsAdded)
        {
            return Data.GetDictionaryVerb(verb, out accentsAdded);
        }

        public void AddTense(long tenseId, string name, TenseType tenseType, string forms, string[] pronouns)
        {
            // Stores into the current Sana.
            AddTense(Sana, tenseId, name, tenseType, forms, pronouns);
        }

        private static void AddTense(ConjugatedVerb verb, long tenseId, string name, TenseType tenseType, string forms, string[] pronouns)
        {
            // The first tense stored under an id wins; later calls with the same id, and calls
            // whose forms are null, change nothing.
            if (verb.Tenses.ContainsKey(tenseId.ToString()))
                return;
            if (forms == null)
                return;
            verb.Tenses.Add(tenseId.ToString(), new Tense(name, tenseType, forms, pronouns, 0));
        }


        /// <summary>
        /// Converts the result.
        /// </summary>
        /// <returns>The result.</returns>
        /// <param name="aTexts">A texts.</param>
        /// <param name="code">Code.</param>
        /// <param name="aExtraInfo">A extra info.</param>
        /// <param name="aTense">A tense.</param>
        protected string ConvertResult(string[] aTexts, string code, string aExtraInfo, int aTense)
        {
            // The three trailing arguments are always passed as null.
            return StringFunctions.ConvertResultEx(aTexts, code, aExtraInfo, aTense, null, null, null);
        }

        /// <summary>
        /// Pres the process. Converts native chars to roman chars. Used by transliteration.
        /// </summary>
        /// <returns>The process.</returns>
        /// <param name="from">From.</param>
        protected string PreProcess(string from)
        {
            // Entries are tried in list order and the first whose Latin text starts the remainder
            // wins, so a longer match listed after a shorter one is never used.
            if (XmlData.PreProcess == null)
                return from;
            string r = "";
            int i = 0;
            // The walk is bounded at 50 steps; text still left after that is not added to the
            // result.
            while ((from.Length > 0) && (i < 50))
            {
                i++;

                var found = XmlData.PreProcess.FirstOrDefault(item => from.StartsWith(item.Latin));
                if (found != null)
                {
                    r += found.Roman;
                    from = from.Remove(0, found.Latin.Length);
                }
                else if (from.Length > 0)
                {
                    // A character with no entry is copied as it is.
                    r += from.Substring(0, 1);
                    from = from.Remove(0, 1);
                }
            }
            return r;
        }
        #endregion

        #region Tense conjugator method

        protected string GetCode(int index)
        {
            // A type with no code gives the empty string, and the command lookups then run against
            // it.
            if (!XmlData.Codes.ContainsKey(index))
                return "";
            return XmlData.Codes[index];
        }

        /// <summary>
        /// Looks the verb up (after PreProcess) and registers one conjugation per tense of the
        /// template, plus the transliterated columns. A verb the data does not hold gets the type
        /// of the first rule whose mask it matches (0 when none does) and Exists false. The
        /// conjugations belong to this Sana, so copies of it still fill their own tenses after
        /// the next SetVerb; each tense is conjugated once for all its columns.
        /// </summary>
        public void SetVerb(string verb)
        {
            // Both the dictionary lookup and the fallback verb use the preprocessed form.
            verb = PreProcess(verb);
            var dictionaryVerb = Data.GetDictionaryVerb(verb, out var accentsAdded);
            Sana = dictionaryVerb != null
                ? new ConjugatedVerb(dictionaryVerb) { Exists = true, AccentsAdded = accentsAdded }
                : new ConjugatedVerb(RuleType(verb), false) { Verb = verb };
            Sana.LangId = (int)Language;
            // Cleared before registering, so tenses of an earlier verb do not remain.
            Sana.ClearTenses();
            var sana = Sana;
            // Only dictionary verbs of type XmlVerb carry an IME transducer; for others null is
            // passed on.
            var imeTransducer = (dictionaryVerb as XmlVerb)?.ImeTransducer;
            foreach (var tense in XmlData.TenseList ?? new List<string>())
            {
                var fields = tense.Split('\t');
                var name = fields[0];
                var id = int.Parse(fields[1]);
                var forms = int.Parse(fields[2]);
                // Lazy, so the tense is conjugated only when one of its columns is first
                // requested.
                var conjugated = new Lazy<string>(() => ConjugateTense(sana, id, forms));
                sana.Conjugations[id] = () => AddTense(sana, id, name, TenseType.simple, conjugated.Value, null);
                // The null check keeps a transliterator left unset by the XmlNode constructor from
                // registering a column.
                if (Transliterator?.HasItems() == true)
                    sana.Conjugations[id + 1000] = () => AddTense(sana, id + 1000, name, TenseType.transliterated, EachForm(conjugated.Value, Transliterator.Transliterate), null);
                if (NativeTransliterator?.HasItems() == true)
                    sana.Conjugations[id + 2000] = () => AddTense(sana, id + 2000, name, TenseType.transliterated, EachForm(conjugated.Value, NativeTransliterator.Transliterate), null);
                // When the IME transform fails, the form is kept unchanged.
                if (XmlData.NativePlus)
                    sana.Conjugations[id + 3000] = () => AddTense(sana, id + 3000, name, TenseType.transliterated, EachForm(conjugated.Value, form => Transducer.TransformEx(imeTransducer, form, out var native) ? native : form), null);
            }
        }

        /// <summary>
        /// Rules are tab-separated mask and type, tried in list order; the first whose mask
        /// transforms the verb gives the type.
        /// </summary>
        private int RuleType(string verb)
        {
            foreach (var rule in XmlData.RuleList)
            {
                var fields = rule.Split('\t');
                if (Transducer.TransformEx(fields[0], verb, out _))
                    return int.Parse(fields[1]);
            }
            return 0;
        }

        private static string EachForm(string forms, Func<string, string> convert)
        {
            // Forms hold one line per person with alternatives separated by ';'; with an
            // uppercasing convert, "a;b\nc" comes back as "A; B\nC", each piece trimmed first.
            return forms == null ? null : string.Join("\n", forms.Split('\n').Select(line => string.Join("; ", line.Split(';').Select(f => convert(f.Trim())))));
        }

        /// <summary>
        /// Runs the tense's commands of the verb's code in their order, one string per form
        /// (person): a roottransducer (T whose mask starts with %root%) sets the root, a
        /// transducer sets the form from the verb, clear sets it, add appends to it and replace
        /// swaps its last find for the replacement. A command's mask holds one 0/1 per form; a
        /// form whose place is 0 is left alone. In the texts %root% is the latest root,
        /// %root[n]% the n-th and %section(id)% the section's item "id.form".
        /// </summary>
        protected string ConjugateTense(ConjugatedVerb verb, int tense, int forms)
        {
            // Verb.Type picks the code; verbs absent from the data carry the type found by
            // RuleType.
            var code = GetCode(verb.Type);
            var items = new string[forms];
            var roots = new List<string>();
            var root = verb.Verb;
            // Plain %root% is replaced first; then, with roots ["lav", "lavi"], "%root[1]%" gives
            // "lav" and "%root[5]%" the current root, while "%end(pres)%" for form 2 gives item
            // "pres.2" of section "end", or "" when either is absent.
            string Expand(string text, int form) => Regex.Replace(text.Replace("%root%", root), "%([^%(\\[]+)(\\[(\\d+)\\]|\\(([^)]*)\\))%", m =>
                m.Groups[3].Success ? (int.Parse(m.Groups[3].Value) <= roots.Count ? roots[int.Parse(m.Groups[3].Value) - 1] : root)
                    : XmlData.Section.TryGetValue(m.Groups[1].Value, out var section) && section.TryGetValue(m.Groups[4].Value + "." + form, out var value) ? value : "");
            // Commands are numbered from 001 upward and the loop stops at the first number with no
            // command, so a gap ends the tense.
            for (var number = 1; ; number++)
            {
                string mask = "", find = "", replace = "", command = null;
                foreach (var c in new[] { "T", "C", "A", "R" })
                {
                    // The key joins tense, letter and three-digit number, so tense 12, command 3
                    // is tried as "12T003", then with C, A and R; the first present one is used.
                    if (!VaihtoExt($"{tense}{c}{number:000}", code, ref mask, ref find, ref replace))
                        continue;
                    command = c;
                    break;
                }
                if (command == null)
                    break;
                // Root transducers are matched against the original verb, not the previous root;
                // when one fails, the root stays as it was.
                if (command == "T" && find.StartsWith("%root%"))
                {
                    if (Transducer.TransformEx(find.Substring(6), verb.Verb, out var newRoot))
                        roots.Add(root = newRoot);
                    continue;
                }
                for (var i = 0; i < forms; i++)
                {
                    // A mask shorter than forms leaves the later forms unmasked, so they are
                    // processed.
                    if (mask.Length > i && mask[i] == '0')
                        continue;
                    // A failed transform keeps the form from earlier commands; both A and R reach
                    // Korvaa, with a form not yet set treated as empty.
                    if (command == "T")
                        items[i] = Transducer.TransformEx(Expand(find, i + 1), verb.Verb, out var result) ? result : items[i];
                    else if (command == "C")
                        items[i] = Expand(replace, i + 1);
                    else
                        items[i] = Korvaa(items[i] ?? "", Expand(find, i + 1), Expand(replace, i + 1));
                }
            }
            // Null when no command set any form, which AddTense treats as no tense; otherwise the
            // forms are combined with the code and the verb's extra text.
            return items.All(item => item == null) ? null : ConvertResult(items, code, verb.Lisa ?? "", tense);
        }
        #endregion
    }
}
