/*
 * Extends Scri.UScri with text splitting, space tracking, scoring and drawing. u0_scri appends a
 * string and turns each visible character into a UUnit. Runs of whitespace fold into a coded
 * nySpace carried by the next unit. gnWrong and gnWrong_scri pair two scripts through CompLetter,
 * then count wrong letters and, except under the prometric organ, wrong spacing. gnQuota_scri
 * turns that count into points. drawWrong paints the units in colours, wrapping lines through
 * static cursor fields shared by all instances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELTERIX
{
    [Serializable()]
    public class UScri : Scri.UScri
    {
        /// <summary>
        /// The colour key used by drawWrong: magenta for a wrong letter, black for a matched one,
        /// lime for an unpaired one, and red for the "#" mark.
        /// </summary>
        static public Brush bruMage = new SolidBrush(Color.Magenta); // 마젠타
        static public Brush bruBla = new SolidBrush(Color.Black);
        static public Brush bruLime = new SolidBrush(Color.Lime);
        static public Brush bruRed = new SolidBrush(Color.Red);
        static public Font font10 = new Font("Dotum", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
        public VPaul paul_scri;
        /// <summary>
        /// The pending whitespace code. Tens count spaces, hundreds count tabs and thousands count
        /// newlines. It is handed to the next visible unit and then reset.
        /// </summary>
        public short nySpa;

        /// <summary>
        /// Space gives 10, tab 100 and newline 1000. Any other character at or below space gives 1,
        /// which addSpace ignores, so that character is dropped. Printable characters give 0 and
        /// become units.
        /// </summary>
        static public int gnGhostChar(char ch)
        {
            if (ch == ' ') return 10;
            if (ch == '\t') return 100;
            if (ch == '\n') return 1000;
            if (ch <= ' ') return 1;
            return 0;
        }
        /// <summary>
        /// A wider whitespace test than gnGhostChar: it also accepts \x2, \r, \f and \v.
        /// </summary>
        static public bool gbGhostChar(char ch)
        {
            if (ch == '\x2') return true;
            if (ch == ' ') return true;
            if (ch == '\r') return true;
            if (ch == '\n') return true;
            if (ch == '\t') return true;
            if (ch == '\f') return true;
            if (ch == '\v') return true;
            return false;
        }
        /// <summary>
        /// Only the strongest kind of whitespace counts, up to three of it. Spaces add 10 while
        /// nySpa is at most 20, so the cap is 30. A tab clears any space count and adds 100, up to
        /// 300. A newline clears anything below 1000 and adds 1000, up to 3000. For example, two
        /// spaces give 20, a following tab gives 100, and a space after that is ignored.
        /// </summary>
        public void addSpace(int nR)
        {
            if (nR == 10)
            {
                if (nySpa <= 20) nySpa += 10;
            }
            else if (nR == 100)
            {
                if (nySpa <= 200)
                {
                    if (nySpa < 100) nySpa = 0;
                    nySpa += 100;
                }
            }
            else if (nR == 1000)
            {
                if (nySpa <= 2000)
                {
                    if (nySpa < 1000) nySpa = 0;
                    nySpa += 1000;
                }
            }
        }
        override public void u0_scri(string _s)
        {
            UUnit un;
            VLand la = VLand.land;
            if (_s == null) _s = "";
            // A vertical tab is counted as a newline.
            _s = _s.Replace('\v', '\n');
            if (_s.IndexOf("http://") >= 0 && _s.Length >= 10)
            {
                int nQ = _s.IndexOf('?', 10);
                if (nQ >= 0)
                {
                    _s = _s.Substring(0, nQ);
                }
            }
            s_scri += _s;
            int p = _s.Length;
            un = null;
            if (raUnit.Count > 0) un = (UUnit)raUnit[raUnit.Count - 1];
            for (int m = 0; m < p; m++)
            {
                char ch = _s[m];
                int nR = gnGhostChar(ch);
                if (nR != 0) addSpace(nR);
                else
                {
                    un = la.NewUnit();
                    un.scri_unit = this;
                    // unit0_scri remembers the first unit ever added to this script.
                    if (raUnit.Count == 0) unit0_scri = un;
                    if (nySpa > 0)
                    {
                        // Under prometric no spacing is stored, which matches gnWrong skipping the
                        // space check. nySpa is still reset so it does not carry over.
                        if (tat.xSupervise != xeSupervise.prometric)
                            un.nySpace = nySpa;
                        nySpa = 0;
                    }
                    // The position is the unit's index in raUnit. unPosUnit renumbers after units
                    // are removed.
                    un.nPos_unit = (short)raUnit.Count;
                    un.kksCh_unit = ch;
                    raUnit.Add(un);
                }
            }
        }
        public UUnit gUnitFont()
        {
            // Returns null when there are no units. Otherwise it returns the first unit whose
            // character tatf.gbCharFont accepts, and falls back to the first unit.
            if (raUnit.Count < 1) return null;
            foreach (UUnit un in raUnit)
            {
                if (tatf.gbCharFont(un.ch_unit)) return un;
            }
            return (UUnit)raUnit[0];
        }
        /// <summary>
        /// CompLetter pairs the units before they are counted. _skipSpace true drops the spacing
        /// count, the same as under prometric.
        /// </summary>
        public int gnWrong(Scri.UScri _m, bool _skipSpace)
        {
            CompLetter(_m);
            int nR = (int)gnWrongUnit(_m);
            if (tat.xSupervise == xeSupervise.prometric) return nR;
            if (_skipSpace) return nR;
            nR += (int)gnWrongSpace(_m);
            return nR;
        }
        override public int gnWrong_scri(Scri.UScri _m)
        {
            CompLetter(_m);
            int nR = (int)gnWrongUnit(_m);
            if (tat.xSupervise == xeSupervise.prometric) return nR;
            nR += (int)gnWrongSpace(_m);
            return nR;
        }
        virtual public void u0eat_scri(bool _bCrit)
        {
            unPosUnit();
        }
        /// <summary>
        /// A positive _unit deducts that many points per error. A negative _unit deducts one point
        /// per |_unit| errors. For example, with total 100, unit 5 and 3 errors the result is 85,
        /// floored at 0. With unit -4 and 10 errors the result is 100 - 2 = 98, with no floor. With
        /// total ≤ 0 the result is a penalty, such as -6 for unit 2 and 3 errors, or 0 when there
        /// are no errors.
        /// </summary>
        static public int gnQuota_scri(UScri _m0, UScri _m1, int _nTota, int _unit, bool _skipSpace)
        {
            int nWrong = _m0.gnWrong(_m1, _skipSpace);
            int nQ = 0;
            if (_nTota > 0)
            {
                if (_unit > 0)
                {
                    nQ = _nTota - (nWrong * _unit);
                    if (nQ < 0) nQ = 0;
                }
                else
                {
                    _unit = -_unit;
                    nQ = _nTota - (nWrong / _unit);
                }
            }
            else if (nWrong > 0)
            {
                if (_unit > 0) nQ = -nWrong * _unit;
                else
                {
                    _unit = -_unit;
                    nQ = -nWrong / _unit;
                }
            }
            return nQ;
        }
        public void unPosUnit()
        {
            int i, m;
            m = (int)raUnit.Count;
            for (i = 0; i < m; i++)
            {
                ((UUnit)raUnit[i]).nPos_unit = (short)i;
            }
        }
        /// <summary>
        /// Drawing cursor state shared by all instances. drawWrong resets it at the start of each
        /// call.
        /// </summary>
        static Size sz_lahi = new Size(0, 0);
        static int xx;
        static int yy;
        private void uaXx()
        {
            // Wraps when fewer than 30 pixels remain before cc.widFnavi: it moves down 20 and back
            // to the left edge.
            if (xx + 30 >= cc.widFnavi)
            {
                yy += 20;
                xx = 0;
            }
        }
        public void drawWrong(Graphics _gr, Control _trol)
        {
            int i, m;
            sz_lahi = new Size(0, 0);
            m = (int)raUnit.Count;
            xx = 0;
            yy = 0;
            for (i = 0; i < m; i++)
            {
                UUnit un = (UUnit)raUnit[i];
                // Decodes nySpace. Thousands become lines of 20 px each and return to the left,
                // hundreds become tabs of 24 px, and tens become spaces of 6 px. For example, 1020
                // moves one line down and then 12 px right.
                if (un.nySpace > 0)
                {
                    int mm = un.nySpace / 1000;
                    if (mm > 0)
                    {
                        yy += 20 * mm;
                        xx = 0;
                    }
                    mm = un.nySpace % 1000;
                    int n = mm / 100;
                    if (n > 0)
                    {
                        xx += 24 * n;
                    }
                    n = mm % 100;
                    if (n > 0)
                    {
                        xx += (int)(n / 10) * 6;
                    }
                    uaXx();
                }
                Brush bru = null;
                if (un.mSpouse == null)
                {
                    bru = bruLime;
                }
                else
                {
                    if (un.kb_Wrong_unit) bru = bruMage;
                    else
                    {
                        // A matched letter that has a drop count or a spacing mismatch gets a red
                        // "#" drawn just before it.
                        if (un.nCounDrop > 0 || un.kb_wrongSpace)
                        {
                            SizeF s0 = _gr.MeasureString("#", font10);
                            _gr.DrawString("#", font10, bruRed, xx, yy);
                            xx += (int)s0.Width - 2;
                            uaXx();
                        }
                        bru = bruBla;
                    }
                }
                SizeF s = _gr.MeasureString(un.ch_unit.ToString(), font10);
                _gr.DrawString(un.ch_unit.ToString(), font10, bru, xx, yy);
                // Each character advances 2 px less than its measured width, so the letters sit
                // tighter.
                xx += (int)s.Width - 2;
                uaXx();
            }
            if (sz_lahi.Width < 1)
            {
                // When the text reaches within 30 px of the control's bottom, the control is
                // resized to cc.widFnavi by yy + 20 so the drawing fits.
                if (yy + 30 > _trol.ClientSize.Height)
                {
                    sz_lahi.Width = cc.widFnavi;
                    sz_lahi.Height = yy + 20;
                    _trol.ClientSize = sz_lahi;
                }
            }
        }
    }
}
