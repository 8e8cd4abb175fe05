/*
 * Holds general application preferences serialized to JSON under the camel-case keys in the
 * attributes. The constructor supplies defaults that values from JSON can replace. Eight general
 * fonts share one face at 10 pt and differ only by color, while the five Arabic fonts use another
 * face at 14 pt. The nested StartUp settings object is created here, so it is non-null after
 * construction unless JSON sets it to null.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace Cylazo.Resources.Model
{
    public class GeneralSettings
    {
        public GeneralSettings()
        {
            // CylazoFont copies only family, size and style from each temporary Font, so those
            // Font objects are not referenced afterward. Font1, Font7 and Font8 start black, and
            // the others each get a distinct color.
            Font1 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Black);
            Font2 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Red);
            Font3 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Blue);
            Font4 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.DarkMagenta);
            Font5 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Gray);
            Font6 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.DarkGreen);
            Font7 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Black);
            Font8 = new CylazoFont(new Font("Segoe UI", 10, FontStyle.Regular), Color.Black);

            // The Arabic fonts are a separate set with a larger size; their colors follow the same
            // order as Font1 to Font5.
            ArabicFont1 = new CylazoFont(new Font("Times New Roman", 14, FontStyle.Regular), Color.Black);
            ArabicFont2 = new CylazoFont(new Font("Times New Roman", 14, FontStyle.Regular), Color.Red);
            ArabicFont3 = new CylazoFont(new Font("Times New Roman", 14, FontStyle.Regular), Color.Blue);
            ArabicFont4 = new CylazoFont(new Font("Times New Roman", 14, FontStyle.Regular), Color.DarkMagenta);
            ArabicFont5 = new CylazoFont(new Font("Times New Roman", 14, FontStyle.Regular), Color.Gray);

            // HighlightSearchWord is not assigned here, so it starts false.
            WarnNonExisting = true;
            NumberOfSameType = 50;
            // CheckUpdateInterval starts at 0 rather than null; LastUpdateCheck is left null until
            // a check time is stored.
            CheckUpdateInterval = 0;
            StartUp = new StartupSettings();
        }

        /// <summary>
        /// Shows warnings when there are non-existing forms or participles, etc.
        /// </summary>
        [JsonProperty("warnNonExisting")]
        public bool WarnNonExisting { get; set; }

        /// <summary>
        /// Shows x numbers of translations with the same tense
        /// </summary>
        [JsonProperty("numberOfSameType")]
        public int NumberOfSameType { get; set; }

        /// <summary>
        /// Highlights the selected verb when the Rtf Box is rendered
        /// </summary>
        [JsonProperty("highlightSearchWord")]
        public bool HighlightSearchWord { get; set; }

        /// <summary>
        /// Nullable, so JSON can carry an explicit null for this value.
        /// </summary>
        [JsonProperty("checkUpdateInterval")]
        public Nullable<int> CheckUpdateInterval { get; set; }

        /// <summary>
        /// Null means no update check time has been stored yet.
        /// </summary>
        [JsonProperty("lastUpdateCheck")]
        public Nullable<DateTime> LastUpdateCheck { get; set; }

        /// <summary>
        /// Nested object serialized under startUp; its own defaults come from StartupSettings.
        /// </summary>
        [JsonProperty("startUp")]
        public StartupSettings StartUp { get; set; }

        #region Fonts

        /// <summary>
        /// The number in each key and property matches the order of the colors set in the
        /// constructor.
        /// </summary>
        [JsonProperty("font1")]
        public CylazoFont Font1 { get; set; }

        [JsonProperty("font2")]
        public CylazoFont Font2 { get; set; }

        [JsonProperty("font3")]
        public CylazoFont Font3 { get; set; }

        [JsonProperty("font4")]
        public CylazoFont Font4 { get; set; }

        [JsonProperty("font5")]
        public CylazoFont Font5 { get; set; }

        [JsonProperty("font6")]
        public CylazoFont Font6 { get; set; }

        [JsonProperty("font7")]
        public CylazoFont Font7 { get; set; }

        [JsonProperty("font8")]
        public CylazoFont Font8 { get; set; }
        #endregion

        #region Arabic Fonts
        /// <summary>
        /// Serialized under keys separate from the general fonts, so the two sets can be changed
        /// independently.
        /// </summary>
        [JsonProperty("arabicFont1")]
        public CylazoFont ArabicFont1 { get; set; }

        [JsonProperty("arabicFont2")]
        public CylazoFont ArabicFont2 { get; set; }

        [JsonProperty("arabicFont3")]
        public CylazoFont ArabicFont3 { get; set; }

        [JsonProperty("arabicFont4")]
        public CylazoFont ArabicFont4 { get; set; }

        [JsonProperty("arabicFont5")]
        public CylazoFont ArabicFont5 { get; set; }

        #endregion
    }
}
