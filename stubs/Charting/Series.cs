// The project's own small stand-in for Series of System.Windows.Forms.DataVisualization.Charting.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public string Name { get; set; }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        /// <summary>
        /// This defaults to Spline, the only value of the stub's enum, while the library's Series
        /// defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        public Color LabelForeColor { get; set; }

        public DataPointCollection Points { get; private set; }
    }
}
