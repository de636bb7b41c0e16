/*
 * A second reader for the presentation that lays out its TDivi tree under different headings. It
 * records the template name and reads the slide and title masters through their Leader methods. It
 * then fills the title-master position and slide-number entries and passes every slide to
 * eatLeader_slide. Unlike the base Eat_Root, it deletes no slides, names every slide rather than
 * five, and leaves yySlide, yyYSlide, transitions, notes and named shows untouched.
 */
using System;

using PowerPoint=Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VLandLeader: VLand
    {
        public ZRoughSketch roughSketch;//스케치



        public override bool Eat_Root()
        {

            vbEat_Root();

            TDivi d;
            TDivi d1=null;

            bob.ggDivi(1, "과제 1");
            d = bob.ggDivi(1, 0, "과제 1-1, 디자인 서식지정");
            d.knQuota = 8;     

            string s = kOffice.x_presen.TemplateName;                      

            string s2 = Qa.RefineTemplateName(s);

            d.setAnswer(s, s2);

            bob.ggDivi(1, 1, "과제 1-2");
            
            master.eatLeader_Master(kOffice.x_presen.SlideMaster, this);

            // If the title master cannot be read, sPositionmaster gets the same fallback label
            // that eatLeader_MasterTitle stores when it finds no match.
            try
            {
                masterTitle.eatLeader_MasterTitle(kOffice.x_presen.TitleMaster, this);
            }
            catch
            {
                masterTitle.sPositionmaster = "제목 마스터 제외";
            }

           
            d = bob.ggDivi(1, 1, 1, "위치");
            d.knQuota = 4;
            d1 = d.ggmDaug(0, "마스터");
            d1.ko_divi = masterTitle.sPositionmaster;
            d1 = d.ggmDaug(1, "위치");
            if (znameCandi != null)
            {
                d1.ko_divi = znameCandi.sLoca_znameCandi;
            }
           
            bob.ggDivi(2, "과제 2");

            bob.ggDivi(3, "과제 3");
            
            bob.ggDivi(3, 2, "슬라이드 번호");

            d=bob.ggDivi(3, 2, 0, "보이기");
            d.knQuota = 10;
                        
            d1 = d.ggmDaug(0, "슬라이드 마스터");
            if (master.textNumber0 != null)
            {
                d1.ko_divi = master.textNumber0.bOnMaster;                
            }
            d1 = d.prow("제목에도 보이기");
            d1.ko_divi = heaFooters.kb_DisplayOnTitle;    

            d = bob.ggDivi(3, 2, 1, "자동추가");
            d.knQuota = 4;                       
            if (master.textNumber0 != null)
            {
                d.ko_divi = master.textNumber0.bHasShap;                
            }                   

            d = bob.ggDivi(3, 2, 2, "폰트");
            d.knQuota = 2;
            // The font node keeps its quota in every case, but its child is created only while
            // slide numbers are shown.
            if (heaFooters.kb_showNumber) 
            {
                d1 = d.ggmDaug(0, "슬라이드 마스터");
                if (master.textNumber0 != null)
                {
                    d1.ko_divi = master.textNumber0.sFont;
                }          
            }


            int nCount=0;

            // Every slide gets a label numbered from 1 in haSlideId, so lookups cover the whole
            // deck. nCounPage then holds the total count.
            foreach (PowerPoint._Slide sli in kOffice.x_presen.Slides)
            {

                nCount++;

                VSlide slid = new VSlide();

                string sSlidNam = nCount.ToString() + " 번째 슬라이드";


                haSlideId.Add(sli.SlideID, sSlidNam);

                slid.eatLeader_slide(sli, this);
            }

            nCounPage = (short)nCount;

            return true;                     
        }
    }


}
