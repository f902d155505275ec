using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static UVpadViewer2DEMO.Tests.Harness;

namespace UVpadViewer2DEMO.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_ShowsDemoMeasurementsAndDevice()
        {
            WithForm(form =>
            {
                DataGridView table = Find<DataGridView>(form, "dGV_MeasSelection");
                Assert.Equal(3, table.Rows.Count);
                Assert.Equal(new DateTime(2026, 12, 1, 10, 15, 0).ToString("G"), table[1, 0].Value);
                Assert.Equal("55,8314", table[2, 0].Value);
                Assert.Equal(SGlobals.SumColor[1], table[0, 1].Style.BackColor);
                Assert.Equal(Color.LightPink, table.Rows[1].DefaultCellStyle.BackColor);
                Assert.Equal("Tmax: 35 s", table[1, 1].ToolTipText);
                StatusStrip status = Get<StatusStrip>(form, "_BottomStatusStrip");
                Assert.Equal("DemoPad [20150815]", status.tSSL_NameandNumber.Text);
                Assert.Equal(Color.LightGreen, status.tSSL_NameandNumber.BackColor);
                Assert.StartsWith("Viewer DEMO - SW: ", form.Text);
            });
        }

        [Fact]
        public void Info_ShowsDeviceData()
        {
            WithForm(form =>
            {
                var seen = Answering(form, () => Get<ToolStripMenuItem>(form, "tSMI_Info").PerformClick());
                Console.WriteLine(seen.Single()); Assert.Contains("DemoPad", seen.Single());
            });
        }
    }
}
