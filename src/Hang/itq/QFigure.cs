/*
 * Collects the drawing objects met while a document body is read and turns them into scoring rows.
 * make_qfigur wraps each element in a VFigure, but sends OLE and equation elements to a chart flag
 * and to a WMathma instead of the list. cook_qfigur runs after reading is done. It sorts the
 * collected figures into boxes, small shapes, wordart, pictures and a first-letter decoration,
 * then fills TDivi rows from them and adds those rows to exult. VFigure reads the text, fill and
 * hyperlink of one element and classifies rectangles by the length of their text.
 */
using System;
using System.Collections;
using System.Xml;
using System.Linq;

namespace WELTERIX.Hang.itq
{
	[Serializable]
	public class QFigure: ArrayList
	{
		/// <summary>
		/// Set to the chart label when an OLE object is met while the current number contains "2",
		/// or before any figure has been collected; otherwise it stays null and is copied as is
		/// into the chart row.
		/// </summary>
		public string sHasChart;
		/// <summary>
		/// Paragraph position of the current land at the latest make_qfigur call, OLE and equation
		/// calls included.
		/// </summary>
		public int nPosP_qfigur;

		public Exult exult= new Exult();
		/// <summary>
		/// Buckets that cook_qfigur fills when there is no root: boxes with two or more characters
		/// of text, one-character boxes or other shapes with text, wide text-less boxes, narrow
		/// shapes, and everything else.
		/// </summary>
		public WFigure yyBoxText= new WFigure();
		public WFigure yyBox2text= new WFigure();
		private WFigure yyBox= new WFigure();
		private WFigure yyBox2= new WFigure();
		private WFigure yyOther= new WFigure();
		private VFigure firstLetter;
		/// <summary>
		/// The first picture seen goes to figurPictu and each later one overwrites figurPictu1, so
		/// with three pictures figurPictu1 holds the third.
		/// </summary>
		private VFigure figurPictu1;
		private VFigure figurPictu;
		private VFigure figurWordart;
		/// <summary>
		/// Set by VFigure.eatHref on the last figure whose hyperlink held a semicolon past position
		/// zero.
		/// </summary>
		public VFigure figurHref;
		private WMathma wmathma= new WMathma();

