using System;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;

namespace Cylazo.Resources.Model
{
    /// <summary>
    /// Window and startup state restored when the application starts.
    /// </summary>
    public class StartupSettings
    {
        public StartupSettings()
        {
            ComObject = "wordix8.languages";
            // PathInfo stays null until it is set.
            PathInfo = null;
            Index = 0;
            // GridIndex is JSON-ignored, so it falls back to 0 on every load.
            GridIndex = 0;
            FormWindowState = FormWindowState.Maximized;
            FormSize = new Size(800, 600);
            FormLocation = new Point(0, 0);
            TranslationSplitterLocation = 112;
            VerblistSplitterLocation = 216;
            LanguageFilter = "1=1";
        }

        /// <summary>
        /// Gets or sets the Com Object
        /// </summary>
        [JsonProperty("comObject")]
        public string ComObject { get; set; }
       
        /// <summary>
        /// Gets or sets the PathInfo of the Cylazo Installation
        /// </summary>
        [JsonProperty("pathInfo")]
        public string PathInfo { get; set; }

        /// <summary>
        /// Gets or sets the Index of the Language to show on Application
        /// Startup
        /// </summary>
        [JsonProperty("index")]
        public int Index { get; set; }

        /// <summary>
        /// Gets or sets the Index of the grid to show on Application
        /// Startup
        /// </summary>
        [JsonIgnore]
        public int GridIndex { get; set; }

        /// <summary>
        /// Json.NET writes this enum as its integer value by default, so reordering FormWindowState
        /// members would change what a stored value means.
        /// </summary>
        [JsonProperty("formWindowState")]
        public FormWindowState FormWindowState { get; set; }

        [JsonProperty("formSize")]
        public Size FormSize { get; set; }

        [JsonProperty("formLocation")]
        public Point FormLocation { get; set; }

        [JsonProperty("translationSplitterLocation")]
        public int TranslationSplitterLocation { get; set; }

        [JsonProperty("verblistSplitterLocation")]
        public int VerblistSplitterLocation { get; set; }

        [JsonProperty("languageFilter")]
        public string LanguageFilter { get; set; }
    }
}
