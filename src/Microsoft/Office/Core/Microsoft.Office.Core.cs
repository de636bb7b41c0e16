/*
 * Declares local copies of Office enums for shape formatting and automation security. Each one
 * carries TypeIdentifier with the shared library scope and the full COM type name, so the runtime
 * treats it as the same type as the Office library's enum. Values then pass across interop without
 * conversion. Because of this, every member value must stay exactly as the COM library defines it;
 * a renumbered member would send a different setting to Office. Most of these enums include a
 * Mixed member of -2, which Office uses when the items in a selection have different settings.
 */
using System.Runtime.InteropServices;

#region MsoArrowheadStyle
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Arrowhead styles run from 1 to 6. The value -2 marks a selection whose arrowheads differ.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoArrowheadStyle")]
    public enum MsoArrowheadStyle
    {
        msoArrowheadStyleMixed = -2,
        msoArrowheadNone = 1,
        msoArrowheadTriangle = 2,
        msoArrowheadOpen = 3,
        msoArrowheadStealth = 4,
        msoArrowheadDiamond = 5,
        msoArrowheadOval = 6
    }
}
#endregion

#region MsoAutomationSecurity
namespace Microsoft.Office.Core
{
    /// <summary>
    /// This is the only enum in the set with no Mixed member. Its three values start at 1.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoAutomationSecurity")]
    public enum MsoAutomationSecurity
    {
        msoAutomationSecurityLow = 1,
        msoAutomationSecurityByUI = 2,
        msoAutomationSecurityForceDisable = 3
    }
}
#endregion

#region MsoFillType
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Fill kinds run from 1 to 6, with -2 for a selection of mixed fills.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoFillType")]
    public enum MsoFillType
    {
        msoFillMixed = -2,
        msoFillSolid = 1,
        msoFillPatterned = 2,
        msoFillGradient = 3,
        msoFillTextured = 4,
        msoFillBackground = 5,
        msoFillPicture = 6
    }
}
#endregion

#region MsoLineStyle
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Compound line styles run from 1 to 5, with -2 for mixed.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoLineStyle")]
    public enum MsoLineStyle
    {
        msoLineStyleMixed = -2,
        msoLineSingle = 1,
        msoLineThinThin = 2,
        msoLineThinThick = 3,
        msoLineThickThin = 4,
        msoLineThickBetweenThin = 5
    }
}
#endregion

#region MsoOrientation
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Only two real orientations exist, 1 and 2. A mixed selection reports -2.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoOrientation")]
    public enum MsoOrientation
    {
        msoOrientationMixed = -2,
        msoOrientationHorizontal = 1,
        msoOrientationVertical = 2
    }
}
#endregion

#region MsoPresetTextEffect
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Unlike the other numbered presets, this one starts at 0, so each msoTextEffectN equals N
    /// minus 1. For example, msoTextEffect10 is 9 and msoTextEffect50 is 49.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetTextEffect")]
    public enum MsoPresetTextEffect
    {
        msoTextEffectMixed = -2,
        /// <summary>
        /// Because 0 is a valid preset here, 0 cannot be read as unset for this type.
        /// </summary>
        msoTextEffect1 = 0,
        msoTextEffect2 = 1,
        msoTextEffect3 = 2,
        msoTextEffect4 = 3,
        msoTextEffect5 = 4,
        msoTextEffect6 = 5,
        msoTextEffect7 = 6,
        msoTextEffect8 = 7,
        msoTextEffect9 = 8,
        msoTextEffect10 = 9,
        msoTextEffect11 = 10,
        msoTextEffect12 = 11,
        msoTextEffect13 = 12,
        msoTextEffect14 = 13,
        msoTextEffect15 = 14,
        msoTextEffect16 = 15,
        msoTextEffect17 = 16,
        msoTextEffect18 = 17,
        msoTextEffect19 = 18,
        msoTextEffect20 = 19,
        msoTextEffect21 = 20,
        msoTextEffect22 = 21,
        msoTextEffect23 = 22,
        msoTextEffect24 = 23,
        msoTextEffect25 = 24,
        msoTextEffect26 = 25,
        msoTextEffect27 = 26,
        msoTextEffect28 = 27,
        msoTextEffect29 = 28,
        msoTextEffect30 = 29,
        msoTextEffect31 = 30,
        msoTextEffect32 = 31,
        msoTextEffect33 = 32,
        msoTextEffect34 = 33,
        msoTextEffect35 = 34,
        msoTextEffect36 = 35,
        msoTextEffect37 = 36,
        msoTextEffect38 = 37,
        msoTextEffect39 = 38,
        msoTextEffect40 = 39,
        msoTextEffect41 = 40,
        msoTextEffect42 = 41,
        msoTextEffect43 = 42,
        msoTextEffect44 = 43,
        msoTextEffect45 = 44,
        msoTextEffect46 = 45,
        msoTextEffect47 = 46,
        msoTextEffect48 = 47,
        msoTextEffect49 = 48,
        msoTextEffect50 = 49
    }
}
#endregion

