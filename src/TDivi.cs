/*
 * Scores a tree of sections against a key. Each TDivi holds its children in ram_divi, its parent
 * in mom and its nearest TDiviRoot in mRoot_divi. Each node keeps a maximum quota nQuot_divi, an
 * earned score nQuot1_divi and two answers: answe for the author key and answe1 for the student.
 * Flags are packed into one BitArray. RefineCrit prepares the tree in a fixed order: it expands
 * proliferation arrays into rows, splits quotas downward, sets the bFelicity bits, sums quotas
 * upward and renumbers the rows. Fecundate then attaches student answers, Compar_divi scores them,
 * and RefineStud and uQuot1Bunch total them, while s1nQuot1 and s1nQuot_divi edit one node and
 * push the difference to its ancestors.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Scri;
using System.Drawing;

namespace WELTERIX
{
    /// <summary>
    /// Serializable, so the parent link, the root, the child list and the private flag bits are
    /// saved with each node, and a whole subtree is written together; only crow_divi is left out.
    /// </summary>
    [Serializable]
    public class TDivi
    {
        /// <summary>
        /// Scoring mode of a node. The shown code branches on norm, tolerant, arrayMatc and
        /// greaterThen, and giveProlif copies any value other than norm to generated children.
        /// </summary>
        public enum eAbnorma
        {
            norm,
            tolerant,
            arrayMatc,
            nameStudent,
            human,
            pt_mm,
            wwwUrl,
            text,
            greaterThen,
            notHanza,
            fontSize,
            hasValue
        }//eAbnormal

        /// <summary>
        /// Secondary mode. Compar_divi handles urlGourd as a group of three children.
        /// </summary>
        public enum xe9Abnor
        {
            norm,
            specialCharac,
            urlGourd
        }

        /// <summary>
        /// Display label: the ordinal prefix from gsNumber, then obName_divi's text when it is set,
        /// else s0_divi. For example, nInde_divi 2 at level 1 with s0_divi "Q" gives "3:Q".
        /// </summary>
        public string gs_divi { get {
            if (obName_divi != null)
            {
                return gsNumber() + obName_divi.ToString();
            }
            return  gsNumber() + s0_divi;
        } } 
       
        /// <summary>
        /// Excluded from serialization, so it is null after a node is read back and must be
        /// assigned again before use.
        /// </summary>
        [NonSerialized]
        public CRowPess crow_divi;
        //all in relation are valid. proliferation does not enter child, nor all in relation.
        public CArray carra_divi;
        //>0 proper fraction
        //<0 how to calibrate 
        public short nBig_divi;

        // >0 >=0.0times,=0 =v, <0 v 
        public short nScript;

        /// <summary>
        /// Depth below the parent chain's top. rrMoth_divi sets it to the parent's level plus one,
        /// and gsNumber and Parse_divi choose their format by it.
        /// </summary>
        public byte nLeve_divi;
        /// <summary>
        /// Zero-based position among siblings. RefineNumber rewrites it after rows are added, and
        /// gsNumber shows it one-based.
        /// </summary>
        public byte nInde_divi;
        /// <summary>
        /// Maximum score of the node. A positive value is points to earn; a negative value is a
        /// penalty that compSpore and compValue return on a mismatch. RefineQuot adds positive
        /// child quotas into a parent.
        /// </summary>
        public short nQuot_divi;
        /// <summary>
        /// Snapshot of nQuot_divi taken when kkbMan_divi switches the manual flag on; RefineQuot
        /// sums it upward with the quota.
        /// </summary>
        public short nQuotMan;
        /// <summary>
        /// Earned score. It is compared with nQuot_divi to mark wrong rows, and ksTotal0 shows it
        /// as earned over maximum.
        /// </summary>
        public short nQuot1_divi;
        /// <summary>
        /// Earned score from manual nodes only. kknQuot1_divi and s1nQuot1 update it when
        /// kb_Man_divi is set, and RefineStud sums it from the children.
        /// </summary>
        public short nQuot1Man;
        public short nQuotAuto;//compute by component script
        public short nIndeEye; //not UI display row

        /// <summary>
        /// Children in order. A child appends itself here in rrMoth_divi, and RefineNumber turns
        /// positions into nInde_divi.
        /// </summary>
        public System.Collections.ArrayList ram_divi = new ArrayList();
        /// <summary>
        /// Row name used to find children by text in gmDaugBor, ggmDaug and gmDaugSame. kks_divi
        /// assigns it only once.
        /// </summary>
        public string s0_divi;
        /// <summary>
        /// When not null, its text replaces s0_divi in gs_divi.
        /// </summary>
        public object obName_divi;
        /// <summary>
        /// Set once through kkoDest_divi. ksDest_divi falls back to its text when sDest_divi is
        /// null.
        /// </summary>
        public object oDest_divi;
        public string sDest_divi;
        public string sUnit_divi;
        public string sMemo_divi;
        /// <summary>
        /// Nearest TDiviRoot, copied from the parent in rrMoth_divi, so it is null on a node
        /// created without a parent. kmRoot_divi walks the mom chain instead.
        /// </summary>
        public TDiviRoot mRoot_divi;
        /// <summary>
        /// Parent node, null at the top. s1nQuot1 and s1nQuot_divi climb this chain until they
        /// reach null.
        /// </summary>
        public TDivi mom;
        /// <summary>
        /// Key answer. kob_divi, kobYolk and the comparisons read it.
        /// </summary>
        public TAnswer answe;
        /// <summary>
        /// Student answer. It is filled by _fecundate, swink, or setAnswer and ko_divi while
        /// VLand.bob.kb_eatStud_root is set.
        /// </summary>
        public TAnswer answe1;
        public eAbnorma eAbnor;
        public xe9Abnor x9Abno;

        /// <summary>
        /// Storage for the boolean properties below, one bit index each. Bits 8 and 14 and those
        /// from 16 upward are not used by any property here.
        /// </summary>
        private System.Collections.BitArray egg_divi = new System.Collections.BitArray(32);

        /// <summary>
        /// Creates a node with no parent. In eatStud mode, lookups return such detached nodes so
        /// that reading them leaves the tree unchanged.
        /// </summary>
        public TDivi()
        {
        }

        /// <summary>
        /// Creates a child and appends it to _m's children through rrMoth_divi.
        /// </summary>
        public TDivi(TDivi _m)
        {
            rrMoth_divi(_m);
        }

        /// <summary>
        /// Links this node under _m as its last child, sets mom, and takes the root: _m itself when
        /// it is a TDiviRoot, else _m's own root. It does not remove the node from any earlier
        /// parent's list, so call it only on a node not yet attached.
        /// </summary>
        public void rrMoth_divi(TDivi _m)
        {
            // A null parent leaves the node unlinked, with level 0 and no root.
            if (_m == null) return;
            _m.ram_divi.Add(this);
            mom = _m;
            if (_m is TDiviRoot)
            {
                mRoot_divi = (TDiviRoot)_m;
            }
            else
            {
                mRoot_divi = _m.mRoot_divi;
            }
            // The child is one level deeper: under a parent at level 0 it gets level 1, which
            // gsNumber formats with ':'.
            nLeve_divi = (byte)(_m.nLeve_divi + 1);
        }//rrMoth_divi
       
        /// <summary>
        /// Bit 0: the node carries a quota or value of its own. knQuota sets it from whether the
        /// stored quota is non-zero, and setAnswer and ko_divi force it on.
        /// </summary>
        public bool b_quotaHas
        {//normally is not checked UI
            get { return egg_divi[0]; }
            set { egg_divi[0] = value; }
        }
        /// <summary>
        /// Bit 1: RefineBunch sets it on the children of a node that is bCanape or itself
        /// bFelicity. Such a child is worth 1 in RefineBooleQuota and is capped at 1 by s1nQuot1.
        /// </summary>
        public bool bFelicity
        { //pay=quotient uses on any one offpring.
            get { return egg_divi[1]; }
            set { egg_divi[1] = value; }
        }//bFelicity
        /// <summary>
        /// Bit 2: RefineBunch sets it when a node that has children also has its own quota.
        /// RefineQuot then keeps that quota instead of summing the children, and RefineStud scores
        /// the children through uQuot1Bunch.
        /// </summary>
        public bool bCanape
        {//effective initiative
            get { return egg_divi[2]; }
            set { egg_divi[2] = value; }
        }//bCanape
        /// <summary>
        /// Bit 3: manual flag. Read it here, but change it through kkbMan_divi so that nQuotMan is
        /// captured.
        /// </summary>
        public bool kb_Man_divi
        {// manual setting
            get { return egg_divi[3]; }
            set { egg_divi[3] = value; }
        }

        /// <summary>
        /// Bit 4: set by RefineStud and uQuot1Bunch when a child earns less than its quota or a
        /// negative score. gColoBack_divi checks it before anything else.
        /// </summary>
        public bool kb_wrong_divi
        {
            get { return egg_divi[4]; }
            set { egg_divi[4] = value; }
        }
        /// <summary>
        /// Bit 5: passed to UScri.gnQuota_scri by compSpore and compValue.
        /// </summary>
        public bool bSkipSpace
        {//saparategrafごとを含む
            //skip space.
            get { return egg_divi[5]; }
            set { egg_divi[5] = value; }
        }//bSkipSpace
        /// <summary>
        /// Bit 6: RefineSplitQuo gives every child the parent's full quota and then clears the
        /// parent's own quota.
        /// </summary>
        public bool kb_individu
        {// reflect leef quota 
            get { return egg_divi[6]; }
            set { egg_divi[6] = value; }
        }
        /// <summary>
        /// Bit 7: RefineSplitQuo divides the parent's quota among its direct children through
        /// SharePoint. uProliferate sets it when the array has kb_sharePoint.
        /// </summary>
        public bool kb_shareQuo
        {
            get { return egg_divi[7]; }
            set { egg_divi[7] = value; }
        }
        /// <summary>
        /// Bit 9: set by NewCarra whenever it creates the child array.
        /// </summary>
        public bool kb_accumulate
        {
             
            get { return egg_divi[9]; }
            set { egg_divi[9] = value; }
        }
        /// <summary>
        /// Bit 10: when set, _fecundate uses the student array in its given order instead of
        /// sorting it against the key array.
        /// </summary>
        public bool kb_skipSortStud
        {
             
            get { return egg_divi[10]; }
            set { egg_divi[10] = value; }
        }
        /// <summary>
        /// Bit 11: RefineSplitQuo spreads the quota over the subtree's leaves through
        /// ShareGrandPoint instead of over direct children.
        /// </summary>
        public bool kb_shareGrand
        {
             
            get { return egg_divi[11]; }
            set { egg_divi[11] = value; }
        }//kb_shareGrand
        /// <summary>
        /// Bit 12: gcaDesendant stops at such a child and counts it as one share instead of
        /// descending into it.
        /// </summary>
        public bool kb_cutShare
        {
             
            get { return egg_divi[12]; }
            set { egg_divi[12] = value; }
        }
        /// <summary>
        /// Bit 13: the node is scored from its own answers by compValue. RefineBunch and
        /// RefineBooleQuota stop at it, and uProliferate clears it once it has made rows.
        /// </summary>
        public bool kb_valueClause
        {
             
            get { return egg_divi[13]; }
            set { egg_divi[13] = value; }
        }
        public bool kb_certify {
             
            get { return egg_divi[15]; }
            set { egg_divi[15] = value; }
        }
        //32--rezerved  
        /// <summary>
        /// alibi
        /// </summary>
        public CArray kCaProliferate
        {
            // Returns the key answer's value only when it is a CArray marked kb_proliferate, else
            // null. uProliferate expands that array into rows, and i_makeMold stops copying below
            // it.
            get
            {
                if (answe == null) return null;
                CArray pla = answe.ob_answe as CArray;
                if (pla != null)
                {
                    if (pla.kb_proliferate)
                    {
                        return pla;
                    }
                }
                return null;
                
            }
        }//kCaProliferate
        /// <summary>
        /// equal both nul ,and insuffice moda quota. 
        /// </summary>
        /// <returns></returns>
        public bool gbNullQuota()
        {
            // True when goQuota would return null. A bFelicity node needs b_quotaHas; any other
            // node needs bCanape or b_quotaHas.
            if (bFelicity)
            {
                if (b_quotaHas)
                {
                    return false;
                }
            }
            else
            {
                if (bCanape || b_quotaHas)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Quota for display. A bFelicity node with a quota gives "y", or "(-)" when its quota is 0
        /// or negative. Other nodes with bCanape or b_quotaHas give the number itself. All
        /// remaining cases give null.
        /// </summary>
        public object goQuota()
        {
            if (bFelicity)
            {

                if (b_quotaHas)
                {
                    if (nQuot_divi <= 0)
                    {
                        return "(-)";
                    }
                    return "y";
                }

            }
            else
            {
                if (bCanape || b_quotaHas)
                {
                    return nQuot_divi;
                }
            }
            return null;
        }//goQuota
    
        /// <summary>
        /// Earned score for display, null until the root is marked kb_Estimated. For example, a
        /// bFelicity node with quota 1 and earned 0 gives "n", and with earned 1 gives "y".
        /// </summary>
        public object goQuota1()
        {
            
            // A node without a root skips the kb_Estimated check and is shown at once.
            if (this.mRoot_divi != null)
            {
                if (!mRoot_divi.kb_Estimated) return null;
            }
            
            if (bFelicity)
            {
                if (b_quotaHas)
                {
                    // A negative earned value on a bFelicity node is returned as the number. A
                    // value of 0 returns "n" only when a positive quota was missed.
                    if (nQuot1_divi < 0)//criticism
                    {
                        return nQuot1_divi;
                    }
                    if (nQuot1_divi == 0)
                    {
                        if (nQuot_divi > 0)
                        {
                            return "n";
                        }
                        return null;
                    }
                    return "y";
                }

            }
            else
            {
                if (bCanape || b_quotaHas)
                {
                    return nQuot1_divi;
                }
            }
            return null;
        }//goQuota1 

        /// <summary>
        /// Builds the ordinal prefix: the one-based index plus a separator chosen by depth, which
        /// is ':' at level 1, ')' at 2, '.' at 3 and '-' at any other level including 0. For
        /// example, nInde_divi 0 at level 2 gives "1)".
        /// </summary>
        private string gsNumber()
        {
            string s = string.Format("{0:D}", nInde_divi + 1);
            string s1 =null;
            if (nLeve_divi == 1)
            {
                s1 = ":";
            }
            else if (nLeve_divi == 2)
            {
               s1 = ")";
            }
            else if (nLeve_divi == 3)
            {
                s1 = ".";
            }
            else
            {
                s1 = "-";
            }
            return s + s1;
        }
        /// <summary>
        /// Write-once name: a value is ignored when s0_divi is already non-null, so repeated
        /// ggmDaug calls keep the first name given.
        /// </summary>
        public string kks_divi
        {
            set
            {
                if (s0_divi != null) return;
                s0_divi = value;
            }
        }
        /// <summary>
        /// Sets the earned score and copies it into nQuot1Man when the node is manual. Scoring code
        /// uses this instead of writing nQuot1_divi directly so the manual total follows.
        /// </summary>
        public short kknQuot1_divi
        {
             
            set
            {
                nQuot1_divi = value;
                if (kb_Man_divi)
                {
                    nQuot1Man = value;
                }

            }
        }
 
        // total point
        public object kob_divi // author key
        {//allocation's TAnswer
             
            // Key answer value, null unless b_quotaHas is set and answe exists. With sUnit_divi
            // set, the value's text plus the unit is returned as a string; for example, 5 with
            // "cm" gives "5cm", and a null value stays null.
            get
            {
                if (!b_quotaHas) return null;
                if (answe == null) return null;
                // Without a unit the raw object is returned, so callers may get a number or any
                // other type.
                if (sUnit_divi == null)
                {  
                    return answe.ob_answe;
                }
                String s = null;
                if (answe.ob_answe != null)
                {
                    s = answe.ob_answe.ToString() + sUnit_divi;
                }
                return s;
                
            }

        }
        public object kob1_divi //student utemp
        {//allocation's TAnswer
             
            // Same rule as kob_divi for the student answer, still gated by this node's b_quotaHas.
            get
            {
                if (!b_quotaHas) return null;
                if (answe1 == null) return null;
                if (sUnit_divi == null)
                {
                    return answe1.ob_answe;
                }
                String s = null;
                if (answe1.ob_answe != null)
                {
                    s = answe1.ob_answe.ToString() + sUnit_divi;
                }
                return s;
                
            }

        }//kob1_divi

        /// <summary>
        /// Yolk form of the key answer, which compSpore and compValue compare. Unlike kob_divi it
        /// ignores b_quotaHas.
        /// </summary>
        public object kobYolk  // yolk answer
        {
            //TAnswer,Calliope.
             
            get
            {
                if (answe == null) return null;
                return answe.k_obYolk;
            }
        }
        /// <summary>
        /// Yolk form of the student answer, null when answe1 is missing.
        /// </summary>
        public object kobYolk1  //student utemp
        {//TAnswer,Calliope.
             
            get
            {
                if (answe1 == null)
                    return null;
                return answe1.k_obYolk;
            }
        }
        /// <summary>
        /// Text of kob_divi with every leading '=' removed; for example, "==A1+2" gives "A1+2", and
        /// a text made only of '=' gives an empty string.
        /// </summary>
        public string kgs_answeRepoExce
        {
            get
            {
                if (kob_divi == null) return null;
                string s = kob_divi.ToString();
                if (s == null) return null;
                // The loop stops at the first character that is not '=', so '=' signs later in the
                // text are kept.
                while (true)
                {
                    if (s.Length == 0) break;
                    if (s[0] != '=') break;
                    s = s.Remove(0, 1);
                }
                return s;//mymath Excel::Repower this component is Excel special.
            }
        }
        /// <summary>
        /// Same stripping applied to the student value kob1_divi.
        /// </summary>
        public string kgs_answe1RepoExce
        {
            get
            {
                if (kob1_divi == null) return null;
                string s = kob1_divi.ToString();
                if (s == null) return null;
                while (true)
                {
                    if (s.Length == 0) break;
                    if (s[0] != '=') break;
                    s = s.Remove(0, 1);
                }
                return s;//mymath Excel::Repower this component is Excel special.
            }
        }//kgs_answe1RepoExce

        /// <summary>
        /// Stores a quota and sets b_quotaHas from whether the stored value is non-zero. The
        /// assignment is ignored while VLand.bob.kb_eatStud_root is set.
        /// </summary>
        public short knQuota
        {//+n or inherlance quota +A 
            set
            {
                if (VLand.bob != null)
                {
                    if (VLand.bob.kb_eatStud_root) return;//skip proliferation
                }
                
                // When tat.kbStudents is set the value is halved with integer division: 5 becomes
                // 2, and 1 becomes 0, which then clears b_quotaHas.
                if (tat.kbStudents)
                {
                    nQuot_divi = (short)(value / 2);
                }
                else
                {
                    nQuot_divi = value;
                }
                if (nQuot_divi == 0)
                {
                    b_quotaHas = false;
                    return;
                }
                b_quotaHas = true;
            }
        }//knQuota

        /// <summary>
        /// In eatStud mode it fills only the student answer and leaves the flags alone. Otherwise
        /// it marks the node as a value clause with a quota, creates answe if needed and loads both
        /// objects into it. VLand.bob must be set, as its flag is read directly.
        /// </summary>
        public void setAnswer(object _ob0, object _obYoke)
        {
            if (VLand.bob.kb_eatStud_root)
            {
                NewAnswe1();
                answe1.u0_answe(_ob0, _obYoke, this);
                return;
            }
            b_quotaHas = true;
            kb_valueClause = true;
            NewAnswe();
            answe.u0_answe(_ob0,_obYoke, this);
        }//setAnswer

        /// <summary>
        ///  eSchrecken from TDetail
        /// </summary>
        /// <param name="_di"></param>
        public void yRemove(TDivi _di)
        {
            // In eatStud mode the tree is left as it is. Otherwise the child is removed by
            // reference, while its mom link and the siblings' nInde_divi stay until RefineNumber
            // runs.
            if (VLand.bob.kb_eatStud_root) return;

            ram_divi.Remove(_di);
        }
        /// <summary>
        /// Always replaces answe1 with a new answer built from the value, unlike NewAnswe1, which
        /// keeps an existing one.
        /// </summary>
        public object swink
        {
            set
            {
                answe1 = new TAnswer(this, false);
                answe1.u0_answe(value, this);
            }
        }
        /// <summary>
        /// Sets the key answer, or in eatStud mode the student answer. For greaterThen in eatStud
        /// mode, the second value is the student value capped at the key: key 7 and student 9 give
        /// (9, 7).
        /// </summary>
        public object ko_divi    // Yolk Answer
        {
            set
            {
                if (VLand.bob.kb_eatStud_root)
                {
                    if (this.eAbnor == eAbnorma.greaterThen)
                    {
                        if (answe == null) return;
                        // The key must hold a boxed int for the cast. A student value that is not
                        // an int is dropped, leaving answe1 unchanged.
                        int i1 = (int)answe.ob_answe;
                        if (!(value is int)) return;
                        int i = (int)value;
                        int i2 = i;
                        if (i > i1)
                        {
                            i2 = i1;
                        }
                        NewAnswe1();
                        answe1.u0_answe(i, i2, this);
                        return;
                    }
                    NewAnswe1();
                    answe1.u0_answe(value, this);
                    return;
                }
                kb_valueClause = true;
                b_quotaHas = true;
                NewAnswe();
                // Outside eatStud mode, greaterThen passes the value twice, so the key carries the
                // same pair shape the student side builds.
                if (this.eAbnor == eAbnorma.greaterThen)
                {
                    answe.u0_answe(value, value, this);
                    return;
                }
                answe.u0_answe(value, this);
            }
        }//ko_divi

        /// <summary>
        /// Climbs from the parent until it meets a TDiviRoot, so a TDiviRoot must be above this
        /// node. It is found again on each call instead of read from mRoot_divi.
        /// </summary>
        public TDiviRoot kmRoot_divi
        {
            get
            {
                TDivi di = this;
                while (true)
                {
                    di = di.mom;
                    if (di is TDiviRoot) break;
                }
                return (TDiviRoot)di;
            }
        }//kmRoot_Divi

        /// <summary>
        /// Creates the child array only once; later calls keep the first. A proliferation array is
        /// flagged kb_proliferate, any other kb_sort_carr, and the node is marked kb_accumulate in
        /// both cases.
        /// </summary>
        public void NewCarra(bool _bLump, bool _bProlife)
        {
            if (carra_divi != null) return;
            carra_divi = new CArray(_bLump);
            if (_bProlife)
            {
                carra_divi.kb_proliferate = true;
            }
            else
            {
                carra_divi.kb_sort_carr = true;
            }
            this.kb_accumulate = true;
        }
        /// <summary>
        /// Creates the key answer only if it is missing, so an existing answe and its data are
        /// kept.
        /// </summary>
        public void NewAnswe()
        {
            if (answe == null)
            {
                answe = new TAnswer(this, true);
            }
        }
        /// <summary>
        /// Same for the student answer, passing false to TAnswer where NewAnswe passes true.
        /// </summary>
        public void NewAnswe1()
        {
            if (answe1 == null)
            {
                answe1 = new TAnswer(this, false);
            }
            
        }
        /// <summary>
        /// Write-once: the value is ignored when oDest_divi is already set.
        /// </summary>
        public object kkoDest_divi
        {
            set
            {
                if (this.oDest_divi != null) return;
                this.oDest_divi = value;
            }
        }
        /// <summary>
        /// Reads sDest_divi, or else the text of oDest_divi. The setter is write-once, and when it
        /// stores a non-null value it marks the root dirty through kmRoot_divi, so a TDiviRoot must
        /// be above.
        /// </summary>
        public string ksDest_divi
        {
            get
            {
                if (this.sDest_divi != null) return sDest_divi;
                if (this.oDest_divi == null) return null;
                return this.oDest_divi.ToString();
                
            }
            set
            {
                if (this.sDest_divi != null) return;
                this.sDest_divi = value;
                if (this.sDest_divi != null)
                  kmRoot_divi.kb_Dirt_divir = true;
                
            }
        }
        /// <summary>
        /// Acts only on a real change. Switching the flag on snapshots the current quota into
        /// nQuotMan; switching it off leaves nQuotMan as it was.
        /// </summary>
        public bool kkbMan_divi
        {
            
            set
            {
                if (value == kb_Man_divi)
                {
                    return; 
                }
                kb_Man_divi = value;
                if (kb_Man_divi)
                {
                    nQuotMan = nQuot_divi;
                }
            }
        }
        
        /// <summary>
        /// Returns the child at _nInde, first appending unnamed children until that index exists,
        /// then names it with _s if it has no name yet. For example, with 2 children and index 4,
        /// three children are added.
        /// </summary>
        public TDivi ggmDaugAbso(int _nInde, string _s)
        {
            TDivi di = null;
            if (VLand.bob.kb_eatStud_root)
            {
                // In eatStud mode the tree does not grow: a missing index gives a detached node
                // and _s is ignored.
                if (_nInde >= ram_divi.Count)
                {
                    return new TDivi();
                }
                di = (TDivi)ram_divi[_nInde];
                return di;
            }
            while (_nInde >= ram_divi.Count)
            {
                new TDivi(this);
            }
            di = (TDivi)ram_divi[_nInde];
            di.kks_divi = _s;

            return di;

        }//ggmDaugAbso

        /// <summary>
        /// Outside eatStud mode it behaves like ggmDaugAbso. In eatStud mode a null _s takes the
        /// child at the index only if that child is unnamed too, and any other _s takes the first
        /// child with that name, whatever the index. A new detached node is returned when nothing
        /// matches.
        /// </summary>
        public TDivi ggmDaug(int _nInde, string _s)
        {
            TDivi di=null;
            if (VLand.bob.kb_eatStud_root)
            {
                if (_s == null)
                {
                    if (_nInde >= ram_divi.Count)
                    {
                        return new TDivi();
                    }
                    di = (TDivi)ram_divi[_nInde];
                    if (di.s0_divi != _s)
                    {
                        return new TDivi();
                    } 
                    return di;
                }
                foreach (TDivi _di in ram_divi)
                {
                    if (_di.s0_divi  == _s)
                    {
                        return _di;
                    }

                }
                return new TDivi();
            }
            while (_nInde >= ram_divi.Count)
            {
                new TDivi(this);
            }
            di = (TDivi)ram_divi[_nInde];
            di.kks_divi = _s;

            return di;

        }//ggmDaug
        /// <summary>
        /// Finds the first child named _s after _diElder, or from the start when _diElder is null;
        /// children up to and including _diElder are skipped. If none matches, a named child is
        /// appended, or a detached node is returned in eatStud mode.
        /// </summary>
        TDivi gmDaugBor(string _s, TDivi _diElder)
        {
            // A null _s appends an unnamed child in every mode, without searching.
            if (_s == null)
            {
                return new TDivi(this);
            }
            foreach (TDivi di in ram_divi)
            {
                if (_diElder != null)
                {
                    if (di == _diElder)
                    {
                        _diElder = null;//Ceil two brothers, only one selection, there is no next sibling.
                    }
                    continue;
                }
                if (di.s0_divi  == _s)
                {
                    return di;
                }

            }
           
            if (VLand.bob.kb_eatStud_root)
            {
                return new TDivi();
            }
            TDivi _di = new TDivi(this);
            _di.kks_divi = _s;
            return _di;

        }//gmDaugBor

        /// <summary>
        /// Finds or appends the child named _s. uProliferate uses it to turn each array entry into
        /// a row.
        /// </summary>
        public TDivi prow(string _s)
        {
            return gmDaugBor(_s, null);
        }

        /// <summary>
        /// In eatStud mode it only searches, so a null _s matches the first unnamed child instead
        /// of appending one. It returns a detached node when nothing matches.
        /// </summary>
        public TDivi gmDaugSame(string _s)
        {
            if (VLand.bob.kb_eatStud_root)
            {
                foreach (TDivi di in ram_divi )
                {
                    if (di.s0_divi == _s)
                    {
                        return di;
                    }
                }
                return new TDivi();
            }
            return gmDaugBor(_s, null);
            
        }//gmDaugSame
        /// <summary>
        /// In eatStud mode it matches the first child whose name contains _s1. Otherwise _s1 is
        /// unused and the child is found or added by the exact name _s.
        /// </summary>
        public TDivi gmDaugContain(string _s, string _s1)
        {
           
            if (VLand.bob.kb_eatStud_root)
            {
                foreach (TDivi di in ram_divi)
                {
                    if (di.s0_divi != null && di.s0_divi.Contains(_s1))
                    {
                        return di;
                    }
                }
                return new TDivi();
            }
            return gmDaugBor(_s, null);

        }//gmDaugContain

        /// <summary>
        /// Next sibling after this node with name _s, appended under the parent when missing. The
        /// node must have a parent.
        /// </summary>
        public TDivi ggmSister(string _s)
        {

            return mom.gmDaugBor(_s, this);

        }//ggmSister

        /// <summary>
        /// Moves this node's quota down to its children, then clears its own quota and flags so the
        /// points are not counted twice.
        /// </summary>
        private void SharePoint()
        {
            this.b_quotaHas = false;
            this.bCanape = false;
            // This must run before nQuot_divi is zeroed, because vvSharePoint divides that value.
            vvSharePoint(ram_divi);
            nQuot_divi = 0;
        }//SharePoint

        /// <summary>
        /// careful quota recontrol is unreachable, because analog accumulate is 'scripted' base. 
        /// </summary>
        /// <param name="_m"></param>
        public void giveProlif(TDivi _m) 
        {
            // Copies scoring settings to a row that receives a share or was generated. nScript is
            // copied only when positive and eAbnor only when not norm, while the manual flag is
            // copied in both directions, including false.
            if (this.nScript > 0)
            {
                _m.nScript = nScript;
            }
            if (this.eAbnor != eAbnorma.norm)
            {
                _m.eAbnor = eAbnor;
            }
            _m.kb_Man_divi = kb_Man_divi;
           
        }//giveProlif

        /// <summary>
        /// Splits nQuot_divi over _ram as evenly as integers allow, with the first remainder-many
        /// nodes taking one extra: 10 over 3 gives 4, 3, 3. With a negative quota the remainder is
        /// negative, so no node takes an extra: -7 over 3 gives -2 each.
        /// </summary>
        private void vvSharePoint(System.Collections.ArrayList _ram)
        {
            int n;     
            int n1 = _ram.Count;
            int n2 = nQuot_divi / n1;
            int n3 = nQuot_divi % n1;
         
            for (n = 0; n < n1; n++)
            {
                TDivi di = (TDivi)_ram[n];
                if (n < n3)
                {
                    // Shares go through knQuota, so tat.kbStudents halving, the eatStud skip and
                    // zero clearing of b_quotaHas all apply to each node.
                    di.knQuota = (short)(n2 + 1);
                }
                else
                {
                    di.knQuota = (short)n2;
                }
                giveProlif(di);
            }
        }//vvSharePoint
        /// <summary>
        ///  for example (1*)2*10=20 last 0.0
        /// </summary>
        private void ShareGrandPoint()
        {
            //share total value and add every element
            System.Collections.ArrayList daughter = new ArrayList();
            // Collects the leaves of the whole subtree, stopping at kb_cutShare nodes, and shares
            // the quota over them instead of over direct children; for example, 20 over 10 leaves
            // gives 2 each.
            gcaDesendant(ref daughter);
           

            vvSharePoint(daughter);
            b_quotaHas = false;
            bCanape = false;
            nQuot_divi = 0;
        }//ShareGrandPoint
        /// <summary>
        /// Walks depth-first in child order. A kb_cutShare child or a childless child is one share.
        /// Any other child is descended into and loses its b_quotaHas, unless it is a value clause,
        /// because its leaves now hold the points.
        /// </summary>
        void gcaDesendant(ref System.Collections.ArrayList _ra)
        {
            foreach (TDivi di in ram_divi)
            {
                if (di.kb_cutShare)
                {
                    _ra.Add(di);
                }
                else if (di.ram_divi.Count > 0)
                {
                    if (!di.kb_valueClause)
                    {
                        di.b_quotaHas = false;
                    }
                    di.gcaDesendant(ref _ra);
                }
                else
                {
                    _ra.Add(di);
                }

            }
        }//gcaDesendant

        /// <summary>
        /// 1.u0_price
        /// 2.u0_price{
        ///      answe!=null = null
        ///      not adhere to share
        /// } 
        /// 3.division node
        /// </summary>
        private void uProliferate()
        {

            // Works bottom-up: children are expanded first, then this node's proliferation array,
            // if any, becomes rows under it.
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).uProliferate();

            }
            CArray pla = kCaProliferate;
            if (pla == null) return;
            int n2 = pla.Count;
            if (n2 < 1) return;
            // Entries that are TAnswer objects become the rows' key answers directly and are
            // linked back to their row, which is found or added by the answer's name.
            if (pla.kb_tAnswer)
            {//judgement model
                for (int i = 0; i < n2; i++)
                {
                    TAnswer an = (TAnswer)pla[i];
                    TDivi di = prow(an.sName_answe);
                    giveProlif(di);
                    di.b_quotaHas = true;
                    di.kb_valueClause = true;
                    di.answe = an;
                    an.divi_answe = di;
                }
                 
            }
            else
            {

                for (int i = 0; i < n2; i++)
                {
                    String hasu = null;
                    Object jj =  null;
                    // A keyed array names each row by its key at index i. An unkeyed array passes
                    // a null name, so each entry appends a new unnamed row, while URule entries
                    // run against this node instead of making a row.
                    if (pla.hash_carr != null)
                    {
                        hasu = (String)pla.hash_carr.GetKey(i);
                        jj = pla.hash_carr[hasu];
                    }
                    else
                    {
                        jj = pla[i];
                        URule ru = jj as URule;
                        if (ru != null)
                        {
                            ru.rin_rule(this);
                            continue;
                        }
                    }

                    TDivi di = prow(hasu);
                    giveProlif(di);
                    di.b_quotaHas = true;
                    di.kb_valueClause = true;
                    di.answe = new TAnswer(di, true);
                    di.answe.ob_answe = jj;

                }
            } 
            // The node stops being a value clause so that the later Refine passes descend into the
            // new rows. kb_sharePoint on the array asks RefineSplitQuo to split the quota among
            // them.
            if (pla.kb_sharePoint) this.kb_shareQuo = true;
            this.kb_valueClause = false;

        }//uProliferate

        /// <summary>
        /// go through from offspring to parent
        /// </summary>
        private void RefineNumber()
        {
            // Gives every child in the subtree its position in ram_divi as nInde_divi, which
            // gsNumber shows. It runs last in RefineCrit, after rows have been added.
            int i, n;
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).RefineNumber();
            }
            n = ram_divi.Count;
            
            for (i = 0; i < n; i++)
            {
                TDivi _di = (TDivi)this.ram_divi[i];
                _di.nInde_divi = (byte)i;
                _di.RefineNumber();
            }
        }//RefineNumber
       
        /// <summary>
        /// Pushes quota down from the top. A kb_shareQuo node splits among its children and then
        /// recurses. A kb_shareGrand node splits among its leaves and stops. A kb_individu node
        /// copies its full quota to each child and stops. A node with none of these just recurses.
        /// </summary>
        private void RefineSplitQuo()
        {
            if (this.ram_divi.Count < 1) return;

            if (this.kb_shareQuo)
            {
                SharePoint();
            }
            else
            {
                if (kb_shareGrand)
                {
                    ShareGrandPoint();//for example (1*)2*10=20
                    return;
                }
                if (kb_individu)
                {
                    foreach (TDivi di in ram_divi)
                    {
                        di.knQuota  = nQuot_divi;
                    }
                    nQuot_divi = 0;
                    b_quotaHas = false;
                    return;
                }
            }
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).RefineSplitQuo();
            }
        }//RefineSplitQuo

        /// <summary>
        ///  sets the bumper field and integrates some of the bells and scripting field.
        /// </summary>
        private void RefineBunch()
        {
            // Value clauses and leaves stop the walk. A tolerant node leaves its children's
            // bFelicity bits unchanged but still recurses into them.
            if (kb_valueClause) return;
            if (ram_divi.Count <= 0) return;

            // A node with its own quota becomes bCanape, and its children get bFelicity when it is
            // bCanape or bFelicity; otherwise the bit is cleared. The flag is never reset here, so
            // a node that was bCanape stays so.
            if (eAbnor != eAbnorma.tolerant)
            {
                if (b_quotaHas)
                {
                    bCanape =true;
                }
                foreach (TDivi _divi in ram_divi)
                {
                    if ((bCanape) || bFelicity)
                    {
                        _divi.bFelicity = true;
                    }
                    else
                    {
                        _divi.bFelicity = false;
                    }
                }
            }
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).RefineBunch();
            }
        }//RefineBunch

        /// <summary>
        /// if with bumper,when quota exists, distribute the uniquo bit 
        /// </summary>
        private void RefineBooleQuota()
        {
            // When a node keeps a non-zero quota, each bFelicity child gets quota 1 through
            // knQuota. That value becomes 0 and clears b_quotaHas when tat.kbStudents halves it.
            if (kb_valueClause) return;
            if (ram_divi.Count <= 0) return;
            // A negative script mode stops the walk here, so nodes below keep the quotas they had.
            if (nScript < 0) return;//incompatible

            if (nQuot_divi != 0)
            {
                foreach (TDivi _divi in ram_divi)
                {
                    if (_divi.bFelicity)
                    {
                        _divi.knQuota = 1;
                    }
                }
            }
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).RefineBooleQuota();
            }
        }//RefineBooleQuota

         
        /// <summary>
        /// Man flag of whether validated
        /// </summary>
        private void RefineMan()
        {
             
            // Bottom-up, so children are settled before their parent looks at them. Nodes that
            // have a key value keep their manual flag.
            foreach (Object jj in ram_divi)
            {
                ((TDivi)jj).RefineMan();
            }
            if (kob_divi == null)
            {
                
                // With no key value, a bCanape node becomes manual when any child is manual. Any
                // other node is set manual unless it is tolerant, and also cleared when it is
                // tolerant.
                if (bCanape)
                {
                    bool isx = false;
                    foreach (Object jj in ram_divi)
                    {
                        if (((TDivi)jj).kb_Man_divi)
                        {
                            isx = true;
                            break;
                        }
                    }
                    if (isx)
                    {
                        kkbMan_divi = true;
                    }
                }
                else
                {
                    kkbMan_divi = !(eAbnor == eAbnorma.tolerant);
                }

            }

        }//RefineMan

      
        /// <summary>
        /// child quota of link in a bungle
        /// </summary>
        private void RefineQuot()
        {
            // Sums positive child quotas, and their nQuotMan, into this node bottom-up; negative
            // quotas are left out. The sum is added to the value already present: children 3, 2
            // and -1 under a parent at 0 give 5. A bCanape node keeps its own quota and does not
            // look below.
            if (this.bCanape) return;
           
            if (ram_divi.Count > 0)
            {

                foreach (TDivi di in ram_divi)
                    {
                        di.RefineQuot();
                        if (di.nQuot_divi > 0)
                        {
                            nQuot_divi += di.nQuot_divi;
                            nQuotMan += di.nQuotMan;
                        }
                    }
            }
           

        }//RefineQuot

        /// <summary>
        /// The order matters. Rows must exist before quotas are split, and the split must come
        /// before RefineBunch reads b_quotaHas. The bFelicity bits must be set before
        /// RefineBooleQuota gives them 1, and leaf quotas must be final before RefineQuot sums
        /// them.
        /// </summary>
        public void RefineCrit()
        {
            uProliferate();
            RefineSplitQuo();
            RefineBunch();
            RefineBooleQuota();
            RefineMan();
            RefineQuot();
            RefineNumber();
        }//RefineCrit

        /// <summary>
        /// StudIII
        /// </summary>
        public virtual void RefineStud()
        {
            // Totals earned scores upward, adding to the value already in nQuot1_divi. A bCanape
            // node with a non-zero quota is scored as one bunch by uQuot1Bunch instead.
            if (ram_divi.Count < 1) return;

            if (bCanape && nQuot_divi != 0)
            {
                uQuot1Bunch();
                return;
            }
            foreach (TDivi di in ram_divi)
            {
                
              di.RefineStud();
              nQuot1Man += di.nQuot1Man;
              // A child is marked wrong when it earned a negative score or less than its quota.
              if ((di.nQuot1_divi < 0) || (di.nQuot1_divi < di.nQuot_divi))
              {
                  di.kb_wrong_divi = true;
              }
              short i = di.nQuot1_divi;
              // A penalty child cannot count below its own negative quota: quota -2 with earned -5
              // adds -2.
              if ((i < 0) && (di.nQuot_divi < 0))
              {
                  if (i < di.nQuot_divi)
                  {
                      i = di.nQuot_divi;
                  }
              }
              nQuot1_divi += i;
            }
            // A tolerant node cannot end below 0.
            if ((eAbnor == eAbnorma.tolerant)&& (nQuot1_divi < 0))
            {
                nQuot1_divi = 0;//acknowledgement stop
            }
        }//RefineStud
        /// <summary>
        /// RefineStud Bunchly
        /// </summary>
        private void uQuot1Bunch()
        {

            // Scores a bunch as all or nothing. Children are scored first. If any child earned
            // less than its quota, or this node is a value clause below its quota, a positive
            // quota earns 0 and a negative one is applied in full; otherwise a positive quota is
            // earned in full.
            if (ram_divi.Count < 1) return;
            // A negative script mode compares each child's student and key values as ints. A value
            // above the key sets the child to -1, and a value below it costs the gap times
            // nScript: key 5, student 3 and nScript -2 give 2 × -2 = -4. Each result is added to
            // this node.
            if (nScript < 0) //bommerang
            {
                int ir = 0,ir1 = 0;
                foreach (TDivi _di in this.ram_divi)
                {

                    // The first child without a student answer ends the loop, taking one point off
                    // only while the earned score still equals the quota.
                    if (_di.answe1 == null)
                    {//omit
                        if (nQuot_divi != nQuot1_divi)
                        {
                            break;
                        }
                        nQuot1_divi--;
                        break;
                    }
                    int i = (int)_di.answe1.ob_answe - (int)  _di.answe.ob_answe;
                    if (i != 0)
                    {
                        if (i > 0)
                        {
                            ir1 += i;
                            _di.nQuot1_divi = -1;
                        }
                        else
                        {
                            ir += -i;
                            _di.nQuot1_divi = (short)(-i * nScript);
                        }

                        nQuot1_divi += _di.nQuot1_divi;
                    }
                }
                return;
            }
           
            foreach (TDivi _di in this.ram_divi)
            {
                _di.uQuot1Bunch();
            }
            bool bs = false;

            if (kb_valueClause)
            {
                if (nQuot1_divi < nQuot_divi)
                {
                    bs = true;
                }
                
            }
            foreach (TDivi _di in this.ram_divi)
            {
                if (_di.nQuot1_divi < _di.nQuot_divi)
                {
                    bs = true;
                    _di.kb_wrong_divi = true;// to determine wrong column
                }
            }
            if (bs)
            {
                if (nQuot_divi > 0)
                {
                    kknQuot1_divi = 0;
                }
                else
                {
                    kknQuot1_divi = nQuot_divi;
                }
            }
            else
            {
                if (nQuot_divi > 0)
                {
                    kknQuot1_divi = nQuot_divi;
                }
            }
        }//uQuot1Bunch

        /// <summary>
        /// True when any child with a non-zero quota earned less than 1. s1nQuot1 uses it to
        /// rescore a bFelicity child's parent.
        /// </summary>
        private bool gbWrongBunch()
        {
            bool bs = false;
            foreach (TDivi _di in ram_divi)
            {
                if (_di.nQuot_divi != 0)
                {
                    if (_di.nQuot1_divi < 1)
                    {
                        bs = true;
                        break;
                    }
                }
            }
            return bs;
        }//gbWrongBunch

        

        /// <summary>
        /// set up answer P-P
        /// </summary>
        private void _fecundate()
        {
            // Copies the student array onto the rows made from the key's proliferation array. This
            // needs both a proliferation key and a CArray student value; otherwise nothing
            // happens.
            CArray pla = kCaProliferate;
            if (pla == null) return;

            if (answe1 == null) return;
            CArray carra1 = answe1.ob_answe as CArray;
            if (carra1 == null) return;

              
            // A rule array runs each rule against this node instead of filling rows, and every
            // element must be a URule.
            if (carra1.kb_tRule)
            {
                foreach (Object jj in carra1)
                {
                    ((URule)jj).rin_rule(this);
                }
                return;
            }
            // The student array is sorted against the key array first, unless kb_skipSortStud is
            // set.
            if (!kb_skipSortStud)
            {
                carra1.SortStud(pla);
            }
            int n = ram_divi.Count;
            for (int i2 = 0; i2 < n; i2++)
            {
                TDivi _di = (TDivi)this.ram_divi[i2];
                Object jj  = null;
                // Row i takes the student entry under the key array's i-th key, or the i-th
                // student entry when the key is unkeyed. In the unkeyed case, rows past the
                // student array's end are skipped.
                if (pla.hash_carr != null)
                {
                    Object kk =  pla.hash_carr.GetKey(i2);
                    jj = carra1.hash_carr[kk];
                }
                else
                {
                    if (i2 >= carra1.Count)
                    {
                        continue;
                    }
                    jj = carra1[i2];
                }
                // A TAnswer entry is attached as the row's student answer; any other value is
                // stored in the row's answe1, which is created if missing.
                TAnswer an = jj as TAnswer;
                if (an != null)
                {
                    _di.answe1 = an;
                    continue;
                }
                _di.NewAnswe1();
                _di.answe1.ob_answe = jj;
            }
        }//_fecundate

        /// <summary>
        /// Attaches student answers throughout the subtree. Under arrayMatc, order does not count:
        /// a row whose key and student answer differ swaps student answers with the first other row
        /// whose student answer matches its key. An arrayMatc node does not recurse into its
        /// children.
        /// </summary>
        public void Fecundate()
        {
            int i;
            int n = ram_divi.Count;
            if (n < 1) return;
            _fecundate();
            if (eAbnor == eAbnorma.arrayMatc)
            {
                for (i = 0; i < n; i++)
                {
                    TDivi di = (TDivi)ram_divi[i];
                    if (!TAnswer.gbEqualFecu(di.answe, di.answe1))
                    {
                        for (int i1 = 0; i1 < n; i1++)
                        {
                            if (i != i1)
                            {
                                TDivi di1 =(TDivi)ram_divi[i1];
                                if (TAnswer.gbEqualFecu(di.answe, di1.answe1))
                                {
                                    TAnswer.vSwapAnswe1(di, di1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (i = 0; i < n; i++)
                {
                    ((TDivi)ram_divi[i]).Fecundate();
                }
            }
            
        }

        /// <summary>
        /// The same matching, applied to groups. Each node in _ar is compared through its first
        /// child, and on a match the student answers of the two groups are exchanged row by row.
        /// Each node in _ar needs at least one child.
        /// </summary>
        public static void vFecundate1(System.Collections.ArrayList _ar)
        {
            {
                int i;

                int n = _ar.Count;

                for (i = 0; i < n; i++)
                {
                    TDivi di = (TDivi)_ar[i];
                    TDivi di2 = (TDivi)di.ram_divi[0];

                    if (!TAnswer.gbEqualFecu(di2.answe, di2.answe1))
                    {
                        for (int i1 = 0; i1 < n; i1++)
                        {
                            if (i != i1)
                            {
                                TDivi di1 = (TDivi)_ar[i1];
                                TDivi di3 = (TDivi)di1.ram_divi[0];
                                if (TAnswer.gbEqualFecu(di2.answe, di3.answe1))
                                {
                                    di.vSwap_divi(di1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }// vFecundate1
        /// <summary>
        /// Exchanges student answers position by position. di1 needs at least as many children as
        /// this node.
        /// </summary>
        void vSwap_divi(TDivi di1)
        {
            {
                int i;

                int n = ram_divi.Count;

                for (i = 0; i < n; i++)
                {
                    TDivi di = (TDivi)ram_divi[i];
                    TDivi di2 = (TDivi)di1.ram_divi[i];
                    TAnswer.vSwapAnswe1(di, di2);
                }
            }
        }
        /// <summary>
        /// standard process
        /// like a compare , return choise bigger number.
        /// Singleton do compare 1nQuot1_divi 
        /// </summary>
        public int compSpore(Object _ob)//mono
        {
            // Scores a given object against the key yolk without storing anything. With a positive
            // script mode, both are parsed by UScri and scored by it. Otherwise a match, or two
            // nulls, earns a positive quota, and a mismatch returns a negative quota: quota -3
            // with a wrong answer gives -3. All other cases give 0.
            Object oy = this.kobYolk;
            bool bs = false;
            if (oy == null)
            {
                if (_ob == null)
                {
                    bs = true;
                }
            }
            else
            {
                if (nScript > 0)
                {
                    string s = oy.ToString();
                    string s1 = null;
                    if (_ob != null)
                    {
                        s1 = _ob.ToString();
                    }
                    UScri scri = new UScri();
                    scri.u0_scri(s);
                    UScri scri1 = new UScri();
                    scri1.u0_scri(s1);
                    return UScri.gnQuota_scri(scri, scri1, this.nQuot_divi, nScript, bSkipSpace);
                }
                if (Qaa.gEqual(oy, _ob))
                {
                    bs = true;
                }
            }
            if (bs)
            {
                if (nQuot_divi > 0)
                {
                    return nQuot_divi;
                }
                return 0;
            }
            if (nQuot_divi < 0)
            {
                return nQuot_divi;
            }
            return 0;
        }//compSpore

        /// <summary>
        /// Uses the same rule as compSpore for this node's own answers, but writes the result into
        /// the earned score through kknQuot1_divi.
        /// </summary>
        private void compValue()
        {
            object oy = this.kobYolk;
            object oy1 = this.kobYolk1;
            bool bs = false;
            if (oy == null)
            {
                if (oy1 == null)
                {
                    bs = true;
                }
            }
            else
            {
                if (nScript > 0)
                {
                    string s = null;
                    string s1 = null;
                    UScri scri = null;
                    UScri scri1 = null;
                    // A key that is already a UScri is used as it is, and a missing student script
                    // is replaced by an empty UScri. Otherwise both sides are parsed from text.
                    if (oy is UScri)
                    {
                        scri = (UScri)oy;
                        scri1 = oy1 as UScri;
                        if (scri1 == null)
                        {
                            scri1 = new UScri();
                        }
                    }
                    else
                    {
                        s = oy.ToString();
                        if (oy1 != null)
                        {
                            s1 = oy1.ToString();
                        }
                    }
                    int n = 0;
                    bool isFail = false;
                    if (scri == null)
                    {
                        scri = new UScri();
                        scri.u0_scri(s);
                        scri1 = new UScri();
                        scri1.u0_scri(s1);
                    }
                    n = UScri.gnQuota_scri(scri, scri1, this.nQuot_divi, nScript, bSkipSpace);
                    //yoke normally nQuot_divi>0
                    if (nQuot_divi > 0)
                    {
                        // A positive quota fails when the script score is below it. A negative
                        // quota raises a lower score up to the quota and fails when the result is
                        // still negative: quota -4 and score -6 give -4, which fails.
                        if (n < nQuot_divi)
                        {
                            isFail = true;
                        }
                    }
                    else
                    {//if yoke <0 ,yoke - studQuot; 
                        if (n < nQuot_divi)
                        {
                            n = nQuot_divi;
                        }
                        if (n < 0)
                        {
                            isFail = true;
                        }
                    }
                    kknQuot1_divi = (short)n;
                    // On a failure both scripts are marked wrong and stored back as the answers so
                    // the marking can be shown. The answer objects are reused when present, and
                    // only their values are replaced.
                    if (isFail)
                    {
                        scri.s1bWrong();
                        scri1.s1bWrong();
                        NewAnswe();
                        answe.ob_answe = scri;
                        NewAnswe1();
                        answe1.ob_answe = scri1;
                    }
                    return;
                }
                if (Qaa.gEqual(oy, oy1))
                {
                    bs = true;
                }
            }
            // A match writes only a positive quota, and a mismatch writes only a negative one. In
            // other cases the earned score keeps its previous value.
            if (bs)
            {
                if (nQuot_divi > 0)
                {
                    kknQuot1_divi = nQuot_divi;
                }
                return;
            }
            if (nQuot_divi < 0)
            {
                kknQuot1_divi = nQuot_divi;
            }
        }//compValue




        /// <summary>
        /// Compares top-down. A tolerant node earns its quota outright, a value clause goes through
        /// compValue, and a childless node with b_quotaHas earns a positive quota in full. The walk
        /// then continues into the children.
        /// </summary>
        public void Compar_divi()
        {

            if (eAbnor == eAbnorma.tolerant)
            {
                kknQuot1_divi = nQuot_divi;
            }
            else if (kb_valueClause)
            {
                compValue();
            }
            else
            {
                // A urlGourd group needs three children, and the first is compared normally. The
                // second and third earn their quotas only if the first earned points and the
                // second has string student and key values. In solution mode, tatf.gbInWebPage
                // must also accept them.
                if (x9Abno == xe9Abnor.urlGourd)
                {
                    TDivi di = (TDivi)ram_divi[0];
                    di.Compar_divi();
                    if (di.nQuot1_divi > 0)
                    {
                        TDivi di1 = (TDivi)ram_divi[1];
                        string s = di1.kob1_divi as string;
                        if (s == null)
                        {
                            return;
                        }
                        string s1 = di1.kobYolk as string;
                        if (s1 == null)
                        {
                            return;
                        }
                        if ((tat.xUser == xeUser.solution))
                        {
                            if (!tatf.gbInWebPage(s, s1))
                            {
                                return;
                            }
                        }

                        di1.kknQuot1_divi = di1.nQuot_divi;
                        TDivi di2 = (TDivi)ram_divi[2];
                        di2.kknQuot1_divi = di2.nQuot_divi;
                    }
                    // The group returns here, so the third child is never compared on its own.
                    return;
                }
                if (ram_divi.Count < 1)
                {
                    if (b_quotaHas)
                    {
                        if (nQuot_divi > 0)
                        {
                            kknQuot1_divi = nQuot_divi;
                        }
                    }
                }
            }
         
            foreach (Object _divi in ram_divi)
            {

                ((TDivi)_divi).Compar_divi();

            }
        }//Compar_divi

        /// <summary>
        /// Edits one earned score and keeps the ancestors consistent. Nothing happens while
        /// goQuota1 returns null, for example before the root is estimated.
        /// </summary>
        public void s1nQuot1(short _n)
        {
            if (goQuota1() == null) return;

            if (this.bFelicity)
            {
                if (_n > 1)
                {
                    _n = 1;
                }
                // An unchanged value stops at once, so the parent is not rescored.
                if (nQuot1_divi == _n) return;
                nQuot1_divi = _n;
                // A felicity child is worth at most 1; its parent is then scored again as all or
                // nothing, as uQuot1Bunch does: a wrong child zeroes a positive quota and applies a
                // negative one in full.
                short q = mom.nQuot_divi;
                if (mom.gbWrongBunch())
                {
                    mom.s1nQuot1(q > 0 ? (short)0 : q);

                }
                else
                {
                    mom.s1nQuot1(q > 0 ? q : (short)0);
                }
                return;
            }
            if (nQuot1_divi == _n) return;
            // The change, not the new value, is added to every ancestor so their totals stay
            // consistent without a full recount. Only a tolerant section is counted again, as
            // RefineStud counts it, so that it stays at 0 or above.
            short n = (short)(_n - nQuot1_divi);
            short nMan = n;
            nQuot1_divi = _n;
            bool man = this.kb_Man_divi;
            if (man) nQuot1Man = _n;
            TDivi di = this;

            while (true)
            {
                di = di.mom;
                if (di == null) break;
                short nBefore = di.nQuot1_divi;
                di.nQuot1_divi += n;
                if (di.eAbnor == eAbnorma.tolerant)
                {
                    short nSum = di.nQuot_divi;
                    foreach (TDivi c in di.ram_divi)
                    {
                        // A penalty child below its negative quota counts as that quota here:
                        // quota -2 with earned -5 counts -2.
                        nSum += (c.nQuot_divi < 0 && c.nQuot1_divi < c.nQuot_divi) ? c.nQuot_divi : c.nQuot1_divi;
                    }
                    di.nQuot1_divi = nSum < 0 ? (short)0 : nSum;
                    // Above a tolerant node, only its actual change after the floor at 0 is passed
                    // up: if it went from 1 to 0 while the child lost 3, ancestors get -1.
                    n = (short)(di.nQuot1_divi - nBefore);
                }
                if (man)
                {
                    // The manual total gets the change as it was before clamping at each ancestor.
                    di.nQuot1Man += nMan;
                }
            }
        }//s1nQuot1

        /// <summary>
        /// Edits a quota. Setting 0 on a bCanape node passes 0 to each child through SharePoint,
        /// refreshes their bits and returns true. A bFelicity node just stores the value.
        /// </summary>
        public bool s1nQuot_divi(short _n)
        {
            if (this.bCanape && _n == 0)
            {
                SharePoint();
                RefineBunch();
                return true;
            }
            if (bFelicity)
            {
                nQuot_divi = _n;
            }
            else
            {
                // A node with no quota refuses 0 and returns false. Otherwise the difference from
                // the old quota is added to every ancestor's quota, and RefineBunch refreshes the
                // bits below.
                if (gbNullQuota())
                {
                    if (_n == 0)
                    {
                        return false;
                    }
                }
                
                short n = (short)(_n - this.nQuot_divi);
                knQuota =_n;
                TDivi di = this;

                while (true)
                {
                    di = di.mom;
                    if (di == null) break;
                    di.nQuot_divi += n;
                }
                   
                RefineBunch();
            }
            return true;
        }//s1nQuot_divi

        /// <summary>
        /// script
        /// </summary>
        public void Parse_divi(ref Object _1ob0, ref Object _1ob1, ref Object _1ob2, ref object _1ob3)
        {

            // Fills the display quota and earned score into _1ob2 and _1ob3. A node without its
            // own quota but with a positive summed quota writes it to _1ob0 at level 1 or _1ob1 at
            // level 2. Other outputs keep what the caller passed in.
            _1ob2 = goQuota();
            _1ob3 = goQuota1();
            if (!b_quotaHas)
            {
                if (nQuot_divi > 0)
                {//Autom.
                    if (nLeve_divi == 1)
                    {
                        _1ob0 = this.nQuot_divi;
                        return;
                    }
                    if (nLeve_divi == 2)
                    {
                        _1ob1 = this.nQuot_divi;

                    }
                }
            }

        }//Parse_divi

        /// <summary>
        /// Copies the name and destination text into _m and rebuilds the child structure under it,
        /// one new child for each child. Quotas, flags and answers are not copied.
        /// </summary>
        public void i_makeMold(TDivi _m)
        {
            _m.sDest_divi = this.sDest_divi;
            _m.s0_divi =this.s0_divi;
            // Rows below a proliferation node are not copied, as uProliferate rebuilds them from
            // the array.
            if (kCaProliferate != null) return;
 
            foreach (TDivi di in ram_divi)
            {
                TDivi _dm = new TDivi(_m);
                di.i_makeMold(_dm);
            }

        }//i_makeMold
        /// <summary>
        /// return error colored back by status
        /// </summary>
        /// <returns></returns>
        public Color gColoBack_divi(bool _bPiano)
        {
            // Picks a background by the first matching state. A wrong row comes first, then a node
            // that is not a value clause. In solution mode a manual or keyless row is next. Azure
            // goes to a node with a root when _bPiano is set outside prometric supervision, and
            // White to everything else.
            if (kb_wrong_divi)
            {
                return Color.GreenYellow;
                //wrong--no decision,no yoke acknowledgement,fail,IllGotten,minus,splint
            }
            if (!kb_valueClause)
            {//not acknowledgement(answer,desirable, hash)
                return Color.BlanchedAlmond;
            }
            if (tat.xUser == xeUser.solution)
            {
                if (kb_Man_divi || kob_divi == null)
                {
                    return Color.Plum;
                    //not acknowledgement
                    //student's answer can be entered,because the answer is unknown(either the yolk or the student)
                }
            }
            if (mRoot_divi != null)
            {
                if (tat.xSupervise != xeSupervise.prometric)
                {
                    if (_bPiano)
                    {
                        return Color.Azure; //piano model sifnorm
                    }

                }
            }
            return Color.White;
        }//gColoBack_divi

        /// <summary>
        /// Earned over maximum: 3 of 5 gives "3/5", and negative values keep their sign.
        /// </summary>
        public string ksTotal0 { get { return string.Format("{0:D}/{1:D}", nQuot1_divi, nQuot_divi); } }
        
	}//Class TDivi
}
