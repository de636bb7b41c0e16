/*
 * Static helpers shared across the program: a length scale conversion, turning Office enum names
 * into display text translated to Korean unless tat.xSupervise is prometric, checking whether a
 * web page contains a phrase, and storing objects in binary files prefixed with tat.sVersio. The
 * rest normalize strings and classify characters; gnTypeChar's codes feed gbLanguage, gbCharSpeak,
 * gbCharFont, gsTrimSpeci and gnLenPure, and geKindChar repeats the same ranges as an enum.
 * Several results depend on tat.xSupervise, so the same input can give different text in each
 * mode.
 */
using System;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Windows;
using System.IO;
using System.IO.Compression;
using System.Net;
using Scri;
using Microsoft.Office.Core;

namespace WELTERIX {
  public class tatf {
    public const double f_ModiMm
      = 0.352777777 /100;
    public const double f_ModiMm100
      = 0.352777777;

    public static XmlNode gNodeChil(XmlNode _nod,string _name) {
      foreach(XmlNode nChil in _nod.ChildNodes)
        if(nChil.Name==_name)
          return nChil;
      return null;
    }

    /// <summary>
    /// Scales by f_ModiMm100 and adds 0.49 before truncating, e.g. 100 gives 35.77 and then 35.
    /// Only a boxed int or float converts; any other type, a boxed double included, fails the unbox
    /// and yields 0.
    /// </summary>
    public static int gnMeter(object _ob) {
      int nMm = 0;
      if( _ob is int ) {
        int nDef = (int)_ob;
        return (int)(nDef*f_ModiMm100+0.49);
      }
      try{
        nMm = (int)((float)(_ob)*f_ModiMm100+0.49);
      } catch {}

      return nMm;
    }

    public static void RefineHtml(ref string _s)
      { _s = _s.Replace("&nbsp;"," "); }

    #region .. Enum ..
    /// <summary>
    /// Strips a leading "mso" and then "Shape", so "msoShapeOval" becomes "Oval". Outside prometric
    /// mode the English words are replaced in sequence, with longer words ahead of their prefixes
    /// (Centered before Center, Alignment before Align, Downward before Down), since the shorter
    /// rule would otherwise consume part of the longer word.
    /// </summary>
    static void refineEnumStri(ref string _s) {
      if( _s.StartsWith("mso") ) {
        _s = _s.Remove(0,3);
        if( _s.StartsWith("Shape") )
          _s = _s.Remove(0,5);
      }
      if( tat.xSupervise!=xeSupervise.prometric ) {
        StringBuilder sb = new StringBuilder(_s);
        sb.Replace("Left","왼쪽");
        sb.Replace("Right","오른쪽");
        sb.Replace("Top","위쪽");
        sb.Replace("Bottom","아래쪽");
        sb.Replace("Centered","가운데");
        sb.Replace("Center","가운데");
        sb.Replace("Line","선");
        sb.Replace("Mixed","혼합");
        sb.Replace("Rounded","둥근");
        sb.Replace("Rectangle","사각형");
        sb.Replace("Shadow","그림자");
        sb.Replace("Continuous","실선");
        sb.Replace("Oval","타원");
        sb.Replace("FillSolid","색채우기");
        sb.Replace("FillTextured","채우기 효과");
        sb.Replace("Texture","질감");
        sb.Replace("ColumnClusted","묶은 세로 막대");
        sb.Replace("Pink","분홍");
        sb.Replace("TissuePaper","박엽지");
        sb.Replace("Newsprint","신문용지");
        sb.Replace("Shape","모양");
        sb.Replace("Double","이중");
        sb.Replace("Wave","물결");
        sb.Replace("Next","다음");
        sb.Replace("Button","버튼");
        sb.Replace("Slide","슬라이드");
        sb.Replace("Craw","기어오기");
        sb.Replace("Strips","계단모양");
        sb.Replace("PictureWatermark","희미하게");
        sb.Replace("PictureAutomatic","자동");
        sb.Replace("PictureGrayscale","회색조");
        sb.Replace("PictureBlackAndWhite","흑백");
        sb.Replace("Paper","용지");
        sb.Replace("Fill","채우기");
        sb.Replace("Picture","그림");
        sb.Replace("Gradient","그라데이션");
        sb.Replace("Action","실행");
        sb.Replace("Effect","효과");
        sb.Replace("Vertical","수직");
        sb.Replace("Horizontal","수평");
        sb.Replace("Alignment","맞춤");
        sb.Replace("Align","맞춤");
        sb.Replace("Arrow","화살표");
        sb.Replace("Patterned","패턴");
        sb.Replace("Pattern","패턴");
        sb.Replace("Downward","아래방향");
        sb.Replace("Down","아래");
        sb.Replace("Diagonal","대각선");
        sb.Replace("3D","3차원");
        sb.Replace("Bar","막대");
        sb.Replace("Clustered","묶음");
        sb.Replace("Hexagon","육각형");
        sb.Replace("Folded","접힌");
        sb.Replace("Corner","모서리");
        sb.Replace("Text","글");
        sb.Replace("Box","상자");
        sb.Replace("Average","평균");
        sb.Replace("Sum","합계");
        sb.Replace("Maximum","최대값");
        sb.Replace("Minimum","최소값");
        sb.Replace("Pentagon","오각형");
        _s = sb.ToString();
      }
    }

