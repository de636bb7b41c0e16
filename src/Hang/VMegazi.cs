/*
 * Turns parsed document content into TDivi entries. VMegazi sorts its collected sentences into a
 * main paragraph, a title and search records, then writes values and quotas into TDivi nodes
 * fetched through VLand.bob.ggDivi. It picks a general or a leader layout by the land's runtime
 * type. The other classes read XML nodes for paper size, page numbers, numbering, paragraph
 * shapes, rectangles and tables into fields that other code reads or copies into TDivi rows. Some
 * share static state: VRectangle sets VLand.vrectangleCurr while it parses so VTable.eat_table can
 * attach itself, and VParashape caches numbering in the current land's haNumbering.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using WELTERIX;


namespace WELTERIX.Hang
{
/// <summary>
/// Collects sentences through karma. On cooking it distributes them into zparagMain, zparagTitl and
/// the search records, then registers the result as TDivi nodes.
/// </summary>
[Serializable]
public class VMegazi : UMegazi
   { public ZParagMain  zparagMain;
     public VCharshape  chashaBase;
     public VParashape  pashaBase;
     /// <summary>
     /// Always created, so title methods can be called without a null check. Its senteHead stays
     /// null until a title sentence is found.
     /// </summary>
     public ZParaTitle  zparagTitl= new ZParaTitle();

     //~p
     private VLand kland_mega { get{return (VLand)this.land_mega;} }

     //
     // new, 생성, eating
     //
     public VMegazi () {}

     //~g
     public VMegazi (VLand _land) : base(_land) {}

     //~x
     public void karma (USentence _usen)
     {   if (_usen.s_paul.Length < 1) return;
         // Only sentences with at least one character are kept, so cookCrit can index s_paul[0] on
         // sentences added here.
         raSentence.Add(_usen);
     }


     //
     // cook
     //
     //~x 재설정: 상응 magazi 에게 있던 잡동사니들을 흡수
     public override void cook0_megazi (UMegazi _mCrit) 
     {   base.cook0_megazi(_mCrit);

         // With no critique megazi to copy from, the sentences gathered by karma are parsed
         // instead. cook_megazi relies on this to fill zparagMain and zparagTitl in that case.
         if (_mCrit == null)
         {   this.cookCrit();   }
     }

     //~x 재설정
     public virtual void cookCrit ()
     {  foreach(USentence _usen in this.raSentence)
        { bool b2 = tat.kbLeaders;

          // Length decides the role: over 30 characters opens the main paragraph, under 30 can
          // close it, and over 4 can start the title. A sentence of exactly 30 characters neither
          // opens a paragraph nor closes an open one; while the paragraph is open, it is eaten
          // into it.
          int n= _usen.s_paul.Length;
          // Until a sentence longer than 30 characters appears, every sentence skips title
          // handling and goes straight to eatSearch.
          if (this.zparagMain==null)
             { if (n > 30)
                {   this.zparagMain = new ZParagMain(_usen);
                    continue;  }
             }
          else
          {  if (this.zparagMain.nStep_zparag==0)
                {  if (n<30 && !tatf.gbCharSpeak(_usen.s_paul[0]))
                      { if (b2) this.zparagMain.eatLea9_zparag();   
                        else this.zparagMain.eat9_zparag();  
                      }
                   else 
                    {  this.zparagMain.eat_zparag(_usen, false);
                       // While the paragraph is at step 0, a sentence of 30 or more characters, or
                       // one whose first character gbCharSpeak accepts, is added and consumed. Any
                       // other sentence closes the paragraph through the leader or general
                       // variant, chosen by tat.kbLeaders. That sentence then falls through to
                       // title handling in the same pass.
                       continue;
                    }
                }
            //2. 제목
             if (this.zparagTitl.senteHead==null)
             {   if (n > 4)
                { if (b2) this.zparagTitl.eatLea_zparaTitle(_usen);
                  else this.zparagTitl.eat_zparaTitle(_usen);
                  // A first title sentence needs more than 4 characters; shorter ones go to
                  // eatSearch. Once senteHead exists, each sentence is offered to eat2_zparaTitle
                  // while nStep_zparaTitie is below 3, and a true result consumes it.
                  continue;
                }
             }
            else
             {  if (this.zparagTitl.nStep_zparaTitie<3 && 
                    this.zparagTitl.eat2_zparaTitle(_usen,b2)) continue;
             }
          }
          // Anything not consumed above is handed to eatSearch as its script, including sentences
          // that arrive after the title is complete.
          this.eatSearch(_usen.scri_paul);
        }
     }

    //~x
    //~x 재설정
     public virtual void cook_megazi (VMegazi _mCrit)
     {   this.cook0_megazi(_mCrit);
         // With a critique megazi, its paragraph, title and both search records are copied over
         // the state cook0_megazi produced. cookCrit does not run in this case.
         if (_mCrit != null)
         {   VMegazi _m = (VMegazi)_mCrit;
             if (_m.zparagMain!=null)
             {   zparagMain = new ZParagMain();
                 this.zparagMain.eatTude_zpagra(_m.zparagMain);
                 if (tat.kbLeaders)
                 this.zparagMain.eatLea9_zparag();
                 else this.zparagMain.eat9_zparag();
             }
             // The title is copied even when the source has no main paragraph.
             zparagTitl.eatTude_zparaTitle(_m.zparagTitl);

             zsearch1.eatTud_search(_mCrit.zsearch1);
             zsearch2.eatTud_search(_mCrit.zsearch2);
         }  
 
         // Registration depends on the land's runtime type, not on tat.kbLeaders. A VLandLeader
         // gets the leader layout under divisions (3,3,...) and (0,...); any other land gets the
         // general layout under (3,...).
         if(this.kland_mega is VLandLeader) 
         {  zparagTitl.rinLea_zparaTitle();
            this.rinLeader_megazi();  
         }
         else
         {  zparagTitl.rin_zparaTitle();
            this.rin_megazi(); 
         }
     }


     //
     // 등록
     //
     //일반
     private void rin_megazi ()
     {  TDivi div;
      //1. 자료 검색
        VLand.bob.ggDivi(3, 0, "검색 URL 입력 및 화면 캡처");
      //태클.2 검색원을 입력
        VLand.bob.ggDivi(3, 0, 1, "문자열 입력");
        // The first search's text node is created only when zsearch1 has a title. The second
        // search's node below is always created and takes a null value when zsearch2 is missing.
        if (this.zsearch1!=null && zsearch1.sTitile_search != null) 
        { div = VLand.bob.ggDivi( 3, 0, 1, 0, "(정보검색1)");
          div.knQuota = 2;
          div.nScript=1;
          if (this.zsearch1!=null && zsearch1.sTitile_search != null)
                 div.ko_divi = this.zsearch1.sTitile_search;
        }
        div = VLand.bob.ggDivi( 3, 0, 1, 1, "(정보검색2)");
        div.knQuota = 2;
        div.nScript=1;
        if (zsearch2 !=null)
            div.ko_divi = this.zsearch2.sTitile_search;
      //2. 검색원 URL주소 입력
        //2.1 주소(URL) 입력
        VLand.bob.ggDivi( 3, 0, 2, "주소(URL) 입력").knQuota = 2;
        //2.1.1 검색(정보검색1)(URL 주소).
        div = VLand.bob.ggDivi( 3, 0, 2, 0, "검색1");
        // If zsearch1 is absent but a capture was recorded for search 1, the capture flag is moved
        // to search 2 on the land. This must happen before the capture nodes below read
        // bPictuSearch1 and bPictuSearch2, so search 1 then shows no capture and search 2 shows
        // "Ok".
        if (zsearch1 != null)
         {  if (zsearch1.sUrl_search != null) div.ko_divi ="Ok";
         }
        else if(kland_mega.bPictuSearch1)
         { kland_mega.bPictuSearch1 = false;
           kland_mega.bPictuSearch2 = true;
         }

        //2.1.1 검색(정보검색2)(URL 주소). 
        div = VLand.bob.ggDivi( 3, 0, 2, 1, "검색2"); 
        if (zsearch2 !=null && zsearch2.sUrl_search != null)
                div.ko_divi = "Ok";
        
        //2.2답안 화면 캡쳐 결과 입력
        //2.2.1 . 답안 화면 캡쳐 결과 입력(정보검색1).
        VLand.bob.ggDivi( 3, 0, 3, "답안 화면 캡쳐").knQuota = 2;
        div = VLand.bob.ggDivi( 3, 0, 3, 0, "검색1");
        if (kland_mega.bPictuSearch1)
                div.ko_divi = "Ok";                    
        //2.2.1 . 답안 화면 캡쳐 결과 입력(정보검색2).
        div = VLand.bob.ggDivi( 3, 0, 3, 1, "검색2");
        if (kland_mega.bPictuSearch2)
                div.ko_divi = "Ok";                    

      //3. 답안
        //3.1 -20221105-태클
        div = VLand.bob.ggDivi(3, 1, "내용 검색1");
        // Both top-level content nodes get the urlGourd marker and are gathered in ador. When
        // VLand.bob.kb_eatStud_root is set, they are passed together to TDivi.vFecundate1 after
        // all their children exist.
        div.x9Abno = TDivi.xe9Abnor.urlGourd;
        ArrayList ador = new ArrayList();
        ador.Add(div);

        //3.공방.qcharshaBase.Charshape
        div = VLand.bob.ggDivi(3, 1, 0, "답");
        // The answer node holds the search's answer text. The URL node below receives both URL and
        // answer through setAnswer, and the image node gets only a quota.
        div.eAbnor = TDivi.eAbnorma.text;
        div.knQuota = 5;
        if (this.zsearch1 != null)
            div.ko_divi = this.zsearch1.sAnswer_search;

        //3.각주*????
        div = VLand.bob.ggDivi(3, 1, 1, "URL");
        div.knQuota = 5;
        if (this.zsearch1!=null)
        div.setAnswer(this.zsearch1.sUrl_search, this.zsearch1.sAnswer_search);

        //3.각주????
        div = VLand.bob.ggDivi(3, 1, 2, "이미지 삽입");
        div.knQuota = 5;

        //2. 제 2 문항 검색원 입력
        //2.1 입력(정보검색2)
        TDivi div2 = VLand.bob.ggDivi(3, 2, "내용 검색2");
        div2.x9Abno = TDivi.xe9Abnor.urlGourd;
        ador.Add(div2);

        //3.1.1 답안(검색2) 각주*?????
        div = VLand.bob.ggDivi(3, 2, 0, "답");
        // Mirrors the first search's answer block under index 2, with the same quotas.
        div.eAbnor = TDivi.eAbnorma.text;
        div.knQuota = 5;
        if (this.zsearch2 != null)
            div.ko_divi = this.zsearch2.sAnswer_search;
        //3.2.1 URL(HTML 유일 태그) 주????*
        div = VLand.bob.ggDivi(3, 2, 1, "URL");

        div.knQuota = 5;
        if (zsearch2 != null) 
        div.setAnswer(this.zsearch2.sUrl_search, this.zsearch2.sAnswer_search);

        //3.3.1 이미지 삽입      
        div = VLand.bob.ggDivi(3, 2, 2, "이미지 삽입");
        div.knQuota = 5;

        //실행.
        if (VLand.bob.kb_eatStud_root)
        TDivi.vFecundate1(ador);
     }


     //지도자
     private void rinLeader_megazi ()
     {  TDivi div;
      //1. 정보검색주원 입력---pg0
        VLand.bob.ggDivi(3, 3, 0, "문자열 입력").knQuota=2;
        //1.1 텍입정보검색). qcharshaBase1.Charshape
        div = VLand.bob.ggDivi(3, 3, 0, 0, "(정보검색1)");
        // Unlike the general layout, both title nodes here are always created and marked as text.
        div.eAbnor = TDivi.eAbnorma.text;                 
        if (this.zsearch1!=null)
                div.ko_divi = this.zsearch1.sTitile_search;
        //1.2 1단원자료검색(정보검색 2)
        div = VLand.bob.ggDivi(3, 3, 0, 1, "(정보검색2)");
        div.eAbnor = TDivi.eAbnorma.text;                 
        if (this.zsearch2!=null)
                div.ko_divi = this.zsearch2.sTitile_search;         
       
      //2. 검색원 URL주소 입력-pg1
        //2.1 주소(URL) 입력
        VLand.bob.ggDivi(3, 3, 1, "주소입력, 이미지 삽입").knQuota = 8;
        //2.1.1 검색(정보검색1)(URL 주소). qcharshap.Charshape
        div = VLand.bob.ggDivi(3, 3, 1, 0, "주소입력-검색1");
        if (this.zsearch1!=null && zsearch1.sUrl_search  != null)
                div.ko_divi = "Ok";

        //2.1.1 검색(정보검색2)(URL 주소).
        div = VLand.bob.ggDivi(3, 3, 1, 1, "주소입력-검색2");
        if (zsearch2 != null && zsearch2.sUrl_search != null)
            div.ko_divi = "Ok";
                         
        //2.2답안 화면 캡쳐 결과 입력
        //2.2.1 . 답안 화면 캡쳐 결과 입력(정보검색1).
        div = VLand.bob.ggDivi(3, 3, 1, 2, "이미지 삽입-검색1");
        // The capture flags are read as stored; the leader layout does not move a capture from
        // search 1 to search 2.
        if (kland_mega.bPictuSearch1)
                div.ko_divi = "Ok";                    
        //2.2.1 . 답안 화면 캡쳐 결과 입력(정보검색2).
        div = VLand.bob.ggDivi(3, 3, 1, 3, "이미지 삽입-검색2");
        if (kland_mega.bPictuSearch2)
                div.ko_divi = "Ok";                    


      //3. 정보검색1(러김.
        //3.1 -20221105-태클
        TDivi di_1 = VLand.bob.ggDivi(0, 0, "정보검색1");
        di_1.x9Abno = TDivi.xe9Abnor.urlGourd;
        ArrayList ador = new ArrayList();
        ador.Add(di_1);

        //3.공방.qcharshaBase.Charshape
        div = VLand.bob.ggDivi(0, 0, 0, "답");
        div.eAbnor = TDivi.eAbnorma.text;
        // Same structure as the general answer block, but at top-level divisions (0,0) and (0,1).
        // The answer gets quota 30, and the URL and image nodes get 15.
        div.knQuota = 30;
        if (this.zsearch1 != null)
            div.ko_divi = this.zsearch1.sAnswer_search;

        //3.각주*????
        div = VLand.bob.ggDivi(0, 0, 1, "URL");
        div.knQuota = 15;
        if (this.zsearch1!=null)
        div.setAnswer(this.zsearch1.sUrl_search, this.zsearch1.sAnswer_search);

        //3.각주????
        div = VLand.bob.ggDivi(0, 0, 2, "이미지 삽입");
        div.knQuota = 15;

        //2. 제 2 문항 검색원 입력
        //2.1 입력(정보검색2)
        TDivi di_2 = VLand.bob.ggDivi(0, 1, "정보검색2");
        di_2.x9Abno = TDivi.xe9Abnor.urlGourd;
        ador.Add(di_2);

        //3.1.1 답안(검색2) 각주*?????
        div = VLand.bob.ggDivi(0, 1, 0, "답");
        div.eAbnor = TDivi.eAbnorma.text;
        div.knQuota = 30;
        if (this.zsearch2 != null)
            div.ko_divi = this.zsearch2.sAnswer_search;

        //3.2.1 URL(HTML 유일 태그) 주????*
        div = VLand.bob.ggDivi(0, 1, 1, "URL");
        div.knQuota = 15;
        if (zsearch2 != null) 
        div.setAnswer(this.zsearch2.sUrl_search, this.zsearch2.sAnswer_search);

        //3.3.1 이미지 삽입
        div = VLand.bob.ggDivi(0, 1, 2, "이미지 삽입");
        div.knQuota = 15;

        //실행.
        if (VLand.bob.kb_eatStud_root)
            TDivi.vFecundate1(ador);
     }

   }

[Serializable]
public class VNumbering
   {  public string sStart_numbering;
      public WNumbering wnumbe1;
      public WNumbering wnumbe2;
      /// <summary>
      /// Expects a node with at least two children. The first two become wnumbe1 and wnumbe2, and
      /// any further children are ignored. Start goes through Qa.gsAttri.
      /// </summary>
      public VNumbering (XmlNode _nod)
      {   sStart_numbering = Qa.gsAttri(_nod, "Start");
          wnumbe1 = new WNumbering(_nod.ChildNodes[0]);
          wnumbe2 = new WNumbering(_nod.ChildNodes[1]);
      }
   }

/// <summary>
/// Each attribute is read through the indexer and .Value, so NumFormat, Alignment and WidthAdjust
/// must all be present; a missing one raises NullReferenceException.
/// </summary>
[Serializable]
public class WNumbering
   {  public string sNumFormat, WidthAdjust, Alignment;
      public WNumbering (XmlNode _nod)
      {  sNumFormat = _nod.Attributes["NumFormat"].Value;
         Alignment = _nod.Attributes["Alignment"].Value;
         WidthAdjust = _nod.Attributes["WidthAdjust"].Value;
      }
   }

[Serializable]
public class VPageNumbe   //쪽 번호
   {  public CArray  caPos_pagenu   = new CArray();
      public CArray caFormatType = new CArray(); 
      /// <summary>
      /// The start number is always "1"; nothing in this class changes it.
      /// </summary>
      public string  sNew_pagenu="1";

      public VPageNumbe () {}
      /// <summary>
      /// Each call appends one entry to each array, so repeated calls accumulate. The format entry
      /// is FormatType and SideChar joined by a space: "A" and "B" give "A B".
      /// </summary>
      public void  eat_pagenum (XmlNode _no)
      {   string _s = _no.Attributes["FormatType"].Value;
          _s += (" "+Qa.gsAttri(_no, "SideChar"));
          caFormatType.yAdd_carray(_s);

          _s = _no.Attributes["Pos"].Value;
          caPos_pagenu.yAdd_carray(_s);
      }

      /// <summary>
      /// Writes format and start number into daughters 1 and 2. drinItq_pagenum also fills daughter
      /// 0 with the positions.
      /// </summary>
      public void drin_pagenum (TDivi _di)
      { _di.ggmDaug(1, "모양").ko_divi =  caFormatType;
        _di.ggmDaug(2, "시작 번호").ko_divi = sNew_pagenu;
      }

      public void drinItq_pagenum (TDivi _di)
      {  _di.ggmDaug(0, "위치").ko_divi = caPos_pagenu;
         _di.ggmDaug(1, "모양").ko_divi =  caFormatType;
         _di.ggmDaug(2, "시작 번호").ko_divi = sNew_pagenu;
      }
   }

[Serializable]
public class VPaper   //종이, 
   {  public TSize  tsize_paper= new TSize(0);
      public TRect rectMargPaper=new TRect();

      public bool landscape;
      public int gutter;
      public int nMargFooter, nMargHeader;

      public VPaper() {}

      public void eat_paper (XmlNode _no) 
      {       //1. 크기

         // Every length is parsed as an integer and rescaled by gIntModi with one shared factor,
         // so sizes, margins and gutter end up in one unit. Width, Height, Landscape and the
         // PAGEMARGIN child with Left, Right, Top, Bottom and Gutter are read directly and must
         // exist.
         int _x = int.Parse(_no.Attributes["Width"].Value);
         tsize_paper.oWidth= tatf.gIntModi(_x, 0.00352777777);

         _x = int.Parse(_no.Attributes["Height"].Value);
         tsize_paper.oHeight=tatf.gIntModi(_x, 0.00352777777);

         // Only the exact string "0" means portrait; any other value sets landscape.
         this.landscape =  (_no.Attributes["Landscape"].Value=="0")? false: true;

         //2. 경계선 간격
         //2.1 여백, 머리글, 꼬리글, 제본
         XmlNode nod = (XmlNode)_no["PAGEMARGIN"];
         _x = int.Parse(nod.Attributes["Left"].Value);
         rectMargPaper.oLeft= tatf.gIntModi(_x, 0.00352777777); ;
         _x = int.Parse(nod.Attributes["Right"].Value);
         rectMargPaper.oRight= tatf.gIntModi(_x, 0.00352777777); ;
         _x = int.Parse(nod.Attributes["Top"].Value);
         rectMargPaper.oTop= tatf.gIntModi(_x, 0.00352777777); ;
         _x = int.Parse(nod.Attributes["Bottom"].Value);
         rectMargPaper.oBottom= tatf.gIntModi(_x, 0.00352777777); ;
         _x = int.Parse(nod.Attributes["Gutter"].Value);
         gutter= tatf.gIntModi(_x, 0.00352777777); 

         // Header and Footer go through Qa.gnAttri instead of int.Parse, then through the same
         // rescaling.
         this.nMargHeader= Qa.gnAttri(nod, "Header");
         nMargHeader= tatf.gIntModi(nMargHeader, 0.00352777777); 
         this.nMargFooter= Qa.gnAttri(nod, "Footer");
         nMargFooter= tatf.gIntModi(nMargFooter, 0.00352777777); 
      }

   }

[Serializable]
public class VParashape
   {  public string  m_sAlign_Pash;
      public string verAlign;
      public int  m_nMarginNext,         //문단 아래간격
                  m_nMarginPrev,         //문단 위간격?
                  m_nMarginLeft,         //왼쪽 여백
                  m_nIndent_Pash,        //들여쓰기
                  m_nGapVertPara_Pash;   //줄간격

      public string m_sName_Pash;

      //+k
      public string  sHeadingType;   //제목변호
      /// <summary>
      /// The 1-based numbering id from the Heading attribute, set only when HeadingType is
      /// "Number". It stays 0 otherwise, which makes kNumbering return null.
      /// </summary>
      private int nNumbering;
      private VNumbering vnumbering;
      /// <summary>
      /// Resolves lazily and caches. It checks the instance field first, then the current land's
      /// haNumbering by id. Only then does it build a VNumbering from noNumberinglist and store it
      /// in haNumbering, so other shapes with the same id reuse it. The id is 1-based, so id 2
      /// reads ChildNodes[1].
      /// </summary>
      public VNumbering kNumbering
      {   get
          {    if (this.vnumbering != null)
                { return this.vnumbering;  }
               if (nNumbering < 1 ) return null;
               //1.
               VLand _ld= (VLand)Qa.landCurr;
               this.vnumbering= (VNumbering)_ld.haNumbering[nNumbering];
               if (this.vnumbering != null) return vnumbering;
               //2
               XmlNode _nod=  _ld.noNumberinglist.ChildNodes[nNumbering-1];
               vnumbering= new VNumbering(_nod);
               _ld.haNumbering.Add(nNumbering, vnumbering); // 저장
               return vnumbering;
          }
      }

      /// <summary>
      /// Values ending in "h" keep their numeric part, which is multiplied by 100, truncated and
      /// integer-divided by 8: 1.5 gives 150 / 8 = 18. Other values are integer-parsed and divided
      /// by 200, so "1000" gives 5 and "150" gives 0. A failed int.Parse returns 0, but a failed
      /// float.Parse in the "h" branch is not caught.
      /// </summary>
      static int gnMargin ( string _s) 
      {  if (_s.EndsWith("h"))
          { _s = tatf.gsNumeri(_s);
            return (int)(float.Parse(_s)*100d)/8;
          }
         try{ return int.Parse(_s)/200; } 
         catch{}
         return 0;
      }

      //1.생성
      public VParashape  (XmlNode _node)
      {    m_sAlign_Pash = _node.Attributes["Align"].Value;
           this.verAlign= _node.Attributes["VerAlign"].Value;
           // Align, VerAlign, HeadingType and the PARAMARGIN child are read directly and must
           // exist. The four margins go through Qa.gsAttri and gnMargin.
           XmlNode _node2 = (XmlNode)_node["PARAMARGIN"];

           this.m_nMarginLeft = gnMargin(Qa.gsAttri (_node2, "Left"));
           this.m_nIndent_Pash = gnMargin (Qa.gsAttri (_node2, "Indent"));
           this.m_nMarginNext = gnMargin (Qa.gsAttri (_node2, "Next"));
           this.m_nMarginPrev = gnMargin (Qa.gsAttri (_node2, "Prev"));

         XmlNode node2 = (XmlNode)_node["PARASPACING"];
         string _s=null;
         // Line spacing comes from a PARASPACING child when there is one, otherwise from
         // PARAMARGIN's LineSpacing; both pass through gnMargin.
         if (node2!=null) _s=  node2.Attributes["Line"].Value;
         else  _s=  _node2.Attributes["LineSpacing"].Value;
         this.m_nGapVertPara_Pash = gnMargin(_s);

         this.sHeadingType= _node.Attributes["HeadingType"].Value;
         if (sHeadingType== "Number")
            this.nNumbering = Qa.gnAttri(_node,"Heading");
      }

      /// <summary>
      /// Only non-zero values are written, each into the row prow returns for its label. A zero
      /// margin, indent or spacing leaves that row untouched by this method.
      /// </summary>
      public void rinIt_pasha (TDivi di)
      {  if (this.m_nIndent_Pash != 0)
            di.prow("들여쓰기/내어쓰기").ko_divi= m_nIndent_Pash;
         if (this.m_nMarginLeft != 0)
            di.prow("왼쪽여백").ko_divi= this.m_nMarginLeft;
         if (this.m_nGapVertPara_Pash != 0)
            di.prow("줄 간격").ko_divi= this.m_nGapVertPara_Pash;

         if (this.m_nMarginPrev != 0)
            di.prow("문단 위 간격").ko_divi= this.m_nMarginPrev;
         if (this.m_nMarginNext != 0)
            di.prow("문단 아래 간격").ko_divi= this.m_nMarginNext;
      }

}

/// <summary>
/// Each query walks the shapes in list order and builds its result in the static CArray jjj, then
/// returns that CArray's string form. jjj is shared by every instance and cleared at the start of
/// each call.
/// </summary>
[Serializable]
public class Qparashape : System.Collections.Generic.List<VParashape>
   {   static CArray jjj= new CArray();
       public string gValu (string _s)
       {   jjj.Clear();
           foreach (VParashape _no in this)
           {  System.Reflection.FieldInfo tt= _no.GetType().GetField(_s);
              jjj.aLumpPrev(tt.GetValue(_no));
           }
           return jjj.ToString();
       }

       public string gAlign ()
       { jjj.Clear();
         foreach (VParashape _no in this)
         {  jjj.aLumpPrev(_no.m_sAlign_Pash);
         }
         return jjj.ToString();
       }

       public string g2align ()
       { jjj.Clear();
         // Each shape contributes "align:verAlign", so "Center" and "Top" give "Center:Top".
         foreach (VParashape _no in this)
         {  jjj.aLumpPrev(_no.m_sAlign_Pash+":"+_no.verAlign);
         }
         return jjj.ToString();
       }

       /// <summary>
       /// Only the first shape's numbering is used; an empty list gives null.
       /// </summary>
       public VNumbering gNumbering ()
       {   if (this.Count < 1) return null;
           return this[0].kNumbering;
       }
   }

[Serializable]
public class VProse   //대목
{  public int nStep_prose0;
   public USentence sente_prose0;
   public int nPosP_prose0;
   public QScri qscri_prose = new QScri();

   //.34
   BitArray  egg_prose= new BitArray(16);
   /// <summary>
   /// Bit 1 of egg_prose records that a sentence has been taken.
   /// </summary>
   public bool kb_HasAte{get{return egg_prose[1];}set{egg_prose[1]=value;}}

   public VProse() {}

   /// <summary>
   /// A null sentence leaves the object as the parameterless constructor would.
   /// </summary>
   public VProse (USentence _sente)
   {  if (_sente==null) return;
      this.kb_HasAte= true;
      sente_prose0= _sente;
      this.qscri_prose.yAdd_qscri(_sente.scri_paul);
   }

   /// <summary>
   /// The first call records the sentence and its script even when it is empty, and keeps an
   /// existing sente_prose0. Later calls only append scripts and skip sentences with an empty
   /// s_paul.
   /// </summary>
   public virtual void eat_prose0 ( USentence _sente)
   {   
       //b1. agi==null
       if (kb_HasAte==true)
          { if (_sente.s_paul.Length <  1) return;
            qscri_prose.yAdd_qscri(_sente.scri_paul);
            return;
          }

       this.kb_HasAte= true;
       if (sente_prose0==null)
           sente_prose0= _sente;
       qscri_prose.yAdd_qscri(_sente.scri_paul);
   }

   public virtual void eat9_prose ()
   { nStep_prose0= 9; }

   //x 대체
   public virtual void eatTude_prose (VProse _mRit)
   { if (_mRit==null) return;
     // Copies only when the other prose has a first sentence. The sentence is replaced by
     // gmSpouse_sente's result and the scripts are merged through cook_qscri; kb_HasAte and
     // nStep_prose0 are left as they are.
     if (_mRit.sente_prose0==null) return;
     sente_prose0 = _mRit.sente_prose0.gmSpouse_sente();
     this.qscri_prose.cook_qscri(_mRit.qscri_prose);
   }

   public virtual void rin_prose (TDivi _di)
   {}
}

[Serializable]
public class VProseOne   //대목
{
  public USentence sente_proseo;

  /// <summary>
  /// Holds a single sentence. eatTude_proseo replaces it with gmSpouse_sente of the other's
  /// sentence and has no null checks, so the source and its sentence must be non-null.
  /// </summary>
  public VProseOne  (USentence _sente)
  {sente_proseo = _sente; }


  public virtual void drink_proseo()
   {}

  public virtual void rin_proseo (TDivi _di)
   {}

   //x 대체
   public void eatTude_proseo( VProseOne _mRit)
   {  sente_proseo = _mRit.sente_proseo.gmSpouse_sente();
   }
}

//
//2. 상자, 표, 그림.
//

[Serializable]
public class VRectangle : VFigure
 {   //2.+
     public VTable tabl_rectan;
     public USentence sente_rectan;
     public VFill  caColoBack_rectan;

     // .34
     BitArray egg_rectan = new BitArray(16);
     public bool kb_good_rectan
     {  get{return egg_rectan[0];}
        set{egg_rectan[0] = value;}
     }

     /// <summary>
     /// Kept only for rectangles filled with an image brush, and not serialized. audit_rectan
     /// builds a ZPicture from it and returns null otherwise.
     /// </summary>
     [NonSerialized] XmlNode nodeAudit_rectan;

     /// <summary>
     /// While parsing, this rectangle is published as VLand.vrectangleCurr. Any VTable.eat_table
     /// that runs in the meantime stores itself in tabl_rectan. DRAWINGOBJECT must exist; DRAWTEXT
     /// and FILLBRUSH are optional.
     /// </summary>
     public VRectangle (XmlNode nod) : base(nod)
     {   VLand.vrectangleCurr = this;

         XmlElement _n = (XmlElement)nod["DRAWINGOBJECT"];
         XmlNode _no2 = _n["DRAWTEXT"];

     //.백그라운 필
         XmlNode _no = _n["FILLBRUSH"];
         if (_no!=null)
            { caColoBack_rectan = Qa.gcaFillbrush(_no);
              // An image-filled rectangle stops here: no text or table is read, and kb_good_rectan
              // stays false.
              if (_no["IMAGEBRUSH"] != null)
              { this.nodeAudit_rectan = nod;  return;
              }
            }

         //1. 종이 안에 대목이 있을때
         if (_no2 != null)
         {  this.sente_rectan = new USentence((XmlNode)_no2["PARALIST"]);
            // The rectangle counts as good only if it holds non-empty text.
            if (sente_rectan.s_paul != null && sente_rectan.s_paul.Length > 0)
                this.kb_good_rectan = true; 
         }     
         //. 표.????
         if (tabl_rectan !=null) 
         {   kb_good_rectan= false;  
             // When a table was attached, the rectangle is no longer counted as good, and its text
             // becomes the table caption. sente_rectan must be set here, since s_caption is read
             // from it.
             tabl_rectan.caption_talbe.sente_caption = sente_rectan;
             this.tabl_rectan.caption_talbe.s_caption = tabl_rectan.caption_talbe.sente_caption.s_paul;
         }
         VLand.vrectangleCurr = null;
     }

     public ZPicture audit_rectan ()
     { if (this.nodeAudit_rectan == null) return null;
       return new ZPicture(this.nodeAudit_rectan);
     }

     //.34
     public void rinDe_rectan (TDivi _di)
     {   this.shao_figur.tsize_shao.rin_tsize(_di);

         TDivi div = _di.prow("선모양");
         if (vlineshape != null)
                div.ko_divi = vlineshape.sStyle_linepe;
         div = _di.prow("모서리");
         div.ko_divi =  this.sRatio_figure;
         div = _di.prow("채우기");
         div.ko_divi = caColoBack_rectan;
         div = _di.prow("글자처럼 취급");
         div.ko_divi = shao_figur.kb_TreatAsChar;

         // Size, line style, corner ratio, fill and treat-as-char are written regardless. The
         // alignment and font rows are filled only when the rectangle has text.
         if (this.sente_rectan == null) return;
         div = _di.prow("가로 맞춤");
         div.ko_divi = this.sente_rectan.qparashap.gAlign();
         div = _di.prow("세로 맞춤");
         div.ko_divi = this.sente_rectan.sVertAlign;
         div = _di.prow("글꼴");
         div.ko_divi = this.sente_rectan.qcharshap.gsValu("m_sFont_chash");
         div = _di.prow("글 크기");
         div.ko_divi = this.sente_rectan.qcharshap.gsValu("m_nSzFont");
     }

     /// <summary>
     /// Builds the general title entries under division (1,0). The text box node is always marked
     /// "Ok"; the title and formatting nodes are added only when the rectangle has text.
     /// </summary>
     public void drink_rectangle()
     { TDivi div = WELTERIX.VLand.bob.ggDivi(1, 0, "제목 작성");
       TDivi div2 = WELTERIX.VLand.bob.ggDivi(1, 0, 0, "텍스트 상자");
       div2.knQuota = 2;
       div2.ko_divi = "Ok";

       if(this.sente_rectan ==null) return;
       div2 = WELTERIX.VLand.bob.ggDivi(1, 0, 1, "제목 입력");
       div2.knQuota = 2;
       div2.nScript =1;
       div2.ko_divi= this.sente_rectan.s_paul;

       TDivi div3 = WELTERIX.VLand.bob.ggDivi(1, 0, 2, "글자서식");
       div3.knQuota = 6;
       div2 = div3.prow("글자체");
       div2.ko_divi= this.sente_rectan.qcharshap.gsValu("m_sFont_chash");
       div2 = div3.prow("글자크기");
       div2.eAbnor = TDivi.eAbnorma.fontSize;
       div2.ko_divi= this.sente_rectan.qcharshap.gsValu("m_nSzFont");
       div2 = div3.prow("글자색, 내부색");
       div2.prow("내부색").ko_divi = this.caColoBack_rectan;
       div2.prow("글자색").ko_divi = this.sente_rectan.qcharshap.gColo();

       // ggmSister gives the node beside the first formatting node. div3 now points to it, so the
       // ratio, alignment and border rows below hang under that sibling.
       div3 = div3.ggmSister("장평체/정렬/테두리");
       div3.knQuota = 6;
       div2 = div3.prow("장평체");
       div2.ko_divi= this.sente_rectan.qcharshap.gsValu("m_sRatio_chash");
       div2 = div3.prow("정렬");
       // Alignment is left unset when the text has no paragraph shapes.
       if (this.sente_rectan.qparashap.Count>0)
          div2.ko_divi =  this.sente_rectan.qparashap.gAlign();

       TDivi div4 = div3.prow("테두리 선");
       div2 =  div4.ggmDaug(0, "색");
       // The border color and thickness nodes are always created but get values only when a line
       // shape exists. The color goes through tatf.gColor.
       if( this.vlineshape != null)
       div2.ko_divi = tatf.gColor(this.vlineshape.nColor_linepe);
       div2 =  div4.ggmDaug(1, "두께");
       if( this.vlineshape != null)
       div2.ko_divi = this.vlineshape.nWeigh_linepe;
     }

     /// <summary>
     /// Leader counterpart under division (2,0). The box and title get quota 4 and each formatting
     /// node gets 2. Font, size, fill and text color are separate nodes addressed by index.
     /// </summary>
     public void drinkLea_rectan()
     { TDivi div2 = WELTERIX.VLand.bob.ggDivi(2, 0, 0, "텍스트 상자");
       div2.knQuota = 4;
       div2.ko_divi = "Ok";

       if(this.sente_rectan ==null) return;
       div2 = WELTERIX.VLand.bob.ggDivi(2, 0, 1, "제목 입력");
       div2.knQuota = 4;
       div2.nScript =1;
       div2.ko_divi= this.sente_rectan.s_paul;

       WELTERIX.VLand.bob.ggDivi(2, 0, 2, "글자서식");
       TDivi div2_1 = WELTERIX.VLand.bob.ggDivi(2, 0, 2, 0, "글자체");
       div2_1.knQuota = 2;
       div2_1.ko_divi= this.sente_rectan.qcharshap.gsValu("m_sFont_chash");

       TDivi div2_2 = WELTERIX.VLand.bob.ggDivi(2, 0, 2, 1, "글자크기");
       div2_2.eAbnor = TDivi.eAbnorma.fontSize;
       div2_2.knQuota = 2;
       div2_2.ko_divi= this.sente_rectan.qcharshap.gsValu("m_nSzFont");

       TDivi div4 = WELTERIX.VLand.bob.ggDivi(2, 0, 2, 3, "내부색");
       div4.knQuota = 2;
       div4.ko_divi = this.caColoBack_rectan;

       TDivi div3 =  WELTERIX.VLand.bob.ggDivi(2, 0, 2, 2, "글자색");
       div3.knQuota = 2;
       div3.ko_divi = this.sente_rectan.qcharshap.gColo();
     }
}

/// <summary>
/// Extends the outer WELTERIX.VTable under the same name; inside this namespace, VTable refers to
/// this class.
/// </summary>
[Serializable]
public class VTable : WELTERIX.VTable //표
{   //.34
    /// <summary>
    /// Bit 0 is set for the duration of eat_table.
    /// </summary>
    BitArray egg_table = new BitArray(8);
    public bool kb_eating_table
    {  get{return egg_table[0];}
       set{egg_table[0] = value;}
    }

     //.핵w
     public QTetri qtetriAlign = new QTetri();
     /// <summary>
     /// Filled by u0qtetri, which must run after eat_table because it reads each cell's sAlign_cell
     /// and caFill_cell.
     /// </summary>
     public QTetri qtetriColor = new QTetri();
     public CArray caFormula= new CArray();

     public CArray  rasMerge_table= new CArray();
     /// <summary>
     /// eat_table appends each non-formula text cell plus a space to sText_table. sTextNumeri holds
     /// the gsNumeri form of the same cells.
     /// </summary>
     public string sTextNumeri = "", sText_table = "";
     public UFont ufont_table = new UFont();
     public CArray caSlash = new CArray();
     public string sSz_table;

     public VCaption caption_talbe = new VCaption();

    //+5-
     [Serializable]
     private class WCellzone
     { public string sBorderfill_cellzone;
       public int nRow0_cellzone, nRow1_cellzone, nCol0_cellzone, nCol1_cellzone;
	   /// <summary>
	   /// Reads the start and end row and column addresses of a cell zone from the node.
	   /// </summary>
	   public WCellzone (XmlNode _no, VTable _ta)
       { nCol0_cellzone = Qa.gnAttri(_no, "StartColAddr");
         nCol1_cellzone = Qa.gnAttri(_no, "EndColAddr");
         nRow0_cellzone = Qa.gnAttri(_no, "StartRowAddr");
         nRow1_cellzone = Qa.gnAttri(_no, "EndRowAddr");
	   }
     }

    //+5.
    public VTable () {}

    public virtual void eat_table (XmlNode _node)
    {
        this.kb_eating_table = true;
        // If a rectangle is being parsed, this table attaches itself to it. VRectangle's
        // constructor then uses the rectangle text as this table's caption.
        if (VLand.vrectangleCurr != null)
            VLand.vrectangleCurr.tabl_rectan = this;

        this.nLenRow_table = Qa.gnAttri(_node, "RowCount");
        this.nLenCol_table = Qa.gnAttri(_node, "ColCount");

        //.캡션
        XmlNode nod = (XmlNode)_node["SHAPEOBJECT"];
        // SHAPEOBJECT must exist, since CAPTION is looked up on it; the caption itself is
        // optional.
        this.sSz_table = Qa.gsSizeShape(nod);
        nod = (XmlNode)nod["CAPTION"];
        if (nod != null)
           this.caption_talbe.eat_caption(nod);

           //2. 저장.
         this.aaCell = new VCell[nLenRow_table, nLenCol_table];  
         // Cells are placed by their own row and column, not by document order. An address outside
         // RowCount by ColCount throws, and positions with no CELL stay null.
         foreach (XmlNode _node2 in _node)
         {   if (_node2.Name == "ROW")
             { foreach (XmlNode _node3 in _node2)
               { if (_node3.Name != "CELL") continue;
                 VCell _celll = new VCell(_node3, this);
                 aaCell.SetValue(_celll, _celll.nRow_cell, _celll.nCol_cell);
               }
             }
         }

         // The array is walked row by row, and null positions are skipped.
         foreach (VCell _cell in this.aaCell)
         { if (_cell == null) continue;
           //열 작업: 머지
            this.rasMerge_table.yAdd_carray(_cell.gsMerge_cell());

            //열.채우기, 선
            _cell.caFill_cell = _cell.borderfill_cell.caColoFace;
            _cell.rectLine = _cell.borderfill_cell.rect_border;

            // Cells without a sentence still contribute merge, fill and line data, but no
            // alignment, text or font.
            if (_cell.sente_cell == null) continue;
            _cell.sAlign_cell = _cell.sente_cell.qparashap.gAlign();
            
            string _s = tatf.gsNumeri(_cell.sente_cell.s_paul);
            // Non-formula cells add raw text to sText_table and the numeric part to sTextNumeri;
            // formula cells add only the numeric part to caFormula. Both strings still get a space
            // per cell, so "ab", a formula cell and "cd" give sText_table "ab  cd ".
            if (_cell.sFormula == null)
               { sText_table += _cell.sente_cell.s_paul;
                 sTextNumeri += _s;
               }
            else
                caFormula.yAdd_carray(_s);

            sText_table += " ";  sTextNumeri += " ";
            this.ufont_table.eat_ufont(_cell.sente_cell.qcharshap);
         }
         //.선 처리
         this.u0caLine();         
        // The flag is cleared only after u0caLine has run.
        this.kb_eating_table = false;
    }

    /// <summary>
    /// Drops the last column when no row has a cell there; kbIsVoid turns true at the first cell
    /// found and cancels the drop. After the drop, every row must hold a cell in the new last
    /// column. If that cell's nCol1_cell is at least 1, it is decreased, and reset to 0 when it
    /// then equals nCol_cell. Example: with 4 columns and column 3 empty, a cell at column 2 with
    /// nCol1_cell 3 goes to 2, then 0.
    /// </summary>
    private void uInteJung ()
    { bool kbIsVoid = false;
      for (int r = 0; r < nLenRow_table; r++)
      { VCell _celll = (VCell)aaCell.GetValue(r, nLenCol_table-1);
        if (_celll != null)
         { kbIsVoid=true;  break; }
      }
      if (kbIsVoid) return;
      this.nLenCol_table--;
      for (int r = 0; r < nLenRow_table; r++)
      {  VCell _celll = (VCell)aaCell.GetValue(r, nLenCol_table-1); 
         if (_celll.nCol1_cell >= 1) 
         {  _celll.nCol1_cell--;
            if (_celll.nCol1_cell== _celll.nCol_cell)
                _celll.nCol1_cell = 0;
         }
      }

    }


    /// <summary>
    /// Sizes both collections to the table, with counts cast to short. Each existing cell not
    /// aligned "Left" goes to qtetriAlign, and each cell with a non-white fill goes to qtetriColor.
    /// </summary>
    public void u0qtetri ()
    {  this.qtetriAlign.widt = (short)this.nLenCol_table;
       this.qtetriAlign.heig = (short)this.nLenRow_table;
       this.qtetriColor.widt = (short)this.nLenCol_table;
       this.qtetriColor.heig = (short)this.nLenRow_table;
       for (int i=0; i<this.nLenRow_table; i++)
       for (int j=0; j<this.nLenCol_table; j++)
       { VCell _cell = (VCell)aaCell.GetValue(i,j);
         if (_cell==null) continue;
         if (_cell.sAlign_cell != "Left")
            this.qtetriAlign.yAdd_tetri(_cell.sAlign_cell, _cell);
         if (_cell.caFill_cell != null && !_cell.caFill_cell.gbWhite_fill())
            this.qtetriColor.yAdd_tetri(_cell.caFill_cell, _cell);
       }
    }

     /// <summary>
     /// Returns false only when the table has fewer than 2 rows and fewer than 2 columns, so 1 by 1
     /// fails but 1 by 3 or 3 by 1 passes.
     /// </summary>
     public bool audit_table ()
     { if (this.nLenRow_table < 2 && this.nLenCol_table < 2) return false;
       return true;
     }

}

}//end of namwhich
