/*
 * Table variant that writes to group 3/5 instead of 1/1. It writes text, font, row and column
 * lines, alignment, cell colour and merged cells, each at quota 4 except the text at 10, with no
 * caption. eat_table reaches VTable0's override, so u0qtetri still runs.
 */
using System;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VTable1 : VTable0 {

public override void eat_table( System.Xml.XmlNode _no ) { base.eat_table( _no ); }

public override void drink_table() {
TDivi d = VLand.bob.ggDivi( 3, 5, "표" ); 

TDivi d1 = d.prow( "내용" ); 
d1.knQuota = 10; d1.nScript = 1;
d1.ko_divi = sText_table;


TDivi d2 = d.prow( "글꼴" );
d2.knQuota = 4; 
ufont_table.sDivi_font( d2 );

TDivi d3 = d.prow( "선 모양" );
d3.knQuota = 4; 

TDivi d31 = d3.ggmDaug( 0, "가로 선" );
d31.ko_divi = caLineRow;

TDivi d32 = d3.ggmDaug( 1, "세로 선" );
d32.ko_divi = caLineCol; 

TDivi d4 = d.prow( "정렬" ); 
d4.knQuota = 4;
qtetriAlign.rin_tetri( d4 );

TDivi d5 = d.prow( "셀 배경색" );
d5.knQuota = 4;
qtetriColor.rin_tetri( d5 );

TDivi d6 = d.prow( "셀 병합" );
d6.knQuota = 4;
d6.ko_divi = rasMerge_table;
}
}
}
