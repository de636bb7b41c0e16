using System;
using System.Collections; // ArrayList

namespace WELTERIX.Wordd {
/// <summary>
/// Keeps one entry per merged region of a table, given by its first cell.
/// </summary>
[Serializable]
public class ZMerge {

public ArrayList raCell_merge= new ArrayList();

/// <summary>
/// Positions arrive row by row, left to right, so the first covered cell of a region is stored
/// first and neighbours after it join that entry.
/// </summary>
public void Add_merge(int _nRow, int _nCol) {

    TCell minCell= new TCell(_nRow, _nCol);

    // 위에나 옆에 합치기가 있으면 여기 합치기는 무시한다.
    TCell minCell0= null;
    foreach (TCell rith in raCell_merge) {
        if (minCell.gbAjacent(rith)) {
            minCell0= rith;
            break;
            }
        }

    if (minCell0 == null ) 
        // ==null 인 경우 minCell.gbAjacent가 false이고
        // 모든 TCell.gbAjacent(minCell)도 false이다.
        raCell_merge.Add(minCell);

    } // public void Add_merge(int _nRow, int _nCol)

public override string ToString() {
    // Stays null when there are no merges; each entry otherwise ends in ", ".
    string s= null;
    foreach (TCell cell in raCell_merge) 
        s+= cell.ToString()+ ", ";

    return s;
    } // public override string ToString()

} // public class ZMerge
} // namespace EF.Wordd
