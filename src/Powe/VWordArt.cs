/*
 * Keeps a shape's text effect and passes it to Qa.sDiviFontEffect under a font node; eat_wordArt
 * has to run before drin_wordArt, and the effect is not serialized.
 */
using System;
using System.Collections.Generic;


using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;
using TDiviTree = System.Collections.Generic.LinkedList<WELTERIX.TDivi>;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VWordArt
    {
        [NonSerialized]
        public PP.TextEffectFormat effect_wordArt;

        public VWordArt() { }

        public void eat_wordArt(PP.Shape _sh)
        {
            effect_wordArt = _sh.TextEffect;
        }

        public void drin_wordArt(TDivi _di)
        {
            Qa.sDiviFontEffect(_di.prow("글꼴"),effect_wordArt);
        }
    }
}
