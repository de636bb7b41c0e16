/*
 * Builds a rule that holds one VTextColumn per Word text column. The constructor registers the
 * sub-rule list that qTextColumn reads back as its first element.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
[Serializable]
public class VTextColumns: WRule {
QRule qTextColumn {
    get { return (QRule)raqRule[0]; }
    }

public VTextColumns() {
    s_rule= "단 모음";
    AddQrul(new VTextColumn());
    } // public VTextColumns()

public override void Digest(bool _bAbso) {
    base.Digest(_bAbso);
    }

public void Eat_textColumns(Word.TextColumns _te, WRule _ru) {
eat_rule(_ru);
if (qTextColumn == null )
    return;

// Each column rule gets this object as its parent rule and is appended in Word's column order.
foreach (Word.TextColumn colum in _te) {
    VTextColumn tete= new VTextColumn();
    tete.Eat_textColumn(colum, this);
    qTextColumn.Ad_qrule(tete);
    }

}
} // public class VTextColumns: WRule
} // namespace EF.Wordd
