using System.Collections.Generic;
using Cylazo.LanguageUtils.Model.Languages;

namespace Cylazo.X.Utils {
    static class CylazoSettings {
        internal static Settings Get(IDictionary<string, object> settings) => new Settings(settings);

    }
    internal class Settings {
        private readonly IDictionary<string, object> _settings;

        internal Settings(IDictionary<string, object> settings) {
            _settings = settings;
        }

        internal CylazoLanguages Language {
            get {
                if (!_settings.ContainsKey("language")) {
                    // Returns None when nothing is stored, so callers can tell that no language has
                    // been chosen yet.
                    return CylazoLanguages.None;
                }
                // The value is unboxed as an int, so anything else stored under "language" throws
                // here.
                return (CylazoLanguages)(int)_settings["language"];
            }
            // Stored as an int so that the getter's cast can read it back.
            set { _settings["language"] = (int)value; }
        }




    }
}
