// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it hollow): the enums
// the viewer uses, holding only the values it names.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum ChartElementType { Nothing, DataPoint }

    public enum LegendStyle { Table, Row, Column }

    public enum ChartColorPalette { None }

    public enum SeriesChartType { Line, Column }
}