    /// <summary>
    /// Non-enum values and null pass through unchanged, so gsEnum gives their plain ToString or
    /// null.
    /// </summary>
    public static void RefineEnum(ref object _ob) {
      System.Enum e = _ob as System.Enum;
      if(e==null)
        return;
      string s = e.ToString();
      refineEnumStri(ref s);
      _ob = s;
    }

    public static string gsEnum(object _ob) {
      RefineEnum(ref _ob);
      if( _ob == null )
        return null;
      return _ob.ToString();
    }

    /// <summary>
    /// Exact flowchart names are first renamed to plain shape names, then compound words are
    /// translated; gsAutoShape runs this before refineEnumStri so "LineCallout" and "ActionButton"
    /// are replaced whole before the separate Line, Action and Button rules.
    /// </summary>
    static void RefineAutoShape(ref string sG) {
      if( sG=="FlowchartProcess" )
        sG = "Rectangle";
      else if( sG=="FlowchartDecision" )
        sG = "Diamond";
      else if( sG=="FlowchartData" )
        sG = "Parallelogram";
      else if( sG=="FlowchartPreparation" )
        sG = "Hexagon";
      else if( sG=="FlowchartManualOperation" )
        sG = "Trapezoid";
      else if( sG=="FlowchartConnector" )
        sG = "Oval";
      else if( sG=="FlowchartCard" )
        sG = "FoldedCorner";
      else if( sG=="FlowchartExtract" || sG=="FlowchartMerge" )
        sG = "IsoscelesTriangle";
      else if( sG=="FlowchartDirectAccessStorage" || sG=="MagneticDisk" )
        sG = "Can";
      else if( sG=="PunchedTape" )
        sG = "Wave";
    
      StringBuilder sb = new StringBuilder(sG);
      sb.Replace("ActionButton","실행단추");
      sb.Replace("LineCallout","설명선");
      sb.Replace("Callout","설명선");
      sb.Replace("Flowchart","순서도");
      sG = sb.ToString();
    }

    public static string gsAutoShape(MsoAutoShapeType _au) {
      string s = _au.ToString();
    
      RefineAutoShape(ref s);
      refineEnumStri(ref s);
      return s;
    }
    #endregion .. Enum ..

