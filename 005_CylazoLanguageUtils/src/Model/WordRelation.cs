namespace Cylazo.LanguageUtils.Model
{
    public class WordRelation
    {
        /// <summary>
        /// Numeric values may be stored; do not renumber.
        /// </summary>
        public enum WordRelations
        {
            translation=0,
            synonym = 1,
            antonym =2
        }
    }
}
