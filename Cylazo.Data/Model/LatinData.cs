/*
 * Looks up a glossary string for a verb infinitive in an embedded resource set named "latin". The
 * resource manager and the list of embedded resource names are stored in static fields after they
 * are first found.
 */
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Cylazo.Data.Model
{
    public static class LatinData
    {
        private static string[] _items;
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Once a manager exists it is returned for any name, so the name passed in matters only
        /// until the first successful call. A missing resource returns null and is not cached, so
        /// the check runs again on the next call.
        /// </summary>
        private static ResourceManager GetResourceManager(string name)
        {
            if (_resourceManager != null)
            {
                return _resourceManager;
            }
            var resId = "Cylazo.Data.DataX." + name;
            var currentAssembly = Assembly.GetExecutingAssembly();

            if (_items == null)
            {
                _items = currentAssembly.GetManifestResourceNames();
            }
            if (!_items.Contains(resId + ".resources"))
            {
                return null;
            }
            _resourceManager = new ResourceManager(resId, currentAssembly);

            return _resourceManager;
        }
        /// <summary>
        /// Returns null for a null or empty infinitive, when the resource is not embedded, or when
        /// it has no entry for that infinitive.
        /// </summary>
        public static string GetGlossaryLookup(string infinitive)
        {
            if (string.IsNullOrEmpty(infinitive))
            {
                return null;
            }
            var resourceManager = GetResourceManager("latin");
            if (resourceManager == null)
            {
                return null;
            }
            return resourceManager.GetString(infinitive);
        }
    }
}
