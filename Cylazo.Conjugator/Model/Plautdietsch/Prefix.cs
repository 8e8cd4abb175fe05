/*
 * Pairs a prefix type label with its text, both set by the constructor.
 */
namespace Cylazo.Conjugator.Model.Plautdietsch
{
    internal class Prefix
    {
        internal Prefix(string type, string text)
        {
            Type = type;
            Text = text;
        }

        internal string Type { get; set; }

        internal string Text { get; set; }
    }
}
