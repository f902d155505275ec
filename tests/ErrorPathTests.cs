/*
 * Tests of the error paths, each driving the real main window through Harness: WithForm runs the
 * test on an STA thread of its own, and Answering hands the modal dialogs that open, in order, to
 * the given answer actions and closes any further ones. Entries are committed by calling protected
 * handlers such as OnCellEndEdit or OnLeave through reflection, because no user focuses the
 * controls. Temporary CSV files come from TempCsv, are written by SaveAll and read back through
 * the load-reference menu, and are deleted once WithForm returns. The demo data gives three
 * measurements at start, and several counts below rest on that.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UVpadViewer2DEMO.LanguageR;
using Xunit;
using static UVpadViewer2DEMO.Tests.Harness;
using static UVpadViewer2DEMO.Tests.JobTests;

namespace UVpadViewer2DEMO.Tests
{
    /// <summary>The checks the jobs rest on: wrong entries, nothing to save, files that are refused.</summary>
    public class ErrorPathTests
    {
        [Fact]
        public void MarkerEntry_EmptyOrWrongIsReportedAndKeepsTheMarker()
        {
            WithForm(form =>
            {
                // Marking row 0 sets the spectrum markers; the first one stands at 315 nm, which
                // each refused entry must leave unchanged.
                Mark(form, 0);
                DataGridView summ = Get<DataGridView>(Display(form), "dGV_ValueSumm");
                // A word and an empty string must both be refused the same way, and after each one
                // the cell is rewritten from the kept marker in the German format the harness
                // sets, with a comma as the decimal sign.
                foreach (string entry in new[] { "abc", "" })
                {
                    summ[1, 0].Value = entry;
                    // Setting Value alone does not run the check; OnCellEndEdit raises
                    // CellEndEdit, as a finished edit in the grid would.
                    Call(summ, "OnCellEndEdit", new DataGridViewCellEventArgs(1, 0));
                    Assert.Equal(AnnoText.e_noValidEntry, StatusText(form));
                    Assert.Equal(315, Display(form).dLamda1);
                    Assert.Equal("315,0 nm", summ[1, 0].Value);
                }
            });
        }

        [Fact]
        public void AxisEntry_WrongOrOutOfOrderIsReported()
        {
            WithForm(form =>
            {
                Mark(form, 0);
                MeasumentDisplay display = Display(form);
                // The X axis of the irradiance profile chart has 0 as its minimum after marking,
                // and neither wrong entry may change it.
                var axis = Chart(form, "c_IrradScope").ChartAreas[0].AxisX;
                display.cB_X_AxisMin.Text = "x1";
                // The combo box entry is read when the box is left, so OnLeave is called to raise
                // Leave.
                Call(display.cB_X_AxisMin, "OnLeave", EventArgs.Empty);
                Assert.Equal(AnnoText.e_noValidEntry, StatusText(form));
                Assert.Equal(0, axis.Minimum);

                // The status text is cleared first, so the next assertion only passes if the
                // second entry sets the message again.
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                status.SetEventText(false, "");
                // A readable number in the wrong order to the axis range is refused too, and the
                // box falls back to Auto.
                display.cB_X_AxisMin.Text = "500";
                Call(display.cB_X_AxisMin, "OnLeave", EventArgs.Empty);
                Assert.Equal(AnnoText.e_noValidEntry, StatusText(form));
                Assert.Equal("Auto", display.cB_X_AxisMin.Text);
                Assert.Equal(0, axis.Minimum);
            });
        }

        [Fact]
        public void SaveMarked_WithNothingMarkedShowsAMessage()
        {
            WithForm(form =>
            {
                // With no row marked, the command must open exactly one message box; Single fails
                // if none or several open.
                string message = Answering(form, () => Click(form, "markierteMessungSpeicherToolStripMenuItem")).Single();
                // Only the part of the resource text before the first tab is compared, because the
                // dialog texts are matched with Contains.
                Assert.Contains(SGlobals.getMBString(AnnoText.s_NoMeasSelect).Split('\t')[0], message);
            });
        }

        [Fact]
        public void LoadReference_RefusesLiveRecordingsAndForeignFiles()
        {
            string live = TempCsv(), other = TempCsv();
            // One file whose first line names a live recording, and one with no measurement layout
            // at all.
            File.WriteAllLines(live, new[] { "DemoPad LIVE;'20150815", "x" });
            File.WriteAllLines(other, new[] { "Einkaufsliste;Brot", "Milch;Butter" });
            WithForm(form =>
            {
                // The first dialog is the open file dialog, answered with the path; the refusal
                // message opens last, so Last picks it.
                string shown = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, live)).Last();
                Assert.Contains(SGlobals.getMBString(AnnoText.e_NoLiveImport).Split('\t')[0], shown);

                // A Yes answers the second dialog for the foreign file; the load must then fail
                // with the message that names the file.
                shown = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, other), d => d.DialogResult = DialogResult.Yes).Last();
                Assert.Contains(SGlobals.getMBString(AnnoText.s_ErrorWhileLoad, other).Split('\t')[0], shown);
                // Nothing may be added: no reference, and the table still shows only the three
                // demo rows.
                Assert.Empty(Lists(form).mD_RefMeas);
                Assert.Equal(3, Table(form).Rows.Count);
            });
            File.Delete(live);
            File.Delete(other);
        }

        [Fact]
        public void LoadReference_FromAnotherDeviceAsksFirstAndAddsNoDuplicates()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                SaveAll(form, path);
                // Every occurrence of the serial in the saved file is replaced, so the file
                // appears to come from another device.
                File.WriteAllText(path, File.ReadAllText(path).Replace("'20150815", "'99999"));

                // Answering No to the other-device question must stop the import.
                var seen = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, path), d => d.DialogResult = DialogResult.No);
                Assert.Contains("Anderes Gerät", seen.Last());
                Assert.Empty(Lists(form).mD_RefMeas);

                // After two imports answered Yes, the second must not add the same measurements
                // again: 3 references and 6 rows, the 3 demo rows plus 3 reference rows.
                for (int i = 0; i < 2; i++)
                    Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, path), d => d.DialogResult = DialogResult.Yes, d => Find<Button>(d, "b_Import").PerformClick());
                Assert.Equal(3, Lists(form).mD_RefMeas.Count);
                Assert.Equal(6, Table(form).Rows.Count);
            });
            File.Delete(path);
        }

        [Fact]
        public void DeleteReferences_NoneLoadedOrCancelledDeletesNothing()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                // With no references loaded, the delete command only reports s_NoRefMeas in the
                // status bar.
                Click(form, "deleteRefmeasToolStripMenuItem");
                Assert.Equal(AnnoText.s_NoRefMeas, StatusText(form));

                SaveAll(form, path);
                LoadAllReferences(form, path);
                // Checking an item and then cancelling with b_break must leave all three
                // references in place.
                Answering(form, () => Click(form, "deleteRefmeasToolStripMenuItem"), d =>
                {
                    Find<CheckedListBox>(d, "cLB_Import").SetItemChecked(1, true);
                    Find<Button>(d, "b_break").PerformClick();
                });
                Assert.Equal(3, Lists(form).mD_RefMeas.Count);
            });
            File.Delete(path);
        }

        [Fact]
        public void CsvSavedInEnglish_LoadsBackInGerman()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                // Saving in English writes English labels and the date month first: 1 December
                // 2026 becomes 12/01/2026, against 01.12.2026 in a German file.
                status.tSMI_En.PerformClick();
                SaveAll(form, path);
                Assert.StartsWith("Measurement date:;12/01/2026", File.ReadAllLines(path)[10]);
                status.tSMI_DE.PerformClick();

                // Read back while the language is German, the English labels and dates must still
                // parse, and the time stamps, time of maximum, OK flag and first sensitivity value
                // must match the originals.
                LoadAllReferences(form, path);
                Assert.Equal(Lists(form).mD_UvPad.Select(m => m.dt_TimeStamp), Lists(form).mD_RefMeas.Select(m => m.dt_TimeStamp));
                Assert.Equal(Lists(form).mD_UvPad[2].t_zeitverlauf_Emax, Lists(form).mD_RefMeas[2].t_zeitverlauf_Emax);
                Assert.Equal(Lists(form).mD_UvPad[1].mS_MeasurmentOK, Lists(form).mD_RefMeas[1].mS_MeasurmentOK);
                Assert.Equal(Lists(form).mD_UvPad[2].empfindlichkeit_in_Messung[0], Lists(form).mD_RefMeas[2].empfindlichkeit_in_Messung[0]);
            });
            File.Delete(path);
        }

        [Fact]
        public void CsvWithSeveralIntervals_KeepsEachMeasurementsOwn()
        {
            string path = TempCsv(), again = TempCsv();
            WithForm(form =>
            {
                MeasumentData second = Lists(form).mD_UvPad[1];
                // Once the second measurement gets a 1 s interval while the others keep 0.5 s,
                // each measurement after the first takes a column more, which the empty fields in
                // the serial row show.
                second.zeitverlauf_intervall = 1;
                SaveAll(form, path);
                Assert.Equal("DemoPad Seriennummer:;'20150815;;'20150815;;'20150815", File.ReadAllLines(path)[0]);
                LoadAllReferences(form, path);
                // Each reference must get back its own interval, and every one keeps a measuring
                // duration of 240.
                Assert.Equal(new[] { 0.5, 1, 0.5 }, Lists(form).mD_RefMeas.Select(m => m.zeitverlauf_intervall));
                Assert.Equal(new long[] { 240, 240, 240 }, Lists(form).mD_RefMeas.Select(m => m.l_messdauer_t));

                // With 0.5 s for all three again, the file goes back to one column per
                // measurement.
                second.zeitverlauf_intervall = 0.5;
                SaveAll(form, again);
                Assert.Equal("DemoPad Seriennummer:;'20150815;'20150815;'20150815", File.ReadAllLines(again)[0]);
            });
            File.Delete(path);
            File.Delete(again);
        }

        [Fact]
        public void IrradianceProfile_AMeasurementWithoutSamplesLeavesTheOthersDrawn()
        {
            string path = TempCsv();
            WithForm(form =>
            {
                SaveAll(form, path);
                string[] lines = File.ReadAllLines(path);
                // The last field of the CSV row at index 33 is replaced with 0, so one measurement
                // loads without samples.
                lines[33] = lines[33].Remove(lines[33].LastIndexOf(';') + 1) + "0";
                File.WriteAllLines(path, lines);
                LoadAllReferences(form, path);
                Mark(form, 1);
                Mark(form, 2);
                // Both marked references must still be charted, in marking order, with the total
                // band series of each.
                Series[] drawn = Chart(form, "c_IrradScope").Series.ToArray();
                Assert.Equal(new[] { Lists(form).mD_RefMeas[1].s_IrradProfileSeries[0], Lists(form).mD_RefMeas[2].s_IrradProfileSeries[0] }, drawn);
                // The Y maximum comes from the peak of the first drawn series, times 1.1 plus 1
                // and rounded: a peak of 50 gives 56.
                Assert.Equal(Math.Round(drawn[0].Points.FindMaxByValue().YValues[0] * 1.1 + 1), Chart(form, "c_IrradScope").ChartAreas[0].AxisY.Maximum);
            });
            File.Delete(path);
        }

        [Fact]
        public void StartWithoutDeviceData_SwitchesLanguageAndShowsInfo()
        {
            // A fresh empty directory, so the new form started there can only find the
            // DemoData.csv saved into it.
            string dir = Path.Combine(Path.GetTempPath(), "uvpad_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WithForm(form =>
            {
                // A file saved in English as the demo file: its measurements load, its device data don't.
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                // The differing interval makes the saved file the several-interval layout, which
                // the new start must read as well.
                Lists(form).mD_UvPad[1].zeitverlauf_intervall = 1;
                status.tSMI_En.PerformClick();
                SaveAll(form, Path.Combine(dir, "DemoData.csv"));
                status.tSMI_DE.PerformClick();
                form.Close();

                // Form1 reads its demo file from the working directory, so the directory is
                // switched before the new form is built.
                Directory.SetCurrentDirectory(dir);
                Form1 again = new Form1();
                // Showing the new form must open exactly one message with e_errrorMeasRead, while
                // the intervals and the duration of 240 show that the measurements did load.
                Assert.Contains(AnnoText.e_errrorMeasRead, Answering(again, () => again.Show()).Single());
                Assert.Equal(new[] { 0.5, 1, 0.5 }, Lists(again).mD_UvPad.Select(m => m.zeitverlauf_intervall));
                Assert.Equal(240, Lists(again).mD_UvPad[1].l_messdauer_t);

                StatusStrip againStatus = Get<StatusStrip>(again, "_BottomStatusStrip");
                againStatus.tSMI_En.PerformClick();
                // Without device data the name field shows s_NoDevice, and the info box still
                // carries the assembly version.
                Assert.Equal(GUITexte.s_NoDevice, againStatus.tSSL_NameandNumber.Text);
                Assert.Contains(typeof(Form1).Assembly.GetName().Version.ToString(), Answering(again, () => Click(again, "tSMI_Info")).Single());
                again.Close();
            });
            Directory.Delete(dir, true);
        }
    }
}
