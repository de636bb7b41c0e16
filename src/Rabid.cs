/*
 * A tree node whose elements are child Rabid nodes, each with a key and a value. Equality compares
 * keys, then each child's key and value in order, ignoring grandchildren and the node's own value;
 * gFind uses it to find a matching node in a list.
 */
using System;
using System.Collections;

namespace WELTERIX
{
    [Serializable]
    public class Rabid : ArrayList
    {
        public string key_;
        public object valu_;
        public int coun;
        public int quota = -2;

        public Rabid() { }
        //先英個根,再加到裏頭
        public Rabid(Rabid _mm)
        {
            // The new node becomes a child of _mm at construction.
            _mm.Add(this);
        }
        public override bool Equals(object obj)
        {
            Rabid mo2 = obj as Rabid;
            if (mo2 == null) return false;
            if (key_ != mo2.key_)
                return false;
            int i1 = this.Count;
            if (i1 != mo2.Count) return false;
            for (int i = 0; i < i1; i++)
            {
                // Every element is cast to Rabid, so a non-Rabid element throws
                // InvalidCastException.
                Rabid kmm = (Rabid)this[i];
                Rabid kmm2 = (Rabid)mo2[i];
                if (kmm.key_ != kmm2.key_) return false;
                if (!tatf.gbEqualOb(kmm.valu_, kmm2.valu_))
                    return false;
            }//for
            return true;
        }//equal
        public override string ToString()
        {
            if (valu_ != null) return key_ + " : " + valu_.ToString();
            return key_;
        }
        //用於查出疊進去的key
        public Rabid gFind(ArrayList _arra)
        {
            // Returns the first element equal under Equals above, or null; each element must be a
            // Rabid or the loop throws.
            foreach (Rabid rabid in _arra)
            {
                if (this.Equals(rabid))
                    return rabid;
            }
            return null;
        }
    }
}
