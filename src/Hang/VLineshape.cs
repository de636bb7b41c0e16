/*
 * Holds a line's colour, width and style read from an XML node, turning a colour of -1 into 0 and
 * converting the width with tatf.gnMeter.
 */
using System;
using System.Xml;
using System.Drawing;

namespace WELTERIX.Hang
{
[Serializable]
public class VLineshape
{
  public int nWeigh_linepe;
  public int nColor_linepe;
  public string sStyle_linepe;
  public VLineshape(XmlNode _no)
  {
    nColor_linepe=Qa.gnAttri(_no,"Color");
    if (nColor_linepe==-1) nColor_linepe=0;
    nWeigh_linepe=Qa.gnAttri(_no,"Width");
    nWeigh_linepe=tatf.gnMeter(nWeigh_linepe);
    sStyle_linepe=Qa.gsAttri(_no,"Style");
  }
}
}
