/*
 * Chooses the grading mode from the executable's file name and starts the matching window. Tests
 * are made in order, so a name containing both ITQ and Test runs as itq. A name with none of the
 * listed markers runs as korcham. A leading "#_%" also sets tat.bMake.
 */
using System;
using System.Windows.Forms;

namespace WELTERIX
{
    static class Program {
        
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main() {
            tat.xUser = xeUser.aso;
            var exePath = Application.ExecutablePath;
            var ix = exePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Returns without starting any window if the path has no separator.
            if (ix < 0) return;
            exePath = exePath.Substring(ix + 1);
            if (exePath.StartsWith("#_%")) {
                tat.bMake = true;
            }
            if (exePath.Contains("ITQ")) {
                tat.xSupervise = xeSupervise.itq;
            } else  if (exePath.Contains("DIAT")) {
                tat.xSupervise = xeSupervise.diat;
            }else if (exePath.Contains("Test")) {
                tat.xSupervise = xeSupervise.prometric;
            }else if (exePath.Contains("2급")) {
                tat.xSupervise = xeSupervise.korcham2;
            } else {
                tat.xSupervise = xeSupervise.korcham;
            }

            Application.EnableVisualStyles();
            if (tat.xSupervise == xeSupervise.munser) {
                Application.Run(new CFormMuns());
            } else {
                Application.Run(new Form1());
            }
        }
    }
}
