using System;
using System.Text;
using System.Collections.Generic;
using Cylazo.AdditionalData.Model;
using Cylazo.Data.Model;
using Newtonsoft.Json;

namespace Cylazo.Conjugator.Model
{
    /// <summary>
    /// A dictionary verb plus its lazily evaluated tenses; Conjugations holds actions that fill
    /// Tenses when run.
    /// </summary>
    public class ConjugatedVerb : DictionaryVerb
    {
        /// <summary>
        /// Initializes a new instance of the ConjugatedVerb class.
        /// </summary>
        public ConjugatedVerb()
        {

        }

        /// <summary>
        /// Initializes a new instance of the ConjugatedVerb class.
        /// </summary>
        public ConjugatedVerb(DictionaryVerb dictionaryVerb)
        {
            Verb = dictionaryVerb.Verb;
            // Type keeps the magnitude for pattern selection while DictionaryVerbType keeps the
            // original sign.
            Type = Math.Abs(dictionaryVerb.Type);
            DictionaryVerbType = dictionaryVerb.Type;
            Lisa = dictionaryVerb.Lisa;
        }

        /// <summary>
        /// Initializes a new instance of the ConjugatedVerb class.
        /// </summary>
        public ConjugatedVerb(int type, bool akse)
        {
            Type = type;
            Akse = akse;
        }

