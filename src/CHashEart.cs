/*
 * Clearing calls Clea_eart on every stored UEart value, resets two tat fields, then empties both
 * tables.
 */
using System;
using System.Collections;
namespace WELTERIX
{
    public class CHashEart : Hashtable
    {
        public Hashtable haPathCr = new Hashtable();
        public void ChargePath(string _sPath)
        {
            xeSubj x = USun.gxSubj(_sPath);
            // Hashtable.Add throws ArgumentException when a second path yields the same subject.
            haPathCr.Add(x, _sPath);
        }
        public void vClear_haEart()
        {
            foreach (Object o in this.Values)
            {
                ((UEart)o).Clea_eart();
            }
            tat.r_E = null;
            tat.xSubj = xeSubj.mix;
            Clear();
            haPathCr.Clear();
        }
    }
}
