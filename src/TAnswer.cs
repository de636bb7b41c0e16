using System;
using System.Collections.Generic;


namespace WELTERIX
{
[Serializable()]
public class TAnswer
    {
	public		TDivi		divi_answe;
    public		object		ob_answe;
    public		object		obYolk_answe;

	/// <summary>answe0Name_divi~~~가 지닌 명칭이 아닌 개별 TAnswer가 지닌 명칭 : ben_Ins.. 나 vLand_Ansers~~ 기타 특수</summary>
	public		string		sName_answe;



	#region Properties

		/// <summary>답안 또는 yolk값 얻어내는 속성</summary>
		public object		k_obYolk
			{
			// The normalised yolk value takes precedence over the raw answer in every comparison.
			get
				{
                if (this.obYolk_answe == null)
					{
					return this.ob_answe;
					}
				else
					{
					return this.obYolk_answe;
					}
				}
			}

		/// <summary>카니 답안 얻어내는 속성</summary>
		public CArray		kOrange
			{
			get
				{
				if (this.divi_answe == null)
					{
					return null;
					}
				// Only an accumulating division exposes its answer as a collection; otherwise
				// null, so setters overwrite.
				if (!this.divi_answe.kb_accumulate)
					{
					return null;
					}
				else
					{
					return  this.ob_answe as CArray;
					}
				}
			}

		/// <summary>카니 yolk 답안 얻어내는 속성</summary>
		public CArray		kOrangeYolk
			{
			get
				{
				if (this.divi_answe == null)
					{
					return null;
					}
				if (!this.divi_answe.kb_accumulate)
					{
					return null;
					}
				else
					{
					return this.obYolk_answe as CArray;
					}
				}
			}

	/// <summary>집계된다면 정답 추가, 아니면 덮어씌운다. yolk는 관계 없다</summary>		
	public object		kkob_answe
		{
		set
			{
			if (this.ob_answe == null)
				{
				this.ob_answe = value;
				}
			else if (this.kOrange != null)
				{
				this.kOrange.yAdd_carray(value);
				}
			else
				{
				this.ob_answe = value;
				}
			}
		}
	/// <summary>집계된다면 정답 추가, 아니면 덮어씌운다</summary>
	public object		kkobYolk
		{
		set
			{
			// The collection built from kOrange receives value below, so earlier answers are kept.
			if (this.obYolk_answe == null)	// 할당되지 않았다?
				{
				if (this.kOrange != null)
					{
					// 집계됨형이라면 Ja 클래스 원본에서도 집계형으로 할당
					this.obYolk_answe = new CArray(this.kOrange);
					this.kOrangeYolk.yAdd_carray(value);
					}
				else
					{
					this.obYolk_answe = value;
					}
				}
			else if (this.kOrangeYolk != null)
				{
				this.kOrangeYolk.yAdd_carray(value);
				}
			else
				{
				this.obYolk_answe = value;
				}
			}
		}

		#endregion		




	/// <summary>
	/// 생성자
	/// </summary>
	public TAnswer()
		{
		}

	/// <summary>
	/// 생성자
	/// </summary>
	public TAnswer(TDivi _di, Boolean _bCrit)
		{
		// For the answer key the division's collection is shared; for a candidate it is copied so
		// adding answers leaves the key intact.
		this.divi_answe = _di;
		if (_bCrit)
			{
			if (_di.carra_divi != null)
				{
				this.ob_answe = _di.carra_divi;
				}
			}
		else
			{
			if (_di.carra_divi != null)
				{
				this.ob_answe = new CArray(_di.carra_divi);
				}
			}
		}



	// TAnswer끼리 비교해서 true리턴
	public static bool		gbEqual(TAnswer _m0, TAnswer _m1)
		{
		object		ob0 = null;

		if (_m0 != null)
			{
			ob0 = _m0.k_obYolk;
			}
		
		object		ob1 = null;
		if (_m1 != null)
			{
			ob1 = _m1.k_obYolk;
			}
	    
	    return Qaa.gEqual(ob0, ob1) ;
		}


	/// <summary>오버라이딩</summary>
	public override bool Equals(object obj)
		{
		TAnswer		tans = obj as TAnswer;
		if (tans == null)	{ return false; }
		
		if (this.sName_answe == null)
			{
			return TAnswer.gbEqual(this, tans);
			}
		else
			{
			return (this.sName_answe == tans.sName_answe);
			}
		}


		/// <summary>exe의 실행 오류 등을 위해 정답을 수거하여 보관한다</summary>
		/// <param name="_ob0">원본 경신함</param>
		/// <param name="_divi">수거 정보 ; 집계형 여부 등 수거 정보를 갖고 있다</param>
		public void			u0_answe(Object _ob0, Object _obYoke, TDivi _divi)
			{
            this.kkob_answe = _ob0;

			if (_obYoke != null)
				{
				this.kkobYolk = _obYoke;
				}
			}


