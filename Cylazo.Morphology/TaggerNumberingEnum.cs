/*
 * Declares two numbering options, NoNumber and Numbers, without further logic.
 */
namespace Cylazo.Morphology
{
    public enum TaggerNumberingEnum
    {
        NoNumber,
        Numbers
    }
}
