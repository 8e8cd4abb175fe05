/*
 * A plain holder for four settable string options for HTML output.
 */
namespace Cylazo.Conjugator.Model
{
    public class HtmlOptions
    {
        public string VerbListItemMask { get; set; }

        public string OnlyXVerbs { get; set; }

        public string FormUrl { get; set; }

        public string ServiceText { get; set; }
    }
}
