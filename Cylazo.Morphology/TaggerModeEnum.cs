/*
 * Declares three named tagger modes: Normal, Teacher and Pupil.
 */
namespace Cylazo.Morphology
{
    public enum TaggerModeEnum
    {
        Normal,
        Teacher,
        Pupil
    }
}
