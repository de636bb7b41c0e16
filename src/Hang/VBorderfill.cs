/*
 * Reads one border-fill definition by its id from the current land's list. It fills rect_border
 * with the four edge line types and also reads the diagonal flags and an optional fill brush.
 * VCell builds one of these per cell and checks the diagonal flags.
 */
using System;
using System.Xml;
using System.Windows;
using Scri;

namespace WELTERIX.Hang
{
    /// <summary>
    /// Borderfill.
    /// </summary>
    [Serializable()]
    public class VBorderfill
    {
        public TRect rect_border = new TRect();
        public string sSlash_border;
        public string sBackSlash_border;
        public VFill caColoFace;   // "#1-Color,#2-Alpha level,#3-degree"

        public VBorderfill(string _s)
        {
            // The id is 1-based, so "3" reads ChildNodes[2]. Non-numeric text makes int.Parse
            // throw.
            int nId = int.Parse(_s);
            VLand0 landCurr = Qa.landCurr;
            XmlNode noFill = (XmlNode)landCurr.nodeBorderfilllist.ChildNodes[nId - 1];
            XmlNode noDiagonal = noFill["DIAGONAL"];
            // The DIAGONAL child only decides whether Slash and BackSlash are read, and their
            // values come from the fill node's own attributes. Without DIAGONAL both are "0",
            // which VCell treats as no diagonal.
            if (noDiagonal != null)
            {
                sSlash_border = noFill.Attributes["Slash"].Value;
                sBackSlash_border = noFill.Attributes["BackSlash"].Value;
            }
            else
            {
                sSlash_border = "0";
                sBackSlash_border = "0";
            }
            XmlElement noBorder = (XmlElement)noFill["LEFTBORDER"];
            rect_border.oLeft = gsLineType(noBorder);

            noBorder = (XmlElement)noFill["RIGHTBORDER"];
            rect_border.oRight = gsLineType(noBorder);

            noBorder = (XmlElement)noFill["TOPBORDER"];
            rect_border.oTop = gsLineType(noBorder);

            noBorder = (XmlElement)noFill["BOTTOMBORDER"];
            rect_border.oBottom = gsLineType(noBorder);
            XmlNode noBrush = noFill["FILLBRUSH"];
            // Without FILLBRUSH, caColoFace stays null.
            if (noBrush != null)
            {
                this.caColoFace = Qa.gcaFillbrush(noBrush);
            }
        }

        /// <summary>
        /// Returns any Type value as it is. Width counts only when Type is missing: it is returned
        /// if tatf.gdScan reads it as 0.4 or more, and otherwise null is returned.
        /// </summary>
        static string gsLineType(XmlNode _no)
        {
            string ss = Qa.gsAttri(_no, "Type");
            if (ss != null)
            {
                if (ss == "None")
                    return "None";
                return ss;
            }
            ss = Qa.gsAttri(_no, "Width");
            if (tatf.gdScan(ss) >= 0.4) return ss;
            return null;
        }
    }
}
