/*
 * Reads a Hangul document as HWPML. Eat_Root saves the open document through the Hangul control to
 * a temporary file, loads it as XML, and sends HEAD to eatHead and BODY to eatBody. eatHead caches
 * the mapping-table lists, which eatP and eatText then index by their ParaShape and CharShape
 * attributes, so the head must be read before the body. The body is walked section, paragraph,
 * text run, element. Each top-level paragraph becomes a USentence handed to vmegazi, while page
 * and position counters and stacks of current shapes are kept up to date.
 */
using System;
using System.Xml;
using System.Collections;

namespace WELTERIX.Hang
{
[Serializable]
  public class VLand0: WELTERIX.VLand//문서용 Crit, Student, Stud 등에서 사용된다.독특한 구조체가 사용되는 한글 문서용
  {
    [NonSerialized] public XmlDocument xdoc;
    [NonSerialized] public XmlNode nodeMappingtable;
    [NonSerialized] public XmlNode nodeFontface;
    [NonSerialized] public XmlNode nodeCharshapelist;
    [NonSerialized] public XmlNode nodeParashapelist;
    [NonSerialized] public XmlNode nodeBorderfilllist;
    [NonSerialized] public XmlNode nodeBindatalist;
    [NonSerialized] public VCell cellCurr;

    /// <summary>
    /// Temporary HWPML file in the document folder; every Eat_Root overwrites it.
    /// </summary>
    public string ksPathHml { get { return tat.sun.sPathDocume+sPathHml; } }
    public UOffice kOffice { get { return (UOffice)Offic; } set { Offic=value; } }

    [NonSerialized] public Hashtable haCharShape = new Hashtable();
    [NonSerialized] public Hashtable haParaShape = new Hashtable();//  PARASHAPELIST[4]:PARASHAPE[4563]
    [NonSerialized] public Stack stackChasha=new Stack();
    [NonSerialized] public Stack stackParsha=new Stack();//<PARALIST>
    /// <summary>
    /// Starts at 1 and rises by one for each paragraph carrying PageBreak="true".
    /// </summary>
    public byte nPageCurr=1;
    public static VCharshape vcharshapeCurr;
    public static VParashape vparashapeCurr;
    public USentence senteCurr;//<P PageBreak="true" ColumnBreak="false" ParaShape="1" Style="0"><TEXT CharShape="0">
    public static string sCharInCurr;
    public string sCharCurr;
    public string sCharCurrOld;
    /// <summary>
    /// Rises by 1 per paragraph and by 10 after each body list and each page break, and eatP stamps
    /// it on every new sentence. For example, two paragraphs in the first section get 0 and 1; the
    /// counter then reaches 2, plus 10 gives 12 for the next section's first paragraph.
    /// </summary>
    public int nPosPCurr;//줄의 단위 위치
    public WPaper  wpaper=new WPaper();
    public const string sPathHml = "zzzz.tmp";

    /// <summary>
    /// vmegazi is built through the virtual NewMegazi and given a reference back to this object.
    /// </summary>
    public VLand0()    {      vmegazi=NewMegazi();
      vmegazi.land_mega=this;    }


    override public WELTERIX.UUnit NewUnit()  {        return new UUnit();    }
    /// <summary>
    /// Prepares vmegazi first, then compares it with the root's vmegazi, or with null when there is
    /// no root.
    /// </summary>
    public override void cook_root(WELTERIX.VLand _rooCrit)
    {
      vmegazi.s0scri_megazi();

      VLand0 track=(VLand0)_rooCrit;
      VMegazi neap=null;
      if (track!=null)        neap=track.vmegazi;
      vmegazi.cook_megazi(neap);
    }
    public VMegazi vmegazi;
    public virtual VMegazi NewMegazi(){    return new VMegazi();  }

