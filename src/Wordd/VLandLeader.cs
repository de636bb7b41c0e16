/*
 * Eat_Root reads the open Word document into a tree of scored nodes, each registered through
 * VLand.bob.ggDivi with its quota and the value found. It first notes whether kRooc_Root was null,
 * then builds the VMegazi for the document and runs vbEat_Root. After that it walks the parts of
 * the document in a fixed order: page count, page setup, headers and footers, hyperlink, shapes,
 * inline pictures, picture fields, paragraphs and tables. Pictures go into the shared fields
 * zwordArtz_land and zpicture_land and set the bPictuSearch1 and bPictuSearch2 flags, which
 * VMegazi later turns into "Ok" answers. It returns false only when the margins cannot be read.
 */
namespace WELTERIX.Wordd
{
using System;


using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

[System.Serializable]
public class VLandLeader : VLand
{
  public VLandLeader() : base()
  {
     // The flag is set in the constructor, so it is already in place before Eat_Root or anything
     // else reads it.
     kb_leaders_land= true;
  } //end of constructor	
  
  public override bool Eat_Root()
  {
      // This is captured before vbEat_Root runs, so EatShapes, eatParag and the digeWordStud gate
      // all see whether kRooc_Root was null at entry, not its later value.
      bool kbRookRootNull= kRooc_Root== null;

      vmegazi= new VMegazi( this, kOffice.x_document);
	 vbEat_Root();
     
     // Both loops break after their first item, so only the first pane of the first window is
     // read. If Pages.Count throws, nCounPage keeps its previous value.
     foreach( Microsoft.Office.Interop.Word.Window ki in kOffice.x_document.Windows)
     {
	    foreach( Microsoft.Office.Interop.Word.Pane km in ki.Panes)
	    {
		try
		{

		    nCounPage= (short) km.Pages.Count;

		}
		catch
		{
		}
		break;
	     }
	     break;

     } //end foreach( Microsoft.Office.Interop.Word.Window ki in kOffice.x_document.Windows)
	 
	 TDivi kMent= null;
	 // A node is named by its path. One index is a top-level node, and two or three indexes make a
	 // child below it. ggDivi returns the TDivi, so a caller can set knQuota or ko_divi on it at
	 // once, as at 58 and 60.
	 VLand.bob.ggDivi( 1, "과제1");
	 VLand.bob.ggDivi( 2, "과제2");
	 VLand.bob.ggDivi( 2, 0, "과제2-1");
	 VLand.bob.ggDivi( 2, 1, "과제2-2");
	 VLand.bob.ggDivi( 2, 2, "과제2-3");
	 VLand.bob.ggDivi( 2, 3, "과제2-4");
	 
	 VLand.bob.ggDivi( 3, "과제3");
	 VLand.bob.ggDivi( 3, 0, "과제3-1");
	 VLand.bob.ggDivi( 3, 1, "과제3-2");
	 VLand.bob.ggDivi( 3, 2, "과제3-3");
	 VLand.bob.ggDivi( 3, 3, "과제3-4");
	 
	 VLand.bob.ggDivi( 1, 0, "과제1-1, 용지 설정 지정하기").knQuota= 10;
	 
	 kMent= VLand.bob.ggDivi( 1, 0, 0, "용지 설정 A4");
	 // The raw PaperSize enum value is stored as the node's value.
	 kMent.ko_divi= kOffice.x_document.PageSetup.PaperSize;
	    
	 kMent= VLand.bob.ggDivi( 1, 0, 1, "여백 설정");
	    
	 // If the margins cannot be read, the method stops here with false, and none of the nodes or
	 // pictures below are registered.
	 try
	 {
	     kMent.ko_divi=
			VPageSetup.gsMargin_pageSetup( kOffice.x_document.PageSetup);
	 }
	 catch{
	     return false;
	 }
	 
	 VLand.bob.ggDivi( 1, 1, "과제1-2");

	 foreach( Microsoft.Office.Interop.Word.Section ki  in kOffice.x_document.Sections)
	 {
	    // Every path through this body breaks. So only the first header is examined: its page
	    // numbers when it has any, otherwise a name candidate, with false marking a header.
	    foreach( Microsoft.Office.Interop.Word.HeaderFooter K1  in ki.Headers)
	    {
		if( K1.PageNumbers.Count > 0)
		{
		    VPageNumbers kxPageNumbers= new VPageNumbers();
		    kxPageNumbers.eatLeader_pageNumbers( K1, false);

		    break;
		}
		
		ZNameCandi kxNameCandi= new ZNameCandi();
		
		if( kxNameCandi.eatLea_znameCandi( K1, false))
		    break;
		
		break;
	    } // end foreach( Microsoft.Office.Interop.Word.HeaderFooter K in ki.Headers)

	    // Unlike the headers, every footer is examined, and true is passed to mark a footer.
	    foreach( Microsoft.Office.Interop.Word.HeaderFooter K1  in ki.Footers)
	    {
		if( K1.PageNumbers.Count > 0)
		{
		    VPageNumbers kxPageNumbers= new VPageNumbers();
		    kxPageNumbers.eatLeader_pageNumbers( K1, true);
		}
		else
		{
		    ZNameCandi kxNameCandi= new ZNameCandi();
		    kxNameCandi.eatLea_znameCandi( K1, true);
		}
	    } //end foreach( Microsoft.Office.Interop.Word.HeaderFooter K in ki.Footers)

	    // Only the first section is read.
	    break;
	 } //end foreach( Microsoft.Office.Interop.Word.Section ki  in kOffice.x_document.Sections)
	 
	 // Only the first hyperlink is used. If TextToDisplay fails, the node has no value. An empty
	 // Address falls back to SubAddress, so a link inside the document stores its target location
	 // instead.
	 foreach( Microsoft.Office.Interop.Word.Hyperlink ki  in kOffice.x_document.Hyperlinks)
	    {
		kMent= VLand.bob.ggDivi( 3, 3, 2, "문자열 입력(하이퍼링크)");
		kMent.knQuota= 2;
		kMent.nScript= 1;
		
		try
		{
		    kMent.ko_divi= ki.TextToDisplay;
		} catch {}
		
		string k1= ki.Address;
		
		if( k1.Length < 1) k1= ki.SubAddress;
		
		kMent= VLand.bob.ggDivi( 3, 3, 3, "하이퍼링크 지정");
		kMent.eAbnor= TDivi.eAbnorma.wwwUrl;
		kMent.knQuota= 8;
		kMent.ko_divi= k1;
	       
	       break;
	    } //end foreach( Microsoft.Office.Interop.Word.Hyperlink ki  in kOffice.x_document.Hyperlinks)
	 
	 EatShapes( kOffice.x_document.Shapes, kbRookRootNull);
	 
	 foreach( Microsoft.Office.Interop.Word.InlineShape ki in kOffice.x_document.InlineShapes)
	 {
	    // A picture with alternative text is tried as WordArt. The first one that builds without
	    // error is kept, and a failure resets the field to null. Other pictures fill
	    // zpicture_land, and it is kept when bDelet is false. A picture that is dropped, or any
	    // picture after one is kept, sets bPictuSearch1 first and then bPictuSearch2.
	    if( ki.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture)
	    {
		if( !string.IsNullOrEmpty( ki.AlternativeText))
		{
		    try
		    {
			if( zwordArtz_land == null)
			    zwordArtz_land= new ZWordArt( ki, ki.TextEffect, true);

			continue;
		    }
		    catch{
			
			zwordArtz_land= null;
			
			continue;
		    }
		} //end if( ki.AlternativeText != null)
	       
		if( zpicture_land == null)
		{
		    zpicture_land= new ZPicture( ki, true);
		    
		    if( !zpicture_land.bDelet)
			continue;

		    zpicture_land= null;
		}
	    
		    if ( !bPictuSearch1)
			    bPictuSearch1= true;
		     
		    else if( !bPictuSearch2)
			    bPictuSearch2= true;
	    } //end if( ki.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture)
	} //end foreach( Microsoft.Office.Interop.Word.InlineShape ki in kOffice.x_document.InlineShapes)
	
	// IncludePicture fields follow the same keep-or-count rule, using the field's inline shape.
	foreach( Microsoft.Office.Interop.Word.Field ki in kOffice.x_document.Fields)
	{
		if( ki.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldIncludePicture)
		{
		    if( zpicture_land == null)
		    {
			zpicture_land= new ZPicture( ki.InlineShape, true);
			
			if( !zpicture_land.bDelet)
			    continue;
		    
			zpicture_land= null;
		    }
		    
		    if ( !bPictuSearch1)
			    bPictuSearch1= true;
		     
		    else if( !bPictuSearch2)
			    bPictuSearch2= true;
		} //end if( ki.Type == Microsoft.Office.Interop.Word.WdFieldType.wdFieldIncludePicture
	} //end foreach( Microsoft.Office.Interop.Word.Field ki in kOffice.x_document.Fields)

	// digeWordStud runs only when kRooc_Root was not null at entry.
	if( !kbRookRootNull)
	{
	    digeWordStud( false, true);
	}
	eatParag( kbRookRootNull, kOffice.x_document);
	
	// table_land is set from the first table, and later tables are skipped.
	foreach( Microsoft.Office.Interop.Word.Table ki in kOffice.x_document.Tables)
	{
	    if( table_land == null)
	    {
		table_land= new VTable();
		
		table_land.EatLea_table( ki);
	    }
	}
   	
	 return true;
     } //end of method	
     

}//end of class
} //end of namespace
