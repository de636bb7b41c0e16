/*
 * Wraps a VTextRome; eat_wshapeRome reads the shape's text and returns true whether or not any
 * text was found.
 */
using PP = Microsoft.Office.Interop.PowerPoint;
using Core = Microsoft.Office.Core;

namespace WELTERIX.Powe
{
    public class WShapeRome
    {
        public VTextRome textRome = new VTextRome();

        public WShapeRome() { }

        public bool eat_wshapeRome(PP.Shape _sh)
        {
            textRome.eat_textRome(_sh);
            return true;
        }
    }
}
