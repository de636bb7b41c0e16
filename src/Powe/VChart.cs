/*
 * Finds out whether a PowerPoint shape holds a chart and, if it does, passes that chart to the
 * overridable karma hook with a TDivi node. The base hook does nothing, so a subclass must supply
 * the reading.
 */
using System;

using PowerPoint = Microsoft.Office.Interop.PowerPoint;

using Office = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    [Serializable]
    public class VChart : WChart
    {
        public bool bHasAte;

        public bool eatt_vchart(PowerPoint.Shape sh, TDivi _di) 
        {
            if (gbChartPopo(sh))
            {
                karma(sh.Chart, _di);

                return true;   
            }

            return false;
        }

        public virtual void karma(PowerPoint.Chart _ch, TDivi di0) 
        {
        
        }

        /// <summary>
        /// Probes the shape by reading sh.Chart inside try/catch. Any exception from the interop
        /// call counts as "no chart", so this test never throws.
        /// </summary>
        public static bool gbChartPopo(PowerPoint.Shape _sh) 
        {
            try
            {
                _sh.Chart.ToString();
            }
            catch { return false; }

            return true;
        }

        static object gChartGrap(PowerPoint.Shape _sh) 
        {
            if (_sh.Type != Office.MsoShapeType.msoEmbeddedOLEObject)
                return null;

            PowerPoint.OLEFormat ole = _sh.OLEFormat;

            string s = ole.ProgID;
            
            // The Length>12 check stops Substring(0,13) from throwing on shorter ProgIDs. A shape
            // that is not an embedded OLE object, or whose ProgID does not start with
            // "MSGraph.Chart", gives null.
            if(s.Length>12&&(s.Substring(0,13).CompareTo("MSGraph.Chart")==0) )
            {
                return ole.Object;
            }

            return null;
        }
    }

}
