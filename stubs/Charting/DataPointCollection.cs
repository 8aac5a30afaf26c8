// The project's own small stand-in for DataPointCollection of
// System.Windows.Forms.DataVisualization.Charting.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// The chart that shows these points: it is redrawn when they change.
        /// </summary>
        internal Control Owner { get; set; }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }
    }
}
