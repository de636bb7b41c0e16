/*
 * Writes a title shape's type, fill, shadow and text into nodes at path (1, nInde, 1, k);
 * eatJail_figureTitle also writes its font.
 */
using System;
using System.Collections.Generic;


using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;
using TDiviZ = System.Collections.Generic.LinkedList<WELTERIX.TDivi>;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZFigureTitle
    {
        /// <summary>
        /// Each of the four nodes has quota 2, eight in all.
        /// </summary>
        public void eat_figureTitle(PP.Shape sh, int nInde)
        {
            TDivi div;

            div = VLand.bob.ggDivi(1, nInde, 1, 0, "도형");
            div.knQuota = 2;
            div.ko_divi = tatf.gsAutoShape(sh.AutoShapeType);

            div = VLand.bob.ggDivi(1, nInde, 1, 1, "면의 질감");
            div.knQuota = 2;
            div.ko_divi = Qa.gcaFill(sh);

            // 그림자
            div = VLand.bob.ggDivi(1, nInde, 1, 2, "그림자");
            div.knQuota = 2;
            div.ko_divi = Qa.goShadowFormat(sh.Shadow);

            // 내용
            div = VLand.bob.ggDivi(1, nInde, 1, 3, "내용");
            div.knQuota = 2;
            div.eAbnor = TDivi.eAbnorma.text;
            div.ko_divi = Qa.gsText(sh.TextFrame);
        }

        /// <summary>
        /// Uses nInde 3 and lower quotas: 2 + 1 + 1 + 1 = 5 without text, and 8 with text once the
        /// font name (2) and size (1) are added.
        /// </summary>
        public void eatJail_figureTitle(PP.Shape sh)
        {
            TDivi div;

            int nInde = 3;
            div = VLand.bob.ggDivi(1, nInde, 1, 0, "도형");
            div.knQuota = 2;
            div.ko_divi = tatf.gsAutoShape(sh.AutoShapeType);

            div = VLand.bob.ggDivi(1, nInde, 1, 1, "면의 질감");
            div.knQuota = 1;
            div.ko_divi = Qa.gcaFill(sh);

            // 그림자
            div = VLand.bob.ggDivi(1, nInde, 1, 2, "그림자");
            div.knQuota = 1;
            div.ko_divi = Qa.goShadowFormat(sh.Shadow);

            // 내용
            div = VLand.bob.ggDivi(1, nInde, 1, 3, "내용");
            div.knQuota = 1;
            div.eAbnor = TDivi.eAbnorma.text;

            // Without text, the content node keeps no value and no font nodes are written.
            if (sh.TextFrame.HasText != Core.MsoTriState.msoTrue)
            { return; }

            div.ko_divi = Qa.gsText(sh.TextFrame);

            PP.Font fon = sh.TextFrame.TextRange.Font;
            div = VLand.bob.ggDivi(1, nInde, 1, 4, "글꼴");
            div.knQuota = 2;
            div.ko_divi = fon.Name;

            div = VLand.bob.ggDivi(1, nInde, 1, 5, "글꼴 크기");
            div.knQuota = 1;
            div.ko_divi = fon.Size;
        }
    }
}
