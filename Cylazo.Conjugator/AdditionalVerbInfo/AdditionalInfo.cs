/*
 * Loads the additional-information records for one verb-table id at construction, then renders
 * them as one HTML section: a header followed by one div per record, in the order the repository
 * returns them.
 */
using System.Collections.Generic;
using System.Linq;
using Cylazo.Database.Model;
using Cylazo.Database.Repository;

namespace Cylazo.Conjugator.AdditionalVerbInfo {

    internal class AdditionalInfo {

        private IEnumerable<VerbtableInfo> verbtableInfo;
        /// <summary>
        /// Format template wrapped around each record's AdditionalInfo text, where {0} is the
        /// record text.
        /// </summary>
        private string Style = "<div class=\"additional_information\">{0}</div>\r\n";

        public AdditionalInfo (long id) {
            VerbinfoFilter filter = new VerbinfoFilter();
            filter.Id = id;
            verbtableInfo =  new VerbtableAdditionalInfoRepository().GetVerbtableInfo(filter);
        }

        public string GetHtml() {
            string html = "\r\n<hr/><h2 class=\"translationheader\">Additional Information</h2>\r\n";
            // The header is built first but thrown away here, so a verb with no records yields an
            // empty string instead of a lone header.
            if (verbtableInfo.Count() == 0) {
                return "";
            }
            foreach (var item in verbtableInfo) {
                html += string.Format(Style, item.AdditionalInfo);
            }
            return html;
        }

    }

}
