/*
 * Holds CArray, a list whose flag bits decide how items are admitted (empties and nulls, trimming,
 * duplicates) and how two lists compare, plus small shared types. Equals prepares both sides
 * lazily through readyCompare, which may sort and count repeats, and that preparation holds until
 * Clear. SortStud lines a list up with another, and cc holds static values read by the forms and
 * grid cells.
 */
using System;


using System.Collections.Generic;


using System.ComponentModel;

using System.Windows.Forms;


using WELTERIX;

using System.Collections;




namespace WELTERIX
{
    [System.Serializable]
    public class Hoot
    {
        public Object jj;
        public Object Jj;
    }
    [Serializable]
    public class CArray : UArray, IComparable
    {
        /// <summary>
        /// When set, yAdd_carray refuses an item the list already holds, judged by IndexOf.
        /// </summary>
        public bool kb_lump // EF CArray
        {
            get { return egg_carr[0]; }
            set { egg_carr[0] = value; }
        }
        public bool kb_trimText // EF CArray
        {
            get { return egg_carr[1]; }
            set { egg_carr[1] = value; }
        }
        /// <summary>
        /// When set, readyCompare sorts the items in place before Equals compares them.
        /// </summary>
        public bool kb_sort_carr // CArray
        {
            get { return egg_carr[2]; }
            set { egg_carr[2] = value; }
        }
        /// <summary>
        /// When set, Equals ignores order and length: every distinct item here must occur in the
        /// other list at least as often.
        /// </summary>
        public bool kb_greaterThen
        {
            get { return egg_carr[3]; }
            set { egg_carr[3] = value; }
        }
        /// <summary>
        /// When set, element-wise Equals requires each item of the other list to be an int at least
        /// as large as the matching int here.
        /// </summary>
        public bool kb_itemGreater
        {
            get { return egg_carr[4]; }
            set { egg_carr[4] = value; }
        }
        public bool kb_proliferate
        {
            get { return egg_carr[5]; }
            set { egg_carr[5] = value; }
        }
        public bool kb_sharePoint
        {
            get { return egg_carr[6]; }
            set { egg_carr[6] = value; }
        }
        public bool kb_useAbsent
        {
            get { return egg_carr[7]; }
            set { egg_carr[7] = value; }
        }
        /// <summary>
        /// When set, a null or empty-CArray item is stored as a fixed placeholder string instead of
        /// being refused.
        /// </summary>
        public bool kb_useNull // CArray yAdd_carray
        {
            get { return egg_carr[8]; }
            set { egg_carr[8] = value; }
        }
        /// <summary>
        /// When set, only an item equal to the current last one is refused, so repeats that are not
        /// adjacent are kept.
        /// </summary>
        public bool kb_lumpPrev // CArray yAdd_carray
        {
            get { return egg_carr[9]; }
            set { egg_carr[9] = value; }
        }
        public bool kb_tAnswer
        {
            get { return egg_carr[10]; }
            set { egg_carr[10] = value; }
        }
        public bool kb_tRule
        {
            get { return egg_carr[11]; }
            set { egg_carr[11] = value; }
        }
        public bool kb_readyCompare
        {
            get { return egg_carr[15]; }
            set { egg_carr[15] = value; }
        }

        public ArrayList raName_carr;
        /// <summary>
        /// Built only for kb_greaterThen lists: maps each distinct item to its occurrence count
        /// minus one, and as a SortedList it needs the items to be mutually comparable.
        /// </summary>
        public SortedList hash_carr;
        /// <summary>
        /// Counts each yAdd_carray call except those refused for a null item, including items later
        /// refused as duplicates.
        /// </summary>
        public int nCounNet = 0;
        BitArray egg_carr = new BitArray(32);
        public CArray() { }
        /// <summary>
        /// Only the flag bits come over from _m; no items are added, and the lazy preparation is
        /// marked not done.
        /// </summary>
        public CArray(CArray _m)
        {
            egg_carr = new BitArray(_m.egg_carr); // 값 복사
            kb_readyCompare = false;
        }
        public CArray(bool _bLump)
        {
            kb_lump = _bLump;
        }
        public CArray(bool _bLump, bool _bTrimText)
        {
            kb_lump = _bLump;
            kb_trimText = _bTrimText;
        }

