/*
 * Copies a verb entry from a dynamically typed object into read-only properties and formats it as
 * one line for a list.
 */
namespace Cylazo.Conjugator.Conjugators
{
    public class VerblistItem
    {
        public VerblistItem(dynamic word)
        {
            IsCommon = word.IsCommon;
            Name = word.Name;
            NameW = word.NameW;
            Type = word.ty;
        }

        public bool IsCommon { get; private set; }
        public string Name { get; private set; }
        public string NameW { get; private set; }
        public int Type { get; private set; }

        public string ListItem
        {
            get
            {
                // When the two names differ, e.g. NameW "x" and Name "y", the result is "x", a
                // tab, then "(y)"; equal names give Name alone.
                if (!Name.Equals(NameW))
                    return string.Format("{0}\t({1})", NameW, Name);
                return Name;
            }
        }
    }
}
