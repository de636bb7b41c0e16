// Stand-in for Microsoft Excel's object model (Microsoft.Office.Interop.Excel): its enums, with Excel's own values.
namespace Microsoft.Office.Interop.Excel
{
    public enum Constants
    {
        xlBottom = -4107, xlCenter = -4108, xlDistributed = -4117, xlJustify = -4130, xlLeft = -4131,
        xlRight = -4152, xlTop = -4160, xlFill = 5, xlCenterAcrossSelection = 7
    }
    public enum XlHAlign
    {
        xlHAlignCenter = -4108, xlHAlignCenterAcrossSelection = 7, xlHAlignDistributed = -4117, xlHAlignFill = 5,
        xlHAlignGeneral = 1, xlHAlignJustify = -4130, xlHAlignLeft = -4131, xlHAlignRight = -4152
    }
    public enum XlVAlign
    {
        xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignDistributed = -4117, xlVAlignJustify = -4130, xlVAlignTop = -4160
    }
    public enum XlLineStyle
    {
        xlContinuous = 1, xlDash = -4115, xlDashDot = 4, xlDashDotDot = 5, xlDot = -4118, xlDouble = -4119,
        xlSlantDashDot = 13, xlLineStyleNone = -4142
    }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlBordersIndex
    {
        xlDiagonalDown = 5, xlDiagonalUp = 6, xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10,
        xlInsideVertical = 11, xlInsideHorizontal = 12
    }
    public enum XlUnderlineStyle
    {
        xlUnderlineStyleNone = -4142, xlUnderlineStyleSingle = 2, xlUnderlineStyleDouble = -4119,
        xlUnderlineStyleSingleAccounting = 4, xlUnderlineStyleDoubleAccounting = 5
    }
    public enum XlFormatConditionOperator
    {
        xlBetween = 1, xlNotBetween = 2, xlEqual = 3, xlNotEqual = 4, xlGreater = 5, xlLess = 6, xlGreaterEqual = 7, xlLessEqual = 8
    }
    public enum XlAutoFilterOperator
    {
        xlAnd = 1, xlOr = 2, xlTop10Items = 3, xlBottom10Items = 4, xlTop10Percent = 5, xlBottom10Percent = 6,
        xlFilterValues = 7, xlFilterCellColor = 8, xlFilterFontColor = 9, xlFilterIcon = 10, xlFilterDynamic = 11
    }
    public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }
    public enum XlAxisType { xlCategory = 1, xlValue = 2, xlSeriesAxis = 3 }
    public enum XlChartType
    {
        xlArea = 1, xlLine = 4, xlPie = 5, xlBubble = 15, xlColumnClustered = 51, xlColumnStacked = 52, xlColumnStacked100 = 53,
        xl3DColumnClustered = 54, xl3DColumnStacked = 55, xl3DColumnStacked100 = 56, xlBarClustered = 57, xlBarStacked = 58,
        xlBarStacked100 = 59, xl3DBarClustered = 60, xl3DBarStacked = 61, xl3DBarStacked100 = 62, xlLineStacked = 63,
        xlLineStacked100 = 64, xlLineMarkers = 65, xlLineMarkersStacked = 66, xlLineMarkersStacked100 = 67, xlPieOfPie = 68,
        xlPieExploded = 69, xl3DPieExploded = 70, xlBarOfPie = 71, xlAreaStacked = 76, xlAreaStacked100 = 77,
        xl3DAreaStacked = 78, xl3DAreaStacked100 = 79, xl3DArea = -4098, xl3DColumn = -4100, xl3DLine = -4101,
        xl3DPie = -4102, xlDoughnut = -4120, xlRadar = -4151, xlXYScatter = -4169
    }
    public enum XlMarkerStyle
    {
        xlMarkerStyleAutomatic = -4105, xlMarkerStyleCircle = 8, xlMarkerStyleDash = -4115, xlMarkerStyleDiamond = 2,
        xlMarkerStyleDot = -4118, xlMarkerStyleNone = -4142, xlMarkerStylePicture = -4147, xlMarkerStylePlus = 9,
        xlMarkerStyleSquare = 1, xlMarkerStyleStar = 5, xlMarkerStyleTriangle = 3, xlMarkerStyleX = -4168
    }
    public enum XlSheetVisibility { xlSheetHidden = 0, xlSheetVeryHidden = 2, xlSheetVisible = -1 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlLayoutRowType { xlCompactRow = 0, xlTabularRow = 1, xlOutlineRow = 2 }
}
