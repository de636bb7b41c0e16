/*
 * Subclass of the base VProse that adds only a public empty constructor.
 */
using System;
using Scri;
namespace WELTERIX.Hang.diat {


[Serializable]
public class VProse : WELTERIX.Hang.VProse {

public VProse() { }
}
}
