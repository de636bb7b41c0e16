/*
 * Collects a rough profile of a slide's shapes and writes it into the shared grading tree held by
 * WELTERIX.VLand.bob. eat_rough expands one level of groups and sorts each shape into one of three
 * buckets. Solid lines are counted per line weight. Autoshapes that are not rectangles are
 * gathered per AutoShapeType in ZFigure objects. Rectangles and text boxes that carry text add
 * their text to a list. It then calls one of two writers depending on kb_eatStud_root: vaEat_rough
 * creates nodes numbered from nBall_rough, while vaEatStud_rough finds existing nodes by label and
 * fills only those. Field state persists, so repeated eat_rough calls accumulate.
 */
using System;
using System.Collections;
using Microsoft.Office.Core;
using ppt = Microsoft.Office.Interop.PowerPoint;

namespace WELTERIX.Powe{

[Serializable]
public class ZRoughSketch {
/// <summary>
/// Running node number used by vaEat_rough; each category written bumps it, so the write order
/// fixes every node's number.
/// </summary>
public int	nBall_rough = 1;					// 마지막 노드의 번호
/// <summary>
/// Key is a boxed float line weight and value a boxed int count of solid lines with that weight.
/// </summary>
public Hashtable	haLine_rough	= new Hashtable();
public Hashtable	haFigure		= new Hashtable();		// key = AutoShapeType,  value = ZFigure
/// <summary>
/// Holds text from rectangle autoshapes and rectangle text boxes in the order they are met.
/// </summary>
private ArrayList	arrText		= new ArrayList();		// 가로, 세로 텍스트
/// <summary>
/// Becomes "Ok" once any autoshape is seen and stays null otherwise; written out as the "배열" value.
/// </summary>
private string		sArrange	;
/// <summary>
/// Overwritten by each group met, so it holds the last group's item count, and zero if the slide
/// has no group.
/// </summary>
private int			nCounGroup	;

public void eat_rough( ppt.Shapes _shapes ) {
	ArrayList	arShape	= new ArrayList();

	foreach( ppt.Shape sh in _shapes ) {
		// A group's members go into the flat list and the group itself is skipped; nested groups
		// are not expanded further.
		if( sh.Type == MsoShapeType.msoGroup ) {
			nCounGroup	= sh.GroupItems.Count;
			foreach( ppt.Shape d1 in sh.GroupItems )
				arShape.Add( d1 );
			continue;	// 서브그룹 개념이 없음
			}
		arShape.Add( sh );
		}

	foreach( ppt.Shape sh in arShape ) {
		bool	bEatText	= false;	// 텍스트 자동모양이면 true
		switch( sh.Type ) {
			case  MsoShapeType.msoAutoShape	:
				sArrange	= "Ok";
				switch( sh.AutoShapeType ) {
					case  MsoAutoShapeType.msoShapeRectangle	:
						// A rectangle counts as text only when it has text; an empty rectangle is
						// neither text nor figure.
						if( sh.TextFrame.HasText == MsoTriState.msoTrue ) {
							bEatText = true;
							}
						break;
					default	:
						// The Hashtable indexer yields null for a missing key, so the first shape
						// of a type creates its ZFigure and later ones add to it.
						ZFigure	fi = (ZFigure)haFigure[ sh.AutoShapeType ];
						if( fi != null )
							fi.eat_figure( sh );
						else {
							fi	= new ZFigure();
							fi.eat_figure( sh );
							haFigure.Add( sh.AutoShapeType, fi );
							}
						break;
					}
				break;
			case  MsoShapeType.msoTextBox	:	// 가로 텍스트 박스 일 경우
				// continue also skips the text step below, so non-rectangle text boxes are ignored
				// entirely.
				if( sh.AutoShapeType != MsoAutoShapeType.msoShapeRectangle )
					continue;
				bEatText	= true;
				break;
			case  MsoShapeType.msoLine		:
				// Only solid lines are counted; dashed lines skip the rest of the loop body.
				if( sh.Line.DashStyle != MsoLineDashStyle.msoLineSolid )
					continue;
				float	fWeig	= sh.Line.Weight;
				object	z00		= haLine_rough[ fWeig ];

				// First line of a weight stores 1; e.g. three solid lines of weight 1.5 leave
				// haLine_rough[1.5f] = 3.
				if( z00 == null )	haLine_rough.Add( fWeig, 1 );
									else {
										int z11 =  (int)z00;
										++ z11;
										haLine_rough[ fWeig ] = z11;
										}
				break;
			}

		if( bEatText == true ) {
			string	st	= Qa.gsText( sh.TextFrame );
			arrText.Add( st );
			}
		}
	// Master 매트릭스 갱신 : Figure 갱신
	if( WELTERIX.VLand.bob.kb_eatStud_root == true )
		vaEatStud_rough();
	else	vaEat_rough();
	}// _rough

/// <summary>
/// Writes new nodes in a fixed order: one per line weight, one per figure type, then horizontal
/// text, arrangement and group. Each takes nBall_rough and then increments it. Starting at 1 with
/// two weights and one figure type, lines get 1 and 2, the figure 3, text 4, arrangement 5 and
/// group 6.
/// </summary>
public void vaEat_rough() {
	const int nQuot = 2;
	int z0, z1;
	// 선의 두께
	foreach( float fWeig in haLine_rough.Keys ) {
		string	sLine = "선 - 두께" + fWeig.ToString();
		WELTERIX.VLand.bob.ggDivi(	new object[] {2,nQuot, nBall_rough, sLine } );
		z1		= (int)haLine_rough[ fWeig ];
		// One child per counted line, each expecting "Ok", so the count becomes the number of
		// children.
		for( z0 = 0 ; z0 < z1 ; z0++ ) {
			TDivi	di		= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,nBall_rough, z0 } );
				di.knQuota	= nQuot;
				di.ko_divi	= "Ok";
			}
		
