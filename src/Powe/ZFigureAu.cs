/*
 * Extends ZFigure for shapes on a slide with the auto shape type, font, shape type, line weight,
 * shadow and 3D lighting. eat_figure is called once per shape to accumulate these values, and
 * drink_figure or drinkRome then writes the non-empty ones into nodes. drink_figure marks the
 * nodes shareable and adds the font, while drinkRome adds the fill instead.
 */
using System;


using PP = Microsoft.Office.Interop.PowerPoint;
using Drawtext = System.Drawing;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    // 슬라이드에서 이용
    [Serializable]
    public class ZFigureAu : ZFigure
    {
        public string sAutoType;
        public UFont ufont_figu = new UFont();

        public CArray caType_gifu = new CArray(true);
        public CArray caShadow = new CArray(true);
        public CArray caThreed = new CArray(true);

        public CArray caWeightLine = new CArray(true);

        public ZFigureAu()
        {
            caType_gifu.kb_proliferate = true;
        }

        public override bool eat_figure(PP.Shape _sh)
        {
            // AutoType
            if (sAutoType == null)
            {
                sAutoType = Qa.gsAutoType(_sh);
            }

            base.eat_figure(_sh);

            // 내용이 있다
            if (_sh.HasTextFrame == Core.MsoTriState.msoTrue && _sh.TextFrame.HasText == Core.MsoTriState.msoTrue)
            {
                if(ufont_figu != null)
                {
                    ufont_figu.eat_font(_sh.TextFrame.TextRange);
                }
            }

            caType_gifu.yAdd_carray(Qa.gsTypeShape(_sh));

            #region 선 모양
            // 선 모양
            if (sAutoType == "선 모양")
            {
                try
                {
                    object wei = _sh.Line.Weight;//선의 두께
                    caWeightLine.yAdd_carray(wei);
                }
                catch { }

                return true;
            }
            #endregion

            #region 그림자
            object oShadow;
            // 그림자 : 나눠있다
            try
            {
                // A mixed shadow is stored as null; if the cast to MsoShadowType throws, the
                // exception is caught and nothing is added for this shape.
                oShadow = Qa.goShadowFormat(_sh.Shadow);
                if ((Core.MsoShadowType)oShadow == Core.MsoShadowType.msoShadowMixed)
                { oShadow = null; }
                caShadow.yAdd_carray(oShadow);
            }
            catch { }
            #endregion

            #region 3차원
            //3차원 : 나눠있다
            try
            {
                // The lighting direction is added only for shapes with visible 3D.
                if (_sh.ThreeD.Visible == Core.MsoTriState.msoTrue)
                {
                    object oThrend = _sh.ThreeD.PresetLightingDirection;
                    caThreed.yAdd_carray(oThrend);
                }
            }
            catch { }// 3D 미사용
            #endregion

            return true;
        }

        // 공유 가능한 Div 만들기
        public virtual void drink_figure(TDivi _di)
        {
            _di.kb_shareQuo = true;
            TDivi di;

            // The count node appears only for two or more shapes and is compared as greater-than.
            if (nCoun_figure > 1)
            {
                di = _di.prow("개수");
                di.eAbnor = TDivi.eAbnorma.greaterThen;
                di.ko_divi = nCoun_figure;
            }

            if (caShadow.Count > 0)
            {
                di = _di.prow("그림자");
                di.ko_divi = caShadow;
            }

            if (caThreed.Count > 0)
            {
                di = _di.prow("3차원");
                di.ko_divi = caThreed;
            }

            // The font node is written only when at least one font name was collected.
            if (ufont_figu.caName_font.Count > 0)
            {
                di = _di.prow("글꼴");
                di.kb_cutShare = true;
                ufont_figu.sDivi_font(di);
            }
        }
        /// <summary>
        /// . Pro -> '면의 질감'만 Shape 기반, 나머지는 Rome 기반;
        /// </summary>
        public void drinkRome(TDivi _di)
        {
            TDivi di;

            if (nCoun_figure > 1)
            {
                di = _di.prow("개수");
                di.eAbnor = TDivi.eAbnorma.greaterThen;
                di.ko_divi = nCoun_figure;
            }

            // 면의 질감, 테두리 : 나눠있다
            if (carrFill.Count > 0)
            {
                di = _di.prow("면의 질감");
                di.ko_divi = carrFill;
            }

            if (caShadow.Count > 0)
            {
                di = _di.prow("그림자");
                di.ko_divi = caShadow;
            }

            if (caThreed.Count > 0)
            {
                di = _di.prow("3차원");
                di.ko_divi = caThreed;
            }
        }
    }
}
