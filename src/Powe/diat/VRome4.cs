/*
 * Slide 4 reader. It finds WordArt shapes in the shared shape list and stores the latest one in
 * the current land's vwordArt field. It writes that WordArt under a WordArt node with quota 10,
 * then finishes with drinDiat and sporeDiat under exult name 4.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;

using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VRome4: VRome
	{
		public VRome4():base()
		{
		    // Nulling caAnimation makes eat_vrome skip the animation step for this slide.
		    this.caAnimation = null;
		}

		public override void vbEat_vrome(TDivi _di)
		{
            // The cast requires VLand.land to be the diat VLand.
            VLand vlan = (VLand)VLand.land;
			base.vbEat_vrome(_di);

            //워드아트******************************************
            for(int bb=arShape_vrome.Count-1; bb>=0; --bb)
            {
                Microsoft.Office.Interop.PowerPoint.Shape sh = (Microsoft.Office.Interop.PowerPoint.Shape)arShape_vrome[bb];
                if(Qa.gbWordArt(sh))
                { 
                    vlan.vwordArt = new VWordArt();
                    vlan.vwordArt.eat_wordArt(sh);

                    TDivi div0 = _di.prow("워드아트");
                    div0.knQuota = 10;
                    div0.kb_shareQuo = true;

                    vlan.vwordArt.drin_wordArt(div0);                    
                    // If reading the WordArt text throws, continue skips RemoveAt, so that shape
                    // stays in the list.
                    try
                    {
                        caText_rome.yAdd_carray(vlan.vwordArt.effect_wordArt.Text);
                    }
                    catch{continue;}

                    arShape_vrome.RemoveAt(bb);
                }
            }
            //워드아트~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}

		public override void vaEat_vrome(TDivi _di)
		{
			base.vaEat_vrome(_di);

//4	***************************************
			drinDiat();
			exult.name = "4"; 
			sporeDiat(_di,45);

//4	~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		}
	}//class VRome4

}//namespace EF.Powe.diat
