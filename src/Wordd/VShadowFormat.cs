/*
 * VShadowFormat records the type and RGB colour of a visible Word shadow as cards. It returns
 * false for a hidden shadow.
 */
namespace WELTERIX.Wordd
{
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

[System.Serializable]
internal class VShadowFormat : WRule
{
   	TCard   oType= 		new TCard( "Type");  //Shadow 해당 속성이다.
    TCard   oForeColorRGB= new TCard( "Color");
	
	public VShadowFormat() : base()
	{
	    s_rule= "Shadow Format (그림자)";
	    AddCard(   oType);
	    AddCard(   oForeColorRGB);
	} //end of constructor	
	
	public override void  Digest( bool _bAbso)
	{
	    base.Digest( _bAbso);
	}
	
	public bool Eat_shadowFormat( Microsoft.Office.Interop.Word.ShadowFormat _sh,  WRule _ru)
	{
	    // Unlike VLineFormat, a failing Visible read is not caught here. A hidden shadow returns
	    // before eat_rule.
	    if( _sh.Visible.Equals( Microsoft.Office.Core.MsoTriState.msoTrue) == false)
		return false;
	    
	    eat_rule( _ru);
	    
	    oType.ko_Card= _sh.Type;
	    oForeColorRGB.ko_Card= _sh.ForeColor.RGB;

	    return true;

	} //end of method
		
	
}//end of class
}//end of namespace