    #region .. 웹 페이지 ..
    /// <summary>
    /// Returns false for an unparsable URL and for any request or read failure. The body is decoded
    /// as EUC-KR and then as UTF-8 and searched case-insensitively in each; an empty _sAnsw matches
    /// any fetched page.
    /// </summary>
    public static bool gbInWebPage(string _sUrl,string _sAnsw) {
      _sUrl = _sUrl.Trim();
      Uri uri = null;
      try{
        uri = new Uri(_sUrl);
      } catch {
        return false;
      }

      WebRequest wr = WebRequest.Create(uri);

      WebResponse wresp = null;
      try{
        wresp = wr.GetResponse();
        Stream stm = wresp.GetResponseStream();
        MemoryStream stmPage = new MemoryStream();
        stm.CopyTo(stmPage);
        byte[] abPage = stmPage.ToArray();
        string sA = System.Text.Encoding.GetEncoding("euc-kr").GetString(abPage);
      
        if( sA.IndexOf(_sAnsw,0,StringComparison.CurrentCultureIgnoreCase)>=0 )
          return true;
        
        sA = System.Text.Encoding.UTF8.GetString(abPage);
        if( sA.IndexOf(_sAnsw,0,StringComparison.CurrentCultureIgnoreCase)>=0 )
          return true;
      } catch {
      } finally {
        if( wresp != null )
          wresp.Close();
      }
      return false;
    }
    #endregion .. 웹 페이지 ..

    public static TColor gColor(object _ob)
      { return new TColor(_ob); }

    public static string gsObject(object _ob) {
      if(_ob==null)
        return null;
      return _ob.ToString();
    }

    #region ..  Xml Serializable  ..

    /// <summary>
    /// The file holds the tat.sVersio string followed by the object; a file that cannot be opened
    /// returns null, while a version mismatch returns null and deletes the file.
    /// </summary>
    public static object LoadObject(string _s) {
      Stream stmRead = null;
      try{
        stmRead = new FileStream( _s,
          FileMode.Open, FileAccess.Read,FileShare.Read );
      } catch {
        return null;
      }

      object vuRead = null;
      System.Runtime.Serialization.IFormatter	format
        = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      string sVersioInner = (string)(format.Deserialize(stmRead));
      if( sVersioInner == tat.sVersio )
        vuRead = format.Deserialize(stmRead);
      stmRead.Close();

      if( vuRead == null )
        File.Delete(_s);
      
      return vuRead;
    }

    /// <summary>
    /// FileMode.Create truncates any existing file; the version string goes first because
    /// LoadObject reads it before the payload.
    /// </summary>
    public static bool SaveObject(object _ob, string _s) {
      Stream stmSave = new FileStream(
        _s, FileMode.Create,FileAccess.Write,FileShare.None );
      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter format 
        = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      format.Serialize(stmSave,tat.sVersio);
      format.Serialize(stmSave,_ob);
      stmSave.Close();
      return true;
    }
    #endregion ..  XmlToBinary  ..

    public static string gsSizeTetragon(int _Width, int _Heigh) {
      return String.Format("{0:D} x {1:D}",_Width,_Heigh);
    }

 
    #region .. 문자열 점검  ..
    /// <summary>
    /// With _bAbso or in prometric mode the text is lowercased, characters UScri.gbGhostChar
    /// accepts are dropped and curly quotes become straight ones; otherwise only trailing white
    /// space is trimmed.
    /// </summary>
    public static void yTrimStrin(ref string _1s,bool _bAbso) {
      if( _1s == null )
        return;
      if( _bAbso || tat.xSupervise==xeSupervise.prometric ) {
        string s2 = "";
        _1s = _1s.ToLower();
        int		n0 = _1s.Length;
        for(int n1=0; n1<n0; n1++) {
          char ch = _1s[n1];
          if( UScri.gbGhostChar(ch) )
            continue;
          if( ch==0x2018 ) //‘ left single quotation
            ch = '\'';
          if( ch==0x2019 ) //’ right single quotation
            ch = '\'';
          if( ch==0x201c ) //“ left double quotation
            ch = '\"';
          if( ch==0x201d ) //” right double quotation
            ch = '\"';
            
          s2 = s2 + ch;
        }
        _1s = s2;
      } else {
        _1s = _1s.TrimEnd();
      }
    }

