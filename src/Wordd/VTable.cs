/*
 * Reads a Word table into a tree of divisions. Eat_table and EatLea_table walk every 1-based cell
 * position, store readable cells in aaCell and the row list, and record positions whose Cell()
 * call throws as merged cells. Both methods then call cookColo_table and eatBorder_table, which
 * read the Word cells held in tat.aaxCell. Those calls must therefore come after that matrix is
 * filled and before it is set back to null. The results go into list fields and are published
 * under fixed numeric paths: the 2,1 branch for Eat_table and the 3,2 branch for EatLea_table.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
[Serializable]
public class VTable: WELTERIX.VTable {
public string sText_table;
public string sLineCoat;
/// <summary>
/// The Word table is excluded from serialization, so only the extracted strings and lists are kept.
/// </summary>
[NonSerialized] Word.Table table_table;
CArray caColoText= new CArray(true);
CArray caColoBack= new CArray(true);
CArray caAlignme= new CArray(true);
CArray caDiagonal= new CArray();
/// <summary>
/// Horizontal holds one style per top border of a cell below the first row; vertical starts with
/// the table's inside vertical style.
/// </summary>
public CArray carLineHorizo= new CArray(true, false);
public CArray carLineVertic= new CArray(true, false);

[NonSerialized] System.Windows.Forms.Timer timer_table= new System.Windows.Forms.Timer();
public ZMerge merge_table= new ZMerge();

public VTable() { }



/// <summary>
/// Requires tat.aaxCell to hold the Word cells; merged positions are null there and are skipped.
/// Columns form the outer loop, so horizontal entries come column by column. Row 0 is skipped
/// because its top edge is the table's outer edge. A Double top border at jRow 2 is stored as
/// "Double:2행", which uses the 0-based row number.
/// </summary>
public void eatBorder_table(Word.Table _ta) {
string s= Qa.gsLineStyle(_ta.Borders[Word.WdBorderType.wdBorderVertical].LineStyle); 
carLineVertic.yAdd_carray(s);


for (int jDef= 0; jDef< nLenCol_table; ++jDef)
    for (int jRow= 1; jRow< nLenRow_table; ++jRow) {   
        Word.Cell cells= (Word.Cell)tat.aaxCell.GetValue(jRow, jDef);
        
        if (cells == null ) continue;

        s= Qa.gsLineStyle(cells.Borders[Word.WdBorderType.wdBorderTop].LineStyle);
        if (s == "Double" ) s+= ":"+ jRow+ "행";
        carLineHorizo.yAdd_carray(s); 

        }

// Eat_table compares this outside border style with "Solid" to decide which line list to report.
sLineCoat= Qa.gsLineStyle(_ta.Borders.OutsideLineStyle); 

}

/// <summary>
/// Has two modes, chosen by kb_eatStud_root. When it is false, the destination list is cleared and
/// rebuilt from each cell whose font colour index is neither black nor 0, and the colours and
/// alignment of those cells are recorded. When it is true, the existing list picks the cells: a
/// cell is recorded when its ToString text occurs anywhere in sDest_divi.
/// </summary>
void cookColo_table(TDivi divi0) {
bool kbStud= WELTERIX.VLand.bob.kb_eatStud_root;
if (! kbStud)
    divi0.sDest_divi= "";

for (int jRow= 0; jRow< nLenRow_table; ++jRow) {
    VRow row= (VRow)qRow[jRow];

    for (int jDef= 0; jDef< nLenCol_table; ++jDef) {

        VCell celx= (VCell)aaCell.GetValue(jRow, jDef);
        if (celx == null )
                continue;

        // 셀의 내부색과 글자색
        Word.Cell cell= (Word.Cell)tat.aaxCell.GetValue(jRow, jDef);

        if (kbStud) {
            if (divi0.sDest_divi != null)
             if (divi0.sDest_divi.IndexOf(celx.ToString() ) >= 0 ) {
                caColoText.yAdd_carray(Qa.gsFontColor(cell.Range)); 
                caColoBack.yAdd_carray(Qa.gsColor_qa(cell.Shading.BackgroundPatternColorIndex)); 
                caAlignme.yAdd_carray(cell.Range.ParagraphFormat.Alignment.ToString() ); 
                }
            } // if (kbStud)
         else {
                Word.WdColorIndex index= cell.Range.Font.ColorIndex;
                if (index != Word.WdColorIndex.wdBlack  &&  (int)index != 0) {
                    divi0.sDest_divi+= celx.ToString()+ ", "; 
                    caColoText.yAdd_carray(Qa.gsFontColor(cell.Range)); 
                    Word.WdColorIndex aa= cell.Shading.BackgroundPatternColorIndex;
                    caColoBack.yAdd_carray(Qa.gsColor_qa(aa)); 
                    caAlignme.yAdd_carray(cell.Range.ParagraphFormat.Alignment.ToString() ); 
                    }
            } // if (kbStud) 

        // 대각선
        string sDia= null; 
        if (cell.Borders[Word.WdBorderType.wdBorderDiagonalUp].Visible )
            sDia+= "/";

        if (cell.Borders[Word.WdBorderType.wdBorderDiagonalDown].Visible )
            sDia+= "\\";

        if (sDia != null )
            sDia= sDia+ "행:"+ (jRow+ 1).ToString()+ ", 열:"+ (jDef+ 1).ToString();
        if (sDia != null )
            caDiagonal.yAdd_carray(sDia);

        } // for (int jDef= 0; jDef< nLenCol_table; ++jDef)
    } // for (int jRow= 0; jRow< nLenRow_table; ++jRow)
}



/// <summary>
/// Always returns true. A merged cell is found when Cell() throws: the exception is swallowed, the
/// 1-based position goes to merge_table, and the matrix slot stays null. The lists and merge_table
/// are never cleared here, so a second call on the same instance appends to them.
/// </summary>
public bool Eat_table(Word.Table _ta, VLand _land) {
table_table= _ta;
nLenRow_table= _ta.Rows.Count; 
nLenCol_table= _ta.Columns.Count; 

VLand.bob.ggDivi(2, 1, "표1 작성");
TDivi di= VLand.bob.ggDivi(2, 1, 0, "표 작성");
di.knQuota= 8;
string s= "행:"+ nLenRow_table.ToString()+ ", 열:"+ nLenCol_table.ToString();
di.ko_divi= s;

VLand.bob.ggDivi(2, 1, 1, "표 전체 글자서식").knQuota= 4;
di= VLand.bob.ggDivi(2, 1, 1, 0, "글자체");
di.ko_divi= Qa.gsFontName(table_table.Range);

di= VLand.bob.ggDivi(2, 1, 1, 1, "글자크기");
di.ko_divi= Qa.goFontSize(table_table.Range);

// 셀의 순번으로 각 행의 매트릭스를 만든다.
tat.aaxCell= Array.CreateInstance(typeof(Word.Cell), nLenRow_table, nLenCol_table);
aaCell= Array.CreateInstance(typeof(VCell), nLenRow_table, nLenCol_table);

int jRow, jDef;
for (jRow= 0; jRow< nLenRow_table; ++jRow) {

    VRow vRow= new VRow();

    for (jDef= 0; jDef< nLenCol_table; ++jDef) {	
        // 합치기한 셀은 Cell() 했을 때 오류
        Word.Cell cel= null; 
        try {
            cel= _ta.Cell(jRow+ 1, jDef+ 1);
            }
        catch { }

        VCell zCell= null;
        if (cel != null ) {
            // 합치지 않은 셀을 제원에 기록한다.
            zCell= new VCell();
            zCell.Eat_cell(cel);
            zCell.nCol_cell= jDef;
            zCell.nRow_cell= jRow;
            vRow.qCell.Add(zCell);

            // 스텐 객체에 보존한다.
            tat.aaxCell.SetValue(cel, jRow, jDef);

            }
         else
            // 합쳐진 셀을 기록한다.
            merge_table.Add_merge(jRow+ 1, jDef+ 1);

        // 셀의 인덱스로 쓰기위해 aaCell 행렬에 보존해 두면, 번번이 Cell()을 호출하지 않아도 된다.
        aaCell.SetValue(zCell, jRow, jDef);
        } // for (jDef= 0; jDef< nLenCol_table; ++jDef)

    qRow.Add(vRow);
    } // for (jRow= 0; jRow< nLenRow_table; ++jRow)

di= VLand.bob.ggDivi(2, 1, 2, "셀 합치기");
di.knQuota= 6;
di.eAbnor= TDivi.eAbnorma.arrayMatc;

// Each stored merge becomes one numbered child under 2,1,2, in the order merge_table kept it.
int cc= merge_table.raCell_merge.Count;
for (int jj= 0; jj< cc; ++jj) {
    TCell minCell= (TCell)merge_table.raCell_merge[jj];

    VLand.bob.Gdivi(2, 1, 2, jj).ko_divi= minCell.ToString();
    } // for (int jj= 0; jj< cc; ++jj)

TDivi divi0= VLand.bob.ggDivi(2, 1, 3, "셀 내부 지정");
divi0.knQuota= 6;
cookColo_table(divi0);

// 셀 경계선
eatBorder_table(_ta);

di= VLand.bob.ggDivi(2, 1, 3, 0, "글자색");
di.ko_divi= caColoText;

di= VLand.bob.ggDivi(2, 1, 3, 1, "내부색");
di.ko_divi= caColoBack;

di= VLand.bob.ggDivi(2, 1, 3, 2, "정렬");
di.ko_divi= caAlignme;

di= VLand.bob.ggDivi(2, 1, 4, "대각선");
di.knQuota= 6;
di.ko_divi= caDiagonal;

di= VLand.bob.ggDivi(2, 1, 5, "선");
di.knQuota= 10;
di= VLand.bob.ggDivi(2, 1, 5, 0, "세로선");
di.kb_Man_divi= true;
di.ko_divi= carLineVertic;

// If the outside border is not Solid, that style is reported in place of the horizontal line list.
if (sLineCoat != "Solid" ) {
    TDivi divi= VLand.bob.ggDivi(2, 1, 5, 1, "테두리 선");
    divi.kb_Man_divi= true;
    divi.ko_divi= sLineCoat; 
    }
 else {
    TDivi divi= VLand.bob.ggDivi(2, 1, 5, 1, "가로선");
    divi.kb_Man_divi= true;
    divi.ko_divi= carLineHorizo; 
    }

// The text is read only once per instance; the \a end-of-cell marks in Word's range text are
// removed.
if (sText_table == null ) {
    sText_table= _ta.Range.Text;
    sText_table= sText_table.Replace("\a", "");  
    }

di= VLand.bob.ggDivi(2, 1, 6, "내용 입력");
di.knQuota= 15;
di.nScript= 1;
di.ko_divi= sText_table;

di= di.ggmSister("캡션");
di.knQuota= 5;

// The caption entry gets a value only when the land has a first caption paragraph.
if (_land.vmegazi.pauCaption0 != null ) 
    di.ko_divi= _land.vmegazi.pauCaption0.s_paul;

// Drops the matrix of Word cells after both readers have used it.
tat.aaxCell= null;
return true;
}



/// <summary>
/// Mirrors Eat_table under the 3,2 branch, with no return value and no caption entry. The merge
/// list is published as one comma-separated string, and all three line entries are written whatever
/// sLineCoat holds.
/// </summary>
public void EatLea_table(Word.Table _ta) {
nLenRow_table= _ta.Rows.Count; 
nLenCol_table= _ta.Columns.Count; 

TDivi divi;
TDivi divi0; 

divi= VLand.bob.ggDivi(3, 2, 0, "표 작성"); 
divi.knQuota= 12;
string s= "행:"+ nLenRow_table.ToString()+ ", 열:"+ nLenCol_table.ToString();
divi.ko_divi= s;

VLand.bob.ggDivi(3, 2, 1, "표 전체 글자서식");
divi= VLand.bob.ggDivi(3, 2, 1, 0, "글자체");
divi.knQuota= 2;
divi.ko_divi= _ta.Range.Font.Name;

divi= VLand.bob.ggDivi(3, 2, 1, 1, "글자크기");
divi.knQuota= 2;
divi.eAbnor= TDivi.eAbnorma.fontSize;
divi.ko_divi= _ta.Range.Font.Size;

// 셀의 순번으로 각 행의 매트릭스를 만든다.
tat.aaxCell= Array.CreateInstance(typeof(Word.Cell), nLenRow_table, nLenCol_table);
aaCell= Array.CreateInstance(typeof(VCell), nLenRow_table, nLenCol_table);

int jRow, jDef;
for (jRow= 0; jRow< nLenRow_table; ++jRow) {
    VRow vRow= new VRow();

    for (jDef= 0; jDef< nLenCol_table; ++jDef) {	
        // 합치기한 셀은 Cell() 했을 때 오류
        Word.Cell cel= null; 
        try {
            cel= _ta.Cell(jRow+ 1, jDef+ 1);
            }
        catch { }

        VCell zCell= null;
        if (cel != null ) {
            // 합치지 않은 셀을 제원에 기록한다.
            zCell= new VCell();
            zCell.Eat_cell(cel);
            zCell.nCol_cell= jDef;
            zCell.nRow_cell= jRow;
            vRow.qCell.Add(zCell);

            // 스텐 객체에 보존한다.
            tat.aaxCell.SetValue(cel, jRow, jDef);

            }
         else
            // 합쳐진 셀을 기록한다.
            merge_table.Add_merge(jRow+ 1, jDef+ 1);

        // 셀의 인덱스로 쓰기위해 aaCell 행렬에 보존해 두면, 번번이 Cell()을 호출하지 않아도 된다.
        aaCell.SetValue(zCell, jRow, jDef);

        } // for (jDef= 0; jDef< nLenCol_table; ++jDef)

    qRow.Add(vRow);
    } // for (jRow= 0; jRow< nLenRow_table; ++jRow)

divi= VLand.bob.ggDivi(3, 2, 2, "셀 합치기"); 
divi.knQuota= 8;
divi.ko_divi= merge_table.ToString();

// 셀의 내부색과 글자색

divi0= VLand.bob.ggDivi(3, 2, 3, "셀 내부 지정");
cookColo_table(divi0);

// 셀 경계선
eatBorder_table(_ta);

divi= VLand.bob.ggDivi(3, 2, 3, 0, "글자색");
divi.knQuota= 2;
divi.ko_divi= caColoText;

divi= VLand.bob.ggDivi(3, 2, 3, 1, "내부색");
divi.knQuota= 2;
divi.ko_divi= caColoBack;

divi= VLand.bob.ggDivi(3, 2, 3, 2, "정렬");
divi.knQuota= 2;
divi.ko_divi= caAlignme;

divi= VLand.bob.ggDivi(3, 2, 4, "대각선");
divi.knQuota= 6;
divi.ko_divi= caDiagonal;

divi= VLand.bob.ggDivi(3, 2, 5, "선"); 
divi.knQuota= 4; 
divi.kkbMan_divi= true;
divi= VLand.bob.ggDivi(3, 2, 5, 0, "세로선"); 
divi.knQuota= 0; 
divi.kb_Man_divi= true;
divi.ko_divi= carLineVertic;
divi= VLand.bob.ggDivi(3, 2, 5, 1, "테두리 선"); 
divi.kb_Man_divi= true;
divi.ko_divi= sLineCoat;
divi= VLand.bob.ggDivi(3, 2, 5, 2, "가로선"); 
divi.kb_Man_divi= true;
divi.ko_divi= carLineHorizo;

divi= VLand.bob.ggDivi(3, 2, 6, "내용 입력");
divi.knQuota= 20;
divi.nScript= 1;
if (sText_table == null ) {
    sText_table= _ta.Range.Text;
    sText_table= sText_table.Replace("\a", "");  
    }
divi.ko_divi= sText_table;

tat.aaxCell= null;
} // public void EatLea_table(Word.Table _ta)

} // public class VTable: EF.VTable
} // namespace EF.Wordd
