/*
 * Static helpers that read Excel interop objects (shapes, chart objects, ranges, borders and auto
 * filters) and turn them into the program's WBlock, CArray, TSize and TColor values or into plain
 * text. Most readers wrap the risky COM property reads in try/catch and return null, so callers
 * must treat null as "absent or unreadable". The cell-value helpers walk Value2 arrays, which are
 * 1-based, into comma-separated rows. The seed helpers find a data block around one cell by
 * scanning outward until they meet pairs of empty cells, then hand the corners to WBlock. The only
 * shared state is the eart property, which reads a static elsewhere.
 */
using System;
using System.Reflection;
using System.Windows.Forms;



namespace WELTERIX.Exce
{
    public class Qa
    {
        /// <summary>
        /// Casts the static WELTERIX.tat.r_E to Exce.UEart on every read; nothing here caches it.
        /// </summary>
        static public Exce.UEart eart { get { return (Exce.UEart)(WELTERIX.tat.r_E); } }

        /// <summary>
        /// Builds a WblockChart from the row and column of the cells under the chart's top-left and
        /// bottom-right corners. There is no try/catch here, so a failing COM read propagates,
        /// unlike the Shape overload.
        /// </summary>
        static public WBlock gBlockShape(Microsoft.Office.Interop.Excel.ChartObject _sh)
        {
            WblockChart bloc = new WblockChart();
            bloc.s0_block(_sh.TopLeftCell.Row, _sh.TopLeftCell.Column,
                _sh.BottomRightCell.Row, _sh.BottomRightCell.Column);
            return bloc;
        }
        /// <summary>
        /// If reading either corner cell throws, the error is swallowed and the WBlock is returned
        /// as constructed, without s0_block having set any block.
        /// </summary>
        static public WBlock gBlockShape(Microsoft.Office.Interop.Excel.Shape _sh)
        {
            WBlock bloc = new WBlock();
            try
            {
                bloc.s0_block(_sh.TopLeftCell.Row, _sh.TopLeftCell.Column,
                    _sh.BottomRightCell.Row, _sh.BottomRightCell.Column);
            }
            catch
            {
            }
            return bloc;
        }
        /// <summary>
        /// Auto shapes are named by their AutoShapeType through tatf.gsAutoShape. Every other shape
        /// is named by its MsoShapeType through tatf.gsEnum.
        /// </summary>
        static public string gsTypeShape(Microsoft.Office.Interop.Excel.Shape _sh)
        {
            Microsoft.Office.Core.MsoShapeType type = _sh.Type;
            if (type == Microsoft.Office.Core.MsoShapeType.msoAutoShape) return tatf.gsAutoShape(_sh.AutoShapeType);
            return tatf.gsEnum(type);
        }

