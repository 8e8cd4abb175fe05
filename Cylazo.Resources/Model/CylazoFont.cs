/*
 * Keeps a font as plain parts (family, size, style and color) so it can round-trip through JSON.
 * SetFont copies from a System.Drawing.Font, and GetFont builds a new Font from the stored parts
 * on each call; the caller owns and should dispose it. AsCss renders the same parts as CSS
 * declarations.
 */
using System.Drawing;
using Newtonsoft.Json;
using System.Globalization;

namespace Cylazo.Resources.Model
{
    public class CylazoFont
    {
        public CylazoFont()
        {
            // The default constructor sets only the face, size and style; Color keeps its default
            // value.
            SetFont(new Font("Segoe UI", 10, FontStyle.Regular));
        }

        public CylazoFont(Font font, Color color)
        {
            SetFont(font);
            Color = color;
        }

        [JsonProperty("familyName")]
        public string FamilyName { get; set; }
        [JsonProperty("emSize")]
        public float EmSize { get; set; }
        [JsonProperty("style")]
        public FontStyle Style { get; set; }
        [JsonProperty("color")]
        public Color Color { get; set; }


        public Font GetFont()
        {
            return new Font(FamilyName, EmSize, Style);
        }

        public void SetFont(Font font)
        {
            FamilyName = font.FontFamily.Name;
            EmSize = font.Size;
            Style = font.Style;
        }

        public string AsCss()
        {
            // The invariant culture keeps a dot as the decimal mark, for example 10.5pt rather
            // than 10,5pt under a comma locale. Each declaration ends with CRLF.
            string css = string.Format("font-size: {0}pt;\r\n", EmSize.ToString(CultureInfo.InvariantCulture));
            css += string.Format("font-family: \"{0}\";\r\n", FamilyName);
            // ColorTranslator.ToHtml returns a name for known colors, for example Color.Red gives
            // "Red"; other colors come out as #RRGGBB.
            css += string.Format("color: {0};\r\n", ColorTranslator.ToHtml(Color));
            // Style is a flag set, so bold, underline and italic are each tested and emitted
            // independently.
            if((Style & FontStyle.Bold) == FontStyle.Bold) css += "font-weight: bold;\r\n";
            if ((Style & FontStyle.Underline) == FontStyle.Underline) css += "text-decoration: underline;\r\n";
            if ((Style & FontStyle.Italic) == FontStyle.Italic) css += "font-style: italic;\r\n";
            return css;
        }
    }
}
