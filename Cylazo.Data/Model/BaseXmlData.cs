/*
 * Loads one language's data from an embedded XML document, or from a given language node. It reads
 * the tenses, the conjugation code strings for each verb type, the verbs, the preprocessing pairs,
 * the groups, and the named sections that the codes refer to. LoadLanguageData sets the order:
 * tenses come before codes, because types that inherit codes are merged per tense. The code
 * strings use a slash-separated entry format; VaihtoExt finds entries in it, and ConcatenateAdd
 * rebuilds entries when one type extends another. The rule list and the two IME dictionaries are
 * parsed lazily when first read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model;

namespace Cylazo.Data.Model
{
    public class BaseXmlData : BaseData
    {
        public XmlNode LanguageNode { get; }
        private XmlNode FileNode { get; }

        public List<TransliterationItem> PreProcess { get; set; }
        public Dictionary<string, string> Groups { get; set; }
        public Dictionary<string, Dictionary<string, string>> Section { get; set; }
        public Dictionary<int, string> Codes { get; private set; }
        public List<string> TenseList { get; private set; }
        public int MaxCommands { get; private set; }

        /// <summary>
        /// index selects a child of the document root, and XmlNodeList returns null when index is
        /// out of range. If the resource is missing, or the node is null, the constructor returns
        /// early and leaves the verb dictionary and all collections unset.
        /// </summary>
        public BaseXmlData(string xml, int index)
        {
            AccentedVerbList = new Dictionary<string, string>();
            var currentAssembly = Assembly.GetExecutingAssembly();
            XmlDocument doc;
            var resId = "Cylazo.Data.Xml." + xml;
            using (Stream stream = currentAssembly.GetManifestResourceStream(resId))
            {
                if (stream == null)
                {
                    return;
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    doc = new XmlDocument();
                    doc.Load(reader);
                }
            }
            LanguageNode = doc.DocumentElement?.ChildNodes[index];

            // Only this constructor sets FileNode, so FileIsHeuristic is always null for an object
            // built from a bare language node.
            FileNode = doc.DocumentElement?.SelectSingleNode("file");

            if (LanguageNode == null)
            {
                return;
            }
            LoadLanguageData();
        }

        /// <summary>
        /// AccentedVerbList is not set here, so GetDictionaryVerb finds only exact spellings for
        /// objects built this way.
        /// </summary>
        public BaseXmlData(XmlNode languageNode)
        {
            LanguageNode = languageNode;
            LoadLanguageData();
        }

        /// <summary>
        /// Returns null when there is no file node or no heuristic attribute. Any other value
        /// counts as true except the exact, case-sensitive "no"; for example, "No" gives true.
        /// </summary>
        public bool? FileIsHeuristic
        {
            get
            {
                if (FileNode == null)
                {
                    return null;
                }
                var heuristicValue = FileNode.Attributes?["heuristic"]?.InnerText;
                if (heuristicValue == null)
                {
                    return null;
                }
                return (heuristicValue != "no");
            }
        }

        public XmlNode NodeVerbs => LanguageNode.SelectSingleNode("words/verbs/items");

        public int? VerbCount => NodeVerbs?.ChildNodes.Count;

        /// <summary>
        /// Each tense becomes a tab-separated row of Data, Id, Forms, Indent and Type, ending in a
        /// tab. ConcatenateAdd reads field 1 as the tense id, so the field order must stay as it
        /// is.
        /// </summary>
        private void LoadTenses()
        {
            TenseList = new List<string>();
            var tenseNode = LanguageNode.SelectSingleNode("words/verbs/tenses");
            if (tenseNode != null)
            {
                foreach (XmlNode node in tenseNode.ChildNodes)
                {
                    var tense = new XmlTense(node);
                    TenseList.Add(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t", tense.Data, tense.Id, tense.Forms, tense.Indent, tense.Type));
                }
            }
        }

        private List<string> _ruleList;
        /// <summary>
        /// Cached on first read, even when empty. Each rule becomes a tab-separated row of Data,
        /// Resulttype, Replace, Setvariable, Id and Private, with no trailing tab.
        /// </summary>
        public List<string> RuleList
        {
            get
            {
                if (_ruleList == null)
                {
                    _ruleList = new List<string>();
                    var ruleNode = LanguageNode.SelectSingleNode("words/verbs/rules/check");
                    if (ruleNode != null)
                    {
                        foreach (XmlNode node in ruleNode.ChildNodes)
                        {
                            var rule = new XmlRule(node);
                            _ruleList.Add(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", rule.Data, rule.Resulttype, rule.Replace, rule.Setvariable, rule.Id, rule.Private));
                        }
                    }
                }
                return _ruleList;
            }
        }

        private List<TransliterationItemForXml> _imeDictionary;
        /// <summary>
        /// ImeProcessor is set as a side effect of the first read of this property, so it stays
        /// null until ImeDictionary has been read. Only children with a value attribute are kept,
        /// each paired with its unescaped value.
        /// </summary>
        public List<TransliterationItemForXml> ImeDictionary
        {
            get 
            {
                if (_imeDictionary == null)
                {
                    _imeDictionary = new List<TransliterationItemForXml>();

                    var imeNode = LanguageNode.SelectSingleNode("ime");
                    if (imeNode != null)
                    {
                        SetImeProcessor(imeNode);
                        foreach (XmlNode node in imeNode.ChildNodes)
                        {
                            if (node.Attributes?["value"] != null)
                            {
                                var xml = node.Attributes["value"].Value;
                                xml = Common.UnicodeUnescape(xml);
                                var item = new TransliterationItemForXml(node.InnerText, xml);
                                _imeDictionary.Add(item);
                            }
                        }
                    }
                }
                return _imeDictionary;
            }
            
        }

        public ITransliterator ImeProcessor { get; private set; }

        private void SetImeProcessor(XmlNode nodeIme)
        {
            if (nodeIme.Attributes?["processor"] == null)
            {
                return;
            }
            var schemaValue = nodeIme.Attributes["processor"].Value;

            ImeProcessor = Transliterator.Get(schemaValue);
        }

        private List<TransliterationItemForXml> _nativeImeDictionary;
        /// <summary>
        /// Works like ImeDictionary, but reads the imenative node, and sets NativeImeProcessor only
        /// on the first read.
        /// </summary>
        public List<TransliterationItemForXml> NativeImeDictionary
        {
            get
            {
                if (_nativeImeDictionary == null)
                {
                    _nativeImeDictionary = new List<TransliterationItemForXml>();
                    var imeNode = LanguageNode.SelectSingleNode("imenative");
                    if (imeNode != null)
                    {
                        SetNativeImeProcessor(imeNode);
                        foreach (XmlNode node in imeNode.ChildNodes)
                        {
                            if (node.Attributes?["value"] != null)
                            {
                                var xml = node.Attributes["value"].Value;
                                xml = Common.UnicodeUnescape(xml);
                                var item = new TransliterationItemForXml(node.InnerText, xml);
                                _nativeImeDictionary.Add(item);
                            }
                        }
                    }
                }
                return _nativeImeDictionary;
            }

        }

        public ITransliterator NativeImeProcessor { get; private set; }

        private void SetNativeImeProcessor(XmlNode nodeIme)
        {
            if (nodeIme.Attributes?["processor"] == null)
            {
                return;
            }
            var schemaValue = nodeIme.Attributes["processor"].Value;
            NativeImeProcessor = Transliterator.Get(schemaValue);
        }

        /// <summary>
        /// True when at least one verb has a non-empty ImeTransducer.
        /// </summary>
        public bool NativePlus { get; private set; }

        /// <summary>
        /// Searches the slash-separated list s for the entry whose name is ss followed by '{' or
        /// '['; the '{' form is tried first. It returns the entry's bracket part in lisa, and its
        /// brace part split at '&gt;' into etsi and vaihda. The result is false when no entry
        /// matches or the entry has no brace part; in that second case lisa may already have been
        /// changed.
        /// </summary>
        public bool VaihtoExt(string ss,string s, ref string lisa, ref string etsi, ref string vaihda)
        {
            // Wrapping s in slashes lets the first and last entries match too. It also prevents a
            // partial match: "/1T001[" cannot match inside "11T001[".
            s = "/" + s + "/";
            if (!s.Contains("/" + ss + "[") && !s.Contains("/" + ss + "{"))
            {
                return false;
            }

            var i = s.IndexOf("/" + ss + "{", StringComparison.Ordinal);
            if (i == -1)
            {
                i = s.IndexOf("/" + ss + "[", StringComparison.Ordinal);
            }
            if (i == -1)
            {
                return false;
            }

            while (s.Substring(i, 1) != "/")
            {
                i -= 1;
            }

            s = s.Remove(0, i + 1);
            s = s.Substring(0, s.IndexOf('/'));
            string tmp;
            lisa = Common.ExtractInfo(s, '[', ']', out tmp) ? tmp : "";

            string v;
            if (!Common.ExtractInfo(s, '{', '}', out v))
            {
                return false;
            }
            // Only the text between the first and second '>' goes into vaihda. Without a '>',
            // vaihda is empty and the whole brace text goes into etsi.
            etsi = v.Split('>')[0];
            vaihda = (v.Contains(">")) ? v.Split('>')[1] : "";

            return true;
        }

        /// <summary>
        /// For each tense id, this first copies the entries of s1 numbered 001, 002 and so on,
        /// stopping at the first missing number. It then appends the entries of s2 the same way,
        /// renumbering them all in one run k. For example, two entries for tense 1 in s1 and one in
        /// s2 become 1x001, 1x002 and 1x003. When addCommand is "C", each C entry in s2 discards
        /// what has been collected for that tense and restarts the numbering at 001.
        /// </summary>
        private string ConcatenateAdd(string s1, string s2, string addCommand)
        {
            var sR = new Dictionary<int, string>();
            foreach (var tense in TenseList)
            {
                var tenseAttrs = tense.Split('\t');
                var j = int.Parse(tenseAttrs[1]);
                var k = 0;
                var l = 0;
                string lisa, etsi, vaihda;
                string c;
                do
                {
                    l += 1;
                    etsi = "";
                    vaihda = "";
                    lisa = "";
                    c = "";
                    var command = new List<string>();
                    
                    command.Add("T");
                    command.Add("C");
                    command.Add("A");
                    command.Add("R");
                    foreach (var s in command)
                    {
                        // For each number the command letters are tried in the order T, C, A, R,
                        // and the first letter that matches wins. A gap in the numbering, such as
                        // 001 followed by 003, ends the scan, so later entries are dropped.
                        if (!VaihtoExt(string.Format("{0}{1}{2:000}", j, s, l), s1, ref lisa, ref etsi, ref vaihda))
                            continue;
                        c = s;
                        break;
                    }
                    if (c != "")
                    {
                        k += 1;
                        if (!sR.ContainsKey(j))
                            sR[j] = "";
                        // T entries are written without the '>' replacement part, and all other
                        // commands keep it.
                        sR[j] += (c == "T") ? string.Format("{0}{1}{2:000}[{3}]{{{4}}}/", j, c, k, lisa, etsi) : string.Format("{0}{1}{2:000}[{3}]{{{4}>{5}}}/", j, c, k, lisa, etsi, vaihda);
                    }

                } while (c != "");
                l = 0;
                do
                {
                    l += 1;

                    string lisa2 = "";
                    string etsi2 = "";
                    string vaihda2 = "";
                    c = "";
                    var command = new List<string>();
                    command.Add("T");
                    command.Add("C");
                    command.Add("A");
                    command.Add("R");
                    foreach (var s in command)
                    {
                        if (!VaihtoExt(string.Format("{0}{1}{2:000}", j, s, l),s2, ref lisa2, ref etsi2, ref vaihda2))
                            continue;
                        c = s;
                        break;
                    }
                    if (c != "")
                    {
                        if (addCommand == "C" && c == "C")
                        {
                            k = 0;
                            sR[j] = "";
                        }
                        k += 1;
                        if (!sR.ContainsKey(j))
                            sR[j] = "";
                        sR[j] += (c == "T") ? string.Format("{0}{1}{2:000}[{3}]{{{4}}}/", j, c, k, lisa2, etsi2) : string.Format("{0}{1}{2:000}[{3}]{{{4}>{5}}}/", j, c, k, lisa2, etsi2, vaihda2);
                    }

                } while (c != "");
                // MaxCommands tracks the largest number of entries any tense gets, across all
                // types loaded so far.
                if (k > MaxCommands)
                {
                    MaxCommands = k;
                }
            }

            // Tenses with no entries are left out, and the others are joined in the dictionary's
            // order.
            return sR.Where(t => !string.IsNullOrEmpty(t.Value)).Aggregate("", (current, sVaihto) => current + sVaihto.Value);
        }

        /// <summary>
        /// Builds Codes, which maps each verb type to its string of entries. Each entry takes the
        /// form "{tense}{command}{number:000}[{mask}]{{{data}}}/"; tense 2, command T, number 1,
        /// mask x and data ab give "2T001[x]{ab}/". The method returns the distinct names that
        /// appear as %name(...)% in the code data, in order of first appearance, and
        /// LoadLanguageData loads one section per name.
        /// </summary>
        private List<string> LoadCodes()
        {
            Codes = new Dictionary<int, string>();

            var cAns = new Dictionary<int, string>();
            var otsikko = new List<string>();
            var codeNode = LanguageNode.SelectSingleNode("words/verbs/code");
            if (codeNode != null)
            {
                var tQ = -1;
                var typeQ = -1;
                var plus = 0;

                foreach (XmlNode node in codeNode.ChildNodes)
                {
                    var code = new XmlCode(node);
                    // The root and tab placeholders are removed first, so that they are not taken
                    // as section names. At most 20 names are read from each code.
                    string s1 = code.Data.Replace("%tab%", "").Replace("%root%", "").Replace("%root[1]%", "").Replace("%root[2]%", "");
                    for (int i2 = 0; s1.Contains("%") && i2 < 20; i2++)
                    {
                        s1 = s1.Remove(0, s1.IndexOf("%", StringComparison.Ordinal) + 1);
                        var o2 = s1.Substring(0, s1.IndexOf("(", StringComparison.Ordinal));
                        s1 = s1.Remove(0, s1.IndexOf("%", StringComparison.Ordinal) + 1);
                        if (!otsikko.Contains(o2))
                            otsikko.Add(o2);
                    }
                    if (code.Inherits == 0)
                    {
                        var s = code.Data;
                        // For A and C commands the data is prefixed with '>', so inside the braces
                        // the search part is empty and the whole data becomes the replacement
                        // part.
                        if ("AC".Contains(code.C))
                        {
                            s = ">" + s;
                        }
                        var c = code.C;
                        if (c == "Tr")
                        {
                            c = "T";
                            s = "%root%" + s;
                        }
                        if (c == "T")
                        {
                            // T data has its braces turned into parentheses, so it contains no '{'
                            // or '}' that could clash with the braces that wrap the entry.
                            s = s.Replace('{', '(').Replace('}', ')');
                        }
                        // Numbering restarts for each new tense or type, assuming codes of one tense
                        // are contiguous.
                        if (tQ != code.Tense || typeQ != code.Type)
                        {
                            tQ = code.Tense;
                            typeQ = code.Type;
                            plus = 0;
                        }
                        plus += 1;
                        if (plus > MaxCommands)
                        {
                            MaxCommands = plus;
                        }
                        var sR = string.Format("{0}{1}{2:000}[{3}]{{{4}}}/", code.Tense, c, plus, code.Mask, s);
                        Codes[code.Type] = Codes.ContainsKey(code.Type) ? Codes[code.Type] + sR : sR;
                    }
                    else
                    {
                        // Types that inherit keep only the first letter of their command and the
                        // inherited type number, and are resolved after every direct code has been
                        // read.
                        cAns[code.Type] = string.Format("{0}\t{1}", code.C, code.Inherits);
                    }
                }
                foreach (var kvp in cAns)
                {
                    var c = kvp.Value.Substring(0, 1);
                    var j = int.Parse(kvp.Value.Split('\t')[1]);
                    if ("AC".Contains(c))
                    {
                        // The inherited type must already have an entry in Codes. The merged
                        // string replaces the inheriting type's own entries; commands other than A
                        // and C are not merged here.
                        Codes[kvp.Key] = ConcatenateAdd(Codes[j], Codes.ContainsKey(kvp.Key) ? Codes[kvp.Key] : "", c);
                    }
                }
            }

            return otsikko;
        }
        /// <summary>
        /// Returns at once when there is no verbs node or it has no children, leaving TenseList,
        /// Codes, VerbDictionary, PreProcess, Groups and Section all null.
        /// </summary>
        private void LoadLanguageData()
        {
            if (VerbCount == null || VerbCount == 0)
            {
                return;
            }
            LoadTenses();
            var otsikko = LoadCodes();

            VerbDictionary = new Dictionary<string, DictionaryVerb>();
            foreach (XmlNode xmlVerb in NodeVerbs.ChildNodes)
            {
                var verb = new XmlVerb(xmlVerb);

                // Verbs are keyed by their element text, so a repeated verb replaces the earlier
                // one.
                VerbDictionary[xmlVerb.InnerText] = verb;
                if (!string.IsNullOrEmpty(verb.ImeTransducer))
                {
                    NativePlus = true;
                }
            }

            PreProcess = new List<TransliterationItem>();
            var preNode = LanguageNode.SelectSingleNode("preprocess");
            if (preNode != null)
            {
                foreach (XmlNode node in preNode.ChildNodes)
                {
                    if (node.Attributes?["value"] != null)
                    {
                        // A pair is kept when its text or its value is non-empty; a node whose
                        // value attribute is missing is skipped.
                        if (!string.IsNullOrEmpty(node.InnerText) || !string.IsNullOrEmpty(node.Attributes["value"].Value))
                        {
                            PreProcess.Add(new TransliterationItem(node.InnerText, node.Attributes["value"].Value));
                        }
                    }
                }
            }

            Groups = new Dictionary<string, string>();
            var groupNode = LanguageNode.SelectSingleNode("words/groups");
            if (groupNode != null)
            {
                foreach (XmlNode node in groupNode.ChildNodes)
                {
                    if (node.Attributes?["id"] != null)
                    {
                        // Group ids must be unique, because Dictionary.Add throws on a repeated
                        // key.
                        Groups.Add(node.Attributes["id"].Value, node.InnerText);
                    }
                }
            }

            Section = new Dictionary<string, Dictionary<string, string>>();
            foreach (var i in otsikko)
            {
                var iNode = LanguageNode.SelectSingleNode("words/" + i + "/items");
                if (iNode == null) continue;
                Section[i] = new Dictionary<string, string>();
                foreach (XmlNode node in iNode.ChildNodes)
                {
                    if (node.Attributes?["id"] == null) continue;
                    if (node.Attributes?["type"] == null) continue;
                    // Entries are keyed as id and type joined by a dot, so id 3 with type a gives
                    // "3.a". A repeated key throws, and nodes missing either attribute are
                    // skipped.
                    Section[i].Add(node.Attributes["id"].Value + "." + node.Attributes["type"].Value, Common.UnicodeUnescape(node.InnerText));
                }
            }
        }
    }
}