        /// <summary>
        /// Returns null when the line's Visible is anything but msoTrue (including mixed) or cannot
        /// be read. Otherwise it returns three entries in this order: dash style, colour from
        /// tatf.gColor, then weight. Readers index by that order.
        /// </summary>
        static public CArray gcaLine(Microsoft.Office.Interop.Excel.Shape _sh)
        {
            try
            {
                if (_sh.Line.Visible != Microsoft.Office.Core.MsoTriState.msoTrue) return null;
            }
            catch
            {
                return null;
            }
            CArray car = new CArray();
            car.yAdd_carray(_sh.Line.DashStyle);
            car.yAdd_carray(tatf.gColor(_sh.Line.ForeColor.RGB));
            car.yAdd_carray(_sh.Line.Weight);
            return car;
        }
        /// <summary>
        /// Width and height are in points here and are converted by tatf.gnMeter; the size starts
        /// from TSize(0).
        /// </summary>
        static public TSize gSizeShape(Microsoft.Office.Interop.Excel.Shape _sh)
        {
            TSize size = new TSize(0);
            size.oWidth = tatf.gnMeter(_sh.Width);
            size.oHeight = tatf.gnMeter(_sh.Height);
            return size;
        }
        /// <summary>
        /// The first entry is always the fill type, followed by entries that depend on it. A
        /// textured fill adds its preset texture, or the shape's AlternativeText when the texture
        /// is mixed, or the text "Textured" if reading throws. A gradient adds its style, fore
        /// colour and back colour. A pattern adds the pattern, and any other fill adds its fore
        /// colour. An invisible or unreadable fill gives null.
        /// </summary>
        static public CArray gcaFill(Microsoft.Office.Interop.Excel.Shape _sh)
        {
            Microsoft.Office.Interop.Excel.FillFormat fill = _sh.Fill;
            CArray carFill = new CArray();
            try
            {
                if (fill.Visible != Microsoft.Office.Core.MsoTriState.msoTrue) return null;
            }
            catch
            {
                return null;
            }
            var eFill = fill.Type;
            carFill.yAdd_carray(eFill);

            if (eFill == Microsoft.Office.Core.MsoFillType.msoFillTextured)
            {
                try
                {
                    if (fill.PresetTexture == Microsoft.Office.Core.MsoPresetTexture.msoPresetTextureMixed)
                    {
                        carFill.yAdd_carray(_sh.AlternativeText);
                    }
                    else
                    {
                        carFill.yAdd_carray(fill.PresetTexture);
                    }
                }
                catch {
                    carFill.yAdd_carray( "Textured");
                }
            }
            else if (eFill == Microsoft.Office.Core.MsoFillType.msoFillGradient)
            {
                carFill.yAdd_carray(fill.GradientStyle);
                carFill.yAdd_carray(tatf.gColor(fill.ForeColor.RGB));
                carFill.yAdd_carray(tatf.gColor(fill.BackColor.RGB));
            }
            else if (eFill == Microsoft.Office.Core.MsoFillType.msoFillPatterned)
            {
                carFill.yAdd_carray(fill.Pattern);   
            }
            else
            {
                carFill.yAdd_carray(tatf.gColor(fill.ForeColor.RGB));
            }
            return carFill;
        }
        /// <summary>
        /// The result type depends on the fill. Textured gives a string, patterned gives the
        /// pattern value or the text "Patterned", gradient gives a CArray (style as text from
        /// gsEnum, then fore and back colours), and anything else gives a TColor. The Visible read
        /// is not guarded, so a COM error here propagates.
        /// </summary>
        static public object gFillChart(Microsoft.Office.Interop.Excel.ChartFillFormat _fi)
        {
            if (_fi.Visible != Microsoft.Office.Core.MsoTriState.msoTrue) return null;
            var eFill = _fi.Type;
            if (eFill == Microsoft.Office.Core.MsoFillType.msoFillTextured)
            {
                try
                {
                    return tatf.gsEnum(_fi.PresetTexture);
                }
                catch
                {
                    return "Textured";  
                }
            }
            if (eFill == Microsoft.Office.Core.MsoFillType.msoFillPatterned)
            {
                try
                {
                    return _fi.Pattern;
                }
                catch
                {
                    return "Patterned";
                }
            }
            if (eFill == Microsoft.Office.Core.MsoFillType.msoFillGradient)
            {
                CArray car = new CArray();
                string s = tatf.gsEnum(_fi.GradientStyle);
                car.yAdd_carray(s);
                car.yAdd_carray(tatf.gColor(_fi.ForeColor.RGB));
                car.yAdd_carray(tatf.gColor(_fi.BackColor.RGB));
                return car;
            }
            TColor color = tatf.gColor(_fi.ForeColor.RGB);
            // A white fore colour gives the same null as an invisible fill, so callers cannot tell
            // the two apart.
            if (color.gbWhite_colo()) return null;
            return color;
        }

        /// <summary>
        /// MergeCells comes back as an object. If it cannot be cast to bool, the catch returns null
        /// just as for an unmerged range. A merged range yields a block over its MergeArea.
        /// </summary>
        static public WBlock gBlocMerge(Microsoft.Office.Interop.Excel.Range _ra)
        {
            try
            {
                if (!((bool)_ra.MergeCells)) return null;
            }
            catch
            {
                return null;
            }
            WBlock bloc = new WBlock();
            bloc.s0_block(_ra.MergeArea);
            return bloc;
        }
        /// <summary>
        /// Both corner positions must be set, or the result is null. The range's Value2 is
        /// formatted by gsMatrix, and a one-cell range gives a scalar, which gsMatrix returns via
        /// ToString.
        /// </summary>
        static public string gsValueBloc(WBlock _bloc, Microsoft.Office.Interop.Excel._Worksheet _ws, bool _bNumeric)
        {
            if (_bloc == null) return null;
            if (_bloc.posiLeto == null) return null;
            if (_bloc.posiRibo == null) return null;
            var range = _ws.Range[_bloc.posiLeto.s_Posi, _bloc.posiRibo.s_Posi];
            return Qa.gsMatrix(range.Value2, _bNumeric);
        }
        /// <summary>
        /// Flattens any array in enumeration order with no row breaks. Every value, including the
        /// last, is followed by ", ", and Convert.ToString turns a null cell into "", so empty
        /// cells still leave a separator.
        /// </summary>
        public static string gsMatrix1(Object _ob)
        {
            if (_ob == null) return null;
            System.Array matrix = _ob as System.Array;
            if (matrix == null)
            {
                return _ob.ToString();
            }
            string s = "";
            foreach (Object value in matrix)
            {
                s = s + Convert.ToString(value) + ", ";
            }
            return s;
        }

