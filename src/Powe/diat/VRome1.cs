/*
 * Slide 1 reader. It takes picture shapes out of the shared shape list and records an insert flag
 * and a size for them. It then calls drinDiat and names the exult 1 before sporeDiat.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;

using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VRome1: VRome
	{

		public override void vbEat_vrome(TDivi _di)
		{
			base.vbEat_vrome(_di);

            //그림******************************************
            for(int aaa=arShape_vrome.Count-1; aaa>=0; --aaa)
            {
                // Walking from the end lets RemoveAt drop the current entry without shifting ones
                // still to visit. With 3 shapes, indexes 2, 1 and 0 are checked in turn.
                Microsoft.Office.Interop.PowerPoint.Shape sh = (Microsoft.Office.Interop.PowerPoint.Shape)arShape_vrome[aaa];
                if(Qa.gsKindShape(sh) == "pictu")
                {
                    TDivi div0 = _di.prow("그림");

                    TDivi wDiviSub = div0.prow("삽입");  wDiviSub.knQuota = 2;  wDiviSub.ko_divi = "Ok"; 

                    wDiviSub = div0.prow("크기");      wDiviSub.knQuota = 2;  wDiviSub.ko_divi = Qa.gSizeShape(sh); 
                    
                    arShape_vrome.RemoveAt(aaa);
                 }
            }
            //그림~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}

		public override void vaEat_vrome(TDivi _di)
		{
			base.vaEat_vrome(_di);

//1	*****************************************
			drinDiat();
			// The name is set between drinDiat and sporeDiat, so sporeDiat sees it.
			exult.name = "1"; 
			sporeDiat(_di,17);
//1	~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}
	}//class VRome1
}//namespace EF.Powe.diat
