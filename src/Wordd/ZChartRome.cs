/*
 * Collects a chart's type, legend flag, anchor start and size from a Word inline shape, a floating
 * shape or a Graph chart. drin_zchart then publishes these as a chart division followed by three
 * sister entries.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
[Serializable]
public class ZChartRome {

public short nStart_zchart;
public float fWidth_zchart;

public object oType_zchart;
public object oLegend_zchart;
public object oSize_zchart;

/// <summary>
/// An inline shape is read without touching its anchor, so nStart_zchart keeps whatever value it
/// held before.
/// </summary>
public void eat2007_zchart(Word.InlineShape _sh) {
    eat2007(_sh.Chart);
    // 2012.06.02.
    oSize_zchart= tatf.gsSizeTetragon(tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height));
    } // public void eat2007_zchart(Word.InlineShape _sh)

public void eat2007_zchart(Word.Shape _sh) {
    nStart_zchart= (short)_sh.Anchor.Start;
    eat2007(_sh.Chart);
    // 2012.06.02.
    oSize_zchart= tatf.gsSizeTetragon(tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height));
    } // public void eat2007_zchart(Word.Shape _sh)

// 표 작성에서 공동으로 사용한다. nStart_zchart는 Word.Shape에서만 얻는다.
void eat2007(Word.Chart _ch) {
    oType_zchart= _ch.ChartType;
    oLegend_zchart= _ch.HasLegend; 
    } // void eat2007(Word.Chart _ch)

public bool eat_zchartRome(Microsoft.Office.Interop.Graph.Chart _ch) {
    oType_zchart= _ch.ChartType;
    oLegend_zchart= _ch.HasLegend; 
    return true;
    } // public bool eat_zchartRome(Microsoft.Office.Interop.Graph.Chart _ch)

/// <summary>
/// Reads no chart object: type and legend get the fixed text "at", and the raw shape width is also
/// stored in fWidth_zchart.
/// </summary>
public void eatJung_zchart(Word.Shape _sh) {
    nStart_zchart= (short)_sh.Anchor.Start;
    oType_zchart= "at";
    oLegend_zchart= "at";
    fWidth_zchart= _sh.Width; 
    // 2012.06.02.
    oSize_zchart= tatf.gsSizeTetragon(tatf.gnMeter(_sh.Width), tatf.gnMeter(_sh.Height));
    } // public void eatJung_zchart(Word.Shape _sh)

public void drin_zchart() {
    TDivi divi= VLand.bob.ggDivi(2, 2, 4, "차트 작성"); 
    divi.knQuota= 8;
    divi.kkbMan_divi= true;
    divi.ko_divi= "Ok";

    // Each ggmSister call returns the new sibling, so the entries come in the order type, legend,
    // size.
    divi= divi.ggmSister("차트 종류");
    divi.knQuota= 3;
    divi.ko_divi= oType_zchart;

    divi= divi.ggmSister("범례");
    divi.knQuota= 3;
    divi.ko_divi= oLegend_zchart;

    divi= divi.ggmSister("차트 크기");
    divi.knQuota= 3;
	divi.ko_divi= oSize_zchart;

    } // public void drin_zchart()

} // public class ZChartRome
} // namespace EF.Wordd
