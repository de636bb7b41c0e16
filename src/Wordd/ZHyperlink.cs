/*
 * Reads one Word hyperlink's display text and target. If the link begins at or beyond the land's
 * page-two position, it appends a note to that land. rin_zhyperlink publishes both values under
 * the 1,6 branch.
 */
using System;
using System.Collections; // ArrayList
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
[Serializable]
public class ZHyperlink {

public VLand land_zhyperlink;
public string s_zhyperlink;
public string sUrl_zhyperlink;


public void eat_zhyperlink(Word.Hyperlink _hy) {

    // 2012.08.20.
    try {
        int i= _hy.Range.Start;
        // The page check runs only when nRangePage2 is positive; any exception, such as a missing
        // land, is swallowed.
        if (land_zhyperlink.nRangePage2 > 0 ) 
        if (i >= land_zhyperlink.nRangePage2) 
            land_zhyperlink.sPageBreak2+= "하이퍼링크가 2페이지에 있다., ";
        }
     catch { }

    // Word.TextToDisplay 2010에서 추가. 그림에 하이퍼 링크. 
    try {
        s_zhyperlink= _hy.TextToDisplay;
        }
     catch { }

    // An empty Address means the link points inside the document, so SubAddress is used instead.
    sUrl_zhyperlink= _hy.Address;
    if (sUrl_zhyperlink.Length < 1 )
        sUrl_zhyperlink= _hy.SubAddress;
    } // public void eat_zhyperlink(Word.Hyperlink _hy)


public void rin_zhyperlink() {
    VLand.bob.ggDivi(1, 6, "하이퍼링크 작성");

    TDivi divi= VLand.bob.ggDivi(1, 6, 0, "문자열 입력(하이퍼링크)");
    divi.knQuota= 5;
    divi.nScript= 1; 
    divi.ko_divi= s_zhyperlink;

    divi= VLand.bob.ggDivi(1, 6, 1, "하이퍼링크 지정");
    divi.eAbnor= TDivi.eAbnorma.wwwUrl;
    divi.knQuota= 15;
    divi.ko_divi= sUrl_zhyperlink;
    } // public void rin_zhyperlink()

} // public class ZHyperlink
} // namespace EF.Wordd
