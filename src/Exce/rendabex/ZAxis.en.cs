/*
 * Declares VAxis, a serializable ZAxis with only a parameterless constructor.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VAxis : ZAxis
    {
        public VAxis() { }
    }
}
