/*
 * VMegazi scans the sentences of a document and scores them. cook_megazi either reads the
 * VMegazi's own sentences or copies the parts found in a criterion VMegazi. The parts are the main
 * paragraph, the title, two table captions and two search entries. It then registers the scored
 * nodes through rin_megazi or rinLeader_megazi, depending on tat.kbLeaders. Both use the picture
 * flags that VLandLeader sets on the land.
 */
namespace WELTERIX.Wordd
{
using System;
using System.Collections;
using Microsoft.Office.Interop.Word;
using Scri;


[System.Serializable]
public class VMegazi : UMegazi
{
   public VPaul pauCaption0;
   public VPaul pauCaption1;
   public ZParagMain paragMain;
   /// <summary>
   /// zparagTitl is created up front because both branches of cook_megazi call it without a null
   /// check.
   /// </summary>
   public ZParaTitle zparagTitl= new ZParaTitle();		
   
   /// <summary>
   /// The Word document is a live COM object and is not serialized, so it is null on a deserialized
   /// copy.
   /// </summary>
   [NonSerialized] Microsoft.Office.Interop.Word.Document xDocu_mega;
   /// <summary>
   /// land_mega is stored in the base class, so it is cast back to VLand here.
   /// </summary>
   VLand kland_mega{get{ return (VLand)land_mega;}}

   public VMegazi( VLand _land, Microsoft.Office.Interop.Word.Document _xDoc) : base( _land)
   {
	xDocu_mega= _xDoc;
   } //end of constructor
   
   public void cook_megazi( VMegazi _mCrit)
   {
     cook0_megazi( _mCrit);
     bool kbLea= tat.kbLeaders;

     if( _mCrit == null)
     {
	  // With no criterion, each sentence goes to the first part that claims it. The first sentence
	  // longer than 30 characters starts paragMain. After that, sentences starting before document
	  // offset 11 are skipped.
	  foreach( VPaul ki  in raSentence)
	  {
	       Microsoft.Office.Interop.Word.Range krange= ki.range_paul;
	       int n1= krange.Start;
	       int n2= krange.End;
	       int nLe= ki.s_paul.Length;
	       
	       if( paragMain == null)
	       {
		    if( nLe > 30)
		    {
			paragMain= new ZParagMain();

			paragMain.eat_zparag( ki, xDocu_mega, false);
			continue;
		    }
		    
	       } //end ( paragMain== null)
	       else
	       {
		    if( n1 < 11) continue;


		    // While paragMain is still at step 0, a sentence shorter than 20 characters closes it
		    // through eat9 or eatLeader9 and then falls through to the title checks. A longer
		    // sentence is added to the paragraph.
		    if( paragMain.nStep_zparag== 0)
		    {

			if( nLe < 20)
			{
			    if( kbLea)
				paragMain.eatLeader9_zparag();
	       
			    else
				paragMain.eat9_zparag();
			} else { paragMain.eat_zparag( ki, xDocu_mega, false);  continue;}
		    }
	       
		    // The first sentence longer than 4 characters becomes the title head. Later sentences
		    // go to eat2_zparaTitle while its step is below 3, and a claimed sentence goes no
		    // further.
		    if( zparagTitl.paulHead == null)
		    {
			if( nLe > 4)
			{
			    if( kbLea) zparagTitl.eatLea_zparaTitle( ki);
		    
			    else zparagTitl.eat_zparaTitle( ki);
		    
			    continue;
			}
		    }
		    else if( zparagTitl.nStep_zparaTitie < 3)
			if( zparagTitl.eat2_zparaTitle( ki, kbLea))
			    continue;
	       }
	       
	       // Sentences shorter than 5 characters are never searched. If one contains "표", it
	       // becomes a caption: "1" picks caption0 and "2" picks caption1; otherwise caption0 is
	       // filled first, then caption1. For example, "표 2" sets pauCaption1.
	       if( nLe < 5)
	       {
		    if( ki.s_paul.Contains( "표"))
		    {
			if( ki.s_paul.Contains( "1"))
			    pauCaption0= ki;

			else if( ki.s_paul.Contains( "2"))
			    pauCaption1= ki;
			
			else if( pauCaption0 == null)
			    pauCaption0= ki;

			else pauCaption1= ki;
		    }
		    continue;
	       }
	       
	       if( ki.s_paul.EndsWith("\u0007")) continue;
		    
	         eatSearch( ki.scri_paul);

	  } //end foreach( VPaul ki  in kSentence)
     } //end ( _mCrit== null)
     
     else
     {
	  // With a criterion, each part is rebuilt from the criterion's parts. Captions map to the
	  // matching paul through gmSpouse_paul, which yields null when there is no spouse.
	  if( _mCrit.paragMain != null)
	  {
	       paragMain= new ZParagMain();
	       paragMain.eatTude_zpagra( _mCrit.paragMain, xDocu_mega);
	       
	       if( tat.kbLeaders)
		    paragMain.eatLeader9_zparag();
	       
	       else paragMain. eat9_zparag();
	  };
	  zparagTitl.eatTude_zparaTitle( _mCrit.zparagTitl);
	  
	  if( _mCrit.pauCaption0 != null) pauCaption0= _mCrit.pauCaption0.gmSpouse_paul();
	  
	  if( _mCrit.pauCaption1 != null) pauCaption1= _mCrit.pauCaption1.gmSpouse_paul();
	  zsearch1.eatTud_search( _mCrit.zsearch1);
     	zsearch2.eatTud_search( _mCrit.zsearch2);
     } //end ( _mCrit!= null)
     
     // The leader mode picks which node layout gets the scores. Only the non-leader path ends with
     // rin_land.
     if( tat.kbLeaders)
     {
	zparagTitl.rinLea_zparaTitle();
	rinLeader_megazi( _mCrit);
     }
     else
     {
        zparagTitl.rin_zparaTitle();
	rin_megazi( _mCrit);
     }

     if( !tat.kbLeaders) kland_mega.rin_land();
   } //end of method cook_megazi