		/// <summary>수험생 답안 수거</summary>
		/// <param name="_ob">실제 도출된 답안 : 오류 가능성 내포</param>
		/// <param name="_divi">답안 내의 정보</param>
		public void			u0_answe(Object _ob, TDivi _divi)
			{
		/*
			if the input parameter doesn't have first data,
			we follow the rule already defined before
			
		*/
		CArray		car1 = _ob as CArray;
		// An empty collection that allows absence is recorded as the text "없음" instead of an empty
		// list.
		if (	car1 != null
				&& car1.kb_useAbsent
				&& car1.Count < 1
				)
			{
			_ob = "없음";		// 이 때도 TDivi의 이미 있는 answe의 yolk 원형 그대로 둔다.
			}



            Object		obYolk = null;

            if (_divi.eAbnor == TDivi.eAbnorma.text || _divi.nScript > 0)
                {
                string sTex = _ob as string;
                if (sTex != null)
                    {
                    tatf.yTrimStrin(ref sTex, false);

                        // Only under gartalin supervision with specialCharac does the text get its
                        // characters mapped, so look-alike signs match the key.
                        if (tat.xSupervise == xeSupervise.gartalin
                            && _divi.x9Abno == TDivi.xe9Abnor.specialCharac)
                            {
                            sTex = sTex.Replace('＃', '#');
                            sTex = sTex.Replace('(', '◆');
                            sTex = sTex.Replace(		'\uF075',	'◆' );
                            sTex = sTex.Replace(		'♦',	'◆' );
                            sTex = sTex.Replace(		'＠',	'@' );
                            }

                        obYolk = sTex;
                    }
                }
            else if (_divi.eAbnor == TDivi.eAbnorma.fontSize)
                {
                if (_ob is float)
                    {
                    float fSiz = (float)_ob;
                    // Sizes above 1000000 or below zero are recorded as "혼합", i.e. mixed font
                    // sizes.
                    if (fSiz > 1000000.0)	{ _ob = "혼합"; }
                    else if (fSiz < 0.0)	{ _ob = "혼합"; } 
                    }
                }
            else if (_divi.eAbnor == TDivi.eAbnorma.wwwUrl)
                {
                string sUrl = _ob as string;
                if (sUrl != null)
                    {
                    // 소문자 변환
                    sUrl = sUrl.ToLower();

                    sUrl = sUrl.Replace('\\', '/');
                    // Collapses a doubled scheme prefix. Backslashes become slashes first, so a
                    // trailing backslash is also removed.
                    sUrl = sUrl.Replace("httphttp:", "http:");

                    if (sUrl.EndsWith("/"))
                        {
                        sUrl = sUrl.Remove(sUrl.Length - 1);
                        }
                    if (sUrl.EndsWith("/jsp/index.jsp"))
                        {
                        // 14 is the length of "/jsp/index.jsp", so such a page compares equal to
                        // its site root.
                        sUrl = sUrl.Remove(sUrl.Length - 14);
                        }

                    obYolk = sUrl;
                    }
                }
            else if (_divi.eAbnor == TDivi.eAbnorma.nameStudent)
                {
                string		sName = _ob as string;

                // For the solution user, the candidate's own name may overwrite the key's answer
                // when kb_eatStud_root is set.
                if (tat.xUser == xeUser.solution)
                    {
                    if (sName != null)
                        {
                        tatf.yTrimStrin(ref sName, false);
                        _ob = sName;

						if (VLand.bob.kb_eatStud_root
							&& _divi.answe != null
							&& tat.candiEsti != null)
							{
							_divi.answe.ob_answe = tat.candiEsti.sName_candi;
							}
                        }
                    }
                else
                    {
                    if (sName != null)
                        {
                        tatf.yTrimStrin(ref sName, false);
                        _ob = sName;
                        }
                    if (sName != null && sName.Length > 0)
                        {
                        // 정답 코드의 수험생명이 응답이라면 관대 채점화
                        _divi.eAbnor = TDivi.eAbnorma.tolerant;
                        }
                    }
                }
            else if (		_divi.eAbnor == TDivi.eAbnorma.hasValue
                        && _ob != null
                        )
                {
                // Any non-null value counts only as present, so its content is not compared.
                obYolk = "Ok";
                }

            this.kkob_answe = _ob;

			if (obYolk != null)
				{
				this.kkobYolk = obYolk;
				}
			}





		public static bool		gbEqualFecu(TAnswer _m0, TAnswer _m1)
			{
			object		ob0 = null;
			if (_m0 != null)
				{
			   ob0 = _m0.k_obYolk;
				}

			object		ob1 = null;
			if (_m1 != null)
				{
				ob1 = _m1.k_obYolk;
				}

			return gbEqualFecu_tans(ob0, ob1);
			}



		/// <summary>
		/// Strings compare on their first three characters after trimming; other types use Equals.
		/// Two nulls match; one null does not.
		/// </summary>
		public static bool	gbEqualFecu_tans(Object _ob0, Object _ob1)
			{
			if (_ob0 == null)	{ return (_ob1 == null); }
			if (_ob1 == null)	{ return  false; }


		if (_ob0 is string)
			{
			return gbEqualStriFecu(_ob0.ToString(), _ob1.ToString());
			}

            return _ob0.Equals(_ob1);
			}



		/// <summary>fecu : 1, 2, 3 스코어 판정시 첫 3글자를 비교한다</summary>
		public static bool	gbEqualStriFecu(string _s0, string _s1)
			{
			// 문자열 다음 2포인트 이상의 비 문자열 제거

			tatf.yTrimStrin(ref _s0, true);
			tatf.yTrimStrin(ref _s1, true);

			// 선두 3글자를 비교한다
			if (_s0.Length > 3)	{ _s0 = _s0.Substring(0, 3); }
			if (_s1.Length > 3)	{ _s1 = _s1.Substring(0, 3); }
			return _s0.Equals(_s1);
			}



	/// <summary>
	/// Swaps only answe1 of the two divisions; other fields stay put.
	/// </summary>
	public static void		vSwapAnswe1(TDivi _divi0, TDivi _divi1)
		{			
		TAnswer		ans = _divi0.answe1;
		_divi0.answe1 = _divi1.answe1;
		_divi1.answe1 = ans;
		}
	}
}
