/*
 * Gathers the font names of one part of a document's paragraphs into hafoName and writes them
 * under a 글꼴 row.
 */
using System;
using Scri;
namespace WELTERIX.Hang.diat {
[Serializable]
public class QHadiFont {

public CHadiFont hafoName = new CHadiFont();

public void u0_qhadiFont( VMegazi _mega, QHadiFont _mC, int _nPage ) {
if( _mC == null ) {
foreach( USentence sente1 in _mega.raSentence ) {
// Skips paragraphs that have no char shape, and skips the caption paragraph.
if( sente1.qcharshap.Count < 1 || ReferenceEquals( sente1, _mega.senCaption ) ) continue;

if( _nPage == 0 ) {
// Part 0 stops at the first second-part paragraph. Part 1 skips first-part paragraphs.
if( sente1.nPage_paul > 0 ) return;
}
else if( sente1.nPage_paul == 0 ) continue;

hafoName.u0_hadifo( _mega, sente1 );
}
}
else _mC.hafoName.u0stud();
}

public void drink( TDivi di ) {
TDivi di1 = di.prow( "글꼴" );
hafoName.give_hata( di1 );
}
}
}