        static public string gsMatrix(Object _ob, bool _bNumeric)
        { 
            return gsMatrixZz(_ob, _bNumeric, 0, 0, 0);
        }

        /// <summary>
        /// _nRow is a 0-based start row, and _nLenRow and _nLenCol are exclusive end indexes, not
        /// counts; zero or less means the full extent. A null cell is skipped with no separator, so
        /// later values in that row shift left. Each row ends with "\n", even when it is empty.
        /// </summary>
        static public string gsMatrixZz(Object _ob, bool _bNumeric, int _nRow, int _nLenRow, int _nLenCol)
        {
            if (_ob == null) return null;
            Object[,] matrix = _ob as Object[,];
            if (matrix == null)
            {
                return _ob.ToString();
            }
            string s = "";
            int i;
            int nLenRow;
            if (_nLenRow > 0) nLenRow = _nLenRow; else nLenRow = matrix.GetLength(0);
            int j;
            int nLenCol;
            if (_nLenCol > 0) nLenCol = _nLenCol; else nLenCol = matrix.GetLength(1);

            // Example: a 3x2 Value2 of a,b / c,d / e,f with _nRow 1 and both lengths 0 gives "c,
            // d, \ne, f, \n".
            for (i = _nRow; i < nLenRow; i++)
            {
                for (j = 0; j < nLenCol; j++)
                {
                    // Value2 arrays from Excel are 1-based, hence the +1 on both indexes.
                    Object value = matrix[i + 1, j + 1];
                    if (value != null)
                    {
                        if (_bNumeric)
                            s = s + Qa.gsNumericPure(value) + ", ";
                        else
                            s = s + value.ToString() + ", ";
                    }
                }
                s = s + "\n";
            }
            return s;
        }
        /// <summary>
        /// int, float and short are returned through ToString, and doubles are rounded to two
        /// places first, so 3.14159 gives "3.14". Any other value is trimmed and kept only if every
        /// character is a digit, '.' or ','. Its commas are then removed, so " 1,234.5 " gives
        /// "1234.5", while "-5" gives null. A blank value passes the check and gives "".
        /// </summary>
        public static string gsNumericPure(Object _ob)
        {
            if (_ob == null) return null;
            if (_ob.GetType() == typeof(int)) return _ob.ToString();
            if (_ob.GetType() == typeof(float)) return _ob.ToString();
            if (_ob.GetType() == typeof(short)) return _ob.ToString();
            if (_ob.GetType() == typeof(double))
            {
                double d = (double)_ob;
                d = Math.Round(d, 2);
                return d.ToString();
            }
            string s = _ob.ToString();
            s = s.Trim();
            foreach (char c in s)
            {
                if ((c < '0' || c > '9') && c != '.' && c != ',')
                {
                    return null;
                }
            }
            s = s.Replace(",", "");
            return s;
        }
        /// <summary>
        /// Returns the first character of strings longer than four characters, and null otherwise.
        /// gsMatrixFormula only passes text starting with '=', so there the result is "=" or null,
        /// and null appends nothing.
        /// </summary>
        static private string gscFormula(string _s)
        {
            if (_s.Length > 4) return _s[0].ToString();
            return null;
        }
        /// <summary>
        /// If Value2 is not a 2-D array (for example a single cell), both ref strings are left
        /// untouched. For each cell whose formula starts with '=', the formula goes to _1s1, and
        /// "value:" plus the gscFormula result goes to _1sF. Only _1s1 gets a "\n" per row.
        /// </summary>
        static public void gsMatrixFormula(ref string _1s1, ref string _1sF, Microsoft.Office.Interop.Excel.Range _ran)
        {
            Object[,] matrix = _ran.Value2 as Object[,];
            if(matrix == null) return;
            Object[,] matrixF = _ran.Formula as Object[,];
            _1s1 = "";
            _1sF = "";
            int i;
            int nLenRow = matrix.GetLength(0);
            int j;
            int nLenCol = matrix.GetLength(1);

            for (i = 0; i < nLenRow; i++)
            {
                for (j = 0; j < nLenCol; j++)
                {
                    // Formula on a multi-cell range is read as a 1-based array of the same shape
                    // as Value2, so the same indexes apply.
                    string s = matrixF[i + 1, j + 1].ToString();
                    if (s.StartsWith("="))
                    {
                        _1s1 = _1s1 + s + ", ";
                        _1sF = _1sF + matrix[i + 1, j + 1].ToString() + ":";
                        _1sF = _1sF + Qa.gscFormula(s) + ", ";                        
                    }
                }
                _1s1 = _1s1 + "\n";
            }
        }
        /// <summary>
        /// Divides a width in points by 6.29 and truncates toward zero, so 64 gives "10". The cast
        /// requires a boxed double; anything else throws, and gsWidthCol catches that.
        /// </summary>
        static private string gsLengthUnit( Object _ob)
        {
            double w = (double)_ob;
            w = w / 6.29;
            return ((int)w).ToString();
        }

