/*
 * Dialog listing entries in cLB_Import as check boxes. Delete closes with OK and leaves the checks
 * for the caller to read; cancel clears every check and closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace UVpadViewer2DEMO.PupUpForms
{
    public partial class DeleteImportMeas : Form
    {
        public DeleteImportMeas()
        {
            InitializeComponent();
        }

        private void b_Delete_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void b_break_Click(object sender, EventArgs e)
        {
            // The caller removes every checked entry after the dialog closes, so cancelling
            // unchecks them all.
            for (int i = 0; i < cLB_Import.Items.Count; i++)
            {
                cLB_Import.SetItemCheckState(i, CheckState.Unchecked);
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
