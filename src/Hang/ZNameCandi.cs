/*
 * Reads a header or footer node's paragraph into a USentence and fills fixed TDivi positions with
 * where it sits and its text as the student name. The position is recorded as header or footer
 * plus alignment. eat_nameCandi also records font and size under (0,1,…), while eatLea_nameCandi
 * fills only position and name under (1,1,…).
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	[Serializable]
	public class ZNameCandi
	{
		/// <summary>
		/// Asia, 중국 응시자가
		/// </summary>
		public bool		bDele_nameCandi;

		/// <summary>
		/// 리더: 머리글, 바닥글에서 “〔응시자명〕”을 찾았다.
		/// Step1 에서 실행.
		/// 리턴: 없을까.
		/// </summary>
		public bool eat_nameCandi ( XmlNode nod, VLand _land, bool _bFooter )
		{
			VLand.bob.ggDivi(0,1,"응시자명 입력");

			// The position row is created before the length check in both methods, so on a false
			// return it exists without a value.
			TDivi		di =VLand.bob.ggDivi(0,1,0,"머리글/바닥글 위치");
			di.knQuota =4;
			USentence	sent =new USentence( nod["PARALIST"]);

			//	검출기호가 바뀌었다.
			//	2014_03_02.
			if ( sent.s_paul.Length < 2 )
				return false;

			String		ss;

			if ( _bFooter )
				ss ="바닥글";
			else
				ss ="머리글";

			// For a footer this yields "바닥글, " followed by whatever gAlign returns for the
			// paragraph.
			ss =ss+", "+sent.qparashap.gAlign();
			di.ko_divi =ss;

			di =VLand.bob.ggDivi(0,1,1,"응시자명 입력");
			di.eAbnor =TDivi.eAbnorma.nameStudent;
			di.knQuota =4;
			di.ko_divi =sent.s_paul;

			VLand.bob.ggDivi(0,1,2,"글자서식").knQuota =4;
			di =VLand.bob.ggDivi(0,1,2,0,"글자체");
			di.ko_divi =sent.qcharshap.gsValu("m_sFont_chash");
			di =VLand.bob.ggDivi(0,1,2,1,"글자크기");
			di.eAbnor =TDivi.eAbnorma.fontSize;
			di.ko_divi =sent.qcharshap.gsValu("m_nSzFont");

			return true;
		}

		public bool eatLea_nameCandi ( XmlNode nod, VLand _land, bool _bFooter )
		{
			TDivi		di =VLand.bob.ggDivi(1,1,0,"머리글/바닥글 위치");
			di.knQuota =14;
			USentence	sent =new USentence( nod["PARALIST"]);

			//	검출기호가 바뀌었다.
			//	2014_03_02.
			if ( sent.s_paul.Length < 2 )
				return false;

			String		ss;

			if ( _bFooter )
				ss ="바닥글";
			else
				ss ="머리글";

			ss =ss+", "+sent.qparashap.gAlign();
			di.ko_divi =ss;

			di =VLand.bob.ggDivi(1,1,1,"응시자명 입력");
			di.eAbnor =TDivi.eAbnorma.nameStudent;
			di.knQuota =4;
			di.ko_divi =sent.s_paul;

			return true;
		}
	}
}