   void rin_megazi( VMegazi _mRit)
   {
     // This registers the search nodes under 3 for the non-leader layout. Titles, URL presence and
     // the picture flags each become a value, "Ok" or the found text.
     VLand.bob.ggDivi( 3, "정보검색과 답안 작성하기");
	 VLand.bob.ggDivi( 3, 0, "검색 URL 입력 및 화면 캡처");
	 VLand.bob.ggDivi( 3, 0, 1, "문자열 입력");

	 TDivi kMent1= VLand.bob.ggDivi( 3, 0, 1, 0, "(정보검색1)");
	kMent1.knQuota= 2;
	kMent1.nScript= 1;
	 if(zsearch1 != null)  kMent1.ko_divi= zsearch1.sTitile_search;
	
	kMent1= VLand.bob.ggDivi( 3, 0, 1, 1, "(정보검색2)");
	kMent1.knQuota= 2;
	kMent1.nScript= 1;
	 if(zsearch2 != null)  kMent1.ko_divi= zsearch2.sTitile_search;
	
	 VLand.bob.ggDivi( 3, 0, 2, "주소(URL) 입력").knQuota= 2;
	 kMent1= VLand.bob.ggDivi( 3, 0, 2, 0, "검색1");

	 if( zsearch1 != null)
		 {
		    if( zsearch1.sUrl_search != null)
			kMent1.ko_divi= "Ok";
		}
	 else
	 {
	    // If there is no first search entry, a picture counted for search 1 is moved to search 2.
	    // For example, flags (true, false) become (false, true), so only the second capture node
	    // gets "Ok".
	    if( kland_mega.bPictuSearch1)
	    {
		kland_mega.bPictuSearch1= false;
		
		kland_mega.bPictuSearch2= true;
	    }
	 }

	 kMent1= VLand.bob.ggDivi( 3, 0, 2, 1, "검색2");
	 if( zsearch2 != null)
		 if( zsearch2.sUrl_search != null)
		 kMent1.ko_divi= "Ok";
	 
	 VLand.bob.ggDivi( 3, 0, 3, "답안 화면 캡쳐").knQuota= 2;
	 kMent1= VLand.bob.ggDivi( 3, 0, 3, 0, "검색1");
	 if( kland_mega.bPictuSearch1) kMent1.ko_divi= "Ok";
	 kMent1= VLand.bob.ggDivi( 3, 0, 3, 1, "검색2");
	 
	 if( kland_mega.bPictuSearch2) kMent1.ko_divi= "Ok";
	 
	 // Nodes marked urlGourd are collected into kArray and passed to vFecundate1 only when
	 // kb_eatStud_root is set.
	 TDivi kMent2= VLand.bob.ggDivi( 3, 1, "내용 검색1");
	 kMent2.x9Abno= TDivi.xe9Abnor.urlGourd;
	 ArrayList kArray= new ArrayList();
	 kArray.Add( kMent2);
	 
	 kMent1= VLand.bob.ggDivi( 3, 1, 0, "답");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 kMent1.knQuota= 5;
	 if( zsearch1 != null)
		 kMent1.ko_divi= zsearch1.sAnswer_search;
	 kMent1= VLand.bob.ggDivi( 3, 1, 1, "URL");
	 kMent1.knQuota= 5;
	 // setAnswer gets the URL together with the answer text.
	 if( zsearch1 != null)
		 kMent1.setAnswer( zsearch1.sUrl_search, zsearch1.sAnswer_search);
	 kMent1= VLand.bob.ggDivi( 3, 1, 2, "이미지 삽입");
	 kMent1.knQuota= 5;
	 kMent1.ko_divi= null; // 없음이 답
	 
	 kMent2= VLand.bob.ggDivi( 3, 2, "내용 검색2");
	 kMent2.x9Abno= TDivi.xe9Abnor.urlGourd;
	 kArray.Add( kMent2);
	 kMent1= VLand.bob.ggDivi( 3, 2, 0, "답");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 kMent1.knQuota= 5;
	 if( zsearch2 != null)
		 kMent1.ko_divi= zsearch2.sAnswer_search;
	 kMent1= VLand.bob.ggDivi( 3, 2, 1, "URL");
	 kMent1.knQuota= 5;
	 if( zsearch2 != null)
		 kMent1.setAnswer( zsearch2.sUrl_search, zsearch2.sAnswer_search);
	 kMent1= VLand.bob.ggDivi( 3, 2, 2, "이미지 삽입");
	 kMent1.knQuota= 5;
	 kMent1.ko_divi= null; // 없음이 답
	 
	 if( VLand.bob.kb_eatStud_root)
		TDivi.vFecundate1( kArray);
   } //end of method rin_megazi
   
