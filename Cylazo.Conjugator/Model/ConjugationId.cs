/*
 * Holds a form's text with a dotted id path; the nesting constructor puts an outer id in front of
 * the inner one.
 */
namespace Cylazo.Conjugator.Model
{
    public class ConjugationId
    {
        public ConjugationId(string id, string text)
        {
            Id = id;
            Text = text.Trim();
        }

        public ConjugationId(string id, ConjugationId conjugationId)
        {
            // An outer id "2" over an inner id "4" gives "2.4".
            Id = id + "." + conjugationId.Id;
            Text = conjugationId.Text;
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public bool Reject { get; set; }
    }
}
