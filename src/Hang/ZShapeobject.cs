namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 글상자나 그림이나 글맵시나 기타 다른.. .의 대강.
	/// </summary>
	[Serializable]
	public class ZShapeobject
	{
		///<summary>
		///nod_shao를 비직렬화(NonSerialize).
		///</summary>
		[NonSerialized]
		public XmlNode		nod_shao;

		public TSize		tsize_shao =new TSize(0);

		/// <summary>
		/// Bit 0 holds the treat-as-character flag; the other bits are not used here.
		/// </summary>
		System.Collections.BitArray egg_shao =new System.Collections.BitArray(8);

		public bool kb_TreatAsChar
		{
			get {return egg_shao[0];}
			set {egg_shao[0]=value;}
		}

		public ZShapeobject()
		{
		}

		/// <summary>
		/// Shape#.xml 에 있는 내용에 자료 구조를 매겨 메모리에 넣는다.
		/// </summary>
		public void eat_shao ( XmlNode _no )
		{
			nod_shao =_no;
			XmlElement	nod =nod_shao["SIZE"];

			int			n =Qa.gnAttri(nod,"Width");
			// This factor is 100 times the position factor, so 7200 becomes about 2540.
			n =tatf.gIntModi(n,0.352777777);
			int			n0 =Qa.gnAttri(nod,"Height");
			n0 =tatf.gIntModi(n0,0.352777777);

			tsize_shao.oWidth =n;
			tsize_shao.oHeight =n0;

			XmlNode		no =nod_shao["POSITION"];
			if ( no != null )
			{
				// Only the exact value "true" sets the flag, and it is never cleared here.
				XmlAttribute at =no.Attributes["TreatAsChar"];
				if ( at != null )
					if ( at.Value == "true" )
						kb_TreatAsChar =true;
			}
		}
	} // class
} // namespace
