using System;

namespace WELTERIX.Wordd {

/// <summary>
/// Common base for the Word-side rules.
/// </summary>
[Serializable]
public class WRule: VRule {

public WRule() { }

} // public class WRule: VRule
} // namespace EF.Wordd
