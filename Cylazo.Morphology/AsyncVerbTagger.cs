/*
 * Runs one full VerbTagger pass, setting numbering and mode before Process and reading Output
 * after, while holding a static mutex, so only one call of this method runs at a time in the
 * process.
 */
using System.Threading;
using Cylazo.LanguageUtils;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.Morphology
{
    public class AsyncVerbTagger
    {
        private static readonly Mutex Mut = new Mutex();
        public string GetTaggedText(CylazoLanguages language, string text, string skip, TaggerModeEnum mode, TaggerNumberingEnum numbering)
        {
            Mut.WaitOne();
            try
            {
                var vt = new VerbTagger(language, text, skip);
                vt.Numbering = numbering;
                vt.TaggerMode = mode;
                vt.Process();
                return vt.Output;
            }
            finally
            {
                Mut.ReleaseMutex();
            }
        }
    }
}
