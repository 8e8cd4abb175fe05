using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace Cylazo.Conjugator.Util
{
    /// <summary>
    /// Strips every div whose direct children include one of the marker comments or a div with id
    /// "cylazoTranslations".
    /// </summary>
    public class DivRemover
    {
        #region PRIVATE MEMBERS

        private string _html;
        /// <summary>
        /// Matching compares the whole comment text exactly, so extra spaces or other values do not
        /// match.
        /// </summary>
        private List<string> _tokens = new List<string> { "<!--conjugue=-1-->", "<!--conjugue=50-->", "<!--conjugue=53-->", "<!--conjugue=55-->" };

        #endregion

        #region CONSTRUCTOR

        public DivRemover(string html)
        {
            _html = html;
        }
        #endregion
        #region PUBLIC METHODS

        public string ParseDiv()
        {
            if (string.IsNullOrEmpty(_html))
                return _html;
            var divsToBeRemoved = new List<string>();
            // Removes all DIV tags that contain a comment "<!--conjugue=-1-->", "<!--conjugue=50-->", "<!--conjugue=53-->" or "<!--conjugue=55-->", or a "cylazoTranslations" div.
            var doc = new HtmlDocument();
            doc.LoadHtml(_html);
            var nodes = doc.DocumentNode.SelectNodes("//div");
            // Returns the original string unchanged when there are no divs, instead of re-rendered
            // HTML.
            if (nodes == null)
                return _html;
            foreach (var n in nodes)
            {
                var remove = false;
                foreach (var n2 in n.ChildNodes)
                    if ((n2.NodeType == HtmlNodeType.Comment) && (_tokens.Contains(n2.OuterHtml)))
                    {
                        remove = true;
                        break;
                    }
                    else if (n2.Name == "div" && n2.Attributes["id"] != null && n2.Attributes["id"].Value == "cylazoTranslations")
                    {
                        remove = true;
                        break;
                    }
                if (remove)
                    divsToBeRemoved.Add(n.XPath);
            }
            // Removal runs in reverse document order, so a later node's XPath is used before
            // removing an earlier node could change it.
            for (var i = divsToBeRemoved.Count - 1; i >= 0; i--)
                // Remove even though xpath should be still valid (not that it mattered)
                doc.DocumentNode.SelectSingleNode(divsToBeRemoved[i]).Remove();
            return doc.DocumentNode.OuterHtml;
        }
        #endregion
    }
}
