// Stand-in for Office's shared object model (Microsoft.Office.Core): an enum Excel's text effects need; belongs in stubs/Office/Core.cs.
namespace Microsoft.Office.Core
{
    public enum MsoTextEffectAlignment
    {
        msoTextEffectAlignmentMixed = -2, msoTextEffectAlignmentLeft = 1, msoTextEffectAlignmentCentered = 2,
        msoTextEffectAlignmentRight = 3, msoTextEffectAlignmentLetterJustify = 4, msoTextEffectAlignmentWordJustify = 5,
        msoTextEffectAlignmentStretchJustify = 6
    }
}
