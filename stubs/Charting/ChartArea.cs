// The project's own small stand-in for ChartArea of System.Windows.Forms.DataVisualization.Charting;
// the Chart draws one plot area whatever areas are added.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public string Name { get; set; }
    }
}
