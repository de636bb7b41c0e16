/*
 * Scans a slide master to find what drives slide numbering and a name-candidate text. Both methods
 * first load the master's headers and footers into the land's heaFooters, then look at every
 * shape. A rectangle text box or autoshape whose text contains '#' is kept as a fallback number
 * shape. Other rectangle texts feed land.znameCandi, and a slide-number placeholder becomes
 * textNumber0. The two methods differ only in which ZNameCandi reader they call.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

using Office = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VMaster
    {
        /// <summary>
        /// The chosen slide-number reading. It is non-null whenever the master has a slide-number
        /// placeholder, even if that placeholder's text could not be read.
        /// </summary>
        public VNumbePage textNumber0;

        public VMaster() { }

        public bool eatRome_Master(PowerPoint.Master _ma, VLand _land)
        {
            // heaFooters must be filled first, because kb_showNumber is read below when a
            // slide-number placeholder turns up.
            _land.heaFooters.eat_heafoos(_ma.HeadersFooters, -1);

            VNumbePage noShapNumbe=null;
                        
            foreach (PowerPoint.Shape sh in _ma.Shapes)
            {
                Office.MsoShapeType msh = sh.Type;

                if (msh == Office.MsoShapeType.msoTextBox || msh == Office.MsoShapeType.msoAutoShape)
                {
                    // Only rectangles count, and a shape whose text eat_textRome cannot read is
                    // skipped.
                    if (sh.AutoShapeType == Office.MsoAutoShapeType.msoShapeRectangle)
                    {
                        VNumbePage vNum = new VNumbePage();

                        if (vNum.eat_textRome(sh.TextFrame))
                        {
                            // A later '#' rectangle replaces an earlier one, so the last one met
                            // wins. It is marked as both shown on the master and having a shape.
                            if (vNum.sText.IndexOf('#') >= 0)
                            {
                                noShapNumbe = vNum;
                                noShapNumbe.bOnMaster = true;
                                noShapNumbe.bHasShap=true;
                            }
                            else
                            {
                                // An existing candidate is replaced unless its tero_znameCandi
                                // text is exactly three characters long. So a three-character text
                                // sticks once found, while any other text is overwritten by the
                                // next qualifying rectangle.
                                if (_land.znameCandi == null||_land.znameCandi.tero_znameCandi.sText.Length!=3)
                                {
                                    _land.znameCandi = new ZNameCandi();

                                    _land.znameCandi.eat_zname(sh);

                                    _land.znameCandi.eat_znameCandi(vNum);
                                }
                            }
                        }
                    }               
                    
                }
                else if(sh.Type==Office.MsoShapeType.msoPlaceholder)
                {
                    // Each slide-number placeholder met replaces textNumber0. bOnMaster follows
                    // heaFooters.kb_showNumber, and bHasShap is set only when the text read
                    // contains '#'.
                    if (sh.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderSlideNumber)
                    {
                        textNumber0 = new VNumbePage();

                        if (textNumber0.eat_textRome(sh.TextFrame))
                        {
                            textNumber0.bOnMaster = _land.heaFooters.kb_showNumber;
                            if (textNumber0.sText.IndexOf('#') >= 0)
                            {
                                textNumber0.bHasShap = true; 
                            }
                        }
                    }
                }           
                          
            }

            // If there is no placeholder, the '#' rectangle is used, which may be null. A
            // placeholder whose numbers are not shown gives way to a '#' rectangle when one
            // exists. Example: a placeholder with kb_showNumber false plus a '#' rectangle yields
            // the rectangle, with both flags true.
            if (textNumber0 == null)
            {
                textNumber0 = noShapNumbe;
            }else if(!textNumber0.bOnMaster&&noShapNumbe!=null)
            {
                textNumber0 = noShapNumbe;
            }
                       
            return true;
        }

        public bool eatLeader_Master(PowerPoint.Master _ma, VLand _land)
        {
            _land.heaFooters.eat_heafoos(_ma.HeadersFooters, -1);

            VNumbePage noShapNumbe=null;
                        
            foreach (PowerPoint.Shape sh in _ma.Shapes)
            {
                Office.MsoShapeType msh = sh.Type;

                if (msh == Office.MsoShapeType.msoTextBox || msh == Office.MsoShapeType.msoAutoShape)
                {
                    if (sh.AutoShapeType == Office.MsoAutoShapeType.msoShapeRectangle)
                    {
                        VNumbePage vNum = new VNumbePage();

                        if (vNum.eat_textRome(sh.TextFrame))
                        {
                            if (vNum.sText.IndexOf('#') >= 0)
                            {
                                noShapNumbe = vNum;
                                noShapNumbe.bOnMaster = true;
                                noShapNumbe.bHasShap=true;
                            }
                            else
                            {
                                // Same replacement rule as in eatRome_Master, except the candidate
                                // is read with eatLeader_znameCandi.
                                if (_land.znameCandi == null||_land.znameCandi.tero_znameCandi.sText.Length!=3)
                                {
                                    _land.znameCandi = new ZNameCandi();

                                    _land.znameCandi.eat_zname(sh);

                                    _land.znameCandi.eatLeader_znameCandi(vNum);
                                }
                            }
                        }
                    }               
                    
                }
                else if(sh.Type==Office.MsoShapeType.msoPlaceholder)
                {
                    if (sh.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderSlideNumber)
                    {
                        textNumber0 = new VNumbePage();

                        if (textNumber0.eat_textRome(sh.TextFrame))
                        {
                            textNumber0.bOnMaster = _land.heaFooters.kb_showNumber;
                            if (textNumber0.sText.IndexOf('#') >= 0)
                            {
                                textNumber0.bHasShap = true; 
                            }
                        }
                    }
                }           
                          
            }

            if (textNumber0 == null)
            {
                textNumber0 = noShapNumbe;
            }else if(!textNumber0.bOnMaster&&noShapNumbe!=null)
            {
                textNumber0 = noShapNumbe;
            }
                       
            return true;
        }
    }


    
}
