/*
 * Gathers a run of paragraphs into one Word range and a script list. Either eat_zparag is called
 * per paragraph or eatTude_zpagra copies another instance. Afterwards eat9_zparag or
 * eatLeader9_zparag takes the range text, removes footnote marks, trims it, runs the ideograph
 * scan, and publishes text, font and paragraph settings. Both readers set nStep_zparag to 1 when
 * they finish.
 */
using System;
using System.Collections;// ArrayList
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {

[Serializable]
public class ZParagMain {
public QScri qscri_zparag= new QScri();
public int nStep_zparag;
	
public VPaul paul_zparag;
UScriIdeo scriIdeo= new UScriIdeo();

[NonSerialized] Word.Range range_zparag;

/// <summary>
/// Returns early on a null source or an empty list after cook_qscri. Otherwise the range runs from
/// the start of the first script's paragraph to the end of the last one.
/// </summary>
public void eatTude_zpagra(ZParagMain _mRit, Word.Document _doc) {
if (_mRit == null )
    return;

// 2011.12.23.
qscri_zparag.cook_qscri(_mRit.qscri_zparag); 
int cc= qscri_zparag.Count;
if (cc < 1)
    return;

UScri pdxz= (UScri)qscri_zparag[0];
UScri ldxz= (UScri)qscri_zparag[cc- 1];

VPaul pau= (VPaul)pdxz.paul_scri;
VPaul lau= (VPaul)ldxz.paul_scri;
object oPd= pau.range_paul.Start;
object oLd= lau.range_paul.End;
range_zparag= _doc.Range(ref oPd, ref oLd);

} // public void eatTude_zpagra(ZParagMain _mRit, Word.Document _doc)

/// <summary>
/// Skips an answer-code paragraph when _bCodeChara is set. The first accepted paragraph sets the
/// range; later ones only move its end. For example, 100–150 followed by 160–200 gives 100–200, gap
/// included.
/// </summary>
public bool eat_zparag(VPaul _pa, Word.Document _doc, bool _bCodeChara) { 
Word.Range ran= _pa.range_paul;

// 답항목(제시글 내부의 답 캐릭터).
if (_bCodeChara && Qa.gbCodeCharac(_pa.s_paul) )
    return false;

if (range_zparag == null )
    range_zparag= ran;
 else {
    object oStart= range_zparag.Start; 
    object oEnd= ran.End;
    range_zparag= _doc.Range(ref oStart, ref oEnd);
    }

qscri_zparag.yAdd_qscri(_pa.scri_paul); 
return true;
} // public bool eat_zparag(VPaul _pa, Word.Document _doc)

/// <summary>
/// The divisions are created before the null checks, so they exist even when this returns false.
/// </summary>
public bool eat9_zparag() { 
VLand land= (VLand)WELTERIX.VLand.land;

VLand.bob.ggDivi(1, 1, "본문 내용 입력"); 
TDivi divi= VLand.bob.ggDivi(1, 1, 0, "내용입력");
divi.knQuota= 30;
divi.nScript= 1;

if (range_zparag == null )
    return false;

paul_zparag= new VPaul();
paul_zparag.s_paul= range_zparag.Text;

if (paul_zparag.s_paul == null ) 
    return false;

int _nStart= range_zparag.Start;

// 본문에 각주기호가 있으면 지운다.
if (! (land is Jung.VLand ) ) {
    System.Collections.ArrayList raFootRange= new System.Collections.ArrayList();
    // foreach에서 index cannot find error시 다음 두 줄 추가한다.
    foreach (int i in land.footNote.soli_footnote.Keys) 
        raFootRange.Insert(0, i);

    foreach (int nRange in raFootRange) {
        string s0= (string)land.footNote.soli_footnote[nRange];
        // The offset is relative to the range. A footnote at 130 in a range starting at 100
        // removes from index 30 for the stored mark's length; a removal that falls outside the
        // text is swallowed.
        int n= nRange- _nStart;
        try {
            paul_zparag.s_paul= paul_zparag.s_paul.Remove(n, s0.Length);
            }
         catch { }
        }
    }

// 개요수준과 별개로 듣기대본(rang.ListFormat.IsNumberingActive), 이메일(bm_start)의 subject, 등에서 사용.
paul_zparag.s0_paul(range_zparag); 

tatf.yTrimStrin(ref paul_zparag.s_paul, true);

((Scri.UScri0)scriIdeo).u0_scri(paul_zparag.s_paul); 
// The flag passed is the inverse of kb_eatStud_root.
scriIdeo.u0eat_scri(! WELTERIX.VLand.bob.kb_eatStud_root);
divi.ko_divi= scriIdeo;

VLand.bob.ggDivi(1, 1, 1, "글자서식").knQuota= 4;
divi= VLand.bob.ggDivi(1, 1, 1, 0, "글자체");
divi.ko_divi= paul_zparag.sFontName;

divi= VLand.bob.ggDivi(1, 1, 1, 1, "글자크기");
divi.ko_divi= paul_zparag.oFontSize;

divi= VLand.bob.ggDivi(1, 1, 2, "첫줄 들여쓰기");
divi.knQuota= 3;
divi.ko_divi= range_zparag.ParagraphFormat.FirstLineIndent;

divi= VLand.bob.ggDivi(1, 1, 3, "줄 간격");
divi.knQuota= 3;
divi.ko_divi= range_zparag.ParagraphFormat.LineSpacing;

divi= VLand.bob.ggDivi(1, 1, 4, "한자변환");
divi.knQuota= 8;
divi.ko_divi= scriIdeo.caIdeograp;

nStep_zparag= 1;
return true;
} // public bool eat9_zparag()

/// <summary>
/// Same steps as eat9_zparag but under the 2,1 branch, with no Jung check, no line-spacing entry,
/// and no division created when the range is null.
/// </summary>
public void eatLeader9_zparag() {
if (range_zparag == null )
    return;

paul_zparag= new VPaul();
paul_zparag.s_paul= range_zparag.Text;
int _nStart= range_zparag.Start;

VLand land= (VLand)WELTERIX.VLand.land;
TDivi divi= VLand.bob.ggDivi(2, 1, 0, "내용입력");
divi.knQuota= 30;
divi.nScript= 1;
System.Collections.ArrayList raFootRange= new System.Collections.ArrayList();
// foreach에서 index cannot find error시 다음 두 줄 추가한다.
foreach (int i in land.footNote.soli_footnote.Keys) 
    raFootRange.Insert(0, i);

foreach (int nRange in raFootRange) {
    string s0= (string)land.footNote.soli_footnote[nRange];
    int n= nRange- _nStart;
    try {
        paul_zparag.s_paul= paul_zparag.s_paul.Remove(n, s0.Length);
        }
     catch { }
    }

paul_zparag.s0_paul(range_zparag); 
tatf.yTrimStrin(ref paul_zparag.s_paul, true);

((Scri.UScri0)scriIdeo).u0_scri(paul_zparag.s_paul); 
scriIdeo.u0eat_scri(! WELTERIX.VLand.bob.kb_eatStud_root);
divi.ko_divi= scriIdeo;

VLand.bob.ggDivi(2, 1, 1, "글자서식");
divi= VLand.bob.ggDivi(2, 1, 1, 0, "글자체");
divi.knQuota= 2;
divi.ko_divi= paul_zparag.sFontName;

divi= VLand.bob.ggDivi(2, 1, 1, 1, "글자크기");
divi.knQuota= 2;
divi.ko_divi= paul_zparag.oFontSize;

divi= VLand.bob.ggDivi(2, 1, 2, "첫줄 들여쓰기");
divi.knQuota= 6;
divi.ko_divi= range_zparag.ParagraphFormat.FirstLineIndent;

divi= VLand.bob.ggDivi(2, 1, 3, "한자변환");
divi.knQuota= 8;
divi.ko_divi= scriIdeo.caIdeograp;

nStep_zparag= 1;

} // public void eatLeader9_zparag() {

} // public class ZParagMain
} // namespace EF.Wordd