    /// <summary>
    /// Normalizes the text, cuts everything before its first letter or Hangul syllable, then
    /// returns what follows the first "_sPos:". The marker is matched case-sensitively against the
    /// lowercased text, and the text is returned as is when it is absent.
    /// </summary>
    public static string gsTrimFootnote(string _s,string _sPos) {
      if( _s == null )
        return null;
      tatf.yTrimStrin(ref _s,true);
      _s = gsTrimSpeci(_s);
      if( _sPos == null )
        return _s;
      _sPos = _sPos + ":";
      int n0 = _s.IndexOf(_sPos);
      if( n0 < 0 )
        return _s;
      return _s.Substring(n0+_sPos.Length);
    }

    /// <summary>
    /// Returns the text from its first ASCII letter or Hangul syllable (codes 1 or 2), e.g. "12.
    /// abc" gives "abc"; text with neither is returned unchanged.
    /// </summary>
    public static string gsTrimSpeci(string _s) {
      if( _s == null )
        return null;
      int n1;
      int n2 = _s.Length;
      int n0 = 0;
      int	nPos_trim= -1;
      for( n1=n0; n1<n2; n1++ ) {
        int	n3 = tatf.gnTypeChar(_s[n1]);
        if( n3==1 || n3==2 ) {
          nPos_trim = n1;
          break;
        }
      }
      if( nPos_trim < 0 )
        return _s;
      return _s.Substring(nPos_trim);
    }

    #endregion .. 문자열 점검  ..

    /// <summary>
    /// Codes: 0 digit, 1 ASCII letter, 2 Hangul syllable range, 10 CJK ideograph, 20 space, CR, LF,
    /// tab or form feed, 100 anything else. Callers test for 10 or less to mean a text character,
    /// so those four classes must keep codes below 20.
    /// </summary>
    public static int gnTypeChar(char _ch) {
      if(_ch>='0' && _ch<='9')
        return 0;
      if(_ch>='A' && _ch<='Z')
        return 1;
      if(_ch>='a' && _ch<='z')
        return 1;
      if(_ch>='가' && _ch<='\uD7AF')
        return 2;
      if(_ch>='一' && _ch<='\u9FFF')
        return 10;
      if(_ch>='\uF900' && _ch<='\uFAFF')
        return 10;
      if(_ch==' ')
        return 20;
      if(_ch=='\r')
        return 20;
      if(_ch=='\n')
        return 20;
      if(_ch=='\t')
        return 20;
      if(_ch==(char)12)
        return 20;
      return 100;
    }

    /// <summary>
    /// Accepts '.', ASCII letters and Hangul; digits and ideographs give false.
    /// </summary>
    public static bool gbLanguage(char _ch) {
      if(_ch == '.')
        return true;

      int n1 = tatf.gnTypeChar(_ch);
      if(n1==1)         // Alphabet: {A,a; B,b,  Z,z}
        return true;
      if(n1==2)         // Hangul: {가; 나, 다 ... 힣}
        return true;
      return false;
    }

    public static eeKindChar geKindChar(char _ch) {
      if(_ch>='0' && _ch<='9')
        return eeKindChar.number;
      if(_ch>='A' && _ch<='Z')
        return eeKindChar.alphabe;
      if(_ch>='a' && _ch<='z')
        return eeKindChar.alphabe;
      if(_ch>='가' && _ch<='\uD7AF')
        return eeKindChar.hanguu;
      if(_ch>='一' && _ch<='\u9FFF')
        return eeKindChar.ideogra;		//형의자 한자.
      if(_ch>='\uF900' && _ch<='\uFAFF')
        return eeKindChar.ideogra;		//호환용 한자.
      if(_ch==' ')
        return eeKindChar.ghost;
      if(_ch=='\r')
        return eeKindChar.ghost;
      if(_ch=='\n')
        return eeKindChar.ghost;
      if(_ch=='\t')
        return eeKindChar.ghost;
      if(_ch==(char)12)
        return eeKindChar.ghost;
      return eeKindChar.other;
    }

    /// <summary>
    /// True for digits, letters, Hangul and ideographs; gbCharFont applies the same test.
    /// </summary>
    public static bool gbCharSpeak(char _ch) {
      int n1 = tatf.gnTypeChar(_ch);
      if(n1<=10)
        return true;
      return false;
    }

