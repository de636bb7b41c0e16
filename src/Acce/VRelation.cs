/*
 * Turns one Access DAO relation into readable lines. Eat_relation stores the attribute bits, the
 * two table names and the joined field names. It then calls s0_relat, which adds four text lines
 * to caAttri. Neither list is cleared, so a second call appends after the first relation's
 * entries.
 */
using System;

namespace WELTERIX.Acce
{
    [Serializable]
    public class VRelation
    {
        /// <summary>
        /// Holds the relation's raw attribute bits. s0_relat reads them, so they must be set before
        /// it runs.
        /// </summary>
        private int nAttri;
        public CArray caAttri = new CArray();
        /// <summary>
        /// Index 0 holds the primary table, index 1 the foreign table, then one entry per field
        /// name; the join-type lines depend on this order.
        /// </summary>
        public CArray ca_relat = new CArray();

        public VRelation()
        {
        }

        public void Eat_relation(Microsoft.Office.Interop.Access.Dao._Relation _re)
        {
            this.nAttri = _re.Attributes;

            ca_relat.yAdd_carray(_re.Table);
            ca_relat.yAdd_carray(_re.ForeignTable);
            foreach (object _m in _re.Fields)
            {
                Microsoft.Office.Interop.Access.Dao._Field _f = (Microsoft.Office.Interop.Access.Dao._Field)_m;
                ca_relat.yAdd_carray(_f.Name);
            }

            s0_relat();
        }

        public  void s0_relat()
        {
            string _s;

            _s = "관련참조 무결성 유지:";
            // Here a cleared bit 2 means Yes, while the next two flags read Yes when their bit is
            // set. For example, 0x1000100 gives Yes, Yes, No.
            if ((this.nAttri & 2) == 0)
                _s += "Yes";
            else
                _s += "No";
            this.caAttri.yAdd_carray(_s);

            _s = "관련 필드 모두 업데이트:";
            if ((this.nAttri & 256) != 0)
                _s += "Yes";
            else
                _s += "No";
            this.caAttri.yAdd_carray(_s);

            _s = "관련 레코드 모두 삭제:";
            if ((this.nAttri & 4096) != 0)
                _s += "Yes";
            else
                _s += "No";
            this.caAttri.yAdd_carray(_s);

            // Only the two high bits choose the join line. If both are set (0x3000000), the
            // default line is used.
            switch (this.nAttri & 0x3000000)
            {
                case 0x1000000:
                    _s = "'" + this.ca_relat[0]?.ToString() + "'에서는 모든 레코드를 포함하고'" + this.ca_relat[1]?.ToString() + "'에서는 조인된 필드가 일치하는 레코드만 포함";
                    break;
                case 0x2000000:
                    _s = "'" + this.ca_relat[1]?.ToString() + "'에서는 모든 레코드를 포함하고'" + this.ca_relat[0]?.ToString() + "'에서는 조인된 필드가 일치하는 레코드만 포함";
                    break;
                default:
                    _s = "두 테이블의 조인된 필드가 일치된 행만 포함";
                    break;
            }// switch
            this.caAttri.yAdd_carray(_s);
        }
    }
}
