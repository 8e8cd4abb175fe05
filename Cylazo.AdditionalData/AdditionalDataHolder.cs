namespace Cylazo.AdditionalData
{
    /// <summary>
    /// Empty placeholder type with no members; nothing in the shown code reads from it.
    /// </summary>
    public class AdditionalDataHolder
    {
        public AdditionalDataHolder() { }
    }
}
