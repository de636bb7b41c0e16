/*
 * Collects a master's non-placeholder shapes. The constructor builds two ZFigureAu objects through
 * the plant of the current VLand.land, so that land must already be a Powe VLand. eat_master0
 * loads the master's headers and footers into that land, then feeds each non-placeholder shape to
 * figuau_master and keeps it in arShapDirt.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

using Office = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VMaster0:Fuddle
    {
        public ZFigureAu figuau_master;
        public ZFigureAu figuauPupil;

        [NonSerialized]
        public System.Collections.ArrayList arShapDirt = new System.Collections.ArrayList();

        
        public VMaster0()
        {
            figuau_master = ((VLand)VLand.land).plant_land.NewFigure();
            figuauPupil = ((VLand)VLand.land).plant_land.NewFigure();
        }
        


        public void eat_master0(PowerPoint.Master _ma)
        {
            ((VLand)VLand.land).heaFooters.eat_heafoos(_ma.HeadersFooters, -1);
            foreach (PowerPoint.Shape sh in _ma.Shapes)
            {
                if (sh.Type == Office.MsoShapeType.msoPlaceholder) continue;
                figuau_master.eat_figure(sh);
                arShapDirt.Add(sh);
            }
        }
    }
}
