/*
 * The constructor builds a table entry under a table child of the given node. Slot 0 gets a
 * rows-by-columns size. After eat_table fills the base fields, slots 1 to 4 get text, font, merge
 * and background-fill data. eatShape_table separately records the shape's bounding rectangle.
 */
using System;
using System.Windows.Forms;
using WELTERIX;




namespace WELTERIX.Powe.itq
{
	[Serializable]  public class VTable: WELTERIX.Powe.VTable
	{
		public TRect trect_table = new TRect();

		public VTable(Microsoft.Office.Interop.PowerPoint.Table _ta,TDivi _di): base()
		{            
			TDivi exult = _di.prow("표");

			TDivi div0 = exult.ggmDaug(0,"사이즈");
			div0.knQuota = 5;
			// Rows become the height and columns the width, so a 3-row, 4-column table gives
			// height 3 and width 4.
			TSize tsiz = new TSize(2);
		    tsiz.oHeight = _ta.Rows.Count;
		    tsiz.oWidth = _ta.Columns.Count;
		    div0.ko_divi = tsiz;

		    eat_table(_ta);

            TDivi div1 = exult.ggmDaug(1,"내용");
            div1.nScript = 1;
			div1.knQuota = 20;
			div1.ko_divi = sText_table;

            TDivi div2 = exult.ggmDaug(2,"글꼴");
			div2.knQuota = 5;
			div2.ko_divi = caFont;

            TDivi div3 = exult.ggmDaug(3,"셀 병합");
			div3.knQuota = 5;
			div3.ko_divi = carMerge;

            TDivi div4 = exult.ggmDaug(4,"채우기");
			div4.knQuota = 5;
			div4.ko_divi = Qa.gcaFill(_ta.Background.Fill);
		}//public VTable(Microsoft.Office.Interop.PowerPoint.Table _ta,TDivi _di)
		
		public void eatShape_table(Microsoft.Office.Interop.PowerPoint.Shape _sh)
		{
        	trect_table.oLeft    = _sh.Left;
        	// Right and bottom are derived from the shape's position and size. A shape at left 10
        	// with width 50 gives right 60.
        	trect_table.oRight   = _sh.Left + _sh.Width;
        	trect_table.oTop     = _sh.Top;
        	trect_table.oBottom  = _sh.Top + _sh.Height;
		}
	}//class VTable 

}//namespace EF.Powe.itq
