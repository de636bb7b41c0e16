/*
 * Fills a report description from an Access report: its page header and filter, its controls
 * through the inherited form reader, its record source added to the land's list, and a new row in
 * the given TDivi that carries the page header.
 */
using WELTERIX;
using WELTERIX.Acce;
using System;

namespace WELTERIX.Acce
{
    [Serializable]
    public class VReport : VForm
    {
        public byte pageHeader;
        public string filter;

        public VReport(VLand _la) : base(_la)
        {
        }

        public void Eat_report(Microsoft.Office.Interop.Access._Report _re, TDivi _di)
        {
            this.pageHeader = _re.PageHeader;
            this.eatControls(_re.Controls, true);
            this.land_vform.recordSource.Add(_re.RecordSource);
            this.filter = _re.Filter;

            TDivi d = _di.prow("머리글 영역, 페이지마다 반복");
            d.ko_divi = _re.PageHeader;
            d.knQuota = 5;
        }
    }
}
