/*
 * Slide 2 reader. It finds SmartArt and organization-chart shapes in the shared shape list and
 * records an Ok flag with quota 10 for each kind. It removes those shapes from the list, then
 * finishes with drinDiat and sporeDiat under exult name 2.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;

using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VRome2: VRome
	{

		public override void vbEat_vrome(TDivi _di)
		{
			base.vbEat_vrome(_di);

            //조직도******************************************
            for(int aaa=arShape_vrome.Count-1; aaa>=0; --aaa)
            {
                Microsoft.Office.Interop.PowerPoint.Shape sh = (Microsoft.Office.Interop.PowerPoint.Shape)arShape_vrome[aaa];  
                Microsoft.Office.Core.MsoShapeType sT =  sh.Type; 
                // SmartArt is tested first, so only other shapes reach the organization-chart
                // tests.
                if(sT == Microsoft.Office.Core.MsoShapeType.msoSmartArt)
                {
	                TDivi div0 = _di.prow("Smart Art");
	                div0.knQuota = 10;
		            div0.ko_divi = "Ok";

                    arShape_vrome.RemoveAt(aaa);
                }
                else
                {
   // A shape counts as an organization chart if it is a diagram, an embedded OLE object whose
   // ProgID contains Org, or a shape whose name starts with Organization.
   bool b = false;
   if(sT == Microsoft.Office.Core.MsoShapeType.msoDiagram)b = true;
   if(!b)
   {
                    // Because && short-circuits, OLEFormat.ProgID is read only for embedded OLE
                    // objects.
                    if(sT ==  Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject && sh.OLEFormat.ProgID.Contains("Org"))
                        b = true;
                    if(sh.Name.StartsWith("Organization"))
                        b = true;
   }
   if(b)
                    {
                        TDivi div0 = _di.prow("조직도");
                        div0.knQuota = 10;
                        div0.ko_divi = "Ok";
                        arShape_vrome.RemoveAt(aaa);
                    }
                }
            }
            //조직도~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}

		public override void vaEat_vrome(TDivi _di)
		{
			base.vaEat_vrome(_di);

//2	************************************

			drinDiat();
			exult.name = "2"; 
			sporeDiat(_di,31);

//2	~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}
	}//class VRome2
}//namespace EF.Powe.diat
