/*
 * Declares a serializable class with four private string fields; eatShow_form takes a string and
 * returns at once.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

using WELTERIX.Exce;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VForm
    {
        private string sButton_form;
        private string sName_form;
        private string sCodeInitialize;
        private string sCodeButton;

        public void eatShow_form(string _s)
        {
            return;
        }
    }
}
