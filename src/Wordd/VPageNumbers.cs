/*
 * VPageNumbers reads the page numbering of one Word header or footer. It registers two nodes: the
 * position, given as header or footer plus alignment, and the starting number with its style. The
 * two methods differ only in node path and quota: 0,2 with quota 8, and 1,2 with quota 10.
 */
namespace WELTERIX.Wordd
{
using System;

using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Scri;

[System.Serializable]
public class VPageNumbers
{
    public VPageNumbers() : base()
    {
    } //end of constructor	
    
   public bool eatRome_pageNumbers( Microsoft.Office.Interop.Word.HeaderFooter _hea,  bool _bFooter)
   {
       
       Microsoft.Office.Interop.Word.PageNumbers  kPage= _hea.PageNumbers;
       
       WdPageNumberAlignment kAlig= WdPageNumberAlignment.wdAlignPageNumberCenter;
     
       // Only the first page number's alignment is used. With no page numbers, the value stays
       // centered.
       foreach( Microsoft.Office.Interop.Word.PageNumber ki in kPage)
       {
	    kAlig= ki.Alignment;
	    
	    break;
       }
       
       VLand.bob.ggDivi( 0, 2, "페이지(쪽) 번호 입력");
       
       TDivi K1= VLand.bob.ggDivi( 0, 2, 0, "페이지 번호 기능, 위치");
       K1.knQuota= 8;
       string ks;
       if( _bFooter)
	   ks= "바닥글 ";
       else
	   ks= "머리글 ";
       // The value is the prefix plus the enum name. For example, a right-aligned footer number
       // gives "바닥글 " followed by "wdAlignPageNumberRight".
       ks+=  kAlig.ToString();
       K1.ko_divi= ks;
       
       TDivi K= VLand.bob.ggDivi( 0, 2, 1, "페이지 번호- 시작번호, 형태");
       K.knQuota= 8;
       // StartingNumber and NumberStyle are written as their ToString text into a single value.
       ks= "시작번호:"+  kPage.StartingNumber.ToString()+ ", 형태:" + kPage.NumberStyle.ToString();
	   K.ko_divi=ks;

       return true;
   } //end of method eatRome_pageNumbers
   
      public bool eatLeader_pageNumbers( Microsoft.Office.Interop.Word.HeaderFooter _hea,  bool _bFooter)
    {
       Microsoft.Office.Interop.Word.PageNumbers  kPage= _hea.PageNumbers;
       
       // The leader version registers parent 1,2 before its children.
       VLand.bob.ggDivi( 1, 2, "과제1-3");
       
       WdPageNumberAlignment kAlig= WdPageNumberAlignment.wdAlignPageNumberCenter;
     
       foreach( Microsoft.Office.Interop.Word.PageNumber ki in kPage)
       {
	    kAlig= ki.Alignment;
	    
	    break;
       }
       
       TDivi K1= VLand.bob.ggDivi( 1, 2, 0, "페이지 번호 기능, 위치");
       K1.knQuota= 10;
       string ks;
       if( _bFooter)
	   ks= "바닥글 ";
       else
	   ks= "머리글 ";
       
       ks+=  kAlig.ToString();
       K1.ko_divi= ks;
       
       TDivi K= VLand.bob.ggDivi( 1, 2, 1, "페이지 번호- 시작번호, 형태");
       K.knQuota= 10;
       ks= "시작번호:"+  kPage.StartingNumber.ToString()+ ", 형태:" + kPage.NumberStyle.ToString();
       K.ko_divi=ks;
       
       return true;
   } //end of method eatLeader_pageNumbers

}//end of class
} //end of namespace
