/*
 * Reads one drawing object. It takes the element name as the type and reads an optional line
 * shape, the shape object, the outside margin and the size. It also records whether an image is
 * linked or embedded, and the corner ratio for rectangles.
 */
using System;
using System.Xml;
using Scri;

namespace WELTERIX.Hang
{
    /// <summary>
    /// Figure.
    /// </summary>
    [Serializable()]
    public class VFigure
    {
        public string sType; 
        public string sTypeBindata;
        public VLineshape vlineshape = null;
        public ZShapeobject shao_figur = new ZShapeobject();
        public TRect rectOutsidemargin;

        // 12.18.1) RECTANGLE.
        public string sRatio_figure;

        public tSize tSz = new tSize();

        public VFigure(XmlNode _no)
        {
            VLand0 kLaen = Qa.landCurr;
            sType = _no.Name;

            XmlNode no;
            XmlNode noDraw = _no["DRAWINGOBJECT"];
            if (noDraw != null)
            {
                no = noDraw["LINESHAPE"];
                if (no != null)
                {
                    vlineshape = new VLineshape(no);
                }
            }

            no = _no["SHAPEOBJECT"];
            if (no != null)
            {
                this.shao_figur.eat_shao(no);
                XmlNode noRec = no["OUTSIDEMARGIN"];
                rectOutsidemargin = Qa.gRectOutsider(noRec);
            }

            // Reads SIZE from the same SHAPEOBJECT node, scaled as in Qa.gSzShape.
            Qa.gSzShape(no, ref this.tSz);

            // Only a direct IMAGE child is checked.
            XmlNode noIma = Qa.gNodeDaug(_no, "IMAGE");
            if (noIma != null)
            {
                int nBin = Qa.gnAttri(noIma, "BinItem");
                // BinItem is 1-based. Values below 1, including the -1 for a missing attribute,
                // skip the lookup and leave sTypeBindata null.
                if (nBin >= 1)
                {
                    XmlNode noBin = (XmlNode)kLaen.nodeBindatalist.ChildNodes[nBin - 1];
                    this.sTypeBindata = Qa.gsAttri(noBin, "Type");
                    // "Link" maps to the external label, and any other Type, an absent one
                    // included, maps to the embedded label.
                    if (this.sTypeBindata == "Link")
                    {
                        sTypeBindata = "외부 파일에 연결";
                    }
                    else
                        sTypeBindata = "문서에 포함";
                }
            }

            if(sType == "RECTANGLE")
            {
                // A missing Ratio still gives the prefix on its own, "곡률:".
                this.sRatio_figure = "곡률:" + Qa.gsAttri(_no, "Ratio");
            }
        }
    }
}
