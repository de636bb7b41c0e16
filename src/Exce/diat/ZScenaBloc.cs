/*
 * Parses a worksheet laid out as a scenario summary into trimmed text lists, then attaches those
 * lists under labelled children of a TDivi node. eat_scenab must run first: it copies the used
 * range into a zero-based string grid and fills the four CArray lists. rin_scenab then reads those
 * lists together with divi_scenab and raNameSheet, which this class never assigns itself.
 */
using System;
using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace WELTERIX.Exce.diat
{
    [Serializable]
    public class ZScenaBloc
    {
        public TDivi divi_scenab;
        /// <summary>
        /// Zero-based copy of the used range, the same size as the Value2 array; row 0, the note
        /// row and any rows after it stay null, and blank cells are stored as null.
        /// </summary>
        private string[,] aasCell;

        /// <summary>
        /// Only the entry at index 1 is read, and only when there are at least two entries.
        /// </summary>
        public ArrayList raNameSheet = new ArrayList();

        public CArray caName_scenab = new CArray();
        public CArray caVary_scenab = new CArray();
        public CArray caVaryCell = new CArray();
        public CArray caResult_scenab = new CArray();

        public ZScenaBloc()
        {
            caName_scenab.kb_trimText = true;
            caVary_scenab.kb_trimText = true;
            caVaryCell.kb_trimText = true;
            caResult_scenab.kb_trimText = true;
        }

        public bool eat_scenab(_Worksheet _ws)
        {
            Range ks = _ws.UsedRange;
            int nRowTop = ks.Row;
            int nColumnLeft = ks.Column;

            int nRowBottom = 0;
            int nColumnRight = 0;
            // Value2 is a two-dimensional array only when the used range spans more than one cell;
            // a single cell gives a scalar, which is rejected here.
            object omValue = ks.Value2;
            if (omValue is ICollection)
            {
            }
            else
            {
                return false;
            }

            //상단의 .. 항목은 제외하고 데이터로서는 세로세로가 같은 값인 경우가 있는가?
            //판단이 불가능하므로 그렇다고 치는 겨옵니다.
            object[,] bb = (object[,])(omValue);
            // Excel returns this array with 1-based bounds, so GetLength also gives the last valid
            // index in each dimension.
            nRowBottom = bb.GetLength(0);
            nColumnRight = bb.GetLength(1);

            aasCell = new string[nRowBottom, nColumnRight];



            // Used-range row 1 is skipped, so grid row 0 is never filled.
            for (int ro = 2; ro <= nRowBottom; ro++)
            {
                for (int cn = 1; cn <= nColumnRight; cn++)
                {
                    object sk = bb[ro, cn];
                    string ss = null;
                    if (sk != null)
                    {
                        ss = sk.ToString();
                    }

                    if (cn == 1)
                    {
                        if (ro == 2)
                        {
                            //"시나리오 요약" 글자가 왼쪽 상단에 있는 경우에만 처리합니다.
                            if (ss == null) return false;
                            if (ss.StartsWith("시나리오 요약") == false) return false;
                        }
                        else
                        {
                            if (ss != null && ss.StartsWith("참고:"))
                            {
                                // Breaking before the store leaves the note row empty, and because
                                // ro now equals nRowBottom the outer loop ends; later loops use
                                // nRowBottom as an exclusive zero-based bound, so their last row
                                // is this empty slot.
                                nRowBottom = ro; //바닥까지 계산 마침
                                break;
                            }
                        }
                    }

                    if (ss != null)
                    {
                        ss = ss.Trim();
                        if (ss.Length < 1) ss = null;
                    }
                    aasCell[ro - 1, cn - 1] = ss; //임시screen에 담기

                }
            }



            // Uses the allocated row count, not the possibly shortened nRowBottom.
            if (aasCell.GetLength(0) < 3) return false;
            // Scenario names come from grid row 2, skipping the two label columns 0 and 1.
            for (int cn = 2; cn < nColumnRight; cn++)
            {
                string ss = aasCell[2, cn];
                caName_scenab.yAdd_carray(ss);
            }


            //병합 대상으로 셀 자료수집
            int rr_result = -1;
            // Every non-null column 0 label from grid row 4 up to the result-cells label is kept;
            // without that label parsing fails.
            for (int ro = 4; ro < nRowBottom; ro++)
            {
                string ss = aasCell[ro, 0];
                if (ss != null)
                {
                    if (ss.StartsWith("결과 셀:"))
                    {
                        rr_result = ro;
                        break;
                    }

                    caVary_scenab.yAdd_carray(ss);
                }
            }

            if (rr_result < 0) return false;
            // With fewer than two labels the changing cells are read from column 1, one per row;
            // for example, rr_result = 8 reads grid rows 5 to 7.
            if (caVary_scenab.Count < 2)
            {
                //변경 셀
                for (int ro = 5; ro < rr_result; ro++)
                {
                    string ss = aasCell[ro, 1];
                    caVaryCell.yAdd_carray(ss);
                }
            }


            // Results are flattened row by row: two result rows over columns 2 and 3 add (r1,c2),
            // (r1,c3), (r2,c2), (r2,c3) in that order.
            for (int ro = rr_result + 1; ro < nRowBottom; ro++)
            {
                for (int cn = 2; cn < nColumnRight; cn++)
                {
                    string ss = aasCell[ro, cn];
                    caResult_scenab.yAdd_carray(ss);
                }
            }

            return true;
        }

        /// <summary>
        /// Requires divi_scenab to be set and eat_scenab to have filled the lists.
        /// </summary>
        public void rin_scenab()
        {
            TDivi di = divi_scenab;

            TDivi di_name = di.prow("시나리오 이름");
            di_name.knQuota = 6;
            di_name.ko_divi = caName_scenab;

            TDivi di_chg = di.prow("변경 셀");
            di_chg.knQuota = 8;
            // Uses the same more-than-one test as eat_scenab, so the list chosen is the one that
            // was filled.
            if (caVary_scenab.Count > 1)
            {
                di_chg.ko_divi = caVary_scenab;
            }
            else
            {
                di_chg.ko_divi = caVaryCell;
            }

            TDivi di_re = di.prow("결과");
            di_re.knQuota = 16;
            di_re.ko_divi = caResult_scenab;

            if (raNameSheet.Count > 1)
            {
                TDivi st_sheet = di.prow("순서");
                st_sheet.ko_divi = raNameSheet[1].ToString() + " 앞";
            }
        }
    }
}
