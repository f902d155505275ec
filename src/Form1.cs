/*
 * Main window of a demo viewer: it loads a bundled set of measurements at start-up, lists them one
 * per row in a grid and draws the rows ticked in the first column through a MeasumentDisplay
 * control. Each grid row carries its MeasumentData in Tag, and _dataLists, shared by reference
 * with the display, holds the device measurements and any imported reference measurements; when
 * both kinds are listed, reference rows come first. Ticking rows, double-clicking the marker
 * column or choosing select/deselect all ends in setMeasGrafChannels, which collects the ticked
 * rows and hands their series to the display. Connect, live, config, new-load and delete only show
 * a not-in-demo notice, while a language switch relabels controls from the form's resources and
 * rebuilds the table. Window size, maximized state, splitter positions and language are kept in
 * the application settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using UVpadViewer2DEMO.LanguageR;
using System.Resources;
using System.Windows.Forms.DataVisualization.Charting;        //für chart

namespace UVpadViewer2DEMO
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Holds the device list (mD_UvPad), the reference list (mD_RefMeas) and the currently
        /// ticked selection (mDHoldSelected); the same instance is given to the display in the
        /// constructor, so both sides read and write one set of lists.
        /// </summary>
        private MeasumentDataLists _dataLists = new MeasumentDataLists();

        /// <summary>
        /// Full four-part assembly version; the title drops its last part, while the info box shows
        /// it whole.
        /// </summary>
        string s_AssamblyVerionNumber = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        string sTitelText = string.Empty;

        /// <summary>
        /// Row and column of the comment cell being edited; OpenNote places its editor from them
        /// and SetNoteText writes the text back to the same cell, so they must not change while an
        /// editor is open.
        /// </summary>
        int irowindex;
        int icolomindex;

        public Form1()
        {
            // The designer has to build the controls first, because everything below configures or
            // subscribes to them.
            InitializeComponent();

            // A fresh PadInfos is in place before Form1_Load calls GUIEnableStade and before
            // LoadDemo passes it to the demo import.
            SGlobals._padInfos = new PadInfos();

            // The logo is shown only when the last saved connection name contains "UVpad"; both
            // branches build the title the same way apart from its prefix.
            if (Properties.Settings.Default.s_LastConnectName.Contains("UVpad"))
            {
                pB_Logo.Visible = true;
                sTitelText = "UVpad Viewer DEMO - SW: " + s_AssamblyVerionNumber.Remove(s_AssamblyVerionNumber.LastIndexOf('.'));
            }
            else
            {
                sTitelText = "Viewer DEMO - SW: " + s_AssamblyVerionNumber.Remove(s_AssamblyVerionNumber.LastIndexOf('.'));
            }

            this.Text = sTitelText;

            //measdisplayakt initialisieren
            _measumentDisplayAkt.SpectralCurve_SelectedIndexChanged = setMeasGrafChannels;
            // Gives the display the same list object, so its calculations see the rows this form
            // adds and the selection setMeasGrafChannels builds.
            _measumentDisplayAkt._dataLists = _dataLists;
            sC_Main.Panel2.Controls.Add(_measumentDisplayAkt);
            _measumentDisplayAkt.Dock = DockStyle.Fill;

            // Status reports from the display are shown in the bottom strip; changeLanguage
            // detaches and reattaches this handler while it relabels.
            _measumentDisplayAkt.ReportEvent += _measumentDisplayAkt_ReportEvent;

            //Status strip initialisieren - Strings in spechen ableiten
            _BottomStatusStrip.tSMI_En.Click += tSMI_En_Click; //Click register
            _BottomStatusStrip.tSMI_DE.Click += tSMI_DE_Click; //Click register

            //Table initialisieren
            Export_Marker.TrueValue = true;
            // The designer set the marker column to the strings "1" and "0"; switching to real
            // booleans keeps the cell values that Set_DGVRow adds (false) and the
            // Convert.ToBoolean checks elsewhere consistent.
            Export_Marker.FalseValue = false;

            // A maximized window is restored as maximized; otherwise the saved width and height,
            // written only when the window was not maximized on closing, are applied.
            if (Properties.Settings.Default.b_isFormMax == true)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.Size = new System.Drawing.Size(Properties.Settings.Default.i_LastSizeW, Properties.Settings.Default.i_LastSizeH);
            }
        }

        /// <summary>
        /// Forwards the display's report flag and text unchanged to the status strip.
        /// </summary>
        private void _measumentDisplayAkt_ReportEvent(object sender, ReportEventArgs e)
        {
            _BottomStatusStrip.SetEventText(e.isError, e.Report);
        }

        /// <summary>
        /// Restores layout and language, then loads the demo data; LoadDemo resets the wait cursor
        /// on every path, including its early return.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Splitter distances come from settings written on closing, the main one by this form
            // and the display ones presumably by the display's SaveSettings.
            _measumentDisplayAkt.sC_IrradP.SplitterDistance = Properties.Settings.Default.i_LastsIrradPSplitSize;
            _measumentDisplayAkt.sC_Spectrum.SplitterDistance = Properties.Settings.Default.i_LastsSpectrumSplitSize;
            sC_Main.SplitterDistance = Properties.Settings.Default.i_LastsMainSplitSize;

            // Before loading, this disables the device-only menu items unless the current PadInfos
            // reports a connection.
            GUIEnableStade();
            //Sprache übernehmen
            _BottomStatusStrip.tSMI_DE.Checked = !Properties.Settings.Default.b_isEnglish;
            _BottomStatusStrip.tSMI_En.Checked = Properties.Settings.Default.b_isEnglish;

            // The drop-down button shows the text of whichever language item is checked.
            _BottomStatusStrip.tDDB_Language.Text = Properties.Settings.Default.b_isEnglish ? _BottomStatusStrip.tSMI_En.Text : _BottomStatusStrip.tSMI_DE.Text;

            // Column widths must be fixed before Resize_DGVHeaders, which measures them to size
            // the group labels.
            dGV_MeasSelectionCollomResize();
            Resize_DGVHeaders();

            this.Cursor = Cursors.WaitCursor;

            LoadDemo();

            dGV_MeasSelection.Refresh();

            // The config entry needs b_ShowAnlage set and b_LockAnlage cleared; the live entry
            // depends on b_ShowLive alone.
            tSMI_ConfigTool.Visible = Properties.Settings.Default.b_ShowAnlage && !Properties.Settings.Default.b_LockAnlage;
            tSMI_Live.Visible = Properties.Settings.Default.b_ShowLive;
        }

        /// <summary>
        /// Recomputes column widths first, since the group labels above the grid are placed from
        /// those widths.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            dGV_MeasSelectionCollomResize();
            Resize_DGVHeaders();
        }

        /// <summary>
        /// Only re-places labels; column widths were already set by the Resize events during the
        /// drag.
        /// </summary>
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            Resize_DGVHeaders();
        }

        /// <summary>
        /// Size is stored only for a normal window, so a later start that is not maximized restores
        /// the pre-maximize size rather than the screen size.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.b_isFormMax = true;
            }
            else
            {
                Properties.Settings.Default.b_isFormMax = false;
                Properties.Settings.Default.i_LastSizeH = this.Size.Height;
                Properties.Settings.Default.i_LastSizeW = this.Size.Width;
            }
            Properties.Settings.Default.i_LastsMainSplitSize = sC_Main.SplitterDistance;
            // Called before Save, so any settings the display writes are persisted by that same
            // call.
            _measumentDisplayAkt.SaveSettings();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The config, live, delete and new-load items are enabled only while PadInfos reports a
        /// connection, and all are off when no PadInfos exists.
        /// </summary>
        private void GUIEnableStade()
        {
            if (SGlobals._padInfos != null)
            {
                tSMI_ConfigTool.Enabled = SGlobals._padInfos.aktConnect;
                tSMI_Live.Enabled = SGlobals._padInfos.aktConnect;
                tSMI_Delete.Enabled = SGlobals._padInfos.aktConnect;
                tSMI_NewLode.Enabled = SGlobals._padInfos.aktConnect;
            }
            else
            {
                tSMI_ConfigTool.Enabled = false;
                tSMI_Live.Enabled = false;
                tSMI_Delete.Enabled = false;
                tSMI_NewLode.Enabled = false;
            }
        }

        /// <summary>
        /// Shows an error message and copies it to the status strip; returns Cancel without showing
        /// anything for an empty text.
        /// </summary>
        private DialogResult ShowMessageBox(string mText)
        {
            // '$' in the raw text marks a line break.
            mText = mText.Replace('$', '\n');
            DialogResult drMB;
            // When the looked-up text contains a tab, the part before it is the message and the
            // part after it the caption.
            String[] MB = SGlobals.getMBString(mText, null).Split('\t');

            if (mText == string.Empty)
            {
                return DialogResult.Cancel;
            }
            else if (MB.Length >= 2)
            {
                // The status strip is one line, so line breaks are stripped there but kept in the
                // dialog.
                _BottomStatusStrip.SetEventText(true, MB[0].Replace("\n", ""));
                drMB = MessageBox.Show(MB[0], MB[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                _BottomStatusStrip.SetEventText(true, mText);
                drMB = MessageBox.Show(mText);
            }

            return drMB;
        }

        /// <summary>
        /// Connecting is not available in this demo; only the notice is shown.
        /// </summary>
        private void tSMI_Dis_Connect_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnnoText.s_NotInDemo, AnnoText.s_Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Imports the demo measurements, adds the new ones to the device list and rebuilds the
        /// grid from that list, then replaces PadInfos with the one read from the file and sets up
        /// units, tooltips and the device label.
        /// </summary>
        private void LoadDemo()
        {

            SaveOndLoad saveOndLoad = new SaveOndLoad();

            // On failure the import yields an empty list and its error text is left in s_ERROR for
            // ShowMessageBox.
            List<MeasumentData> loadedDataList = saveOndLoad.DemoMeasImport(SGlobals._padInfos, 0);

            if (loadedDataList.Count <= 0)
            {
                ShowMessageBox(saveOndLoad.s_ERROR);
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                foreach (MeasumentData MD in loadedDataList)
                {
                    // Entries the list already Contains are skipped, so a repeated load does not
                    // duplicate rows.
                    if (!_dataLists.mD_UvPad.Contains(MD))
                    {
                        _dataLists.mD_UvPad.Add(MD);
                    }
                }

                // The grid is rebuilt from the device list alone; row numbers and marker colours
                // follow list order.
                dGV_MeasSelection.Rows.Clear();

                for (int i = 0; i < _dataLists.mD_UvPad.Count; i++)
                {
                    Set_DGVRow(_dataLists.mD_UvPad[i]);
                }

                // Leaves the bar full and hides it once the rows are in place.
                _BottomStatusStrip.tS_ProgressBar.Style = ProgressBarStyle.Continuous;
                _BottomStatusStrip.tS_ProgressBar.Value = _BottomStatusStrip.tS_ProgressBar.Maximum;
                _BottomStatusStrip.tS_ProgressBar.Visible = false;

            }

            // Runs after the rows exist but before PadInfos is replaced by the file's one.
            _measumentDisplayAkt.CalcIrradCustomer();

            //Info Daten kreieren
            PadInfos piDemo = SGlobals._padInfos;
            SGlobals._padInfos = saveOndLoad.GetPadInfos();
            // Pad infos come from the loaded file; when there are none the demo's unconnected ones
            // stay, the device label turns pink and the unit and graph setup is skipped.
            if (SGlobals._padInfos == null)
            {
                SGlobals._padInfos = piDemo;
                MessageBox.Show(AnnoText.e_errrorMeasRead, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _BottomStatusStrip.tSSL_NameandNumber.Text = LanguageR.GUITexte.s_NoDevice;
                _BottomStatusStrip.tSSL_NameandNumber.BackColor = Color.LightPink;
            }
            else
            {
                //Paralell zu den einstellungen der statusLabels!
                Resize_DGVHeaders();
                // Draws whatever is ticked (nothing right after a load) and resets the display's
                // selection controls.
                setMeasGrafChannels();
                SetUnitInTable();
                GUIEnableStade();
                setzeToolTipTexte();
                //da die SW nicht auf änderung reagiert setze ich von hier die Labelstats
                _BottomStatusStrip.tSSL_NameandNumber.Text = SGlobals._padInfos.geraeteName + " [" + SGlobals._padInfos.uvpad_Serienummer + "]";
                _BottomStatusStrip.tSSL_NameandNumber.BackColor = Color.LightGreen;
                _measumentDisplayAkt.SetPatData();
            }

            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Writes the unit into the two group labels above the grid: the device list is checked
        /// when connected, the reference list otherwise.
        /// </summary>
        private void SetUnitInTable()
        {
            // An empty list leaves "[]" in both labels.
            string sIrrUnt = "[]", sDoUnt = "[]";

            if (SGlobals._padInfos.aktConnect == true)
            {
                for (int i = 0; i < _dataLists.mD_UvPad.Count; i++)
                {
                    // Each irradiance unit is compared with the previous row's; while they match,
                    // the latest row's irradiance and dose units are used, so units A, A, A give
                    // "A" while A, A, B break out with "[*]". Dose units are taken from the same
                    // row, not compared.
                    if (i == 0 || i > 0 && _dataLists.mD_UvPad[i - 1].s_MeasUnitIrradiance == _dataLists.mD_UvPad[i].s_MeasUnitIrradiance)
                    {
                        sIrrUnt = _dataLists.mD_UvPad[i].s_MeasUnitIrradiance;
                        sDoUnt = _dataLists.mD_UvPad[i].s_MeasUnitDose;
                    }
                    else
                    {
                        sIrrUnt = "[*]";
                        sDoUnt = "[*]";
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < _dataLists.mD_RefMeas.Count; i++)
                {
                    if (i == 0 || i > 0 && _dataLists.mD_RefMeas[i - 1].s_MeasUnitIrradiance == _dataLists.mD_RefMeas[i].s_MeasUnitIrradiance)
                    {
                        sIrrUnt = _dataLists.mD_RefMeas[i].s_MeasUnitIrradiance;
                        sDoUnt = _dataLists.mD_RefMeas[i].s_MeasUnitDose;
                    }
                    else
                    {
                        sIrrUnt = "[*]";
                        sDoUnt = "[*]";
                        break;
                    }
                }
            }

            // The unit strings are appended to the localized group names after a space.
            l_blBesStaerke.Text = LanguageR.GUITexte.s_Irradiation + " " + sIrrUnt;
            l_blBesDosis.Text = LanguageR.GUITexte.s_IrradDose + " " + sDoUnt;
        }

        /// <summary>
        /// Appends one grid row for a measurement, stores the measurement in the row's Tag, numbers
        /// the row header from 1, marks failed rows pink and colours the marker cell by row
        /// position.
        /// </summary>
        private void Set_DGVRow(MeasumentData mD)
        {
            // Status mark appended to the drive-level column: OK gives "(✓)", notOK gives "(D)"
            // and any other state keeps "(!!!)"; setzeToolTipTexte later looks for these marks.
            string s_meass = "(!!!)";
            //ist die messung OK?
            if (mD.mS_MeasurmentOK == MeasumentData.MeasStade.OK)
            {
                s_meass = "(✓)";
            }
            else if (mD.mS_MeasurmentOK == MeasumentData.MeasStade.notOK)
            {
                s_meass = "(D)";
            }

            // Row count before adding equals the new row's index, used below for the header number
            // and the colour.
            int n = dGV_MeasSelection.Rows.Count;
            string s_Ref = mD.b_isRefMeas ? "Ref.: " : "";

            // Value order follows the designer's column order: the total irradiance, then array
            // entries 1, 2, 3 into the UVA/UVB/UVC columns and entry 0 into the VIS column; the
            // dose group repeats this with the total dose and entries 5, 6, 7 and 4. The duration
            // column shows l_messdauer_t times zeitverlauf_intervall rounded to one decimal, e.g.
            // 120 × 0.5 gives "60 s".
            dGV_MeasSelection.Rows.Add(new object[] { false, s_Ref + mD.dt_TimeStamp.ToString("G"),
                    mD.d_values_MaxBes_Total.ToString(),
                    mD.d_values_MaxBes_MaxDosis[1].ToString(),
                    mD.d_values_MaxBes_MaxDosis[2].ToString(),
                    mD.d_values_MaxBes_MaxDosis[3].ToString(),
                    mD.d_values_MaxBes_MaxDosis[0].ToString(),
                    mD.d_values_MaxDosis_Total.ToString(),
                    mD.d_values_MaxBes_MaxDosis[5].ToString(),
                    mD.d_values_MaxBes_MaxDosis[6].ToString(),
                    mD.d_values_MaxBes_MaxDosis[7].ToString(),
                    mD.d_values_MaxBes_MaxDosis[4].ToString(),
                    mD.l_integrationszeit_t.ToString() +" ms"+"   "+mD.empfindlichkeit_in_Messung[0],
                    mD.l_aussteuerungInProzent.ToString()+" %"+"   "+s_meass,
                    System.Convert.ToString(System.Math.Round(mD.l_messdauer_t *mD.zeitverlauf_intervall,1))+" s",
                    mD.s_kommentarINmessung});

            // The Tag is what the selection, tooltip, note and export code read back from the row.
            dGV_MeasSelection.Rows[dGV_MeasSelection.Rows.Count - 1].Tag = mD;
            dGV_MeasSelection.Rows[dGV_MeasSelection.Rows.Count - 1].HeaderCell.Value = (n + 1).ToString();

            // Any state other than OK, including notOK, colours the whole row pink.
            if (mD.mS_MeasurmentOK != MeasumentData.MeasStade.OK)
            {
                dGV_MeasSelection.Rows[dGV_MeasSelection.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightPink;
            }

            // The colour index wraps by repeated subtraction of the SumColor count, e.g. with 8
            // colours row 10 uses index 2.
            int i_color = n;
            Color c_Marker = Color.Gray;
            if (mD.b_isRefMeas == true)
            {
                while (i_color >= SGlobals.SumColor.Count)
                {
                    i_color -= SGlobals.SumColor.Count;
                }
                // Reference rows take their marker colour from RefColor, device rows from
                // SumColor.
                c_Marker = SGlobals.RefColor[i_color];
            }
            else
            {
                while (i_color >= SGlobals.SumColor.Count)
                {
                    i_color -= SGlobals.SumColor.Count;
                }
                c_Marker = SGlobals.SumColor[i_color];
            }
            // Setting the selection colour too keeps the marker colour visible on a selected row.
            dGV_MeasSelection[Export_Marker.Index, n].Style.BackColor = c_Marker;
            dGV_MeasSelection[Export_Marker.Index, n].Style.SelectionBackColor = c_Marker;
            //alle tooltipp texte setzen
            setzeToolTipTexte(n);
            // Adding a row can select it; clearing leaves no row highlighted after a rebuild.
            dGV_MeasSelection.ClearSelection();
        }

        /// <summary>
        /// Sizes the display's content, then stretches the two group labels over the five
        /// irradiance columns and the five dose columns and centres the no-measurement panel over
        /// the grid.
        /// </summary>
        private void Resize_DGVHeaders()
        {
            int i_BBS1 = 0;
            int i_BBD1 = 0;
            int i_BBS2 = 0;
            int i_BBD2 = 0;

            _measumentDisplayAkt.ResizeContent();

            // The two index ranges cover the contiguous total/UVA/UVB/UVC/VIS columns of each
            // group in the designer's column order.
            for (int i = 0; i < dGV_MeasSelection.Columns.Count; i++)
            {
                if (i >= dGVTB_Gesamt_BesSt.Index && i <= dGVTB_VIS_GesBesSt.Index)
                    i_BBD1 += dGV_MeasSelection.Columns[i].Width;

                if (i >= dGVTB_Gesamt_BesDo.Index && i <= dGVTB_VIS_BesDo.Index)
                    i_BBD2 += dGV_MeasSelection.Columns[i].Width;
            }

            Rectangle rect;
            // Row -1 addresses the column header cell, so X is where the group's first column
            // starts on screen.
            rect = dGV_MeasSelection.GetCellDisplayRectangle(dGVTB_Gesamt_BesSt.Index, -1, true);
            i_BBS1 = rect.X;
            rect = dGV_MeasSelection.GetCellDisplayRectangle(dGVTB_Gesamt_BesDo.Index, -1, true);
            i_BBS2 = rect.X;

            // Each label sits one pixel left of the column edge and overlaps the grid top by one
            // pixel, and is one pixel wider than its columns, so its border meets the header
            // lines.
            l_blBesStaerke.Location = new Point(i_BBS1 - 1, dGV_MeasSelection.Location.Y - l_blBesStaerke.Size.Height + 1);
            l_blBesStaerke.Size = new Size(i_BBD1 + 1, l_blBesStaerke.Height);

            l_blBesDosis.Location = new Point(i_BBS2 - 1, dGV_MeasSelection.Location.Y - l_blBesDosis.Size.Height + 1);
            l_blBesDosis.Size = new Size(i_BBD2 + 1, l_blBesDosis.Height);

            // Centred on the grid's middle, offset by the grid's Y inside its panel.
            p_NoMeas.Location = new Point(dGV_MeasSelection.Width / 2 - p_NoMeas.Width / 2, dGV_MeasSelection.Height / 2 - p_NoMeas.Height / 2 + dGV_MeasSelection.Location.Y);

        }

        /// <summary>
        /// Splits the grid width, less the row header, over all columns in proportion to their
        /// FillWeight and turns fill sizing off for all columns but the last, which takes the
        /// remainder.
        /// </summary>
        private void dGV_MeasSelectionCollomResize()
        {

            // E.g. a 1040 px grid with a 40 px row header leaves 1000 px to share.
            int i_resizeWidth = dGV_MeasSelection.Size.Width - dGV_MeasSelection.RowHeadersWidth;
            double d = 0,
                    d_Sum = 0,
                    d_fillSum = 0;

            for (int i = 0; i < dGV_MeasSelection.Columns.Count; i++)
            {
                d_fillSum += dGV_MeasSelection.Columns[i].FillWeight;
            }
            // Pixels per weight unit; with 1000 px and a weight total of 1000 this is 1.0, so a
            // column of weight 50 gets 50 px.
            d_Sum = i_resizeWidth / d_fillSum;
            for (int i = 0; i < (dGV_MeasSelection.Columns.Count - 1); i++)
            {
                dGV_MeasSelection.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // The cast truncates, so widths may fall a few pixels short in total.
                dGV_MeasSelection.Columns[i].Width = (int)(dGV_MeasSelection.Columns[i].FillWeight * (d_Sum));
                d += dGV_MeasSelection.Columns[i].Width;
            }
            // The last column receives whatever the truncated widths left over, so the columns
            // together fill the available width exactly.
            dGV_MeasSelection.Columns[dGV_MeasSelection.Columns.Count - 1].Width = (int)(i_resizeWidth - d);
        }

        /// <summary>
        /// Rebuilds all rows with reference measurements first and device measurements after them,
        /// which fixes row numbers and marker colours in that order.
        /// </summary>
        private void RefrechTable()
        {
            dGV_MeasSelection.Rows.Clear();
            for (int i = 0; i < _dataLists.mD_RefMeas.Count; i++)
            {
                Set_DGVRow(_dataLists.mD_RefMeas[i]);
            }
            for (int i = 0; i < _dataLists.mD_UvPad.Count; i++)
            {
                Set_DGVRow(_dataLists.mD_UvPad[i]);
            }
        }

        /// <summary>
        /// Sets the tooltips of one row from its displayed texts and its Tag measurement; the row
        /// must already carry its MeasumentData.
        /// </summary>
        private void setzeToolTipTexte(int i_Row)
        {
            MeasumentData mD;
            int i_shift = 0;

            dGV_MeasSelection.ShowCellToolTips = true;

            DataGridViewRow row = dGV_MeasSelection.Rows[i_Row];

            mD = (MeasumentData)row.Tag;

            //Aussteuerung + messdauer
            i_shift = dGVTB_Aussteuerung.Index;
            // The "D" test runs first, so "(D)" gives the dose hint; "(!!!)" gives the invalid
            // hint and anything else, such as "(✓)", the OK hint.
            if (row.Cells[i_shift].Value != null)
            {
                if (row.Cells[i_shift].Value.ToString().Contains("D"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_IrradOKDoseNot;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("!!!"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_noValidMeas;
                }
                else
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_MeasOK;
                }
            }

            //sensitivitaet 
            i_shift = dGVTB_Integrationszeit.Index;
            // The sensitivity mark appended after the integration time picks the hint; a text with
            // none of these marks gets an empty tooltip.
            if (row.Cells[i_shift].Value != null)
            {
                if (row.Cells[i_shift].Value.ToString().Contains("(n)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensLow;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("(a)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensAuto;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("(h)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensHigh;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("(f-)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensFixLow;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("(f+)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensFixHigh;
                }
                else if (row.Cells[i_shift].Value.ToString().Contains("(PD)"))
                {
                    row.Cells[i_shift].ToolTipText = GUITexte.tt_SensPhoto;
                }
                else
                {
                    row.Cells[i_shift].ToolTipText = "";
                }
            }

            // Messdauer
            i_shift = dGVTB_Messung.Index;
            // The time-of-maximum tooltip appears only when versionspruefung returns true for the
            // device firmware version and "1.3.3".
            if (row.Cells[i_shift].Value != null && SGlobals._padInfos.versionspruefung(SGlobals._padInfos.geraeteFWVersion, "1.3.3") == true)
            {
                row.Cells[i_shift].ToolTipText = "Tmax: " + mD.t_zeitverlauf_Emax.ToString() + " s";
            }

            //Einheinten
            i_shift = dGVTB_Gesamt_BesSt.Index;
            // Five consecutive cells from the first irradiance column get the irradiance unit; the
            // same follows for the dose group.
            for (int i = 0; i < 5; i++)
            {
                row.Cells[i_shift + i].ToolTipText = mD.s_MeasUnitIrradiance;
            }

            i_shift = dGVTB_Gesamt_BesDo.Index;
            for (int i = 0; i < 5; i++)
            {
                row.Cells[i_shift + i].ToolTipText = mD.s_MeasUnitDose;
            }
        }

        /// <summary>
        /// Applies the per-row tooltips to every row currently in the grid.
        /// </summary>
        private void setzeToolTipTexte()
        {
            dGV_MeasSelection.ShowCellToolTips = true;

            foreach (DataGridViewRow row in dGV_MeasSelection.Rows)
            {
                setzeToolTipTexte(row.Index);
            }
        }

        /// <summary>
        /// Clicking the comment cell of a device row opens the note editor; clicking a header row
        /// clears the selection; any other cell flips that row's tick and redraws.
        /// </summary>
        private void dGV_MeasSelection_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reference rows are excluded, so their comments cannot be edited here.
            if (e.RowIndex >= 0 && e.ColumnIndex == dGVTB_Kommentar.Index && !((MeasumentData)dGV_MeasSelection.Rows[e.RowIndex].Tag).b_isRefMeas)
            {
                irowindex = e.RowIndex;
                icolomindex = e.ColumnIndex;
                OpenNote();
                return;
            }
            else if (e.RowIndex < 0)
            {
                dGV_MeasSelection.ClearSelection();
                return;
            }
            // The marker column and grid are read-only, so ticks change only through code such as
            // this toggle.
            dGV_MeasSelection[Export_Marker.Index, e.RowIndex].Value = !Convert.ToBoolean(dGV_MeasSelection[Export_Marker.Index, e.RowIndex].Value);
            setMeasGrafChannels();
        }

        /// <summary>
        /// Double-clicking a marker cell ticks that row alone and unticks all others.
        /// </summary>
        private void dGV_MeasSelection_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == Export_Marker.Index)
            {
                foreach (DataGridViewRow row in dGV_MeasSelection.Rows)
                {
                    row.Cells[e.ColumnIndex].Value = false;
                }

                dGV_MeasSelection[e.ColumnIndex, e.RowIndex].Selected = true;
                dGV_MeasSelection[e.ColumnIndex, e.RowIndex].Value = true;
                setMeasGrafChannels();
            }
        }

        /// <summary>
        /// Opens a RichTextBox on top of the form next to the clicked comment cell, prefilled with
        /// its text and cursor at the end; it commits on Return or when it loses focus.
        /// </summary>
        private void OpenNote()
        {
            RichTextBox rtb = new RichTextBox();
            rtb.Text = dGV_MeasSelection[icolomindex, irowindex].Value.ToString();
            rtb.SelectionStart = rtb.Text.Length;
            rtb.Size = new Size(dGV_MeasSelection.Columns[icolomindex].Width + 100, 100);
            // Vertical position is built from the menu height, the grid's Y, the header height and
            // (row+1) row template heights plus 7, e.g. row 0 lands one template row below the
            // header.
            int i_hight = this.menuStrip1.Height + dGV_MeasSelection.Location.Y + dGV_MeasSelection.ColumnHeadersHeight + (irowindex + 1) * dGV_MeasSelection.RowTemplate.Height + 7;
            var screenCoords = this.PointToScreen(dGV_MeasSelection.GetCellDisplayRectangle(icolomindex, irowindex, false).Location);
            var formCoords = this.Location;
            Point p = new Point(screenCoords.X - formCoords.X, screenCoords.Y - formCoords.Y);

            // The box is 100 px wider than the column and its right edge is lined up with the
            // cell's right edge.
            rtb.Location = new Point(p.X - rtb.Width + dGV_MeasSelection.Columns[icolomindex].Width, i_hight);
            rtb.BorderStyle = BorderStyle.FixedSingle;
            // Both handlers end in SetNoteText, which removes and disposes this box.
            rtb.LostFocus += RichTextBox_LostFocus;
            rtb.KeyDown += RichTextBox_KeyDown;

            this.Controls.Add(rtb);
            rtb.BringToFront();
            rtb.Focus();
        }

        /// <summary>
        /// Writes the editor text into the cell and into the row's MeasumentData comment, then
        /// removes the editor from the form.
        /// </summary>
        private void SetNoteText(object sender)
        {
            dGV_MeasSelection[icolomindex, irowindex].Value = ((RichTextBox)sender).Text;
            this.Controls.Remove((RichTextBox)sender);
            ((MeasumentData)dGV_MeasSelection.Rows[irowindex].Tag).s_kommentarINmessung = ((RichTextBox)sender).Text;
            // Dispose is queued with BeginInvoke so it runs after the current key or focus event
            // has returned.
            this.BeginInvoke(new Action(((RichTextBox)sender).Dispose));
        }

        /// <summary>
        /// Alt+Return inserts a line break and keeps editing; plain Return commits the note.
        /// </summary>
        private void RichTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the key stops the RichTextBox from adding its own line break on top of
            // the appended one.
            if (e.KeyCode == Keys.Return && e.Alt) //zeilenumbruch
            {
                ((RichTextBox)sender).Text += "\r\n";
                ((RichTextBox)sender).SelectionStart = ((RichTextBox)sender).Text.Length;
                e.SuppressKeyPress = true;
                ((RichTextBox)sender).Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // The Return that commits is no part of the note.
                e.SuppressKeyPress = true;
                SetNoteText(sender);
            }
        }
        private void RichTextBox_LostFocus(object sender, EventArgs e)
        {
            SetNoteText(sender);
        }

        /// <summary>
        /// Ticks every row and redraws all of them at once.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dGV_MeasSelection.Rows)
            {
                row.Cells[Export_Marker.Index].Value = true;
            }
            setMeasGrafChannels();
        }

        private void deselectAlloolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeselectAll();
        }

        /// <summary>
        /// Unticks every row; setMeasGrafChannels then finds an empty selection and only clears the
        /// display.
        /// </summary>
        private void DeselectAll()
        {
            foreach (DataGridViewRow row in dGV_MeasSelection.Rows)
            {
                row.Cells[Export_Marker.Index].Value = false;
            }
            setMeasGrafChannels();
        }

        /// <summary>
        /// Collects the ticked rows in grid order into mDHoldSelected and draws their series; also
        /// called by the display through SpectralCurve_SelectedIndexChanged.
        /// </summary>
        public void setMeasGrafChannels()
        {
            int j = 0;
            int i = 0;
            bool b_isOnMeasUnit = true;
            // The charts are cleared before the early return, so with no data the display ends up
            // empty.
            _measumentDisplayAkt.ClearAll();
            double dmaxAll = -8388608, dminAll = 8388608;
            double dmaxTall = 0, dt = 0;

            if (_dataLists.mD_UvPad.Count <= 0 && _dataLists.mD_RefMeas.Count <= 0)
            {
                return;
            }

            // A first pass counts the ticked rows to size the array; after the second pass j again
            // equals that count.
            for (i = 0; i < dGV_MeasSelection.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dGV_MeasSelection[Export_Marker.Index, i].Value))
                {

                    j++;
                }
            }
            _dataLists.mDHoldSelected = new MeasumentData[j];
            j = 0;
            for (i = 0; i < dGV_MeasSelection.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dGV_MeasSelection[Export_Marker.Index, i].Value))
                {

                    // A ticked row without a Tag leaves a null slot in the array.
                    if (dGV_MeasSelection.Rows[i].Tag != null)
                    {
                        _dataLists.mDHoldSelected[j] = (MeasumentData)dGV_MeasSelection.Rows[i].Tag;
                    }
                    j++;
                }
            }

            // Resets the display's time and info pickers and offset for the new selection.
            _measumentDisplayAkt.cB_MeasSelectTime.Items.Clear();
            _measumentDisplayAkt.cB_MeasSelectTime.Text = string.Empty;
            _measumentDisplayAkt.cB_MeasSelectInfo.Items.Clear();
            _measumentDisplayAkt.cB_MeasSelectInfo.Text = string.Empty;
            _measumentDisplayAkt.nUD_Offset.Value = 0;

            if (_dataLists.mDHoldSelected.Length != 0)
            {
                // The first selected measurement's irradiance unit is the reference; one differing
                // unit clears b_isOnMeasUnit.
                string s_MeasUnitIrr = _dataLists.mDHoldSelected[0].s_MeasUnitIrradiance;

                foreach (MeasumentData mD in _dataLists.mDHoldSelected)
                {
                    // An exception for one measurement is swallowed so the remaining selected
                    // measurements are still drawn.
                    try
                    {
                        if (mD.s_MeasUnitIrradiance != s_MeasUnitIrr)
                        {
                            b_isOnMeasUnit = false;
                        }

                        if (mD != null && mD.s_MeasSeries != null)
                        {
                            // Chart slots 0, 2 and 3 receive the spectrum, irradiance and dose
                            // series; slot 1 receives the irradiance profile at the display's
                            // specRangeSelect index.
                            _measumentDisplayAkt.setSerietuChart(0, mD.s_MeasSeries);
                            _measumentDisplayAkt.setSerietuChart(2, mD.s_IrradiaceSerie);
                            _measumentDisplayAkt.setSerietuChart(3, mD.s_DoseSeries);
                            _measumentDisplayAkt.setSerietuChart(1, mD.s_IrradProfileSeries[_measumentDisplayAkt.specRangeSelect]);

                            dt = mD.l_messdauer_t * mD.zeitverlauf_intervall;
                            //max zeit von allen messungen holen
                            if (dmaxTall < dt)
                                dmaxTall = dt;

                            if (mD.d_Max > dmaxAll)
                            {
                                dmaxAll = mD.d_Max;
                            }
                            if (mD.d_Min < dminAll)
                            {
                                dminAll = mD.d_Min;
                            }

                            // With a single ticked row and the first spectral-curve entry chosen,
                            // profile series 1 to 4 are added to slot 1 as well.
                            if (j <= 1 && _measumentDisplayAkt.cB_SpectralCurve.SelectedIndex == 0) _measumentDisplayAkt.setSerietuChart(1, mD.s_IrradProfileSeries[1]);
                            if (j <= 1 && _measumentDisplayAkt.cB_SpectralCurve.SelectedIndex == 0) _measumentDisplayAkt.setSerietuChart(1, mD.s_IrradProfileSeries[2]);
                            if (j <= 1 && _measumentDisplayAkt.cB_SpectralCurve.SelectedIndex == 0) _measumentDisplayAkt.setSerietuChart(1, mD.s_IrradProfileSeries[3]);
                            if (j <= 1 && _measumentDisplayAkt.cB_SpectralCurve.SelectedIndex == 0) _measumentDisplayAkt.setSerietuChart(1, mD.s_IrradProfileSeries[4]);

                            // md_ForSingleMeas is set only when exactly one row is ticked.
                            if (j <= 1)
                            {
                                _measumentDisplayAkt.md_ForSingleMeas = mD;
                            }
                        }

                        if (dmaxAll <= 0)
                        {
                            dmaxAll = 0.5;
                        }
                        if (dmaxAll < dminAll)
                        {
                            dmaxAll = dminAll + 0.5;
                        }
                    }
                    catch { }
                }
                // Axis labels use the first selected measurement's units; b_isOnMeasUnit tells the
                // display whether all selected irradiance units agree.
                _measumentDisplayAkt.SetAxisLabels(b_isOnMeasUnit, _dataLists.mDHoldSelected[0].s_MeasUnitIrradiance, _dataLists.mDHoldSelected[0].s_MeasUnitDose);
                _measumentDisplayAkt.setChartMinMaxX();
            }
            // Runs even with nothing ticked, so the display's dose maximum and summary are
            // refreshed for an empty selection too.
            _measumentDisplayAkt.setDoseMaxfromGraf();
            _measumentDisplayAkt.SetSummAndValue();
        }

        /// <summary>
        /// Acts only when English is not already checked, so reselecting the current language does
        /// nothing.
        /// </summary>
        private void tSMI_En_Click(object sender, EventArgs e)
        {
            if (!_BottomStatusStrip.tSMI_En.Checked)
            {
                changeLanguage(true);
            }
        }
        private void tSMI_DE_Click(object sender, EventArgs e)
        {
            if (!_BottomStatusStrip.tSMI_DE.Checked)
            {
                changeLanguage(false);
            }
        }
        /// <summary>
        /// Switches the UI culture, relabels every control from the form's resources and rebuilds
        /// the table so its texts follow the new culture.
        /// </summary>
        public void changeLanguage(bool isEN)
        {
            // Unticking first leaves the display empty while its texts change; ReportEvent is then
            // detached until the rebuild has finished.
            DeselectAll();

            //unregister eventhandler
            _measumentDisplayAkt.ReportEvent -= _measumentDisplayAkt_ReportEvent;

            if (isEN)
            {
                _BottomStatusStrip.tSMI_DE.Checked = false;
                _BottomStatusStrip.tSMI_En.Checked = true;
                _BottomStatusStrip.tDDB_Language.Text = _BottomStatusStrip.tSMI_En.Text;
                Properties.Settings.Default.b_isEnglish = true;
                Properties.Settings.Default.Save();
                // The culture is set before changeLText reads resources, so the lookups return the
                // new language.
                Program.SetCurrentCulture("en");
            }
            else
            {
                _BottomStatusStrip.tSMI_DE.Checked = true;
                _BottomStatusStrip.tSMI_En.Checked = false;
                _BottomStatusStrip.tDDB_Language.Text = _BottomStatusStrip.tSMI_DE.Text;
                Properties.Settings.Default.b_isEnglish = false;
                Properties.Settings.Default.Save();
                Program.SetCurrentCulture("de");
            }
            this.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            // Walks the top-level controls; changeLText recurses into child controls.
            foreach (Control cCon in this.Controls)
            {
                changeLText(cCon);
            }
            this.ResumeLayout();

            // Without a connection the device label reads "no device" and the connect item gets
            // the connect text.
            if (!SGlobals._padInfos.aktConnect)
            {
                _BottomStatusStrip.tSSL_NameandNumber.Text = GUITexte.s_NoDevice;
            }
            if (SGlobals._padInfos.aktConnect)
            {
                tSMI_Dis_Connect.Text = GUITexte.s_Disconect;
            }
            else
            {
                tSMI_Dis_Connect.Text = GUITexte.s_Connect;
            }
            _measumentDisplayAkt.changeLanguage();
            setzeToolTipTexte();
            // Rebuilding the rows redoes the date formatting and tooltips in the new culture.
            RefrechTable();
            SetUnitInTable();
            _measumentDisplayAkt.ReportEvent += _measumentDisplayAkt_ReportEvent;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads one control's texts from the form's resources by the keys Name + ".HeaderText"
        /// for grid columns and Name + ".Text" for menu items and other controls.
        /// </summary>
        private void changeLText(Control c)
        {
            // Built on Form1's type, so only texts stored in the form's own resources are found.
            ResourceManager rm = new ResourceManager(this.GetType());

            // The tests compare exact types, so subclasses such as the custom status strip or the
            // measurement display take the general branch.
            if (c.GetType() == typeof(DataGridView))
            {
                foreach (DataGridViewColumn c2 in (c as DataGridView).Columns)
                {
                    try
                    {
                        c2.HeaderText = rm.GetString(c2.Name + ".HeaderText");
                    }
                    catch
                    {
                    }
                }
            }
            else if (c.GetType() == typeof(MenuStrip))
            {
                // Only ToolStripMenuItem entries and their direct drop-down items are relabelled;
                // other item types such as the text box keep their text.
                foreach (Object o in (c as MenuStrip).Items)
                {

                    if (o.GetType() == typeof(ToolStripMenuItem))
                    {
                        ToolStripMenuItem tS = (ToolStripMenuItem)o;
                        try
                        {
                            tS.Text = rm.GetString(tS.Name + ".Text");
                            foreach (Object o2 in tS.DropDownItems)
                            {
                                try
                                {
                                    if (o2.GetType() == typeof(ToolStripMenuItem))
                                    {
                                        ((ToolStripMenuItem)o2).Text = rm.GetString(((ToolStripMenuItem)o2).Name + ".Text");
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                // General controls take their Text from the resources and pass each child control
                // through the same lookup.
                c.Text = rm.GetString(c.Name + ".Text");

                foreach (Control c2 in c.Controls)
                {
                    changeLText(c2);
                }
            }

        }

        /// <summary>
        /// Shows device details when connected and only the software version otherwise.
        /// </summary>
        private void tSMI_Info_Click(object sender, EventArgs e)
        {
            // The localized labels are separated by ';' and used in order: name, serial number,
            // firmware, software, calibration date, calibration valid-until, stored measurements,
            // functions.
            String[] sBez = GUITexte.s_Info.Split(';');
            int i = 0;
            string s = string.Empty;

            string wlText = "";
            // Each available function name gets its own line, indented to the value column.
            for (i = 0; i < SGlobals._padInfos.anzahlVorhandeneWirkfunktionen; i++)
                wlText += SGlobals._padInfos.wirkfunktionALLE[i] + "\n\t\t\t";

            i = 0;
            if (SGlobals._padInfos.aktConnect == true)
            {
                s = "\n"
                       + sBez[i++] + "\t\t" + SGlobals._padInfos.geraeteName + '\n' + '\n'
                       + sBez[i++] + "\t\t" + SGlobals._padInfos.uvpad_Serienummer + '\n' + '\n'
                       + sBez[i++] + "\t\t" + SGlobals._padInfos.geraeteFWVersion + '\n' + '\n'
                       + sBez[i++] + "\t\t" + s_AssamblyVerionNumber + '\n' + '\n'
                       + sBez[i++] + "\t\t" + SGlobals._padInfos.KalibDate.ToString("d") + '\n' + '\n'
                       + sBez[i++] + "\t" + SGlobals._padInfos.KalibTillDate.ToString("d") + '\n' + '\n'
                       + sBez[i++] + "\t" + _dataLists.mD_UvPad.Count + "/50" + '\n' + '\n'
                       + sBez[i++] + "\t\t" + wlText;
            }
            else
            {
                // Index 3 is the software-version label in the order above.
                s = "\n"
                       + sBez[3] + "\t\t" + s_AssamblyVerionNumber + '\n' + '\n' + '\n' + '\n' + '\n' + '\n' + '\n' + '\n' + '\n' + '\n';
            }
            MessageBox.Show(s, GUITexte.s_InfoHeader, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Not available in this demo; only the notice is shown.
        /// </summary>
        private void tSMI_ConfigTool_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnnoText.s_NotInDemo, AnnoText.s_Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void tSMI_Live_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnnoText.s_NotInDemo, AnnoText.s_Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void tSMI_NewLode_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnnoText.s_NotInDemo, AnnoText.s_Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void tSMI_Delete_Click(object sender, EventArgs e)
        {
            MessageBox.Show(AnnoText.s_NotInDemo, AnnoText.s_Hint, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Imports reference measurements, adds the new ones to the reference list and rebuilds the
        /// grid with reference rows before device rows.
        /// </summary>
        private void loadRefMeasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveOndLoad saveOndLoad = new SaveOndLoad();

            // The current reference count is passed along with the pad infos.
            List<MeasumentData> loadedDataList = saveOndLoad.RefMeasImport(SGlobals._padInfos, _dataLists.mD_RefMeas.Count);

            // On an empty result the error is shown and the table is left unchanged.
            if (loadedDataList.Count <= 0)
            {
                ShowMessageBox(saveOndLoad.s_ERROR);
                return;
            }
            else
            {
                foreach (MeasumentData MD in loadedDataList)
                {
                    // References the list already Contains are skipped, so re-importing adds no
                    // duplicates.
                    if (!_dataLists.mD_RefMeas.Contains(MD))
                    {
                        _dataLists.mD_RefMeas.Add(MD);
                    }

                }

                dGV_MeasSelection.Rows.Clear();

                for (int i = 0; i < _dataLists.mD_RefMeas.Count; i++)
                {
                    Set_DGVRow(_dataLists.mD_RefMeas[i]);
                }
                for (int i = 0; i < _dataLists.mD_UvPad.Count; i++)
                {
                    Set_DGVRow(_dataLists.mD_UvPad[i]);
                }
            }

            Resize_DGVHeaders();
            setMeasGrafChannels();
            SetUnitInTable();

        }

        /// <summary>
        /// Removes reference measurements: one is removed without asking, several are offered in a
        /// checklist and the checked ones are removed.
        /// </summary>
        private void deleteRefmeasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no references only a status message appears, but the table and display are
            // still refreshed below.
            if (_dataLists.mD_RefMeas == null || _dataLists.mD_RefMeas.Count == 0)
            {
                _BottomStatusStrip.SetEventText(true, AnnoText.s_NoRefMeas);
            }
            else
            {
                if (_dataLists.mD_RefMeas.Count > 1)
                {
                    PupUpForms.DeleteImportMeas deleteMeas = new PupUpForms.DeleteImportMeas();
                    for (int i = 0; i < _dataLists.mD_RefMeas.Count; i++)
                    {
                        // Checklist item i stands for reference i, which the reverse removal loop
                        // relies on.
                        deleteMeas.cLB_Import.Items.Add(CSVText.s_RefMeas + " " + i.ToString() + ": " + _dataLists.mD_RefMeas[i].dt_TimeStamp.Date.ToString("G"));
                    }
                    deleteMeas.ShowDialog();
                    // Removing from the end keeps the lower checklist indices aligned with the list.
                    for (int i = _dataLists.mD_RefMeas.Count - 1; i >= 0; i--)
                    {
                        if (deleteMeas.cLB_Import.CheckedItems.Contains(deleteMeas.cLB_Import.Items[i]))
                        {
                            _dataLists.mD_RefMeas.RemoveAt(i);
                        }
                    }
                    deleteMeas.Dispose();
                }
                else
                {
                    // A single reference is removed directly without the dialog.
                    _dataLists.mD_RefMeas.RemoveAt(0);
                }
            }
            // The grid is rebuilt from both lists, so row numbers and marker colours shift to the
            // remaining rows.
            RefrechTable();
            Resize_DGVHeaders();
            setMeasGrafChannels();
        }

        /// <summary>
        /// Exports measurements: the marked-measurements item exports ticked rows in grid order;
        /// any other sender exports the whole device list, without reference measurements.
        /// </summary>
        private void markierteMessungSpeicherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<MeasumentData> l_md = new List<MeasumentData>();
            SaveOndLoad saveOndLoad = new SaveOndLoad();
            //menüpunkt übergeben / markiert messungen oder alle messungen
            if (sender == markierteMessungSpeicherToolStripMenuItem)
            {
                // Ticked rows without a Tag are skipped.
                for (int i = 0; i < dGV_MeasSelection.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dGV_MeasSelection[Export_Marker.Index, i].Value))
                    {
                        if (dGV_MeasSelection.Rows[i].Tag != null)
                        {
                            l_md.Add((MeasumentData)dGV_MeasSelection.Rows[i].Tag);
                        }
                    }
                }
            }
            else
            {
                // This takes the device list itself rather than a copy.
                l_md = _dataLists.mD_UvPad;
            }

            //Prüfung ob auch wirklciche etws enthalten ist
            if (l_md.Count == 0)
            {
                ShowMessageBox(AnnoText.s_NoMeasSelect);
                return;
            }
            // speichern
            if (saveOndLoad.MeasExport(l_md, SGlobals._padInfos) == false)
            {
                // A false result from the export shows the export error; success is only reported
                // in the status strip.
                ShowMessageBox(CSVText.s_ErrorExport);
                return;
            }
            else
            {
                _BottomStatusStrip.SetEventText(false, CSVText.s_ExportFin);
            }
        }

        /// <summary>
        /// Keeps the menu's text box at 5% of the menu width, e.g. 40 px for an 800 px menu.
        /// </summary>
        private void menuStrip1_Resize(object sender, EventArgs e)
        {
            toolStripTextBox1.Size = new Size((int)(menuStrip1.Size.Width * 0.05), toolStripTextBox1.Size.Height);
        }
    }
}
