/*
 * VPageSetup copies a Word PageSetup into a rule made of cards and one child VTextColumns rule.
 * The constructor registers the cards and the child. Eat_pageSetup then fills them from Word. A
 * static helper formats the four margins for VLandLeader without building a rule.
 */
namespace WELTERIX.Wordd
{
using System;
using Microsoft.Office.Interop.Word;
using Scri;

[System.Serializable]
public class VPageSetup: WRule
{
   
   /// <summary>
   /// This assumes the first child rule is the VTextColumns added in the constructor. If AddRule is
   /// called earlier with something else, the cast throws.
   /// </summary>
   VTextColumns textColumns{get{ return (VTextColumns) raRule_rule[0];}
	  set{ raRule_rule[0]= value;}}
   
   TCard   zMargin= new TCard( "Margin (용지여백)");
   TCard   fCharsLine= new TCard( "the number of characters per line");
   TCard   fLinesPage= new TCard( "number of lines per page");
   TCard   eOrientation= new TCard( "Orientation (방향)");
   TCard   ePaperSize= new TCard( "Paper Size (종이크기)");
   TCard   fFooterDistance= new TCard( "Footer Distance");
   TCard   fHeaderDistance= new TCard( "Header Distance");

   public VPageSetup() : base()
	{
	    // The margin card holds a TRect that Eat_pageSetup fills in place. So ko_Card must be set
	    // before the first call, or the cast at 703 fails.
	    zMargin.ko_Card= new TRect();
		zMargin.sUnit_Card= "Points";
		fFooterDistance.sUnit_Card= "Points";
		fHeaderDistance.sUnit_Card= "Points";

	    s_rule= "Page Setup";
	    
	    AddCard(   zMargin);
		
		AddCard(   fCharsLine);		
		AddCard(   fLinesPage);		
		AddCard(   eOrientation);	
	    AddCard(   ePaperSize);			
		AddCard(   fFooterDistance);	
	    AddCard(   fHeaderDistance);
	
	AddRule( new VTextColumns());
		
	// DigestWi runs after every card and the child rule are registered.
	DigestWi( true);

	} //end of constructor
	
	public override void  Digest( bool _bAbso)
	{
	    base.Digest( _bAbso);
	}
	
	public void Eat_pageSetup( Microsoft.Office.Interop.Word.PageSetup _pa,  VRule _ru)
	{
	    eat_rule( _ru);

	    TRect rect= (TRect) zMargin.ob_Card;
	    
	    rect.oLeft= _pa.LeftMargin;
	    rect.oTop= _pa.TopMargin;
	    rect.oRight= _pa.RightMargin;
	    rect.oBottom= _pa.BottomMargin;
	    
	    fCharsLine.ko_Card= _pa.CharsLine;
	    fLinesPage.ko_Card= _pa.LinesPage;
	    eOrientation.ko_Card= _pa.Orientation;
	    ePaperSize.ko_Card= _pa.PaperSize;
	    fFooterDistance.ko_Card= _pa.FooterDistance;
	    fHeaderDistance.ko_Card= _pa.HeaderDistance;

	    // The text columns are filled with this rule as their parent.
	    if( textColumns != null)
		textColumns.Eat_textColumns( _pa.TextColumns, this);
	    
	} //end of method
	
	/// <summary>
	/// Each margin is converted through tatf.gnMeter, and the result is the TRect's string form.
	/// VLandLeader stores it as the margin node's value and treats any exception as failure.
	/// </summary>
	public static string gsMargin_pageSetup( Microsoft.Office.Interop.Word.PageSetup _pa)
	{
	 TRect rect1= new TRect();
	    
	    rect1.oLeft= tatf.gnMeter( _pa.LeftMargin);
	    rect1.oTop= tatf.gnMeter( _pa.TopMargin);
	    rect1.oRight= tatf.gnMeter( _pa.RightMargin);
	    rect1.oBottom= tatf.gnMeter( _pa.BottomMargin);
	    return rect1.ToString();
	}
    
}//end of class
} //end of namespace
