/*
 * Builds the grading-tree nodes for a table question. drink_ztable0 writes them under path 2,1 and
 * drinkLea_ztable0 under 3,2. The nodes hold the size text, the whole-table font, merges, cell
 * colours, diagonals, lines and typed content. Both methods first call cookColo_ztable0, which
 * picks cells and collects their text colour, background and alignment into three CArray fields.
 * Those arrays are then attached to the 글자색, 내부색 and 정렬 nodes.
 */
using System;
using Scri;

using WELTERIX;
using WELTERIX.Hang;

namespace WELTERIX.Hang
{
    [Serializable]
    public class ZTable0 : VTable
    {
		
		/// <summary>
		/// Text colours of the picked cells, filled by cookColo_ztable0; the next two fields hold
		/// backgrounds and alignments the same way. Nothing here clears them, so each cook call
		/// appends to them.
		/// </summary>
		private CArray caColoText = new CArray(true);
		private CArray caColoBack = new CArray(true);
		private CArray caAlignme = new CArray(true);
		
		/// <summary>
		/// Collects colour and alignment data for the table's cells, choosing cells in one of two
		/// modes set by VLand.bob.kb_eatStud_root.
		/// </summary>
		private void cookColo_ztable0(TDivi _di)
		{
			int i;
			int j;
			
			bool bPer = VLand.bob.kb_eatStud_root;
			// With the flag off, sDest_divi is rebuilt from empty as a list of the cells whose
			// fill is not white.
			if( !bPer ) {
				_di.sDest_divi = "";
			}
			// With the flag on, sDest_divi must already hold a cell list; a null list ends the
			// method with nothing collected.
			if( _di.sDest_divi==null ) {
				return;
			}
			
			for(i=0;i<nLenRow_table;i++) {
				for(j=0;j<nLenCol_table;j++) {
					VCell oCell = (VCell)aaCell.GetValue(i,j);
					if( oCell!=null ) {
						if( bPer ) {
							// Selection is by substring, so a cell is taken when its ToString text
							// occurs anywhere in sDest_divi. Its background is added even when the
							// cell has no sentence, so the background array can be longer than the
							// text-colour and alignment arrays.
							if( _di.sDest_divi.IndexOf( oCell.ToString() ) >= 0 ) {
								if( oCell.sente_cell != null ) {
					    			caColoText.yAdd_carray( oCell.sente_cell.qcharshap.gColo() );
					    			caAlignme.yAdd_carray( oCell.sente_cell.qparashap.gAlign() );
			    				}
								caColoBack.yAdd_carray( oCell.borderfill_cell.caColoFace );
								
							}
						}
						else if( oCell.borderfill_cell.caColoFace!=null && !oCell.borderfill_cell.caColoFace.gbWhite_fill() ) {
							// Each picked cell is appended with a trailing comma and space; cells
							// printing as X and Y give "X, Y, ", the list the other mode searches.
							_di.sDest_divi = _di.sDest_divi + oCell.ToString() + ", ";
							if( oCell.sente_cell != null ) {
				    			caColoText.yAdd_carray( oCell.sente_cell.qcharshap.gColo() );
				    			caAlignme.yAdd_carray( oCell.sente_cell.qparashap.gAlign() );
		    				}
							caColoBack.yAdd_carray( oCell.borderfill_cell.caColoFace );
							
						}
					}
				}
			}
		}
		
