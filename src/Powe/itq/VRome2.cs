/*
 * Reads the table-of-contents slide. Each picture becomes a "그림" node with weight 10 holding its
 * size and crop. Autoshapes and text boxes other than action buttons are turned into Lurid records
 * noting a visible line. These are written as grading nodes through drinkFigure when land and bob
 * are the same object, and as Spore entries otherwise.
 */
using System;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VRome2 : Fuddle {
public void eat_vrome2( ppt.Shapes _shs ) { // 2012.07.17
	string	st;
	TDivi	di;
	foreach( ppt.Shape sh in _shs ) {
		if( Qa.gsTypeShape( sh ) == "그림" ) {
			di		= WELTERIX.VLand.bob.ggDivi(  new object[] {2, 2, "그림"  } );
			di.knQuota	= 10;
			di.kb_shareQuo = true;

			di.prow( "크기" ).ko_divi		= new _size() { www = sh.Width, hhh = sh.Height };
			// Only the left and top crop are kept, packed into the size pair's width and height.
			di.prow( "자른위치" ).ko_divi	= new _size() { www = sh.PictureFormat.CropLeft, hhh = sh.PictureFormat.CropTop };
			}
		else {
			MsoShapeType enMst = sh.Type;
			if(		enMst == MsoShapeType.msoAutoShape		||
					enMst == MsoShapeType.msoTextBox		){
				MsoAutoShapeType	en =  sh.AutoShapeType;
				st = en.ToString();
				// Action buttons are recognised by their enum name prefix.
				if( st.StartsWith( "msoShapeActionButton" ) == false )
					arShape_vrome.Add( sh );
				}
			}
		}
	foreach( Shape sh in arShape_vrome ) {
		Lurid	l = new Lurid();
		l.drink( sh );
		// Line.Visible is a tri-state; any nonzero value counts as having a line.
		if( (int)sh.Line.Visible != 0 )
			l.hasLine = true;
		this.Add( l );
		}
	exult.name	= "목차작성";
	WELTERIX.VLand.land.gauche.Add( exult );

	if( WELTERIX.VLand.land == WELTERIX.VLand.bob ) {
		di = WELTERIX.VLand.bob.ggDivi(  new object[] {2, 0 , "목차작성" } );
		drinkFigure( di , 40 );
		}
	else {
		foreach( Lurid ld in this ) {
			Spore	zp	= new Spore();
			exult.Add( zp );
			zp.prow( "모양"		, ld.type );
			zp.prow( "선 있음"	, ld.hasLine );
			if( ld.text != null ) {
				zp.prow( "글꼴", ld.sFont );
				zp.prow( "텍스트", ld.text );
				}
			}
		}
	} // eat_vrome2

/// <summary>
/// Creates the "도형" node with weight _nQuot and one numbered child per Lurid. Each child records
/// shape type and line. Shapes with text also get font and text, the text at weight -5.
/// </summary>
public void drinkFigure( TDivi _di, short _nQuot ) {
	TDivi	di0	= _di.prow( "도형" );
	di0.knQuota			= _nQuot;
	di0.kb_valueClause	= true;
	di0.eAbnor			= TDivi.eAbnorma.tolerant;
	TDivi	di;	// temp
	int	z0, z1 = Count;
	for( z0 = 0 ; z0 < z1 ; z0++ ) {
		Lurid	ld = (Lurid)this[z0];

		di	= di0.prow( (z0+1).ToString() );
		exult.Add( di );

		TDivi	z9;
		z9	= di.prow( "모양" );
		z9.knQuota	= -2;
		z9.ko_divi	= ld.type;
				
		z9	= di.prow( "선 있음" );
		z9.knQuota	= -2;
		z9.ko_divi	= ld.hasLine;
		if( ld.text != null ) {
			z9	= di.prow( "글꼴" );
			z9.knQuota	= -2;
			z9.ko_divi	= ld.sFont;
			z9	= di.prow( "텍스트" );
			z9.knQuota	= -5;
			z9.nScript	= 1;
			z9.ko_divi	= ld.text;
			}
		}
	}// _drinkFigure
}// class
}
