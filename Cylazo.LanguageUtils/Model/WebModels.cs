/*
 * Json.NET shapes for the web language tables. WebLanguageName carries id and name, and
 * WebLanguageProperty inherits them and adds the other columns, so one serialized object holds
 * both sets of keys. Nullable ints and bools let a missing or null JSON value stay null instead of
 * becoming 0 or false.
 */
using Newtonsoft.Json;

namespace Cylazo.LanguageUtils.Model
{
    /// <summary> Represents 'languages' table in cylazo database on web </summary>
    public class WebLanguageProperty : WebLanguageName
    {
        #region Table field definitions

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("backlink")]
        public int? Backlink { get; set; }

        [JsonProperty("friendlyurl")]
        public bool? Friendlyurl { get; set; }

        [JsonProperty("flag")]
        public string Flag { get; set; }

        [JsonProperty("altFlag")]
        public string AltFlag { get; set; }

        [JsonProperty("mediawiki")]
        public string Mediawiki { get; set; }

        [JsonProperty("gadget")]
        public bool? Gadget { get; set; }

        [JsonProperty("translate")]
        public bool? Translate { get; set; }

        [JsonProperty("page")]
        public string Page { get; set; }

        [JsonProperty("template")]
        public int? Template { get; set; }

        /// <summary>
        /// The JSON key contains a hyphen, which a C# member name cannot have, so the attribute
        /// supplies it.
        /// </summary>
        [JsonProperty("countryIso3166-1")]
        public string Country { get; set; }

        [JsonProperty("silcode")]
        public string Sil { get; set; }

        #endregion
    }

    /// <summary> Represents simple 'languages_name' table in cylazo database on web </summary>
    public class WebLanguageName
    {
        [JsonProperty("id")]
        public long? Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
