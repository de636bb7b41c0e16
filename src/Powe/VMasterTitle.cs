/*
 * Fills sPositionmaster from the title master's rectangle text boxes. It uses land.znameCandi, so
 * it must run after the slide-master scan.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

using Office = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VMasterTitle
    {
        public string sPositionmaster;

        public VMasterTitle() { }

        /// <summary>
        /// If the slide master already produced a candidate, the master label is set and no
        /// title-master shape changes it. Otherwise the first readable rectangle text box becomes
        /// the candidate, with the title-master-only label. If neither happens, sPositionmaster
        /// stays null.
        /// </summary>
        public bool eatRome_MasterTitle(PowerPoint.Master _ma, VLand _land)
        {
            if (_land.znameCandi != null)
            {
                sPositionmaster = "마스터에 입력";
            }

            foreach (PowerPoint.Shape sh in _ma.Shapes)
            {
                if (sh.Type == Office.MsoShapeType.msoTextBox && sh.AutoShapeType == Office.MsoAutoShapeType.msoShapeRectangle)
                {
                    VTextRome v = new VTextRome();

                    if (v.eat_textRome(sh.TextFrame))
                    {
                        if (_land.znameCandi == null)
                        {
                            _land.znameCandi = new ZNameCandi();

                            _land.znameCandi.eat_zname(sh);

                            _land.znameCandi.eat_znameCandi(v);
                            
                            sPositionmaster = "제목 마스터에만 입력";

                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The title-master label is set only when a rectangle text box's text exactly equals the
        /// candidate's tero_znameCandi text. If nothing has set sPositionmaster by the end, the
        /// fallback label is stored, so it is never null afterwards.
        /// </summary>
        public bool eatLeader_MasterTitle(PowerPoint.Master _ma, VLand _land)
        {
            foreach (PowerPoint.Shape sh in _ma.Shapes)
            {
                if (sh.Type == Office.MsoShapeType.msoTextBox && sh.AutoShapeType == Office.MsoAutoShapeType.msoShapeRectangle)
                {
                    VTextRome v = new VTextRome();

                    if (v.eat_textRome(sh.TextFrame))
                    {
                        if (_land.znameCandi != null && _land.znameCandi.tero_znameCandi.sText == v.sText)
                        {
                            sPositionmaster = "제목 마스터에 입력";
                        }
                    }
                }
            }

            if (sPositionmaster == null)
            {
                sPositionmaster = "제목 마스터 제외";
            }

            return true;
        }
    }

    
}
