/*
 * Table reader for this variant. After base parsing it runs u0qtetri. rin_table writes cell-format
 * rows under a 셀서식 node: font names, sizes, alignment, fill, and row and column line shapes.
 */
using System;
using System.Xml;
using Scri;
namespace WELTERIX.Hang.diat {
[Serializable]
internal class VTable0 : VTable {

public override void eat_table( XmlNode _node ) {
base.eat_table( _node ); u0qtetri(); }

public void rin_table( TDivi _di ) {
TDivi dd1 = _di.prow( "셀서식" );

TDivi dd11 = dd1.prow( "글꼴" );
dd11.knQuota = 2;
dd11.ko_divi = ufont_table.caName_font;

dd11 = dd1.prow( "글꼴 크기" );
dd11.knQuota = 1;
dd11.ko_divi = ufont_table.caSize_font;

dd11 = dd1.prow( "맞춤" );
dd11.knQuota = 2;
qtetriAlign.rin_tetri( dd11 );

dd11 = dd1.prow( "채우기" );
dd11.knQuota = 1;
qtetriColor.rin_tetri( dd11 );

dd11 = dd1.prow( "선 모양" );
dd11.knQuota = 2;
dd11.ggmDaug( 0, "가로 선" ).ko_divi = caLineRow;
dd11.ggmDaug( 1, "세로 선" ).ko_divi = caLineCol;
}
}
}
