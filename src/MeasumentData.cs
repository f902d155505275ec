/*
 * Holds one measurement and turns it into chart series. The fields are filled first, then
 * SetMeasdataSeries builds three kinds of series from them: the spectrum, the column series of
 * band totals and doses, and the five time profiles. Each series takes its name and colour from
 * the time stamp, the reference flag and the measurement number, so these fields must be set
 * before that call. Equals compares content rather than reference. GetHashCode is built from
 * fields that Equals also checks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// One measurement: the values read from the file and the chart series built from them.
    /// Two measurements are equal when time stamp, reference flag and measured values agree.
    /// </summary>
    public class MeasumentData
    {
        public enum MeasStade
        {
            OK,
            notOK,
            invalid
        }

        #region Messinfos
        public int i_MesNumber;
        public bool b_isRefMeas;
        public DateTime dt_TimeStamp;
        public string s_kommentarINmessung = string.Empty;
        public string wirkfunktionInMessung = string.Empty;
        public long l_integrationszeit_t;
        public string[] empfindlichkeit_in_Messung = new string[] { string.Empty, string.Empty };
        public long l_aussteuerungInProzent;
        public MeasStade mS_MeasurmentOK = MeasStade.invalid;
        public double zeitverlauf_intervall = 1;
        public long l_messdauer_t;
        public double t_zeitverlauf_Emax = -1;
        public bool saettigung;
        #endregion

        #region Messwerte
        public string s_MeasUnitIrradiance = string.Empty;
        public string s_MeasUnitDose = string.Empty;
        public double d_values_MaxBes_Total;
        public double d_values_MaxDosis_Total;
        /// <summary>E1..E4 in 0..3, D1..D4 in 4..7.</summary>
        public double[] d_values_MaxBes_MaxDosis = new double[8];
        public double[] d_timeChart_array_Total = new double[480];
        public double[] d_timeChart_array_VIS = new double[480];
        public double[] d_timeChart_array_UVA = new double[480];
        public double[] d_timeChart_array_UVB = new double[480];
        public double[] d_timeChart_array_UVC = new double[480];
        public double d_facAbwDose = 1;
        public double d_Offset;
        public double d_valueBestCustom;
        public double[] d_LamdaCustom = new double[2];
        public double d_Max;
        public double d_Min;
        #endregion

        #region Export
        public string s_abstandshalter = ";";
        public bool b_newHeader;
        #endregion

        #region Diagrammserien
        public Series s_MeasSeries;
        public Series s_IrradiaceSerie;
        public Series s_DoseSeries;
        /// <summary>Total, UVA, UVB, UVC, VIS.</summary>
        public Series[] s_IrradProfileSeries = new Series[5];
        #endregion

        /// <summary>
        /// Builds the spectrum from the wavelengths, the irradiance and dose columns (X 1..5 =
        /// total, E1..E4) and the five irradiance profiles over the recorded samples. All series
        /// carry the label of the measurement, the profiles of the bands the band as well.
        /// </summary>
        public void SetMeasdataSeries(double[] wavelengths, double[] spectrum)
        {
            string label = (b_isRefMeas ? "Ref.: " : "") + dt_TimeStamp.ToString("G");
            // Colours cycle through the palette by measurement number. With the eight colours
            // listed in SGlobals, number 10 takes index 2. Reference measurements use the lighter
            // RefColor list.
            Color color = b_isRefMeas ? SGlobals.RefColor[i_MesNumber % SGlobals.RefColor.Count] : SGlobals.SumColor[i_MesNumber % SGlobals.SumColor.Count];

            s_MeasSeries = NewSeries(label, SeriesChartType.Line, color);
            // wavelengths is indexed in step with spectrum, so it must be at least as long; only
            // the spectrum length sets the point count.
            for (int i = 0; i < spectrum.Length; i++)
                AddPoint(s_MeasSeries, wavelengths[i], spectrum[i], label);
            // Max and Min throw on an empty spectrum, and by then s_MeasSeries has already been
            // replaced.
            d_Max = spectrum.Max();
            d_Min = spectrum.Min();

            s_IrradiaceSerie = NewSeries(label, SeriesChartType.Column, color);
            s_DoseSeries = NewSeries(label, SeriesChartType.Column, color);
            // X 1 takes the totals and X 2..5 take E1..E4 and D1..D4. For example, i = 2 reads the
            // irradiance from index 1 and the dose from index 5.
            for (int i = 0; i < 5; i++)
            {
                AddPoint(s_IrradiaceSerie, i + 1, i == 0 ? d_values_MaxBes_Total : d_values_MaxBes_MaxDosis[i - 1], label);
                AddPoint(s_DoseSeries, i + 1, i == 0 ? d_values_MaxDosis_Total : d_values_MaxBes_MaxDosis[i + 3], label);
            }

            double[][] profiles = { d_timeChart_array_Total, d_timeChart_array_UVA, d_timeChart_array_UVB, d_timeChart_array_UVC, d_timeChart_array_VIS };
            string[] bands = { "", " UVA", " UVB", " UVC", " VIS" };
            // The band suffix keeps the five profile names apart, since a chart rejects two series
            // of the same name; the total profile keeps the bare label. Two measurements with the
            // same time stamp and reference flag still produce the same names.
            for (int p = 0; p < 5; p++)
            {
                s_IrradProfileSeries[p] = NewSeries(label + bands[p], SeriesChartType.Line, color);
                // The count is the smaller of l_messdauer_t and the profile array length (480 as
                // created). X is the sample index times zeitverlauf_intervall, so a duration of
                // 600 with interval 0.5 gives 480 points from 0 to 239.5.
                for (int n = 0; n < Math.Min(l_messdauer_t, profiles[p].Length); n++)
                    AddPoint(s_IrradProfileSeries[p], n * zeitverlauf_intervall, profiles[p][n], label);
            }
        }

        private static Series NewSeries(string name, SeriesChartType type, Color color)
        {
            return new Series { Name = name, ChartType = type, Color = color, BorderWidth = 2 };
        }

        private static void AddPoint(Series s, double x, double y, string label)
        {
            s.Points.Add(new DataPoint(x, y) { LegendText = label });
        }

        #region Gleichheit
        public override bool Equals(object obj)
        {
            MeasumentData other = obj as MeasumentData;
            // Of the profiles, only Total is compared, not UVA, UVB, UVC or VIS, and doubles must
            // match exactly. The spectrum is compared by Y values only. The null-equality check
            // before it ensures other.s_MeasSeries exists whenever s_MeasSeries does.
            return other != null
                && dt_TimeStamp == other.dt_TimeStamp
                && b_isRefMeas == other.b_isRefMeas
                && d_values_MaxBes_Total == other.d_values_MaxBes_Total
                && d_values_MaxDosis_Total == other.d_values_MaxDosis_Total
                && d_values_MaxBes_MaxDosis.SequenceEqual(other.d_values_MaxBes_MaxDosis)
                && d_timeChart_array_Total.SequenceEqual(other.d_timeChart_array_Total)
                && (s_MeasSeries == null) == (other.s_MeasSeries == null)
                && (s_MeasSeries == null || s_MeasSeries.Points.Select(p => p.YValues[0]).SequenceEqual(other.s_MeasSeries.Points.Select(p => p.YValues[0])));
        }

        public override int GetHashCode()
        {
            // Built only from fields that Equals also compares, so equal measurements hash alike.
            return dt_TimeStamp.GetHashCode() ^ b_isRefMeas.GetHashCode() ^ d_values_MaxBes_Total.GetHashCode();
        }
        #endregion
    }
}
