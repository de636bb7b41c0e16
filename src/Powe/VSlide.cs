/*
 * Reads one PowerPoint slide through the Office interop and writes what it finds (text, fonts,
 * sizes, pictures, tables, shape flips, actions, animations, transitions) into TDivi nodes that
 * WELTERIX.VLand.bob hands out for numeric paths and labels. eatRome_slide takes the slide's
 * zero-based position, writes the slide heading and layout under first index 1, and then calls the
 * matching eatInde0 to eatInde4. eatLeader_slide does the same under first index 2 with a
 * VLandLeader and handles positions 0 to 3 inline. Both paths share the kb_Firm_slide flag, which
 * several readers set when certain content is present. Most shape loops sit in an empty catch, so
 * an interop exception ends that loop and the method goes on with the steps after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
namespace WELTERIX.Powe
{
   /// <summary>
   /// Only the slide's position and a 16-bit flag set are held as state; every other result goes
   /// straight into the TDivi tree, so calling a reader twice rewrites the same nodes.
   /// </summary>
   [Serializable]
   public class VSlide
   {
      #region Field
      /// <summary>
      /// Zero-based slide position, set by eatRome_slide from SlideIndex - 1; eatLeader_slide does
      /// not set it.
      /// </summary>
      public int nInde_slide;
      /// <summary>
      /// Stored in bit 0 of egg_slide. eatInde0 sets it when a hyperlink address exists, eatInde1
      /// for a picture, eatInde2 when it captures a table, eatInde3 for more than three figures and
      /// eatInde4 when an action trigger is found; nothing here sets it back to false.
      /// </summary>
      public bool kb_Firm_slide{get{return egg_slide[0];} set{egg_slide[0]=value;}}
      /// <summary>
      /// Sixteen bits that start out false; in this class only bit 0 is read or written.
      /// </summary>
      private BitArray egg_slide=new BitArray(16);
      #endregion
      #region Constructor
      public VSlide(){}
      #endregion
      #region Method
      /// <summary>
      /// Fills the title entry for a group-1 slide: node (1,_nSlide,1) is created first so it
      /// exists even when the slide has no title, and the text and font are added only when the
      /// title placeholder exists and VTextRome reads it successfully. eatInde1, eatInde2 and
      /// eatInde4 call it with their own slide numbers.
      /// </summary>
      public void eatTitleRome_Slide(_Slide _sl,int _nSlide)
      {
         TDivi b;TDivi a=WELTERIX.VLand.bob.ggDivi(1,_nSlide,1,"제목 입력");
         if(_sl.Shapes.HasTitle==MsoTriState.msoTrue)
         {
            Microsoft.Office.Interop.PowerPoint.Shape sha=_sl.Shapes.Title;
            VTextRome tex=new VTextRome();
            if(tex.eat_textRome(sha))
            {
               // The text goes into the explicit child at index 0, and the font is added under a
               // through prow rather than by a numbered path.
               b=WELTERIX.VLand.bob.ggDivi(1,_nSlide,1,0,"제목 입력");
               b.eAbnor=TDivi.eAbnorma.text;b.knQuota=1;b.nScript=1;b.ko_divi=tex.sText;
               b=a.prow("글꼴");b.knQuota=2;b.ko_divi=tex.sFont;
            }
         }
      }
      /// <summary>
      /// Group-2 counterpart of eatTitleRome_Slide: the same reading steps, but both entries get
      /// knQuota 4 and the font is put at the explicit child index 1 instead of through prow.
      /// </summary>
      public void eatTitleLeader(_Slide _sl,int _nSlide)
      {
         TDivi a=WELTERIX.VLand.bob.ggDivi(2,_nSlide,1,"제목 입력");
         if(_sl.Shapes.HasTitle==MsoTriState.msoTrue)
         {
            Microsoft.Office.Interop.PowerPoint.Shape sha=_sl.Shapes.Title;
            VTextRome tex=new VTextRome();
            if(tex.eat_textRome(sha))
            {
               TDivi b=WELTERIX.VLand.bob.ggDivi(2,_nSlide,1,0,"제목 입력");
               b.eAbnor=TDivi.eAbnorma.text;
               b.knQuota=4;b.nScript=1;
               b.ko_divi=tex.sText;
               b=WELTERIX.VLand.bob.ggDivi(2,_nSlide,1,1,"글자체");
               b.knQuota=4;b.ko_divi=tex.sFont;
            }
         }
      }
      /// <summary>
      /// Dispatches by slide number like eatRome_slide, but without writing the heading, layout or
      /// transition; any number outside 0 to 4 does nothing.
      /// </summary>
      public void eatInde(int _nInde,_Slide _sl,VLand _land)
      {
         if(_nInde==0)eatInde0(_sl,_land);
         else if(_nInde==1)eatInde1(_sl,_land);
         else if(_nInde==2)eatInde2(_sl,_land);
         else if(_nInde==3)eatInde3(_sl,_land);
         else if(_nInde==4)eatInde4(_sl,_land);
      }
      /// <summary>
      /// Reads the first slide of group 1: a hyperlink, a WordArt title and the text that carries
      /// the link. The hyperlink is read before the shapes because its display text decides which
      /// text shape counts as the link text.
      /// </summary>
      public void eatInde0(_Slide _sl,VLand _land)
      {
         TDivi a;TDivi temp=null;
         VHyperlink hyper=new VHyperlink();
         hyper.eat_hyper(_sl.Hyperlinks);
         // When there is no address the VHyperlink is dropped, which switches the text match below
         // to the literal marker text.
         if(hyper.sAddress_hyper!=null)kb_Firm_slide=true;
         else hyper=null;
         // Parent node for the WordArt entries; the children added through prow in the loop hang
         // under it.
         TDivi d=WELTERIX.VLand.bob.ggDivi(1,0,1,"제목입력(워드아트)");
         try
         {
            foreach(Shape sha in _sl.Shapes)
            {
               // For each shape, when tat.candiEsti exists, two entries are appended to its list:
               // the z-order position as a string and then the Left value.
               if(tat.candiEsti!=null)
               {
                  tat.candiEsti.avatar.uarCheat.Add(sha.ZOrderPosition.ToString());
                  tat.candiEsti.avatar.uarCheat.Add(sha.Left);
               }
               // The WordArt branch takes precedence; a shape that passes Qa.gbWordArt is never
               // tested as link text.
               if(Qa.gbWordArt(sha))
               {
                  a=d.prow("내용입력");a.knQuota=3;
                  a.nScript=1;a.ko_divi=sha.TextEffect.Text;
                  temp=d.prow("글꼴");temp.knQuota=7;
                  a=temp.prow("갤러리 지정");
                  // Reading PresetShape can throw for some shapes; the catch stores null so the
                  // remaining font entries are still filled.
                  try{a.ko_divi=sha.TextEffect.PresetShape;}catch{a.ko_divi=null;}
                  a=temp.prow("글자체");a.ko_divi=sha.TextEffect.FontName;
                  a=temp.prow("글자크기");a.eAbnor=TDivi.eAbnorma.fontSize;
                  a.ko_divi=sha.TextEffect.FontSize;
                  a=d.prow("워드아트 크기");a.knQuota=5;
                  // Width and height each pass through tatf.gnMeter, and the two results are
                  // combined by tatf.gsSizeTetragon into one value.
                  a.ko_divi=tatf.gsSizeTetragon(tatf.gnMeter(sha.Width),
                     tatf.gnMeter(sha.Height));
               }
               else if(sha.HasTextFrame==MsoTriState.msoTrue&&sha.TextFrame.HasText==MsoTriState.msoTrue)
               {
                  string text=null;
                  // With a hyperlink, only shapes whose text contains its display text are kept;
                  // without one, only shapes whose text contains the literal marker are kept, and
                  // then the whole text is used.
                  if(hyper!=null)
                  {
                     text=hyper.sDisplay_hyper;
                     if(!sha.TextFrame.TextRange.Text.Contains(text))continue;
                  }
                  else if(!sha.TextFrame.TextRange.Text.Contains("하이퍼링크")) continue;
                  else text=sha.TextFrame.TextRange.Text;
                  a=WELTERIX.VLand.bob.ggDivi(1,0,2,"하이퍼링크 내용입력");
                  a.knQuota=2;a.nScript=1;
                  // The text is stored only for placeholder shapes, while the font entries below
                  // are written for any matching shape; later matches overwrite earlier ones, so
                  // the last match wins.
                  if(sha.Type==MsoShapeType.msoPlaceholder) a.ko_divi=text;
                  temp=WELTERIX.VLand.bob.ggDivi(1,0,4,"글자 서식");temp.knQuota=2;
                  a=WELTERIX.VLand.bob.ggDivi(1,0,4,0,"글자체");a.ko_divi=Qa.gsFontName(sha.TextFrame.TextRange);
                  a=WELTERIX.VLand.bob.ggDivi(1,0,4,1,"글자크기");a.ko_divi=Qa.goFontSize(sha.TextFrame.TextRange);
               }
            }
         }
         catch{}
         // Written after the loop, so the link node exists even if the loop ended early; its value
         // stays unset when no address was found.
         a=WELTERIX.VLand.bob.ggDivi(1,0,3,"하이퍼링크 지정");
         a.eAbnor=TDivi.eAbnorma.wwwUrl;
         a.knQuota=3;
         if(hyper!=null)a.ko_divi=hyper.sAddress_hyper;
      }
      /// <summary>
      /// Reads the second slide of group 1. Animation entries go into one CArray in a fixed order,
      /// title first and then text and picture shapes in the slide's shape order, and the array is
      /// stored under group 2 at the end.
      /// </summary>
      public void eatInde1(_Slide _sl,VLand _land)
      {
         TDivi a=null;
         CArray carr=new CArray();
         carr.kb_proliferate=true;carr.kb_tRule=true;
         eatTitleRome_Slide(_sl,1);
         // The title animation is added only when eat_anima reports success, so a slide without
         // usable title animation contributes nothing for it.
         if(_sl.Shapes.HasTitle==MsoTriState.msoTrue)
         {
            ZAnimation anima=new ZAnimation();
            anima.eat_anima(_sl.Shapes.Title.AnimationSettings);
            if(!anima.kb_failEat)
            {
               anima.sShape_anima="제목";
               carr.yAdd_carray(anima);
            }
         }
         try
         {
            foreach(Shape sha in _sl.Shapes)
            {
               if(tat.candiEsti!=null)
               {
                  tat.candiEsti.avatar.uarCheat.Add(sha.ZOrderPosition.ToString());
                  tat.candiEsti.avatar.uarCheat.Add(sha.Left);
               }
               // Only the "masterText" and "pictu" kinds returned by Qa.gsKindShape are handled;
               // every other shape is passed over.
               string sKind=Qa.gsKindShape(sha);
               if(sKind=="masterText")
               {
                  VTextBullet bul=new VTextBullet();
                  // drin_textBul runs only after eat_textBul succeeds, and the body animation is
                  // added under the same success test as the title's.
                  if(bul.eat_textBul(sha))
                  {
                     bul.drin_textBul();
                     ZAnimation anima1=new ZAnimation();
                     anima1.eat_anima(sha.AnimationSettings);
                     if(!anima1.kb_failEat)
                     {
                        anima1.sShape_anima="본문";
                        carr.yAdd_carray(anima1);
                     }
                  }
               }
               else if(sKind=="pictu")
               {
                  // Every picture writes the same (1,1,5) nodes, so with several pictures the last
                  // one's position and size remain.
                  kb_Firm_slide=true;
                  WELTERIX.VLand.bob.ggDivi(1,1,5,"이미지 삽입(그림/클립아트삽입)");
                  a=WELTERIX.VLand.bob.ggDivi(1,1,5,0,"이미지 삽입");a.knQuota=14;a.ko_divi="Ok";
                  a=WELTERIX.VLand.bob.ggDivi(1,1,5,1,"위치");a.knQuota=8;
                  // The threshold is compared with Left as PowerPoint reports it: Left 300 gives
                  // "오른쪽", while Left 250 or less gives "왼쪽".
                  if(sha.Left>250)a.ko_divi="오른쪽";
                  else a.ko_divi="왼쪽";
                  WELTERIX.VLand.bob.ggDivi(1,1,5,2,"크기").knQuota=8;
                  a=WELTERIX.VLand.bob.ggDivi(1,1,5,2,0,"가로");
                  a.ko_divi=tatf.gnMeter(sha.Width);
                  a=WELTERIX.VLand.bob.ggDivi(1,1,5,2,1,"세로");
                  a.ko_divi=tatf.gnMeter(sha.Height);
                  ZAnimation anima1= new ZAnimation();
                  anima1.eat_anima(sha.AnimationSettings);
                  if(!anima1.kb_failEat)
                  {
                     anima1.sShape_anima="그림";
                     carr.yAdd_carray(anima1);
                  }
               }
            }
         }
         catch{}
         // The CArray is stored even when it is empty, for example when the loop failed before any
         // animation was read.
         a=WELTERIX.VLand.bob.ggDivi(2,1,"애니메이션 지정");
         a=a.prow("애니메이션 지정(슬라이드2)");a.knQuota=5;
         a.ko_divi=carr;
      }
      /// <summary>
      /// Reads the third slide of group 1: the title, and then the first table found becomes
      /// _land.tablePowe.
      /// </summary>
      public void eatInde2(_Slide _sl,VLand _land)
      {
         eatTitleRome_Slide(_sl,2);
         try
         {
            foreach(Shape sha in _sl.Shapes)
            {
               if(tat.candiEsti!=null)
               {
                  tat.candiEsti.avatar.uarCheat.Add(sha.ZOrderPosition.ToString());
                  tat.candiEsti.avatar.uarCheat.Add(sha.Left);
               }
               // HasTable can throw for some shapes; the inner catch skips just that shape instead
               // of ending the whole loop.
               try
               {
                  if(sha.HasTable!=MsoTriState.msoTrue) continue;
               }
               catch{continue;}
               // Only the first table is read; once tablePowe is set, any later table on the
               // slide, or on any later call with the same VLand, is ignored.
               if(_land.tablePowe==null)
               {
                  kb_Firm_slide=true;
                  _land.tablePowe=new VTable();
                  _land.tablePowe.eatRome_table(sha.Table,_land);
               }
            }
         }
         catch{}
      }
      /// <summary>
      /// Reads the fourth slide of group 1: it gathers every non-placeholder shape, opening groups
      /// into their items, counts lines, decides whether everything was grouped, and then hands the
      /// list either to ZJail or to the VLand's Fuddle. After that it writes the arrangement, group
      /// and background nodes and a group-2 animation node.
      /// </summary>
      public void eatInde3(_Slide _sl,VLand _land)
      {
         // kRooc_Root may be null; the line-count test below then falls back to _land itself.
         VLand o = (VLand)_land.kRooc_Root;
         TDivi temp = null;
         int nInde = 3;
         TDivi a= WELTERIX.VLand.bob.Gdivi(1, nInde);
         ArrayList al1 = new ArrayList();
         // Starts as "Ok" and is cleared by any top-level shape that is neither a group nor a
         // line, so a slide with one group and a loose line keeps "Ok" while a loose rectangle
         // clears it.
         _land.group_land.s_gourp = "Ok";
         try
         {
            foreach (Shape sha in _sl.Shapes)
            {
               if (sha.Type == MsoShapeType.msoPlaceholder) continue;
               if (tat.candiEsti != null)
               {
                  UArray uar_cheat = tat.candiEsti.avatar.uarCheat;
                  uar_cheat.Add(sha.ZOrderPosition.ToString()); 
                  tat.candiEsti.avatar.uarCheat.Add(sha.Left);
               }
               if (sha.Type == MsoShapeType.msoGroup)
               {
                  // Every item of a group is added to al1, lines included, and lines inside groups
                  // also raise the line count.
                  _land.group_land.eat_group(sha);
                  IEnumerator ie = sha.GroupItems.GetEnumerator();
                  while (ie.MoveNext())
                  {
                     Shape sha1 = ie.Current as Shape;
                     if (sha1.Type == MsoShapeType.msoLine) _land.nCounLine_land++;
                     al1.Add(sha1);
                  }
               }
               else
               {
                  // Both branches add the shape, so al1 ends up with all non-placeholder shapes;
                  // they differ only in the line count and in clearing s_gourp.
                  if (sha.Type == MsoShapeType.msoLine)
                  {
                     _land.nCounLine_land++;
                     al1.Add(sha);
                  }
                  else
                  {
                     _land.group_land.s_gourp = "";
                     al1.Add(sha);
                  }
               }
            }
         }
         catch { }
         // In the jail path the Fuddle is left alone and sArrange is not touched here, so the "배열"
         // node gets whatever value _land.sArrange already had.
         if(tat.xMutant == xeMutant.jail) 
         {
            ZJail jail= new ZJail();
            jail.eat_jail(al1, _land); 
         }
         else
         {
            bool b = false;
            // nCounLine_land is only incremented here, never reset, so the root's running total is
            // used when there is one: a total of 4 lines gives true and 3 gives false.
            if (o == null) b = _land.nCounLine_land > 3;
            else b= o.nCounLine_land > 3;
            Fuddle fuddle = _land.zrome0;
            fuddle.arShape_vrome = al1;
            fuddle.nCounFigure = al1.Count;
            fuddle.bLine_rome = b;
            // For example, 4 collected shapes set the slide flag, while 0 shapes leave sArrange
            // unchanged.
            if(fuddle.nCounFigure>3)kb_Firm_slide=true;
            if (fuddle.nCounFigure > 0) _land.sArrange = "Ok";
            // Solution users go through drink_rome; any other user runs drinkLurid, sets the exult
            // name and then calls sporeProm with the same parent node.
            if (tat.xUser == xeUser.solution) fuddle.drink_rome(a);
            else
            {
               fuddle.drinkLurid(); fuddle.exult.name = "3";
               fuddle.sporeProm(a, 42);
            }
         }
         temp= a.prow("배열");temp.knQuota=5;
         temp.ko_divi=_land.sArrange;
         temp= a.prow("그룹");temp.knQuota=5;_land.group_land.drink_group(temp);
         temp= a.prow("배경색");temp.knQuota=10;
         // The two children of the background node are created by index through ggmDaug: 0 holds
         // the master-graphics setting and 1 holds the background fill.
         a = temp.ggmDaug(0,"바탕 그래픽 생략");
         string text = "생략 안함";
         if (_sl.DisplayMasterShapes != MsoTriState.msoTrue) text = "생략";
         a.ko_divi = text;
         a = temp.ggmDaug(1, "기본 설정 색");
         a.ko_divi = Qa.gcaFill(_sl.Background.Fill);
         // This node lives under group 2; its effect comes from the group's animation as eat_group
         // left it, and it is marked with kb_Man_divi.
         a = WELTERIX.VLand.bob.ggDivi(2, 1, 1, "애니메이션 지정(슬라이드4)");
         a.knQuota = 5;
         TDivi b1 = a.prow("효과");
         b1.kb_Man_divi = true; b1.ko_divi = _land.group_land.animation_group.sEntryEffect;
         a.prow("그룹").ko_divi = _land.group_land.s_gourp;
      }
      /// <summary>
      /// Reads the fifth slide of group 1: it finds the first group or AutoShape that is not a
      /// title placeholder, records flips, shape data and action settings for the shapes it
      /// collected, and ends with the hidden flag.
      /// </summary>
      public void eatInde4(_Slide _sl,VLand _land)
      {
         // Falls back to _land when there is no root, so the group flag tested below is always
         // read from a non-null VLand.
         VLand o =(VLand) _land.kRooc_Root;
         if (o == null) o = _land;
         int nInde = 4;
         TDivi tdivi = WELTERIX.VLand.bob.Gdivi(1,nInde);
         eatTitleRome_Slide(_sl,nInde);
         ArrayList aShape_land = new ArrayList();
         try
         {
            foreach(Shape sha in _sl.Shapes)
            {
               if(Qa.gbPlaceholderTitle(sha)) continue;
               MsoShapeType type=sha.Type;
               // The search stops at the first group or AutoShape. A group contributes only its
               // AutoShape items, a lone AutoShape contributes itself, and shapes of other types
               // before it are skipped.
               if(type==MsoShapeType.msoGroup)
               {
                  _land.kb_slide5Group = true;
                  IEnumerator ie= sha.GroupItems.GetEnumerator();
                  while(ie.MoveNext())
                  {
                     Shape sh1 = ie.Current as Shape;
                     if(sh1.Type==MsoShapeType.msoAutoShape) aShape_land.Add(sh1);
                  }
                  break;
               }
               else if(type==MsoShapeType.msoAutoShape)
               {
                  aShape_land.Add(sha);
                  break;
               }
            }
         }
         catch{}
         // Both CArrays are created with true and have kb_sort_carr set, and each collected shape
         // adds one flip value to each array before anything else happens.
         CArray aHoriz = new CArray(true);
         CArray aVer = new CArray(true);
         aHoriz.kb_sort_carr = true;
         aVer.kb_sort_carr = true;
         int nTime=0;
         foreach (Shape sha in aShape_land)
         {
            aHoriz.yAdd_carray(sha.HorizontalFlip);
            aVer.yAdd_carray(sha.VerticalFlip);
            // When the root's group flag is set, only the first shape gets the "도형 삽입" details; at
            // the second shape the flips of both shapes are stored in the symmetry node and the
            // loop ends. For example, a group of three AutoShapes gives details for shape 1 and
            // flips for shapes 1 and 2.
            if (o.kb_slide5Group && nTime > 0)
            {
               TDivi temp = tdivi.prow("그룹/도형복사/대칭");
               temp.knQuota = 4;
               temp.prow("좌우대칭").ko_divi = aHoriz;
               temp.prow("상하대칭").ko_divi = aVer;
               temp.prow("그룹").ko_divi = _land.kb_slide5Group;
               break;
            }
            TDivi b = tdivi.prow("도형 삽입");
            b.knQuota = 6;
            b.prow("도형").ko_divi=Qa.gsTypeShape(sha);
            b.prow("크기").ko_divi=tatf.gsSizeTetragon(tatf.gnMeter(sha.Width), 
               tatf.gnMeter(sha.Height));
            // Depth and perspective are recorded when 3-D is visible; otherwise the line weight is
            // recorded only if the line is visible.
            if (sha.ThreeD.Visible == MsoTriState.msoTrue)
            {
               b.prow("3차원 깊이").ko_divi = sha.ThreeD.Depth;
               b.prow("원근감").ko_divi = sha.ThreeD.Perspective;
            }
            else if (sha.Line.Visible == MsoTriState.msoTrue)
            {
               TDivi c= b.prow("선 굵기"); c.knQuota = 2;
               c.ko_divi = sha.Line.Weight;
            }
            string text = null;
            string action=null;
            try
            {
               // The mouse-over setting is checked first. If it has no action, the click setting
               // is read, and the trigger text is set only when the click setting has an action.
               // The action string always comes from the setting read last.
               ActionSetting astMousee = sha.ActionSettings[PpMouseActivation.ppMouseOver];
               if (astMousee.Action == PpActionType.ppActionNone)
               {
                  astMousee = sha.ActionSettings[PpMouseActivation.ppMouseClick];
                  if (astMousee.Action != PpActionType.ppActionNone)
                  text = "마우스 클릭 할때";
               }
               else text = "마우스가 위에 있을때";
               if (astMousee != null)
               {
                  // yTrimStrin takes the string by reference, so action holds the trimmed result
                  // afterwards.
                  action = Qa.gsActionSetting(astMousee); tatf.yTrimStrin(ref action, true);
               }
            }
            catch { }
            // A trigger found by either mouse setting is enough to set the slide flag.
            if (text != null) kb_Firm_slide = true;
            // The quota is 10 by default and 6 when the root's group flag is set.
            short knQuota = 10;
            if (o.kb_slide5Group) knQuota = 6;
            TDivi c1= b.prow("프로그램 실행설정");
            c1.knQuota = knQuota;
            c1.ggmDaug(0,"언제").ko_divi = text; c1.ggmDaug(1,"설정").ko_divi = action;
            nTime++;
         }
         // Written after the loop, so it is present even when no shape was collected.
         TDivi d = tdivi.prow("숨기기");d.knQuota = 3;
         d.ko_divi=_sl.SlideShowTransition.Hidden;
      }
      #endregion
      #region Method(Leader)
      /// <summary>
      /// Entry point for a group-1 slide. SlideIndex 3 gives nOrder 2, the heading text "슬라이드3
      /// ...", and a call to eatInde2.
      /// </summary>
      public void eatRome_slide(_Slide _sl, VLand _land)
      {
         int nOrder = _sl.SlideIndex - 1;
         nInde_slide = nOrder;
         // {0:D} writes the integer in plain decimal, so position 0 appears as 1.
         string text = string.Format("슬라이드{0:D} 작성 및 기능설정", nOrder + 1);
         WELTERIX.VLand.bob.ggDivi(1,nOrder,text);
         TDivi tdivi= WELTERIX.VLand.bob.ggDivi(1,nOrder,0,"슬라이드 레이아웃 지정");
         tdivi.knQuota=5;
         tdivi.ko_divi=_sl.Layout;
         // Slides past the fifth get only the heading and the layout.
         if (nOrder == 0) eatInde0(_sl, _land); 
         else if (nOrder == 1) eatInde1(_sl, _land);
         else if (nOrder == 2) eatInde2(_sl, _land); 
         else if (nOrder == 3) eatInde3(_sl, _land); 
         else if (nOrder == 4) eatInde4(_sl, _land);
         // The transition goes into the shared _land.wTransition only for the five handled slides.
         if(nOrder>=0&&nOrder<=4)_land.wTransition.eat_wslideShowTransition(_sl.SlideShowTransition);
      }
      /// <summary>
      /// Entry point for a group-2 slide. Positions 0 to 3 each have their own branch, and any
      /// other position gets only the heading and the layout, which here has quota 6.
      /// </summary>
      public void eatLeader_slide(_Slide _sl, VLandLeader _land)
      {
         int nOrder = _sl.SlideIndex - 1;
         string text = string.Format("슬라이드 {0:D}", nOrder + 1);
         WELTERIX.VLand.bob.ggDivi(2,nOrder,text);
         TDivi tdivi= WELTERIX.VLand.bob.ggDivi(2, nOrder, 0, "슬라이드 레이아웃 지정");
         tdivi.knQuota=6;
         tdivi.ko_divi=_sl.Layout;
         // First slide: its hyperlinks, a WordArt title, the answer lines that feed two search
         // entries under group 0, font settings and the slide transition.
         if (nOrder == 0)
         {
            ZSearch search=new ZSearch();
            ZSearch search1=new ZSearch();
            Hashtable hash=new Hashtable();
            WELTERIX.VLand.bob.ggDivi(2,nOrder,3,"하이퍼링크 지정");
            int cou=0;
            foreach(Microsoft.Office.Interop.PowerPoint.Hyperlink hyp in _sl.Hyperlinks)
            {
               string text1=null;
               try
               {
                  // A link whose display text cannot be read is skipped without advancing cou, so
                  // the numbered children stay contiguous.
                  text1=hyp.TextToDisplay;
               }
               catch{continue;}
               string addr=hyp.Address;
               // Links with the same display text share one key, and the later address replaces
               // the earlier one.
               hash[text1]=addr;
               tdivi=WELTERIX.VLand.bob.Gdivi(2,nOrder,3,cou);tdivi.knQuota=6;
               // The child is marked "Ok" only for a non-empty address. The first address goes to
               // search and every later one to search1, so the last link wins there.
               if(addr!=null&&addr.Length>0)tdivi.ko_divi="Ok";
               if(cou==0)search.sUrl_search=addr;
               else search1.sUrl_search=addr;
               cou++;
            }
            WELTERIX.VLand.bob.ggDivi(2,nOrder,1,"제목입력(워드아트)");
            foreach(Shape sha in _sl.Shapes)
            {
               MsoShapeType mty=sha.Type;
               bool kb=false;
               // A shape counts as WordArt when it is a text effect, a placeholder whose name
               // starts with "WordArt", or a rectangle AutoShape; the length test keeps Substring
               // from throwing on short names.
               if(mty==MsoShapeType.msoTextEffect) kb=true;
               else if(mty==MsoShapeType.msoPlaceholder)
               {
                  string text2=sha.Name;
                  if(text2.Length>=7&&text2.Substring(0,7)=="WordArt")
                  kb=true;
               }
               else if(mty==MsoShapeType.msoAutoShape&&sha.AutoShapeType ==
                  MsoAutoShapeType.msoShapeRectangle) kb=true;
               if(kb)
               {
                  // Each qualifying shape rewrites the same four nodes, so the last WordArt shape
                  // on the slide is the one recorded.
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,1,0,"내용입력");
                  tdivi.knQuota=4;tdivi.nScript=1;tdivi.ko_divi=sha.TextEffect.Text;
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,1,1,"글자체");tdivi.knQuota=2;
                  tdivi.ko_divi=sha.TextEffect.FontName;
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,1,2,"글자크기");
                  tdivi.eAbnor=TDivi.eAbnorma.fontSize;tdivi.knQuota=2;
                  tdivi.ko_divi=sha.TextEffect.FontSize;
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,1,3,"워드아트 크기");
                  tdivi.knQuota=4;
                  tdivi.ko_divi=tatf.gsSizeTetragon(tatf.gnMeter(sha.Width),tatf.gnMeter(sha.Height));
               }
               else
               {
                  bool kb1=false;
                  // Answer text is taken from a placeholder whose AutoShape type is not-primitive
                  // or rectangle, or from any text box.
                  if(mty==MsoShapeType.msoPlaceholder)
                  {
                     if(sha.AutoShapeType==MsoAutoShapeType.msoShapeNotPrimitive)
                     kb1=true;
                     else if(sha.AutoShapeType==MsoAutoShapeType.msoShapeRectangle)
                     kb1=true;
                  }
                  else if(mty==MsoShapeType.msoTextBox) kb1=true;
                  if(kb1)
                  {
                     string text1=null;string text2=null;
                     if(sha.HasTextFrame==MsoTriState.msoTrue&&sha.TextFrame.HasText==MsoTriState.msoTrue)
                     {
                        string text3=sha.TextFrame.TextRange.Text;
                        // Text shorter than 4 characters is ignored. Otherwise the text is split
                        // on both '\n' and '\r', and empty or blank pieces are skipped, so
                        // "A\r\nB" gives children 0 "A" and 1 "B".
                        if(text3.Length>=4)
                        {
                           string [] aText=text3.Split(new char[]{'\n','\r'});
                           int cou1=0;
                           WELTERIX.VLand.bob.ggDivi(2,nOrder,2,"답안입력");
                           foreach(string text4 in aText)
                           {
                              string text5=text4.Trim();
                              if(text5.Length<1)continue;
                              tdivi=WELTERIX.VLand.bob.Gdivi(2,nOrder,2,cou1++);
                              tdivi.nScript=1;
                              tdivi.knQuota=4;
                              tdivi.ko_divi=text5;
                              // Only the first and second non-empty lines are kept; they feed
                              // search and search1 in that order.
                              if(cou1==1)text1=text5;
                              else if(cou1==2)text2=text5;
                           }
                           // Two search entries are built under group 0. Each gets an answer taken
                           // from its line with tatf.gsBetween and '(' and ')', and a URL node
                           // given both the address and that answer.
                           TDivi temp= WELTERIX.VLand.bob.ggDivi(0, 0, "정보검색1");
                           temp.x9Abno = TDivi.xe9Abnor.urlGourd;
                           ArrayList al = new ArrayList(); al.Add(temp);
                           tdivi =WELTERIX.VLand.bob.ggDivi(0,0,0,"답");
                           tdivi.eAbnor=TDivi.eAbnorma.text;
                           tdivi.knQuota=30;
                           if(text1!=null)
                           {
                              search.sAnswer_search=tatf.gsBetween(text1,'(',')');
                              tdivi.ko_divi=search.sAnswer_search;
                           }
                           tdivi=WELTERIX.VLand.bob.ggDivi(0,0,1,"URL");
                           tdivi.knQuota=15;
                           tdivi.setAnswer(search.sUrl_search,search.sAnswer_search);
                           tdivi=WELTERIX.VLand.bob.ggDivi(0,0,2,"이미지 삽입");
                           tdivi.knQuota=15;
                           temp= WELTERIX.VLand.bob.ggDivi(0, 1, "정보검색2");temp.x9Abno = TDivi.xe9Abnor.urlGourd;
                           al.Add(temp);
                           tdivi =WELTERIX.VLand.bob.ggDivi(0,1,0,"답");
                           tdivi.eAbnor=TDivi.eAbnorma.text;tdivi.knQuota=30;
                           if(text2!=null)
                           {
                              search1.sAnswer_search=tatf.gsBetween(text2,'(',')');
                              tdivi.ko_divi=search1.sAnswer_search;
                           }
                           tdivi=WELTERIX.VLand.bob.ggDivi(0,1,1,"URL");
                           tdivi.knQuota=15;
                           tdivi.setAnswer(search1.sUrl_search,search1.sAnswer_search);
                           tdivi=WELTERIX.VLand.bob.ggDivi(0,1,2,"이미지 삽입");
                           tdivi.knQuota=15;
                           // vFecundate1 runs on the pair of search nodes only when the root's
                           // kb_eatStud_root flag is set.
                           if (WELTERIX.VLand.bob.kb_eatStud_root) TDivi.vFecundate1(al);
                           WELTERIX.VLand.bob.ggDivi(2,nOrder,4,"글자 서식");
                           tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,4,0,"글자체");tdivi.knQuota=2;
                           tdivi.ko_divi=Qa.gsFontName(sha.TextFrame.TextRange);
                           tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,4,1,"글자크기");
                           tdivi.knQuota=2;
                           tdivi.ko_divi=Qa.goFontSize(sha.TextFrame.TextRange);
                        }
                     }
                  }
               }
            }
            // The transition is read into a local object here, not into a shared one, and its
            // effect and timing are written under group 3.
            WSlideShowTransition trans=new WSlideShowTransition();
            trans.eat_wslideShowTransition(_sl.SlideShowTransition);
            tdivi=WELTERIX.VLand.bob.ggDivi(3,0,"화면전환");tdivi.knQuota=16;
            tdivi=WELTERIX.VLand.bob.ggDivi(3,0,0,"효과 지정");
            tdivi.ko_divi=trans.caEntryEffect;
            tdivi=WELTERIX.VLand.bob.ggDivi(3,0,1,"시간 지정");
            tdivi.ko_divi=trans.caAdvanceTime;
         }
         else if (nOrder == 1)
         {
            // kb_null is set when a title or text animation read returns null; the target node
            // further down is marked "Ok" only while it stays false.
            object oanima = null;bool kb_null=false; 
            eatTitleLeader(_sl, nOrder);
            if (_sl.Shapes.HasTitle == MsoTriState.msoTrue)
            {
               oanima = ZAnimation.goAnimationSettings(_sl.Shapes.Title.AnimationSettings);
               if (oanima == null) kb_null = true; 
            } 
            WELTERIX.VLand.bob.ggDivi(2,nOrder,2,"내용 입력");
            foreach (Shape sha in _sl.Shapes)
            {
               int nn = 0;
               // Classification: 1 is text (a body placeholder, or an object placeholder that has
               // text); 2 is an image (an object placeholder without text, a bitmap placeholder,
               // or any picture).
               if (sha.Type == MsoShapeType.msoPlaceholder)
               {
                  PpPlaceholderType pph = sha.PlaceholderFormat.Type;
                  if(pph==PpPlaceholderType.ppPlaceholderBody) nn = 1;
                  else if(pph==PpPlaceholderType.ppPlaceholderObject)
                  {
                     if(sha.HasTextFrame==MsoTriState.msoTrue&&sha.TextFrame.HasText==MsoTriState.msoTrue)nn=1;
                     else nn=2;
                  }
                  else if(pph==PpPlaceholderType.ppPlaceholderBitmap) 
                     nn=2;
               }
               if (nn == 1)
               {
                  VTextRome sha1 = new VTextRome();
                  // A text shape that VTextRome cannot read is skipped entirely, including its
                  // animation.
                  if(!sha1.eat_textRome(sha)) continue;
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,2,0,"내용");
                  tdivi.nScript = 1;
                  tdivi.knQuota = 12; tdivi.ko_divi = sha1.sText;
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,2,1,"글자체"); tdivi.knQuota = 4;
                  tdivi.ko_divi = sha1.sFont;
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,2,3,"글꼴효과"); tdivi.knQuota = 4;
                  tdivi.ko_divi =Qa.gCarFontEffec(sha.TextFrame.TextRange, true);
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder, 3, "줄간격");tdivi.knQuota = 6;
                  ParagraphFormat pf = sha.TextFrame.TextRange.ParagraphFormat;
                  tdivi.ko_divi =Qa.goSpaceWithin(sha.TextFrame.TextRange); 
                  WELTERIX.VLand.bob.ggDivi(2,nOrder,4,"글머리 기호 및 번호 매기기");
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,4,0,"모양");tdivi.knQuota = 4;
                  tdivi.ko_divi =pf.Bullet.Character;
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,4,1,"크기");tdivi.knQuota = 2;
                  tdivi.ko_divi =pf.Bullet.RelativeSize;  
                  // oanima is overwritten by each text shape, so the effect stored at the end
                  // comes from the last text shape read, or from the title if there was none.
                  oanima = ZAnimation.goAnimationSettings(sha.AnimationSettings);
                  if(oanima==null) kb_null=true;
               }
               if (nn == 0 && sha.Type == MsoShapeType.msoPicture)
                  nn = 2; 
               if (nn == 2)
               {
                  WELTERIX.VLand.bob.ggDivi(2,nOrder,5,"이미지 삽입");
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,5,0,"이미지 삽입");tdivi.knQuota=4;
                  tdivi.ko_divi="Ok";
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,5,1,"위치");tdivi.knQuota = 4;
                  if (sha.Left > 250) tdivi.ko_divi = "오른쪽";
                  else tdivi.ko_divi = "왼쪽";
                  if(ZAnimation.goAnimationSettings(sha.AnimationSettings)!=null) kb_null=true;
               }
            }
            WELTERIX.VLand.bob.ggDivi(3,1,"애니메이션 지정(슬라이드2)").knQuota=18;
            tdivi =WELTERIX.VLand.bob.ggDivi(3,1,0,"대상");if(!kb_null)tdivi.ko_divi="Ok";
            tdivi = WELTERIX.VLand.bob.ggDivi(3,1,1,"효과");
            tdivi.ko_divi =oanima;
         }
         else if (nOrder == 2)
         {
            // Third slide: a new ZRoughSketch reads all shapes, and the background node is then
            // placed either at an existing "배경색" node or at the index the sketch reports.
            _land.roughSketch = new ZRoughSketch();
            _land.roughSketch.eat_rough(_sl.Shapes);
            if (WELTERIX.VLand.bob.kb_eatStud_root)
            {
               // When the root's kb_eatStud_root flag is set, the existing "배경색" node is looked up
               // by label, and its nInde_divi is reused as the path index; if none is found,
               // nothing is written.
               TDivi sobe=WELTERIX.VLand.bob.gDiviStri(2,nOrder,"배경색");
               if(sobe!=null)
               {
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,(int)sobe.nInde_divi,0,"바탕 그래픽 생략"); tdivi.knQuota=4;
                  string text1="생략 안함";
                  if(_sl.DisplayMasterShapes!=MsoTriState.msoTrue) text1="생략";
                  tdivi.ko_divi=text1;
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,(int)sobe.nInde_divi,1,"기본 설정 색");
                  tdivi.knQuota=6;tdivi.ko_divi=Qa.gcaFill(_sl.Background.Fill);
               }
            }
            else
            {
               // Otherwise nBall_rough from the sketch decides the index at which the background
               // node is created.
               int nBall=_land.roughSketch.nBall_rough;
               WELTERIX.VLand.bob.ggDivi(2,nOrder,nBall,"배경색");
               tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,nBall,0,"바탕 그래픽 생략"); tdivi.knQuota=4;
               string text1="생략 안함";
               if(_sl.DisplayMasterShapes!=MsoTriState.msoTrue) text1="생략";
               tdivi.ko_divi=text1;
               tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,nBall,1,"기본 설정 색");
               tdivi.knQuota=6;tdivi.ko_divi=Qa.gcaFill(_sl.Background.Fill);
            }
         }
         else if (nOrder == 3)
         {
            // Fourth slide: for every shape that is not a title placeholder, the shape, thickness,
            // action and hidden nodes are rewritten, so the last such shape decides their final
            // values.
            eatTitleLeader(_sl, nOrder);
            foreach (Shape sha in _sl.Shapes)
            {
               if (Qa.gbPlaceholderTitle(sha) == false)
               {
                  WELTERIX.VLand.bob.ggDivi(2,nOrder,2,"도형 삽입");
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,2,0,"도형");tdivi.knQuota=2;
                  tdivi.ko_divi=Qa.gsTypeShape(sha);
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,2,1,"크기");tdivi.knQuota=2;
                  tdivi.ko_divi=tatf.gsSizeTetragon(tatf.gnMeter(sha.Width),tatf.gnMeter(sha.Height));
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,2,2,"두께");tdivi.knQuota=2;
                  if(sha.Line.Visible==MsoTriState.msoTrue)tdivi.ko_divi=sha.Line.Weight;
                  WELTERIX.VLand.bob.ggDivi(2,nOrder,3,"프로그램 실행설정").knQuota=10;
                  // Starts as "Ok" and is cleared when the mouse-over setting has no action, in
                  // which case the click setting supplies the action text. If this block throws,
                  // the action text keeps its earlier value.
                  tdivi=WELTERIX.VLand.bob.ggDivi(2,nOrder,3,0,"마우스가 위에 있을 때");
                  tdivi.ko_divi="Ok";
                  try
                  {
                     ActionSetting astMousee = sha.ActionSettings[PpMouseActivation.ppMouseOver];
                     if (astMousee.Action == PpActionType.ppActionNone)
                     {
                        tdivi.ko_divi=null;
                        astMousee = sha.ActionSettings[PpMouseActivation.ppMouseClick];
                     }
                     tdivi =WELTERIX.VLand.bob.ggDivi(2,nOrder,3,1,"실행설정");
                     string text1= Qa.gsActionSetting(astMousee);
                     tatf.yTrimStrin(ref text1, true);
                     tdivi.ko_divi= text1;
                  }
                  catch { }
                  tdivi = WELTERIX.VLand.bob.ggDivi(2,nOrder,4,"숨기기");
                  tdivi.knQuota = 6;
                  tdivi.ko_divi=_sl.SlideShowTransition.Hidden;
               }
            }
         }
      }
      #endregion
   }
}
