/*
 * Plain holder of a numeric verb type, a verb and its explanation.
 */
namespace Cylazo.LanguageUtils.Model
{
    public class VerbTypeInfo
    {
        public int Type { get; set; }
        public string Verb { get; set; }
        public string Explanation { get; set; }
    }
}
