/*
 * Reads the handout master's shapes, skips placeholders, and writes shape, fill, size, text and
 * font nodes.
 */
using System;
using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;
using WELTERIX;

namespace WELTERIX.Powe
{
    [Serializable]
    public class ZHandoutMaster
    {
        public void eat_zhandoutMaster(PP.Master _master)
        {
            foreach (PP.Shape sh in _master.Shapes)
            {
                if (sh.Type == Core.MsoShapeType.msoPlaceholder) { continue; }
                string nm = Qa.gsTypeShape(sh);

                // Every shape uses the same node path; the loop stops after the first
                // non-placeholder shape with non-empty text, and that shape's text and font are
                // the ones written.
                TDivi div = VLand.bob.ggDivi(3, 1, "유인물 마스터 작성");
                TDivi divi = div.prow("유인물 마스터");
                divi.knQuota = 5;
                divi.ko_divi = "Ok";

                // 도형 모양, 면의 질감/크기
                TDivi divm = div.prow("도형");
                divm.knQuota = 4;
                divm.prow("도형 모양").ko_divi = nm;
                TDivi divo = divm.prow("질감/크기");
                divo.prow("면의 질감").ko_divi = Qa.gcaFill(sh);
                divo.prow("도형 크기").ko_divi = Qa.gSizeShape(sh);

                VTextRome txRh = new VTextRome();
                if (txRh.eat_textRome(sh))
                {
                    // 내용
                    TDivi divIn = div.prow("내용");
                    divIn.knQuota = 2;
                    divIn.nScript = 1;
                    divIn.ko_divi = txRh.sText;

                    // 글꼴, 글꼴효과
                    TDivi divFo = div.prow("글꼴");
                    divFo.knQuota = 4;
                    divFo.ko_divi = txRh.sFont;
                    TDivi divEf = divFo.prow("글꼴효과");
                    divEf.kb_Man_divi = true;
                    // ytextFrame was set by the shape overload of eat_textRome, so it can be read
                    // here.
                    divEf.ko_divi = Qa.gCarFontEffec(txRh.ytextFrame.TextRange, true);
                    break;
                }
            }
        }
    }
}
