/*
 * Variant of VLand with its own division layout and the Lea check methods. cook_root adds a
 * paper-settings division under task 1 with a quota of 10, and eatBody registers the task
 * divisions before parsing, then checks page number, word art, rectangle and picture afterwards.
 * It does not call the VLand eatBody, so footnotes, ztable1 and the page-break divisions are not
 * checked. Its eatTextIn reuses eatTextIn0 and adds a shorter set of cases.
 */
using System;
using System.Xml;
using Scri;
using System.Windows.Forms;

namespace WELTERIX.Hang
{
[Serializable]
public class VLandLeader: VLand
{
    public override void cook_root(WELTERIX.VLand _rooCrit)
  {
    base.cook_root(_rooCrit);

    VLand track=(VLand)_rooCrit;
    WPaper paperTest=null;
    if (track!=null)      paperTest=track.wpaper;

    // base.cook_root has already run swink for division 0,0, so the paper settings are compared
    // once per division.
    TDivi qki10=bob.ggDivi(1,0,"과제1-1, 용지 설정 지정하기");
      qki10.knQuota=10;
    wpaper.swink(qki10,paperTest);
  }

  public override void eatBody(XmlNode _node)
  {
    TDivi dyo;
    WELTERIX.VLand.bob.ggDivi(1,"과제1");
    WELTERIX.VLand.bob.ggDivi(1,1,"과제1-2");
    WELTERIX.VLand.bob.ggDivi(2,"과제2");
    WELTERIX.VLand.bob.ggDivi(2,0,"과제2-1");
    WELTERIX.VLand.bob.ggDivi(2,1,"과제2-2");
    WELTERIX.VLand.bob.ggDivi(2,2,"과제2-3");
    WELTERIX.VLand.bob.ggDivi(2,3,"과제2-4");
    WELTERIX.VLand.bob.ggDivi(3,"과제3");
    WELTERIX.VLand.bob.ggDivi(3,0,"과제3-1");
    WELTERIX.VLand.bob.ggDivi(3,1,"과제3-2");
    WELTERIX.VLand.bob.ggDivi(3,2,"과제3-3");
    WELTERIX.VLand.bob.ggDivi(3,3,"과제3-4");

    WELTERIX.VLand.bob.ggDivi(1,"자료입력과 서식 지정하기"); //준비하기
    WELTERIX.VLand.bob.ggDivi(2,"표와 차트 작성하기");
    WELTERIX.VLand.bob.ggDivi(3,"정보검색과 답안 작성하기");
    eatBody0(_node);
    bob.ggDivi(1,2,"과제1-3");
    dyo=bob.ggDivi(1,2,0,"페이지 번호 기능, 위치");
      dyo.knQuota=10;
      dyo.ko_divi=vpageNumbe.caPos_pagenu;
    dyo=bob.ggDivi(1,2,1,"페이지 번호- 시작번호, 형태");
      dyo.knQuota=10;
    // drin_pagenum fills in the start number and form itself instead of taking a prepared string.
    vpageNumbe.drin_pagenum(dyo);

    if (zwordArt!=null)    zwordArt.rinLea_zwordArt();
    if (vrectangle!=null)   vrectangle.drinkLea_rectan();

    // Passes true, where VLand passes false.
    if (zpicture!=null )      zpicture.rin_zpictu(true);    //지연해서 식별해야 좋은 결과를 도출한다.
  }
  public override void eatTextIn(XmlNode nod,USentence _sente)
  {
    eatTextIn0(nod,_sente);
    string na=nod.Name;
    if (na=="HEADER")//<HEADER>
    {
      if (znameCandi==null)//문서 전체에서 하고
      {
        znameCandi=new ZNameCandi();
          // Uses the Lea name search; on failure the field is reset so a later header or footer is
          // tried.
          if (!znameCandi.eatLea_nameCandi(nod,this,false))
              znameCandi=null;
      }
    }
    else if (na=="FOOTER")
    {
            if (znameCandi==null)//문서 전체에서 하고
      {
        znameCandi=new ZNameCandi();
          if (!znameCandi.eatLea_nameCandi(nod,this,true))
              znameCandi=null;
      }
    }
    else if (na=="FIELDBEGIN")
    {
      if (nod.Attributes["Type"].Value=="Hyperlink" //하이퍼 링크, 글자에 딸린 link
      &&   this.zhyperlink==null )
          zhyperlink=new ZHyperlink(nod,true);
    }
    else if (na=="FIELDEND")
    {
      if (zhyperlink!=null)
      {
        if (zhyperlink.bStep_zhyperlink==false)
          zhyperlink.step_zhyperlink();
      }
    }


    /////////그림, 차트, 하이퍼링크(단추) 주의 vectorImage는 제외한다. OLE등
    else if (na=="PICTURE"  || na=="CONTAINER"  )
    {
      if (zpicture==null)
      {
        zpicture=new ZPicture(nod);
      }
      else
      {
          if (bPictuSearch1==false)
          bPictuSearch1=true;
          else
          {
          if (bPictuSearch2==false)
            bPictuSearch2=true;
          }
      }
    }
    else if (na=="TEXTART")
    {
      // eatTextIn0 has already built a ZWordArt for this TEXTART, and this second one replaces it.
      zwordArt=new ZWordArt();
      zwordArt.eat_zwordArt(nod,this);
    }
    else if (na=="TABLE")
    {
      if (ztable0==null)
      {
        ztable0=new ZTable0();
          ztable0.eat_table(nod);
          if (ztable0.audit_table()==false)
            {              ztable0=null;              return;            }
        // Only one table is kept, and it is checked as soon as it passes audit_table.
        ztable0.drinkLea_ztable0();
      }
    }
    else if (na=="OLE")//OLE을 여러 곳에 넣어도 끝까지 읽는 데 시간이 걸리지 않는다.
    {//<OLE OleType="OLEMoniker" HRef="FileMoniker:OLEBinaryCache" OutStg="OLEBinaryCache:BinData/ole8.bin" CompObjStg="OLEBinaryCache:BinData/ole9.bin
      // OLE objects are only tried as word art here; no chart is built.
      if (zwordArt==null)
      {
        zwordArt=new ZWordArt();
        zwordArt.eatOle_zwordArt(nod,this);//글맵시 확인
          if (zwordArt.kb_suspect==false)
            return;
      }
    }
  }
}
}
