using System;
using System.Collections;

namespace Scri
{
    /// <summary>
    /// A script cut into letters (raUnit). CompLetter is called on the answer's script with the
    /// candidate's.
    /// </summary>
    [Serializable()]
    public class UScri : UScri0
    {
        public ArrayList raUnit = new ArrayList();
        public UUnit unit0_scri;
        public ArrayList raSpou_scri = new ArrayList();

        public UUnit gUnitLast()
        {
            if (raUnit.Count < 1) return null;
            return (UUnit)raUnit[raUnit.Count - 1];
        }
        virtual public void s1bWrong() { }

        static bool gbSame(UUnit _a, UUnit _b)
        {
            return _a.ch_unit == _b.ch_unit || _a.kb_skip_unit || _b.kb_skip_unit;
        }
        static void clearComp(ArrayList _ra)
        {
            foreach (UUnit un in _ra)
            {
                un.mSpouse = null;
                un.kb_Wrong_unit = false;
                un.kb_wrongSpace = false;
                un.nCounDrop = 0;
            }
        }
        /// <summary>
        /// Aligns the letters with the fewest edits (a different, missing or extra letter costs 1;
        /// a missing skip unit costs 0), common head and tail first.
        /// </summary>
        virtual public void CompLetter(UScri _m)
        {
            ArrayList ra1 = _m == null ? new ArrayList() : _m.raUnit;
            clearComp(raUnit);
            clearComp(ra1);
            int n = raUnit.Count, m = ra1.Count, i, j;
            int[] rPair = new int[n];
            int p = 0, q = 0;
            while (p < n && p < m && ((UUnit)raUnit[p]).ch_unit == ((UUnit)ra1[p]).ch_unit)
            {
                rPair[p] = p;
                p++;
            }
            while (q < n - p && q < m - p && ((UUnit)raUnit[n - 1 - q]).ch_unit == ((UUnit)ra1[m - 1 - q]).ch_unit)
            {
                rPair[n - 1 - q] = m - 1 - q;
                q++;
            }
            int n1 = n - p - q, m1 = m - p - q;
            byte[,] bWay = new byte[n1 + 1, m1 + 1]; // 0 aligned, 1 missing, 2 extra
            int[] d0 = new int[m1 + 1], d1 = new int[m1 + 1], dt;
            for (j = 0; j <= m1; j++)
            {
                d0[j] = j;
                bWay[0, j] = 2;
            }
            for (i = 1; i <= n1; i++)
            {
                UUnit a = (UUnit)raUnit[p + i - 1];
                int nDel = a.kb_skip_unit ? 0 : 1;
                d1[0] = d0[0] + nDel;
                bWay[i, 0] = 1;
                for (j = 1; j <= m1; j++)
                {
                    int c = d0[j - 1] + (gbSame(a, (UUnit)ra1[p + j - 1]) ? 0 : 1);
                    byte w = 0;
                    if (d0[j] + nDel < c) { c = d0[j] + nDel; w = 1; }
                    if (d1[j - 1] + 1 < c) { c = d1[j - 1] + 1; w = 2; }
                    d1[j] = c;
                    bWay[i, j] = w;
                }
                dt = d0; d0 = d1; d1 = dt;
            }
            for (i = n1, j = m1; i > 0 || j > 0; )
            {
                byte w = bWay[i, j];
                if (w == 0) { rPair[p + i - 1] = p + j - 1; i--; j--; }
                else if (w == 1) { rPair[p + i - 1] = -1; i--; }
                else j--;
            }
            int nDrop = 0, nLump = 0;
            j = 0;
            for (i = 0; i < n; i++)
            {
                UUnit a = (UUnit)raUnit[i];
                if (rPair[i] < 0) { nDrop++; continue; }
                nLump += rPair[i] - j;
                j = rPair[i] + 1;
                UUnit b = (UUnit)ra1[rPair[i]];
                a.mSpouse = b;
                b.mSpouse = a;
                a.kb_Wrong_unit = b.kb_Wrong_unit = !gbSame(a, b);
                a.kb_wrongSpace = b.kb_wrongSpace = b.gbWrongSpace();
                a.nCounDrop = nLump;
                b.nCounDrop = nDrop;
                nDrop = nLump = 0;
            }
        }
        /// <summary>
        /// After CompLetter: different letters, answer letters left out (except skip units) and
        /// extra letters (except ideograph stand-ins).
        /// </summary>
        public int gnWrongUnit(UScri _m)
        {
            int nR = 0;
            foreach (UUnit un in raUnit)
                if (un.mSpouse == null ? !un.kb_skip_unit : un.kb_Wrong_unit) nR++;
            if (_m == null) return nR;
            foreach (UUnit un in _m.raUnit)
                if (un.mSpouse == null && !un.kb_ideograph) nR++;
            return nR;
        }
        /// <summary>
        /// After CompLetter: aligned letters whose spacing before them differs.
        /// </summary>
        public int gnWrongSpace(UScri _m)
        {
            if (_m == null) return 0;
            int nR = 0;
            foreach (UUnit un in _m.raUnit)
                if (un.mSpouse != null && un.kb_wrongSpace) nR++;
            return nR;
        }
        virtual public int gnWrong_scri(UScri _m)
        {
            CompLetter(_m);
            return gnWrongUnit(_m) + gnWrongSpace(_m);
        }
        /// <summary>
        /// After CompLetter: raSpou_scri lists the other side's scripts holding letters rightly
        /// aligned with this one's, and mSpou_scri is the one holding most of them.
        /// </summary>
        public void urSpou_scri()
        {
            raSpou_scri.Clear();
            mSpou_scri = null;
            ArrayList raCoun = new ArrayList();
            foreach (UUnit un in raUnit)
            {
                if (un.mSpouse == null || un.kb_Wrong_unit || un.mSpouse.scri_unit == null) continue;
                int k = raSpou_scri.IndexOf(un.mSpouse.scri_unit);
                if (k < 0)
                {
                    k = raSpou_scri.Add(un.mSpouse.scri_unit);
                    raCoun.Add(0);
                }
                raCoun[k] = (int)raCoun[k] + 1;
            }
            int nBest = 0;
            for (int k = 0; k < raSpou_scri.Count; k++)
            {
                if ((int)raCoun[k] <= nBest) continue;
                nBest = (int)raCoun[k];
                mSpou_scri = (UScri0)raSpou_scri[k];
            }
        }

