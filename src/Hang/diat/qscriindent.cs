/*
 * Rule that collects left margins and indents of paragraphs for comparison.
 */
using System;
using System.Collections;
using Scri;
namespace WELTERIX.Hang.diat {
[Serializable]
public class QScriIndent : URule {

public CArray caIndent_qscri = new CArray( true );

public CArray caMarginLeft = new CArray( true );

public ArrayList raqq = new ArrayList();

public void eatDe_qscri( UScri _scr, QScriIndent _mCri ) {
UUnit unit1 = (UUnit) _scr.unit0_scri;

if( _mCri == null ) {
// Without a reference, only a run of paragraphs with a nonzero margin is taken, and leading
// zero-margin paragraphs are ignored. For example, margins 0, 20, 20, 0 give two entries, and the
// fourth paragraph sets kb_ateAll_rule.
if( unit1.parasha_unit.m_nMarginLeft == 0 ) {
if( kb_hasAte ) kb_ateAll_rule = true;
return;
}
kb_hasAte = true;
}

raqq.Add( _scr );
caMarginLeft.yAdd_carray( unit1.parasha_unit.m_nMarginLeft );
caIndent_qscri.yAdd_carray( unit1.parasha_unit.m_nIndent_Pash );
}

public void rinDe_qscri( TDivi _di ) {
TDivi di1 = _di.prow( "왼쪽여백" );
// The margin row points back to this rule through kkoDest_divi. The indent row is added only when
// there is at least one indent.
di1.kkoDest_divi = this;
di1.ko_divi = caMarginLeft;

if( caIndent_qscri.Count > 0 )
_di.prow( "내어쓰기/들여쓰기" ).ko_divi = caIndent_qscri;
}

public override string ToString() {
// Returns null when nothing was collected. Otherwise returns the first scri's text.
if( raqq.Count < 1 ) return null;
return raqq[ 0 ].ToString();
}
}
}
