// The project's own small stand-in for Legend of System.Windows.Forms.DataVisualization.Charting;
// its settings are kept, the Chart draws no legend.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend
    {
        public Legend()
        {
            Enabled = true;
            Position = new ElementPosition();
        }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public bool IsDockedInsideChartArea { get; set; }

        public bool IsTextAutoFit { get; set; }

        public ElementPosition Position { get; private set; }

        public LegendTableStyle TableStyle { get; set; }
    }
}
