namespace Cylazo.LanguageUtils
{
    public static partial class LanguageInfo
    {
    }
}
