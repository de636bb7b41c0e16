/*
 * Base class for the per-slide readers. eat_vrome copies a slide's shapes into arShape_vrome, then
 * runs vbEat_vrome before vaEat_vrome. Subclasses can claim and remove shapes in the first step
 * before the second summarizes what is left. It finally records each shape's animation under an
 * animation node.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.PowerPoint;

using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

 
namespace WELTERIX.Powe.diat
{
	[Serializable]  public class VRome: Fuddle
	{
	    public VFigure figuBox_vrome;
	    /// <summary>
	    /// A subclass that sets this to null turns off the whole animation step.
	    /// </summary>
	    public CArray caAnimation = new CArray(true);

	    public virtual void vbEat_vrome(TDivi _di){}
	
	    public virtual void vaEat_vrome(TDivi _di){}

		public override ZFigureAu NewFigure()
		{   return new VFigure();
		}

		public void eat_vrome(Shapes _shs,TDivi _di)
		{
		    try
		    {
				foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _shs)
				{
					arShape_vrome.Add(sh);
				}
			}catch{}

            vbEat_vrome(_di);
            vaEat_vrome(_di);  
            if(caAnimation != null)
            {
                try
                {
                    // This walks the original Shapes collection rather than arShape_vrome, so
                    // shapes removed by subclasses still report animation. Each entry is the shape
                    // type, a colon, and the effect's enum name.
                    foreach(Microsoft.Office.Interop.PowerPoint.Shape sh in _shs)
                    {
                        object o =  ZAnimation.goAnimationSettings(sh.AnimationSettings);
                        if(o != null)
                            caAnimation.yAdd_carray(Qa.gsTypeShape(sh) + ":" + tatf.gsEnum(o).ToString());
                    }
                }catch{}
                
                TDivi div0 = _di.prow("애니매이션");
                div0.knQuota = 4;
                div0.ko_divi = caAnimation;
            }
		}//public void eat_vrome(Shapes _shs,TDivi _di)
	}//class VRome
}//namespace EF.Powe.diat
