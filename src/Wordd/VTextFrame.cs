/*
 * Declares a text-frame rule whose constructor registers three cards in order: range, margin and
 * orientation. Digest adds nothing beyond the base.
 */
using System;

namespace WELTERIX.Wordd {

[Serializable]
public class VTextFrame: WRule {

TCard xRange= new TCard("Text Range (텍스트 범위)");
TCard xMargin= new TCard("Margin (여백)");
TCard eOrientation= new TCard("Orientation (방향)");

public VTextFrame() {
    s_rule= "텍스트 상자 Text Frame";
    AddCard(xRange);
    AddCard(xMargin);
    AddCard(eOrientation);
    } // public VTextFrame()

public override void Digest(bool _bAbso) {
    base.Digest(_bAbso);
    }
} // public class VTextFrame: WRule
} // namespace EF.Wordd
