using System.Linq;
using HtmlAgilityPack;

namespace Cylazo.Conjugator.Util
{
    /// <summary>
    /// Returns the parser's re-rendered HTML only when parse errors were found; HasErrors records
    /// the outcome of the last call.
    /// </summary>
    public class HtmlCleaner
    {
        #region PUBLIC PROPERTIES

        public bool HasErrors { get; set; }

        #endregion


        #region PUBLIC METHODS

        /// <summary>
        /// Parses the HTML document. If parsing reports errors, the HTML as re-rendered by the parser is returned,
        /// otherwise the original HTML is returned unchanged.
        /// </summary>
        /// <param name="html">Content of html document (in string format)</param>
        /// <returns>Cleaned content of html (in string format)</returns>
        public string CleanHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
                return html;
            var document = new HtmlDocument();
            document.LoadHtml(html);
            
            var errors = document.ParseErrors;
            HasErrors = errors.Any();
            if (HasErrors)
            {
                return document.DocumentNode.InnerHtml;

            }
            return html;
        }

        #endregion

    }
}
