namespace UVpadViewer2DEMO.PupUpForms
{
    partial class DeleteImportMeas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteImportMeas));
            this.cLB_Import = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.b_Delete = new System.Windows.Forms.Button();
            this.b_break = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cLB_Import
            // 
            resources.ApplyResources(this.cLB_Import, "cLB_Import");
            this.cLB_Import.CheckOnClick = true;
            this.cLB_Import.FormattingEnabled = true;
            this.cLB_Import.Name = "cLB_Import";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // b_Delete
            // 
            resources.ApplyResources(this.b_Delete, "b_Delete");
            this.b_Delete.Name = "b_Delete";
            this.b_Delete.UseVisualStyleBackColor = true;
            this.b_Delete.Click += new System.EventHandler(this.b_Delete_Click);
            // 
            // b_break
            // 
            resources.ApplyResources(this.b_break, "b_break");
            this.b_break.Name = "b_break";
            this.b_break.UseVisualStyleBackColor = true;
            this.b_break.Click += new System.EventHandler(this.b_break_Click);
            // 
            // DeleteImportMeas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.b_break);
            this.Controls.Add(this.b_Delete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cLB_Import);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteImportMeas";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button b_Delete;
        private System.Windows.Forms.Button b_break;
        public System.Windows.Forms.CheckedListBox cLB_Import;
    }
}