		/// <summary>
		/// The VFigure is built before the type test, so even an OLE or equation element can set
		/// figurHref. OLE elements are never added to the list; with sNumbCurr exactly "3." (and
		/// the list non-empty) they call FosterWMathma with null. Equations go to FosterWMathma and
		/// are not added either.
		/// </summary>
		public void make_qfigur( XmlNode nod)
		{
			VLand kland= (VLand)Qa.landCurr;
			VFigure xfigure= new VFigure( nod, this);

			nPosP_qfigur= kland.nPosPCurr;
			if (xfigure.sType=="OLE")
			{
				if (kland.sNumbCurr.Contains("2"))
				{
					sHasChart= "있음";
					return;
				}
				if (this.Count<1)
				{
					sHasChart= "있음";
					return;
				}
				if (kland.sNumbCurr=="3.")
				{
					wmathma.FosterWMathma( null);
				}
				return;
			}
			if (xfigure.sType=="EQUATION")
			{
				wmathma.FosterWMathma( nod);
				return;
			}
			Add( xfigure);
		}
		private void vDispose()
		{
			Clear();
		}
		/// <summary>
		/// Must run after every make_qfigur call. It builds the chart and formula rows, splits the
		/// figures in one of two ways depending on whether the land has a root, and then writes the
		/// picture, wordart, hyperlink and shape rows.
		/// </summary>
		public void cook_qfigur()
		{
			exult.name= "도형그리기";
			VLand.land.gauche.Add( exult);
			TDivi kdivi;
			TDivi achart= VLand.bob.ggDivi( 1, 1, 1, "차트");
			achart.knQuota= 30;
			achart.ko_divi= sHasChart;

			TDivi ground7;
			ground7= VLand.bob.ggDivi( 2, "기능평가 2");
			TDivi kdiFormul= ground7.ggmDaug( 0,"수식 편집");

			TDivi acase;
			acase= kdiFormul.prow( "번호");
			acase.eAbnor= TDivi.eAbnorma.arrayMatc;
			TDivi boy1= acase.ggmDaug( 0, "1");
			boy1.knQuota= 5;
			boy1.ko_divi= wmathma.sVal1_mathma;
			boy1= acase.ggmDaug( 1, "2");
			boy1.knQuota= 5;
			boy1.ko_divi= wmathma.sVal2_mathma;

			acase= kdiFormul.prow( "스크립트");
			acase.eAbnor= TDivi.eAbnorma.arrayMatc;
			boy1= acase.prow( "1");
			boy1.bSkipSpace= true;
			boy1.knQuota= 15;
			boy1.nScript= 1;
			boy1.ko_divi= wmathma.zEquation1.sScript_equat;
			boy1= acase.prow( "2");
			boy1.bSkipSpace= true;
			boy1.knQuota= 15;
			boy1.nScript= 1;
			boy1.ko_divi= wmathma.zEquation2.sScript_equat;

			#region // 글맵시, 그림
			VLand kland= (VLand)Qa.landCurr;
			if (kland.kRooc_Root==null)
			{
				foreach (VFigure xfigure in this)
				{
					string sKind= xfigure.kind;
					if (sKind=="Box")
					{
						// Boxes narrower than 30 go with the small shapes; the rest are scored as
						// rectangles.
						if (xfigure.tSz.www<30)
						{
							yyBox2.Add( xfigure);
						}
						else
						{
							yyBox.Add( xfigure);
						}
					}
					else if (sKind=="BoxText")
					{
						yyBoxText.Add( xfigure);
					}
					else if (sKind=="Box2text")
					{
						yyBox2text.Add( xfigure);
					}
					else if (sKind=="글맵시")
					{
						this.figurWordart= xfigure;
					}
					else if (sKind=="그림")
					{
						if (this.figurPictu==null)
						{
							this.figurPictu= xfigure;
						}
						else
						{
							this.figurPictu1= xfigure;
						}
					}
					else if (xfigure.sente_figure!=null)
					{
						yyBox2text.Add( xfigure);
					}
					else if (xfigure.tSz.www<30)
					{
						yyBox2.Add( xfigure);
					}
					else
					{
						yyOther.Add( xfigure);
					}
				}
				#region // 첫 글자 장식
				// 글상자에 들어 있는 것이 첫 글자 장식이다. 제일 마지막에 들어온 것을 대상으로 한다.
				if (yyBox2text.Count>0)
				{
					// Removing it keeps it out of the small text box rows built later; any earlier
					// entries still produce rows.
					VFigure figure= (VFigure)yyBox2text[yyBox2text.Count- 1];
					yyBox2text.RemoveAt( yyBox2text.Count- 1);
					firstLetter= figure;
				}

				#endregion
			}
			else
			{
				// 글맵시, 그림은 제목줄과 관련 없으니 따로 뺀다.

				int ix= 0;
				while (ix<this.Count)
				{
					VFigure xfigure= (VFigure)this[ix];
					if (xfigure.kind=="글맵시")
					{
						this.figurWordart= xfigure;
						// Decrementing ix cancels the increment at the loop end, so the element
						// shifted into this slot is checked next. For [picture, box], the box
						// moves to index 0 and is still visited.
						this.RemoveAt( ix);
						ix--;
					}
					else if (xfigure.kind=="그림")
					{
						if (this.figurPictu==null)
						{
							this.figurPictu= xfigure;
						}
						else
						{
							this.figurPictu1= xfigure;
						}
						this.RemoveAt( ix);
						ix--;
					}

					ix++;
				}
			}

			// These rows are created whether or not the figure exists; only the value is left
			// unset.
			acase= ground7.prow( "글맵시");
			boy1= acase.ggmDaug( 0,"크기");
			boy1.knQuota= 10;
			if (this.figurWordart!=null)
			{
				boy1.ko_divi= this.figurWordart.shao_figur.tsize_shao;
			}
			acase= ground7.prow( "그림");
			boy1= acase.ggmDaug( 0,"크기");
			boy1.knQuota= 5;
			if (this.figurPictu!=null)
			{
				boy1.ko_divi= this.figurPictu.shao_figur.tsize_shao;
			}
			boy1= acase.ggmDaug( 1,"문서에 포함");
			boy1.knQuota= 5;
			if (this.figurPictu!=null)
			{
				boy1.ko_divi= this.figurPictu.sTypeBindata;
			}
			#endregion

			acase= ground7.prow( "하이퍼링크");
			boy1= acase.ggmDaug( 0,"위치");
			boy1.knQuota= 4;
			if (this.figurHref!=null)
			{
				boy1.ko_divi= this.figurHref.sType;
			}
			boy1= acase.ggmDaug( 1,"책갈피");
			boy1.knQuota= 10;
			if (this.figurHref!=null)
			{
				boy1.ko_divi= this.figurHref.sHref_figure;
			}

			kdivi= ground7.prow( "도형 그리기");
			kdivi.knQuota= 76;
			kdivi.kb_valueClause= true;
			kdivi.eAbnor= TDivi.eAbnorma.tolerant;
			if (kland.kRooc_Root==null)
			{
				int jj= this.yyBoxText.Count;
				if (jj>=1)
				{
					VFigure figure;
					// The first text box is scored as the title box, including its size. Later
					// ones are labelled from 1 and score line style, when present, instead of
					// size.
					figure= (VFigure)this.yyBoxText[0];
					acase= kdivi.prow( "제목 글상자");
					exult.Add( acase);
					boy1= acase.prow("모양");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sType;
					boy1= acase.prow("크기");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.tSz.ToString();
					boy1= acase.prow("면색");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.caColo_figure;
					boy1= acase.prow("글꼴");
					boy1.knQuota= -1;
					// sente_figure cannot be null here, because the BoxText and Box2text buckets
					// only receive figures that have text.
					boy1.ko_divi= figure.sente_figure.qcharshap.gFont();
					boy1= acase.prow("내용");
					boy1.knQuota= -4;
					boy1.nScript= 1;
					boy1.ko_divi= figure.sente_figure.s_paul;
					boy1= acase.prow("정렬");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.sente_figure.qparashap.gAlign();
					if (jj>=2)
					{
						for (int ix= 1; ix<jj; ix++)
						{
							figure= (VFigure)this.yyBoxText[ix];
							acase= kdivi.prow( "글상자 "+ix);
							exult.Add( acase);
							boy1= acase.prow("모양");
							boy1.knQuota= -1;
							boy1.ko_divi= figure.sType;
							if (figure.vlineshape!=null)
							{
								boy1= acase.prow("선 종류");
								boy1.knQuota= -1;
								boy1.ko_divi= figure.vlineshape.sStyle_linepe;
							}
							boy1= acase.prow("면색");
							boy1.knQuota= -1;
							boy1.ko_divi= figure.caColo_figure;
							boy1= acase.prow("글꼴");
							boy1.knQuota= -1;
							boy1.ko_divi= figure.sente_figure.qcharshap.gFont();
							boy1= acase.prow("내용");
							boy1.knQuota= -4;
							boy1.nScript= 1;
							boy1.ko_divi= figure.sente_figure.s_paul;
							boy1= acase.prow("정렬");
							boy1.knQuota= -2;
							boy1.ko_divi= figure.sente_figure.qparashap.gAlign();
						}
					}
				}
				jj= this.yyBox2text.Count;
				for (int ix= 0; ix<jj; ix++)
				{
					VFigure figure;
					figure= (VFigure)this.yyBox2text[ix];
					acase= kdivi.prow( "작은 글상자 "+(ix+1));
					exult.Add( acase);
					boy1= acase.prow("모양");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sType;
					boy1= acase.prow("크기");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.tSz.ToString();
					boy1= acase.prow("면색");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.caColo_figure;
					boy1= acase.prow("글꼴");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sente_figure.qcharshap.gFont();
					boy1= acase.prow("내용");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sente_figure.s_paul;
					boy1= acase.prow("정렬");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.sente_figure.qparashap.gAlign();
				}
				jj= this.yyBox.Count;
				for (int ix= 0; ix<jj; ix++)
				{
					VFigure figure;
					figure= (VFigure)this.yyBox[ix];
					acase= kdivi.prow( "사각형 "+(ix+1));
					exult.Add( acase);
					boy1= acase.prow("모양");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sType;
					boy1= acase.prow("크기");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.tSz.ToString();
				}
				jj= this.yyBox2.Count;
				for (int ix= 0; ix<jj; ix++)
				{
					VFigure figure;
					figure= (VFigure)this.yyBox2[ix];
					acase= kdivi.prow( "작은 도형 "+(ix+1));
					exult.Add( acase);
					boy1= acase.prow("모양");
					boy1.knQuota= -1;
					boy1.ko_divi= figure.sType;
					boy1= acase.prow("크기");
					boy1.knQuota= -2;
					boy1.ko_divi= figure.tSz.ToString();
				}

				// The first-letter section is created even when no decoration was found, leaving
				// its values unset.
				kdivi= VLand.bob.ggDivi( 3, 3, "문단 첫 글자 장식");
				kdivi.knQuota= 15;
				kdivi.kb_valueClause= true;
				kdivi.eAbnor= TDivi.eAbnorma.tolerant;
				exult.Add( kdivi);
				acase= kdivi.ggmDaug( 0,"내용");
				acase.knQuota= -5;
				acase.eAbnor= TDivi.eAbnorma.text;
				if (this.firstLetter!=null)
				{
					// s_paul has at least one character, because the VFigure constructor drops
					// sentences with empty text.
					acase.ko_divi= this.firstLetter.sente_figure.s_paul.Substring( 0, 1);
				}
				acase= kdivi.ggmDaug( 1,"글꼴");
				acase.knQuota= -5;
				if (this.firstLetter!=null)
				{
					acase.ko_divi= this.firstLetter.sente_figure.qcharshap.gFont();
				}
				acase= kdivi.ggmDaug( 2, "면색");
				acase.knQuota= -5;
				if (this.firstLetter!=null)
				{
					acase.ko_divi= this.firstLetter.caColo_figure;
				}
			}
			else
			{
				// With a root, each remaining figure becomes a Spore in list order; line and text
				// rows are added only when those parts exist.
				foreach (VFigure figure in this)
				{
					Spore spore= new Spore();
					exult.Add( spore);
					spore.prow( "모양", figure.sType);
					spore.prow( "크기", figure.tSz.ToString());
					spore.prow( "면색", figure.caColo_figure);
					if (figure.vlineshape!=null)
					{
						spore.prow( "선 종류", figure.vlineshape.sStyle_linepe);
					}
					if (figure.sente_figure!=null)
					{
						spore.prow( "글꼴", figure.sente_figure.qcharshap.gFont());
						spore.prow( "내용", figure.sente_figure.s_paul);
						spore.prow( "정렬", figure.sente_figure.qparashap.gAlign());
					}
				}
			}

			// Reads figurPictu1, so this section stays empty when fewer than two pictures were
			// met.
			kdivi= VLand.bob.ggDivi( 3, 4, "그림");
			boy1= kdivi.ggmDaug( 0, "크기");
			boy1.knQuota= 3;
			if (this.figurPictu1!=null)
			{
				boy1.ko_divi= this.figurPictu1.shao_figur.tsize_shao;
			}
			boy1= kdivi.ggmDaug( 1, "문서에 포함");
			boy1.knQuota= 3;
			if (this.figurPictu1!=null)
			{
				boy1.ko_divi= this.figurPictu1.sTypeBindata;
			}
			boy1= kdivi.ggmDaug( 2, "바깥 여백");
			boy1.knQuota= 4;
			if (this.figurPictu1!=null)
			{
				boy1.ko_divi= this.figurPictu1.rectOutsidemargin;
			}
		}
	}

