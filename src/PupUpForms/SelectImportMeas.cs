/*
 * Dialog for picking entries in cLB_Import: one button returns OK with the user's checks, another
 * checks every entry before returning OK, and a third returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace UVpadViewer2DEMO.PupUpForms
{
    public partial class SelectImportMeas : Form
    {
        public SelectImportMeas()
        {
            InitializeComponent();
        }

        private void b_Import_Click(object sender, EventArgs e)
        {
            // Both import buttons share this handler, and only b_Import checks all entries first.
            if (sender == b_Import)
            {
                for (int i = 0; i < cLB_Import.Items.Count; i++)
                {
                    cLB_Import.SetItemCheckState(i, CheckState.Checked);
                }
            }            
            this.DialogResult = DialogResult.OK;    
            this.Close();
        }

        private void b_break_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
