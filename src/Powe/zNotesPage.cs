/*
 * Reads one slide's notes body text and writes it as TDivi nodes under VLand.bob.Gdivi(3, 0),
 * together with the slide name and the background fill. Returns false, writing nothing, when
 * eat_textRome rejects the body text.
 */
namespace WELTERIX.Powe
{
    using System;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Core;
    using Shape = Microsoft.Office.Interop.PowerPoint.Shape;

    /// <summary>
    /// 각각의 슬라이드 노트를 처리
    /// </summary>
    [Serializable]
    public class ZNotesPage
    {
        public String sNameSlide;
        /// <summary>
        /// 노트 내용
        /// </summary>
        /// <param name="_ra">SlideRange</param>
        /// <param name="_sName">사이드 노트를 가지고 있는 Slide의 이름</param>
        /// <returns></returns>
        public bool eat_znotesPage(SlideRange _ra, String _sName)
        {
            VTextRome tero = new VTextRome();
            TDivi civi;
            TDivi tivi;

            // Stops at the first body placeholder whatever eat_textRome answers; a false answer
            // sets tero to null, which makes the method return false before any node is written.
            foreach (Shape shap in _ra.Shapes)
            {
                if (shap.Type == MsoShapeType.msoPlaceholder)
                {
                    if (shap.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderBody)
                    {
                        if (tero.eat_textRome(shap.TextFrame))
                        {
                            break;
                        }
                        else
                        {
                            tero = null;
                            break;
                        }
                    }
                }
            }

            // If there is no body placeholder at all, tero stays the empty VTextRome it started
            // as, and the nodes are still written from it.
            if (tero == null)
            {
                return false;
            }

            sNameSlide = _sName;
            civi = VLand.bob.Gdivi(3, 0);
            TDivi tdi_dept;

            tdi_dept = civi.prow("노트");
            tdi_dept.knQuota = 10;

            tivi = tdi_dept.prow("노트 영역");
            tivi.ko_divi = sNameSlide;

            tivi = tdi_dept.prow("배경 지정");
            // The background fill is passed through Qa.gcaFill before it is stored.
            tivi.ko_divi = Qa.gcaFill(_ra.Background.Fill);


            tivi = civi.prow("내용입력");
            tivi.knQuota = 3;
            tivi.eAbnor = TDivi.eAbnorma.text;

            if (tero != null)
            {
                tivi.ko_divi = tero.sText;

                tdi_dept = civi.prow("글꼴");
                tdi_dept.knQuota = 2;
                tdi_dept.ko_divi = tero.sFont;
            }

            return true;
        }
    }
}
