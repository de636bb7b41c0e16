/*
 * Slide 3 reader. It walks the shared shape list from the end, turning table shapes into table
 * entries through VTable and the first chart into a chart entry. It removes each claimed shape,
 * then finishes with drinDiat and sporeDiat under exult name 3.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.PowerPoint;
using WELTERIX;
using WELTERIX.Powe;
using WELTERIX.Powe.diat;

namespace WELTERIX.Powe.diat
{
    [Serializable]
    public class VRome3 : VRome
    {
        public override void vbEat_vrome(TDivi _di)
        {
            // A single VChart serves the whole loop. Once it has eaten a chart, bHasAte stops any
            // further chart attempts.
            VChart vChart = new VChart();

            base.vbEat_vrome(_di);

            TDivi div0;

            for (int nn = arShape_vrome.Count - 1; nn >= 0; --nn)
            {
                Microsoft.Office.Interop.PowerPoint.Shape sh = (Microsoft.Office.Interop.PowerPoint.Shape)arShape_vrome[nn];

                try
                {
                    if (sh.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        VTable vTable = new VTable();

                        vTable.eat_table(sh.Table);

                        div0 = _di.prow("표");

                        vTable.drin_table(div0);

                        // Besides its own node, the table's text also joins caText_rome.
                        caText_rome.yAdd_carray(vTable.sText_table);
                        arShape_vrome.RemoveAt(nn);
                    }
                }
                catch
                {
                }

                // The chart node is requested with quota 16 and shared quota before eatt_vchart
                // decides whether the shape is a chart. So prow runs for every shape tried while
                // no chart has been eaten.
                if (!vChart.bHasAte)
                {
                    TDivi exu_che = _di.prow("차트");
                    exu_che.knQuota = 16;
                    exu_che.kb_shareQuo = true;
                    if(vChart.eatt_vchart(sh,exu_che))
                    {
                        try
                        {
                            arShape_vrome.RemoveAt(nn);
                        }
			            catch
			            {break;
                        }
                    }
                }
            }
        }

        public override void vaEat_vrome(TDivi _di)
        {
            base.vaEat_vrome(_di);
            //3

            drinDiat();
            exult.name = "3";
            sporeDiat(_di, 12);
        }
    }//class VRome3
}//namespace EF.Powe.diat
