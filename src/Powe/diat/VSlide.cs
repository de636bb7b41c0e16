/*
 * The constructor dispatches one slide by index. Indexes 0 to 3 go to VRome1 through VRome4, each
 * writing under its own division, 2 to 5. Slide index 2 also records its background fill type. Any
 * other index writes nothing, and the object keeps no state.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;


namespace WELTERIX.Powe.diat
{
	[Serializable]
	 class VSlide
	{
		public VSlide(_Slide _sl,int _nInde,VLand _land)
		{
			TDivi exult;
			if(_nInde == 0)		 //슬라이드 1., 이미지, 동영상, Ole 개체
			{
				exult = VLand.bob.ggDivi(2,"슬라이드 1");
				VRome1 vr = new VRome1();
			    vr.eat_vrome(_sl.Shapes,exult);
                return;
			}
			else if(_nInde == 1)//슬라이드 2., 조직도
			{
				exult = VLand.bob.ggDivi(3,"슬라이드 2");
				VRome2 vr = new VRome2();
			    vr.eat_vrome(_sl.Shapes,exult);
                return;
			}
			else if(_nInde == 2) //슬라이드 3., 차트
			{
				exult = VLand.bob.ggDivi(4,"슬라이드 3");
                VRome3 vr = new VRome3();
			    vr.eat_vrome(_sl.Shapes,exult);

                TDivi div0 = exult.prow("배경삽입");
                div0.knQuota = 7;
                try
                {
                    // If reading the fill type fails, the background node is left without a value.
                    div0.ko_divi = tatf.gsEnum(_sl.Background.Fill.Type);
                }catch{}
			}
			else if(_nInde == 3)//슬라이드 4., 워드아트
			{
				exult = VLand.bob.ggDivi(5,"슬라이드 4");
                VRome4 vr = new VRome4();
			    vr.eat_vrome(_sl.Shapes,exult);
			}
		}//public VSlide(_Slide _sl,int _nInde,VLand _land)
	}//class VSlide
}//namespace EF.Powe.diat
