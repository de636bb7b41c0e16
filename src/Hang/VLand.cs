/*
 * Extends the shared HWPML reader with the checks for one Hangul document. While paragraphs are
 * parsed, it keeps the first table, chart, picture, word art, rectangle, hyperlink, header name
 * and page number it meets. After the body is read, it registers check divisions and has each
 * collected object check itself. eatTextIn0 holds the element handling shared with VLandLeader,
 * and eatTextIn adds the cases only this class handles. eatBody must run the parse before it reads
 * those fields, because they stay null until eatTextIn fills them.
 */
using System;
using System.Collections;
using System.Xml;

namespace WELTERIX.Hang
{
  [Serializable]
  public class VLand: VLand0  //한글 문서용 Crit, Student, Stud 등에서 사용된다.
  {
    public  WELTERIX.Jung.VLand landMoth;

    public VPageNumbe      vpageNumbe=new VPageNumbe();
    public ZHeader         zheader=new ZHeader();
    public bool            bPictuSearch1;
    public bool            bPictuSearch2;
    /// <summary>
    /// Eight flag bits, of which only bit 0 is used here, through kb_HunminHang. When it is set,
    /// eatBody marks the page-number input division with kkbMan_divi.
    /// </summary>
    private BitArray       egg_landHang=new BitArray(8);
    public bool            kb_HunminHang {
      get {                    return egg_landHang[0];            }
      set {                    egg_landHang[0]=value;            }
    }

    /// <summary>
    /// These start empty. The hyperlink check in eatTextIn appends messages to sPageBreak2, and
    /// eatBody turns any string still empty into "Ok" before storing both in the page-break
    /// divisions.
    /// </summary>
    public string         sPageBreak2="";
    public string         sPageBreak3="";

    public VChart          vchart;   //차트
    public ZTable0         ztable0;   //표
    public ZTable1         ztable1;
    public ZPicture        zpicture;  //그림
    public ZHyperlink      zhyperlink;
    public VFootnote       footnote;
    public ZWordArt        zwordArt;  //글맵시
    public VRectangle      vrectangle;  //사각형
      public static VRectangle vrectangleCurr;
    [NonSerialized] public Hashtable haBorderFill=new Hashtable();
    [NonSerialized] public Hashtable       haNumbering=new Hashtable();

    /// <summary>
    /// Set once, by the first HEADER or FOOTER whose eat_nameCandi returns true. A failed attempt
    /// resets it to null, so a later header or footer is tried.
    /// </summary>
    public ZNameCandi       znameCandi;//머리말, 꼬리말에서 성명 표시한 것

    [NonSerialized] public ArrayList      yySenteFlunk=new ArrayList();

    public VLand()
    {
      // The footnote comes from the virtual NewFootnote so a subclass can supply its own type.
      // eatTextIn0 and eatBody use it without a null check, so an override must not return null.
      footnote=NewFootnote();
    }
    public virtual VFootnote NewFootnote()    {      return new VFootnote();    }

    /// <summary>
    /// Runs the base comparison first, then registers division 0,0 with a quota of 8 and lets
    /// wpaper compare itself with the root's paper settings. With a null root, swink gets a null
    /// paper.
    /// </summary>
    public override void cook_root(WELTERIX.VLand _rooCrit)
    {
      base.cook_root(_rooCrit);

      VLand track=(VLand)_rooCrit;
      WPaper paperTest=null;
      if (track!=null)        paperTest=track.wpaper;

      bob.ggDivi(0,"용지 설정 지정하기");
      TDivi qki10=bob.ggDivi(0,0,"용지 설정 및 여백 설정");
        qki10.knQuota=8;
      wpaper.swink(qki10,paperTest);
    }
    /// <summary>
    /// Reads the page count from the open Hangul control into nCounPage, then runs the base
    /// save-and-parse.
    /// </summary>
    public override bool Eat_Root()
    {
      ParseHwp();
      return base.Eat_Root();
    }

    public void ParseHwp()
    {
      nCounPage=(short)kOffice.axHwp.PageCount;
    }

    //head##################

    [NonSerialized] public XmlNode noNumberinglist;
    public override void eatHead(XmlNode _node)
    {
      base.eatHead(_node);
      // The base eatHead has just located nodeMappingtable. This keeps its NUMBERINGLIST child,
      // which is null when the document has none.
      noNumberinglist=nodeMappingtable["NUMBERINGLIST"];
    }
    public virtual void eatParagr1()    {    }

