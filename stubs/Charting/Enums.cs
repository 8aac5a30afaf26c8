// The project's own small stand-in for the enumerations of
// System.Windows.Forms.DataVisualization.Charting that the program uses; only their used values.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Spline,
    }

    public enum ChartColorPalette
    {
        None,
    }

    public enum LegendTableStyle
    {
        Wide,
    }
}
