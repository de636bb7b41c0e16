/*
 * Reads a header or footer range into a VPaul. When that text is null, it returns false and adds
 * no division. Otherwise it records where the text sits (header or footer, plus alignment), the
 * text itself, and, in eat_znameCandi only, its font name and size. eatLea_znameCandi writes the
 * same location and text under the 1,1 path instead of 0,1.
 */
using System;
using System.Collections; // ArrayList
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
[Serializable]
public class ZNameCandi {

public bool eat_znameCandi(Word.HeaderFooter _he, bool _bFooter) {
    VPaul paul= new VPaul(_he.Range);
    if (paul.s_paul == null )
        return false;

    VLand.bob.ggDivi(0, 1, "응시자명 입력");
    TDivi divi= VLand.bob.ggDivi(0, 1, 0, "머리글/바닥글 위치");
    divi.knQuota= 4;
    string s;
    if (_bFooter)
        s= "바닥글";
     else
        s= "머리글";

    // Alignment arrives boxed as an object, so it is unboxed to int for the check. The value
    // 9999999 is replaced with right alignment before it is printed.
    object ob= _he.Range.ParagraphFormat.Alignment;
    if ((int)ob == 9999999 ) // os 한글 2004에서
        ob= Word.WdParagraphAlignment.wdAlignParagraphRight;

    // The enum name is appended; a right-aligned footer gives "바닥글, wdAlignParagraphRight".
    s+= ", "+ ob.ToString(); 
    divi.ko_divi= s;

    divi= VLand.bob.ggDivi(0, 1, 1, "응시자명 입력");
    divi.eAbnor= TDivi.eAbnorma.nameStudent;
    divi.knQuota= 4;
    divi.ko_divi= paul.s_paul;

    divi= VLand.bob.ggDivi(0, 1, 2, "글자서식");
    divi.knQuota= 4;
    divi= VLand.bob.ggDivi(0, 1, 2, 0, "글자체");
    divi.ko_divi= paul.sFontName;

    divi= VLand.bob.ggDivi(0, 1, 2, 1, "글자크기");
    divi.ko_divi= paul.oFontSize;

    return true;
    } // public bool eat_znameCandi(Word.HeaderFooter _he, bool _bFooter)

public bool eatLea_znameCandi(Word.HeaderFooter _he, bool _bFooter) {
    VPaul paul= new VPaul(_he.Range);
    if (paul.s_paul == null )
        return false;

    TDivi divi= VLand.bob.ggDivi(1, 1, 0, "머리글/바닥글 위치");
    divi.knQuota= 14;
    string s;
    if (_bFooter)
        s= "바닥글";
     else
        s= "머리글";

    // Same alignment handling as in eat_znameCandi.
    object ob= _he.Range.ParagraphFormat.Alignment;
    if ((int)ob == 9999999 ) // os 한글 2004에서
        ob= Word.WdParagraphAlignment.wdAlignParagraphRight;

    s+= ", "+ ob.ToString(); 
    divi.ko_divi= s;

    divi= VLand.bob.ggDivi(1, 1, 1, "응시자명 입력");
    divi.eAbnor= TDivi.eAbnorma.nameStudent;
    divi.knQuota= 4;
    divi.ko_divi= paul.s_paul;
    return true;
    } // public bool eatLea_znameCandi(Word.HeaderFooter _he, bool _bFooter) {

} // public class ZNameCandi
} // namespace EF.Wordd
