/*
 * Derives from VRule without adding any members.
 */
using System;

namespace WELTERIX.Acce
{
    [Serializable]
    public class WRule : VRule
    {
        public WRule()
        {
        }
    }
}
