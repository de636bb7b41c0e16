/*
 * Holds the document's separator line, found either as a table or as a rectangle. eat_zsepa keeps
 * a table only when audit_table returns false, and keeps any rectangle. VLand uses gbEated_zsepa
 * to stop looking once either is held. rin_zsepa publishes size, line style and fill, preferring
 * the rectangle when both are set.
 */
using System.Xml;
using Scri;
using WELTERIX;
using WELTERIX.Hang;

namespace WELTERIX.Hang.munsPu
{
    [System.Serializable]
    public class ZSepera
    {
		public VTable tabl_zsepa;
		public VRectangle rectan_zsepa;
		
        public void eat_zsepa(XmlNode _no, bool _bTable)
        {
        	if( _bTable ) {
        		tabl_zsepa = new VTable();
        		tabl_zsepa.eat_table( _no );
        		// A table for which audit_table returns true is dropped, leaving tabl_zsepa null
        		// so the caller can use the table elsewhere.
        		if( tabl_zsepa.audit_table() ) {
        			tabl_zsepa = null;
        		}
        		if( tabl_zsepa != null ) {
	        		tabl_zsepa.u0qtetri();
	        		return;
        		}
        	}
        	else {
				rectan_zsepa = new VRectangle(_no);
        	}
        }
        
        public void rin_zsepa(TDivi _di)
        {
			TDivi di;
        	if( rectan_zsepa != null ) {
        		di = _di.prow("크기");
				di.ko_divi = rectan_zsepa.tSz.ToString();
				di = _di.prow("선 속성");
				di.ko_divi = rectan_zsepa.vlineshape.sStyle_linepe;
				di = _di.prow("내부색");
				di.ko_divi = rectan_zsepa.caColoBack_rectan;
        	}
        	else if( tabl_zsepa != null ) {
        		di = _di.prow("크기");
        		di.ko_divi = tabl_zsepa.sSz_table;
        		// Row lines first, then column lines, merged into one array for the line-style
        		// node.
        		CArray caTemp = new CArray();
        		caTemp.yAddRange(tabl_zsepa.caLineRow);
        		caTemp.yAddRange(tabl_zsepa.caLineCol);
				di = _di.prow("선 속성");
				di.ko_divi = caTemp;
				
				di = _di.prow("내부색");
				tabl_zsepa.qtetriColor.rin_tetri(di);
			}
        }
        
        public bool gbEated_zsepa()
        {
        	if( tabl_zsepa != null )
        		return true;
        	if( rectan_zsepa != null )
        		return true;
        	return false;
        }
    }
}
