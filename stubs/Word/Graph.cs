// Stand-in for Microsoft Graph's object model (Microsoft.Office.Interop.Graph), the charts inside a Word document.
namespace Microsoft.Office.Interop.Graph
{
    public class Application
    {
        /// <summary>
        /// Quit does nothing in this stub, unlike Microsoft Graph, where it closes the Graph
        /// application.
        /// </summary>
        public void Quit() { }
    }

    public class Chart
    {
        public Application Application { get; set; } = new Application();
        public XlChartType ChartType { get; set; }
        public bool HasLegend { get; set; }
    }

    public class Font
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Shadow { get; set; }
    }

    public enum XlChartType
    {
        xlArea = 1, xlLine = 4, xlPie = 5, xlBubble = 15, xlColumnClustered = 51, xlColumnStacked = 52,
        xlColumnStacked100 = 53, xl3DColumnClustered = 54, xl3DColumnStacked = 55, xl3DColumnStacked100 = 56,
        xlBarClustered = 57, xlBarStacked = 58, xlBarStacked100 = 59, xl3DBarClustered = 60, xlLineStacked = 63,
        xlLineMarkers = 65, xlPieExploded = 69, xl3DArea = -4098, xl3DColumn = -4100, xl3DLine = -4101,
        xl3DPie = -4102, xlDoughnut = -4120, xlRadar = -4151, xlXYScatter = -4169
    }
}
