/*
 * Accumulates one body paragraph. The sentence constructor fixes the format source and first text,
 * and eat_zparag appends later sentences. eat9_zparag or eatLea9_zparag trim the text, run it
 * through scriIdeo, write content, font, size, indent, spacing and ideograph rows into VLand.bob's
 * tree, and set step 1.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	[Serializable]
	public class ZParagMain
	{
		public int			nStep_zparag;

		public USentence	sente_zparag;

		public QScri	qScri_zparag =new QScri();

		UScriIdeo		scriIdeo =new UScriIdeo();

		public ZParagMain()
		{
		}

		public ZParagMain ( USentence _senten )
		{
			sente_zparag =_senten;
			qScri_zparag.yAdd_qscri(_senten.scri_paul);
		}

		public bool eat_zparag ( USentence _sente, bool _bCodeChara )
		{
			// When code-character checking is asked for and gbCodeCharac matches, the sentence is
			// refused with false and nothing is appended.
			if ( _bCodeChara && Wordd.Qa.gbCodeCharac(_sente.s_paul) )
				return false;

			qScri_zparag.yAdd_qscri(_sente.scri_paul);
			return true;
		}

		public void eatTude_zpagra ( ZParagMain _mRit )
		{
			if ( _mRit == null )
				return;

			if ( _mRit.sente_zparag == null )
				return;

			sente_zparag =_mRit.sente_zparag.gmSpouse_sente();
			qScri_zparag.cook_qscri(_mRit.qScri_zparag);
		}

		public void eat9_zparag()
		{
			// Without a format sentence nothing is written and the step stays unchanged;
			// eatLea9_zparag has no such check and needs sente_zparag set.
			if ( sente_zparag == null )
				return;

			VLand.bob.ggDivi(1,1,"본문 내용 입력");
			TDivi		di =VLand.bob.ggDivi(1,1,0,"내용입력");
			di.knQuota =30;
			di.nScript =1;

			// Trimmed through ref, so the stored script itself is changed.
			tatf.yTrimStrin(ref qScri_zparag.s_qscri,true);
			((UScri0)scriIdeo).u0_scri(qScri_zparag.s_qscri);
			scriIdeo.u0eat_scri(VLand.bob.kb_eatStud_root ==false);

			// The row holds the scriIdeo object itself; its caIdeograp is read later for the
			// ideograph row, after u0eat_scri has run on it.
			di.ko_divi =scriIdeo;

			VLand.bob.ggDivi(1,1,1,"글자서식").knQuota =4;
			VLand.bob.ggDivi(1,1,1,0,"글자체").ko_divi =
				sente_zparag.qcharshap.gsValu("m_sFont_chash");
			TDivi	di0;
			di0 =VLand.bob.ggDivi(1,1,1,1,"글자크기");
			di0.eAbnor =TDivi.eAbnorma.fontSize;
			di0.ko_divi =sente_zparag.qcharshap.gsValu("m_nSzFont");

			di =VLand.bob.ggDivi(1,1,2,"첫줄 들여쓰기");
			di.knQuota =3;
			di.ko_divi =sente_zparag.qparashap.gValu("m_nIndent_Pash");

			di =VLand.bob.ggDivi(1,1,3,"줄 간격");
			di.knQuota =3;
			di.ko_divi =sente_zparag.qparashap.gValu("m_nGapVertPara_Pash");

			di =VLand.bob.ggDivi(1,1,4,"한자변환");
			di.knQuota =8;
			di.ko_divi =scriIdeo.caIdeograp;

			nStep_zparag =1;
		}

		public void eatLea9_zparag()
		{
			TDivi		di =VLand.bob.ggDivi(2,1,0,"내용입력");
			di.knQuota =30;
			di.nScript =1;

			tatf.yTrimStrin(ref qScri_zparag.s_qscri,true);
			((UScri0)scriIdeo).u0_scri(qScri_zparag.s_qscri);
			scriIdeo.u0eat_scri(VLand.bob.kb_eatStud_root ==false);

			di.ko_divi =scriIdeo;

			VLand.bob.ggDivi(2,1,1,"글자서식");
			TDivi		di0;

			di0 =VLand.bob.ggDivi(2,1,1,0,"글자체");
			di0.knQuota =2;
			di0.ko_divi =sente_zparag.qcharshap.gsValu("m_sFont_chash");

			di0 =VLand.bob.ggDivi(2,1,1,1,"글자크기");
			di0.eAbnor =TDivi.eAbnorma.fontSize;
			di0.knQuota =2;
			di0.ko_divi =sente_zparag.qcharshap.gsValu("m_nSzFont");

			di =VLand.bob.ggDivi(2,1,2,"첫줄 들여쓰기");
			di.knQuota =6;
			di.ko_divi =sente_zparag.qparashap.gValu("m_nIndent_Pash");

			di =VLand.bob.ggDivi(2,1,3,"한자변환");
			di.knQuota =8;
			di.ko_divi =scriIdeo.caIdeograp;

			nStep_zparag =1;
		}
	} // class
} // namespace
