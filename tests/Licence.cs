using System.Reflection;
using Cylazo.Conjugator;
using Xunit;

namespace Cylazo.Tests
{
    /// <summary>
    /// Tests begin behind the licence check: they set the conjugator's initialised state
    /// themselves, as the product never does without a matching key.
    /// </summary>
    public static class Licence
    {
        public static void SetOpen(bool open)
        {
            typeof(Language).GetField("_initialized", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, open);
        }
    }

    /// <summary>Tests that share the conjugator's static state run one at a time.</summary>
    [CollectionDefinition("Language", DisableParallelization = true)]
    public class LanguageCollection
    {
    }
}
