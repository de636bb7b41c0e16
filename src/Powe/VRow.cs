/*
 * Internal subclass of WELTERIX.VRow that adds only a public parameterless constructor.
 */
using System;

namespace WELTERIX.Powe
{
    [Serializable]
    class VRow: WELTERIX.VRow
    {

        public VRow() { }
    }

}