        /// <summary>
        /// The visible letters of a text (whitespace and control chars dropped).
        /// </summary>
        static string gsLetters(string _s)
        {
            if (_s == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder(_s.Length);
            foreach (char ch in _s)
                if (ch > ' ') sb.Append(ch);
            return sb.ToString();
        }
        /// <summary>
        /// Edit distance between the visible letters of two texts, at most _cap.
        /// </summary>
        static public int gnWrong(string _s0, string _s1, int _cap)
        {
            string a = gsLetters(_s0), b = gsLetters(_s1);
            if (_cap <= 0) return 0;
            if (Math.Abs(a.Length - b.Length) >= _cap) return _cap;
            int n = a.Length, m = b.Length, i, j;
            int[] d0 = new int[m + 1], d1 = new int[m + 1], dt;
            for (j = 0; j <= m; j++) d0[j] = Math.Min(j, _cap);
            // Only cells within _cap of the diagonal can stay under _cap.
            for (i = 1; i <= n; i++)
            {
                int lo = Math.Max(1, i - _cap), hi = Math.Min(m, i + _cap), nMin = _cap;
                d1[lo - 1] = lo == 1 ? Math.Min(i, _cap) : _cap;
                if (lo == 1) nMin = d1[0];
                for (j = lo; j <= hi; j++)
                {
                    int c = d0[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1);
                    int up = j <= i - 1 + _cap ? d0[j] : _cap;
                    c = Math.Min(c, Math.Min(up, d1[j - 1]) + 1);
                    d1[j] = Math.Min(c, _cap);
                    nMin = Math.Min(nMin, d1[j]);
                }
                if (nMin >= _cap) return _cap;
                dt = d0; d0 = d1; d1 = dt;
            }
            return d0[m];
        }
        /// <summary>
        /// Whether at least the share _dShare of the longer text's letters need no edit.
        /// </summary>
        static public bool gbEqual_scri(string _s0, string _s1, double _dShare)
        {
            int n = Math.Max(gsLetters(_s0).Length, gsLetters(_s1).Length);
            if (n == 0) return true;
            return n - gnWrong(_s0, _s1, n) >= _dShare * n;
        }
        /// <summary>
        /// Whether _s is at least as near to _a as to _b.
        /// </summary>
        static public bool gbAffinity(string _s, string _a, string _b)
        {
            int nCap = gsLetters(_s).Length + gsLetters(_a).Length + gsLetters(_b).Length + 1;
            return gnWrong(_s, _a, nCap) <= gnWrong(_s, _b, nCap);
        }
    }
}