    /// <summary>
    /// Saves the document open in the Hangul control as HWPML2X to ksPathHml. It then loads that
    /// file with whitespace nodes dropped and no external resolver, and dispatches the root
    /// element's children.
    /// </summary>
    public override bool Eat_Root()//오버라이딩
    {
      Qa.landCurr=this;
      vbEat_Root();
      kOffice.axHwp.SaveAs(ksPathHml,"HWPML2X",null);

      CXmlTextReader readTest=new CXmlTextReader(ksPathHml);
      readTest.WhitespaceHandling=WhitespaceHandling.None;//                                Read<TEXT>가 수행될 때 첫 TEXT 뒤로 Whitespace 노드로 인식됩니다. 이로 인해 XmlReader에 Closing 처리되지 않고 아직 열려있는 상태로 인식되어 오류가 발생됩니다. 이것이 오류의 원인입니다.
      readTest.XmlResolver=null;
      xdoc=new XmlDocument();
      xdoc.Load(readTest);
      XmlNode root=xdoc.DocumentElement;
      readNode(root);
              readTest.Close();
      return true;
    }

    public void readNode(XmlNode _node)
    {
      // Only the root's direct children are checked; any element other than HEAD or BODY is
      // ignored.
      if (_node.NodeType==XmlNodeType.Element)
      {
        foreach  (XmlNode n in _node.ChildNodes)//바로 밑의 서브노드를 검색한다.
        {
          string gs=n.Name;
          if (gs=="HEAD")
          {eatHead(n);
          }
          else if (gs=="BODY")
            eatBody(n);
        }
      }
    }

    //head##################
    public virtual void eatHead(XmlNode _node)
    {
      // These lookups require a MAPPINGTABLE with a FACENAMELIST, and only the first FONTFACE is
      // kept.
      nodeMappingtable=_node["MAPPINGTABLE"];
      nodeParashapelist=nodeMappingtable["PARASHAPELIST"];
      nodeCharshapelist=nodeMappingtable["CHARSHAPELIST"];
      XmlNode node=nodeMappingtable["FACENAMELIST"];
      nodeFontface=node["FONTFACE"];
      nodeBorderfilllist=nodeMappingtable["BORDERFILLLIST"];
      nodeBindatalist=nodeMappingtable["BINDATALIST"];
    }
    public virtual void eatBody(XmlNode _node)
    {
      eatBody0(_node);
    }

    public void eatPs(XmlNode _nod,bool _bMain)
    {
      // Reads each P child of a list as a top-level paragraph. When _bMain is set, 10 more is
      // added to the position counter after the list.
      foreach (XmlNode back in _nod.ChildNodes)  //LIST, TABLEROW 안에 P가 배열을 구성한다.
        {
          if (back.Name!="P")          continue;

          eatP(back,null);//LIST_HEADER도 갖고 있다.
          nPosPCurr++;
        }
      if (_bMain)
        nPosPCurr+=10;
    }
    public void eatBody0(XmlNode _node)
    {
      foreach(XmlNode nod in _node.ChildNodes)
      {
        eatPs(nod,true);
      }
    }

