namespace WELTERIX.Hang
{
	using System;
	using System.Xml;
	using System.Windows.Forms;
	using Scri;
	using WELTERIX.Wordd;

	/// <summary>
	/// 하이퍼링크의 요지.
	/// </summary>
	[Serializable]
	public class ZHyperlink
	{
		/// <summary>
		/// s_zhyperlink 에 기록해두었나?
		/// </summary>
		public bool		bStep_zhyperlink;

		/// <summary>
		/// 하이퍼링크에 쓰여진글.
		/// </summary>
		public String	s_zhyperlink;

		bool			bLeader;

		/// <summary>
		/// The leader branch places the link under 3,3,3 worth 8; the other places it under 1,6,1
		/// worth 15.
		/// </summary>
		public ZHyperlink ( XmlNode _no, bool _bLeader )
		{
			bLeader =_bLeader;

			if ( bLeader )
			{
				TDivi	di =VLand.bob.ggDivi(3,3,3,"하이퍼링크 지정");
				di.eAbnor =TDivi.eAbnorma.wwwUrl;
				di.knQuota =8;
				di.ko_divi =refi_zhyperlink(_no.Attributes["Command"].Value);
				return;
			}

			VLand.bob.ggDivi(1,6,"하이퍼링크 작성");
			TDivi	di1 =VLand.bob.ggDivi(1,6,1,"하이퍼링크 지정");
			di1.eAbnor =TDivi.eAbnorma.wwwUrl;
			di1.knQuota =15;
			di1.ko_divi =refi_zhyperlink(_no.Attributes["Command"].Value);
		}

		/// <summary>
		/// 역슬래시+콜론 은 한글에서 그냥 콜론으로 처리하는 듯하다. 보며는 안다.
		/// 때문에 문자열을 검사하면서 그냥 콜론으로 바꾼다. 역슬래시에 특별히 의미를 부여한 것
		/// 같지는 않다.
		/// </summary>
		private String refi_zhyperlink ( String _s )
		{
			int		ni =_s.IndexOf(';');

			if ( ni >= 0 )
				_s =_s.Remove(ni);

			_s =_s.Replace("\\:",":");
			return _s;
		}

		/// <summary>
		/// Marks that the link text was recorded and scores it; call after s_zhyperlink is set.
		/// </summary>
		public void step_zhyperlink()
		{
			bStep_zhyperlink =true;

			if ( bLeader )
			{
				TDivi	di0 =VLand.bob.ggDivi(3,3,2,
					"문자열 입력(하이퍼링크)");

				di0.knQuota =2;
				di0.nScript =1;
				di0.ko_divi =s_zhyperlink;
				return;
			}

			TDivi	di10;
			di10 =VLand.bob.ggDivi(1,6,0,"문자열 입력(하이퍼링크)");
			di10.knQuota =5;
			di10.nScript =1;
			di10.ko_divi =s_zhyperlink;
		}
	} // class
} // namespace