   void rinLeader_megazi( VMegazi _mRit)
   {
     // The leader layout puts title, address and image checks under 3,3, with a quota of 2 and 8.
     // The content answers go under 0,0 and 0,1, weighted 30 for the answer and 15 each for URL
     // and image.
     VLand.bob.ggDivi( 3, 3, 0, "문자열 입력").knQuota= 2;
	 TDivi kMent1= VLand.bob.ggDivi( 3, 3, 0, 0, "(정보검색1)");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 if( zsearch1 != null) kMent1.ko_divi= zsearch1.sTitile_search;
	 
	 kMent1= VLand.bob.ggDivi( 3, 3, 0, 1, "(정보검색2)");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 if( zsearch2 != null) kMent1.ko_divi= zsearch2.sTitile_search;
	 
	 VLand.bob.ggDivi( 3, 3, 1, "주소입력, 이미지 삽입").knQuota= 8;
	 kMent1= VLand.bob.ggDivi( 3, 3, 1, 0, "주소입력-검색1");
	 if( zsearch1 != null && zsearch1.sUrl_search != null) kMent1.ko_divi= "Ok";
	 kMent1= VLand.bob.ggDivi( 3, 3, 1, 1, "주소입력-검색2");
	if( zsearch2 != null && zsearch2.sUrl_search != null) kMent1.ko_divi= "Ok";
	 kMent1= VLand.bob.ggDivi( 3, 3, 1, 2, "이미지 삽입-검색1");
	if( kland_mega.bPictuSearch1) kMent1.ko_divi= "Ok";
	 kMent1= VLand.bob.ggDivi( 3, 3, 1, 3, "이미지 삽입-검색2");

	if( kland_mega.bPictuSearch2) kMent1.ko_divi= "Ok";
	 
	TDivi kMent2;
	ArrayList kArray= new ArrayList();
	kMent2= VLand.bob.ggDivi( 0, 0, "정보검색1");
	kMent2.x9Abno= TDivi.xe9Abnor.urlGourd;
	kArray.Add( kMent2);
	kMent1= VLand.bob.ggDivi( 0, 0, 0, "답");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 kMent1.knQuota= 30;
	 if( zsearch1 != null)
		 kMent1.ko_divi= zsearch1.sAnswer_search;
	 kMent1= VLand.bob.ggDivi( 0, 0, 1, "URL");
	 kMent1.knQuota= 15;
	 if( zsearch1 != null)
		 kMent1.setAnswer( zsearch1.sUrl_search, zsearch1.sAnswer_search);
	 kMent1= VLand.bob.ggDivi( 0, 0, 2, "이미지 삽입");
	 kMent1.knQuota= 15;
	 kMent1.ko_divi= null; // 없음이 답
	 
	 kMent2= VLand.bob.ggDivi( 0, 1, "정보검색2");
	 kMent2.x9Abno= TDivi.xe9Abnor.urlGourd;
	 kArray.Add( kMent2);
	 kMent1= VLand.bob.ggDivi( 0, 1, 0, "답");
	 kMent1.eAbnor= TDivi.eAbnorma.text;
	 kMent1.knQuota= 30;
	 if( zsearch2 != null)
		 kMent1.ko_divi= zsearch2.sAnswer_search;
	 kMent1= VLand.bob.ggDivi( 0, 1, 1, "URL");
	 kMent1.knQuota= 15;
	 if( zsearch2 != null)
		 kMent1.setAnswer( zsearch2.sUrl_search, zsearch2.sAnswer_search);
	 
	 kMent1= VLand.bob.ggDivi( 0, 1, 2, "이미지 삽입");
	 kMent1.knQuota= 15; 
	 kMent1.ko_divi= null; // 없음이 답
	 
	// This uses the same urlGourd collection and gate as rin_megazi.
	if( VLand.bob.kb_eatStud_root)
		    TDivi.vFecundate1( kArray);
   } //end of method rinLeader_megazi
   
} //end of class
} //end of namespace
