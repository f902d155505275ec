using System.Drawing;
using System.Windows.Forms;

namespace UVpadViewer2DEMO
{
    /// <summary>
    /// Status bar of the main window: device name and serial number, progress, the last event
    /// text and the language menu.
    /// </summary>
    public class StatusStrip : System.Windows.Forms.StatusStrip
    {
        public ToolStripStatusLabel tSSL_NameandNumber = new ToolStripStatusLabel();
        public ToolStripProgressBar tS_ProgressBar = new ToolStripProgressBar();
        public ToolStripDropDownButton tDDB_Language = new ToolStripDropDownButton();
        public ToolStripMenuItem tSMI_DE = new ToolStripMenuItem("Deutsch");
        public ToolStripMenuItem tSMI_En = new ToolStripMenuItem("English");
        private ToolStripStatusLabel tSSL_Event = new ToolStripStatusLabel();

        public StatusStrip()
        {
            tSSL_NameandNumber.Name = "tSSL_NameandNumber";
            tS_ProgressBar.Name = "tS_ProgressBar";
            tSSL_Event.Name = "tSSL_Event";
            tSSL_Event.Spring = true;
            tSSL_Event.TextAlign = ContentAlignment.MiddleLeft;
            tDDB_Language.Name = "tDDB_Language";
            tSMI_DE.Name = "tSMI_DE";
            tSMI_En.Name = "tSMI_En";
            tDDB_Language.DropDownItems.AddRange(new ToolStripItem[] { tSMI_DE, tSMI_En });
            Items.AddRange(new ToolStripItem[] { tSSL_NameandNumber, tS_ProgressBar, tSSL_Event, tDDB_Language });
        }

        /// <summary>Shows the text of an event; errors are shown red on pink.</summary>
        public void SetEventText(bool isError, string text)
        {
            tSSL_Event.Text = text;
            tSSL_Event.ForeColor = isError ? Color.DarkRed : SystemColors.ControlText;
            tSSL_Event.BackColor = isError ? Color.LightPink : SystemColors.Control;
        }
    }
}
