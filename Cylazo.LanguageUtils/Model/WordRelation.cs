/*
 * Enum of word relations: translation, synonym and antonym.
 */
namespace Cylazo.LanguageUtils.Model
{
    namespace WordRelation
    {
        public enum WordRelations
        {
            Translation = 0,
            Synonym = 1,
            Antonym = 2
        }
    }
}
