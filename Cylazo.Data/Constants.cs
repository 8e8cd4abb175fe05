/*
 * Composite format templates whose {0} slot is filled by string.Format, e.g. "code{0}" with 3
 * gives "code3".
 */
namespace Cylazo.Data
{
    public static class Constants
    {
        public const string VerbList = "verblist{0}";
        public const string Codes = "code{0}";
        public const string Suffix = "suffix{0}";
    }
}
