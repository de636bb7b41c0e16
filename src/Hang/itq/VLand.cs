/*
 * Adapts the document reader to this exam layout. It supplies the local megazi and footnote types
 * and keeps the header's style list. While the body is read it routes table, drawing and bookmark
 * elements; afterwards it emits each scored section in a fixed order. At most two tables are kept,
 * and every drawing element goes to qfigure.
 */
using System;
using System.Xml;

namespace WELTERIX.Hang.itq
{
	[Serializable]
	public class VLand: Hang.VLand
	{
		public VTable0 table0= null;
		public VTable1 table1= null;
		public string sNumbCurr= "0";
		public QFigure qfigure= new QFigure();
		/// <summary>
		/// Not serialized, so it is null after deserialization until eatHead runs again.
		/// </summary>
		[NonSerialized]
		private XmlNode nodeStylelist;
		public override Hang.VMegazi NewMegazi ()
		{
			return new VMegazi ();
		}
		public override Hang.VFootnote NewFootnote ()
		{
			return new VFootnote();
		}
		public override void eatHead( System.Xml.XmlNode _node)
		{
			base.eatHead( _node);
			this.nodeStylelist= this.nodeMappingtable["STYLELIST"];
		}

		/// <summary>
		/// The two top sections are created before eatBody0 so they already exist while the body is
		/// read. Header, tables, figures, page number and footnote rows are added afterwards, in
		/// that order.
		/// </summary>
		public override void eatBody( System.Xml.XmlNode _node)
		{
			VLand.bob.ggDivi( 1, "기능평가1");
			VLand.bob.ggDivi( 3, "문서작성 능력평가");
			eatBody0( _node);

			#region // 머리말
			TDivi kdivi;
			ZHeader header= this.zheader.km1_header;
			kdivi= VLand.bob.ggDivi( 3, 0, "머리말");
			if (header!=null)
			{
				header.rinITQ_header(kdivi);
			}
			else
			{
				kdivi.knQuota= 10;
			}
			#endregion
			#region // 표
			if (this.table0!=null)
			{
				table0.drink_table();
			}
			if (this.table1!=null)
			{
				table1.drink_table();
			}
			#endregion
			this.qfigure.cook_qfigur();
			#region // 쪽 번호
			TDivi kdiPa= VLand.bob.ggDivi( 3, 1, "쪽 번호");
			kdiPa.knQuota= 10;
			kdiPa.kb_shareQuo= true;
			this.vpageNumbe.drinItq_pagenum( kdiPa);
			#endregion
			this.footnote.drink_footnote();
		}
		public override void cook_root( WELTERIX.VLand _rooCrit)
		{
			base.cook_root (_rooCrit);
			// The cast throws if the root is another land type; a null root leaves zpRoot null.
			VLand kLand= (VLand)_rooCrit;
			#region // 종이
			WPaper zpRoot= null;
			if (kLand!=null)
			{
				zpRoot= kLand.wpaper;
			}
			TDivi paper= VLand.bob.ggDivi(0, "전체 구성").ggmDaug(0, "용지, 여백");
			paper.knQuota= -10;
			paper.kb_shareQuo= true;
			wpaper.swink( paper, zpRoot);
			#endregion
		}
		/// <summary>
		/// Needs eatHead to have run first. Style is taken as a position among the STYLELIST
		/// children, so Style="2" picks the third child; a non-numeric value makes int.Parse throw.
		/// </summary>
		public override void eatP1( XmlNode _node, USentence _sente)
		{
			string sStyleid= _node.Attributes["Style"].Value;
			int kn= int.Parse( sStyleid);
			string sStyResult;
			XmlNode node;
			node= this.nodeStylelist.ChildNodes[kn];
			sStyResult= node.Attributes["Name"].Value;
			_sente.sStyle_sente= sStyResult;
		}
		public override void eatTextIn( XmlNode nod, USentence _sente)
		{
			eatTextIn0( nod, _sente);
			string sName= nod.Name;
			// The first table that passes audit fills table0 and the next fills table1. A failed
			// audit leaves its slot null, so the next table is tried in that slot. Tables met
			// after both slots are filled are ignored.
			if (sName=="TABLE")
			{
				if (this.table0==null)
				{
					this.table0= new VTable0();
					this.table0.eat_table( nod);
					if (!this.table0.audit_table())
					{
						table0= null;
						return ;
					}
				}
				else
				{
					if (this.table1==null)
					{
						this.table1= new VTable1();
						this.table1.eat_table( nod);
						if (!this.table1.audit_table())
						{
							table1= null;
							return ;
						}
					}
				}
			}
			else if (sName=="RECTANGLE")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="ELLIPSE")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="POLYGON")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="OLE")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="TEXTART")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="EQUATION")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="PICTURE")
			{
				qfigure.make_qfigur(nod);
			}
			else if (sName=="BOOKMARK")
			{
				XmlAttribute xmlatt= nod.Attributes["Name"];
				if (xmlatt!=null)
				{
					this.senteCurr.sBookmark= xmlatt.Value;
				}
			}
		}
	}
}