        /// <summary>
        /// One letter reads that column's width from row 1, so "C" reads C1. Otherwise the first
        /// two characters are taken as an inclusive letter range, so "AD" reads A1 through D1, each
        /// followed by ", ". This only covers single-letter columns, an inverted pair gives "", and
        /// any exception gives null.
        /// </summary>
        public static string gsWidthCol(string _s, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Range range = null;
                if (_s.Length == 1)
                {
                    _s = _s + "1";
                    range = _ws.Range[_s, Missing.Value];
                    return Qa.gsLengthUnit(range.Width);
                }
                char j;
                string s = "";
                for (j = _s[0]; j <= _s[1]; j++)
                {
                    string ss = j.ToString() + "1";
                    range = _ws.Range[ss, Missing.Value];
                    s += Qa.gsLengthUnit(range.Width) + ", ";
                }
                return s;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Prefixes column A, so "5" reads A5, and rounds the height to the nearest point: 15.75
        /// gives 16. The range lookup sits outside the try, so a bad row text throws instead of
        /// returning 0.
        /// </summary>
        static public int gnHeightRow(string _s, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            _s = "A" + _s;
            Microsoft.Office.Interop.Excel.Range range = _ws.Range[_s, Missing.Value];
            try
            {
                double width = range.Height;
                return (int)(width + 0.5);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Copies characters until a '$', which is copied too. After that, characters that
        /// tatf.geKindChar classes as alphabe or other are dropped. The first character of any
        /// other kind is kept and returns to copying mode.
        /// </summary>
        static private string ggsFormula(string _s, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            string s = "";
            int nFlag = 0;
            foreach (char c in _s)
            {
                if (nFlag == 0)
                {
                    if (c == '$') 
                        nFlag = 1;
                    s = s + c.ToString();
                    continue;
                }
                eeKindChar eC = tatf.geKindChar(c);
                if (eC != eeKindChar.alphabe && eC != eeKindChar.other)
                {
                    nFlag = 0;
                    s = s + c.ToString();
                    continue;
                }
            }

            return s;
        }

        /// <summary>
        /// Fills the daughters at indexes 0, 1 and 2 of _di, using the labels shown. Daughter 0
        /// gets the four outer edges in the order top, bottom, left, right. Daughter 1 gets the
        /// inside vertical lines and daughter 2 the inside horizontal lines. A null from gcarBorder
        /// is stored as is.
        /// </summary>
        static public void sDiviBorder(TDivi _di, Microsoft.Office.Interop.Excel.Borders _borders)
        {
            CArray car = Qa.gcarBorder(_borders, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop,
                Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom, Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft,
                Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight);
            _di.ggmDaug(0, "윤곽선").ko_divi = car;  
            car = Qa.gcarBorder(_borders, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical);
            _di.ggmDaug(1, "세로선").ko_divi = car;  
            car = Qa.gcarBorder(_borders, Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal);
            _di.ggmDaug(2, "가로선").ko_divi = car;  
        }
        /// <summary>
        /// Gives one "style:weight" entry per requested edge, in argument order; an edge with no
        /// line gives its style alone. If any edge's LineStyle cannot be read, the whole result is
        /// null rather than a partial list.
        /// </summary>
        static public CArray gcarBorder(Microsoft.Office.Interop.Excel.Borders _borders, params Microsoft.Office.Interop.Excel.XlBordersIndex[] _eParam)
        {
            CArray car = new CArray();
            foreach (Microsoft.Office.Interop.Excel.XlBordersIndex eBorder in _eParam)
            {
                // The Border is fetched before the try, so an invalid index for these Borders
                // throws out of the method rather than returning null.
                Microsoft.Office.Interop.Excel.Border border = _borders[eBorder];

                Microsoft.Office.Interop.Excel.XlLineStyle lineStyle;
                try
                {
                    lineStyle = (Microsoft.Office.Interop.Excel.XlLineStyle)(border.LineStyle);
                }
                catch
                {
                    return null;
                }
                string s = tatf.gsEnum(lineStyle);
                if (lineStyle != Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone &&
                    (object)lineStyle != System.DBNull.Value)
                {
                    int weigh = (int)border.Weight;
                    // Weights are stored as absolute values because some XlBorderWeight constants
                    // are negative. xlMedium, for example, is -4138 and is written as 4138.
                    if (weigh < 0) weigh = -weigh;
                    s = s + ":" + weigh.ToString();
                }
                car.yAdd_carray(s);
            }
            return car;
        }
        /// <summary>
        /// Keeps only the characters whose tatf.gnTypeChar value passes the mode's test: 0 or 100
        /// in numeric mode, 10 or less otherwise. It starts from null, so a criterion with no kept
        /// characters gives null.
        /// </summary>
        static private string gsCriteriaAutoFilter(string _s, bool _bNumeric)
        {
            string s = null;
            foreach (char c in _s)
            {
                int nType = tatf.gnTypeChar(c);
                if (_bNumeric)
                {
                    if (nType == 0 || nType == 100) s = s + c.ToString();
                    continue;
                }
                else
                {
                    if (nType <= 10) s = s + c.ToString();
                    continue;
                }
            }
            return s;
        }
        /// <summary>
        /// For each active filter, adds the cleaned Criteria1 and then Criteria2. If either read
        /// throws, entries already added stay and the rest are skipped. Once a Criteria1 starts
        /// with "=*", text mode stays on for every later filter, and each active filter then also
        /// adds its operator name. The final sort discards filter order.
        /// </summary>
        static public CArray gCarAutoFilter(Microsoft.Office.Interop.Excel.AutoFilter _au)
        {
            if (_au == null) return null;
            CArray car = new CArray();
            bool bNumeric = true;
            foreach (Microsoft.Office.Interop.Excel.Filter filter in _au.Filters)
            {
                if (filter.On == true)
                {
                    try
                    {
                        string s = filter.Criteria1.ToString();
                        if (s.StartsWith("=*")) bNumeric = false;
                        car.yAdd_carray(gsCriteriaAutoFilter(s, bNumeric));
                        string ss = Qa.gsCriteriaAutoFilter(filter.Criteria2.ToString(), bNumeric);
                        car.yAdd_carray(ss);
                    }
                    catch
                    {
                    }
                    if(!bNumeric)
                        car.yAdd_carray(filter.Operator.ToString());
                }
            }
            car.Sort();
            return car;
        }

        /// <summary>
        /// True when the cell at this row and column has no value.
        /// </summary>
        static private bool gbNullSeed(int _nRow, int _nCol, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            WPosi posi = new WPosi(_nRow, _nCol);
            Microsoft.Office.Interop.Excel.Range ra = _ws.Range[posi.s_Posi, Missing.Value];
            return ra.Value2 == null;
        }
        /// <summary>
        /// True only when this cell and one neighbour are both empty. With _bVert the neighbour is
        /// in the same row, at column +1 or -1 per _bPlus, and at column 1 it is always column 2.
        /// Otherwise it is in the same column, at row +1 or -1, and at row 1 it is always row 2.
        /// Example: (5,3,true,true) checks C5 and D5.
        /// </summary>
        static private bool gbNullSeed(int _nRow, int _nCol, Microsoft.Office.Interop.Excel._Worksheet _ws, bool _bVert, bool _bPlus)
        {
            if (Qa.gbNullSeed(_nRow, _nCol, _ws))
            {
                int nNext = -1;
                if (_bPlus) nNext = 1;
                if (_bVert)
                {
                    if (_nCol == 1)
                        return Qa.gbNullSeed(_nRow, 2, _ws);
                    return Qa.gbNullSeed(_nRow, _nCol + nNext, _ws);
                }
                if (_nRow == 1)
                    return Qa.gbNullSeed(2, _nCol, _ws);
                return Qa.gbNullSeed(_nRow + nNext, _nCol, _ws);
            }
            return false;
        }
        /// <summary>
        /// Probes the seed cell, then the cells above, below, left and right, stopping at the first
        /// non-empty one. The above and left probes are skipped on row 1 and column 1. Every path
        /// returns _sSeed as given.
        /// </summary>
        static public string gsSeedReal(string _sSeed, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            Microsoft.Office.Interop.Excel.Range ra = _ws.Range[_sSeed, Missing.Value];
            if (ra.Value2 != null)
            {
                return _sSeed;
            }
            WPosi posisSeed = new WPosi(_sSeed);
            WPosi posi = new WPosi();
            if (posisSeed.m_nRow > 1)
            {
                posi.s0_Posi(posisSeed.m_nRow - 1, posisSeed.m_nCol);
                ra = _ws.Range[posi.s_Posi, Missing.Value];
                if (ra.Value2 != null)
                {
                    return _sSeed;
                }
            }
            posi.s0_Posi(posisSeed.m_nRow + 1, posisSeed.m_nCol);
            ra = _ws.Range[posi.s_Posi, Missing.Value];
            if (ra.Value2 != null)
            {
                return _sSeed;
            }
            if (posisSeed.m_nCol > 1)
            {
                posi.s0_Posi(posisSeed.m_nRow, posisSeed.m_nCol - 1);
                ra = _ws.Range[posi.s_Posi, Missing.Value];
                if (ra.Value2 != null)
                {
                    return _sSeed;
                }
            }
            posi.s0_Posi(posisSeed.m_nRow, posisSeed.m_nCol + 1);
            ra = _ws.Range[posi.s_Posi, Missing.Value];
            if (ra.Value2 != null)
            {
                return _sSeed;
            }
            return _sSeed;
        }
        /// <summary>
        /// Rows are scanned at the seed column, and each step tests the cell plus its right
        /// neighbour. Columns are scanned along the top row found, and each step tests that cell
        /// plus the one below it. The downward scan tolerates one empty row and stops at the
        /// second, so the bottom is nCompl - 2. Example: data in rows 2-4 and 6, with rows 5, 7 and
        /// 8 empty, gives a bottom of 6.
        /// </summary>
        static public WBlock gBlockFrSeed1(string _sSeed, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            _sSeed = Qa.gsSeedReal(_sSeed, _ws);
            WPosi posi = new WPosi(_sSeed);
            WPosi posiSeed = new WPosi();
            int nCompl = posi.m_nRow;
            do
            {
                nCompl--;
                if (nCompl < 1) break;
            } while (!Qa.gbNullSeed(nCompl, posi.m_nCol, _ws, true, true));
            int nRowLeto = nCompl + 1;
            nCompl = posi.m_nRow;
            int nFlag = 0;
            while (true)
            {
                nCompl++;
                // Stopping past row 100 leaves nCompl at 101, so the bottom row can be at most 99
                // here.
                if (nCompl > 100) break; 
                if (Qa.gbNullSeed(nCompl, posi.m_nCol, _ws, true, true))
                {
                    if (nFlag > 0) break; 
                    nFlag++;
                    continue;
                }
                nFlag = 0;
            }
            int nRowRibo = nCompl - 2;
            nCompl = posi.m_nCol;
            do
            {
                nCompl--;
                if (nCompl < 1) break;
            } while (!Qa.gbNullSeed(nRowLeto, nCompl, _ws, false, true));
            int nColLeto = nCompl + 1;
            nCompl = posi.m_nCol;
            do
            {
                nCompl++;
                // Stopping past column 26 caps the right edge at column 26.
                if (nCompl > 26) break;
            } while (!Qa.gbNullSeed(nRowLeto, nCompl, _ws, false, true));
            int nColRibo = nCompl - 1;
            WBlock bloc = new WBlock();
            bloc.s0_block(nRowLeto, nColLeto, nRowRibo, nColRibo);
            return bloc;
        }
        /// <summary>
        /// Same scans as gBlockFrSeed1, except the downward scan stops at the first empty row,
        /// capping the bottom at 100, and the block is then passed to selfFoster. Example: seed B3
        /// with every cell of B2:D6 filled and the cells around it empty. Row 1 and row 7 are
        /// empty, so the rows are 2 to 6. At row 2, columns 1 and 5 are empty in rows 2 and 3, so
        /// the columns are 2 to 4.
        /// </summary>
        static public WBlock gBlockFrSeed( string _sSeed, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            _sSeed = Qa.gsSeedReal(_sSeed, _ws);
            WPosi posi = new WPosi(_sSeed);
            WPosi posiSeed = new WPosi();
            int nCompl = posi.m_nRow;
            do
            {
                nCompl--;
                if (nCompl < 1) break;
            } while (!Qa.gbNullSeed(nCompl, posi.m_nCol, _ws, true, true));
            int nRowLeto = nCompl + 1;
            nCompl = posi.m_nRow;
            do
            {
                nCompl++;
                if (nCompl > 100) break; 
            } while (!Qa.gbNullSeed(nCompl, posi.m_nCol, _ws, true, true));
            int nRowRibo = nCompl - 1;
            nCompl = posi.m_nCol;
            do
            {
                nCompl--;
                if (nCompl < 1) break;
            } while (!Qa.gbNullSeed(nRowLeto, nCompl, _ws, false, true));
            int nColLeto = nCompl + 1;
            nCompl = posi.m_nCol;
            do
            {
                nCompl++;
                if (nCompl > 26) break;
            } while (!Qa.gbNullSeed(nRowLeto, nCompl, _ws, false, true));
            int nColRibo = nCompl - 1;
            WBlock bloc = new WBlock();
            bloc.s0_block(nRowLeto, nColLeto, nRowRibo, nColRibo);
            bloc.selfFoster(_ws);
            return bloc;
        }
        /// <summary>
        /// Joins the top-left and bottom-right addresses from the ref overload with ':'.
        /// </summary>
        static public string gsBlocFrSeed(string _sSeed, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            string sRibo = null;
            return gsBlocFrSeed(ref sRibo, _sSeed, _ws) + ":" + sRibo;
        }
        /// <summary>
        /// Returns the top-left address of the seed block and passes the bottom-right address back
        /// through _1s.
        /// </summary>
        static public string gsBlocFrSeed(ref string _1s, string _sSeed, Microsoft.Office.Interop.Excel._Worksheet _ws)
        {
            WBlock bloc = Qa.gBlockFrSeed(_sSeed, _ws);
            if (bloc == null) return null;
            string sLeto = bloc.posiLeto.s_Posi;

            _1s = bloc.posiRibo.s_Posi;
            return sLeto;
        }
        /// <summary>
        /// Returns null if the alignment cannot be read. A mixed alignment, which Excel reports as
        /// DBNull, gives a fixed text marker. Otherwise the result is the value boxed as XlHAlign,
        /// so callers receive an object of varying type.
        /// </summary>
        static public object gsEnumHoriAlign(Microsoft.Office.Interop.Excel.Range _ra)
        {

            object oAlign = null;
            try
            {
                oAlign = _ra.HorizontalAlignment;
            }
            catch { }
            if (oAlign == null) return null;
            if (oAlign == System.DBNull.Value)
            {
                return "혼합";
            }
            oAlign = (Microsoft.Office.Interop.Excel.XlHAlign)oAlign;
            return oAlign;
        }
        /// <summary>
        /// Unlike gcarBorder, the style text comes from the enum's own ToString rather than
        /// tatf.gsEnum. An unreadable LineStyle gives null.
        /// </summary>
        static public string gsBorder(Microsoft.Office.Interop.Excel.Border _bo)
        {
            Microsoft.Office.Interop.Excel.XlLineStyle lineStyle;

            string s;

            try
            {
                lineStyle = (Microsoft.Office.Interop.Excel.XlLineStyle)(_bo.LineStyle);
                s = lineStyle.ToString();
            }
            catch
            {
                return null;
            }
            // Same rule as gcarBorder, for one border: the style name, plus the absolute weight
            // when there is a line.
            if (lineStyle != Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone &&
                (object)lineStyle != System.DBNull.Value)
            {
                int weigh = (int)_bo.Weight;
                if (weigh < 0) weigh = -weigh;
                s = s + ":" + weigh.ToString();
            }
            return s;
        }
    }
}
