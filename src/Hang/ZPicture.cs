/*
 * Builds display text for a picture or text box from its shape node. The constructor reads the
 * POSITION child, scales each offset with gIntModi and joins it with the alignment and relative-to
 * attributes, and it also reads TextWrap. rinDe_zpictu hangs size, wrap and position on a given
 * row. rin_zpictu fills the leader (3,0) or non-leader (1,5) tree, and the non-leader tree adds
 * border and outside-margin rows.
 */
namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 글상자의 대강.
	/// </summary>
	[Serializable]
	public class ZPicture : VFigure
	{
		public string	sHorz, sVert, sTextWrap;

		public ZPicture ( XmlNode _node ) : base(_node)
		{
			int		nn;

			//	2006.08.07.
			//	글상자 및 그림의 위치.수평
			XmlNode nod_POSITION =shao_figur.nod_shao["POSITION"];

			nn =Qa.gnAttri(nod_POSITION,"HorzOffset");
			nn =tatf.gIntModi(nn,0.00352777777);
			string s12 =Qa.gsAttri(nod_POSITION,"HorzAlign");
			// The result has the form "align, offset, relTo", e.g. HorzAlign A, scaled offset n
			// and HorzRelTo R give "A, n, R"; sVert is built the same way.
			sHorz =s12 +", "+nn;
			sHorz =sHorz+", "+Qa.gsAttri(nod_POSITION,"HorzRelTo");

			//	그림 혹은 글상자의 위치.수직.
			nn =Qa.gnAttri(nod_POSITION,"VertOffset");
			nn =tatf.gIntModi(nn,0.00352777777);
			s12 =Qa.gsAttri(nod_POSITION,"VertAlign");
			sVert =s12+", "+nn;
			sVert =sVert+", "+Qa.gsAttri(nod_POSITION,"VertRelTo");

			//	그림 혹은 글상자의 서식.
			sTextWrap =Qa.gsAttri(shao_figur.nod_shao,"TextWrap");

			// gsTextWrap receives the value by ref and may rewrite it in place.
			Qa.gsTextWrap(ref sTextWrap);
		}

		public void rinDe_zpictu ( TDivi _di )
		{
			shao_figur.tsize_shao.rin_tsize(_di);
			_di.prow("본문과의 배치").ko_divi =sTextWrap;
			_di.prow("수평").ko_divi =sHorz;
			_di.prow("수직").ko_divi =sVert;
		}

		public void rin_zpictu ( bool _bLeader )
		{
			if ( _bLeader )
			{
				TDivi		dl;

				dl =VLand.bob.ggDivi(3,0,0,"이미지 삽입");
				dl.knQuota =8;
				dl.ko_divi ="Ok";
				dl =VLand.bob.ggDivi(3,0,1,"이미지 크기 지정");
				dl.knQuota =8;
				dl.ko_divi =shao_figur.tsize_shao;
				VLand.bob.ggDivi(3,0,2,"이미지 위치, 서식");
				dl =VLand.bob.ggDivi(3,0,2,0,"위치");
				dl.knQuota =4;
				dl.ko_divi =sHorz+", "+sVert;
				dl =VLand.bob.ggDivi(3,0,2,1,"서식");
				dl.knQuota =4;
				dl.ko_divi =sTextWrap;

				return;
			}

			{
				VLand.bob.ggDivi(1,5,"이미지 삽입");

				TDivi		di, di0, di1, v;

				di =VLand.bob.ggDivi(1,5,0,"이미지 삽입");
				di.knQuota =5;
				di.ko_divi ="Ok";
				di =VLand.bob.ggDivi(1,5,1,"이미지 크기 지정");
				di.knQuota =5;
				di.ko_divi =shao_figur.tsize_shao;

				di =di.ggmSister("이미지 테두리");

				//	선색과 종류.
				di0 =di.prow("선색/종류");
				di0.knQuota =10;
				di1 =di0.prow("선색");
				// Without a line shape, the colour, style and weight rows are still created, with
				// null values.
				if ( vlineshape != null )
					di1.ko_divi =tatf.gColor(vlineshape.nColor_linepe);
				else
					di1.ko_divi =null;

				di1 =di0.prow("종류");
				if ( vlineshape != null )
					di1.ko_divi =vlineshape.sStyle_linepe;
				else
					di1.ko_divi =null;

				//	전처럼 두께.
				di0 =di.prow("두께");
				di0.knQuota =5;
				if ( vlineshape != null )
					di0.ko_divi =vlineshape.nWeigh_linepe;
				else
					di0.ko_divi =null;

				// The position/margin row is a sibling of the border row, and the wrap row below
				// is in turn a sibling of that.
				v =di.ggmSister("위치/여백");
				v.knQuota =10;
				di0 =v.prow("위치");
				di0.ko_divi =sHorz+", "+sVert;

				di0 =v.prow("여백");
				rectOutsidemargin.rin_rect(di0);

				//	서식.
				v =v.ggmSister("서식");
				v.knQuota =5;
				v.ko_divi =sTextWrap;
			}
		}
	} // class
} // namespace
