/*
 * Gathers one subtitle block. eat_zparaTitle or eatLea_zparaTitle stores the heading and sets step
 * 1. eat2_zparaTitle is then fed the following sentences and appends body text until a stop rule
 * sets step 3. The rin methods write heading, marker characters, body and formats into VLand.bob's
 * tree, and eatTude_zparaTitle copies another instance's sentences and script but not its step or
 * counter.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 소제목의 대강.
	/// </summary>
	[Serializable]
	public class ZParaTitle
	{
		/// <summary>
		/// Counts body sentences taken plus blank sentences met after the first body sentence; the
		/// block ends once blanks push it above 2.
		/// </summary>
		int					nCounMain;
		public int			nLenPrev =10;

		/// <summary>
		/// 1 once a heading is stored, 3 once the body is closed.
		/// </summary>
		public int			nStep_zparaTitie;

		public USentence	senteHead;

		/// <summary>
		/// The first body sentence seen, kept as the source of body font, size, bullet and spacing
		/// even when its own text is not appended.
		/// </summary>
		public USentence	sente0_zparaTitle;

		public QScri	qscri_zparaTitle =new QScri();

		public void eatTude_zparaTitle ( ZParaTitle _mRit )
		{
			if ( _mRit.senteHead != null )
				senteHead =_mRit.senteHead.gmSpouse_sente();

			if ( _mRit.sente0_zparaTitle != null )
				sente0_zparaTitle =_mRit.sente0_zparaTitle.gmSpouse_sente();

			qscri_zparaTitle.cook_qscri(_mRit.qscri_zparaTitle);
		}

		public void rin_zparaTitle()
		{
			TDivi		di;
			TDivi		v;

			//	2003.06.16.
			//	사각기호로 둘러싸인 텍스트를 소제목으로 여겨,
			//	이하 응시학생에게 보일 텍스트를 사각기호 없는 텍스트로 바꾸었다.

			if ( senteHead != null )
			{
				String		sHead =senteHead.s_paul.Trim();
				int			nLen =sHead.Length;

				if ( nLen > 1 )
				{
					char		ch =sHead[0];
					char		ch11 =sHead[nLen-1];
					char		ch0 ='\x0';

					// With X a character whose type code is 100: "XabcX" gives ch0 = ch = X and
					// text "abc"; "abcX" or "Xabc" gives ch0 = '\0' and ch = X; with no such end
					// both stay '\0' and the text is unchanged.
					int			nType1 =tatf.gnTypeChar(ch);
					int			nType11 =tatf.gnTypeChar(ch11);

					//	머리말/소제목의 소제목식별문자(검출기호)를 검출자가 직접 넣지 않고 한글입력기
					//	자체 기능을 통해 넣을 경우,
					//	한글에서 ‘SpecialChar’ 개체의 ‘.Type’ 속성값이 다르다.
					//	이를 확인 후에 결과적으로는 ‘(구판본)의 결과를 따르도록’ 하는 코드가 필요하다.
					//	소제목 구분기호는 ‘왼쪽/오른쪽’ 구판본의 값을 그대로 가진다.
					//	코드값에 대해서는 ‘VLand.kb_eatStud_root’ 값을 근거로 한다.
					//	이렇게 수정한다.
					//	2014. 03. 01.

					if ( nType1 == 100 )
					{
						if ( ch == ch11 )
							ch0 =ch;
					}
					else
					{
						ch ='\x0';

						if ( nType11 == 100 )
							ch =ch11;
					}

					// Removing the last character before the first keeps the index valid; a
					// heading of two such markers ends empty.
					if ( nType11 == 100 )
						sHead =sHead.Remove(nLen-1);

					if ( nType1 == 100 )
						sHead =sHead.Remove(0,1);

					sHead =sHead.Trim();

					VLand.bob.ggDivi(1,2,"소제목 입력");

					di =VLand.bob.ggDivi(1,2,0,"소제목 입력");
					di.knQuota =4;
					di.nScript =1;
					di.ko_divi =sHead;

					//	2006.08.02.
					//	vlsqt.dll 로 코딩 중이었구나 뭐.
					//	2014_03_01. 다시 코팅을 함.
					TDivi		v2;

					v2 =VLand.bob.ggDivi(1,2,1,"기호문자 입력");
					v2.knQuota =4;
					v2.ksDest_divi =ch.ToString();

					// When kb_eatStud_root is set and the first character of sDest_divi differs
					// from ch, the last heading character is used for the one-side entry instead.
					if ( VLand.bob.kb_eatStud_root )
					{
						if ( ch != v2.sDest_divi[0] )	//	인쇄물에서 대개 이런 경우 문제가 생겼다.
							ch =ch11;
					}

					di =VLand.bob.ggDivi(1,2,1,0,"양쪽모두");
					di.x9Abno =TDivi.xe9Abnor.specialCharac;
					di.ko_divi =ch0;

					di =VLand.bob.ggDivi(1,2,1,1,"한쪽");
					di.x9Abno =TDivi.xe9Abnor.specialCharac;
					di.ko_divi =ch;
				}

				// Format rows are written whenever a heading exists, even one too short for marker
				// handling.
				v =VLand.bob.ggDivi(1,2,2,"글자서식");
				v.knQuota =8;
				di =VLand.bob.ggDivi(1,2,2,0,"글자체");
				di.ko_divi =senteHead.qcharshap.gsValu("m_sFont_chash");
				di =VLand.bob.ggDivi(1,2,2,1,"글자크기");
				di.eAbnor =TDivi.eAbnorma.fontSize;
				di.ko_divi =senteHead.qcharshap.gsValu("m_nSzFont");

				di =VLand.bob.ggDivi(1,2,2,2,"글자색");
				di.ko_divi =senteHead.qcharshap.gColo();

				di =VLand.bob.ggDivi(1,2,2,3,"음영");
				di.ko_divi =senteHead.qcharshap.gColoBack();
			}

			// Body rows are always created; their format values stay unset when no body sentence
			// was seen.
			VLand.bob.ggDivi(1,3,"소제목 내용 입력");
			di =VLand.bob.ggDivi(1,3,0,"내용입력");
			di.knQuota =16;
			di.nScript =1;
			di.ko_divi =qscri_zparaTitle.s_qscri;

			v =VLand.bob.ggDivi(1,3,1,"글자서식");
			v.knQuota =8;
			di =VLand.bob.ggDivi(1,3,1,0,"글자체");
			if ( sente0_zparaTitle != null )
				di.ko_divi =sente0_zparaTitle.qcharshap.gsValu("m_sFont_chash");

			di =VLand.bob.ggDivi(1,3,1,1,"글자크기");
			di.eAbnor =TDivi.eAbnorma.fontSize;
			if ( sente0_zparaTitle != null )
				di.ko_divi =sente0_zparaTitle.qcharshap.gsValu("m_nSzFont");

			di =v.prow("글머리 기호");
			if ( sente0_zparaTitle != null )
				di.ko_divi =sente0_zparaTitle.qparashap.gValu("sHeadingType");

			di =v.prow("문단아래 간격");
			di.kb_Man_divi =true;
			if ( sente0_zparaTitle != null )
				di.ko_divi =sente0_zparaTitle.qparashap.gValu("m_nMarginNext");
		}

		/// <summary>
		/// Mirrors rin_zparaTitle under (2,2) and (2,3) with other quotas. The heading has no
		/// colour or shading rows here, and the body size and colour rows exist only when a first
		/// body sentence was seen.
		/// </summary>
		public void rinLea_zparaTitle()
		{

			TDivi		di;
			TDivi		v;

			//	2006.08.02.
			//	vlsqt.dll 로 코딩 중이었구나 뭐.
			//	2014_03_01. 다시 코팅을 함.
			if ( senteHead != null )
			{
				String		sHead =senteHead.s_paul.Trim();
				int			nLen =sHead.Length;

				if ( nLen > 1 )
				{
					char		ch =sHead[0];
					char		ch11 =sHead[nLen-1];
					char		ch0 ='\x0';

					int			nType1 =tatf.gnTypeChar(ch);
					int			nType11 =tatf.gnTypeChar(ch11);

					//	머리말/소제목의 소제목식별문자(검출기호)를 검출자가 직접 넣지 않고 한글입력기
					//	자체 기능을 통해 넣을 경우,
					//	한글에서 ‘SpecialChar’ 개체의 ‘.Type’ 속성값이 다르다.
					//	이를 확인 후에 결과적으로는 ‘(구판본)의 결과를 따르도록’ 하는 코드가 필요하다.
					//	소제목 구분기호는 ‘왼쪽/오른쪽’ 구판본의 값을 그대로 가진다.
					//	코드값에 대해서는 ‘VLand.kb_eatStud_root’ 값을 근거로 한다.
					//	이렇게 수정한다.
					//	2014. 03. 01.

					if ( nType1 == 100 )
					{
						if ( ch == ch11 )
							ch0 =ch;
					}
					else
					{
						ch ='\x0';

						if ( nType11 == 100 )
							ch =ch11;
					}

					if ( nType11 == 100 )
						sHead =sHead.Remove(nLen-1);

					if ( nType1 == 100 )
						sHead =sHead.Remove(0,1);

					sHead =sHead.Trim();

					di =VLand.bob.ggDivi(2,2,0,"소제목 입력");
					di.knQuota =2;
					di.nScript =1;
					di.ko_divi =sHead;

					v =VLand.bob.ggDivi(2,2,1,"기호문자 입력");
					v.knQuota =6;
					v.ksDest_divi =ch.ToString();
					if ( VLand.bob.kb_eatStud_root )
					{
						if ( ch != v.sDest_divi[0] )
							ch =ch11;
					}

					di =VLand.bob.ggDivi(2,2,1,0,"양쪽모두");
					di.x9Abno =TDivi.xe9Abnor.specialCharac;
					di.ko_divi =ch0;

					di =VLand.bob.ggDivi(2,2,1,1,"한쪽");
					di.x9Abno =TDivi.xe9Abnor.specialCharac;
					di.ko_divi =ch;
				}

				VLand.bob.ggDivi(2,2,2,"글자서식");
				di =VLand.bob.ggDivi(2,2,2,0,"글자체");
				di.knQuota =2;
				di.ko_divi =senteHead.qcharshap.gsValu("m_sFont_chash");
				di =VLand.bob.ggDivi(2,2,2,1,"글자크기");
				di.eAbnor =TDivi.eAbnorma.fontSize;
				di.knQuota =2;
				di.ko_divi =senteHead.qcharshap.gsValu("m_nSzFont");
			}

			di =VLand.bob.ggDivi(2,3,0,"내용입력");
			di.knQuota =14;
			di.nScript =1;
			di.ko_divi =qscri_zparaTitle.s_qscri;

			VLand.bob.ggDivi(2,3,1,"글자서식");
			di =VLand.bob.ggDivi(2,3,1,0,"글자체");
			di.knQuota =2;
			if ( sente0_zparaTitle != null )
			{
				di.ko_divi =sente0_zparaTitle.qcharshap.gsValu("m_sFont_chash");

				di =VLand.bob.ggDivi(2,3,1,1,"글자크기");
				di.eAbnor =TDivi.eAbnorma.fontSize;
				di.knQuota =2;
				di.ko_divi =sente0_zparaTitle.qcharshap.gsValu("m_nSzFont");

				di =VLand.bob.ggDivi(2,3,1,2,"글자색");
				di.knQuota =2;
				di.ko_divi =sente0_zparaTitle.qcharshap.gColo();
			}
		}

		public bool eat_zparaTitle ( USentence _sente )
		{
			senteHead =_sente;
			nStep_zparaTitie =1;

			return true;
		}

		public bool eatLea_zparaTitle ( USentence _sente )
		{
			senteHead =_sente;
			nStep_zparaTitie =1;

			return true;
		}

		/// <summary>
		/// Returns false when the block closes without taking the sentence. Leading blanks are
		/// skipped uncounted, and a sentence under 10 characters closes the block, as does a blank
		/// that brings nCounMain above 2. For example, after one body sentence (count 1) a blank
		/// makes 2 and is skipped, and the next blank makes 3 and closes.
		/// </summary>
		public bool eat2_zparaTitle ( USentence _sente, bool _bLeader )
		{
			bool		kb =false;

			if ( _sente.s_paul.Length < 1 )
			{
				if ( sente0_zparaTitle == null )
					return true;

				nCounMain++;

				if ( nCounMain > 2 )
					kb =true;
				else
					return true;
			}

			if ( kb == false )
				if ( _sente.s_paul.Length < 10 )
					kb =true;

			// Recorded before the stop check, so a short first sentence still supplies the body
			// format though its text is not appended.
			if ( sente0_zparaTitle == null )
				sente0_zparaTitle =_sente;

			if ( kb )
			{
				if ( _bLeader )
					eat3Lea_zparaTitle();
				else
					eat3_zparaTitle();

				return false;
			}

			qscri_zparaTitle.yAdd_qscri(_sente.scri_paul);
			nCounMain++;

			return true;
		}

		public void eat3_zparaTitle()
		{
			nStep_zparaTitie =3;
		}

		public void eat3Lea_zparaTitle()
		{
			nStep_zparaTitie =3;
		}
	} // class
} // namespace
