/*
 * Tests of the viewer's main jobs, each run through WithForm against the real Form1 with its three
 * demo measurements: the selection table, marking and charts, spectrum markers, the irradiance
 * profile and its offsets, bar charts, comments, saving to CSV, loading and deleting references,
 * device info, language and settings kept for the next start. The internal static helpers at the
 * top reach private fields by name through Harness.Get, and ErrorPathTests uses them through a
 * using static import. Handlers that a click or key press would raise are called directly through
 * Harness.Call, and the dialogs a command opens are answered in order through Answering.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UVpadViewer2DEMO.LanguageR;
using Xunit;
using static UVpadViewer2DEMO.Tests.Harness;

namespace UVpadViewer2DEMO.Tests
{
    /// <summary>One test a job of the viewer, each through the real main window.</summary>
    public class JobTests
    {
        /// <summary>
        /// Find searches the whole control tree of the form and needs exactly one control of that
        /// name.
        /// </summary>
        internal static DataGridView Table(Form1 form) => Find<DataGridView>(form, "dGV_MeasSelection");
        /// <summary>
        /// These helpers read private fields by name, so they stop working when a field is renamed.
        /// </summary>
        internal static MeasumentDisplay Display(Form1 form) => Get<MeasumentDisplay>(form, "_measumentDisplayAkt");
        internal static Chart Chart(Form1 form, string name) => Get<Chart>(Display(form), name);
        internal static MeasumentDataLists Lists(Form1 form) => Get<MeasumentDataLists>(form, "_dataLists");

        internal static void Mark(Form1 form, int row)
        {
            // A click on column 2 of the row, the cell that shows the total irradiance (55,8314 in
            // row 0), marks the measurement.
            Call(Table(form), "OnCellClick", new DataGridViewCellEventArgs(2, row));
        }

        /// <summary>Saves all measurements through the menu into the file.</summary>
        internal static void SaveAll(Form1 form, string path)
        {
            // The save command opens one dialog, the save file dialog, and the path is typed into
            // its name box.
            Answering(form, () => Click(form, "alleMessungenSpeicherToolStripMenuItem"), d => AnswerFile(d, path));
        }

        /// <summary>Loads every measurement of the file as a reference through the menu.</summary>
        internal static void LoadAllReferences(Form1 form, string path)
        {
            // Two dialogs in order: the open file dialog, then the selection dialog, where
            // b_Import takes every measurement.
            Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, path), d => Find<Button>(d, "b_Import").PerformClick());
        }

        internal static string TempCsv()
        {
            // A new GUID in the name keeps the files of different tests apart.
            return Path.Combine(Path.GetTempPath(), "uvpad_" + Guid.NewGuid().ToString("N") + ".csv");
        }

        [Fact]
        public void Start_ShowsDemoMeasurementsAndDevice()
        {
            WithForm(form =>
            {
                DataGridView table = Table(form);
                // One row for each demo measurement; the numbers are formatted in the German
                // culture set by the harness, so the decimal sign is a comma.
                Assert.Equal(3, table.Rows.Count);
                // The date cell uses the "G" pattern of the current culture, so the expected text
                // is built the same way.
                Assert.Equal(new DateTime(2026, 12, 1, 10, 15, 0).ToString("G"), table[1, 0].Value);
                Assert.Equal("55,8314", table[2, 0].Value);
                Assert.Equal("31,6141", table[6, 0].Value);
                // Row 1 has the sum color in its first cell, a pink row background, a Tmax tooltip
                // of 35 s and the high-sensitivity hint in column 12.
                Assert.Equal(SGlobals.SumColor[1], table[0, 1].Style.BackColor);
                Assert.Equal(Color.LightPink, table.Rows[1].DefaultCellStyle.BackColor);
                Assert.Equal("Tmax: 35 s", table[1, 1].ToolTipText);
                Assert.Equal(GUITexte.tt_SensHigh, table[12, 1].ToolTipText);
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                // The device is shown by name with its serial in brackets, on a green background.
                Assert.Equal("DemoPad [20150815]", status.tSSL_NameandNumber.Text);
                Assert.Equal(Color.LightGreen, status.tSSL_NameandNumber.BackColor);
                Assert.StartsWith("Viewer DEMO - SW: ", form.Text);
            });
        }

        [Fact]
        public void MarkingRows_ChartsAndValueTablesFollow()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                // One marked row gives one spectrum series and five profile series in
                // c_IrradScope, one for each of the five bands in the bar charts.
                Assert.Single(Chart(form, "c_Spectrum").Series);
                Assert.Equal(5, Chart(form, "c_IrradScope").Series.Count);
                Assert.Equal("E [mW/cm²/nm]", Chart(form, "c_Spectrum").ChartAreas[0].AxisY.Title);
                DataGridView dose = Get<DataGridView>(Display(form), "dGV_DoseMax");
                // The dose table shows the total band to one decimal: 4596.9218 becomes 4596,9,
                // next to the irradiance 55.8314 shown as 55,8.
                Assert.Equal("4596,9", dose[1, 0].Value);
                Assert.Equal("55,8", dose[0, 0].Value);

                // A double click on row 2 leaves only that measurement's spectrum in the chart.
                Call(Table(form), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 2));
                Assert.Equal(Lists(form).mD_UvPad[2].s_MeasSeries.Name, Chart(form, "c_Spectrum").Series.Single().Name);

                // With all three marked, the scope drops from five band series to one per
                // measurement, three in all, as does the bar chart.
                Click(form, "selectAllToolStripMenuItem");
                Assert.Equal(3, Chart(form, "c_IrradChart").Series.Count);
                Assert.Equal(3, Chart(form, "c_IrradScope").Series.Count);
                Click(form, "deselectAlloolStripMenuItem");
                Assert.Empty(Chart(form, "c_Spectrum").Series);
            });
        }

        [Fact]
        public void SpectrumMarkers_SumTheIrradianceBetweenThem()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                DataGridView summ = Get<DataGridView>(Display(form), "dGV_ValueSumm");
                // The default markers give 20,83, the third band value 20.8268 of the bar chart
                // rounded to two places.
                Assert.Equal("20,83 [mW/cm²]", summ[2, 2].Value);

                summ[1, 1].Value = "330,0 nm";
                Call(summ, "OnCellEndEdit", new DataGridViewCellEventArgs(1, 1));
                Series spectrum = Lists(form).mD_UvPad[0].s_MeasSeries;
                // The expected sum adds the first Y of every spectrum point from 315 to 330 nm
                // inclusive, multiplies it by 1.25 and is rounded to two places for the text.
                double expected = spectrum.Points.Where(p => p.XValue >= 315 && p.XValue <= 330).Sum(p => p.YValues[0]) * 1.25;
                Assert.Equal(Math.Round(expected, 2) + " [mW/cm²]", summ[2, 2].Value);

                Chart chart = Chart(form, "c_Spectrum");
                Axis x = chart.ChartAreas[0].AxisX;
                // Pixel positions come from the axis of the charting stub, through the plot
                // rectangle and the axis range, so the drag from 330 to 400 nm hits the matching
                // pixels.
                int from = (int)Math.Round(x.ValueToPixelPosition(330)), to = (int)Math.Round(x.ValueToPixelPosition(400));
                Call(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from, 100, 0));
                Call(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to, 100, 0));
                Call(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to, 100, 0));
                // Pixels are rounded to whole numbers, so the second marker only has to land
                // within 1 nm of 400.
                Assert.InRange(Display(form).dLamda2, 399, 401);
                Assert.Equal(Math.Round(Lists(form).mD_UvPad[0].d_valueBestCustom, 2) + " [mW/cm²]", summ[2, 2].Value);
                // Markers dragged from 330 to 400 nm must give a custom value between 20 and 21.7,
                // near the default 20,83.
                Assert.InRange(Lists(form).mD_UvPad[0].d_valueBestCustom, 20, 21.7);
            });
        }

        [Fact]
        public void IrradianceProfile_BandSelectorAndAxisLimitsSetTheDoseRange()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                MeasumentDisplay display = Display(form);
                // Index 2 of the band selector leaves only band series 2 in the scope, whose name
                // ends with UVB.
                display.cB_SpectralCurve.SelectedIndex = 2;
                Assert.Equal(Lists(form).mD_UvPad[0].s_IrradProfileSeries[2].Name, Chart(form, "c_IrradScope").Series.Single().Name);
                Assert.EndsWith("UVB", Chart(form, "c_IrradScope").Series.Single().Name);

                // An X maximum of 60 s limits the dose to the samples up to 60 s; each sample adds
                // its Y value times the 0.5 s interval, so 10 samples of 4 mW/cm² give 20,0.
                display.cB_X_AxisMax.Text = "60";
                Call(display.cB_X_AxisMax, "OnLeave", EventArgs.Empty);
                Assert.Equal(60, Chart(form, "c_IrradScope").ChartAreas[0].AxisX.Maximum);
                Series total = Lists(form).mD_UvPad[0].s_IrradProfileSeries[0];
                double dose = total.Points.Where(p => p.XValue <= 60).Sum(p => p.YValues[0]) * 0.5;
                Assert.Equal(dose.ToString("F1"), display.dGV_DoseMax[1, 0].Value);
            });
        }

        [Fact]
        public void Offsets_PerMeasurementAlignedAndReset()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                Mark(form, 2);
                MeasumentDisplay display = Display(form);
                // The irradiance tab and its scope page are selected before the offset controls
                // are used.
                Find<TabControl>(display, "tP_Graf").SelectedTab = Find<TabPage>(display, "tB_Bestr");
                Find<TabControl>(display, "tC_Irrad").SelectedTab = Find<TabPage>(display, "tP_Scope");
                MeasumentData first = Lists(form).mD_UvPad[0], third = Lists(form).mD_UvPad[2];
                // Selecting measurement 0 and an offset of 10 shifts every band series of that
                // measurement, moving the first X from 0 to 10 in bands 0 and 4.
                display.cB_MeasSelectTime.SelectedIndex = 0;
                display.nUD_Offset.Value = 10;
                Assert.Equal(10, first.s_IrradProfileSeries[0].Points[0].XValue);
                Assert.Equal(10, first.s_IrradProfileSeries[4].Points[0].XValue);

                // Peak alignment must put the total-band maxima of both measurements at the same
                // X; the first measurement's offset then equals its first X, because its samples
                // start at 0.
                display.b_MaxTogether.PerformClick();
                Assert.Equal(first.s_IrradProfileSeries[0].Points.FindMaxByValue().XValue, third.s_IrradProfileSeries[0].Points.FindMaxByValue().XValue);
                Assert.Equal(first.d_Offset, first.s_IrradProfileSeries[0].Points[0].XValue);

                // Reset must move the first points back to 0 and set every offset, the third
                // measurement's as well, to 0.
                display.b_ResetOffset.PerformClick();
                Assert.Equal(0, first.s_IrradProfileSeries[0].Points[0].XValue);
                Assert.Equal(0, third.d_Offset);

                // Aligned in the middle of 0..60 s, the third measurement's maximum at 50 s moves back.
                display.cB_X_AxisMax.Text = "60";
                Call(display.cB_X_AxisMax, "OnLeave", EventArgs.Empty);
                display.b_MaxTogether.PerformClick();
                display.cB_MeasSelectTime.SelectedIndex = 1;
                // The third measurement's peak at 50 s moves to 30 s, the middle of 0 to 60, so
                // its offset is 50 − 20 = 30, shown as −20.
                Assert.Equal(-20m, display.nUD_Offset.Value);
                Assert.Equal(-20, third.d_Offset);

                // After ClearAll, adding a single series through setSerietuChart leaves that
                // series as the only entry of the selector.
                display.ClearAll();
                display.setSerietuChart(2, third.s_IrradiaceSerie);
                Assert.Equal(new object[] { third.s_IrradiaceSerie.Name }, display.cB_MeasSelectTime.Items.Cast<object>());
            });
        }

        [Fact]
        public void BarCharts_ShowIrradianceAndDoseOfEachBand()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                Series irradiance = Chart(form, "c_IrradChart").Series.Single();
                Series dose = Chart(form, "c_IrradDoseChart").Series.Single();
                // One bar per band in each chart, with X values 1 to 5, and the dose chart titled
                // in mJ/cm².
                Assert.Equal(new[] { 55.8314, 31.6141, 20.8268, 2.7304, 1.0634 }, irradiance.Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 4596.9218, 2602.9744, 1714.7925, 224.8075, 87.554 }, dose.Points.Select(p => p.YValues[0]));
                Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, dose.Points.Select(p => p.XValue));
                Assert.Equal("D [mJ/cm²]", Chart(form, "c_IrradDoseChart").ChartAreas[0].AxisY.Title);
            });
        }

        [Fact]
        public void Comment_TypedIntoTheCellIsStoredOnTheMeasurement()
        {
            WithForm(form =>
            {
                // A click on column 15 of row 0 opens a RichTextBox on the form for the comment.
                Call(Table(form), "OnCellClick", new DataGridViewCellEventArgs(15, 0));
                RichTextBox box = form.Controls.OfType<RichTextBox>().Single();
                box.Text = "Neue Lampe";
                // Alt+Return must add the line break seen in the result and keep the box open for
                // more text.
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return | Keys.Alt));
                box.Text += "zweite Zeile";
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                // Plain Return must end the edit: the key press is suppressed, the text is stored
                // on the measurement and in the cell, and the box is removed.
                Call(box, "OnKeyDown", enter);
                Assert.True(enter.SuppressKeyPress);
                Assert.Equal("Neue Lampe\r\nzweite Zeile", Lists(form).mD_UvPad[0].s_kommentarINmessung);
                Assert.Equal("Neue Lampe\r\nzweite Zeile", Table(form)[15, 0].Value);
                Assert.Empty(form.Controls.OfType<RichTextBox>());
            });
        }

        [Fact]
        public void SaveAll_WritesTheMeasurementsAsCsv()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                // Row 0 holds the serials, one column per measurement, row 10 the dates and row 16
                // the total maximum irradiance.
                SaveAll(form, path);
                string[] lines = File.ReadAllLines(path);
                Assert.Equal("DemoPad Seriennummer:;'20150815;'20150815;'20150815", lines[0]);
                Assert.Equal("Messdatum:;01.12.2026;02.12.2026;03.12.2026", lines[10]);
                Assert.Equal("Max. Bestrahlungsstärke gesamt:;55,8314;47,2173;80,875", lines[16]);
                Assert.Equal(CSVText.s_ExportFin, StatusText(form));

                // Again over the file, now longer, on a system whose culture is not the language.
                File.AppendAllText(path, "alter Rest\r\n");
                // A British culture on the thread while the viewer language stays German: row 10
                // must still come out as 01.12.2026.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Answering(form, () => Click(form, "alleMessungenSpeicherToolStripMenuItem"),
                    d => d.BeginInvoke(new Action(() => AnswerFile(d, path))), d => d.DialogResult = DialogResult.OK);
                string[] again = File.ReadAllLines(path);
                Assert.Equal(lines.Length, again.Length);
                Assert.Equal(lines[10], again[10]);
            });
            File.Delete(path);
        }

        [Fact]
        public void LoadReference_PicksMeasurementsOfAFile()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                SaveAll(form, path);
                // With only item 1 checked, b_importSelect adds a single reference, the 2 December
                // 11:30 measurement, as an extra row at the top marked "Ref.: ".
                Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, path), d =>
                {
                    Find<CheckedListBox>(d, "cLB_Import").SetItemChecked(1, true);
                    Find<Button>(d, "b_importSelect").PerformClick();
                });
                MeasumentData reference = Lists(form).mD_RefMeas.Single();
                Assert.True(reference.b_isRefMeas);
                Assert.Equal(new DateTime(2026, 12, 2, 11, 30, 0), reference.dt_TimeStamp);
                Assert.Equal(4, Table(form).Rows.Count);
                Assert.Equal("Ref.: " + reference.dt_TimeStamp.ToString("G"), Table(form)[1, 0].Value);
            });
            File.Delete(path);
        }

        [Fact]
        public void DeleteReferences_RemovesTheCheckedOnes()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                SaveAll(form, path);
                LoadAllReferences(form, path);
                MeasumentData second = Lists(form).mD_RefMeas[1];

                Answering(form, () => Click(form, "deleteRefmeasToolStripMenuItem"), d =>
                {
                    // Items 0 and 2 are checked and deleted, so the middle reference must remain
                    // as the same object, with 3 demo rows plus 1 in the table.
                    Find<CheckedListBox>(d, "cLB_Import").SetItemChecked(0, true);
                    Find<CheckedListBox>(d, "cLB_Import").SetItemChecked(2, true);
                    Find<Button>(d, "b_Delete").PerformClick();
                });
                Assert.Same(second, Lists(form).mD_RefMeas.Single());
                Assert.Equal(4, Table(form).Rows.Count);
            });
            File.Delete(path);
        }

        [Fact]
        public void Info_ShowsDeviceData()
        {
            WithForm(form =>
            {
                // The info box separates its lines with \n, and the lines after Erythem CIE are
                // indented with three tabs.
                string info = Answering(form, () => Click(form, "tSMI_Info")).Single();
                Assert.Contains(GUITexte.s_InfoHeader, info);
                Assert.Contains("DemoPad\n", info);
                Assert.Contains("20150815\n", info);
                Assert.Contains("1.3.5\n", info);
                Assert.Contains("15.01.2027", info);
                Assert.Contains("Erythem CIE\n\t\t\tVitamin D", info);
            });
        }

        [Fact]
        public void Language_SwitchesToEnglishAndBack()
        {
            WithForm(form =>
            {
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                // English is stored in the settings and relabels tab pages, table headers, menus
                // and the custom labels of the bar chart; German restores them.
                status.tSMI_En.PerformClick();
                Assert.True(Properties.Settings.Default.b_isEnglish);
                Assert.Equal("Spectrum", Find<TabPage>(form, "tPSpec").Text);
                Assert.Equal("Measurement", Table(form).Columns[1].HeaderText);
                Assert.Equal("Save", Get<ToolStripMenuItem>(form, "tSMI_Speichern").Text);
                Assert.Equal("Total", Chart(form, "c_IrradChart").ChartAreas[0].AxisX.CustomLabels[0].Text);
                Assert.Equal("English", status.tDDB_Language.Text);

                status.tSMI_DE.PerformClick();
                Assert.False(Properties.Settings.Default.b_isEnglish);
                Assert.Equal("Spektrum", Find<TabPage>(form, "tPSpec").Text);
                Assert.Equal("Messung", Table(form).Columns[1].HeaderText);
            });
        }

        [Fact]
        public void DeviceOnlyMenus_AnswerNotInDemo()
        {
            WithForm(form =>
            {
                // Each of these five device-only commands must open exactly one message with
                // s_NotInDemo.
                foreach (string item in new[] { "tSMI_Dis_Connect", "tSMI_NewLode", "tSMI_Delete", "tSMI_Live", "tSMI_ConfigTool" })
                    Assert.Contains(AnnoText.s_NotInDemo, Answering(form, () => Click(form, item)).Single());
            });
        }

        [Fact]
        public void WindowLayoutAndMarkers_AreKeptForTheNextStart()
        {
            WithForm(form =>
            {
                // Settings are reset only when the test starts and ends, so the second form made
                // here reads what the first one kept on closing: size, splitter within 5 pixels
                // and a marker of 330.
                Mark(form, 0);
                form.Size = new Size(1000, 700);
                Find<SplitContainer>(form, "sC_Main").SplitterDistance = 150;
                DataGridView summ = Get<DataGridView>(Display(form), "dGV_ValueSumm");
                summ[1, 0].Value = "330";
                Call(summ, "OnCellEndEdit", new DataGridViewCellEventArgs(1, 0));
                form.Close();

                Form1 again = new Form1();
                again.Show();
                Application.DoEvents();
                Assert.InRange(Find<SplitContainer>(again, "sC_Main").SplitterDistance, 145, 155);
                Assert.Equal(330, Display(again).dLamda1);
                Assert.Equal(new Size(1000, 700), again.Size);
                again.Close();
            });
        }
    }
}
