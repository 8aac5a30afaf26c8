// The project's own small stand-in for ElementPosition of
// System.Windows.Forms.DataVisualization.Charting: a position in percent of the chart.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ElementPosition
    {
        public ElementPosition()
        {
            Auto = true;
        }

        public bool Auto { get; set; }

        public float X { get; set; }

        public float Y { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }
    }
}
