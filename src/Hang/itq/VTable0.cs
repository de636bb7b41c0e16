/*
 * Table reader that runs u0qtetri after base parsing. drink_table creates group 1/1, 표와 차트, and
 * under it a 표 node. That node holds caption rows for content, font and position (vertical place
 * and alignment). After them come the table text, font, cell alignment, cell background, row and
 * column lines, diagonals and formulas, each with quota 5 except the text at 20 and formulas at
 * 10.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class VTable0 : VTable {

public override void eat_table( XmlNode _no ) {
base.eat_table( _no ); u0qtetri(); }

public virtual void drink_table() {

VLand.bob.ggDivi( 1, 1, "표와 차트" );

TDivi d_table = VLand.bob.ggDivi( 1, 1, 0, "표" );
TDivi d31 = d_table.ggmDaug( 0, "캡션" );

TDivi d311 = d31.ggmDaug( 0, "내용" );
d311.knQuota = 5;
d311.eAbnor = TDivi.eAbnorma.text; 
if( caption_talbe != null ) d311.ko_divi = caption_talbe.s_caption;

TDivi d312 = d31.ggmDaug( 1, "글꼴" );
d312.knQuota = 5;
if( caption_talbe.sente_caption != null && caption_talbe.sente_caption.qcharshap != null )
d312.ko_divi = caption_talbe.sente_caption.qcharshap.gFont(); 

TDivi d313 = d31.ggmDaug( 2, "위치" );
d313.knQuota = 5;

TDivi d3131 = d313.ggmDaug( 0, "상하" );
d3131.ko_divi = caption_talbe.sPosi_caption;

TDivi d3132 = d313.ggmDaug( 1, "정렬" );
// The caption alignment is read only when the caption paragraph has at least one paragraph shape.
if( caption_talbe.sente_caption != null && caption_talbe.sente_caption.qparashap.Count > 0 )
d3132.ko_divi = caption_talbe.sente_caption.qparashap.gAlign(); 

TDivi d32 = d_table.ggmDaug( 1, "내용" );
d32.knQuota = 20; d32.nScript = 1;
d32.ko_divi = sText_table;

TDivi d33 = d_table.prow( "글꼴" );
d33.knQuota = 5; 
ufont_table.sDivi_font( d33 );

TDivi d34 = d_table.prow( "정렬" );
d34.knQuota = 5;
qtetriAlign.rin_tetri( d34 );

TDivi d35 = d_table.prow( "셀 배경색" );
d35.knQuota = 5;
qtetriColor.rin_tetri( d35 );

TDivi d36 = d_table.prow( "선 모양" );
d36.knQuota = 5; 

TDivi d361 = d36.ggmDaug( 0, "가로 선" );
d361.ko_divi = caLineRow;

TDivi d362 = d36.ggmDaug( 1, "세로 선" );
d362.ko_divi = caLineCol;


TDivi d37 = d_table.prow( "대각선" );
d37.knQuota = 5;
d37.ko_divi = caSlash;


TDivi d38 = d_table.prow( "계산 기능" );
d38.knQuota = 10;
d38.ko_divi = caFormula;

}
}
}
