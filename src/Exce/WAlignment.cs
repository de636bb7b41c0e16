using System;
using WELTERIX;

namespace WELTERIX.Exce
{
	[Serializable]
	public class WAlignment : WRule
	{
		public TCard xHorz_alignment 	= new TCard("수평");
		public TCard xVert_alignment 	= new TCard("수직");

		public WAlignment( ) : base()
		{
			s_rule = "맞춤(정렬)";
		}

		/// <summary>
		/// The two cards are added before the base digest so that it processes them too.
		/// </summary>
		public override void Digest(bool _bAbso)
		{
			// 만일 규칙을 적용함에 있어 그 항목이 전달되지 않은 경우 
			// 같은 자리의 항목값을 그대로 되받아 넘기는 건 효과가 없다
			// 말 그대로 "전달되지 않은 경우"에는 그냥 기존 값을 유지해야 한다
			AddCard( xHorz_alignment );
			AddCard( xVert_alignment );

			base.Digest( _bAbso );
		}
		
		public bool gbSame( WAlignment _al )
		{
			// Null never matches. Otherwise, both the horizontal and vertical cards must be equal.
			if ( _al == null )	
				return false;

			if ( !xHorz_alignment.Equals( _al.xHorz_alignment ) )	
				return false;
			if ( !xVert_alignment.Equals( _al.xVert_alignment ) )	
				return false;	

			return true;
		}

		/// <summary>
		/// Without a mold, both alignments are read from the range. With one, the mold's values are
		/// reused and the range is read only where the mold holds DBNull.
		/// </summary>
		public void Eat_alignment( Microsoft.Office.Interop.Excel.Range _ra, WRule _ru, WAlignment _mMold )
		{
			eat_rule( _ru );

			object loSour;
			
			// 이 두 항목은 다른 것에서도 더러 공유될 수 있다
			// DBNull이 올 수도 있다, 데이터 타입이 다를 수 있다
			if ( _mMold == null )
			{
				loSour = _ra.HorizontalAlignment;
				// DBNull is stored as it is, because only a real value can be cast to Constants.
				if ( loSour == System.DBNull.Value )
					xHorz_alignment.ko_Card = loSour;
				else
					xHorz_alignment.ko_Card = (Microsoft.Office.Interop.Excel.Constants)loSour;

				loSour = _ra.VerticalAlignment;
				if ( loSour == System.DBNull.Value )
					xVert_alignment.ko_Card = loSour;
				else
					xVert_alignment.ko_Card = (Microsoft.Office.Interop.Excel.Constants)loSour;

				return;
			}


			// 값 할당, 앞의 것 공유 (참조 대상 바꿈)
			if ( _mMold.xHorz_alignment.ob_Card != System.DBNull.Value )
				xHorz_alignment.ko_Card = _mMold.xHorz_alignment.ob_Card;
			else
			{	
				// 그래도 valu()값 비나, 실패, 오류, 값 차이 등으로 2차 시도
				loSour = _ra.HorizontalAlignment;
				if ( loSour == System.DBNull.Value )
					xHorz_alignment.ko_Card = loSour;
				else
					xHorz_alignment.ko_Card = (Microsoft.Office.Interop.Excel.Constants)loSour;
			}

			// 값 할당, 앞의 것 공유 (참조 대상 바꿈)
			if ( _mMold.xVert_alignment.ob_Card != System.DBNull.Value )
				xVert_alignment.ko_Card = _mMold.xVert_alignment.ob_Card;
			else
			{	
				// 그래도 valu()값 비나, 실패, 오류, 값 차이 등으로 2차 시도
				loSour = _ra.VerticalAlignment;
				if ( loSour == System.DBNull.Value )
					xVert_alignment.ko_Card = loSour;
				else
					xVert_alignment.ko_Card = (Microsoft.Office.Interop.Excel.Constants)loSour;
			}

			return;
		}
	}
}