    public static bool gbCharFont(char _ch) {
      int n4 = tatf.gnTypeChar(_ch);
      if(n4<=10)
        return true;
      return false;
    }

    // 문자 길이.. 한글 두자로 센다.
    public static int gnLenPure(ref string _s) {
      if( _s == null )
        return -1;
      int n1,n4;
      int nSum = 0;
      int nSize = _s.Length;
      for( n1=0; n1<nSize; n1++ ) {
        n4 = tatf.gnTypeChar(_s[n1]);
      
        if(n4==2)
          nSum += 2;
        else if(n4==1)
          nSum++;
      }
      return nSum;
    }
    /// <summary>
    /// Adds 0.5 and truncates toward zero: 3 x 1.5 gives 5, while -2.6 becomes -2.1 and then -2.
    /// </summary>
    public static int gIntModi(int _n,double _d) {
      return (int)(_n*_d+0.5);
    }
    public static bool gbEqualOb(object _o1,object _o2) {
      if( _o1 == null ) {
        if( _o2 == null )
          return true;
        return false;
      }
      return _o1.Equals(_o2);
    }
    /// <summary>
    /// Inclusive range _n1 ± _nTole, e.g. 7 lies within 5 ± 2.
    /// </summary>
    public static bool gbEqualAbso(int _n0,int _n1,int _nTole) {
      int n2 = _n1-_nTole;
      int n3 = _n1+_nTole;
      if( _n0>=n2 && _n0<=n3 )
        return true;
      return false;
    }
    


    /// <summary>
    /// Uses the first _ch0 and the first _ch1 after it, so "f(a(b))" with parentheses gives "a(b";
    /// null when either is missing. _s must not be null.
    /// </summary>
    public static string gsBetween(string _s,char _ch0,char _ch1) {
      int nBegi,nEnd;
      nBegi = _s.IndexOf(_ch0);
      if(nBegi<0)
        return null;
      nEnd = _s.IndexOf(_ch1,nBegi+1);
      if(nEnd<0)
        return null;
      return _s.Substring(nBegi+1,nEnd-nBegi-1);
    }

    /// <summary>
    /// Keeps only digits and dots and drops a trailing ".0", e.g. "12.0 kg" gives "12" and "v1.2.3"
    /// gives "1.2.3".
    /// </summary>
    public static string gsNumeri(string _s) {
      string	sR = "";
      foreach(char ch in _s) {
        if(ch>='0' && ch<='9') {
            sR = sR + ch;
        } else if(ch=='.') {
          sR = sR + ch;
        }
      }
      if(sR.EndsWith(".0"))
        sR = sR.Substring(0,sR.Length-2);
      return sR;
    }

    public static double gdScan(string _s) {
      try{
        return Convert.ToDouble(tatf.gsNumeri(_s));
      } catch {
      }
      return 0;
    }

    /// <summary>
    /// Removes commas, then returns null if nothing is left or any character other than a digit or
    /// dot remains, e.g. "1,234.5" gives "1234.5" and "12a" gives null.
    /// </summary>
    public static string gsNumericPure(string _s) {
      string sPure = _s.Trim();
      sPure = sPure.Replace(",","");
      if(sPure.Length<1)
        return null;
      foreach(char ch in sPure) {
        if(ch>='0' && ch<='9')
          continue;
        if(ch=='.')
          continue;
        return null;
      }
      return sPure;
    }
	
    #region ..  Duplicate  ..
    /// <summary>
    /// Deep-copies by serializing into memory and reading back from position 0, so every object in
    /// the graph must be marked serializable; the caller casts the result.
    /// </summary>
    public static object Duplicate(object _obj) { //받는 쪽에서 Cast!!
      Stream		stm = new MemoryStream();

      System.Runtime.Serialization.Formatters.Binary.BinaryFormatter format 
        = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
      format.Serialize(stm,_obj);

      stm.Position = 0;
      object	ao = format.Deserialize(stm);
      stm.Close();
      return ao;
    }
    #endregion ..  Duplicate  ..
  }
}//namespace EF
