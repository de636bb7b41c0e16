using System;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
/// <summary>
/// One text column: its width and spacing after it.
/// </summary>
[Serializable]
public class VTextColumn: WRule {

TCard oWidth= new TCard("Width (너비)");
TCard oSpaceAfter= new TCard("Space After (간격)");

public VTextColumn() {
    s_rule= "단";
    AddCard(oWidth);
    AddCard(oSpaceAfter);
    } // public VTextColumn()

public override void Digest(bool _bAbso) {
    base.Digest(_bAbso);
    }

public void Eat_textColumn(Word.TextColumn _te, WRule _ru) {
eat_rule(_ru);
oWidth.ko_Card= _te.Width;

// Reading SpaceAfter can throw; the card then keeps its earlier value.
try {
    oSpaceAfter.ko_Card= _te.SpaceAfter;
    }
 catch { }
} // public void Eat_textColumn(Word.TextColumn _te, WRule _ru) {

} // public class VTextColumn: WRule
} // namespace EF.Wordd
