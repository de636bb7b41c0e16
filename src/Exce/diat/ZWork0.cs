/*
 * Builds a TDivi record of one worksheet's layout: a VFlesh reads the sheet into a node taken from
 * VLand.bob, row heights and a ZBoxText title block are added as labelled children, and drink is
 * called last on that same node.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.diat
{
    [Serializable]
    public class ZWork0
    {
        public VFlesh flesh_work0;

        public ZWork0(_Worksheet _ws)
        {
            TDivi divi_work0 = WELTERIX.VLand.bob.ggDivi(0, "서식, 계산");
            flesh_work0 = new VFlesh();
            flesh_work0.eatt_flesh(_ws, divi_work0);

            TDivi di_rowp = divi_work0.prow("행 높이");
            di_rowp.knQuota = 3;
            di_rowp.prow("1행").ko_divi = Exce.Qa.gnHeightRow("1", _ws);
            // nHeightRow is read only after eatt_flesh has run on this sheet.
            di_rowp.prow("본문 행").ko_divi = flesh_work0.nHeightRow;

            TDivi di_box = divi_work0.prow("제목");
            di_box.knQuota = 12;
            di_box.kb_shareQuo = true;
            ZBoxText zz = new ZBoxText();
            zz.eat_boxText(_ws);
            zz.rin_boxText(di_box);

            flesh_work0.drink(divi_work0);
        }
    }
}
