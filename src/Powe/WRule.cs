/*
 * Serializable subclass of VRule that adds no members of its own.
 */
using System;

using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class WRule : VRule
    {
        public WRule() { }
    }
}
