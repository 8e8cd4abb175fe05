/*
 * Container for a nested enum of two parts of speech.
 */
namespace Cylazo.LanguageUtils.Model
{
    public class PartOfSpeech
    {
        public enum Pos
        {
            verb =0,
            Noun =1
        }
    }
}
