/*
 * Pairs a Word shape with its shape type and a 16-bit flag set, where bit 0 marks a shape inside a
 * canvas. The one-argument constructor sets that bit and leaves the type at its default.
 */
using Microsoft.Office.Core; // MsoShapeType
using Word = Microsoft.Office.Interop.Word;

namespace WELTERIX.Wordd {
public class YShape {

MsoShapeType xType_yshape;

// 달아놓은 쪽모음. 
public Word.Shape yshape;
public VPaul paul_yshape;

public bool kb_inCanvas {
    get { return egg_yshape[0]; }
    set { egg_yshape[0]= value; }
    }

System.Collections.BitArray egg_yshape= new System.Collections.BitArray(16);

public YShape(Word.Shape _sh, MsoShapeType _xty) {
    yshape= _sh;
    xType_yshape= _xty;
    }

public YShape(Word.Shape _sh) {
    yshape= _sh;
    kb_inCanvas= true;
    }

public MsoShapeType kxType {
    get {
        return xType_yshape;
        }
    }

} // public class YShape
} // namespace EF.Wordd
