/*
 * Adds nothing to WELTERIX.Hang.VLand; it gives this namespace its own VLand type, the one VMegazi
 * here casts to.
 */
using System;

namespace WELTERIX.Hang.muns
{
    [Serializable]
    public class VLand : WELTERIX.Hang.VLand
    {
    
    }
}
