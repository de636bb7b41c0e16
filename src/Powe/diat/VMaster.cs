/*
 * Reads the slide master through the base eat_master0 and writes its data under division 1. It
 * records shape types, fill, line and shadow arrays, text and font, then the paragraph alignment
 * of text shapes in arShapDirt. figuau_mas casts the base master figure to VFigure, so that figure
 * must have been created as a VFigure or the property throws.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;
 
namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VMaster: VMaster0
	{        
		public VMaster():base(){}

	    public VFigure figuau_mas
	    {
		    get{return(VFigure)figuau_master;}
	    }

	    public void eat_master(Microsoft.Office.Interop.PowerPoint.Master _ma)
	    {
	        eat_master0(_ma);
            
            TDivi exu_mas = WELTERIX.VLand.bob.ggDivi(1,"슬라이드 마스터");

		    TDivi div0 = exu_mas.prow("도형 타입");
		    div0.knQuota = 3;
		    div0.ko_divi = figuau_mas.caType_gifu;

		    div0 = exu_mas.prow("채우기");
		    div0.knQuota = 4;

		    TDivi div1 = div0.prow("채우기");
		    div1.ko_divi = figuau_mas.carrFill;

		    div1 = div0.prow("선");
		    div1.ko_divi = figuau_mas.caLine_figu;

		    div1 = div0.prow("그림자");
		    div1.ko_divi = figuau_mas.caShadow;
		
            div0 = exu_mas.prow("텍스트");
            div0.knQuota = 4;
            div0.nScript = 1;
            // The text array is stored as its string form, not as the array object.
            div0.ko_divi = figuau_mas.caText_figure.ToString();

            div0 = exu_mas.prow("글꼴");
            div0.knQuota = 4;

            figuau_mas.ufont_figu.sDivi_font(div0);

            // Only shapes whose text frame actually holds text give an alignment. A failure
            // reading one shape's alignment is swallowed and the loop moves on, but an exception
            // from the enumeration itself ends the whole loop.
            if(figuau_mas.ufont_figu != null)
            {
                try
                {
                    foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in arShapDirt)
                    {
                        if(sh.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue && sh.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            div1 = div0.prow("맞춤");  div1.NewCarra(true,false);
                            try
                            {
                                div1.ko_divi = sh.TextFrame.TextRange.ParagraphFormat.Alignment;
                            }
                            catch
                            {
                            }
                        }
                    }//foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in arShapDirt)
                }//try
                catch
                {
                }
            }//if(figuau_mas.ufont_figu != null)
	    }
	}//class VMaster

}//namespace EF.Powe.diat
