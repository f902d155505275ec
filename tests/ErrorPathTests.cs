using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
                Mark(form, 0);
                DataGridView summ = Get<DataGridView>(Display(form), "dGV_ValueSumm");
                foreach (string entry in new[] { "abc", "" })
                {
                    summ[1, 0].Value = entry;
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
                var axis = Chart(form, "c_IrradScope").ChartAreas[0].AxisX;
                display.cB_X_AxisMin.Text = "x1";
                Call(display.cB_X_AxisMin, "OnLeave", EventArgs.Empty);
                Assert.Equal(AnnoText.e_noValidEntry, StatusText(form));
                Assert.Equal(0, axis.Minimum);

                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                status.SetEventText(false, "");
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
                string message = Answering(form, () => Click(form, "markierteMessungSpeicherToolStripMenuItem")).Single();
                Assert.Contains(SGlobals.getMBString(AnnoText.s_NoMeasSelect).Split('\t')[0], message);
            });
        }

        [Fact]
        public void LoadReference_RefusesLiveRecordingsAndForeignFiles()
        {
            string live = TempCsv(), other = TempCsv();
            File.WriteAllLines(live, new[] { "DemoPad LIVE;'20150815", "x" });
            File.WriteAllLines(other, new[] { "Einkaufsliste;Brot", "Milch;Butter" });
            WithForm(form =>
            {
                string shown = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, live)).Last();
                Assert.Contains(SGlobals.getMBString(AnnoText.e_NoLiveImport).Split('\t')[0], shown);

                shown = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, other), d => d.DialogResult = DialogResult.Yes).Last();
                Assert.Contains(SGlobals.getMBString(AnnoText.s_ErrorWhileLoad, other).Split('\t')[0], shown);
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
                File.WriteAllText(path, File.ReadAllText(path).Replace("'20150815", "'99999"));

                var seen = Answering(form, () => Click(form, "loadRefMeasToolStripMenuItem"), d => AnswerFile(d, path), d => d.DialogResult = DialogResult.No);
                Assert.Contains("Anderes Gerät", seen.Last());
                Assert.Empty(Lists(form).mD_RefMeas);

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
                Click(form, "deleteRefmeasToolStripMenuItem");
                Assert.Equal(AnnoText.s_NoRefMeas, StatusText(form));

                SaveAll(form, path);
                LoadAllReferences(form, path);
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
                status.tSMI_En.PerformClick();
                SaveAll(form, path);
                Assert.StartsWith("Measurement date:;12/1/2026", File.ReadAllLines(path)[10]);
                status.tSMI_DE.PerformClick();

                LoadAllReferences(form, path);
                Assert.Equal(Lists(form).mD_UvPad.Select(m => m.dt_TimeStamp), Lists(form).mD_RefMeas.Select(m => m.dt_TimeStamp));
                Assert.Equal(Lists(form).mD_UvPad[2].t_zeitverlauf_Emax, Lists(form).mD_RefMeas[2].t_zeitverlauf_Emax);
                Assert.Equal(Lists(form).mD_UvPad[1].mS_MeasurmentOK, Lists(form).mD_RefMeas[1].mS_MeasurmentOK);
                Assert.Equal(Lists(form).mD_UvPad[2].empfindlichkeit_in_Messung[0], Lists(form).mD_RefMeas[2].empfindlichkeit_in_Messung[0]);
            });
            File.Delete(path);
        }
    }
}
