/*
 * Shape record that adds line, hyperlink-action, reflection and soft-edge data to the base figure
 * capture. eat_figure reads one PowerPoint shape into these arrays. drink_figure later writes each
 * one as a child of a TDivi node only if it holds data, so it must run after eat_figure.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
    [Serializable]
    public class VFigure : ZFigureAu
    {
        public VFigure() : base() { }

        public CArray caLine_figu = new CArray(true);
        /// <summary>
        /// This stays null until a shape with a real action appears, so drink_figure tests it for
        /// null rather than by Count.
        /// </summary>
        public CArray caAction_figu;
        public CArray caReflect = new CArray(true);
        public CArray caSoftEdge = new CArray(true);

        override public bool eat_figure(Microsoft.Office.Interop.PowerPoint.Shape _sh)
        {
            base.eat_figure(_sh);

            caLine_figu.yAdd_carray(Qa.gcaLine(_sh));

            // Actions are read only for shapes whose auto-type string starts with this prefix, and
            // ppActionNone entries are skipped.
            if (sAutoType.StartsWith("실행"))
            {
                foreach (ActionSetting act in _sh.ActionSettings)
                {
                    if (act.Action != PpActionType.ppActionNone)
                    {
                        if (caAction_figu == null)
                            caAction_figu = new CArray(true);
                        caAction_figu.yAdd_carray(tatf.gsEnum(act.Action));
                    }
                }
            }

            // Reading Reflection or SoftEdge can throw. The catch drops it, and a throw on
            // reflection also skips the soft-edge read.
            try
            { 
                if(_sh.Reflection.Type != Microsoft.Office.Core.MsoReflectionType.msoReflectionTypeNone) 
                    caReflect.yAdd_carray(_sh.Reflection.Type);
                if (_sh.SoftEdge.Type != Microsoft.Office.Core.MsoSoftEdgeType.msoSoftEdgeTypeNone) 
                    caSoftEdge.yAdd_carray(_sh.SoftEdge.Type);
            }catch{}
 
            return true;
        }

        override public void drink_figure(TDivi _di)
        {
            base.drink_figure(_di);

            if (caLine_figu.Count > 0)
                _di.prow("선").ko_divi = caLine_figu;

            if (caAction_figu != null)
                _di.prow("하이퍼링크").ko_divi = caAction_figu;

            if (caReflect.Count > 0)
                _di.prow("반사").ko_divi = caReflect;

            if (caSoftEdge.Count > 0)
                _di.prow("부드러운 가장자리").ko_divi = caSoftEdge;
            if (carrFill.Count > 0) _di.prow("채우기").ko_divi = carrFill;
        }

    }//class VFigure
}//namespace EF.Powe.diat
