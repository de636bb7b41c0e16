using System;

namespace WELTERIX.Hang.diat {
/// <summary>
/// Fonts of the answer's paragraphs, one entry per paragraph; the student side gives each entry the
/// font of the paragraph matched with it.
/// </summary>
[Serializable]
public class CHadiFont : CHatadi {

public void u0_hadifo( VMegazi _mega, USentence _sente ) {
yAdd_hata( _sente, _sente.qcharshap.gFont() );
}

public void u0stud() {
foreach( USentence sente1 in hata.Keys ) {
USentence sente2 = sente1.gmSpouse_sente();
if( sente2 != null ) yAdd1_hata( sente1, sente2.qcharshap.gFont() );
}
}
}
}
