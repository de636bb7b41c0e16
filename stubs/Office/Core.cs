// Stand-in for Office's shared object model (Microsoft.Office.Core): the enums that src/Microsoft/Office/Core does not hold.
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTriStateToggle = -3, msoTriStateMixed = -2, msoTrue = -1, msoFalse = 0, msoCTrue = 1 }

    public enum MsoShapeType
    {
        msoShapeTypeMixed = -2, msoAutoShape = 1, msoCallout = 2, msoChart = 3, msoComment = 4, msoFreeform = 5,
        msoGroup = 6, msoEmbeddedOLEObject = 7, msoFormControl = 8, msoLine = 9, msoLinkedOLEObject = 10,
        msoLinkedPicture = 11, msoOLEControlObject = 12, msoPicture = 13, msoPlaceholder = 14, msoTextEffect = 15,
        msoMedia = 16, msoTextBox = 17, msoScriptAnchor = 18, msoTable = 19, msoCanvas = 20, msoDiagram = 21,
        msoInk = 22, msoInkComment = 23, msoSmartArt = 24, msoSlicer = 25, msoWebVideo = 26, msoContentApp = 27,
        msoGraphic = 28, msoLinkedGraphic = 29, mso3DModel = 30, msoLinked3DModel = 31
    }

    public enum MsoAutoShapeType
    {
        msoShapeMixed = -2, msoShapeRectangle = 1, msoShapeParallelogram = 2, msoShapeTrapezoid = 3, msoShapeDiamond = 4,
        msoShapeRoundedRectangle = 5, msoShapeOctagon = 6, msoShapeIsoscelesTriangle = 7, msoShapeRightTriangle = 8,
        msoShapeOval = 9, msoShapeHexagon = 10, msoShapeCross = 11, msoShapeRegularPentagon = 12, msoShapeCan = 13,
        msoShapeCube = 14, msoShapeBevel = 15, msoShapeFoldedCorner = 16, msoShapeSmileyFace = 17, msoShapeDonut = 18,
        msoShapeNoSymbol = 19, msoShapeBlockArc = 20, msoShapeHeart = 21, msoShapeLightningBolt = 22, msoShapeSun = 23,
        msoShapeMoon = 24, msoShapeArc = 25, msoShapeDoubleBracket = 26, msoShapeDoubleBrace = 27, msoShapePlaque = 28,
        msoShapeLeftBracket = 29, msoShapeRightBracket = 30, msoShapeLeftBrace = 31, msoShapeRightBrace = 32,
        msoShapeRightArrow = 33, msoShapeLeftArrow = 34, msoShapeUpArrow = 35, msoShapeDownArrow = 36,
        msoShapeLeftRightArrow = 37, msoShapeUpDownArrow = 38, msoShapeQuadArrow = 39, msoShapeLeftRightUpArrow = 40,
        msoShapeBentArrow = 41, msoShapeUTurnArrow = 42, msoShapeLeftUpArrow = 43, msoShapeBentUpArrow = 44,
        msoShapeCurvedRightArrow = 45, msoShapeCurvedLeftArrow = 46, msoShapeCurvedUpArrow = 47,
        msoShapeCurvedDownArrow = 48, msoShapeStripedRightArrow = 49, msoShapeNotchedRightArrow = 50,
        msoShapePentagon = 51, msoShapeChevron = 52, msoShapeRightArrowCallout = 53, msoShapeLeftArrowCallout = 54,
        msoShapeUpArrowCallout = 55, msoShapeDownArrowCallout = 56, msoShapeLeftRightArrowCallout = 57,
        msoShapeUpDownArrowCallout = 58, msoShapeQuadArrowCallout = 59, msoShapeCircularArrow = 60,
        msoShapeFlowchartProcess = 61, msoShapeFlowchartAlternateProcess = 62, msoShapeFlowchartDecision = 63,
        msoShapeFlowchartData = 64, msoShapeFlowchartPredefinedProcess = 65, msoShapeFlowchartInternalStorage = 66,
        msoShapeFlowchartDocument = 67, msoShapeFlowchartMultidocument = 68, msoShapeFlowchartTerminator = 69,
        msoShapeFlowchartPreparation = 70, msoShapeFlowchartManualInput = 71, msoShapeFlowchartManualOperation = 72,
        msoShapeFlowchartConnector = 73, msoShapeFlowchartOffpageConnector = 74, msoShapeFlowchartCard = 75,
        msoShapeFlowchartPunchedTape = 76, msoShapeFlowchartSummingJunction = 77, msoShapeFlowchartOr = 78,
        msoShapeFlowchartCollate = 79, msoShapeFlowchartSort = 80, msoShapeFlowchartExtract = 81,
        msoShapeFlowchartMerge = 82, msoShapeFlowchartStoredData = 83, msoShapeFlowchartDelay = 84,
        msoShapeFlowchartSequentialAccessStorage = 85, msoShapeFlowchartMagneticDisk = 86,
        msoShapeFlowchartDirectAccessStorage = 87, msoShapeFlowchartDisplay = 88, msoShapeExplosion1 = 89,
        msoShapeExplosion2 = 90, msoShape4pointStar = 91, msoShape5pointStar = 92, msoShape8pointStar = 93,
        msoShape16pointStar = 94, msoShape24pointStar = 95, msoShape32pointStar = 96, msoShapeUpRibbon = 97,
        msoShapeDownRibbon = 98, msoShapeCurvedUpRibbon = 99, msoShapeCurvedDownRibbon = 100,
        msoShapeVerticalScroll = 101, msoShapeHorizontalScroll = 102, msoShapeWave = 103, msoShapeDoubleWave = 104,
        msoShapeRectangularCallout = 105, msoShapeRoundedRectangularCallout = 106, msoShapeOvalCallout = 107,
        msoShapeCloudCallout = 108, msoShapeLineCallout1 = 109, msoShapeLineCallout2 = 110, msoShapeLineCallout3 = 111,
        msoShapeLineCallout4 = 112, msoShapeLineCallout1AccentBar = 113, msoShapeLineCallout2AccentBar = 114,
        msoShapeLineCallout3AccentBar = 115, msoShapeLineCallout4AccentBar = 116, msoShapeLineCallout1NoBorder = 117,
        msoShapeLineCallout2NoBorder = 118, msoShapeLineCallout3NoBorder = 119, msoShapeLineCallout4NoBorder = 120,
        msoShapeLineCallout1BorderandAccentBar = 121, msoShapeLineCallout2BorderandAccentBar = 122,
        msoShapeLineCallout3BorderandAccentBar = 123, msoShapeLineCallout4BorderandAccentBar = 124,
        msoShapeActionButtonCustom = 125, msoShapeActionButtonHome = 126, msoShapeActionButtonHelp = 127,
        msoShapeActionButtonInformation = 128, msoShapeActionButtonBackorPrevious = 129,
        msoShapeActionButtonForwardorNext = 130, msoShapeActionButtonBeginning = 131, msoShapeActionButtonEnd = 132,
        msoShapeActionButtonReturn = 133, msoShapeActionButtonDocument = 134, msoShapeActionButtonSound = 135,
        msoShapeActionButtonMovie = 136, msoShapeBalloon = 137, msoShapeNotPrimitive = 138,
        msoShapeFlowchartOfflineStorage = 139, msoShapeLeftRightRibbon = 140, msoShapeDiagonalStripe = 141,
        msoShapePie = 142, msoShapeNonIsoscelesTrapezoid = 143, msoShapeDecagon = 144, msoShapeHeptagon = 145,
        msoShapeDodecagon = 146, msoShapeStar6Point = 147, msoShapeStar7Point = 148, msoShapeStar10Point = 149,
        msoShapeStar12Point = 150, msoShapeRound1Rectangle = 151, msoShapeRound2SameRectangle = 152,
        msoShapeRound2DiagRectangle = 153, msoShapeSnipRoundRectangle = 154, msoShapeSnip1Rectangle = 155,
        msoShapeSnip2SameRectangle = 156, msoShapeSnip2DiagRectangle = 157, msoShapeFrame = 158,
        msoShapeHalfFrame = 159, msoShapeTear = 160, msoShapeChord = 161, msoShapeCorner = 162, msoShapeMathPlus = 163,
        msoShapeMathMinus = 164, msoShapeMathMultiply = 165, msoShapeMathDivide = 166, msoShapeMathEqual = 167,
        msoShapeMathNotEqual = 168, msoShapeCornerTabs = 169, msoShapeSquareTabs = 170, msoShapePlaqueTabs = 171,
        msoShapeGear6 = 172, msoShapeGear9 = 173, msoShapeFunnel = 174, msoShapePieWedge = 175,
        msoShapeLeftCircularArrow = 176, msoShapeLeftRightCircularArrow = 177, msoShapeSwooshArrow = 178,
        msoShapeCloud = 179, msoShapeChartX = 180, msoShapeChartStar = 181, msoShapeChartPlus = 182,
        msoShapeLineInverse = 183
    }

    public enum MsoLineDashStyle
    {
        msoLineDashStyleMixed = -2, msoLineSolid = 1, msoLineSquareDot = 2, msoLineRoundDot = 3, msoLineDash = 4,
        msoLineDashDot = 5, msoLineDashDotDot = 6, msoLineLongDash = 7, msoLineLongDashDot = 8,
        msoLineLongDashDotDot = 9, msoLineSysDash = 10, msoLineSysDot = 11, msoLineSysDashDot = 12
    }

    public enum MsoVerticalAnchor
    {
        msoVerticalAnchorMixed = -2, msoAnchorTop = 1, msoAnchorTopBaseline = 2, msoAnchorMiddle = 3,
        msoAnchorBottom = 4, msoAnchorBottomBaseLine = 5
    }

    public enum MsoReflectionType
    {
        msoReflectionTypeMixed = -2, msoReflectionTypeNone = 0, msoReflectionType1 = 1, msoReflectionType2 = 2,
        msoReflectionType3 = 3, msoReflectionType4 = 4, msoReflectionType5 = 5, msoReflectionType6 = 6,
        msoReflectionType7 = 7, msoReflectionType8 = 8, msoReflectionType9 = 9
    }

    public enum MsoSoftEdgeType
    {
        msoSoftEdgeTypeMixed = -2, msoSoftEdgeTypeNone = 0, msoSoftEdgeType1 = 1, msoSoftEdgeType2 = 2,
        msoSoftEdgeType3 = 3, msoSoftEdgeType4 = 4, msoSoftEdgeType5 = 5, msoSoftEdgeType6 = 6
    }

    public enum MsoGradientStyle
    {
        msoGradientMixed = -2, msoGradientHorizontal = 1, msoGradientVertical = 2, msoGradientDiagonalUp = 3,
        msoGradientDiagonalDown = 4, msoGradientFromCorner = 5, msoGradientFromTitle = 6, msoGradientFromCenter = 7
    }

    public enum MsoPatternType
    {
        msoPatternMixed = -2, msoPattern5Percent = 1, msoPattern10Percent = 2, msoPattern20Percent = 3,
        msoPattern25Percent = 4, msoPattern30Percent = 5, msoPattern40Percent = 6, msoPattern50Percent = 7,
        msoPattern60Percent = 8, msoPattern70Percent = 9, msoPattern75Percent = 10, msoPattern80Percent = 11,
        msoPattern90Percent = 12, msoPatternDarkHorizontal = 13, msoPatternDarkVertical = 14,
        msoPatternDarkDownwardDiagonal = 15, msoPatternDarkUpwardDiagonal = 16, msoPatternSmallCheckerBoard = 17,
        msoPatternTrellis = 18, msoPatternLightHorizontal = 19, msoPatternLightVertical = 20,
        msoPatternLightDownwardDiagonal = 21, msoPatternLightUpwardDiagonal = 22, msoPatternSmallGrid = 23,
        msoPatternDottedDiamond = 24, msoPatternWideDownwardDiagonal = 25, msoPatternWideUpwardDiagonal = 26,
        msoPatternDashedUpwardDiagonal = 27, msoPatternDashedDownwardDiagonal = 28, msoPatternNarrowVertical = 29,
        msoPatternNarrowHorizontal = 30, msoPatternDashedVertical = 31, msoPatternDashedHorizontal = 32,
        msoPatternLargeConfetti = 33, msoPatternLargeGrid = 34, msoPatternHorizontalBrick = 35,
        msoPatternLargeCheckerBoard = 36, msoPatternSmallConfetti = 37, msoPatternZigZag = 38,
        msoPatternSolidDiamond = 39, msoPatternDiagonalBrick = 40, msoPatternOutlinedDiamond = 41,
        msoPatternPlaid = 42, msoPatternSphere = 43, msoPatternWeave = 44, msoPatternDottedGrid = 45,
        msoPatternDivot = 46, msoPatternShingle = 47, msoPatternWave = 48, msoPatternHorizontal = 49,
        msoPatternVertical = 50, msoPatternCross = 51, msoPatternDownwardDiagonal = 52,
        msoPatternUpwardDiagonal = 53, msoPatternDiagonalCross = 54
    }

    public enum MsoPresetLightingDirection
    {
        msoPresetLightingDirectionMixed = -2, msoLightingTopLeft = 1, msoLightingTop = 2, msoLightingTopRight = 3,
        msoLightingLeft = 4, msoLightingNone = 5, msoLightingRight = 6, msoLightingBottomLeft = 7,
        msoLightingBottom = 8, msoLightingBottomRight = 9
    }

    public enum MsoPresetTextEffectShape
    {
        msoTextEffectShapeMixed = -2, msoTextEffectShapePlainText = 1, msoTextEffectShapeStop = 2,
        msoTextEffectShapeTriangleUp = 3, msoTextEffectShapeTriangleDown = 4, msoTextEffectShapeChevronUp = 5,
        msoTextEffectShapeChevronDown = 6, msoTextEffectShapeRingInside = 7, msoTextEffectShapeRingOutside = 8,
        msoTextEffectShapeArchUpCurve = 9, msoTextEffectShapeArchDownCurve = 10, msoTextEffectShapeCircleCurve = 11,
        msoTextEffectShapeButtonCurve = 12, msoTextEffectShapeArchUpPour = 13, msoTextEffectShapeArchDownPour = 14,
        msoTextEffectShapeCirclePour = 15, msoTextEffectShapeButtonPour = 16, msoTextEffectShapeCurveUp = 17,
        msoTextEffectShapeCurveDown = 18, msoTextEffectShapeCanUp = 19, msoTextEffectShapeCanDown = 20,
        msoTextEffectShapeWave1 = 21, msoTextEffectShapeWave2 = 22, msoTextEffectShapeDoubleWave1 = 23,
        msoTextEffectShapeDoubleWave2 = 24, msoTextEffectShapeInflate = 25, msoTextEffectShapeDeflate = 26,
        msoTextEffectShapeInflateBottom = 27, msoTextEffectShapeDeflateBottom = 28, msoTextEffectShapeInflateTop = 29,
        msoTextEffectShapeDeflateTop = 30, msoTextEffectShapeDeflateInflate = 31,
        msoTextEffectShapeDeflateInflateDeflate = 32, msoTextEffectShapeFadeRight = 33, msoTextEffectShapeFadeLeft = 34,
        msoTextEffectShapeFadeUp = 35, msoTextEffectShapeFadeDown = 36, msoTextEffectShapeSlantUp = 37,
        msoTextEffectShapeSlantDown = 38, msoTextEffectShapeCascadeUp = 39, msoTextEffectShapeCascadeDown = 40
    }

    public enum MsoTextEffectAlignment
    {
        msoTextEffectAlignmentMixed = -2, msoTextEffectAlignmentLeft = 1, msoTextEffectAlignmentCentered = 2,
        msoTextEffectAlignmentRight = 3, msoTextEffectAlignmentLetterJustify = 4, msoTextEffectAlignmentWordJustify = 5,
        msoTextEffectAlignmentStretchJustify = 6
    }
}