        /// <summary>
        /// Initializes a new instance of the ConjugatedVerb class.
        /// </summary>
        /// <param name="verb"></param>
        /// <param name="endings"></param>
        /// <param name="reflexiveEndings"></param>
        /// <param name="reflexivePrefixes"></param>
        public ConjugatedVerb(string verb, Dictionary<string, int> endings, string[] reflexiveEndings, string[] reflexivePrefixes = null)
        {
            // Verb keeps the full input, while the local verb is trimmed of reflexive parts and
            // used only to match endings.
            Verb = verb;

            if(reflexiveEndings != null)
            {
                foreach (string re in reflexiveEndings)
                {
                    // The first matching ending wins, so list longer endings before shorter ones
                    // that end the same way.
                    if (Verb.EndsWith(re))
                    {
                        Reflexive = true;
                        verb = verb.Remove(verb.Length - re.Length, re.Length);
                        break;
                    }
                }
            }

            if (reflexivePrefixes != null)
            {
                foreach (string rp in reflexivePrefixes)
                {
                    // Prefixes are tested against the untrimmed Verb, so a verb can lose both an
                    // ending and a prefix.
                    if (Verb.StartsWith(rp))
                    {
                        Reflexive = true;
                        verb = verb.Remove(0, rp.Length);
                        break;
                    }
                }
            }

            // Without an endings table Type keeps its default of 0.
            if (endings == null)
            {
                return;
            }

            // Dictionary order decides which ending matches first; after reflexive removal an
            // ending "ire" on a verb like "divertire" sets Type from that entry.
            foreach (var kvp in endings)
            {
                if (verb.EndsWith(kvp.Key))
                {
                    Type = kvp.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a shallow copy of the conjugated verb.
        /// </summary>
        public ConjugatedVerb ShallowCopy()
        {
            // Collections and actions are shared with the copy, so ClearTenses on one is needed
            // before refilling it independently.
            return (ConjugatedVerb)MemberwiseClone();
        }

        /// <summary>
        /// Gets or sets list of additional verbs that are conjugated the same.
        /// </summary>
        [JsonIgnore]
        public List<string> EquallyConjugatedVerbs { get; set; }

        /// <summary>
        /// Gets or sets Italian verb suffix.
        /// </summary>
        [JsonIgnore]
        public string Vart { get; set; }

        /// <summary>
        ///  	 Italian verb type. 0 = AC41, 1 = I31, 2 = E22, 3 = A23
        /// </summary>
        [JsonIgnore]
        public int Conju { get; set; }

        /// <summary>
        /// Gets or sets some Italian verb related property.
        /// </summary>
        [JsonIgnore]
        public bool Akse { get; set; }

        /// <summary>
        /// Gets or sets Italian verb related property indicating that verb is reflexive.
        /// </summary>
        [JsonIgnore]
        public bool Reflexive { get; set; }

        /// <summary>
        /// Gets or sets Italian verb related property indicating which auxiliary(ies) to use.
        /// </summary>
        [JsonIgnore]
        public int Apuverbi { get; set; }

        /// <summary>
        /// Gets or sets Hebrew verb related property indicating which conjugation pattern to use.
        /// </summary>
        [JsonIgnore]
        public int DictionaryVerbType { get; set; }

        /// <summary>
        /// Gets or sets flag indicating whether conjugations are found.
        /// </summary>
        [JsonProperty("exists")]
        public bool Exists { get; set; }

        /// <summary>
        /// Gets or sets language id.
        /// </summary>
        [JsonProperty("langid")]
        public int LangId { get; set; }

        /// <summary>
        /// Gets or sets dictionary of all conjugated tenses.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, Tense> Tenses { get; set; }

        /// <summary>
        /// Gets or sets dictionary of filtered conjugated tenses.
        /// </summary>
        [JsonProperty("tenses")]
        public Dictionary<string, Tense> FilteredTenses
        {
            // Builds a fresh dictionary on every read, so edits to the result never reach Tenses.
            get
            {
                if (Tenses == null)
                {
                    return null;
                }

                Dictionary<string, Tense> tenses = new Dictionary<string, Tense>();

                foreach (var kvp in Tenses)
                {
                    // Duplicated and raw-HTML tenses are kept for internal use but hidden from
                    // JSON output.
                    if (kvp.Value.TenseType != TenseType.duplicated && kvp.Value.TenseType != TenseType.rawhtml)
                    {
                        tenses.Add(kvp.Key, kvp.Value);
                    }
                }

                return tenses;
            }
        }

        /// <summary>
        /// Gets or sets auxiliary verbs.
        /// </summary>
        [JsonProperty("auxiliaries")]
        public List<string> Auxiliaries { get; set; }

        /// <summary>
        /// Gets or sets examples translated to English.
        /// </summary>
        [JsonProperty("examples")]
        public List<string> Examples
        {
            get
            {
                // An empty sample list gives null, not an empty list, so the JSON holds null.
                if (SampleSentences == null || SampleSentences.Items == null || SampleSentences.Items.Count == 0)
                {
                    return null;
                }

                List<string> examples = new List<string>();
                foreach (SampleSentence item in SampleSentences.Items)
                {
                    examples.Add(item.Text);
                }

                return examples;
            }
        }

        /// <summary>
        /// Gets or sets sample sentences.
        /// </summary>
        [JsonIgnore]
        public SampleSentences SampleSentences { get; set; }

        /// <summary>
        /// Gets or sets list of actions that evaluate all or a single tense.
        /// </summary>
        [JsonIgnore]
        public Dictionary<long, Action> Conjugations { get; set; }

        /// <summary>
        /// Gets or sets flag indicating whether verb contains accents.
        /// </summary>
        [JsonIgnore]
        public bool AccentsAdded { get; set; }

        /// <summary>
        /// Gets or sets source html.
        /// </summary>
        [JsonIgnore]
        public string TemplateHtml { get; set; }

        /// <summary>
        /// Gets current object as serialized to json string.
        /// </summary>
        [JsonIgnore]
        public string AsJson
        {
            get
            {
                // Tenses are filled by running the actions, so they must run before serialising or
                // the output could be empty.
                EvaluateTenses();

                return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
            }
        }

        /// <summary>
        /// Returns conjugations as simple string
        /// </summary>
        public string AsText(TenseType tenseType, bool stripSpecialCharacters)
        {
            // Returns an empty string rather than null when nothing was conjugated.
            if (Tenses == null)
            {
                return "";
            }

            EvaluateTenses();

            StringBuilder sb = new StringBuilder();

            foreach (var kvp in Tenses)
            {
                if (kvp.Value.TenseType == tenseType)
                {
                    // One line per matching tense, written as "key:forms".
                    sb.AppendLine(kvp.Key + ":" + kvp.Value.AsText(stripSpecialCharacters));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns conjugations as string list with optional stylesheet tag added to each line.
        /// </summary>
        public List<string> AsTaggedArray(string verb, TenseType tenseType, bool stripSpecialCharacters, out Dictionary<string, string> tenseNames)
        {
            // Assigned before the null check so the out parameter is set even when null is
            // returned.
            tenseNames = new Dictionary<string, string>();

            if (Tenses == null)
            {
                return null;
            }

            EvaluateTenses();

            List<string> words = new List<string>();

            foreach (var kvp in Tenses)
            {
                if (kvp.Value.TenseType == tenseType)
                {
                    // The tense name is recorded even when it has no forms, so names and words can
                    // differ in count.
                    tenseNames[kvp.Key] = kvp.Value.Name;

                    if(kvp.Value.Forms == null)
                    {
                        continue;
                    }

                    foreach (Form w in kvp.Value.Forms)
                    {
                        if (!string.IsNullOrEmpty(w.Form_))
                        {
                            // Tab-separated verb, trimmed form and "tenseKey.formId"; tense 3 with
                            // form 2 gives "3.2".
                            words.Add(string.Format("{0}\t{1}\t{2}.{3}", verb, w.Form_.Trim(), kvp.Key, w.Id));
                        }
                    }
                }
            }

            return words;
        }

        /// <summary>
        /// Clears the tenses of the conjugated verb.
        /// </summary>
        public void ClearTenses()
        {
            // Fresh collections replace the old ones, which matters after ShallowCopy, where they
            // would otherwise be shared.
            Conjugations = new Dictionary<long, Action>();
            Tenses = new Dictionary<string, Tense>();
        }

        /// <summary>
        /// Evaluates all actions to generate tenses.
        /// </summary>
        private void EvaluateTenses()
        {
            if(Conjugations == null)
            {
                return;
            }

            foreach (var conjugation in Conjugations)
            {
                // Every action runs again on each call, so actions must tolerate being run
                // repeatedly.
                conjugation.Value();
            }
        }

        /// <summary>
        /// Evaluates action(s) to generate tense corresponding to tenseId.
        /// </summary>
        public void Evaluate(int? tenseId)
        {
            if (tenseId == null)
            {
                EvaluateTenses();
                return;
            }

            if(Conjugations == null)
            {
                return;
            }

            foreach (var conjugation in Conjugations)
            {
                // Only actions whose key equals the given tense id run; when none match, nothing
                // happens.
                if(conjugation.Key == tenseId)
                {
                    conjugation.Value();
                }
            }
        }

        /// <summary>
        /// Evaluates action(s) to generate tenses corresponding to tenses contained in ids.
        /// </summary>
        public void Evaluate(List<long> ids)
        {
            // Unlike the other overload this expects Conjugations and ids to be non-null.
            foreach (var conjugation in Conjugations)
            {
                if (ids.Contains(conjugation.Key))
                {
                    conjugation.Value();
                }
            }
        }

        /// <summary>
        /// Gets tense by id.
        /// </summary>
        public Tense TenseById(long id)
        {
            if(Conjugations == null)
            {
                return null;
            }

            // The action runs only when the tense is not yet present, so an existing tense is
            // never recomputed here.
            if (!Tenses.ContainsKey(id.ToString()) && Conjugations.ContainsKey(id))
            {
                Conjugations[id]();
            }

            // An action may run and still leave no tense under that key.
            if (!Tenses.ContainsKey(id.ToString()))
            {
                return null;
            }

            return Tenses[id.ToString()];
        }

        /// <summary>
        /// Gets tense forms by tense id and form id.
        /// </summary>
        public List<string> FormsById(long tenseId, long id, bool convertParenthesis)
        {
            Tense tense = TenseById(tenseId);

            if (tense == null)
            {
                // An unknown tense gives an empty list, never null.
                return new List<string>();
            }

            return tense.FormsById(id, convertParenthesis);
        }

        /// <summary>
        /// Returns array list of tense forms.
        /// </summary>
        public List<ConjugationId> AsArray(TenseType tenseType, bool stripSpecialCharacters)
        {
            if (Tenses == null)
            {
                return null;
            }

            EvaluateTenses();

            List<ConjugationId> formList = new List<ConjugationId>();

            foreach (var kvp in Tenses)
            {
                if (kvp.Value.TenseType == tenseType)
                {
                    foreach (ConjugationId conjugationId in kvp.Value.AsArray(stripSpecialCharacters))
                    {
                        // Ids are prefixed with the tense key, so form "2" in tense "3" becomes
                        // "3.2".
                        formList.Add(new ConjugationId(kvp.Key, conjugationId));
                    }
                }
            }

            return formList;
        }

        /// <summary>
        /// Returns string list of tense forms.
        /// </summary>
        public List<string> AsStringList(TenseType tenseType, bool stripSpecialCharacters, bool stripFormsWithSpace)
        {
            List<string> formList = new List<string>();

            var forms = AsArray(tenseType, stripSpecialCharacters);

            if (forms == null)
            {
                return formList;
            }


            foreach (var word in forms)
            {
                // With stripFormsWithSpace set, multiword forms such as auxiliary compounds are
                // dropped.
                if (!stripFormsWithSpace || !word.Text.Contains(" "))
                {
                    formList.Add(word.Text);
                }
            }

            return formList;
        }
    }
}
