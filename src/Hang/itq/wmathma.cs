/*
 * Collects two equations over two calls. The first call reads the first SCRIPT and the trimmed
 * current text. The second call reads the second SCRIPT and takes the current text after the first
 * value. Later calls only advance the step. ZEquation keeps the inner text of a node's SCRIPT
 * child.
 */
using System;
using System.Xml;
using Scri;
namespace WELTERIX.Hang.itq {
[Serializable]
public class WMathma {

public int nStep_mathma;

public string sVal1_mathma;

public string sVal2_mathma;

public ZEquation zEquation1 = new ZEquation();

public ZEquation zEquation2 = new ZEquation();

public void FosterWMathma( XmlNode _no ) {
VLand land1 = (VLand) Qa.landCurr;

/// 첫 수식
if( nStep_mathma == 0 ) {
if( _no != null ) zEquation1.eat_equat( _no );

if( VLand0.sCharInCurr != null )
sVal1_mathma = land1.sCharCurr.Trim();

nStep_mathma ++;
return;
}

/// 둘째 수식
if( nStep_mathma == 1 ) {
if( _no != null ) zEquation2.eat_equat( _no );

if( VLand0.sCharInCurr != null ) {
sVal2_mathma = land1.sCharCurr;

// Drops everything up to the end of the first value's first occurrence. For example, with first
// value "x=1" and text "x=1 y=2", n1 is 0+3=3, which gives " y=2" and, after the trim, "y=2".
if( sVal1_mathma != null && sVal2_mathma.Contains( sVal1_mathma ) ) {
int n1 = sVal2_mathma.IndexOf( sVal1_mathma );
n1 += sVal1_mathma.Length;
sVal2_mathma = sVal2_mathma.Substring( n1 );
}

sVal2_mathma = sVal2_mathma.Trim();
}

nStep_mathma ++;
}
}
}


[Serializable]
public class ZEquation {

public string sScript_equat;

public void eat_equat( XmlNode _no ) {
XmlNode no1 = _no[ "SCRIPT" ];
sScript_equat = no1.InnerText;
}
}
}
