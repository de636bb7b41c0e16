/*
 * A unit's spacing is wrong when its nySpace differs from its paired unit's.
 */
using System;
using Scri;

namespace WELTERIX
{
    [Serializable()]
    public class UUnit : Scri.UUnit
    {
        override public bool gbWrongSpace() { return nySpace != mSpouse.nySpace; }
        public UScri kScri_unit { get { return (UScri)scri_unit; } }
    }
}