#region MsoPresetTexture
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Texture presets run from 1 to 24 in the listed order, so msoTextureMediumWood is 24.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetTexture")]
    public enum MsoPresetTexture
    {
        msoPresetTextureMixed = -2,
        msoTexturePapyrus = 1,
        msoTextureCanvas = 2,
        msoTextureDenim = 3,
        msoTextureWovenMat = 4,
        msoTextureWaterDroplets = 5,
        msoTexturePaperBag = 6,
        msoTextureFishFossil = 7,
        msoTextureSand = 8,
        msoTextureGreenMarble = 9,
        msoTextureWhiteMarble = 10,
        msoTextureBrownMarble = 11,
        msoTextureGranite = 12,
        msoTextureNewsprint = 13,
        msoTextureRecycledPaper = 14,
        msoTextureParchment = 15,
        msoTextureStationery = 16,
        msoTextureBlueTissuePaper = 17,
        msoTexturePinkTissuePaper = 18,
        msoTexturePurpleMesh = 19,
        msoTextureBouquet = 20,
        msoTextureCork = 21,
        msoTextureWalnut = 22,
        msoTextureOak = 23,
        msoTextureMediumWood = 24
    }
}
#endregion

#region MsoPresetThreeDFormat
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Here each msoThreeDN equals N, from 1 to 20, unlike the text effect numbering.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPresetThreeDFormat")]
    public enum MsoPresetThreeDFormat
    {
        msoPresetThreeDFormatMixed = -2,
        msoThreeD1 = 1,
        msoThreeD2 = 2,
        msoThreeD3 = 3,
        msoThreeD4 = 4,
        msoThreeD5 = 5,
        msoThreeD6 = 6,
        msoThreeD7 = 7,
        msoThreeD8 = 8,
        msoThreeD9 = 9,
        msoThreeD10 = 10,
        msoThreeD11 = 11,
        msoThreeD12 = 12,
        msoThreeD13 = 13,
        msoThreeD14 = 14,
        msoThreeD15 = 15,
        msoThreeD16 = 16,
        msoThreeD17 = 17,
        msoThreeD18 = 18,
        msoThreeD19 = 19,
        msoThreeD20 = 20
    }
}
#endregion

#region MsoShadowStyle
namespace Microsoft.Office.Core
{
    /// <summary>
    /// There are two shadow styles, inner as 1 and outer as 2.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShadowStyle")]
    public enum MsoShadowStyle
    {
        msoShadowStyleMixed = -2,
        msoShadowStyleInnerShadow = 1,
        msoShadowStyleOuterShadow = 2
    }
}
#endregion

#region MsoShadowType
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Each msoShadowN equals N, from 1 to 43, with -2 for mixed.
    /// </summary>
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoShadowType")]
    public enum MsoShadowType
    {
        msoShadowMixed = -2,
        msoShadow1 = 1,
        msoShadow2 = 2,
        msoShadow3 = 3,
        msoShadow4 = 4,
        msoShadow5 = 5,
        msoShadow6 = 6,
        msoShadow7 = 7,
        msoShadow8 = 8,
        msoShadow9 = 9,
        msoShadow10 = 10,
        msoShadow11 = 11,
        msoShadow12 = 12,
        msoShadow13 = 13,
        msoShadow14 = 14,
        msoShadow15 = 15,
        msoShadow16 = 16,
        msoShadow17 = 17,
        msoShadow18 = 18,
        msoShadow19 = 19,
        msoShadow20 = 20,
        msoShadow21 = 21,
        msoShadow22 = 22,
        msoShadow23 = 23,
        msoShadow24 = 24,
        msoShadow25 = 25,
        msoShadow26 = 26,
        msoShadow27 = 27,
        msoShadow28 = 28,
        msoShadow29 = 29,
        msoShadow30 = 30,
        msoShadow31 = 31,
        msoShadow32 = 32,
        msoShadow33 = 33,
        msoShadow34 = 34,
        msoShadow35 = 35,
        msoShadow36 = 36,
        msoShadow37 = 37,
        msoShadow38 = 38,
        msoShadow39 = 39,
        msoShadow40 = 40,
        msoShadow41 = 41,
        msoShadow42 = 42,
        msoShadow43 = 43
    }
}
#endregion
