/*
 * Records the cell block a picture shape covers and stores it on the TDivi row returned by prow.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.rendabex
{
    [Serializable]
    public class VCamera
    {
        public WELTERIX.Exce.WBlock wbloc_camera;

        public static VCamera eatt(Excel.Shape _sh)
        {
            Excel.Shape shSist = (Excel.Shape)_sh;
            // Any shape that is not a picture yields null instead of a VCamera.
            if (shSist.Type != Microsoft.Office.Core.MsoShapeType.msoPicture)
                return null;
            return new VCamera(_sh);
        }

        public VCamera(Excel.Shape _sh)
        {
            wbloc_camera = Qa.gBlockShape(_sh);
        }

        public void rin_camera(TDivi _di) {
            _di.prow("위치").ko_divi = wbloc_camera;
        }
    }
}