    public virtual void eatP1(XmlNode _node,USentence _sente){}
    public void eatP(XmlNode _node,USentence _sente)
    {//문단 P==================
      // A null _sente means a top-level paragraph: a new sentence is made, stamped with nPosPCurr,
      // and sent to the Crit or Stud hook at the end. A non-null _sente means a nested paragraph,
      // whose text is appended to that sentence followed by a line break.
      VLand0.sCharInCurr=null;
      bool laya=false;
      if (_sente==null)
      {
        laya=true;
        XmlAttribute na=_node.Attributes["PageBreak"];
        if (na!=null  && na.Value=="true")
        {
          nPageCurr++;
          nPosPCurr+=10;
        }
        _sente=new USentence();//문장 객체============-01
        _sente.nPos_sente=nPosPCurr;
        senteCurr=_sente;
      }
      _sente.scri_paul.addSpace(1000);//discourse의 분석으로 들어간다.

      eatP1(_node,_sente);

      // ParaShape is an index into PARASHAPELIST; each index is parsed once and then served from
      // haParaShape. For example, "4" builds from the fifth child node.
      string gs=_node.Attributes["ParaShape"].Value;
      VParashape vparashape=(VParashape)haParaShape[gs];
      if (vparashape==null)
      {
        int jIndex=int.Parse(gs);
        vparashape=new VParashape(nodeParashapelist.ChildNodes[jIndex]);
        vparashape.m_sName_Pash=gs;
        haParaShape.Add(gs,vparashape);
      }
      vparashapeCurr=vparashape;
      _sente.qparashap.Add(vparashape);
      // The stack restores the enclosing paragraph's shape into vparashapeCurr after a nested
      // paragraph ends.
      stackParsha.Push(vparashape);
      foreach (XmlNode deer in _node)//문장구성은 문단을 구성하고, 글자모양을 세분화된 요소로 한다.
      {

        if (deer.Name!="TEXT")//P,TEXT
          continue;
        eatText(deer,_sente);
      }
      {
        // The finished text is kept in sCharCurrOld so gsPosFootnote still has text right after a
        // paragraph ends.
        this.sCharCurrOld=this.sCharCurr;
        sCharCurr=null;
      }
      if (laya)//unit 마지막에 컴파일 한다.
      {
        // kb_eatStud_root selects the Stud hook; otherwise the Crit hook runs.
        bool bKor=!bob.kb_eatStud_root;
        _sente.s_paul.TrimEnd(new char[]{});
        if (bKor)
          eatParagCrit(_sente);
        else
          eatParagStud(_sente);
      }
      else
        _sente.s_paul+="\r\n";

      stackParsha.Pop();//  count값과 갱신된다.
      if (stackParsha.Count>0)
        vparashapeCurr=(VParashape)stackParsha.Peek();

    }
    public void eatText(XmlNode _node,USentence _sente)  //<TEXT CharShape=" 13"><CHAR>~흑정~흑정~흑정~~</CHAR></TEXT><TEXT CharShape=" 11">#[URL:~123]</TEXT>
    {
      // Same caching as ParaShape: the CharShape index picks a child of CHARSHAPELIST, built once
      // into haCharShape. The stack restores the outer run's shape after this run's children are
      // read.
      string gs=_node.Attributes["CharShape"].Value;
      VCharshape vcha=(VCharshape)haCharShape[gs];

      if (vcha==null)
      {
        int jIndex=int.Parse(gs);
          vcha=new VCharshape(nodeCharshapelist.ChildNodes[jIndex],this);//  <CHARSHAPELIST itemCnt=" 22">
        haCharShape.Add(gs,vcha);
      }
      {
        vcharshapeCurr=vcha;
        this.stackChasha.Push(vcha);
      }
      _sente.qcharshap.Add(vcha);

      foreach (XmlNode back in _node)//0<CHAR>체</CHAR><LINESEG TextPos="0" VertPos="1300" VertSize="800" />	<LINESEG TextPos="1" VertPos="2940" LineHeight="1300" BaseLine="1105" Height="1300">
      {
        eatTextIn(back,_sente);
      }

      stackChasha.Pop();//  count값과 갱신된다.
      if (stackChasha.Count>0)
        vcharshapeCurr=(VCharshape)stackChasha.Peek();
    }
    public virtual void eatTextIn(XmlNode nod,USentence _sente)
    {
      // The base handling covers section definitions and plain characters. CHAR text keeps its
      // inner XML, with each NBSPACE element turned into "[]".
      string na=nod.Name;
      if (na=="SECDEF")
      {
        eatSecdef(nod);
      }
      else if (na=="CHAR")
      {
        if (_sente!=null)
        {
          Qa.noCharCurr=nod;
          VLand0.sCharInCurr=nod.InnerXml;
            sCharInCurr=sCharInCurr.Replace("<NBSPACE />","[]");
            sCharCurr+=sCharInCurr;
            _sente.kPlus_s_paul=sCharInCurr;
        }
      }

    }


    public virtual void eatParagCrit(USentence _sente)    {      vmegazi.karma(_sente); }

    public virtual void eatParagStud(USentence _sente)    {      vmegazi.karma(_sente); }

    public static string footLine;

    public virtual void eatSecdef(XmlNode _node)
    {
      // Passes PAGEDEF to wpaper, then stores the footnote separator length in the static
      // footLine. A missing FOOTNOTESHAPE, NOTELINE or Length leaves footLine unchanged.
      XmlNode node=_node["PAGEDEF"];
      wpaper.karma(node);
      {
        node=_node["FOOTNOTESHAPE"];
        if (node==null)
          return;
        node=node["NOTELINE"];
        if (node==null)
          return;
        XmlAttribute nbin=node.Attributes["Length"];
        if (nbin==null)
          return;
        footLine=nbin.Value;
      }
    }
  }
}
