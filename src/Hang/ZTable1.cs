/*
 * drink_ztable1 fills the nodes under 2,2 for a table with a formula: size text, whole-table font,
 * the formula and the caption.
 */
using System;
using Scri;

using WELTERIX;
using WELTERIX.Hang;

namespace WELTERIX.Hang
{
    [System.Serializable]
    public class ZTable1 : VTable
    {
    	public void drink_ztable1()
    	{
    		TDivi diZone = VLand.bob.ggDivi( 2,2, "표2 및 차트 작성" );
    		TDivi diTabl = VLand.bob.ggDivi( 2,2,0,"표 작성" );
    		diTabl.knQuota = 8;
    		String sRowCol = "행:" + nLenRow_table.ToString()+", 열:"+nLenCol_table.ToString();
    		diTabl.ko_divi = sRowCol;
    		
    		
    		
    		TDivi diGlcha = diZone.ggmDaug(1, "표 전체 글자서식" );
    		diGlcha.knQuota = 4;
    		diGlcha.ggmDaug(0,"글자체").ko_divi = ufont_table.caName_font;
    		diGlcha.ggmDaug(1,"글자크기").ko_divi = ufont_table.caSize_font;
    		
    		TDivi diSu = diZone.ggmDaug(2, "표 수식" );
    		diSu.knQuota = 3;
    		// In a land with kb_HunminHang set, the formula is compared as text through
    		// sTextNumeri; otherwise caFormula is used.
    		if( ((VLand)Qa.landCurr).kb_HunminHang ) {
    			diSu.eAbnor = TDivi.eAbnorma.text;
    			diSu.ko_divi = sTextNumeri;
    		}
    		else {
    			diSu.ko_divi = caFormula;
    		}
    		
    		TDivi diCaption = diZone.ggmDaug(3, "캡션" );
    		diCaption.knQuota = 5;
    		diCaption.ko_divi = caption_talbe.s_caption;
    	}
    }
}
