namespace UVpadViewer2DEMO
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sC_Main = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_blBesDosis = new System.Windows.Forms.Label();
            this.l_blBesStaerke = new System.Windows.Forms.Label();
            this.dGV_MeasSelection = new System.Windows.Forms.DataGridView();
            this.Export_Marker = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dGVTB_Messung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Gesamt_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVA_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVB_BesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVC_GesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_VIS_GesBesSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Gesamt_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVA_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVB_GesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_UVC_GesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_VIS_BesDo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Integrationszeit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Aussteuerung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Messdauer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dGVTB_Kommentar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMS_SelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAlloolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.p_NoMeas = new System.Windows.Forms.Panel();
            this.l_keineMessung = new System.Windows.Forms.Label();
            this._measumentDisplayAkt = new UVpadViewer2DEMO.MeasumentDisplay();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tSMI_Dis_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_NewLode = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.tSMI_Live = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_ConfigTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_Speichern = new System.Windows.Forms.ToolStripMenuItem();
            this.alleMessungenSpeicherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markierteMessungSpeicherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMI_RefMeas = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRefMeasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRefmeasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pB_Logo = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tT_MoreInfos = new System.Windows.Forms.ToolTip(this.components);
            this._BottomStatusStrip = new UVpadViewer2DEMO.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.sC_Main)).BeginInit();
            this.sC_Main.Panel1.SuspendLayout();
            this.sC_Main.Panel2.SuspendLayout();
            this.sC_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_MeasSelection)).BeginInit();
            this.cMS_SelectAll.SuspendLayout();
            this.p_NoMeas.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Logo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // sC_Main
            // 
            this.sC_Main.BackColor = System.Drawing.SystemColors.InactiveBorder;
            resources.ApplyResources(this.sC_Main, "sC_Main");
            this.sC_Main.Name = "sC_Main";
            // 
            // sC_Main.Panel1
            // 
            this.sC_Main.Panel1.Controls.Add(this.panel1);
            this.sC_Main.Panel1.Controls.Add(this.p_NoMeas);
            resources.ApplyResources(this.sC_Main.Panel1, "sC_Main.Panel1");
            // 
            // sC_Main.Panel2
            // 
            this.sC_Main.Panel2.Controls.Add(this._measumentDisplayAkt);
            resources.ApplyResources(this.sC_Main.Panel2, "sC_Main.Panel2");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_blBesDosis);
            this.panel1.Controls.Add(this.l_blBesStaerke);
            this.panel1.Controls.Add(this.dGV_MeasSelection);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // l_blBesDosis
            // 
            this.l_blBesDosis.BackColor = System.Drawing.SystemColors.Control;
            this.l_blBesDosis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.l_blBesDosis, "l_blBesDosis");
            this.l_blBesDosis.Name = "l_blBesDosis";
            // 
            // l_blBesStaerke
            // 
            this.l_blBesStaerke.BackColor = System.Drawing.SystemColors.Control;
            this.l_blBesStaerke.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.l_blBesStaerke, "l_blBesStaerke");
            this.l_blBesStaerke.Name = "l_blBesStaerke";
            // 
            // dGV_MeasSelection
            // 
            this.dGV_MeasSelection.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dGV_MeasSelection.AllowUserToAddRows = false;
            this.dGV_MeasSelection.AllowUserToDeleteRows = false;
            this.dGV_MeasSelection.AllowUserToResizeColumns = false;
            this.dGV_MeasSelection.AllowUserToResizeRows = false;
            this.dGV_MeasSelection.BackgroundColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dGV_MeasSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_MeasSelection.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dGV_MeasSelection.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dGV_MeasSelection, "dGV_MeasSelection");
            this.dGV_MeasSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_MeasSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Export_Marker,
            this.dGVTB_Messung,
            this.dGVTB_Gesamt_BesSt,
            this.dGVTB_UVA_BesSt,
            this.dGVTB_UVB_BesSt,
            this.dGVTB_UVC_GesSt,
            this.dGVTB_VIS_GesBesSt,
            this.dGVTB_Gesamt_BesDo,
            this.dGVTB_UVA_BesDo,
            this.dGVTB_UVB_GesDo,
            this.dGVTB_UVC_GesDo,
            this.dGVTB_VIS_BesDo,
            this.dGVTB_Integrationszeit,
            this.dGVTB_Aussteuerung,
            this.dGVTB_Messdauer,
            this.dGVTB_Kommentar});
            this.dGV_MeasSelection.ContextMenuStrip = this.cMS_SelectAll;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_MeasSelection.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGV_MeasSelection.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dGV_MeasSelection.EnableHeadersVisualStyles = false;
            this.dGV_MeasSelection.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dGV_MeasSelection.MultiSelect = false;
            this.dGV_MeasSelection.Name = "dGV_MeasSelection";
            this.dGV_MeasSelection.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_MeasSelection.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGV_MeasSelection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGV_MeasSelection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_MeasSelection.ShowCellErrors = false;
            this.dGV_MeasSelection.ShowEditingIcon = false;
            this.dGV_MeasSelection.ShowRowErrors = false;
            this.dGV_MeasSelection.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_MeasSelection_CellClick);
            this.dGV_MeasSelection.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_MeasSelection_CellDoubleClick);
            // 
            // Export_Marker
            // 
            this.Export_Marker.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Export_Marker.FalseValue = "0";
            this.Export_Marker.FillWeight = 30F;
            resources.ApplyResources(this.Export_Marker, "Export_Marker");
            this.Export_Marker.IndeterminateValue = "0";
            this.Export_Marker.Name = "Export_Marker";
            this.Export_Marker.ReadOnly = true;
            this.Export_Marker.TrueValue = "1";
            // 
            // dGVTB_Messung
            // 
            this.dGVTB_Messung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_Messung.FillWeight = 150F;
            resources.ApplyResources(this.dGVTB_Messung, "dGVTB_Messung");
            this.dGVTB_Messung.Name = "dGVTB_Messung";
            this.dGVTB_Messung.ReadOnly = true;
            this.dGVTB_Messung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Gesamt_BesSt
            // 
            this.dGVTB_Gesamt_BesSt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_Gesamt_BesSt.FillWeight = 70F;
            resources.ApplyResources(this.dGVTB_Gesamt_BesSt, "dGVTB_Gesamt_BesSt");
            this.dGVTB_Gesamt_BesSt.Name = "dGVTB_Gesamt_BesSt";
            this.dGVTB_Gesamt_BesSt.ReadOnly = true;
            this.dGVTB_Gesamt_BesSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVA_BesSt
            // 
            this.dGVTB_UVA_BesSt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVA_BesSt.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVA_BesSt, "dGVTB_UVA_BesSt");
            this.dGVTB_UVA_BesSt.Name = "dGVTB_UVA_BesSt";
            this.dGVTB_UVA_BesSt.ReadOnly = true;
            this.dGVTB_UVA_BesSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVB_BesSt
            // 
            this.dGVTB_UVB_BesSt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVB_BesSt.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVB_BesSt, "dGVTB_UVB_BesSt");
            this.dGVTB_UVB_BesSt.Name = "dGVTB_UVB_BesSt";
            this.dGVTB_UVB_BesSt.ReadOnly = true;
            this.dGVTB_UVB_BesSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVC_GesSt
            // 
            this.dGVTB_UVC_GesSt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVC_GesSt.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVC_GesSt, "dGVTB_UVC_GesSt");
            this.dGVTB_UVC_GesSt.Name = "dGVTB_UVC_GesSt";
            this.dGVTB_UVC_GesSt.ReadOnly = true;
            this.dGVTB_UVC_GesSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_VIS_GesBesSt
            // 
            this.dGVTB_VIS_GesBesSt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_VIS_GesBesSt.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_VIS_GesBesSt, "dGVTB_VIS_GesBesSt");
            this.dGVTB_VIS_GesBesSt.Name = "dGVTB_VIS_GesBesSt";
            this.dGVTB_VIS_GesBesSt.ReadOnly = true;
            this.dGVTB_VIS_GesBesSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Gesamt_BesDo
            // 
            this.dGVTB_Gesamt_BesDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_Gesamt_BesDo.FillWeight = 70F;
            resources.ApplyResources(this.dGVTB_Gesamt_BesDo, "dGVTB_Gesamt_BesDo");
            this.dGVTB_Gesamt_BesDo.Name = "dGVTB_Gesamt_BesDo";
            this.dGVTB_Gesamt_BesDo.ReadOnly = true;
            this.dGVTB_Gesamt_BesDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVA_BesDo
            // 
            this.dGVTB_UVA_BesDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVA_BesDo.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVA_BesDo, "dGVTB_UVA_BesDo");
            this.dGVTB_UVA_BesDo.Name = "dGVTB_UVA_BesDo";
            this.dGVTB_UVA_BesDo.ReadOnly = true;
            this.dGVTB_UVA_BesDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVB_GesDo
            // 
            this.dGVTB_UVB_GesDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVB_GesDo.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVB_GesDo, "dGVTB_UVB_GesDo");
            this.dGVTB_UVB_GesDo.Name = "dGVTB_UVB_GesDo";
            this.dGVTB_UVB_GesDo.ReadOnly = true;
            this.dGVTB_UVB_GesDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_UVC_GesDo
            // 
            this.dGVTB_UVC_GesDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_UVC_GesDo.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_UVC_GesDo, "dGVTB_UVC_GesDo");
            this.dGVTB_UVC_GesDo.Name = "dGVTB_UVC_GesDo";
            this.dGVTB_UVC_GesDo.ReadOnly = true;
            this.dGVTB_UVC_GesDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_VIS_BesDo
            // 
            this.dGVTB_VIS_BesDo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dGVTB_VIS_BesDo.FillWeight = 50F;
            resources.ApplyResources(this.dGVTB_VIS_BesDo, "dGVTB_VIS_BesDo");
            this.dGVTB_VIS_BesDo.Name = "dGVTB_VIS_BesDo";
            this.dGVTB_VIS_BesDo.ReadOnly = true;
            this.dGVTB_VIS_BesDo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Integrationszeit
            // 
            this.dGVTB_Integrationszeit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dGVTB_Integrationszeit, "dGVTB_Integrationszeit");
            this.dGVTB_Integrationszeit.Name = "dGVTB_Integrationszeit";
            this.dGVTB_Integrationszeit.ReadOnly = true;
            this.dGVTB_Integrationszeit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Aussteuerung
            // 
            this.dGVTB_Aussteuerung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dGVTB_Aussteuerung, "dGVTB_Aussteuerung");
            this.dGVTB_Aussteuerung.Name = "dGVTB_Aussteuerung";
            this.dGVTB_Aussteuerung.ReadOnly = true;
            this.dGVTB_Aussteuerung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Messdauer
            // 
            this.dGVTB_Messdauer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dGVTB_Messdauer, "dGVTB_Messdauer");
            this.dGVTB_Messdauer.Name = "dGVTB_Messdauer";
            this.dGVTB_Messdauer.ReadOnly = true;
            this.dGVTB_Messdauer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dGVTB_Kommentar
            // 
            this.dGVTB_Kommentar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dGVTB_Kommentar, "dGVTB_Kommentar");
            this.dGVTB_Kommentar.Name = "dGVTB_Kommentar";
            this.dGVTB_Kommentar.ReadOnly = true;
            this.dGVTB_Kommentar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cMS_SelectAll
            // 
            this.cMS_SelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.deselectAlloolStripMenuItem});
            this.cMS_SelectAll.Name = "cMS_SelectAll";
            resources.ApplyResources(this.cMS_SelectAll, "cMS_SelectAll");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAlloolStripMenuItem
            // 
            this.deselectAlloolStripMenuItem.Name = "deselectAlloolStripMenuItem";
            resources.ApplyResources(this.deselectAlloolStripMenuItem, "deselectAlloolStripMenuItem");
            this.deselectAlloolStripMenuItem.Click += new System.EventHandler(this.deselectAlloolStripMenuItem_Click);
            // 
            // p_NoMeas
            // 
            this.p_NoMeas.BackColor = System.Drawing.SystemColors.ControlDark;
            this.p_NoMeas.Controls.Add(this.l_keineMessung);
            resources.ApplyResources(this.p_NoMeas, "p_NoMeas");
            this.p_NoMeas.Name = "p_NoMeas";
            // 
            // l_keineMessung
            // 
            this.l_keineMessung.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.l_keineMessung, "l_keineMessung");
            this.l_keineMessung.Name = "l_keineMessung";
            // 
            // _measumentDisplayAkt
            // 
            this._measumentDisplayAkt.AktScopeMode = UVpadViewer2DEMO.MeasumentDisplay.ScopeMode.ZOOM;
            resources.ApplyResources(this._measumentDisplayAkt, "_measumentDisplayAkt");
            this._measumentDisplayAkt.Name = "_measumentDisplayAkt";
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMI_Dis_Connect,
            this.tSMI_Info,
            this.tSMI_NewLode,
            this.tSMI_Delete,
            this.toolStripTextBox1,
            this.tSMI_Live,
            this.tSMI_ConfigTool,
            this.tSMI_Speichern,
            this.tSMI_RefMeas});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Resize += new System.EventHandler(this.menuStrip1_Resize);
            // 
            // tSMI_Dis_Connect
            // 
            this.tSMI_Dis_Connect.Name = "tSMI_Dis_Connect";
            resources.ApplyResources(this.tSMI_Dis_Connect, "tSMI_Dis_Connect");
            this.tSMI_Dis_Connect.Click += new System.EventHandler(this.tSMI_Dis_Connect_Click);
            // 
            // tSMI_Info
            // 
            this.tSMI_Info.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tSMI_Info.Name = "tSMI_Info";
            resources.ApplyResources(this.tSMI_Info, "tSMI_Info");
            this.tSMI_Info.Click += new System.EventHandler(this.tSMI_Info_Click);
            // 
            // tSMI_NewLode
            // 
            this.tSMI_NewLode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tSMI_NewLode, "tSMI_NewLode");
            this.tSMI_NewLode.Name = "tSMI_NewLode";
            this.tSMI_NewLode.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tSMI_NewLode.Click += new System.EventHandler(this.tSMI_NewLode_Click);
            // 
            // tSMI_Delete
            // 
            this.tSMI_Delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tSMI_Delete, "tSMI_Delete");
            this.tSMI_Delete.Name = "tSMI_Delete";
            this.tSMI_Delete.Click += new System.EventHandler(this.tSMI_Delete_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBox1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            // 
            // tSMI_Live
            // 
            this.tSMI_Live.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tSMI_Live, "tSMI_Live");
            this.tSMI_Live.Name = "tSMI_Live";
            this.tSMI_Live.Click += new System.EventHandler(this.tSMI_Live_Click);
            // 
            // tSMI_ConfigTool
            // 
            this.tSMI_ConfigTool.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.tSMI_ConfigTool, "tSMI_ConfigTool");
            this.tSMI_ConfigTool.Name = "tSMI_ConfigTool";
            this.tSMI_ConfigTool.Click += new System.EventHandler(this.tSMI_ConfigTool_Click);
            // 
            // tSMI_Speichern
            // 
            this.tSMI_Speichern.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alleMessungenSpeicherToolStripMenuItem,
            this.markierteMessungSpeicherToolStripMenuItem});
            this.tSMI_Speichern.Name = "tSMI_Speichern";
            resources.ApplyResources(this.tSMI_Speichern, "tSMI_Speichern");
            // 
            // alleMessungenSpeicherToolStripMenuItem
            // 
            resources.ApplyResources(this.alleMessungenSpeicherToolStripMenuItem, "alleMessungenSpeicherToolStripMenuItem");
            this.alleMessungenSpeicherToolStripMenuItem.Name = "alleMessungenSpeicherToolStripMenuItem";
            this.alleMessungenSpeicherToolStripMenuItem.Click += new System.EventHandler(this.markierteMessungSpeicherToolStripMenuItem_Click);
            // 
            // markierteMessungSpeicherToolStripMenuItem
            // 
            this.markierteMessungSpeicherToolStripMenuItem.Name = "markierteMessungSpeicherToolStripMenuItem";
            resources.ApplyResources(this.markierteMessungSpeicherToolStripMenuItem, "markierteMessungSpeicherToolStripMenuItem");
            this.markierteMessungSpeicherToolStripMenuItem.Click += new System.EventHandler(this.markierteMessungSpeicherToolStripMenuItem_Click);
            // 
            // tSMI_RefMeas
            // 
            this.tSMI_RefMeas.AutoToolTip = true;
            this.tSMI_RefMeas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadRefMeasToolStripMenuItem,
            this.deleteRefmeasToolStripMenuItem});
            this.tSMI_RefMeas.Name = "tSMI_RefMeas";
            resources.ApplyResources(this.tSMI_RefMeas, "tSMI_RefMeas");
            // 
            // loadRefMeasToolStripMenuItem
            // 
            this.loadRefMeasToolStripMenuItem.Name = "loadRefMeasToolStripMenuItem";
            resources.ApplyResources(this.loadRefMeasToolStripMenuItem, "loadRefMeasToolStripMenuItem");
            this.loadRefMeasToolStripMenuItem.Click += new System.EventHandler(this.loadRefMeasToolStripMenuItem_Click);
            // 
            // deleteRefmeasToolStripMenuItem
            // 
            this.deleteRefmeasToolStripMenuItem.Name = "deleteRefmeasToolStripMenuItem";
            resources.ApplyResources(this.deleteRefmeasToolStripMenuItem, "deleteRefmeasToolStripMenuItem");
            this.deleteRefmeasToolStripMenuItem.Click += new System.EventHandler(this.deleteRefmeasToolStripMenuItem_Click);
            // 
            // pB_Logo
            // 
            this.pB_Logo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources(this.pB_Logo, "pB_Logo");
            this.pB_Logo.Image = global::UVpadViewer2DEMO.Properties.Resources.logo_Seldalix_Dr_Jalvevan_gr_b;
            this.pB_Logo.Name = "pB_Logo";
            this.pB_Logo.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.menuStrip1);
            this.panel2.Controls.Add(this.pB_Logo);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.sC_Main);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // _BottomStatusStrip
            // 
            resources.ApplyResources(this._BottomStatusStrip, "_BottomStatusStrip");
            this._BottomStatusStrip.Name = "_BottomStatusStrip";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this._BottomStatusStrip);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResizeEnd += new System.EventHandler(this.Form1_ResizeEnd);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.sC_Main.Panel1.ResumeLayout(false);
            this.sC_Main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sC_Main)).EndInit();
            this.sC_Main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_MeasSelection)).EndInit();
            this.cMS_SelectAll.ResumeLayout(false);
            this.p_NoMeas.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Logo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer sC_Main;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dGV_MeasSelection;
        private System.Windows.Forms.Label l_blBesDosis;
        private System.Windows.Forms.Label l_blBesStaerke;
        private System.Windows.Forms.Label l_keineMessung;
        private System.Windows.Forms.Panel p_NoMeas;
        private MeasumentDisplay _measumentDisplayAkt;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tSMI_Dis_Connect;
        private System.Windows.Forms.PictureBox pB_Logo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tSMI_Delete;
        private System.Windows.Forms.ToolStripMenuItem tSMI_Info;
        private System.Windows.Forms.ToolStripMenuItem tSMI_Live;
        private System.Windows.Forms.ToolStripMenuItem tSMI_ConfigTool;
        private System.Windows.Forms.ToolStripMenuItem tSMI_Speichern;
        private System.Windows.Forms.ToolStripMenuItem tSMI_RefMeas;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripMenuItem alleMessungenSpeicherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markierteMessungSpeicherToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Export_Marker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Messung;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Gesamt_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVA_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVB_BesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVC_GesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_VIS_GesBesSt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Gesamt_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVA_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVB_GesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_UVC_GesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_VIS_BesDo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Integrationszeit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Aussteuerung;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Messdauer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dGVTB_Kommentar;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ContextMenuStrip cMS_SelectAll;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselectAlloolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadRefMeasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRefmeasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSMI_NewLode;
        private System.Windows.Forms.ToolTip tT_MoreInfos;
        private StatusStrip _BottomStatusStrip;
    }
}
