using System;
using Scri;
using Add;
namespace WELTERIX.Hang.diat {


[Serializable]
public class VProse : WELTERIX.Hang.VProse {

public VProse() { }
}
}
