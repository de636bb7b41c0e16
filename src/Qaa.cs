/*
 * Shared helpers for the grading code. A static table of subject settings is built once by
 * vInit_qa from tat.xSupervise, and gxSubject, kgGenus and gsFilter read it. Other helpers turn
 * Office font and chart fill objects into comparable strings and CArray lists. LoadObject and
 * SaveObject store one object behind a version string so that files from another version are
 * rejected. QLineTabl gathers a sequence of values and condenses them into one summary line.
 * vInit_qa must run before the methods that read haSubject, since gxSubject and gsFilter throw and
 * kgGenus returns null while it is unset.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX
{
  public static class Qaa
  {
    /// <summary>
    /// SaveObject writes this first and LoadObject checks it first. Changing it makes files saved
    /// earlier unreadable, and LoadObject then deletes them.
    /// </summary>
    static string sVersio = "v090720";

    /// <summary>
    /// Maps each xeSubj to its TGenus settings. It stays null until vInit_qa runs and is rebuilt
    /// only when vInit_qa is called with true.
    /// </summary>
    public static Hashtable haSubject = null;//<xeSubj, TGenus>
    /// <summary>
    /// Null-safe equality: two nulls are equal, a single null is unequal, and otherwise the first
    /// object's Equals decides.
    /// </summary>
    public static bool gEqual(object _ob0, object _ob1)
    {
      if(_ob0 == null) return (_ob1==null);
      if(_ob1 == null) return false;
      return _ob0.Equals(_ob1);
    }

    /// <summary>
    /// Linear search for the entry whose TGenus.sSubj_genus equals _s. With no match it falls back
    /// to xeSubj.excel. Hashtable order is unspecified, so if two entries share a name either may
    /// be returned.
    /// </summary>
    public static xeSubj gxSubject(string _s)
    {
      foreach(xeSubj _esuj in haSubject.Keys)
      {
        TGenus ta = (TGenus) haSubject[_esuj];
        if(_s == ta.sSubj_genus) return _esuj;
      }
      return xeSubj.excel;
    }
    /// <summary>
    /// Builds "Name, Size" and appends a Korean marker for each of shadow, bold, underline and
    /// italic that is set. Chart font properties come back as object, so a mixed or non-bool value
    /// makes a cast throw. The catch then keeps the markers appended so far and drops the rest.
    /// Underline counts only when it is an int other than the none style.
    /// </summary>
    public static string gsFont(Microsoft.Office.Interop.PowerPoint.ChartFont _font)
    {
      string s = _font.Name.ToString() + ", "+_font.Size.ToString();
      try
      {
      if((bool)_font.Shadow) s+=", 그림자";
      if((bool)_font.Bold) s+=", 진하게";
      if(_font.Underline is int && (int)_font.Underline != (int)PowerPoint.XlUnderlineStyle.xlUnderlineStyleNone) s+=", 밑줄";
      if((bool)_font.Italic) s+=", 기울임꼴";
      }
      catch
      {
      }
      return s;
    }
    
    /// <summary>
    /// Same string shape for text fonts, whose flags are tri-state. Only msoTrue adds a marker, so
    /// msoFalse and mixed values both leave it out.
    /// </summary>
    public static string gsFont(PowerPoint.Font _font)
    {
      string s = _font.Name + ", "+_font.Size;
      try
      {
      if(_font.Shadow == Microsoft.Office.Core.MsoTriState.msoTrue) s+=", 그림자";
      if(_font.Bold == Microsoft.Office.Core.MsoTriState.msoTrue) s+=", 진하게";
      if(_font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue) s+=", 밑줄";
      if(_font.Italic == Microsoft.Office.Core.MsoTriState.msoTrue) s+=", 기울임꼴";
      }
      catch
      {
      }
      return s;
    }
    /// <summary>
    /// Reports the font of the range returned by Powe.Qa.gRangePure0 rather than the font of _ra as
    /// passed.
    /// </summary>
    public static string gsFont(PowerPoint.TextRange _ra)
    {
      _ra = WELTERIX.Powe.Qa.gRangePure0(_ra, false);
      return gsFont(_ra.Font);
    }
    /// <summary>
    /// Excel counterpart of the chart-font overload, with the same catch behaviour and the same int
    /// check on Underline.
    /// </summary>
    public static string gsFont(Excel.Font _font)
    {
      string s = _font.Name.ToString() + ", "+_font.Size.ToString();
      try
      {

      if((bool)_font.Shadow) s+=", 그림자";
      if((bool)_font.Bold) s+=", 진하게";
      if(_font.Underline is int && (int)_font.Underline != (int)Excel.XlUnderlineStyle.xlUnderlineStyleNone) s+=", 밑줄";
      if((bool)_font.Italic) s+=", 기울임꼴";
      }
      catch
      {
      }
      return s;
    }
    
    /// <summary>
    /// Any occurrence of "lead" wins. Otherwise the fifth character decides: 'a' gives civilser,
    /// 'i' gives civilse1, and anything else gives norm. Without "lead", _s needs at least five
    /// characters or _s[4] throws IndexOutOfRangeException; a null _s throws at Contains.
    /// </summary>
    public static xeMutant gxMutant(string _s)
    {
      if(_s.Contains("lead")) return xeMutant.leaders;
      char ceg = _s[4];
      if(ceg == 'a') return xeMutant.civilser;
      if(ceg == 'i') return xeMutant.civilse1;
      return xeMutant.norm;
    }
    /// <summary>
    /// Maps each listed status to its Korean label, and any value not listed gets the
    /// normal-grading label.
    /// </summary>
    public static string gsMetamorphosis(xeMetamorphosis _xMe)
    {
      if(_xMe == xeMetamorphosis.emptyFile) return "빈 파일";
      if(_xMe == xeMetamorphosis.zeroPoint) return "점수0점";
      if(_xMe == xeMetamorphosis.absentFile) return "미 제출";
      if(_xMe == xeMetamorphosis.wrongFile) return "파일 오류";
      return "정상 채점";
    }
    /// <summary>
    /// Hashtable.Add throws on a duplicate key, so this may run only once per fresh table; each
    /// call site in vInit_qa runs on a newly created table.
    /// </summary>
    static void yAddSubjectHangul()
    {
      TGenus ta = new TGenus(xeSubj.hangul);
      ta.s_Filter = "한글 hwp Files|*.hwp;*.hwpcr";
      ta.s1_Filter = "한글 hwp Files|*.hwp";
      ta.sCrit_Filter = "한글 정답파일 hwpcr Files|*.hwpcr";
      haSubject.Add(xeSubj.hangul , ta);
    }
    /// <summary>
    /// Builds haSubject once unless _bClea forces a rebuild. munser and munserPu get only hangul,
    /// korcham gets access, and the others get hangul and power; every case except munser ends with
    /// excel. Filter strings use the file-dialog "description|pattern;pattern" form. s_Filter
    /// covers submissions plus cr-suffixed answer files, s1_Filter only submissions, and
    /// sCrit_Filter only answer files.
    /// </summary>
    public static void vInit_qa(bool _bClea)
    {
      if(_bClea) haSubject = null;
      if(haSubject != null)return;
      haSubject = new Hashtable();
      
      TGenus ta;

      if(tat.xSupervise == xeSupervise.munser || tat.xSupervise==xeSupervise.munserPu)
      {
        yAddSubjectHangul();
        return;
      }
      if(tat.xSupervise == xeSupervise.prometric)
      {
        ta = new TGenus(xeSubj.wordall);
        ta.sExt_Filter = "doc";
        haSubject.Add(xeSubj.wordall , ta);
        //
        ta = new TGenus(xeSubj.jungUm);
        ta.s_Filter = "훈민정음 gul Files|*.gul;*.gulcr";
        ta.s1_Filter = "훈민정음 gul Files|*.gul";
        ta.sCrit_Filter = "훈민정음";
        ta.sSubj_genus = "훈민정음";
        ta.sExt_Filter = "gul";
        haSubject.Add(xeSubj.jungUm , ta);
        //
        ta = new TGenus(xeSubj.word);
        ta.s_Filter = "워드 docx; doc Files, 정답설정파일|*.docx;*.doc;*.docxcr;*.doccr;*.rtf";
        ta.s1_Filter = "워드 docx; doc Files|*.docx;*.doc;*.rtf";
        ta.sCrit_Filter = "워드 정답파일 docxcr; doccr Files|*.docxcr;*.doccr;";
        haSubject.Add(xeSubj.word , ta);
      }
      // prometric also reaches this test, since the block above is not an else-if. Not being
      // korcham, it adds hangul and power too, giving wordall, jungUm, word, hangul, power and
      // excel.
      if(tat.xSupervise == xeSupervise.korcham)
      {
        ta = new TGenus(xeSubj.access);
        ta.s1_Filter = "액세스 accdb; accdb Files|*.accdb";
        haSubject.Add(xeSubj.access , ta);
      }
      else
      {
        yAddSubjectHangul();

        ta = new TGenus(xeSubj.power);
        ta.s_Filter = "파워포인트 pptx; ppt Files, 정답설정파일|*.pptx;*.ppt;*.pptxcr;*.pptcr";
        ta.s1_Filter = "파워포인트 pptx; ppt Files|*.pptx;*.ppt";
        ta.sCrit_Filter = "파워포인트 정답파일 pptxcr; pptcr Files|*.pptxcr;*.pptcr";
        haSubject.Add(xeSubj.power , ta);
      }

      ta = new TGenus(xeSubj.excel);
      ta.s_Filter = "엑셀 xlsx; xlsm; xls Files, 정답설정파일|*.xlsx;*.xlsm;*.xls;*.xlsxcr;*.xlsmcr;*.xlscr";
      ta.s1_Filter = "엑셀 xlsx; xlsm; xls Files|*.xlsx;*.xlsm;*.xls";
      ta.sCrit_Filter = "엑셀 정답파일 xlsxcr; xlsmcr; xlscr Files|*.xlsxcr;*.xlsmcr;*.xlscr";
      haSubject.Add(xeSubj.excel , ta);
    }
    /// <summary>
    /// Returns null when the file cannot be opened, is empty, or fails to deserialize. The payload
    /// is read only when the leading string equals sVersio. A readable file with another version,
    /// or with a null payload, is deleted. A deserialization error returns null without deleting
    /// the file.
    /// </summary>
    public static object LoadObject(string _s)
    {
      Stream stream = null;
      try
      {
      stream = new FileStream(_s, FileMode.Open, FileAccess.Read, FileShare.Read);
      }
      catch
      {
        return null;
      }

      if(stream.Length < 1)
      {
        stream.Close();
        return null;
      }
      object ob = null;
      try
      {
      IFormatter f = new BinaryFormatter();
      string st = (string) f.Deserialize(stream);
      if(st == sVersio) ob = f.Deserialize(stream);
      }
      catch
      {
        return null;
      }

      stream.Close();

      if(ob == null)File.Delete(_s);
      return ob;
    }
    /// <summary>
    /// Writes sVersio and then the object, replacing any existing file. Exceptions from the file or
    /// the formatter propagate, so true is the only value ever returned.
    /// </summary>
    public static bool SaveObject(object _ob, string _s)
    {

      Stream stream = new FileStream(_s, FileMode.Create, FileAccess.Write, FileShare.None);
      var  binaryFormatter = new BinaryFormatter();
      binaryFormatter.Serialize(stream, sVersio);
      binaryFormatter.Serialize(stream, _ob);
      stream.Close();
      return true;
    }
    /// <summary>
    /// Parses only the leading digit run: "12ab" gives 12, "ab12" gives 0, and null or "" gives 0.
    /// A run too long for int, such as "99999999999", makes int.Parse throw OverflowException.
    /// </summary>
    public static int gnInt(string _s)
    {
      if(_s == null) return 0;
      string s = "";
      foreach(char c in _s) 
      {
        if(c < '0' || c > '9')break;
        s+= c;
      }
      if(s.Length < 1) return 0;

      return int.Parse(s);
    }
    /// <summary>
    /// Settings for the current subject tat.xSubj. It is null before vInit_qa runs or when that
    /// subject has no entry, because the Hashtable indexer returns null for a missing key.
    /// </summary>
    public static TGenus kgGenus//get
    {
      get
      {
        if(haSubject == null) return null;
        return (TGenus)haSubject[tat.xSubj];
      }
    }
    /// <summary>
    /// With _bCrit the key is xeSubj.mix, otherwise the current subject. If that key has an entry,
    /// its filter is returned. If not, every entry's filter is joined with '|', which keeps the
    /// multi-choice dialog format. An empty table gives null, and an uninitialised one throws.
    /// </summary>
    public static string gsFilter(bool _bCrit)//Qaa
    {

      if(haSubject.Count < 1)return null;
      xeSubj xe=xeSubj.mix;
      if(!_bCrit)xe = tat.xSubj;
      TGenus ta = (TGenus) haSubject[xe];
      if(ta != null)  return ta.gs_Filter(_bCrit);

      string sa = null;
      foreach(TGenus taa in haSubject.Values)
      {
        if(sa == null) sa = taa.gs_Filter(_bCrit);
        else sa = sa+"|" +taa.gs_Filter(_bCrit);
        
      }
      return sa;
    }
    /// <summary>
    /// The first element of the CArray is the fill type. It is followed by the texture, by the
    /// gradient style and two colours, by the pattern, or by the fore colour. Returns null for an
    /// invisible fill, a fill whose visibility cannot be read, or a mixed fill type. For a texture
    /// it stores the preset, "Texture" when the preset is mixed, or "Textured" when reading it
    /// throws.
    /// </summary>
    public static CArray gcaFillChart(Excel.ChartFillFormat _fi)
    {
      try
      {
      if(_fi.Visible != Microsoft.Office.Core.MsoTriState.msoTrue) return null;
      }
      catch
      {
        return null;
      }
      Microsoft.Office.Core.MsoFillType xe = _fi.Type;
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillMixed) return null;
      CArray ca = new CArray();
      ca.yAdd_carray(xe);
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillTextured)
      {
        try
        {
        if(_fi.PresetTexture == Microsoft.Office.Core.MsoPresetTexture.msoPresetTextureMixed )
        {
          ca.yAdd_carray("Texture");
          return ca;
        }
        ca.yAdd_carray(_fi.PresetTexture);
        }
        catch
        {
          ca.yAdd_carray("Textured");
        }
        return ca;
      }
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillGradient)
      {
        ca.yAdd_carray(_fi.GradientStyle);
        ca.yAdd_carray(tatf.gColor(_fi.ForeColor.RGB));
        ca.yAdd_carray(tatf.gColor(_fi.BackColor.RGB));
        return ca;
      }
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillPatterned)
      {
        ca.yAdd_carray(_fi.Pattern);
        return ca;
      }
      ca.yAdd_carray(tatf.gColor(_fi.ForeColor.RGB));
      return ca;
    }
    /// <summary>
    /// Same layout as the Excel overload, except that a mixed fill type is not filtered out here.
    /// It is recorded and then falls through to the fore-colour case.
    /// </summary>
    public static CArray gcaFillChart(PowerPoint.ChartFillFormat _fi)
    {
      CArray ca = new CArray();
      try
      {
      if(_fi.Visible != Microsoft.Office.Core.MsoTriState.msoTrue) return null;
      }
      catch
      {
        return null;
      }
      Microsoft.Office.Core.MsoFillType xe = _fi.Type;
      ca.yAdd_carray(xe);
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillTextured)
      {
        try
        {
        if(_fi.PresetTexture == Microsoft.Office.Core.MsoPresetTexture.msoPresetTextureMixed )
        {
          ca.yAdd_carray("Texture");
          return ca;
        }
        ca.yAdd_carray(_fi.PresetTexture);
        }
        catch
        {
          ca.yAdd_carray("Textured");
        }
        return ca;
      }
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillGradient)
      {
        ca.yAdd_carray(_fi.GradientStyle);
        ca.yAdd_carray(tatf.gColor(_fi.ForeColor.RGB));
        ca.yAdd_carray(tatf.gColor(_fi.BackColor.RGB));
        return ca;
      }
      if(xe == Microsoft.Office.Core.MsoFillType.msoFillPatterned)
      {
        ca.yAdd_carray(_fi.Pattern);
        return ca;
      }
      ca.yAdd_carray(tatf.gColor(_fi.ForeColor.RGB));
      return ca;
    }

    /// <summary>
    /// Null-safe ToString: null stays null instead of throwing.
    /// </summary>
    public static string gString(object _ob)//Qaa
    {
      if(_ob == null)return null;
      return _ob.ToString();
    }
  }
  #region QFath
  public class QFath : ArrayList
  {
    URule rule_qfath;
    public QFath(URule _rule)
    {
    }

    public void yAdd_qfath(object _ob)
    {
       
    }

  }
  #endregion
  #region QLineTabl
  /// <summary>
  /// Collects one value per position, in order, and condenses them into s_lineTabl.
  /// </summary>
  [System.Serializable]
  public class QLineTabl : ArrayList
  {
    //---------------
    public string s_lineTabl;
    public string sName_lineta;
    System.Collections.BitArray egg_lineTabl = new System.Collections.BitArray(16);
    public QLineTabl(string _s)
    {
      sName_lineta = _s;
    }
    public bool kb_hasValue_lineTa{
      get{return egg_lineTabl[0];}
      set{egg_lineTabl[0] = value;}}
    public bool kb_hasNullValue{
      get{return egg_lineTabl[1];}
      set{egg_lineTabl[1] = value;}}
    public bool kb_Vert_lineTa{
      get{return egg_lineTabl[2];}
      set{egg_lineTabl[2] = value;}}   

    /// <summary>
    /// Bits 0 and 1 record whether any non-null or any null value was added, and s0_lineTalb reads
    /// both.
    /// </summary>
    public void yAdd_lineTa(object _ob)
    {
      if(_ob == null ) kb_hasNullValue = true;
      else kb_hasValue_lineTa = true;
      Add(_ob);
    }
    /// <summary>
    /// Runs only when some value is non-null. Without nulls it uses just the first item. With nulls
    /// it takes the first non-null value and records the 1-based positions of entries equal to it.
    /// For [null, "A", "A", "B"] that gives "A-" plus positions 2 and 3 as CArray prints them, and
    /// "B" is not recorded. The name and a colon are then prefixed.
    /// </summary>
    public void s0_lineTalb()
    {
      if(!kb_hasValue_lineTa) return;
      if(kb_hasNullValue)
      {
        object ob = null;
        CArray ca = new CArray();
        int n=0;
        foreach(object o in this)
        {
          n++;
          if(o == null) continue;
          if(ob == null) ob = o;
          if(object.Equals(ob, o)) ca.yAdd_carray(n);
        }
        s_lineTabl = ob.ToString()+"-"+ca.ToString();
      }
      else s_lineTabl = this[0].ToString();

      s_lineTabl = sName_lineta +":"+s_lineTabl;
    }
    /// <summary>
    /// Null until s0_lineTalb has run on a list with at least one non-null value.
    /// </summary>
    public override string ToString()
    {
      return s_lineTabl;
    }

  }
  #endregion
}//namespace
