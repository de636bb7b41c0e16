/*
 * VLineFormat records the style, dash style and RGB colour of a visible Word line as cards of a
 * rule. Eat_lineFormat fills the cards and returns whether the line was taken.
 */
namespace WELTERIX.Wordd
{
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

[System.Serializable]
public class VLineFormat:  WRule
{
   	TCard   eStyle=		new TCard( "Style");
	TCard   eDashStyle= new TCard( "Dash Style");
	TCard   oForeColorRGB= new TCard( "색");
	
	public VLineFormat() : base()
	{
	    s_rule= "Line Format";
	    AddCard(   eStyle);		
		AddCard(   eDashStyle);	
	    AddCard(   oForeColorRGB);	

	} //end of constructor	
	
	public override void  Digest( bool _bAbso)
	{
	    base.Digest( _bAbso);
	}
	
	public bool Eat_lineFormat( Microsoft.Office.Interop.Word.LineFormat _li,  WRule _ru)
	{
	    
	    try
	    {
		// If the line is not visible, or reading Visible throws, the method returns false before
		// eat_rule, so the cards keep their old values.
		if( _li.Visible.Equals( Microsoft.Office.Core.MsoTriState.msoTrue) == false)
		    return false;
	    
	    }catch{  return false ;}
	    
	    eat_rule( _ru);
	    
	    eStyle.ko_Card= _li.Style;
		eDashStyle.ko_Card= _li.DashStyle;
	    oForeColorRGB.ko_Card= _li.ForeColor.RGB;

	    return true;
	} //end of method
		
	
}//end of class
}//end of namespace
