/*
 * Builds a morphology table from a language's conjugator. CreateData walks the conjugator's verb
 * list and hands each verb's long-form conjugations to AddData. AddData splits each form text on
 * ';', runs each alternative through the language's entry in PreProcessFunctions, drops rejected
 * ones and files the rest under the two parts GetDifference yields. Language is shared state:
 * CreateData sets it, and AddData and ResourceFileName read it, so CreateData has to run before
 * either gives a meaningful result. CreateWebData is a separate path that gathers sorted, distinct
 * forms per verb and reports them through GotForms instead of filling the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cylazo.Conjugator.Model;
using Cylazo.Data.Model;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Morphology.Model
{
    public class MorphologyData
    {
        /// <summary>
        /// Per-language hook called once per ';'-separated alternative with the dictionary verb; it
        /// may edit Text or set Reject, and AddData uses whatever it returns.
        /// </summary>
        public delegate ConjugationId MyMorphoFunction(string verb, ConjugationId aConjugationId);

        /// <summary>
        /// Outer key is the first part GetDifference returns for a form; the MorphologyItems value
        /// keys on the second part and keeps the form ids. CreateData never clears it, so entries
        /// from earlier calls remain.
        /// </summary>
        private readonly Dictionary<string, MorphologyItems> _data = new Dictionary<string, MorphologyItems>();

        protected Dictionary<string, MorphologyItems> Data
        {
            get { return _data; }
        }
        private CylazoLanguages Language { get; set; }
        /// <summary>
        /// Languages without an entry get their forms stored unchanged.
        /// </summary>
        private Dictionary<CylazoLanguages, MyMorphoFunction> PreProcessFunctions { get; set; }

        /// <summary>
        /// CreateWebData raises this once per verb whose form array is not null.
        /// </summary>
        public event EventHandler<VerbAndForms> GotForms;

        public MorphologyData()
        {
            // Dictionary.Add throws on a repeated key, so each language can appear only once here.
            PreProcessFunctions = new Dictionary<CylazoLanguages, MyMorphoFunction>();
            PreProcessFunctions.Add(CylazoLanguages.Occitan, Occitan);
            PreProcessFunctions.Add(CylazoLanguages.Latin, Latin);
            PreProcessFunctions.Add(CylazoLanguages.Finnish, Finnish);
            PreProcessFunctions.Add(CylazoLanguages.Setu, Setu);
            PreProcessFunctions.Add(CylazoLanguages.German, German);
            // German2000 reuses the German function rather than having its own.
            PreProcessFunctions.Add(CylazoLanguages.German2000, German);
            PreProcessFunctions.Add(CylazoLanguages.English, English);
            PreProcessFunctions.Add(CylazoLanguages.Swedish, Swedish);
            PreProcessFunctions.Add(CylazoLanguages.OldEnglish, OldEnglish);
            PreProcessFunctions.Add(CylazoLanguages.MiddleEnglish, MiddleEnglish);
            PreProcessFunctions.Add(CylazoLanguages.Dutch, Dutch);
            PreProcessFunctions.Add(CylazoLanguages.MiddleHighGerman, MiddleHighGerman);
            PreProcessFunctions.Add(CylazoLanguages.Turkish, Turkish);
            PreProcessFunctions.Add(CylazoLanguages.Japanese, Japanese);
            PreProcessFunctions.Add(CylazoLanguages.Afrikaans, Afrikaans);
            PreProcessFunctions.Add(CylazoLanguages.Yiddish, Yiddish);
            PreProcessFunctions.Add(CylazoLanguages.Plautdietsch, Plautdietsch);
            // These four languages share one generic rule: reject forms containing a space, strip
            // '?' from the rest.
            PreProcessFunctions.Add(CylazoLanguages.Armenian, RejectFormsWithSpace);
            PreProcessFunctions.Add(CylazoLanguages.IcelandicModern, RejectFormsWithSpace);
            PreProcessFunctions.Add(CylazoLanguages.PortugueseBrazilian, RejectFormsWithSpace);
            PreProcessFunctions.Add(CylazoLanguages.CorsicanCismontane, RejectFormsWithSpace);
        }

        private void AddData(string verb, List<ConjugationId> forms)
        {
            foreach (var form in forms)
            {
                // Text goes through MuutaSulkeet before splitting, so any alternatives it produces
                // are split and handled one by one below.
                var text = form.Text.MuutaSulkeet(true);
                foreach (var f in text.Split(';'))
                {
                    // Every alternative keeps the original form id, so "a;b" under one id gives
                    // two entries with that same id.
                    var conj = new ConjugationId(form.Id, f);
                    // Preprocessing runs per alternative, after the split, so a rejection drops
                    // only that alternative and not its siblings.
                    var processed = PreProcessFunctions.ContainsKey(Language) ? PreProcessFunctions[Language].Invoke(verb, conj) : conj;
                    if (processed.Reject)
                    {
                        continue;
                    }
                    // The form is compared against the dictionary verb; diff[0] picks the outer
                    // bucket and diff[1] the entry inside it.
                    var diff = processed.Text.GetDifference(verb);
                    var left = diff[0];
                    var right = diff[1];
                    // Adds to an existing bucket, or creates one seeded with this pair;
                    // MorphologyItems.Add ignores an id already listed for the same text.
                    if (_data.ContainsKey(left))
                    {
                        _data[left].Add(right, processed.Id);
                    }
                    else
                    {
                        _data.Add(left, new MorphologyItems(right, processed.Id));
                    }
                }
            }
        }

        protected string ResourceFileName()
        {
            // Built from the enum name of Language and resolved against the current working
            // directory, so the result depends on where the process is started.
            return string.Format("..\\..\\..\\Cylazo.Morphology\\Resources\\{0}.resx", Language);
        }

        public bool CreateData(CylazoLanguages language)
        {
            // Set before any check, so Language keeps this value even when the method returns
            // false.
            Language = language;
            if (!LanguageInfo.Info.ContainsKey(language))
            {
                return false;
            }
            if (!LanguageInfo.Info[language].Morphology)
            {
                return false;
            }
            var fileName = ResourceFileName();
            // An existing resource file makes the method return false without building anything,
            // so a file already on disk is not regenerated.
            var exists = System.IO.File.Exists(fileName);
            if (exists)
            {
                return false;
            }
            var conj = Conjugator.Language.Get(language);
            if (conj == null)
            {
                return false;
            }
            foreach (var verb in conj.Data.VerbList)
            {
                // SetVerb must come before reading Sana, which then holds this verb's forms.
                conj.SetVerb(verb);
                var forms = conj.Sana.AsArray(TenseType.LongForm, true);
                // The cast throws if Sana is not a DictionaryVerb.
                AddData(((DictionaryVerb)conj.Sana).Verb, forms);
            }
            return true;
        }

        private ConjugationId RejectFormsWithSpace(string verb, ConjugationId conjugationid)
        {
            // Rejected forms return at once, so only surviving forms lose their '?' characters.
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            conjugationid.Text = conjugationid.Text.Replace("?", "");
            return conjugationid;
        }

        private ConjugationId Latin(string verb, ConjugationId conjugationid)
        {
            conjugationid.Text = conjugationid.Text.RemoveDiacritics();
            return conjugationid;
        }

        private ConjugationId Occitan(string verb, ConjugationId conjugationid)
        {
            // Rejects every form of a verb starting with "se " or "s'"; other verbs leave Reject
            // as it came in.
            if (verb.StartsWith("se ") || verb.StartsWith("s'"))
            {
                conjugationid.Reject = true;
            }
            return conjugationid;
        }

        private ConjugationId Setu(string verb, ConjugationId conjugationid)
        {
            conjugationid.Text = conjugationid.Text.Replace("`", "").Replace("´", "");
            return conjugationid;
        }

        private ConjugationId Finnish(string verb, ConjugationId conjugationid)
        {
            // Forms with one of these ids are rejected; Reject is overwritten either way, so an
            // incoming value is discarded.
            var reject = new List<string> { "1.2", "3.2", "4.2", "6.2", "9.2" };
            conjugationid.Reject = reject.Contains(conjugationid.Id);
            return conjugationid;
        }

        private ConjugationId English(string verb, ConjugationId conjugationid)
        {
            // Only id "20.1" has its first "to " passed to ReplaceFirst with an empty replacement.
            if (conjugationid.Id.Equals("20.1"))
            {
                conjugationid.Text = (conjugationid.Text).ReplaceFirst("to ", "");
            }
            // Assigned unconditionally, so only id "8.4" ends up rejected.
            conjugationid.Reject = conjugationid.Id.Equals("8.4");
            if (conjugationid.Text.Contains(" (U)"))
            {
                conjugationid.Text = conjugationid.Text.Replace(" (U)", "");
            }
            if (conjugationid.Text.Contains(" (E)"))
            {
                conjugationid.Text = conjugationid.Text.Replace(" (E)", "");
            }
            return conjugationid;
        }

        private ConjugationId Swedish(string verb, ConjugationId conjugationid)
        {
            conjugationid.Reject = conjugationid.Id.Equals("8.4");
            return conjugationid;
        }

        private ConjugationId German(string verb, ConjugationId conjugationid)
        {
            // A space rejects the form before the "22.1" edit below is applied.
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("ge", "");
            }
            return conjugationid;
        }

        private ConjugationId Plautdietsch(string verb, ConjugationId conjugationid)
        {
            // A '#' in the text rejects the form just as a space does.
            conjugationid.Reject = conjugationid.Text.Contains(" ") || conjugationid.Text.Contains("#");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("je", "");
            }
            return conjugationid;
        }

        private ConjugationId Turkish(string verb, ConjugationId conjugationid)
        {
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            conjugationid.Text = conjugationid.Text.Replace("?", "");
            return conjugationid;
        }

        private ConjugationId MiddleHighGerman(string verb, ConjugationId conjugationid)
        {
            // Unlike the German function, nothing here sets Reject, so forms with spaces are kept.
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("ge", "");
            }
            return conjugationid;
        }

        private ConjugationId Dutch(string verb, ConjugationId conjugationid)
        {
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("ge", "");
            }
            return conjugationid;
        }

        private ConjugationId OldEnglish(string verb, ConjugationId conjugationid)
        {
            conjugationid.Text = conjugationid.Text.RemoveDiacritics();
            // OldEnglish applies the "to " edit to id "2.2", MiddleEnglish below to "2.1"; both
            // apply the "(ge)" edit to "8.2".
            if (conjugationid.Id.Equals("2.2"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("to ", "");
            }
            if (conjugationid.Id.Equals("8.2"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("(ge)", "");
            }
            return conjugationid;
        }

        private ConjugationId MiddleEnglish(string verb, ConjugationId conjugationid)
        {
            conjugationid.Text = conjugationid.Text.RemoveDiacritics();
            if (conjugationid.Id.Equals("2.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("to ", "");
            }
            if (conjugationid.Id.Equals("8.2"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("(ge)", "");
            }
            return conjugationid;
        }

        private ConjugationId Afrikaans(string verb, ConjugationId conjugationid)
        {
            // RemoveDiacritics runs before the space check, so the check sees the already
            // processed text.
            conjugationid.Text = conjugationid.Text.RemoveDiacritics();
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("ge", "");
            }
            return conjugationid;
        }

        private ConjugationId Yiddish(string verb, ConjugationId conjugationid)
        {
            conjugationid.Reject = conjugationid.Text.Contains(" ");
            if (conjugationid.Reject)
            {
                return conjugationid;
            }
            if (conjugationid.Id.Equals("22.1"))
            {
                conjugationid.Text = conjugationid.Text.ReplaceFirst("ge", "");
            }
            return conjugationid;
        }

        private ConjugationId Japanese(string verb, ConjugationId conjugationid)
        {
            // Forms with these ids are rejected and all others kept.
            var reject = new List<string> { "17.2", "17.3", "18.3", "30.1", "30.2", "31.1", "31.2" };
            conjugationid.Reject = reject.Contains(conjugationid.Id);
            return conjugationid;
        }

        public bool CreateWebData(Conjugator.Model.ILanguage conjugator, TenseType tenseType)
        {
            foreach (var verb in conjugator.Data.VerbList)
            {
                // Collects one verb's forms and is recreated for each verb, so GotForms receives
                // only that verb's list.
                var list = new List<string>();
                conjugator.SetVerb(verb);
                var forms = conjugator.Sana.AsArray(tenseType, true);
                if (forms != null)
                {
                    foreach (var form in forms)
                    {
                        var text = form.Text;
                        // Empty forms and any containing '#' are skipped before any text editing.
                        if (string.IsNullOrEmpty(text) || text.Contains("#"))
                        {
                            continue;
                        }
                        // The markers are stripped before MuutaSulkeet here, while English in
                        // AddData strips them after.
                        text = text.Replace(" (U)", "").Replace(" (E)", "");
                        text = text.MuutaSulkeet(true);
                        foreach (var txt in text.Split(';'))
                        {
                            // Trimmed alternatives equal to the infinitive itself, or already
                            // collected, are skipped, so each list holds distinct forms other than
                            // the verb.
                            var zul = txt.Trim();
                            if (zul == verb)
                            {
                                continue;
                            }
                            if (list.Contains(zul))
                            {
                                continue;
                            }
                            list.Add(zul);
                        }
                    }
                    // Sorted with the default string comparer before handlers see it.
                    list.Sort();
                    // Copied to a local so the null check and the call use the same delegate even
                    // if a handler is removed in between.
                    var gf = GotForms;
                    if (gf != null)
                    {
                        gf.Invoke(this, new VerbAndForms(verb, list));
                    }
                }
            }
            // Returns true whatever happens; verbs with a null form array just raise no event.
            return true;
        }
    }
}
