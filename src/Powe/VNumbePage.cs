/*
 * Extends the VTextRome text reading with the bHasShap and bOnMaster flags, which VMaster sets
 * while scanning a master.
 */
using System;

using Office = Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VNumbePage: VTextRome
    {
        public bool bHasShap;

        public bool bOnMaster;

        public VNumbePage() { }
    }

}