		nBall_rough ++;
		}
	// 도형		
	foreach ( MsoAutoShapeType enShape  in haFigure.Keys ) {
		ZFigure	fi		= (ZFigure)haFigure[ enShape ];
		string	sFigu	= "도형:" + enShape.ToString();

		WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, sFigu } );
		// Child 0 holds the figure count compared with greaterThen, child 1 the fill and child 2
		// the list of figure texts matched as an array.
		TDivi	di	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, 0 , "도형" } );
		di.eAbnor	= TDivi.eAbnorma.greaterThen;
		di.knQuota	= nQuot;
		di.ko_divi	= fi.nCoun_figure;
		
		TDivi	di_texture	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, 1 , "면의 질감" } );
		di_texture.knQuota	= nQuot;
		di_texture.ko_divi	= fi.carrFill.ToString();
		TDivi	di_array	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, 2 , "내용" } );
		di_array.eAbnor		= TDivi.eAbnorma.arrayMatc;
		z1		= fi.caText_figure.Count;
		for( z0 = 0 ; z0 < z1 ; z0++ ) {
			string	st	= (string)fi.caText_figure[ z0 ];
			TDivi	zz	= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,nBall_rough, 2, z0 } );
				zz.knQuota	= nQuot;
				zz.ko_divi	= st;
			}

		nBall_rough ++;		
		}
	// 표시용 같이 가는 전용
	WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, "가로 텍스트" } );
	TDivi	diText	 = WELTERIX.VLand.bob.ggDivi( new object[] {2, nQuot, nBall_rough, 0 , "도형" } );
	diText.eAbnor	 = TDivi.eAbnorma.greaterThen;
	diText.knQuota	 = nQuot;
	diText.ko_divi	 = arrText.Count;
	diText.sUnit_divi = "개";
	WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, nBall_rough, 1 , "내용" } ).eAbnor = TDivi.eAbnorma.arrayMatc;
	z1 = arrText.Count;
	for( z0 = 0 ; z0 < z1 ; z0++ ) {
		string	st	= (string)arrText[ z0 ];
		TDivi	z9	= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,nBall_rough, 1, z0 } );
			z9.knQuota	= nQuot;
			z9.eAbnor	= TDivi.eAbnorma.text;
			z9.ko_divi	= st;
		}
	nBall_rough ++;
	// 배열
	TDivi	diArr	= WELTERIX.VLand.bob.ggDivi(  new object[] {2,nQuot, nBall_rough ++, "배열" } );
	// Arrangement and group weigh three times a normal item (6 against 2).
	diArr.knQuota	= (short)(nQuot * 3);
	diArr.ko_divi	= sArrange;
	// 그룹
	TDivi	diGr	= WELTERIX.VLand.bob.ggDivi(  new object[] {2,nQuot, nBall_rough ++, "그룹" } );
	diGr.eAbnor		= TDivi.eAbnorma.greaterThen;
	diGr.knQuota	= (short)(nQuot * 3);
	diGr.ko_divi	= nCounGroup;
	diGr.sUnit_divi = "개";
	}

