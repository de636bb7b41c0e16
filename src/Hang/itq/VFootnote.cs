/*
 * Writes the footnote section as a single TDivi worth 20 whose quota is shared across its rows,
 * with the footnote text marked as a script row.
 */
using System;

namespace WELTERIX.Hang.itq
{
	[Serializable]
	class VFootnote: Hang.VFootnote
	{
		public override void drink_footnote()
		{
			TDivi achart= VLand.bob.ggDivi( 3, 2, "각주");
			achart.knQuota= 20;
			achart.kb_shareQuo= true;
			achart.prow("각주 작성할 위치").ko_divi= caPos_footnote;
			achart.prow("모양").ko_divi= caType_footnote;
			achart.prow("번호").ko_divi= caNumber_footnote;
			achart.prow("구분선").ko_divi= footLine;
			TDivi kdivi;
			kdivi= achart.prow( "각주 내용");
			kdivi.nScript= 1;
			kdivi.ko_divi= caText_footnote;
		}
	}
}