        /// <summary>
        /// Also drops the repeat counts and the prepared mark, so the next Equals sorts and counts
        /// again.
        /// </summary>
        public override void Clear()
        {
            if (hash_carr != null)
            {
                hash_carr.Clear();
            }
            kb_readyCompare = false;
            base.Clear();
        }

        /// <summary>
        /// Longer lists order first, then items compare pairwise with nulls after non-nulls.
        /// Example: 3 items against 5 returns 5 - 3 = 2, placing this list after the longer one.
        /// Items must implement IComparable or the cast throws.
        /// </summary>
        public int CompareTo(object _obj)
        {
            if (!(_obj is CArray))
            {
                return -1;
            }
            CArray car = (CArray)_obj;
            int cou = this.Count;
            int couCar = car.Count;
            if (cou != couCar)
            {
                return couCar - cou;
            }
            for (int i = 0; i < cou; i++)
            {
                IComparable item1 = (IComparable)this[i];
                IComparable item2 = (IComparable)car[i];
                if (item1 == null)
                {
                    if (item2 != null)
                    {
                        return 1;
                    }
                }
                else
                {
                    if (item2 == null)
                    {
                        return -1;
                    }
                    else
                    {
                        int ret = item1.CompareTo(item2);
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs once per instance until Clear, because the flag is set before any work. If Sort throws, for
        /// example on items that cannot be compared with each other, the error is swallowed and the
        /// current order is kept.
        /// </summary>
        private void readyCompare()
        {
            if (kb_readyCompare)
            {
                return;
            }
            kb_readyCompare = true;
            if (kb_sort_carr)
            {
                try
                {
                    this.Sort();
                }
                catch { }
            }
            // The first occurrence is stored as 0 and each repeat adds 1; for example, [a, a, b]
            // gives a -> 1 and b -> 0.
            if (kb_greaterThen)
            {
                hash_carr = new SortedList();
                foreach (object itemTheir in this)
                {
                    Object itemSort = hash_carr[itemTheir];
                    if (itemSort == null)
                    {
                        hash_carr.Add(itemTheir, 0);
                    }
                    else
                    {
                        int cou = (int)itemSort;
                        hash_carr[itemTheir] = cou + 1;
                    }
                }
            }
        }

        /// <summary>
        /// True only when both values are boxed ints and the first is not smaller; any other type
        /// gives false.
        /// </summary>
        static bool gbGreaterEqual(Object _o0, Object _o1)
        {
            if (_o0 is int)
            {
                int con0 = (int)_o0;
                if (_o1 is int)
                {
                    int con1 = (int)_o1;
                    if (con0 >= con1)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// This list's flags choose the rule, not the other list's. Both sides are prepared first,
        /// each sorted if its own kb_sort_carr is set.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            // Check for null values and compare run-time types.
            CArray carr = obj as CArray;
            if (carr == null)
            {
                return false;
            }
            readyCompare(); carr.readyCompare();
            if (kb_greaterThen)
            {
                foreach (object itemHash in hash_carr.Keys)
                {
                    int conTheir = (int)hash_carr[itemHash];
                    Object itemSort;
                    if (carr.hash_carr != null)
                    {
                        itemSort = carr.hash_carr[itemHash];
                    }
                    else
                    {
                        // Without a count table, occurrences are counted directly from -1 to match
                        // the minus-one encoding. Example: this [a, a, b] against [a, b, a, a]
                        // checks a: 2 >= 1 and b: 0 >= 0, so the lists are equal.
                        int nIn = -1;
                        foreach (object itemIn in carr)
                        {
                            if (itemHash.Equals(itemIn))
                            {
                                nIn++;
                            }
                        }
                        itemSort = nIn < 0 ? null : (object)nIn;
                    }
                    if (itemSort == null)
                    {
                        return false;
                    }
                    else
                    {
                        if ((int)itemSort < conTheir)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            // Element-wise path: lengths must match, and a null here needs a null at the same
            // position there.
            int count = Count;
            if (carr.Count != count)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                object mThis = this[i];
                object mIn = carr[i];
                if (mThis == null)
                {
                    if (mIn != null)
                    {
                        return false;
                    }
                    else continue;
                }
                if (kb_itemGreater)
                {
                    if (!gbGreaterEqual(mIn, mThis))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!mThis.Equals(mIn))
                    {
                        return false;
                    }
                }
            }
            return true;

        }
        /// <summary>
        /// Returns true only when the item was appended. An empty CArray becomes null, null is
        /// refused or replaced, the value is refined and optionally trimmed, then kb_lump and
        /// kb_lumpPrev may refuse it.
        /// </summary>
        public bool yAdd_carray(object _ob)
        {
            nCounNet++;
            if (_ob is CArray)
            {
                if (((CArray)_ob).Count < 1)
                {
                    _ob = null;
                }
            }
            if (_ob == null)
            {
                if (!kb_useNull)
                {
                    nCounNet--;
                    return false;
                }
                else
                {
                    _ob = "없음";
                }
            }
            // tatf.RefineEnum receives the item by reference and may replace it before any
            // duplicate check.
            tatf.RefineEnum(ref _ob);
            if (kb_trimText)
            {
                if (_ob is string)
                {
                    string ss = (string)_ob;
                    tatf.yTrimStrin(ref ss, false);
                    _ob = ss;
                }
            }

            if (kb_lump)
            {
                int bb = this.IndexOf(_ob);
                if (bb >= 0)
                {
                    return false;
                }
            }

            if (kb_lumpPrev)
            {
                return aLumpPrev(_ob);
            }


            this.Add(_ob);
            return true;
        }
        /// <summary>
        /// An empty list always accepts; otherwise tatf.gbEqualOb against the last item decides,
        /// and a match returns false without adding.
        /// </summary>
        public bool aLumpPrev(object _ob)
        {
            int cou = this.Count;
            if (cou > 0)
            {
                object oPrev = this[cou - 1];
                if (tatf.gbEqualOb(_ob, oPrev))
                    return false;
            }
            this.Add(_ob);
            return true;
        }
        /// <summary>
        /// Rebuilds this list so position n holds the first unused item matching _mCrit[n], by
        /// sName_answe when _mCrit.kb_tAnswer is set (both lists then hold TAnswer), else by
        /// TAnswer.gbEqualFecu_tans. Unmatched positions take leftovers in their old order, then
        /// null, and surplus leftovers are dropped. Example: criteria [A, B, C] and this [C, X, A]
        /// become [A, X, C].
        /// </summary>
        public void SortStud(CArray _mCrit)
        {
            int nCou = _mCrit.Count;
            ArrayList arTake = new ArrayList();
            arTake.AddRange(this);
            Hashtable ha = new Hashtable();
            for (int n = 0; n < nCou; n++)
            {
                int nStu = 0;
                if (_mCrit.kb_tAnswer)
                {
                    TAnswer tcri = (TAnswer)_mCrit[n];
                    while (true)
                    {
                        if (arTake.Count <= nStu)
                        {
                            break;
                        }
                        TAnswer tstu = (TAnswer)arTake[nStu];
                        if (tcri.sName_answe == tstu.sName_answe)
                        {
                            ha.Add(n, tstu);
                            arTake.RemoveAt(nStu);
                            break;
                        }
                        nStu++;
                    }
                }
                else
                {
                    object mCri = _mCrit[n];
                    while (true)
                    {
                        if (arTake.Count <= nStu)
                        {
                            break;
                        }
                        object mTake = arTake[nStu];
                        if (TAnswer.gbEqualFecu_tans(mCri, mTake))
                        {
                            ha.Add(n, mTake);
                            arTake.RemoveAt(nStu);
                            break;
                        }
                        nStu++;
                    }
                }
            }
            this.Clear();
            for (int n = 0; n < nCou; n++)
            {
                Object oKey = ha[n];
                if (oKey != null)
                {
                    this.Add(oKey);
                    continue;
                }
                if (arTake.Count > 0)
                {
                    this.Add(arTake[0]);
                    arTake.RemoveAt(0);
                }
                else
                {
                    this.Add(null);
                }
            }
        }


        public void yAddRange(System.Collections.ArrayList _mSour)
        {
            foreach (object item in _mSour)
            {
                yAdd_carray(item);
            }
        }
    }
    public class cc
    {
        /// <summary>
        /// Must be assigned before any CCellPess paints, because its Paint loads the folder icon
        /// through GetObject on it.
        /// </summary>
        public static ComponentResourceManager resourc;
        public static string sHangulWindows7 = "윈도우즈7 일 경우 업데이트된 한글2007 이상을 설치하셔야 됩니다";
        /// <summary>
        /// Top offset in pixels; CFormMuns places both controls at this height and subtracts it,
        /// plus 60, from the form height.
        /// </summary>
        public static int topF = 50;

        public static int widFnavi = 640; // fupd widFnavi
    }


}