    //body##################
    public string gsPosFootnote()
    {
      // Returns the tail of the current paragraph text, or of the previous paragraph when the
      // current one is null, for use as a position label. It scans back from the second-last
      // character to the nearest character that tatf.geKindChar classes as ghost and returns what
      // follows it. For "abcd" with a ghost at index 1, the scan starts at 2, stops at 1 and
      // returns "cd". If no ghost is met before index 0, the whole string is returned.
      string ce=sCharCurr;
      if (ce==null)        ce=sCharCurrOld;

      if (ce!=null)
      {
        int nLen=ce.Length;
        int pos0=nLen-2;
        // A string of length 0 or 1 is returned whole.
        if (pos0<0)        return ce;//앞부분 버림에 의해 문자열이 깨지지 읺게 한다.

        while (true)
        {
          if (pos0==0)          break;   //한계치가 0까지다.
          if (tatf.geKindChar(ce[pos0])==eeKindChar.ghost)
            {
              pos0++;          break;
            }
          pos0--;
        }
        return ce.Substring(pos0);
      }
      else
        return "문서의 처음";
    }

    /// <summary>
    /// Registers the three top divisions, then parses the body through eatBody0, which fills the
    /// collected objects via eatTextIn. Only after that does it add the page-number and page-break
    /// divisions and let each collected object check itself. Objects still null, because the
    /// element never appeared or failed its audit, are skipped.
    /// </summary>
    public override void eatBody(XmlNode _node)
    {
      WELTERIX.VLand.bob.ggDivi(1,"자료입력과 서식 지정하기");
      WELTERIX.VLand.bob.ggDivi(2,"표와 차트 작성하기");
      WELTERIX.VLand.bob.ggDivi(3,"정보검색과 답안 작성하기");
      eatBody0(_node);

      // The page-number divisions use a quota of 8. Their values come from what eat_pagenum and
      // the NEWNUM branch stored during the parse.
      bob.ggDivi(0,2,"페이지(쪽) 번호 입력");
      TDivi qki0=bob.ggDivi(0,2,0,"페이지 번호 기능, 위치");
        qki0.knQuota=8;
        qki0.ko_divi=vpageNumbe.caPos_pagenu;
      TDivi qki1=bob.ggDivi(0,2,1,"페이지 번호 입력");
        qki1.knQuota=8;
        if (kb_HunminHang)
          qki1.kkbMan_divi=true;
        qki1.ko_divi="형태:"+vpageNumbe.caFormatType+", 시작번호:"+vpageNumbe.sNew_pagenu;

      //빈 줄 검사에 걸려 실현 못하는 경우
      if (sPageBreak2=="")     sPageBreak2="Ok";
      if (sPageBreak3=="")     sPageBreak3="Ok";

      if (vrectangle!=null)    vrectangle.drink_rectangle();
      footnote.drink_footnote();
      if (zwordArt!=null)      zwordArt.rin_zwordArt();
      if (zpicture!=null)      zpicture.rin_zpictu(false);
      if (ztable0!=null)       ztable0.drink_ztable0();
      if (ztable1!=null)       ztable1.drink_ztable1();

      // Each page-break division has a quota of 2 and takes its page-break string as its value. An
      // appended hyperlink message therefore shows here instead of "Ok".
      TDivi qki2=bob.ggDivi(2,0,0,"페이지 나누기");
        qki2.knQuota=2;
        qki2.kkbMan_divi=true;
        qki2.ko_divi=sPageBreak2;
      TDivi qki3=bob.ggDivi(3,0,0,"페이지 나누기");
        qki3.knQuota=2;
        qki3.kkbMan_divi=true;
        qki3.ko_divi=sPageBreak3;
    }
    /// <summary>
    /// Uses InnerText, unlike the base eatTextIn, which uses InnerXml and rewrites NBSPACE. While a
    /// hyperlink is open (made on FIELDBEGIN, not yet stepped on FIELDEND), each character run is
    /// also appended to s_zhyperlink, so it collects the linked words.
    /// </summary>
    public void eatChar(XmlNode nod,USentence _sente)
    {
      VLand0.sCharInCurr=nod.InnerText;
      this.sCharCurr+=VLand0.sCharInCurr;
      _sente.kPlus_s_paul=VLand0.sCharInCurr;
      if (zhyperlink!=null)
      {
      if (!zhyperlink.bStep_zhyperlink)
      {
      zhyperlink.s_zhyperlink+=VLand0.sCharInCurr;
      }
      }
    }
    /// <summary>
    /// Element handling shared by VLand and VLandLeader; each branch fills the current sentence or
    /// one collected object. It returns true in every branch.
    /// </summary>
    public bool eatTextIn0(XmlNode nod,USentence _sente)
    {
      string na=nod.Name;
      if (na=="SECDEF")      {        eatSecdef(nod);      }

      else if (na=="CHAR")  //6286<CHAR Code="37699">③</CHAR>
      { if (_sente!=null)        eatChar(nod,_sente);      }

      /////////글자겹침
      else if (na=="DUTMAL")
      { if (_sente!=null)
      {
        // The main text goes into the sentence like a CHAR. The SUBTEXT, when present, is kept
        // separately in sDutmal.
        XmlNode back=nod["MAINTEXT"];
        if (back!=null)//한번 뿐이다.
        {
          this.eatChar(back,_sente);//<DUTMAL>
            //4.3의 위첨자, 다음 표준글꼴 적용==><MAINTEXT Scale="Percent50" Offset="-50" XOffset="-75">10</MAINTEXT>
            //5.0의 윗첨자, 지수==><CHAR ShapeIDRef="0" Char="Ｘ"/>뒤에 <CHAR ShapeIDRef="0"/>
          XmlNode front=nod["SUBTEXT"];
          if (front!=null)       _sente.sDutmal=front.InnerText;
        }
      }
      }

      /////////글맵씨
      else if (na=="TEXTART")
      {
        // Each TEXTART replaces any earlier word-art object, so the last one read is kept.
        zwordArt=new ZWordArt();
        zwordArt.eat_zwordArt(nod,this);
      }

      /////////사각형
      else if (na=="RECTANGLE")
      {
        // A new rectangle is kept only when none is held or the held one is not kb_good_rectan. If
        // no picture has been found yet and audit_rectan returns one, that picture is stored
        // instead and the rectangle is not.
        bool bMake=false;
        if (this.vrectangle==null)                 bMake=true;
        else
          if (!vrectangle.kb_good_rectan)          bMake=true;
        VRectangle laya=new VRectangle(nod);//사각형 생성
        if (zpicture==null)
        {
          zpicture=laya.audit_rectan();
          if (zpicture!=null)         bMake=false;
        }
        if (bMake)
          vrectangle=laya;
      }

      else if (na=="FIELDBEGIN")
      {
        // A formula field inside a table cell stores its command, up to the first ';', on the
        // current cell, prefixed with the cell's text and a colon. A command "abc;def" gives
        // "abc". With no ';', or one at index 0, the whole command is kept.
        if (nod.Attributes["Type"].Value=="Formula" )
          if (cellCurr!=null)
          {
            string gs=nod.Attributes["Command"].Value;
            int pos=gs.IndexOf(';');//  ;가 검색되지 않음 -1
            if (pos>0)              gs=gs.Substring(0,pos);
            cellCurr.sFormula=cellCurr.ToString()+":"+gs;
          }
      }
      else if (na=="HEADER") //<HEADER>
        zheader.eat_header(nod);
      else if (na=="FOOTNOTE")
        footnote.eat_footnote(nod,this);
      else if (na=="PAGENUM")//한페이지에 하나밖에 없다. 이것이 쪽번호
        vpageNumbe.eat_pagenum(nod);
      else if (na=="NEWNUM")
      {
        // A page-type NEWNUM sets the start number that eatBody reports.
        if (Qa.gsAttri(nod,"NumberType")=="Page")
          vpageNumbe.sNew_pagenu=nod.Attributes["Number"].Value;
      }
      else if (na=="AUTONUM")
      {
        string sa=Qa.gsAttri(nod,"NumberType");
        if (sa=="Footnote")
          footnote.eatAutonum(nod,this);
        else
          if (sa=="Table")
        {//<AUTONUM Number="1" Width="2" NumberType="Table" KeepAlways="false" />
          // A table number goes to the caption currently being read, if there is one.
          if (VCaption.mCurr_caption!=null)
            VCaption.mCurr_caption.sNumbe_caption=Qa.gsAttri(nod,"Number");
        }
      }
      return true;
    }
    /// <summary>
    /// Runs the shared handling first, then the cases this class adds. A HEADER reaches both: first
    /// zheader, then the name search.
    /// </summary>
    public override void eatTextIn(XmlNode nod,USentence _sente)
    {
      if (eatTextIn0(nod,_sente)==false)                return;
      string na=nod.Name;
      if (na=="HEADER")//<HEADER>
      {
        if (znameCandi==null)//문서 전체에서 하고
        {
          znameCandi=new ZNameCandi();
            if (!znameCandi.eat_nameCandi(nod,this,false))
              znameCandi=null;
        }
      }
      else if (na=="FOOTER")
      {
        if (znameCandi==null)//문서 전체에서 하고
        {
          znameCandi=new ZNameCandi();
            if (!znameCandi.eat_nameCandi(nod,this,true))
              znameCandi=null;
        }
      }
      else if (na=="FIELDEND")
      {
        if (this.zhyperlink!=null)
        {
          if (zhyperlink.bStep_zhyperlink==false)
            zhyperlink.step_zhyperlink();
        }
      }

      /////////그림, 차트, 하이퍼링크(단추) 주의 vectorImage는 제외한다. OLE등
      else if (na=="PICTURE"  || na=="CONTAINER"  )
      {
        // When tat.candiEsti is set, each picture or container records its z-order in uarCheat,
        // plus its width and height if a SIZE child exists.
        if (tat.candiEsti!=null)
        {
          XmlNode node=nod["SHAPEOBJECT"];
          tat.candiEsti.avatar.uarCheat.Add(node.Attributes["ZOrder"].Value);
          XmlNode no=nod["SIZE"];
            if (no!=null)
            {
              tat.candiEsti.avatar.uarCheat.Add(no.Attributes["Width"].Value );
              tat.candiEsti.avatar.uarCheat.Add(no.Attributes["Height"].Value);
            }
        }
        // The first picture becomes zpicture, the second sets bPictuSearch1 and the third sets
        // bPictuSearch2. Later pictures change nothing.
        if (zpicture==null)
        {
            zpicture=new ZPicture(nod);
        }
        else
        {
          if (bPictuSearch1==false)          bPictuSearch1=true;
          else
          {
            if (bPictuSearch2==false)            bPictuSearch2=true;
          }
        }

      }
      else if (na=="TABLE")
      {
        // The first table that passes audit_table goes to ztable0 and the next one to ztable1. A
        // failed audit clears the slot so a later table can fill it, and tables after both slots
        // are filled are ignored.
        if (ztable0==null)
        {
          ztable0=new ZTable0();
            ztable0.eat_table(nod);
            if (ztable0.audit_table()==false)
              ztable0=null;
        }
        else if (ztable1==null)
        {
          ztable1=new ZTable1();
            ztable1.eat_table(nod);
            if (ztable1.audit_table()==false)
              ztable1=null;
        }
      }
      else if (na=="OLE")
      {//OLE을 여러 곳에 넣어도 끝까지 읽는 데 시간이 걸리지 않는다.
          //<OLE OleType="OLEMoniker" HRef="FileMoniker:OLEBinaryCache"
          //OutStg="OLEBinaryCache:BinData/ole8.bin" CompObjStg="OLEBinaryCache:BinData/ole9.bin

        if (zwordArt==null)
        {
          // While no word art is held, an OLE object is first tried as word art. If kb_suspect is
          // false, the method returns with zwordArt set and no chart made. Otherwise, and for
          // every OLE once zwordArt exists, the first one reaching here becomes vchart.
          zwordArt=new ZWordArt();
          zwordArt.eatOle_zwordArt(nod,this);//글맵시 확인
            if (zwordArt.kb_suspect==false)
              return;
        }

        if (vchart==null)
        {
          vchart=new VChart(nod);
          vchart.rin_vchart(this);//<BINDATA Id="1" Type="Embedding">
        }
      }
      else if (na=="FIELDBEGIN")
      {
        if (nod.Attributes["Type"].Value=="Hyperlink" //하이퍼 링크, 글자에 딸린 link
        &&   zhyperlink==null )
        {
          // Only the first hyperlink field is kept. Under prometric supervision, a hyperlink on
          // any page but the first appends a message to sPageBreak2.
          zhyperlink=new ZHyperlink(nod,tat.kbLeaders);
          if (tat.xSupervise==xeSupervise.prometric)
          if (nPageCurr!=1)          sPageBreak2+="하이퍼링크 페이지 위치 틀림, ";
        }
      }
    }
  }
}