	[Serializable]
	public class VFigure: Hang.VFigure
	{
		public USentence sente_figure;
		public string sHref_figure;
		public VFill caColo_figure;
		public string kind;
		private QFigure qfigure_figure;

		/// <summary>
		/// qfigure_figure is stored first because eatHref may write back to it. Rectangles get kind
		/// Box without text, Box2text with one character and BoxText with two or more. Every
		/// non-rectangle uses its possibly renamed sType as its kind.
		/// </summary>
		public VFigure( System.Xml.XmlNode _no, QFigure _qfigure): base( _no)
		{
			qfigure_figure= _qfigure;
			System.Xml.XmlNode node= _no["DRAWINGOBJECT"];
			if (node!=null)
			{
				eatHref(node);
				System.Xml.XmlNode node1= node["DRAWTEXT"];
				if (node1!=null)
				{
					sente_figure= new USentence( node1["PARALIST"]);
					// Empty text counts as no text, so later code only needs to test sente_figure
					// for null.
					if (sente_figure.s_paul.Length<1)
					{
						sente_figure= null;
					}
				}
				System.Xml.XmlNode node2= node["FILLBRUSH"];
				if (node2!=null)
				{
					caColo_figure= Qa.gcaFillbrush( node2);
				}
			}

			if (sType=="RECTANGLE")
			{
				sType= "사각형";
				if (sente_figure==null)
				{
					kind= "Box";
				}
				else
				{
					if (sente_figure.s_paul.Length<2)
					{
						this.kind= "Box2text";
					}
					else
					{
						kind= "BoxText";
					}
				}
			}
			else
			{
				if (sType=="TEXTART")
				{
					sType= "글맵시";
				}
				else if (sType=="PICTURE")
				{
					sType= "그림";
				}
				kind= sType;
			}
			// The element node is tried after DRAWINGOBJECT; eatHref returns at once if the first
			// call already found a value.
			eatHref( _no);
		}
		/// <summary>
		/// The value is cut at its first semicolon, so "mark;1;0" becomes "mark", and only then is
		/// the figure registered on its QFigure. A value with no semicolon, or one starting with a
		/// semicolon, is kept whole and is not registered.
		/// </summary>
		private void eatHref( System.Xml.XmlNode _no)
		{
			if (sHref_figure!=null)
			{
				return ;
			}
			System.Xml.XmlNode node= _no["SHAPECOMPONENT"];
			if (node!=null)
			{
				XmlAttribute xmlatt= node.Attributes["HRef"];
				if (xmlatt!=null)
				{
					sHref_figure= xmlatt.Value;
					if (sHref_figure!=null)
					{
						int kn= sHref_figure.IndexOf( ';');
						if (kn>0)
						{
							sHref_figure= sHref_figure.Substring( 0, kn);
							qfigure_figure.figurHref= this;
						}
					}
				}
			}
		}
	}
}
