/*
 * Reads a chart's shape object and writes grading entries for it. rin_vchart builds a chain of
 * sibling entries under VLand.bob, and rinDe_vchart adds detail rows under a given entry.
 */
using System;
using System.Xml;
using Scri;

namespace WELTERIX.Hang
{
    [Serializable()]
    public class VChart
    {
        public ZShapeobject zshaob_vchart = new ZShapeobject();

        /// <summary>
        /// 차트를 읽는다.
        /// </summary>
        public VChart(XmlNode _no)
        {
            // A null node leaves zshaob_vchart as an empty ZShapeobject.
            if (_no == null) return;
            zshaob_vchart.eat_shao(_no["SHAPEOBJECT"]);
        }

        public void rin_vchart(VLand _land)
        {
            // A chart on any page other than 2 adds a note to sPageBreak3, but the entries are
            // still built.
            if(_land.nPageCurr != 2)
            {
                _land.sPageBreak3 += "차트가 2페이지에 없다. ";
            }
            // The quotas along the chain are 8, 3, 3, 3 and 3, and each ggmSister call moves wan
            // to the new sibling.
            TDivi wan = VLand.bob.ggDivi(2, 2, 4, "차트 작성");
            wan.knQuota = 8;
            wan.kkbMan_divi = true;
            wan.ko_divi = "Ok";

            // 8-3
            wan = wan.ggmSister("차트 종류");
            wan.knQuota = 3;
            wan.kkbMan_divi = true;
            wan.ko_divi = "at";

            // 8-4
            wan = wan.ggmSister("범례");
            wan.knQuota = 3;
            wan.kkbMan_divi = true;
            wan.ko_divi = "at";

            // 8-5
            wan = wan.ggmSister("차트 크기");
            wan.knQuota = 3;
            if (_land.kb_HunminHang) wan.kkbMan_divi = true;
            wan.ko_divi = zshaob_vchart.tsize_shao;

            // 8-6
            wan = wan.ggmSister("차트 위치");
            wan.knQuota = 3;
            if (_land.kb_HunminHang) wan.kkbMan_divi = true;
            // Without ztable1, the position entry gets no ko_divi.
            if (_land.ztable1 != null)
            {
                wan.ko_divi = "표 아래";
            }
        }

        public void rinDe_vchart(TDivi _di)
        {
            TDivi wan = _di.prow("있음");
            wan.knQuota = 24;
            wan.ko_divi = "Ok";
            wan = _di.prow("크기");
            wan.knQuota = 4;
            wan.kb_shareQuo = true;
            // tsize_shao fills the size row itself.
            zshaob_vchart.tsize_shao.rin_tsize(wan);
        }
    }
}
