/*
 * Root of the diat PowerPoint reader. Eat_Root records slide width, height and orientation under
 * division 0, reads the slide master into a VMaster, then hands each of the first four slides to a
 * VSlide whose constructor writes that slide's results.
 */
using System;
using System.Windows.Forms;

using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
    [Serializable]
    public class VLand : WELTERIX.Powe.VLand
    {
        public VWordArt vwordArt;
        private VMaster master_land;

        public override WELTERIX.UPlant NewPlant()
        {
            return new WELTERIX.Powe.diat.UPlant();
        }

        /// <summary>
        /// The cast relies on plant having been created by NewPlant, which returns the diat UPlant.
        /// </summary>
        public WELTERIX.Powe.diat.UPlant plant_land
        { 	get{ return (WELTERIX.Powe.diat.UPlant)plant; }
        }

        override public bool Eat_Root()
        {
            vbEat_Root();
        
            master_land = new VMaster();

            TDivi div0 = VLand.bob.ggDivi(0,"기본기능");
            div0.knQuota = 5;
            div0.prow("가로").ko_divi = kOffice.x_presen.PageSetup.SlideWidth;
            div0.prow("세로").ko_divi = kOffice.x_presen.PageSetup.SlideHeight; 
            div0.prow("방향").ko_divi = kOffice.x_presen.PageSetup.SlideOrientation; 

            master_land.eat_master(kOffice.x_presen.SlideMaster);
 
            int nN = 0;
            foreach(Microsoft.Office.Interop.PowerPoint._Slide sl in kOffice.x_presen.Slides)
            {
                // The check runs before each slide, so only indexes 0 to 3 are processed. With ten
                // slides, the loop stops when nN reaches 4.
                if(nN > 3)break;
                new VSlide(sl,nN,this);
                ++nN;
            }
            return true;
        }//override public bool Eat_Root()
    }//class VLand
}//namespace EF.Powe.diat
