/*
 * Tests the rules that the viewer's measurement handling rests on: dotted version comparison,
 * message-box text formatting, content-based equality of measurements, and how chart series and X
 * offsets are derived. The private Measurement helper builds one fixed measurement that the
 * equality, series and offset tests share.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace UVpadViewer2DEMO.Tests
{
    /// <summary>The rules the jobs rest on: version check, message texts, equality, offsets, series.</summary>
    public class RuleTests
    {
        [Fact]
        public void VersionCheck_ComparesDottedNumbers()
        {
            PadInfos pi = new PadInfos();
            // The parts are compared as numbers, not as text, so "1.10" beats "1.9". A version
            // that is a shorter prefix, such as "1.3" against "1.3.3", counts as lower, and an
            // empty string fails.
            Assert.True(pi.versionspruefung("1.3.3", "1.3.3"));
            Assert.True(pi.versionspruefung("1.10", "1.9"));
            Assert.True(pi.versionspruefung("2", "1.3.3"));
            Assert.False(pi.versionspruefung("1.3", "1.3.3"));
            Assert.False(pi.versionspruefung("", "1.3.3"));
        }

        [Fact]
        public void MessageText_TurnsTabMarkAndFillsArguments()
        {
            // The literal backslash-t in the pattern becomes a real tab before {0} is filled.
            Assert.Equal("Fehler in a.csv\tTitel", SGlobals.getMBString("Fehler in {0}\\tTitel", "a.csv"));
            // A null argument leaves the placeholder untouched, but the tab is still converted.
            Assert.Equal("{0} bleibt\tTitel", SGlobals.getMBString("{0} bleibt\\tTitel", null));
            Assert.Equal("a b", SGlobals.getMBString("{0} {1}", new[] { "a", "b" }));
        }

        /// <summary>
        /// Entries 1..4 of d_values_MaxBes_MaxDosis feed the irradiance series and entries 5..8
        /// feed the dose series, each after its total.
        /// </summary>
        private static MeasumentData Measurement(int number, bool reference)
        {
            MeasumentData md = new MeasumentData
            {
                i_MesNumber = number,
                b_isRefMeas = reference,
                dt_TimeStamp = new DateTime(2026, 1, 2, 3, 4, 5),
                d_values_MaxBes_Total = 5,
                d_values_MaxDosis_Total = 50,
                zeitverlauf_intervall = 0.5,
                l_messdauer_t = 4,
            };
            for (int i = 0; i < 8; i++)
                md.d_values_MaxBes_MaxDosis[i] = i + 1;
            // Only l_messdauer_t points (4) become profile points, at X = index × interval, so
            // index 2 sits at X 1 with Y 7.
            md.d_timeChart_array_Total = new double[480];
            md.d_timeChart_array_Total[2] = 7;
            md.d_timeChart_array_UVB[1] = 3;
            md.SetMeasdataSeries(new double[] { 300, 301, 302 }, new double[] { 1, 4, 2 });
            return md;
        }

        [Fact]
        public void Measurements_AreEqualByContentNotByNumber()
        {
            // The measurement number is ignored by equality, but the reference flag and the value
            // arrays are compared.
            Assert.Equal(Measurement(0, false), Measurement(3, false));
            Assert.NotEqual(Measurement(0, false), Measurement(0, true));
            MeasumentData changed = Measurement(0, false);
            changed.d_values_MaxBes_MaxDosis[6] = 99;
            Assert.NotEqual(Measurement(0, false), changed);
        }

        [Fact]
        public void Series_AreBuiltFromTheMeasurement()
        {
            MeasumentData md = Measurement(1, true);
            string label = "Ref.: " + md.dt_TimeStamp.ToString("G");
            Assert.Equal(new double[] { 300, 301, 302 }, md.s_MeasSeries.Points.Select(p => p.XValue));
            Assert.Equal(4, md.d_Max);
            Assert.Equal(1, md.d_Min);
            Assert.Equal(new double[] { 5, 1, 2, 3, 4 }, md.s_IrradiaceSerie.Points.Select(p => p.YValues[0]));
            Assert.Equal(new double[] { 50, 5, 6, 7, 8 }, md.s_DoseSeries.Points.Select(p => p.YValues[0]));
            Assert.Equal(new[] { label, label + " UVA", label + " UVB", label + " UVC", label + " VIS" }, md.s_IrradProfileSeries.Select(s => s.Name));
            Assert.Equal(new double[] { 0, 0.5, 1, 1.5 }, md.s_IrradProfileSeries[0].Points.Select(p => p.XValue));
            Assert.Equal(7, md.s_IrradProfileSeries[0].Points[2].YValues[0]);
            Assert.Equal(3, md.s_IrradProfileSeries[2].Points[1].YValues[0]);
            Assert.All(md.s_IrradProfileSeries[3].Points, p => Assert.Equal(label, p.LegendText));
            // Reference measurements take RefColor and others take SumColor, both indexed by the
            // measurement number.
            Assert.Equal(SGlobals.RefColor[1], md.s_MeasSeries.Color);
            Assert.Equal(SGlobals.SumColor[1], Measurement(1, false).s_DoseSeries.Color);
        }

        [Fact]
        public void Offsets_AreAbsoluteAlignTheMaximumAndReset()
        {
            Series[] profiles = Measurement(0, false).s_IrradProfileSeries;
            OffsetFunktions offset = new OffsetFunktions();
            offset.setOffset(3, profiles);
            // A second call with the same value still gives +3, so the offset is set, not added.
            offset.setOffset(3, profiles);
            Assert.Equal(new double[] { 3, 3.5, 4, 4.5 }, profiles[0].Points.Select(p => p.XValue));
            Assert.Equal(3, profiles[4].Points[0].XValue);

            // Profile 0 peaks at X 1, so aligning its peak to 10 gives 9. This replaces the
            // earlier 3 in every series.
            Assert.Equal(9, offset.setOffsetMiddle(profiles, 10));
            Assert.Equal(10, profiles[0].Points.FindMaxByValue().XValue);
            Assert.Equal(9, profiles[2].Points[0].XValue);

            // Removing the offset returns every X to its unshifted value.
            offset.deleteOffset(profiles);
            Assert.Equal(0, profiles[1].Points[0].XValue);
        }
    }
}
