/*
 * Main table of the document. After the base read it keeps the INSIDEMARGIN rectangle and calls
 * u0qtetri. rin_table publishes content, font names and sizes, alignment, fill, row and column
 * lines and the inner margin under the given node.
 */
using System.Xml;
using Scri;

using WELTERIX;
using WELTERIX.Hang;
using WELTERIX.Hang.munsPu;

namespace WELTERIX.Hang.munsPu
{
    [System.Serializable]
    public class ZTable : VTable
    {
		private TRect rectInside;
	
		public override void eat_table(XmlNode _node)
		{
			base.eat_table(_node);
			XmlNode nodMarg = _node["INSIDEMARGIN"];
			// Without an INSIDEMARGIN child, rectInside keeps its default, and the 안쪽 여백 node
			// receives that.
			if( nodMarg != null ) {
				rectInside = Qa.gRectOutsider(nodMarg);
			}
			
			u0qtetri();
		}
		
		public void rin_table(TDivi _di)
		{
			TDivi diText = _di.prow( "내용" );
			diText.nScript = 1;
    		diText.ko_divi = sText_table;
			diText = _di.prow( "글꼴" );
			diText.ko_divi = ufont_table.caName_font;
			diText = _di.prow( "글꼴 크기" );
			diText.ko_divi = ufont_table.caSize_font;
			diText = _di.prow( "맞춤" );
			qtetriAlign.rin_tetri(diText);
			diText = _di.prow( "채우기" );
			qtetriColor.rin_tetri(diText);
			diText = _di.prow( "선 모양" );
			diText.ggmDaug(0,"가로 선").ko_divi = caLineRow;
			diText.ggmDaug(1,"세로 선").ko_divi = caLineCol;
			diText = _di.prow( "안쪽 여백" );
			diText.ko_divi = rectInside;
		}
    }
}
