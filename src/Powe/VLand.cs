/*
 * Reads an open presentation into the TDivi tree under bob. Eat_Root records the template name and
 * scans the slide and title masters. It fills the slide-number entries, trims a long deck and
 * reads the first five slides into VSlide objects. It then records transitions, named shows and
 * the handout master. The order of steps matters: the master scan fills znameCandi and heaFooters
 * before the position and number entries read them, and haSlideId must be filled before the named
 * shows look slide IDs up in it.
 */
using System;
using System.Collections;

using Office = Microsoft.Office.Core;

using PowerPoint=Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VLand : WELTERIX.VLand
    {
        /// <summary>
        /// Counts the slides walked in Eat_Root. audit_land clamps it down to 5.
        /// </summary>
        int nCounSlide;

        public short nCounLine_land;

        public string sArrange;

        public ZFigureTitle zfigureTitle;

        public ZNameCandi znameCandi;

        public VTable tablePowe;
        
        public Fuddle zrome0 = new Fuddle();

        public ZHeaFooters heaFooters = new ZHeaFooters();

        public VGroup group_land=new VGroup();

        /// <summary>
        /// Bit flags behind the boolean properties; only bit 0, used by kb_slide5Group, appears
        /// here.
        /// </summary>
        BitArray egg_land = new BitArray(8);

        public ZHandoutMaster zhandoutMaster = new ZHandoutMaster();
        public ZNotesPage znotesPage = new ZNotesPage();

        public bool kb_slide5Group{
            
            get{return egg_land[0];}
            set{egg_land[0]=value;}
        }
        
        /// <summary>
        /// Maps each stored slide's SlideID to its ordinal label. Only the first five slides are
        /// entered, and VNamedSlideShow looks names up here.
        /// </summary>
        public Hashtable haSlideId = new Hashtable();
        
        public ArrayList yySlide=new ArrayList();

        public VMaster master = new VMaster();
       

        public VMasterTitle masterTitle=new VMasterTitle();

        public WSlideShowTransition wTransition = new WSlideShowTransition();

        /// <summary>
        /// Live interop slides, index-aligned with the VSlide readings in yySlide. This list is
        /// kept out of serialization.
        /// </summary>
        [NonSerialized]
        public ArrayList yyYSlide=new ArrayList();
              

        public override WELTERIX.UPlant NewPlant() { return new UPlant(); }

        public new UOffice kOffice
        {
            get { return (UOffice)Offic; }
            set { Offic = (UOffice)value; }
        }

        public UPlant plant_land { get { return (UPlant)plant; } }

        /// <summary>
        /// Builds a list of candidate indices: stored slides not marked kb_Firm_slide, plus the
        /// unused positions up to 4. It then re-reads the first non-firm slide as if it stood at
        /// each later candidate index, and returns false as soon as one such reading comes out
        /// firm. Example: with 3 slides where only slide 1 is not firm, the candidates are {1,3,4},
        /// and slide 1 is re-read at indices 3 and 4.
        /// </summary>
        bool audit_land() {
            ArrayList yN=new ArrayList();
            ArrayList ySlides=new ArrayList();
            
            // The clamp keeps the loops below from indexing past the five entries stored in
            // yySlide and yyYSlide.
            if (nCounSlide > 5) nCounSlide = 5;

            if (nCounSlide <= 5) 
            {
                for (int i = 0; i < nCounSlide; i++) 
                {
                    VSlide sk = (VSlide)yySlide[i];

                    if (!sk.kb_Firm_slide)
                    {
                        yN.Add(i);
                        PowerPoint._Slide slS = (PowerPoint._Slide)yyYSlide[i];
                        ySlides.Add(slS);
                    }
                }
                
                for (int j = nCounSlide; j < 5; j++)
                    yN.Add(j);

                int nCounCandi = yN.Count;

                // With fewer than two candidates, or no non-firm slide, there is nothing to
                // compare, so the check passes.
                if (nCounCandi < 2) return true;
                if (ySlides.Count < 1) return true;

                PowerPoint._Slide slDirt = (PowerPoint._Slide)ySlides[0];
                
                // Starts at k=1 because yN[0] is always the index of slDirt itself.
                for (int k = 1; k < nCounCandi; k++) 
                {
                    int nInde = (int)yN[k];

                    VSlide sl=new VSlide();
                    sl.eatInde(nInde, slDirt, this);

                    if (sl.kb_Firm_slide) return false;
                }

                return true;
            }

            return true;        
        }

        public override bool Eat_Root()
        {
            
            vbEat_Root();

            TDivi d =  bob.ggDivi(0, "디자인 서식 지정과 마스터 편집하기");

            d=d.prow("디자인 서식 적용");

            string s = kOffice.x_presen.TemplateName;
            string s2 = Qa.RefineTemplateName(s);

            d.setAnswer(s, s2);
            d.knQuota = 5;
            d.setAnswer(s, s2);

            master.eatRome_Master(kOffice.x_presen.SlideMaster, this);
            // Reading the title master can throw. The exception is swallowed so reading goes on,
            // and sPositionmaster keeps whatever value it had.
            try
            {
                masterTitle.eatRome_MasterTitle(kOffice.x_presen.TitleMaster, this);
            }
            catch { }

            d = bob.ggDivi(0, 1,1, "위치");
            d.knQuota = 4;
            TDivi d1=d.ggmDaug(0, "마스터");
            d1.ko_divi = masterTitle.sPositionmaster;
            d1 = d.ggmDaug(1, "위치");
            // znameCandi is set only when a master scan found a qualifying rectangle text;
            // otherwise the location entry stays empty.
            if (znameCandi != null)
            {
                d1.ko_divi = znameCandi.sLoca_znameCandi;
            }

            TDivi d3 = bob.ggDivi(0, 2, "슬라이드 번호 삽입");
                       
            d = d3.prow("보이기");
            d.knQuota = 6;                 

            // textNumber0 is null when the master has neither a slide-number placeholder nor a
            // rectangle whose text contains '#'.
            if (master.textNumber0 != null)
            {
                d1 = d.prow("마스터");
                d1.ko_divi = master.textNumber0.bOnMaster;
            }
            d1 = d.prow("제목에도 보이기");
            d1.ko_divi = heaFooters.kb_DisplayOnTitle;

            d =d3.prow("번호");
            d.knQuota = 8;
            d1 = d.prow("자동추가");
            if (master.textNumber0 != null) 
            {
                d1.ko_divi = master.textNumber0.bHasShap;
            }           

                
            
            d1 = d.prow("폰트");
            // The font child is filled only while slide numbers are shown and a number shape was
            // found.
            if (heaFooters.kb_showNumber && master.textNumber0 != null) 
            {

                d1.prow("마스터").ko_divi = master.textNumber0.sFont;

            }

            d1 = d.prow("시작번호");
            if (heaFooters.kb_showNumber)
            {
                d1.ko_divi = kOffice.x_presen.PageSetup.FirstSlideNumber;
            }

            bob.ggDivi(1, "슬라이드 작성하기");

            bob.ggDivi(3, "슬라이드 노트와 유인물 편집하기");

            TDivi d4=bob.ggDivi(3,0, "슬라이드 노트 작성");

            int nCc = kOffice.x_presen.Slides.Count;
            nCounPage= (short)nCc;

            // Decks of more than five slides are trimmed from the end. A slide is deleted when
            // each of its shapes is a title placeholder with empty alternative text and is not a
            // "Rectan"-named shape with text; a slide with no shapes also qualifies. Deleting
            // stops once five slides remain, and kb_Mutant records that the presentation was
            // changed.
            if (nCc > 5) 
            {
                for (int i = nCc - 1; i >= 0; i--) 
                {
                    // Walking downward keeps the indices of unvisited slides valid after a Delete.
                    // Slides is 1-based, hence i + 1.
                    PowerPoint._Slide sl = kOffice.x_presen.Slides[i + 1];
                    bool bP = true;


                    foreach (PowerPoint.Shape sh in sl.Shapes) 
                    {
                        if (!Qa.gbPlaceholderTitle(sh) || sh.AlternativeText.Length >= 1 || sh.Name.Contains("Rectan") && sh.TextFrame.HasText==Office.MsoTriState.msoTrue) 
                        {
                            bP = false;
                            break;
                        }
                    }

                    if (bP)
                    {
                        kb_Mutant = true;
                        sl.Delete();
                        nCc--;

                        if (nCc <= 5) break;
                    }
                }            
            }

            // nCounSlide keeps counting past five and ends as the total slide count, while only
            // the first five slides are stored and named.
            foreach (PowerPoint._Slide sli in kOffice.x_presen.Slides)
            {
                nCounSlide++;
                if (nCounSlide <= 5)
                {
                    yyYSlide.Add(sli);
                    
                    VSlide slid = new VSlide();
                    string sSlidNam = nCounSlide.ToString() + " 번째 슬라이드";
                    
                    haSlideId.Add(sli.SlideID, sSlidNam);
                    
                    slid.eatRome_slide(sli, this);
                    
                    yySlide.Add(slid);

                    // Notes are taken from the first stored slide whose notes page eat_znotesPage
                    // accepts. If d4 already names a destination, only that slide is tried, and
                    // the destination is written only when it was empty. Once
                    // znotesPage.sNameSlide is non-null, no further slide is tried.
                    if (znotesPage.sNameSlide==null) {
                        if (d4.sDest_divi == null || (d4.sDest_divi == sSlidNam)) 
                        {
                            if (znotesPage.eat_znotesPage(sli.NotesPage, sSlidNam) && d4.sDest_divi==null) {
                                d4.sDest_divi = znotesPage.sNameSlide;
                            }
                        }
                    } 
                }            
            }
                       

            bob.ggDivi(2, "슬라이드 쇼 관련 기능 지정하기");
            d = bob.ggDivi(2,0, "화면전환 지정");
            d.knQuota = 8;

            d = bob.ggDivi(2, 0, 0, "효과 지정");
            
            d.ko_divi = wTransition.caEntryEffect;

            d = bob.ggDivi(2, 0, 1, "시간 지정");
            
            d.ko_divi = wTransition.caAdvanceTime;
                        
            d = bob.ggDivi(2, 0, 2, "속도");
            
            d.ko_divi = wTransition.oSpeed_transi;

            // audit_land runs only when kRooc_Root is set. A failed check marks the presentation
            // as changed.
            if(kRooc_Root!=null&&!audit_land())
            {
                kb_Mutant = true;
            }

            
            // Each named show writes its own entries under bob, resolving slide IDs through the
            // haSlideId map filled above.
            foreach(PowerPoint.NamedSlideShow ns in kOffice.x_presen.SlideShowSettings.NamedSlideShows)
            {
                VNamedSlideShow vns = new VNamedSlideShow();
                vns.eat_namedshow(ns, this);
            }

            /******** 유인물 마스터 *********/

            zhandoutMaster.eat_zhandoutMaster(kOffice.x_presen.HandoutMaster);

           

            return true;
        }
    }

   
}
