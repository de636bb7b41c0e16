/*
 * A ZHeader acts both as holder and as item. eat_header parses a node's PARALIST into a new
 * ZHeader's sente_header and appends it to ram_rule, and km1_header and km2_header read the first
 * two entries back. The two rin methods copy the text, font and alignment of one entry into a
 * TDivi tree.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 머리말과 꼬리말
	/// </summary>
	[Serializable]
	public class ZHeader : URule
	{
		/// <summary>
		/// 머리말 또는 꼬리말의 내용.
		/// </summary>
		public USentence	sente_header;

		public ZHeader km1_header
		{
			get
			{
				if ( ram_rule.Count > 0 )
					return (ZHeader)ram_rule[0];
				return null;
			}
		}

		public ZHeader km2_header
		{
			get
			{
				if ( ram_rule.Count > 1 )
					return (ZHeader)ram_rule[1];
				// With only one entry the second lookup falls back to the first, so a single
				// header serves both slots; with none it is null.
				return km1_header;
			}
		}

		/// <summary>
		/// ram_rule array 에 하나 넣는다. "HEADER" 또는 "FOOTER"의 내용을.
		/// </summary>
		public void eat_header ( XmlNode _no )
		{
			ZHeader		header =new ZHeader();

			header.eatt(_no);
			ram_rule.Add(header);
		}

		private void eatt ( XmlNode _no )
		{
			XmlNode		nod;

			nod =_no["PARALIST"];
			sente_header =new USentence(nod);
		}

		public void rinITQ_header ( TDivi di0 )
		{
			TDivi		di;

			di =di0.ggmDaug(0,"내용");
			di.knQuota =4;
			di.nScript =1;
			// Without a sentence only the content row is created; it gets quota and script
			// settings but no value.
			if ( sente_header == null )
				return;

			di.ko_divi =sente_header.s_paul;

			di =di0.ggmDaug(1,"글꼴");
			di.knQuota =3;
			di.ko_divi =sente_header.qcharshap.gFont();

			di =di0.ggmDaug(2,"정렬");
			di.knQuota =3;
			di.prow("가로").ko_divi =sente_header.qparashap.gAlign();
			di.prow("세로").ko_divi =sente_header.sVertAlign;
		}

		public void rin_header ( TDivi _di )
		{
			TDivi		di;

			di =_di.prow("텍스트");
			if ( sente_header == null )
				return;

			di.ko_divi =sente_header.s_paul;

			di =_di.prow("정렬");
			di.prow("가로").ko_divi =sente_header.qparashap.gAlign();
			di.prow("세로").ko_divi =sente_header.sVertAlign;

			di =_di.prow("글꼴");
			di.ko_divi =sente_header.qcharshap.gFont();
		}
	} // class
} // namespace
