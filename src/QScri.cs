using Scri;
using System;
using System.Collections;


namespace WELTERIX
	{
	[Serializable()]	
	public class QScri			: ArrayList
		{
        /// <summary>
        /// 문제지 상의 스크립트
        /// </summary>
		public string		s_qscri;

		/// <summary>
		/// 원본 문제지에서 스크립트 읽어들일 때 쓰는 함수
		/// </summary>
		/// <param name="_mRit"></param>
        public void	cook_qscri(QScri _mRit)
			{
			foreach (UScri iS in _mRit)
				{
				foreach (UScri iS2 in iS.raSpou_scri)
					{
					this.yAdd_qscri(iS2);
					}
				}
			}

		

		public void yAdd_qscri(UScri _scri)
			{
			// Membership goes by ArrayList.IndexOf, which uses Equals, so a repeated script
			// neither re-enters nor repeats its text.
			if (this.IndexOf(_scri) >= 0)	{	return; }

			this.Add(_scri);

			// 스크립트 본문 문자열 카피
			if (s_qscri == null)
				{ s_qscri = _scri.s_scri; }
			else
				{ s_qscri = s_qscri + "\r\n" + _scri.s_scri; }
			}
		}
	}
