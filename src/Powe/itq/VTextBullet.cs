/*
 * Writes one parsed text block, the base class's text and paragraphs, into the result tree in one
 * of two forms. When VLand.land is VLand.bob it builds a numbered TDivi node with quotas.
 * Otherwise it builds a Spore with the same labels and no quotas. Either way the new node is added
 * to the caller's Exult list.
 */
using System;

using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.itq;

namespace WELTERIX.Powe.itq
{
	[Serializable]  public class VTextBullet: WELTERIX.Powe.VTextBullet
	{
		public void drin_textBul(int _coun, TDivi _di, Exult _exult)
		{
			if(VLand.land == VLand.bob)
			{
				TDivi exult1 = _di.prow("텍스트 작성 "+_coun);
				_exult.Add(exult1);

				TDivi wDiviSub = exult1.prow("내용");
                wDiviSub.nScript = 1;
				wDiviSub.knQuota = -10;
				wDiviSub.ko_divi = s_textBul;  

				foreach(WPara para in raPara_textBul)
				{
					// Indent level 1 goes to slot 1, and any other level, 2 or deeper, goes to
					// slot 2.
					if(para.nIndentLevel  == 1)
					{
						wDiviSub = exult1.ggmDaug(1,"첫번째 문단");
					}
					else
					{
						wDiviSub = exult1.ggmDaug(2,"두번째 문단");
					}

					TDivi wDiviHang = wDiviSub.prow("글머리 기호");
					wDiviHang.knQuota = -3;
					wDiviHang.ko_divi = para.oBullet;

					wDiviHang = wDiviSub.prow("글꼴");
					wDiviHang.knQuota = -4;
					wDiviHang.ko_divi = Qa.gsFont(para.textRange);

					wDiviHang = wDiviSub.prow("줄간격");
					wDiviHang.knQuota = -2;
					wDiviHang.ko_divi = Qa.goSpaceWithin(para.textRange);
				}
			}
			else
			{
				Spore exult2 = new Spore();
				_exult.Add(exult2);

				exult2.prow("내용",s_textBul);  
				foreach(WPara para in raPara_textBul)
				{
					Spore exult3;
					if(para.nIndentLevel  == 1)
					{
						exult3 = exult2.prow("첫번째 문단",null);
					}
					else
					{
						exult3 = exult2.prow("두번째 문단",null);
					}

					exult3.prow("글머리 기호",para.oBullet);
					exult3.prow("글꼴",Qa.gsFont(para.textRange));
					exult3.prow("줄간격",Qa.goSpaceWithin(para.textRange));
				}
			}
		}//public void drin_textBul()
	}//class VTextBullet 
}//namespace EF.Powe.itq