/// <summary>
/// Instead of numbering nodes, looks each category up by the same label strings vaEat_rough uses,
/// via gDiviStri, and writes into that node's nInde_divi. Categories without a matching node are
/// skipped, so labels must stay identical in both methods.
/// </summary>
public void vaEatStud_rough() {
	const int nQuot = 2;
	int z0, z1;
	TDivi	di0	= null;
	// 선의 두께
	foreach( float fWeig in haLine_rough.Keys ) {
		string	sLine = "선 - 두께" + fWeig.ToString();
		di0	= WELTERIX.VLand.bob.gDiviStri( new object[] {2,nQuot, sLine } );
		if( di0 != null ) {
			z1		= (int)haLine_rough[ fWeig ];
			for( z0 = 0 ; z0 < z1 ; z0++ ) {
				TDivi	di		= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,(int)di0.nInde_divi, z0 } );
					di.knQuota	= nQuot;
					di.ko_divi	= "Ok";
				}
			
			// nBall_rough still advances per matched item, although the node index comes from di0.
			nBall_rough ++;
			}
		}
	// 도형		
	foreach ( MsoAutoShapeType enShape  in haFigure.Keys ) {
		ZFigure	fi		= (ZFigure)haFigure[ enShape ];
		string	sFigu	= "도형:" + enShape.ToString();
		di0	= WELTERIX.VLand.bob.gDiviStri( new object[] {2,nQuot, sFigu } );
		if( di0 != null ) {
			TDivi	di	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, 0 , "도형" } );
			di.eAbnor	= TDivi.eAbnorma.greaterThen;
			di.knQuota	= nQuot;
			di.ko_divi	= fi.nCoun_figure;
			
			TDivi	di_texture	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, 1 , "면의 질감" } );
			di_texture.knQuota	= nQuot;
			di_texture.ko_divi	= fi.carrFill.ToString();
			TDivi	di_array	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, 2 , "내용" } );
			di_array.eAbnor		= TDivi.eAbnorma.arrayMatc;
			z1		= fi.caText_figure.Count;
			for( z0 = 0 ; z0 < z1 ; z0++ ) {
				string	st	= (string)fi.caText_figure[ z0 ];
				TDivi	zz	= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,(int)di0.nInde_divi, 2, z0 } );
					zz.knQuota	= nQuot;
					zz.ko_divi	= st;
				}
	
			nBall_rough ++;		
			}
		}
	// 가로 텍스트
	di0	= WELTERIX.VLand.bob.gDiviStri( new object[] {2,nQuot, "가로 텍스트" } );
	if( di0 != null ) {
		TDivi	diText	 = WELTERIX.VLand.bob.ggDivi( new object[] {2, nQuot, (int)di0.nInde_divi, 0 , "도형" } );
		diText.eAbnor	 = TDivi.eAbnorma.greaterThen;
		diText.knQuota	 = nQuot;
		diText.ko_divi	 = arrText.Count;
		diText.sUnit_divi = "개";
		WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, 1 , "내용" } ).eAbnor = TDivi.eAbnorma.arrayMatc;
		z1 = arrText.Count;
		for( z0 = 0 ; z0 < z1 ; z0++ ) {
			string	st	= (string)arrText[ z0 ];
			TDivi	z9	= WELTERIX.VLand.bob.Gdivi( new object[] {2,nQuot,(int)di0.nInde_divi, 1, z0 } );
				z9.knQuota	= nQuot;
				z9.eAbnor	= TDivi.eAbnorma.text;
				z9.ko_divi	= st;
			}
		}
	// 배열
	di0	= WELTERIX.VLand.bob.gDiviStri( new object[] {2,nQuot, "배열" } );
	if( di0 != null ) {
		TDivi	diArr	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, "배열" } );
		diArr.knQuota	= (short)(nQuot * 3);
		diArr.ko_divi	= sArrange;
		}
	// 그룹
	di0	= WELTERIX.VLand.bob.gDiviStri( new object[] {2,nQuot, "그룹" } );
	if( di0 != null ) {
		TDivi	diGr	= WELTERIX.VLand.bob.ggDivi( new object[] {2,nQuot, (int)di0.nInde_divi, "그룹" } );
		diGr.eAbnor		= TDivi.eAbnorma.greaterThen;
		diGr.knQuota	= (short)(nQuot * 3);
		diGr.ko_divi	= nCounGroup;
		diGr.sUnit_divi = "개";
		}
	}// _study
}// class
}
