/*
 * Records where a name shape sits on the slide, and writes a name text box's text and font into
 * VLand.bob, either under the slide master path or at the fixed indexes 1, 1, 0.
 */
namespace WELTERIX.Powe
{
    using System;
    using Microsoft.Office.Interop.PowerPoint;
    using System.Windows.Forms;

    /// <summary>
    /// Mark명칭 정보를 수집
    /// </summary>
    [Serializable]
    public class ZNameCandi
    {
        public VTextRome tero_znameCandi;
        public String sLoca_znameCandi;

        public ZNameCandi()
        {
        }


        public void eat_zname(Shape _sh)
        {
            // A Top of 242 or more gives "하단" and a Left of 304 or more adds " 오른쪽"; for example,
            // Top 300 and Left 100 give "하단 왼쪽".
            if (_sh.Top >= 242)
            {
                sLoca_znameCandi = "하단";
            }
            else
            {
                // 상단
                sLoca_znameCandi = "상단";
            }

            if (_sh.Left >= 304)
            {
                sLoca_znameCandi += " 오른쪽";
            }
            else
            {
                sLoca_znameCandi += " 왼쪽";
            }
        }



        /// <summary>
        /// 수험번호 화면에 표시하는 TextBox 정보 수집
        /// </summary>
        /// <param name="_tero"></param>
        public void eat_znameCandi(VTextRome _tero)
        {
            TDivi civi;
            TDivi tdi_dept;

            civi = VLand.bob.ggDivi(0, 1, "슬라이드 마스터 작성");
            civi = civi.prow("응시자명 입력");

            tero_znameCandi = _tero;
            // Content is marked nameStudent with quota 5; the font node below gets quota 2.
            tdi_dept = civi.prow("내용");
            tdi_dept.eAbnor = TDivi.eAbnorma.nameStudent;
            tdi_dept.ko_divi = _tero.sText;
            tdi_dept.knQuota = 5;

            tdi_dept = civi.prow("글꼴");
            tdi_dept.knQuota = 2;
            tdi_dept.ko_divi = _tero.sFont;
        }

        public void eatLeader_znameCandi(VTextRome _tero)
        {
            TDivi tdi_dept;

            // Header at 1, 1, 0 with children 0 and 1; this form uses quota 2 for the content and
            // quota 4 for the "글자체" font node.
            VLand.bob.ggDivi(1, 1, 0, "응시자명 입력");

            tero_znameCandi = _tero;
            tdi_dept = VLand.bob.ggDivi(1, 1, 0, 0, "내용");
            tdi_dept.knQuota = 2;
            tdi_dept.eAbnor = TDivi.eAbnorma.nameStudent;
            tdi_dept.ko_divi = _tero.sText;

            tdi_dept = VLand.bob.ggDivi(1, 1, 0, 1, "글자체");
            tdi_dept.knQuota = 4;
            tdi_dept.ko_divi = _tero.sFont;
        }
    }
}
