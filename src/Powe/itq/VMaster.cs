/*
 * Gathers master-level shapes and title placeholders across slides and writes them out. eatTitle26
 * adds layout shapes to this collection, and eatPlaceHolder adds title and slide-number
 * placeholders to arLurid. eat_Master registers two Exult groups. It then builds weighted grading
 * nodes when land and bob are the same object; otherwise it records plain Spore entries for each
 * shape. Slide numbers are stored 1-based.
 */
using System;
using System.Collections;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using _PowerPoint = Microsoft.Office.Interop.PowerPoint;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe.itq {
[Serializable]
public class VMaster : VMaster0 {
public void eatTitle26( _PowerPoint.Shapes _shs, int _nInde ) {
	foreach( _PowerPoint.Shape sh in _shs ) {
		// Shapes reporting msoShapeNotPrimitive are skipped.
		if( sh.AutoShapeType != MsoAutoShapeType.msoShapeNotPrimitive ) {
			Lurid	ld	= new Lurid();
			ld.drink( sh );
			if( ld.type == "그림" ) {
				try {
					// Reading PictureFormat can throw; the failure is swallowed and oloTranspa
					// stays unset.
					if( sh.PictureFormat.TransparentBackground == MsoTriState.msoTrue )
						ld.oloTranspa = tatf.gColor( sh.PictureFormat.TransparencyColor);
					}
				catch {}
				}
			else if( (int)sh.Line.Visible != 0 )
				ld.hasLine = true;
			// 1-based slide number: index 0 is stored as slide 1.
			ld.slide = _nInde + 1;
			Add( ld );
			}
		}
	}

private Exult		e2xult	= new Exult();
private ArrayList	arLurid	= new ArrayList();

public void eatPlaceHolder( ppt.Shapes _shs, int _nInde ) {
	foreach( ppt.Shape sh in _shs ) {
		if( sh.Type == MsoShapeType.msoPlaceholder ) {
			if( sh.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderTitle ) {
				Lurid	ld	= new Lurid();
				ld.drink( sh );
				ld.slide = _nInde + 1;
				// Alignment is read only for placeholders whose text was captured.
				if( ld.text != null )
					ld.align = tatf.gsEnum( sh.TextFrame.TextRange.ParagraphFormat.Alignment );
				arLurid.Add( ld );
				}
			else if( sh.PlaceholderFormat.Type == PpPlaceholderType.ppPlaceholderSlideNumber ) {
				Lurid	ld	= new Lurid();
				ld.drink( sh );
				ld.slide = _nInde + 1;
				arLurid.Add( ld );
				}
			}
		}
	}

public bool eat_Master( TDivi _di0, ppt.Master _ma ) {
	exult.name = "그림, 도형";
	WELTERIX.VLand.land.gauche.Add( exult );
	e2xult.name = "제목, 슬라이드 번호";
	WELTERIX.VLand.land.gauche.Add( e2xult );
	
	// Same object means the answer tree is built; otherwise each shape becomes a Spore entry.
	if( WELTERIX.VLand.land == WELTERIX.VLand.bob ) {
		drinkFigure( _di0, 25 );
		TDivi	di0 = _di0.prow( "제목, 슬라이드 번호" );
		di0.knQuota			= 25;
		di0.kb_valueClause	= true;
		di0.eAbnor			= TDivi.eAbnorma.tolerant;
		TDivi	di;	// temp
		int	z0, z1 = arLurid.Count;
		for( z0 = 0 ; z0 < z1 ; z0++ ) {
			Lurid	ld = (Lurid)arLurid[ z0 ];

			// Children are labelled "1", "2", ... in collection order, so the order of gathering
			// decides labels.
			di	= di0.prow( (z0+1).ToString() );
			e2xult.Add( di );

			TDivi	z2;
			z2	= di.prow( "모양" );
			z2.knQuota	= -2;
			z2.ko_divi	= ld.type;
			
			z2	= di.prow( "슬라이드" );
			z2.knQuota	= -2;
			z2.ko_divi	= ld.slide;
			if( ld.text != null ) {
				z2	= di.prow( "텍스트" );
				z2.knQuota	= -5;
				z2.nScript	= 1;
				z2.ko_divi	= ld.text;
				z2	= di.prow( "글꼴" );
				z2.knQuota	= -2;
				z2.ko_divi	= ld.sFont;
				if( ld.align != null ) {
					z2	= di.prow( "정렬" );
					z2.knQuota	= -2;
					z2.ko_divi	= ld.align;
					}
				}
			}
		}
	else {
		foreach( Lurid ld in this ) {
			Spore	zp	= new Spore();
			exult.Add( zp );
			zp.prow( "모양", ld.type );
			zp.prow( "슬라이드", ld.slide );
			if( ld.type == "그림" ) {
				if( ld.oloTranspa != null )
					zp.prow( "투명 배경색", ld.oloTranspa );
				}
			else
				zp.prow( "선 있음"	, ld.hasLine );
			}
		foreach( Lurid ld in arLurid ) {
			Spore	z9	= new Spore();
					e2xult.Add( z9 );
			z9.prow( "모양", ld.type );
			z9.prow( "슬라이드", ld.slide );
			if( ld.text != null ) {
				z9.prow( "텍스트", ld.text );
				z9.prow( "글꼴", ld.sFont );
				if( ld.align != null )
					z9.prow( "정렬", ld.align );
				}
			}
		}

	return true ;
	}// _eat_Master

/// <summary>
/// Creates the "그림, 도형" node with the given weight and one numbered child per collected shape.
/// Pictures record their transparent colour only when one was read, and other shapes record whether
/// a line is visible.
/// </summary>
private void drinkFigure( TDivi _di, short _nQuot ) {
	TDivi	di0	= _di.prow( "그림, 도형" );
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
				
		z9	= di.prow( "슬라이드" );
		z9.knQuota	= -2;
		z9.ko_divi	= ld.slide;
		if( ld.type == "그림" ) {
			if( ld.oloTranspa != null ) {
				z9	= di.prow( "투명 배경색" );
				z9.knQuota	= -2;
				z9.ko_divi	= ld.oloTranspa;
				}
			}
		else {
			z9	= di.prow( "선 있음" );
			z9.knQuota	= -2;
			z9.ko_divi	= ld.hasLine;
			}
		}
	} // drinkFigure
}// class
}
