/*
 * VShading copies the background colour, foreground colour and texture of a Word Shading into
 * three cards of a rule.
 */
namespace WELTERIX.Wordd
{
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

[System.Serializable]
public class VShading : WRule
{
   	TCard oBackgroundPatternColor=	new TCard( "배경색");
	TCard oForegroundPatternColor=	new TCard( "색");
	TCard oTexture= 				new TCard( "재질 Texture");
	
	public VShading() : base()
	{
	    s_rule= "그림자";
	    AddCard(   oBackgroundPatternColor);
	    AddCard(   oForegroundPatternColor);
	    AddCard(   oTexture);
	} //end of constructor	
	
	public void Eat_shading( Microsoft.Office.Interop.Word.Shading _sh,  VRule _ru)
	{
	    // The values are stored as the Word values themselves, with no check. The parent rule is
	    // bound first.
	    eat_rule( _ru);
	    
	    oBackgroundPatternColor.ko_Card= _sh.BackgroundPatternColor;
	    oForegroundPatternColor.ko_Card= _sh.ForegroundPatternColor;
	    oTexture.ko_Card= _sh.Texture;
	    
	} //end of method
}//end of class
} //end of namespace
