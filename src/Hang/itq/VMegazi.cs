/*
 * Sorts body sentences into prose groups and writes their style rows. In its first pass, cookCrit
 * offers each sentence to the groups in a fixed order. A group claims a starting sentence and then
 * keeps taking matching ones until one fails, at which point eat9_prose closes it. Unclaimed
 * sentences are kept aside. knotParag closes any group still open, and a second pass retries the
 * leftovers with looser rules. cook_megazi instead rebuilds the groups from a criterion megazi
 * before rin_megazi writes the rows.
 */
using System;
using System.Collections;

namespace WELTERIX.Hang.itq
{
	[Serializable]
	public class VMegazi: Hang.VMegazi
	{
		private VProse0 prose0;
		private VProse0 Prose0;
		private VProse1 prose1;
		private Corvette corvett;
		private VProse2 prose2;
		private VProse3 prose3;
		/// <summary>
		/// Sentences that no first-pass rule claimed, in document order.
		/// </summary>
		private ArrayList yySenteFlunk= new ArrayList();
		public VProseOne proseOne;
		private VProseOne1 proseOne1;
		private VProseOne2 prooneTable;
		private VProseOne3 proseOne3;

		private VLand kland_mega
		{
			get
			{
				return (VLand)land_mega;
			}
		}
		//
		public override void cookCrit()
		{
			// Sentences with no pure length are only checked for a page number. Text of two or
			// more characters starting with a digit, such as "3.", becomes the land's sNumbCurr,
			// which QFigure.make_qfigur reads when an OLE object follows.
			foreach (USentence kSent in raSentence)
			{
				int nLeng= kSent.s_paul.Length;
				int knLengPure= kSent.knLengPure;
				if (knLengPure<1)
				{
					#region // 쪽 번호
					if (nLeng>=2)
					{
						char ch= kSent.s_paul[0];
						if (ch>='0' && ch<='9')
						{
							kland_mega.sNumbCurr= kSent.s_paul;
						}
					}
					#endregion
					continue;
				}
				if (nLeng>=1)
				{
					#region // 줄못 나누기를 넘어선 곳
					#region // prose 영문
					if (prose0!=null)
					{
						// nStep_prose0 stays 0 while a group is open; eat9_prose changes it, and
						// the group then takes no more sentences.
						if (prose0.nStep_prose0==0)
						{
							// The group continues while the sentence is within three positions of
							// the last one taken. If the last was at 4, a sentence at 7 still
							// joins, but one at 8 closes the group.
							if (prose0.nPosP_prose0+3>=kSent.nPos_sente && VProse0.gbAllEngli( kSent.s_paul))
							{
								if (nLeng>0)
								{
									prose0.eat_prose0( kSent);
									prose0.nPosP_prose0= kSent.nPos_sente;
								}
								continue;
							}
							prose0.eat9_prose();
						}
					}
					else
					{
						// A new group starts near the top of the body when a type-1 character
						// comes before any type-2 character, or anywhere for text longer than five
						// characters with no type-2 character.
						if ((kSent.nPos_sente<5 && VProse0.gbEngliFirs(kSent.s_paul))
							|| (nLeng>5 && VProse0.gbAllEngli( kSent.s_paul)))
						{
							prose0= new VProse0( kSent);
							prose0.nPosP_prose0= kSent.nPos_sente;
							continue;
						}
					}
					#endregion
					#region // Prose0 한글
					// Only the first sentence with more than ten pure characters fills this group;
					// nothing is ever added to it later.
					if (Prose0==null)
					{
						if (knLengPure>10)
						{
							Prose0= new VProse0( kSent);
							Prose0.nPosP_prose0= kSent.nPos_sente;
							continue;
						}
					}
					#endregion
					#region // prose1 부분 이야기
					if (knLengPure>5)
					{
						#region // proseOne 아주 큰 글씨
						if (proseOne==null)
						{
							if (knLengPure<50 && kSent.qcharshap.Count>0 && kSent.qcharshap[0].m_nSzFont>15)
							{
								proseOne= new VProseOne( kSent);
								continue;
							}
						}
						#endregion
						#region // prose1
						if (prose1==null)
						{
							if (knLengPure>80
								|| (knLengPure>50 && VProse0.gbKoreaFirs( kSent.s_paul)))
							{
								prose1= new VProse1( kSent);
								prose1.nPosP_prose0= kSent.nPos_sente;
								continue;
							}
						}
						#endregion
					}
					if (prose1!=null)
					{
						if (prose1.nStep_prose0==0)
						{
							// Once started, prose1 also takes a sentence of more than 40 pure
							// characters that directly follows the last one taken.
							if (knLengPure>80
								|| (knLengPure>50 && VProse0.gbKoreaFirs( kSent.s_paul))
								|| (prose1.nPosP_prose0>=kSent.nPos_sente-1 && knLengPure>40))
							{
								prose1.eat_prose0( kSent);
								prose1.nPosP_prose0= kSent.nPos_sente;
								continue;
							}
							prose1.eat9_prose();
						}
					}
					#endregion
					#region // proseOne1 11part 같은 곳
					if (proseOne1==null)
					{
						// proseOne1, prooneTable and proseOne3 each claim one short sentence set
						// above size 12, tried in that order, so three such headings fill the
						// three slots in document order.
						if (knLengPure>5 && knLengPure<40 && kSent.qcharshap[0].m_nSzFont>12)
						{
							proseOne1= new VProseOne1( kSent);
							continue;
						}
					}

					#endregion
					#region // prose2 문제고유 번호
					if (prose2==null)
					{
						// A numbered paragraph starts prose2, which then takes numbered paragraphs
						// until it meets one that is not numbered.
						if (kSent.qparashap[0].kNumbering!=null)
						{
							prose2= new VProse2( kSent);
							prose2.nPosP_prose0= kSent.nPos_sente;
							continue;
						}
					}
					else
					{
						if (prose2.nStep_prose0==0)
						{
							if (kSent.qparashap[0].kNumbering!=null)
							{
								if (nLeng>0)
								{
									prose2.eat_prose0( kSent);
									prose2.nPosP_prose0= kSent.nPos_sente;
								}
								continue;
							}
							else
							{
								prose2.eat9_prose();
							}
						}
					}
					#endregion
					#region // proseOne2 12part 같은 곳
					if (prooneTable==null)
					{
						if (knLengPure>5 && knLengPure<40
							&& kSent.qcharshap[0].m_nSzFont>12)
						{
							prooneTable= new VProseOne2( kSent);
							continue;
						}
					}

					#endregion
					#region // prose3, 보기
					if (prose3==null)
					{
						// A line starting with a dash starts prose3, which continues over the dash
						// lines that follow.
						if (kSent.s_paul[0]=='-')
						{
							prose3= new VProse3( kSent);
							prose3.nPosP_prose0= kSent.nPos_sente;
							continue;
						}
					}
					else
					{
						if (prose3.nStep_prose0==0)
						{
							if (kSent.s_paul[0]=='-')
							{
								if (nLeng>0)
								{
									prose3.eat_prose0( kSent);
									prose3.nPosP_prose0= kSent.nPos_sente;
								}
								continue;
							}
							prose3.eat9_prose();
						}
					}
					#endregion
					#region // proseOne3 13part 같은 곳
					if (proseOne3==null)
					{
						if (knLengPure>5 && knLengPure<40
							&& kSent.qcharshap[0].m_nSzFont>12)
						{
							proseOne3= new VProseOne3( kSent);
							continue;
						}
					}

					#endregion
					this.yySenteFlunk.Add( kSent);
					#endregion
				}
			}

			#region // knot_paragraph
			// Groups closed here take no more sentences, so the second pass can only fill slots
			// that are still empty.
			this.knotParag();
			#endregion

			#region // yySenteFlunk
			foreach (USentence kSent in this.yySenteFlunk)
			{
				int nLeng= kSent.s_paul.Length;
				int knLengPure= kSent.knLengPure;
				if (prose0==null)
				{
					// The second pass loosens the rules: a ten-position window at the top, wider
					// distance windows, and font size below 13 for prose2 and prose3.
					if (kSent.nPos_sente<10
							&& VProse0.gbEngliFirs(kSent.s_paul))
					{
						prose0= new VProse0( kSent);
						prose0.nPosP_prose0= kSent.nPos_sente;
						continue;
					}
				}
				else
				{
					if (prose0.nStep_prose0==0)
					{
						if (prose0.nPosP_prose0>=kSent.nPos_sente-3
							&& VProse0.gbEngliFirs(kSent.s_paul))
						{
							if (nLeng>0)
							{
								prose0.eat_prose0( kSent);
								prose0.nPosP_prose0= kSent.nPos_sente;
							}
							continue;
						}
						prose0.eat9_prose();
					}
				}
				if (knLengPure>3)
				{
					// Single-sentence groups created in this pass write their rows straight away
					// through drink_proseo.
					if (proseOne==null && knLengPure<33)
					{
						proseOne= new VProseOne( kSent);
						proseOne.drink_proseo();
						continue;
					}
					if (prose1==null && knLengPure>40)
					{
						prose1= new VProse1( kSent);
						prose1.nPosP_prose0= kSent.nPos_sente;
						continue;
					}
				}
				if (prose1!=null && prose1.nStep_prose0==0)
				{
					if ((prose1.nPosP_prose0>=kSent.nPos_sente-2) && knLengPure>40)
					{
						prose1.eat_prose0( kSent);
						prose1.nPosP_prose0= kSent.nPos_sente;
						continue;
					}
					prose1.eat9_prose();
				}
				if (proseOne1==null)
				{
					if (knLengPure>3 && knLengPure<40)
					{
						proseOne1= new VProseOne1( kSent);
						proseOne1.drink_proseo();
						continue;
					}
				}
				if (this.prose2==null)
				{
					if (knLengPure>5 && kSent.qcharshap[0].m_nSzFont<13)
					{
						prose2= new VProse2( kSent);
						prose2.nPosP_prose0= kSent.nPos_sente;
						continue;
					}
				}
				else
				{
					if (this.prose2.nStep_prose0==0)
					{
						if (knLengPure>5 && kSent.qcharshap[0].m_nSzFont<13)
						{
							if (nLeng>0)
							{
								prose2.eat_prose0( kSent);
								prose2.nPosP_prose0= kSent.nPos_sente;
							}
							continue;
						}
						prose2.eat9_prose();
					}
				}
				if (prooneTable==null)
				{
					if (knLengPure>3 && knLengPure<40)
					{
						prooneTable= new VProseOne2( kSent);
						prooneTable.drink_proseo();
						continue;
					}
				}
				#region // prose3, 보기
				if (prose3==null)
				{
					if (knLengPure>5 && kSent.qcharshap[0].m_nSzFont<13)
					{
						prose3= new VProse3( kSent);
						prose3.nPosP_prose0= kSent.nPos_sente;
					}
				}
				else
				{
					if (prose3.nStep_prose0==0)
					{
						if (knLengPure>5 && kSent.qcharshap[0].m_nSzFont<13)
						{
							prose3.eat_prose0( kSent);
							prose3.nPosP_prose0= kSent.nPos_sente;
							continue;
						}
						prose3.eat9_prose();
					}
					if (proseOne3==null)
					{
						if (knLengPure>5 && kSent.qcharshap[0].m_nSzFont<13)
						{
							proseOne3= new VProseOne3( kSent);
							proseOne3.drink_proseo();
						}
					}
				}
				#endregion
			}
			#endregion
		}
		//
		public override void cook_megazi( WELTERIX.Hang.VMegazi _mCrit)
		{
			// cook0_megazi runs first. When a criterion is given, each group it holds is rebuilt
			// through eatTude, and groups it lacks keep their current value; rin_megazi then
			// writes the rows.
			this.cook0_megazi(_mCrit);
			if (_mCrit!=null)
			{
				VMegazi mg= (VMegazi)_mCrit;
				#region // VProse
				if (mg.prose0!=null)
				{
					prose0= new VProse0();
					prose0.eatTude_prose( mg.prose0);
				}
				if (mg.Prose0!=null)
				{
					Prose0= new VProse0();
					Prose0.eatTude_prose( mg.Prose0);
				}
				if (mg.prose1!=null)
				{
					prose1= new VProse1();
					prose1.eatTude_prose( mg.prose1);
				}
				if (mg.prose2!=null)
				{
					prose2= new VProse2();
					prose2.eatTude_prose( mg.prose2);
				}
				if (mg.prose3!=null)
				{
					prose3= new VProse3();
					prose3.eatTude_prose( mg.prose3);
				}
				if (mg.proseOne!=null)
				{
					proseOne= new VProseOne( null);
					proseOne.eatTude_proseo( mg.proseOne);
				}
				if (mg.proseOne1!=null)
				{
					proseOne1= new VProseOne1( null);
					proseOne1.eatTude_proseo( mg.proseOne1);
				}
				if (mg.prooneTable!=null)
				{
					prooneTable= new VProseOne2( null);
					prooneTable.eatTude_proseo( mg.prooneTable);
				}
				if (mg.proseOne3!=null)
				{
					proseOne3= new VProseOne3( null);
					proseOne3.eatTude_proseo( mg.proseOne3);
				}
				#endregion
			}
			this.rin_megazi();
		}
		//
		public void knotParag()
		{
			#region // VProse
			if (prose0!=null && prose0.nStep_prose0==0)
			{
				prose0.eat9_prose();
			}
			if (prose1!=null && prose1.nStep_prose0==0)
			{
				prose1.eat9_prose();
			}
			if (prose2!=null && prose2.nStep_prose0==0)
			{
				prose2.eat9_prose();
			}
			if (prose3!=null && prose3.nStep_prose0==0)
			{
				prose3.eat9_prose();
			}
			#endregion
		}
		//
		private void rin_megazi()
		{
			TDivi kdivi;
			TDivi kdivi0= VLand.bob.ggDivi( 1, 0,
				"문장-스타일");
			#region // VProse
			if (this.prose0!=null)
			{
				kdivi= kdivi0.prow( "영문");
				this.prose0.rin_prose0( kdivi);
			}
			if (this.Prose0!=null)
			{
				kdivi= kdivi0.prow( "한글");
				this.Prose0.rin_prose0( kdivi);
			}
			if (this.prose1!=null)
			{
				// prose1 is told whether prose3 is absent.
				this.prose1.rin_prose1(this.prose3==null);
			}
			if (this.prose2!=null)
			{
				this.prose2.rin_prose2();
			}
			if (this.prose3!=null)
			{
				this.prose3.rin_prose3();
			}
			if (this.proseOne!=null)
			{
				this.proseOne.drink_proseo();
			}
			if (this.proseOne1!=null)
			{
				this.proseOne1.drink_proseo();
			}
			if (this.prooneTable!=null)
			{
				this.prooneTable.drink_proseo();
			}
			if (this.proseOne3!=null)
			{
				this.proseOne3.drink_proseo();
			}
			#endregion
		}
	}
	#region // Prose
	[Serializable]
	public class VProse0 : VProse
	{
		public VProse0()
		{
		}
		 public VProse0( USentence _sente) : base( _sente)
		{
		}
		public override void eat9_prose()
		{
			this.nStep_prose0= 1;
		}
		/// <summary>
		/// Writes content, style name, paragraph shape and character shape rows for the group's
		/// sentence, and returns with no rows when it holds none.
		/// </summary>
		public void rin_prose0( TDivi _di0)
		{
			if (this.sente_prose0==null)
			{
				return ;
			}
			TDivi kdivi;
			kdivi= _di0.ggmDaug( 0, "내용");
			kdivi.knQuota= 10;
			kdivi.nScript= 1;
			kdivi.ko_divi= qscri_prose.s_qscri;
			kdivi= _di0.ggmDaug( 1, "스타일 이름");
			kdivi.knQuota= 5;
			kdivi.eAbnor= TDivi.eAbnorma.text;
			kdivi.ko_divi= this.sente_prose0.sStyle_sente;
			kdivi= _di0.ggmDaug( 2, "문단모양");
			kdivi.knQuota= 5;
			this.sente_prose0.qparashap[0].rinIt_pasha( kdivi);
			kdivi= _di0.ggmDaug( 3, "글자모양");
			kdivi.knQuota= 5;
			kdivi.ggmDaug( 0, "글꼴").ko_divi= this.sente_prose0.qcharshap.gFont();
			kdivi.ggmDaug( 1,"장평").ko_divi= this.sente_prose0.qcharshap.gsValu( "m_sRatio_chash");
			kdivi.ggmDaug( 2,"자간").ko_divi= this.sente_prose0.qcharshap.gsValu( "m_sCharspacing");
		}
		/// <summary>
		/// Returns true at the first character of type 1 and false at the first of type 2; a string
		/// with neither, including an empty one, gives false.
		/// </summary>
		public static bool gbEngliFirs( string _s)
		{
			foreach (char ch1 in _s)
			{
				int kn= tatf.gnTypeChar( ch1);
				if (kn==2)
				{
					return false;
				}
				if (kn==1)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Looks only at the first character; an empty string gives false.
		/// </summary>
		public static bool gbKoreaFirs( string _s)
		{
			if (_s.Length<1)
			{
				return false;
			}
			int kn= tatf.gnTypeChar( _s[0]);
			return kn==2;
		}
		/// <summary>
		/// True unless some character is of type 2, so an empty string also gives true.
		/// </summary>
		public static bool gbAllEngli( string _s)
		{
			foreach (char ch1 in _s)
			{
				int kn= tatf.gnTypeChar( ch1);
				if (kn==2)
				{
					return false;
				}
			}
			return true;
		}
	}


		#endregion
}