    	/// <summary>
    	/// Each node gets its own quota. The size node reads like 행:3, 열:4 for a 3 by 4 table.
    	/// </summary>
    	public void drink_ztable0()
    	{
    		VLand.bob.ggDivi( 2,1,"표1 작성" );
    		
    		TDivi diTabl = VLand.bob.ggDivi( 2,1,0,"표 작성" );
    		diTabl.knQuota = 8;
    		String sRowCol = "행:" + nLenRow_table.ToString()+", 열:"+nLenCol_table.ToString();
    		diTabl.ko_divi = sRowCol;
    		TDivi diGlcha = diTabl.ggmSister( "표 전체 글자서식" );
    		diGlcha.knQuota = 4;
    		{
    			TDivi d1 = diGlcha.ggmDaug( 0,"글자체" );
    			d1.ko_divi = ufont_table.caName_font;
    			
    			TDivi d2 = diGlcha.ggmDaug( 1,"글자크기" );
    			d2.ko_divi = ufont_table.caSize_font;
    		}
    		
    		TDivi diMerg = VLand.bob.ggDivi( 2,1,2,"셀 합치기" );
    		diMerg.knQuota = 6;
    		// The merge node gets eAbnorma.arrayMatc, and its child i holds the i-th string of
    		// rasMerge_table.
    		diMerg.eAbnor = TDivi.eAbnorma.arrayMatc;
    		int i;
    		int nCount = rasMerge_table.Count;
    		
     		for( i=0;i<nCount; i++) {
     			string mergCurr = (string)rasMerge_table[i];
				TDivi diMergs = VLand.bob.ggDivi( 2,1,2,i );
     			diMergs.ko_divi = mergCurr;
			}
    		
    		TDivi diMogsu = VLand.bob.ggDivi( 2,1,3,"셀 내부 지정" );
    		diMogsu.knQuota = 6;
    		// Fills the three arrays and may set this node's cell list before the arrays are
    		// attached below.
    		cookColo_ztable0(diMogsu);
    		
    		VLand.bob.ggDivi( 2,1,3,0,"글자색" ).ko_divi = caColoText;
    		VLand.bob.ggDivi( 2,1,3,1,"내부색" ).ko_divi = caColoBack;
    		VLand.bob.ggDivi( 2,1,3,2,"정렬" ).ko_divi = caAlignme;
    		
    		TDivi diDiagon = VLand.bob.ggDivi( 2,1,4,"대각선" );
    		diDiagon.knQuota = 6;
    		diDiagon.ko_divi = caSlash;
    		
    		
    		TDivi diSun = VLand.bob.ggDivi( 2,1,5,"선" );
    		diSun.knQuota = 10;
    		diSun.prow("세로선").ko_divi = caLineCol;
    		diSun.prow("가로선").ko_divi = caLineRow;
    		
    		TDivi diInput = VLand.bob.ggDivi( 2,1,6,"내용 입력" );
    		diInput.knQuota = 15;
    		diInput.nScript = 1;
    		diInput.ko_divi = sText_table;
    		TDivi diCaption = diInput.ggmSister( "캡션" );
    		diCaption.knQuota = 5;
    		diCaption.eAbnor = TDivi.eAbnorma.text;
    		diCaption.ko_divi = caption_talbe.s_caption;
    	}
    	
    	
    	/// <summary>
    	/// Counterpart of drink_ztable0 for the tree under 3,2. It uses other quotas, puts quotas
    	/// on the font and colour children and has no caption node. The merge node gets the single
    	/// value rasMerge_table.ToString() instead of one child per entry.
    	/// </summary>
    	public void drinkLea_ztable0()
    	{
    		TDivi diTabl = VLand.bob.ggDivi( 3,2,0,"표 작성" );
    		diTabl.knQuota = 12;
    		String sRowCol = "행:" + nLenRow_table.ToString()+", 열:"+nLenCol_table.ToString();
    		diTabl.ko_divi = sRowCol;
    		TDivi diGlcha = diTabl.ggmSister( "표 전체 글자서식" );
    		{
    			TDivi d1 = diGlcha.ggmDaug( 0,"글자체" );
    			d1.knQuota = 2;
    			d1.ko_divi = ufont_table.caName_font;
    			
    			TDivi d2 = diGlcha.ggmDaug( 1,"글자크기" );
    			d2.knQuota = 2;
    			
    			d2.ko_divi = ufont_table.caSize_font;
    		}
    		
    		TDivi diMerg = VLand.bob.ggDivi( 3,2,2,"셀 합치기" );
    		diMerg.knQuota = 8;
    		diMerg.ko_divi = rasMerge_table.ToString();
    		
    		TDivi diMogsu = VLand.bob.ggDivi( 3,2,3,"셀 내부 지정" );
    		cookColo_ztable0(diMogsu);
    		
    		TDivi diColoText = VLand.bob.ggDivi( 3,2,3,0,"글자색" );
    		diColoText.knQuota = 2;
    		diColoText.ko_divi = caColoText;
    		
    		TDivi diColoBack = VLand.bob.ggDivi( 3,2,3,1,"내부색" );
    		diColoBack.knQuota = 2;
    		diColoBack.ko_divi = caColoBack;
    		
    		TDivi diAlign = VLand.bob.ggDivi( 3,2,3,2,"정렬" );
    		diAlign.knQuota = 2;
    		diAlign.ko_divi = caAlignme;
    		
    		TDivi diDiagon = VLand.bob.ggDivi( 3,2,4,"대각선" );
    		diDiagon.knQuota = 6;
    		diDiagon.ko_divi = caSlash;
    		
    		
    		TDivi diSun = VLand.bob.ggDivi( 3,2,5,"선" );
    		diSun.knQuota = 4;
    		diSun.prow("세로선").ko_divi = caLineCol;
    		diSun.prow("가로선").ko_divi = caLineRow;
    		
    		TDivi diInput = VLand.bob.ggDivi( 3,2,6,"내용 입력" );
    		diInput.knQuota = 20;
    		diInput.nScript = 1;
    		diInput.ko_divi = sText_table;
    	}
    }
}
