/*
 * VPaul holds one piece of Word text together with the live range, shape or text effect it came
 * from, and its first font name and size. Each constructor stores its source and then takes the
 * text through one of the s0_paul overloads, or the same inline steps. Text that is empty after
 * trimming leaves s_paul null and no font read. gmSpouse_paul maps a paul to its matched paul
 * through the script pairing.
 */
namespace WELTERIX.Wordd
{
using System;
using System.Collections;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Scri;
using WELTERIX;

[Serializable]
public class VPaul: WELTERIX.VPaul
{
    /// <summary>
    /// The COM references are not serialized, so a deserialized VPaul keeps only its text and font
    /// data.
    /// </summary>
    [NonSerialized] public Microsoft.Office.Interop.Word.Range rangePure_pual;
    [NonSerialized] public Microsoft.Office.Interop.Word.Range range_paul;
    [NonSerialized] public Microsoft.Office.Interop.Word.TextEffectFormat effect_paul;
    [NonSerialized] public Microsoft.Office.Interop.Word.Shape shape_paul;
    [NonSerialized] public Microsoft.Office.Interop.Word.InlineShape inshape_paul;
    public string sFontName;
    public object oFontSize;
    
    /// <summary>
    /// This is a 16-bit flag set. Here only bit 0 is used, as kb_inCanvas.
    /// </summary>
    BitArray egg_yshape= new BitArray( 16);
    public bool kb_inCanvas
    {
	get{return  egg_yshape[0];}
	set{ egg_yshape[0]= value;}
    }
    
    MsoShapeType xType_yshape;
   
   public VPaul() : base() {}
   
   public VPaul( Microsoft.Office.Interop.Word.Range _ra): base()
   {
       s0_paul( _ra);
   } //end of constructor	
   
   public void s0_paul( Microsoft.Office.Interop.Word.Range _ra)
   {
       range_paul= _ra;
	    // Text is taken from the range only when s_paul is still null, and it is assigned through
	    // kPlus_s_paul. Text that is only whitespace sets s_paul to null and returns before any
	    // font is read, but range_paul is already set.
	    if( s_paul==  null)
	    {
		kPlus_s_paul= _ra.Text;
		s_paul= s_paul.Trim();
		if( s_paul.Length < 1)
		{
		    s_paul= null;
		    return;
		}
	    }
	    // The font name and size come from the range returned by Qa.gRangePure, not from _ra
	    // itself.
	    rangePure_pual= Qa.gRangePure(_ra);
       
	    sFontName= Qa.gsFontName0( rangePure_pual);
	    oFontSize= Qa.goFontSize0( rangePure_pual);
   } //end of method s0_paul
   
   
   public VPaul( Microsoft.Office.Interop.Word.Shape _sh, 
				   Microsoft.Office.Core.MsoShapeType _xty): base()
   {
       shape_paul= _sh;
       xType_yshape= _xty;
   } //end of constructor

   
   public VPaul( Microsoft.Office.Interop.Word.Range _ra,  Microsoft.Office.Interop.Word.Shape _sh) : base()
   {
       shape_paul= _sh;
       s0_paul( _ra);
   } //end of constructor	
   
   public VPaul( Microsoft.Office.Interop.Word.TextEffectFormat _te,  Microsoft.Office.Interop.Word.Shape _sh) : base()
   {
       shape_paul= _sh;
       s0_paul( _te);
   } //end of constructor	
   
   public void s0_paul( Microsoft.Office.Interop.Word.TextEffectFormat _te)
   {
       effect_paul= _te;
	    s_paul= _te.Text;
	    // A null effect text returns at once, leaving the font fields unset. Whitespace-only text
	    // is reset to null in the same way.
	    if( s_paul== null)
		return;
	    
	    s_paul= s_paul.Trim();
	    
	    if( s_paul.Length < 1)
	    {
		s_paul= null;
		return;
	    }
	    
       	    sFontName= _te.FontName;
	    oFontSize= _te.FontSize;
   } //end of method s0_paul
   

   public VPaul( Microsoft.Office.Interop.Word.Range _ra, MsoShapeType _xty, bool _b1) : base()
   {
       xType_yshape= _xty; 
       s0_paul( _ra);
   } //end of constructor	
   
   public VPaul( Microsoft.Office.Interop.Word.TextEffectFormat _te, MsoShapeType _xty, bool _b1) : base()
   {
       xType_yshape= _xty;
       s0_paul( _te);
   } //end of constructor	

   public VPaul( Microsoft.Office.Interop.Word.Range _ra,  Microsoft.Office.Interop.Word.InlineShape _sh) : base()
   {
      inshape_paul= _sh;
      
       s0_paul( _ra);
   } //end of constructor	
   
   public VPaul( Microsoft.Office.Interop.Word.TextEffectFormat _te,  Microsoft.Office.Interop.Word.InlineShape _sh) : base()
   {
       effect_paul= _te;
       inshape_paul= _sh;
     // This repeats the TextEffect overload inline, but it also keeps the inline shape.
     s_paul= _te.Text;
	    if( s_paul== null)
		return;
	    
	    s_paul= s_paul.Trim();
	    
	    if( s_paul.Length < 1)
	    {
		s_paul= null;
		return;
	    }
	    
       	    sFontName= _te.FontName;
	    oFontSize= _te.FontSize;
    } //end of constructor	
   
   public MsoShapeType kxType{ get{ MsoShapeType kx= xType_yshape; return kx;}}

    public VPaul gmSpouse_paul()
    {
	// It returns null when the script has no spouse. Otherwise it follows the spouse script back
	// to its paul, which VMegazi uses to map caption paragraphs from the criterion.
	if( ((Scri.UScri0) scri_paul).mSpou_scri == null)
	    return null;
	
	return  (VPaul)( ( WELTERIX.UScri)((Scri.UScri0) scri_paul).mSpou_scri).paul_scri;
    }

} //end of class
} //end of namespace
