/*
 * Land for the official-document question. On top of the base handling it sets up the document
 * margin node, picks out a separator and one table from the body, and publishes them. eatTextIn
 * sees TABLE and RECTANGLE nodes: the first node ZSepera accepts becomes the separator, and the
 * first other table becomes ztable. eatBody publishes them under 구분선 and 표, creating both nodes
 * even when nothing was found.
 */
using System;
using System.Xml;
using Scri;
using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
    [Serializable]
    public class VLand : VLand0
    {
		private ZSepera zsepar = new ZSepera();
		private ZTable ztable;
		
    	public override WELTERIX.Hang.VMegazi NewMegazi()
    	{
    		return new VMegazi();
    	}

		public override void cook_root(WELTERIX.VLand _rooCrit)
		{
			base.cook_root( _rooCrit );
			
			// With no criterion, wpCrit stays null and swink gets null for the criterion paper.
			VLand kCrit = (VLand)_rooCrit;
			WPaper wpCrit = null;
			if( kCrit!=null )
				wpCrit = kCrit.wpaper;
			TDivi diPaper = VLand.bob.divi0_Land.prow("문서여백 설정");
			diPaper.knQuota = 10;
			wpaper.swink(diPaper, wpCrit);
		}
		
    	public override void eatBody(XmlNode _node)
    	{
    		base.eatBody( _node );
    		
    		TDiviRoot divi0Niht = VLand.bob.divi0_Land;
    		TDivi diZsepa = divi0Niht.prow( "구분선" );
    		diZsepa.knQuota = 10;
    		if( zsepar != null ) {
    			zsepar.rin_zsepa(diZsepa);
    		}
    		
    		TDivi diTable = divi0Niht.prow( "표" );
    		diTable.knQuota = 20;
    		if( ztable != null ) {
    			ztable.rin_table(diTable);
    		}
    	}
    	
    	public override void eatTextIn(XmlNode nod, USentence _sente)
    	{
    		
    		base.eatTextIn( nod, _sente );
    		
			String sName = nod.Name;
			// A table is first offered to the separator, and one that ZSepera keeps is not also
			// read as ztable. A rejected table, or any table after a separator is held, can become
			// ztable, but only the first such table does.
			if( sName == "TABLE" ) {
				
				if( !zsepar.gbEated_zsepa() ) { // 구분선을 잡아낸다...
					zsepar.eat_zsepa( nod, true );
					if( zsepar.tabl_zsepa != null ) {
						return;
					}
				}
				
				if( ztable == null ) {
					ztable = new ZTable();
					ztable.eat_table( nod );
				}
			}
			else if( sName == "RECTANGLE" ) {
				
				// A rectangle becomes the separator only when no separator is held yet.
				if( !zsepar.gbEated_zsepa() ) { // 구분선을 잡아낸다...
					zsepar.eat_zsepa( nod, false );
				}
			}
    	}
    }
}
