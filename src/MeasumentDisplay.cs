/*
 * A WinForms control that shows measurement data in four charts and two tables: a spectrum with
 * two draggable wavelength markers, an irradiance-over-time scope, and two band charts. Moving a
 * marker or editing its table cell calls CalcIrradCustomer, which integrates every spectrum
 * between the markers and writes the results to dGV_ValueSumm. Zooming the scope, right-clicking
 * it or editing the axis combo boxes ends in setDoseMaxfromGraf, which sums the visible points of
 * the chosen measurement into dGV_DoseMax. The selected index of each measurement combo box is
 * used directly as an index into _dataLists.mDHoldSelected and c_Spectrum.Series, so series must
 * be added in the same order as that array. Errors are not thrown to callers but sent out through
 * ReportEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UVpadViewer2DEMO.LanguageR;

namespace UVpadViewer2DEMO
{
    public class MeasumentDisplay : UserControl
    {
        /// <summary>
        /// Current X position of the red marker, in the units of the spectrum's X axis, which is
        /// titled λ[nm].
        /// </summary>
        public double dLamda1
        {
            get
            {
                return vl_SummX1.X;
            }
        }

        /// <summary>
        /// Current X position of the green marker, in the same units as dLamda1.
        /// </summary>
        public double dLamda2
        {
            get
            {
                return vl_SummX2.X;
            }
        }

        public enum ScopeMode
        {
            ZOOM,
            XY,
            SUMM
        }

        public ScopeMode AktScopeMode
        {
            get
            {
                return scopeMode;
            }

            set
            {
                scopeMode = value;
            }
        }

        public MeasumentData md_ForSingleMeas = new MeasumentData();
        /// <summary>
        /// Supplies the lists that the calculations read: mD_UvPad and mD_RefMeas for the marker
        /// integrals, and mDHoldSelected for the tables and offsets, indexed by combo box position.
        /// </summary>
        public MeasumentDataLists _dataLists = new MeasumentDataLists();

        double[] minmaxZoom = { 0, 0, 0, 0 };
        /// <summary>
        /// Shared by both chart MouseMove handlers; RemoveAll runs before each new tip so that only
        /// one point tip is shown at a time.
        /// </summary>
        private ToolTip tooltip = new ToolTip();
        public int Index = 0;
        /// <summary>
        /// Last index picked in cB_SpectralCurve, or 0 when nothing is selected.
        /// </summary>
        public int specRangeSelect = 0;
        string savePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        public Action triggerNewOffset;
        public Action triggerDeleteOffset;
        /// <summary>
        /// Raised after specRangeSelect has been updated, so a subscriber can read the new value.
        /// </summary>
        public Action SpectralCurve_SelectedIndexChanged;
        /// <summary>
        /// X axis limits of the spectrum as last set by setChartMinMaxX_Spectrum; c_SpectrumZoomOut
        /// restores them and marker drags are clamped to them. Both are 0 until that method first
        /// runs.
        /// </summary>
        private double dApsSpecMax = 0;
        private double dApsSpecMin = 0;
        /// <summary>
        /// True from a left press within one unit of a marker until the release. While it is set,
        /// MouseMove recomputes the integrals instead of showing tooltips, and MouseUp skips the
        /// zoom.
        /// </summary>
        bool b_mousDown = false;
        /// <summary>
        /// The λ1 and λ2 text labels, kept 5 axis units left of their markers.
        /// </summary>
        TextAnnotation tA_SummValue = new TextAnnotation();
        TextAnnotation tA_SummValue2 = new TextAnnotation();
        /// <summary>
        /// Red and green wavelength markers; the Tag of the one grabbed by the mouse is set to true
        /// in MouseDown.
        /// </summary>
        VerticalLineAnnotation vl_SummX1 = new VerticalLineAnnotation();
        VerticalLineAnnotation vl_SummX2 = new VerticalLineAnnotation();
        ScopeMode scopeMode = ScopeMode.XY;
        /// <summary>
        /// Last mouse position seen by either chart's MouseMove; an unchanged position skips the
        /// hit test and the tooltip refresh.
        /// </summary>
        private Point? prevPosition = null;
        private DataPoint _prevPoint = null;

        /// <summary>
        /// Wires the axis combo boxes, builds the two tables and creates the markers and labels.
        /// SetPatData and setChartMinMaxX must run later, once data exists, to place the markers
        /// within range.
        /// </summary>
        public MeasumentDisplay()
        {
            InitializeComponent();
            Index = 0;
            // Replaces the designer's cursor interval of 0, so cursor and selection positions snap
            // to steps of 1 on X and 0.1 on Y.
            c_Spectrum.ChartAreas[0].CursorX.Interval = 1;
            c_Spectrum.ChartAreas[0].CursorX.IntervalOffset = 0;
            c_Spectrum.ChartAreas[0].CursorY.Interval = 0.1;
            c_Spectrum.ChartAreas[0].CursorY.IntervalOffset = 0;
            cB_SpectralCurve.SelectedIndex = 0;

            // The handlers are attached before SelectedIndex is set to 0, so the first item is
            // already applied through setMinAxis or setMaxAxis during construction.
            cB_X_AxisMin.KeyDown += cB_XY_AxisMin_KeyDown;
            cB_X_AxisMin.Leave += cB_XY_AxisMin_Leave;
            cB_X_AxisMin.SelectedIndexChanged += cB_XY_AxisMin_SelectedIndexChanged;
            cB_X_AxisMin.SelectedIndex = 0;

            cB_Y_AxisMin.KeyDown += cB_XY_AxisMin_KeyDown;
            cB_Y_AxisMin.Leave += cB_XY_AxisMin_Leave;
            cB_Y_AxisMin.SelectedIndexChanged += cB_XY_AxisMin_SelectedIndexChanged;
            cB_Y_AxisMin.SelectedIndex = 0;

            cB_X_AxisMax.KeyDown += cB_XY_AxisMax_KeyDown;
            cB_X_AxisMax.Leave += cB_XY_AxisMax_Leave;
            cB_X_AxisMax.SelectedIndexChanged += cB_XY_AxisMax_SelectedIndexChanged;
            cB_X_AxisMax.SelectedIndex = 0;

            cB_Y_AxisMax.KeyDown += cB_XY_AxisMax_KeyDown;
            cB_Y_AxisMax.Leave += cB_XY_AxisMax_Leave;
            cB_Y_AxisMax.SelectedIndexChanged += cB_XY_AxisMax_SelectedIndexChanged;
            cB_Y_AxisMax.SelectedIndex = 0;

            // Builds the five placeholder rows before anything can write into them.
            dGV_DoseMaxRefrech();

            // 10 is below 60, so the scope cursor starts with a step of 0.1.
            setChartMinMaxX_IrradScope(10);

            //Summenmarker
            c_Spectrum.Annotations.Clear();
            // Both markers start at X = 200, bound to the spectrum's X axis and clipped to its
            // chart area. The chart moves them itself through AllowMoving; IsInfinitive stretches
            // the line over the full height.
            vl_SummX1.Name = "Ano1";
            vl_SummX1.AllowMoving = true;
            vl_SummX1.AllowAnchorMoving = false;
            vl_SummX1.IsInfinitive = true;
            vl_SummX1.LineWidth = 1;
            vl_SummX1.LineColor = Color.Red;
            vl_SummX1.AxisX = c_Spectrum.ChartAreas[0].AxisX;
            vl_SummX1.Visible = true;
            vl_SummX1.ClipToChartArea = this.c_Spectrum.ChartAreas[0].Name;
            vl_SummX1.X = 200;
            c_Spectrum.Annotations.Add(vl_SummX1);

            vl_SummX2.Name = "Ano2";
            vl_SummX2.AllowMoving = true;
            vl_SummX2.AllowAnchorMoving = false;
            vl_SummX2.IsInfinitive = true;
            vl_SummX2.LineWidth = 1;
            vl_SummX2.LineColor = Color.Green;
            vl_SummX2.AxisX = c_Spectrum.ChartAreas[0].AxisX;
            vl_SummX2.Visible = true;
            vl_SummX2.ClipToChartArea = this.c_Spectrum.ChartAreas[0].Name;
            vl_SummX2.X = 200;
            c_Spectrum.Annotations.Add(vl_SummX2);

            // The labels use the same X axis as the markers, so an offset of 5 is 5 axis units,
            // not pixels.
            tA_SummValue.AxisX = c_Spectrum.ChartAreas[0].AxisX;
            tA_SummValue.Visible = true;
            tA_SummValue.X = 200;
            tA_SummValue.Y = 0;
            tA_SummValue.Text = "λ1";
            tA_SummValue.ForeColor = Color.Red;
            c_Spectrum.Annotations.Add(tA_SummValue);

            tA_SummValue2.AxisX = c_Spectrum.ChartAreas[0].AxisX;
            tA_SummValue2.Visible = true;
            tA_SummValue2.X = 200;
            tA_SummValue2.Y = 0;
            tA_SummValue2.Text = "λ2";
            tA_SummValue2.ForeColor = Color.Green;
            c_Spectrum.Annotations.Add(tA_SummValue2);

            // The row order is fixed: row 0 is λ1, row 1 is λ2, row 2 is the sum.
            // CalcIrradCustomer writes by these indexes, and CellEndEdit treats any row below 2 as
            // a marker row.
            dGV_ValueSumm.Rows.Add(new object[] { "λ1", "200 nm", "-" });
            dGV_ValueSumm.Rows.Add(new object[] { "λ2", "200 nm", "-" });
            dGV_ValueSumm.Rows.Add(new object[] { "E", "Σ", "-" });
            // Colours the head cells to match the red and green marker lines.
            dGV_ValueSumm.Rows[0].Cells[c_Head.Index].Style.ForeColor = Color.Red;
            dGV_ValueSumm.Rows[1].Cells[c_Head.Index].Style.ForeColor = Color.Green;
        }

        /// <summary>
        /// Copies the marker positions and both splitter distances into
        /// Properties.Settings.Default. It does not call Save, so the values persist only if the
        /// caller saves the settings.
        /// </summary>
        public void SaveSettings()
        {
            Properties.Settings.Default.d_Lamda1 = vl_SummX1.X;
            Properties.Settings.Default.d_Lamda2 = vl_SummX2.X;
            Properties.Settings.Default.i_LastsIrradPSplitSize = sC_IrradP.SplitterDistance;
            Properties.Settings.Default.i_LastsSpectrumSplitSize = sC_Spectrum.SplitterDistance;

        }

        /// <summary>
        /// Restores the saved marker positions and clamps each one to the lowest and highest value
        /// in SGlobals._padInfos.wellenlaenge. Example: a saved 180 with values from 200 to 800
        /// becomes 200.
        /// </summary>
        public void SetPatData()
        {
            vl_SummX1.X = Properties.Settings.Default.d_Lamda1;
            if (vl_SummX1.X < SGlobals._padInfos.wellenlaenge.Min()) vl_SummX1.X = SGlobals._padInfos.wellenlaenge.Min();
            else if (vl_SummX1.X > SGlobals._padInfos.wellenlaenge.Max()) vl_SummX1.X = SGlobals._padInfos.wellenlaenge.Max();
            vl_SummX2.X = Properties.Settings.Default.d_Lamda2;
            if (vl_SummX2.X < SGlobals._padInfos.wellenlaenge.Min()) vl_SummX2.X = SGlobals._padInfos.wellenlaenge.Min();
            else if (vl_SummX2.X > SGlobals._padInfos.wellenlaenge.Max()) vl_SummX2.X = SGlobals._padInfos.wellenlaenge.Max();

            // Moves the labels to follow the restored markers, 5 units to their left.
            tA_SummValue.X = vl_SummX1.X - 5;
            tA_SummValue2.X = vl_SummX2.X - 5;
            tA_SummValue2.ResizeToContent();
        }

        /// <summary>
        /// Rebuilds dGV_DoseMax with five rows, headed total, UVA, UVB, UVC and VIS, and "-"
        /// placeholders. setDoseMaxfromGraf fills row n with the n-th non-empty profile series, so
        /// that series order has to match these headers.
        /// </summary>
        public void dGV_DoseMaxRefrech()
        {
            dGV_DoseMax.Rows.Clear();

            dGV_DoseMax.Rows.Add(new object[] { "-", "-" });
            dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = GUITexte.s_Ges;

            dGV_DoseMax.Rows.Add(new object[] { "-", "-" });
            dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = "UVA";

            dGV_DoseMax.Rows.Add(new object[] { "-", "-" });
            dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = "UVB";

            dGV_DoseMax.Rows.Add(new object[] { "-", "-" });
            dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = "UVC";

            dGV_DoseMax.Rows.Add(new object[] { "-", "-" });
            dGV_DoseMax.Rows[dGV_DoseMax.Rows.Count - 1].HeaderCell.Value = "VIS";

            // Row heights depend on the row count, so they are recomputed after the rebuild.
            dGV_DoseMax_SizeChanged();
        }

        /*
         *      E V E N T H A N D L E R
         * */
        #region Eventhandler

        #region Resize und Änderungen an den einzelnen Tabs


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Select(0, 0) removes highlighted text from each combo box. Focus then moves to
            // b_zoomReset, so no input control keeps a selection after the tab changes.
            cB_X_AxisMin.Select(0, 0);
            cB_X_AxisMax.Select(0, 0);
            cB_Y_AxisMin.Select(0, 0);
            cB_Y_AxisMax.Select(0, 0);
            cB_SpectralCurve.Select(0, 0);
            cB_MeasSelectTime.Select(0, 0);
            cB_MeasSelectInfo.Select(0, 0);
            cB_MeasSelectInfo2.Select(0, 0);
            dGV_DoseMax.ClearSelection();
            b_zoomReset.Select();
        }

        /// <summary>
        /// Shared by panel1, panel2 and panel3 in InitializeComponent; draws a light horizontal
        /// rule at half the height of the area being repainted.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlLight, 0, (e.ClipRectangle.Height / 2), e.ClipRectangle.Width, (e.ClipRectangle.Height / 2));
        }

        private void tLP_Info_Click(object sender, EventArgs e)
        {
            // Clears the grid selection and moves focus through the combo box to label2, so a
            // click on empty space leaves nothing highlighted.
            dGV_DoseMax.ClearSelection();
            cB_MeasSelectInfo.Select();
            label2.Select();
        }
        private void tP_Scope_Resize(object sender, EventArgs e)
        {
            // Keeps the table layout 6 px shorter than its tab page; tP_Info_Resize does the same
            // for the info tab.
            tLP_Scope.Size = new Size(tP_Scope.Size.Width, tP_Scope.Height - 6);
        }

        private void tP_Info_Resize(object sender, EventArgs e)
        {
            tLP_Info.Size = new Size(tP_Info.Size.Width, tP_Info.Height - 6);
        }

        private void MeasumentDisplay_SizeChanged(object sender, EventArgs e)
        {
        }

        private void dGV_DoseMax_Resize(object sender, EventArgs e)
        {
            dGV_DoseMax_SizeChanged();
        }

        /// <summary>
        /// Splits the grid height evenly over the rows plus the header row, clamps the result to
        /// 18–37 px and wraps header text above 30 px. Example: 150 px with 5 rows gives 150/6 =
        /// 25, no wrap. 300 px gives 50, clamped to 37 with wrap, and the grid becomes 222 px.
        /// </summary>
        private void dGV_DoseMax_SizeChanged()
        {
            int rowheight = dGV_DoseMax.Height / (dGV_DoseMax.Rows.Count + 1);

            if (rowheight > 37)
                rowheight = 37;
            if (rowheight < 18)
                rowheight = 18;
            if (rowheight > 30)
                dGV_DoseMax.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            else
                dGV_DoseMax.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            dGV_DoseMax.ColumnHeadersHeight = rowheight;
            foreach (DataGridViewRow dgvr in dGV_DoseMax.Rows)
            {
                dgvr.MinimumHeight = rowheight;
                dgvr.Height = rowheight;
            }

            dGV_DoseMax.ClearSelection();

            // Setting Size can raise Resize and run this method again. The new height is exactly
            // rowheight × (rows + 1), so the second pass gets the same row height and the size
            // does not change.
            dGV_DoseMax.Size = new Size(dGV_DoseMax.Width, (rowheight * (dGV_DoseMax.Rows.Count + 1)));
        }

        private void MeasumentDisplay_Load(object sender, EventArgs e)
        {
            // The scope's X title takes the font of the bar chart's X axis, so all charts show
            // their titles alike.
            c_IrradScope.ChartAreas[0].AxisX.Title = "t[s]";
            c_IrradScope.ChartAreas[0].AxisX.TitleFont = c_IrradChart.ChartAreas[0].AxisX.TitleFont;
        }

        /// <summary>
        /// Shows b_zoomReset only when the chart on the newly visible tab has a zoomed ScaleView on
        /// either axis. Tabs without one of these two charts hide the button.
        /// </summary>
        private void tP_Graf_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (c_Spectrum.Visible)
            {
                if (c_Spectrum.ChartAreas[0].AxisX.ScaleView.IsZoomed || c_Spectrum.ChartAreas[0].AxisY.ScaleView.IsZoomed)
                    b_zoomReset.Visible = true;
                else
                    b_zoomReset.Visible = false;
            }
            else if (c_IrradScope.Visible)
            {
                if (c_IrradScope.ChartAreas[0].AxisX.ScaleView.IsZoomed || c_IrradScope.ChartAreas[0].AxisY.ScaleView.IsZoomed)
                    b_zoomReset.Visible = true;
                else
                    b_zoomReset.Visible = false;
            }
            else
                b_zoomReset.Visible = false;

            // Removes text highlight left in the axis combo boxes after the tab switch.
            cB_Y_AxisMin.Select(0, 0);
            cB_Y_AxisMax.Select(0, 0);
            cB_X_AxisMax.Select(0, 0);
            cB_X_AxisMin.Select(0, 0);
            dGV_DoseMax.ClearSelection();
        }

        #endregion

        #region Diagramme neue Serie

        /// <summary>
        /// charNumber 0 to 3 selects the spectrum, scope, bar or dose chart; any other number falls
        /// back to the spectrum without a combo box entry. The names added to the combo boxes
        /// become their indexes into mDHoldSelected and c_Spectrum.Series, so series must arrive in
        /// the same order as that array.
        /// </summary>
        public void setSerietuChart(int charNumber, Series newseries)
        {
            bool b_ValueReturn = false;
            Chart c;
            switch (charNumber)
            {
                case 0:
                    c = c_Spectrum;
                    cB_MeasSelectInfo2.Items.Add(newseries.Name);
                    break;
                case 1:
                    c = c_IrradScope;
                    break;
                case 2:
                    c = c_IrradChart;
                    cB_MeasSelectTime.Items.Add(newseries.Name);
                    cB_MeasSelectInfo.Items.Add(newseries.Name);
                    break;
                case 3:
                    c = c_IrradDoseChart;
                    break;
                default:
                    c = c_Spectrum;
                    break;
            }

            // ClearAll disables every chart, so the target chart is enabled again before it
            // receives a series.
            c.Enabled = true;

            // When a series of the same name is already present, only the legend text gets a
            // number suffix and the name is checked again. The series is added only once no series
            // of its name is found, and then the loop ends.
            for (int fo = 0; fo < 5; fo++)
            {
                if (c.Series.FindByName(newseries.Name) != null)
                    newseries.LegendText = newseries.Name + " [" + (fo + 2) + "]";
                else
                {
                    newseries.LegendText = newseries.Name;
                    try
                    {
                        // An exception from Add is swallowed; b_ValueReturn stays false and the
                        // failure is reported below with the series name.
                        c.Series.Add(newseries);
                        b_ValueReturn = true;
                        c.Visible = true;
                    }
                    catch
                    {

                    }
                    break;
                }
            }

            if (!b_ValueReturn)
            {
                OnRaiseReportEvent(new ReportEventArgs(true, SGlobals.getMBString(AnnoText.s_ErrorWhileLoad, new string[] { newseries.Name })));
                return;
            }

            c.Enabled = true;
        }
        #endregion

        /// <summary>
        /// With a single unit, the spectrum title gets "/nm" before the closing bracket. Example:
        /// "[W/m²]" becomes "E [W/m²/nm]". The scope and bar charts get the plain unit and the dose
        /// chart gets s_UnitDose. Otherwise all four charts get generic titles.
        /// </summary>
        public void SetAxisLabels(bool b_OneUnit, string s_UnitIrrad, string s_UnitDose)
        {
            c_IrradScope.ChartAreas[0].AxisY.TitleFont = c_Spectrum.ChartAreas[0].AxisY.TitleFont;
            if (b_OneUnit)
            {
                //Fürs Spec
                c_Spectrum.ChartAreas[0].AxisY.Title = "E " + s_UnitIrrad.Replace("]", "/nm]");

                //Standard
                c_IrradScope.ChartAreas[0].AxisY.Title = "E " + s_UnitIrrad;
                c_IrradChart.ChartAreas[0].AxisY.Title = "E " + s_UnitIrrad;
                c_IrradDoseChart.ChartAreas[0].AxisY.Title = "D " + s_UnitDose;
            }
            else
            {
                //Fürs Spec
                c_Spectrum.ChartAreas[0].AxisY.Title = "[E */nm]";

                //Standard
                c_IrradScope.ChartAreas[0].AxisY.Title = "[E */nm]";
                c_IrradChart.ChartAreas[0].AxisY.Title = "[E */nm]";
                c_IrradDoseChart.ChartAreas[0].AxisY.Title = "[D */nm]";
            }
        }

        /// <summary>
        /// Empties and disables all four charts and the three measurement combo boxes; _dataLists
        /// is left unchanged.
        /// </summary>
        public void ClearAll()
        {
            c_Spectrum.Series.Clear();
            c_Spectrum.Enabled = false;
            c_IrradScope.Series.Clear();
            c_IrradScope.Enabled = false;
            c_IrradChart.Series.Clear();
            c_IrradChart.Enabled = false;
            c_IrradDoseChart.Series.Clear();
            c_IrradDoseChart.Enabled = false;
            cB_MeasSelectInfo.Items.Clear();
            cB_MeasSelectInfo2.Items.Clear();
            cB_MeasSelectTime.Items.Clear();
        }

        #endregion

        #region UL Diagramm Sondermessungen u UVPad

        #region Commandbuttons

        /// <summary>
        /// Zooms out whichever of the two zoomable charts is visible, refits its axes to the data,
        /// then recomputes the dose table for the new view.
        /// </summary>
        private void b_zoomReset_Click(object sender, EventArgs e)
        {
            if (c_Spectrum.Visible)
            {
                c_SpectrumZoomOut();
                XYAxisReset(c_Spectrum);
            }
            else if (c_IrradScope.Visible)
            {
                c_IrradScopeZoomOut();
                XYAxisReset(c_IrradScope);
            }

            setDoseMaxfromGraf();

            b_zoomReset.Visible = false;
        }

        /// <summary>
        /// Restores the X limits saved in dApsSpecMin and dApsSpecMax and repeats ZoomReset until
        /// the Y view is no longer zoomed. Any exception is swallowed, so a failed reset leaves the
        /// axes as they were.
        /// </summary>
        private void c_SpectrumZoomOut()
        {
            try
            {
                c_Spectrum.ChartAreas[0].AxisX.Minimum = dApsSpecMin;
                c_Spectrum.ChartAreas[0].AxisX.Maximum = dApsSpecMax;
                c_Spectrum.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

                while (c_Spectrum.ChartAreas[0].AxisY.ScaleView.IsZoomed)
                    c_Spectrum.ChartAreas[0].AxisY.ScaleView.ZoomReset();

                b_zoomReset.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Turns the finished drag selection into X axis limits. The two ends are sorted first,
        /// because a drag can go right to left.
        /// </summary>
        private void ZoomSpectrum()
        {
            double axisMin = 0;
            double axisMax = 0;

            if (c_Spectrum.ChartAreas[0].CursorX.SelectionStart < c_Spectrum.ChartAreas[0].CursorX.SelectionEnd)
            {
                axisMin = c_Spectrum.ChartAreas[0].CursorX.SelectionStart;
                axisMax = c_Spectrum.ChartAreas[0].CursorX.SelectionEnd;
            }
            else
            {
                axisMax = c_Spectrum.ChartAreas[0].CursorX.SelectionStart;
                axisMin = c_Spectrum.ChartAreas[0].CursorX.SelectionEnd;
            }

            // Start equal to end means a plain click without a drag, so the view stays as it is.
            if (axisMin == axisMax)
                return;
            else
            {
                // dApsSpecMin and dApsSpecMax are not changed here, so zooming out still returns
                // to the full range that was there before the zoom.
                c_Spectrum.ChartAreas[0].AxisX.Minimum = axisMin;
                c_Spectrum.ChartAreas[0].AxisX.Maximum = axisMax;
                c_Spectrum.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;

                // Moves cursor and selection to -1, so the old drag rectangle does not remain over
                // the zoomed view.
                c_Spectrum.ChartAreas[0].CursorX.SetSelectionPosition(-1.0, -1.0);
                c_Spectrum.ChartAreas[0].CursorX.SetCursorPosition(-1.0);
                c_Spectrum.ChartAreas[0].CursorY.SetSelectionPosition(-1.0, -1.0);
                c_Spectrum.ChartAreas[0].CursorY.SetCursorPosition(-1.0);

                b_zoomReset.Visible = true;
            }
        }

        #endregion

        #region Spektrum Kurven
        /// <summary>
        /// With nothing in mDHoldSelected it hides the λ1 label and stops. Otherwise it shows both
        /// markers and the λ1 label and recomputes the integrals.
        /// </summary>
        public void SetSummAndValue()
        {
            if (_dataLists.mDHoldSelected.Length < 1)
            {
                tA_SummValue.Visible = false;
                return;
            }     

            vl_SummX1.Visible = true;
            vl_SummX2.Visible = true;
            tA_SummValue.Visible = true;

            CalcIrradCustomer();
        }

        private void c_Spectrum_CursorChanged(object sender, EventArgs e)
        {
            // Whenever the chart sets the four-way SizeAll cursor, it is swapped for the
            // horizontal SizeWE cursor, matching markers that only move along X.
            if (c_Spectrum.Cursor == Cursors.SizeAll)
                c_Spectrum.Cursor = Cursors.SizeWE;
           
        }

        /// <summary>
        /// Converts the click's pixel X into an axis value. A marker counts as grabbed when the
        /// value is strictly within 1 unit of it. Example: red at 250 and a click at 250.7 grabs
        /// red. Red is checked first, so it wins while both markers sit together, as they do at 200
        /// after construction.
        /// </summary>
        private void c_Spectrum_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                double d = c_Spectrum.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                if (d > (vl_SummX1.X - 1) && d < (vl_SummX1.X + 1))
                {
                    b_mousDown = true;
                    vl_SummX1.Tag = true;
                    vl_SummX2.Tag = false;
                }
                else if (d > (vl_SummX2.X - 1) && d < (vl_SummX2.X + 1))
                {
                    b_mousDown = true;
                    vl_SummX1.Tag = false;
                    vl_SummX2.Tag = true;
                }
                else
                    this.Cursor = Cursors.Default;
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click undoes the spectrum zoom.
                c_SpectrumZoomOut();
            }
        }

        private void c_Spectrum_MouseUp(object sender, MouseEventArgs e)
        {
            // A left release that did not start on a marker ends a selection drag, so it is
            // applied as a zoom.
            if (!b_mousDown)
                if (e.Button == MouseButtons.Left)
                    ZoomSpectrum();

            // Resets the drag flags on every release, whichever button was used.
            b_mousDown = false;
            this.Cursor = Cursors.Default;
            vl_SummX1.Tag = false;
            vl_SummX2.Tag = false;
        }

        private void c_Spectrum_MouseMove(object sender, MouseEventArgs e)
        {
            // During a drag the chart has already moved the marker. This clamps both markers to
            // the saved axis range, so with a range of 200..800, a drag to 812 ends at 800, and
            // then recomputes the integrals live.
            if (b_mousDown)
            {
                if (vl_SummX1.X < dApsSpecMin)
                {
                    vl_SummX1.X = dApsSpecMin;
                }
                else if (vl_SummX1.X > dApsSpecMax)
                {
                    vl_SummX1.X = dApsSpecMax;
                }
                if (vl_SummX2.X < dApsSpecMin)
                {
                    vl_SummX2.X = dApsSpecMin;
                }
                else if (vl_SummX2.X > dApsSpecMax)
                {
                    vl_SummX2.X = dApsSpecMax;
                }

                CalcIrradCustomer();
            }
            else
            {
                var pos = e.Location;

                var results = c_Spectrum.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
                // Skips the tooltip work while the mouse has not moved since the last event.
                if (prevPosition.HasValue && pos == prevPosition.Value)
                    return;
                tooltip.RemoveAll();
                prevPosition = pos;

                // The hit test can report a nearby point; a tip is shown only when the pointer is
                // within 5 px of the point on both axes.
                foreach (var result in results)
                {
                    if (result.ChartElementType == ChartElementType.DataPoint)
                    {
                        var prop = result.Object as DataPoint;
                        if (prop != null)
                        {
                            var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                            var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                            // check if the cursor is really close to the data point
                            if (Math.Abs(pos.X - pointXPixel) < 5 &&
                                Math.Abs(pos.Y - pointYPixel) < 5)
                            {
                                // X is rounded to 1 decimal and Y to 2, after the CSVText.s_meas
                                // prefix and the point's legend text.
                                string toolStripString = CSVText.s_meas + " " + prop.LegendText + "\n" + "X=" + Math.Round(prop.XValue, 1) + ", Y=" + Math.Round(prop.YValues[0], 2);

                                tooltip.Show(toolStripString, this.c_Spectrum, pos.X, pos.Y - 15);
                            }
                        }
                    }
                }
            }
        }

        private void c_Spectrum_Resize(object sender, EventArgs e)
        {
            ResizeContent();
        }

        /// <summary>
        /// Called on chart resize: places each label 5 axis units left of its marker and refits its
        /// box to the λ text.
        /// </summary>
        public void ResizeContent()
        {
            tA_SummValue.X = vl_SummX1.X -5;
            tA_SummValue2.X = vl_SummX2.X -5;
            tA_SummValue.Text = "λ1";
            tA_SummValue.ResizeToContent();
            tA_SummValue2.Text = "λ2";
            tA_SummValue2.ResizeToContent();
        }

        /// <summary>
        /// Integrates every spectrum in mD_UvPad and mD_RefMeas between the two markers and stores
        /// the sum and bounds on each item. Then it fills dGV_ValueSumm for the measurement chosen
        /// in cB_MeasSelectInfo2.
        /// </summary>
        public void CalcIrradCustomer()
        {
            double dTemp = 0;
            double lamda1, lamda2, diff;
            int index;

            // With no selection it uses index 0. Setting SelectedIndex to 0 raises
            // cB_MeasSelectInfo2_SelectedIndexChanged, which runs this method again before the
            // outer call goes on.
            if (cB_MeasSelectInfo2.SelectedIndex < 0)
            {
                index = 0;
                if (cB_MeasSelectInfo2.Items.Count > 0)
                    cB_MeasSelectInfo2.SelectedIndex = 0;
            }
            else
            {
                index = cB_MeasSelectInfo2.SelectedIndex;
            }

            // The bounds are sorted, whichever marker is further left. Example: red at 400 and
            // green at 300 integrate 300..400.
            lamda1 = (vl_SummX1.X < vl_SummX2.X) ? vl_SummX1.X : vl_SummX2.X;
            lamda2 = (vl_SummX1.X < vl_SummX2.X) ? vl_SummX2.X : vl_SummX1.X;

            //Tags aktualisieren
            tA_SummValue.X = vl_SummX1.X -5;
            tA_SummValue2.X = vl_SummX2.X - 5;

            // Rectangle rule: the step is the spacing of the first two points and is used for
            // every point, and points inside the closed range add Y × step. Example: points 1 nm
            // apart in 300..302 give (E300 + E301 + E302) × 1. Each series needs at least two
            // points.
            foreach (MeasumentData md in _dataLists.mD_UvPad)
            {
                dTemp = 0;
                diff = md.s_MeasSeries.Points[1].XValue - md.s_MeasSeries.Points[0].XValue;
                for (int i = 0; i < md.s_MeasSeries.Points.Count; i++)
                {
                    if (md.s_MeasSeries.Points[i].XValue >= lamda1 && md.s_MeasSeries.Points[i].XValue <= lamda2)
                        dTemp += md.s_MeasSeries.Points[i].YValues[0] * diff;
                }
                // The sum is rounded to 2 decimals and stored with the bounds used, on the data
                // item itself.
                md.d_valueBestCustom = Math.Round(dTemp, 2);
                md.d_LamdaCustom[0] = lamda1;
                md.d_LamdaCustom[1] = lamda2;
            }
            foreach (MeasumentData md in _dataLists.mD_RefMeas)
            {
                dTemp = 0;
                diff = md.s_MeasSeries.Points[1].XValue - md.s_MeasSeries.Points[0].XValue;
                for (int i = 0; i < md.s_MeasSeries.Points.Count; i++)
                {
                    if (md.s_MeasSeries.Points[i].XValue >= lamda1 && md.s_MeasSeries.Points[i].XValue <= lamda2)
                        dTemp += md.s_MeasSeries.Points[i].YValues[0] * diff;
                }
                md.d_valueBestCustom = Math.Round(dTemp, 2);
                md.d_LamdaCustom[0] = lamda1;
                md.d_LamdaCustom[1] = lamda2;
            }

            // Shows d_valueBestCustom of mDHoldSelected[index]. That value is only refreshed by
            // the loops above if the same object is also in mD_UvPad or mD_RefMeas.
            if (c_Spectrum.Series.Count >= 1)
            {
                dGV_ValueSumm[c_Value.Index, 2].Value = Math.Round(_dataLists.mDHoldSelected[index].d_valueBestCustom, 2).ToString() + " " + _dataLists.mDHoldSelected[index].s_MeasUnitIrradiance;
                dGV_ValueSumm[c_NM.Index, 0].Value = vl_SummX1.X.ToString("F1") + " nm";

                double dValue = vl_SummX1.X;
                if (c_Spectrum.Series.Count >= 1)
                {
                    Series serie = c_Spectrum.Series[index];
                    // Takes the last point at or below the marker wavelength. If no point lies
                    // that low, it falls back to the first point of the series.
                    DataPoint prop = (from x in serie.Points where x.XValue <= dValue select x).DefaultIfEmpty(serie.Points.First()).Last();
                    // The single value uses the per-nanometre unit. Example: "[mW/cm²]" becomes
                    // "[mW/cm²/nm]". The marker's raw X is used here, not the sorted bounds.
                    dGV_ValueSumm[c_Value.Index, 0].Value = prop.YValues[0].ToString("F1") + " " + _dataLists.mDHoldSelected[index].s_MeasUnitIrradiance.Replace("]", "/nm]");
                }

                // Same lookup and formatting for the green marker in row 1.
                dGV_ValueSumm[c_NM.Index, 1].Value = vl_SummX2.X.ToString("F1") + " nm";

                dValue = vl_SummX2.X;
                if (c_Spectrum.Series.Count >= 1)
                {
                    Series serie = c_Spectrum.Series[index];
                    DataPoint prop = (from x in serie.Points where x.XValue <= dValue select x).DefaultIfEmpty(serie.Points.First()).Last();
                    dGV_ValueSumm[c_Value.Index, 1].Value = prop.YValues[0].ToString("F1") + " " + _dataLists.mDHoldSelected[index].s_MeasUnitIrradiance.Replace("]", "/nm]");
                }
            }
        }

        private void dGV_ValueSumm_Resize(object sender, EventArgs e)
        {
            dGV_ValueSumm_SizeChanged();
        }

        /// <summary>
        /// Same row sizing as dGV_DoseMax_SizeChanged, over three rows plus the header row.
        /// Example: 100 px gives 100/4 = 25 px rows. 200 px gives 50, clamped to 37, and the grid
        /// becomes 148 px high.
        /// </summary>
        private void dGV_ValueSumm_SizeChanged()
        {
            int rowheight = dGV_ValueSumm.Height / (dGV_ValueSumm.Rows.Count + 1);

            if (rowheight > 37)
                rowheight = 37;
            if (rowheight < 18)
                rowheight = 18;
            if (rowheight > 30)
                dGV_ValueSumm.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            else
                dGV_ValueSumm.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            dGV_ValueSumm.ColumnHeadersHeight = rowheight;
            foreach (DataGridViewRow dgvr in dGV_ValueSumm.Rows)
            {
                dgvr.MinimumHeight = rowheight;
                dgvr.Height = rowheight;
            }

            dGV_ValueSumm.ClearSelection();

            dGV_ValueSumm.Size = new Size(dGV_ValueSumm.Width, (rowheight * (dGV_ValueSumm.Rows.Count + 1)));
        }
        /// <summary>
        /// Only edits to the nm column act. Rows 0 and 1 move a marker; in row 2 the cell is reset
        /// to Σ.
        /// </summary>
        private void dGV_ValueSumm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == c_NM.Index)
                if (e.RowIndex < 2)
                {
                    int index;
                    double dTemp = 0;

                    // Index selection as in CalcIrradCustomer, including the re-entrant call when
                    // the first item is selected automatically.
                    if (cB_MeasSelectInfo2.SelectedIndex < 0)
                    {
                        index = 0;
                        if (cB_MeasSelectInfo2.Items.Count > 0)
                            cB_MeasSelectInfo2.SelectedIndex = 0;
                    }
                    else
                    {
                        index = cB_MeasSelectInfo2.SelectedIndex;
                    }
                    // Accepts a comma or a point and an "nm" suffix. Example: "312,5 nm" becomes
                    // "312.5 ", which parses as 312.5 under NumberStyles.Any. The value is not
                    // clamped here; the next drag or setChartMinMaxX_Spectrum clamps it.
                    if (double.TryParse(dGV_ValueSumm[c_NM.Index, e.RowIndex].Value.ToString().Replace(",", ".").Replace("nm", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out dTemp))
                    {
                        Series s = c_Spectrum.Series[index];
                        DataPoint prop = (from x in s.Points where x.XValue <= dTemp select x).DefaultIfEmpty(s.Points.Last()).Last();

                        if (e.RowIndex == 0)
                            vl_SummX1.X = dTemp;
                        else
                            vl_SummX2.X = dTemp;
                        CalcIrradCustomer();
                    }
                    else
                        OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));

                    // Rewrites the cell from the marker position, so after a valid or invalid
                    // entry it shows the marker in the "F1 nm" form.
                    if (e.RowIndex == 0)
                        dGV_ValueSumm[c_NM.Index, 0].Value = vl_SummX1.X.ToString("F1") + " nm";
                    else
                        dGV_ValueSumm[c_NM.Index, 1].Value = vl_SummX2.X.ToString("F1") + " nm";
                }
                else
                    dGV_ValueSumm[c_NM.Index, 2].Value = "Σ";
        }

        private void cB_MeasSelectInfo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the text highlight, then recomputes the table for the newly chosen
            // measurement.
            cB_MeasSelectInfo2.Select(0, 0);
            SetSummAndValue();
        }
        #endregion

        #region UVPad Messung

        private void c_IrradScope_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click undoes the scope zoom.
                c_IrradScopeZoomOut();
            }
        }

        /// <summary>
        /// Resets the scope's X limits to the combo box values. "Auto" gives a minimum of 0 and a
        /// maximum of NaN, which means automatic, and text that fails to parse gives 0. Y zoom is
        /// then undone, and the dose table is recomputed for the wider view.
        /// </summary>
        private void c_IrradScopeZoomOut()
        {
            Double dHelp = 0;
            Double.TryParse(cB_X_AxisMin.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dHelp);
            Double dHelp2 = 0;
            Double.TryParse(cB_X_AxisMax.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dHelp2);
            c_IrradScope.ChartAreas[0].AxisX.Minimum = cB_X_AxisMin.Text != "Auto" ? dHelp : 0;
            c_IrradScope.ChartAreas[0].AxisX.Maximum = cB_X_AxisMax.Text != "Auto" ? dHelp2 : Double.NaN;
            c_IrradScope.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;

            while (c_IrradScope.ChartAreas[0].AxisY.ScaleView.IsZoomed)
                c_IrradScope.ChartAreas[0].AxisY.ScaleView.ZoomReset();

            b_zoomReset.Visible = false;
            setDoseMaxfromGraf();
        }

        private void c_IrradScope_MouseUp(object sender, MouseEventArgs e)
        {
            vl_SummX1.AllowMoving = true;
            if (e.Button == MouseButtons.Left)
            {
                // Turns off the chart's own ScaleView zoom, so the selection only sets the axis
                // limits below.
                c_IrradScope.ChartAreas[0].AxisX.ScaleView.Zoomable = false;

                double axisMin = c_IrradScope.ChartAreas[0].CursorX.SelectionStart;
                double axisMax = c_IrradScope.ChartAreas[0].CursorX.SelectionEnd;

                if (axisMin > axisMax)
                {
                    axisMin = c_IrradScope.ChartAreas[0].CursorX.SelectionEnd;
                    axisMax = c_IrradScope.ChartAreas[0].CursorX.SelectionStart;
                }

                // A click without a drag gives equal ends and leaves both the view and the dose
                // table unchanged.
                if (axisMin == axisMax)
                    return;
                else
                {
                    c_IrradScope.ChartAreas[0].AxisX.Minimum = axisMin;
                    c_IrradScope.ChartAreas[0].AxisX.Maximum = axisMax;
                    c_IrradScope.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;

                    c_IrradScope.ChartAreas[0].CursorX.SetSelectionPosition(-1.0, -1.0);
                    c_IrradScope.ChartAreas[0].CursorX.SetCursorPosition(-1.0);
                    c_IrradScope.ChartAreas[0].CursorY.SetSelectionPosition(-1.0, -1.0);
                    c_IrradScope.ChartAreas[0].CursorY.SetCursorPosition(-1.0);

                    b_zoomReset.Visible = true;
                    // The dose table is recomputed so it only counts points inside the new window.
                    setDoseMaxfromGraf();
                }
            }
        }

        private void c_IrradScope_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            // Same unchanged-position guard as in the spectrum. Here it runs before the hit test,
            // and the tip is placed 15 px right of the pointer.
            if (prevPosition.HasValue && pos == prevPosition.Value)
                return;
            tooltip.RemoveAll();
            prevPosition = pos;

            var results = c_IrradScope.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);

            foreach (var result in results)
            {

                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]);

                        // check if the cursor is really close to the data point
                        if (Math.Abs(pos.X - pointXPixel) < 5 &&
                            Math.Abs(pos.Y - pointYPixel) < 5)
                        {
                            string toolStripString = CSVText.s_meas + " " + prop.LegendText + "\n" + "X=" + Math.Round(prop.XValue, 1) + ", Y=" + Math.Round(prop.YValues[0], 2);

                            tooltip.Show(toolStripString, this.c_IrradScope, pos.X + 15, pos.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zooms out both charts, then refits them to their data. For the scope, XYAxisReset sets
        /// only the Y range and the cursor step, so its X limits stay as the combo boxes set them.
        /// </summary>
        public void setChartMinMaxX()
        {
            c_SpectrumZoomOut();
            XYAxisReset(c_Spectrum);
            c_IrradScopeZoomOut();
            XYAxisReset(c_IrradScope);
        }

        /// <summary>
        /// Fits a chart to its series. The X range runs from the smallest first-point X to the
        /// largest last-point X, so each series must be sorted by X. The Y maximum is the largest Y
        /// value found.
        /// </summary>
        private void XYAxisReset(Chart c)
        {
            if (c.Series.Count < 1)
                return;

            double MaxY = 1;
            double MaxX = 1;
            double MinX = 0;
            try
            {
                b_zoomReset.Visible = false;

                // Seed values come from the first series. The loop then widens them with every
                // series with points drawn in the first chart area.
                MaxY = c.Series[0].Points.FindMaxByValue().YValues[0];
                MaxX = c.Series[0].Points[c.Series[0].Points.Count - 1].XValue;
                MinX = c.Series[0].Points[0].XValue;

                foreach (Series serie in c.Series)
                {
                    if (serie.ChartArea == c.ChartAreas[0].Name && serie.Points.Count > 0)
                    {
                        // With one series each test is forced true, so the single series sets the
                        // values directly.
                        if (c.Series.Count <= 1 || MaxY < serie.Points.FindMaxByValue().YValues[0])
                            MaxY = serie.Points.FindMaxByValue().YValues[0];

                        if (c.Series.Count <= 1 || MaxX < serie.Points[serie.Points.Count - 1].XValue)
                            MaxX = serie.Points[serie.Points.Count - 1].XValue;

                        if (c.Series.Count <= 1 || MinX > serie.Points[0].XValue)
                            MinX = serie.Points[0].XValue;
                    }
                }

                // The spectrum gets both X limits; the scope only passes its X maximum, which
                // chooses the cursor step.
                if (c == c_Spectrum)
                    setChartMinMaxX_Spectrum(MinX, MaxX);
                else
                    setChartMinMaxX_IrradScope(MaxX);

                setChartMinMaxY(MaxY, c);
                c.ChartAreas[0].RecalculateAxesScale();
            }
            catch
            {
                c.Series.Remove(c.Series[0]);
            };
        }

        /// <summary>
        /// Leaves the label interval to the chart. The cursor snaps to 0.1 while the data ends
        /// before 60 and to 1 otherwise. Example: a maximum of 45 gives 0.1, a maximum of 120 gives
        /// 1.
        /// </summary>
        private void setChartMinMaxX_IrradScope(double max)
        {
            c_IrradScope.ChartAreas[0].AxisX.Interval = Double.NaN;
            c_IrradScope.ChartAreas[0].AxisX.IntervalOffset = 0;
            if (max < 60)
            {
                c_IrradScope.ChartAreas[0].CursorX.Interval = 0.1;
            }
            else
            {
                c_IrradScope.ChartAreas[0].CursorX.Interval = 1;
            }
        }

        /// <summary>
        /// Both values 0 switch the X axis to automatic limits. Otherwise the limits are set and
        /// tr, the span over 12 rounded down and at least 1, sets the label interval. (tr / 10) *
        /// 10 is integer maths. Example: 200..800 gives tr = 50 and an interval of 50; a span of
        /// 100 gives tr = 8 and an interval of 0.
        /// </summary>
        private void setChartMinMaxX_Spectrum(double Xmin, double Xmax)
        {
            if (Xmax == 0 && Xmin == 0)
            {
                c_Spectrum.ChartAreas[0].AxisX.Minimum = double.NaN;
                c_Spectrum.ChartAreas[0].AxisX.Maximum = double.NaN;
            }
            else
            {
                int tr = (int)((Xmax - Xmin) / 12);
                if (tr == 0) tr = 1;

                // Limits snap outwards to a multiple of 10. Example: 206.4..793.6 becomes
                // 200..800.
                c_Spectrum.ChartAreas[0].AxisX.Minimum = (int)Math.Floor(Xmin / 10) * 10;
                c_Spectrum.ChartAreas[0].AxisX.Maximum = (int)Math.Ceiling(Xmax / 10) * 10;
                c_Spectrum.ChartAreas[0].AxisX.Interval = (tr / 10) * 10;

                c_Spectrum.ChartAreas[0].RecalculateAxesScale();
            }

            // The new limits become the zoom-out target and the drag clamp, and both markers are
            // pulled inside them. Example: a marker at 850 with a maximum of 800 moves to 800.
            dApsSpecMax = c_Spectrum.ChartAreas[0].AxisX.Maximum;
            dApsSpecMin = c_Spectrum.ChartAreas[0].AxisX.Minimum;

            if (vl_SummX1.X < dApsSpecMin)
            {
                vl_SummX1.X = dApsSpecMin;
            }
            else if (vl_SummX1.X > dApsSpecMax)
            {
                vl_SummX1.X = dApsSpecMax;
            }
            if (vl_SummX2.X < dApsSpecMin)
            {
                vl_SummX2.X = dApsSpecMin;
            }
            else if (vl_SummX2.X > dApsSpecMax)
            {
                vl_SummX2.X = dApsSpecMax;
            }
        }

        /// <summary>
        /// Y runs from 0 to Max + 10% + 1, rounded half to even, with about seven steps. Example:
        /// Max 12.3 gives 14.53, so 15 with an interval of 2. Max 5 gives 6.5, which rounds to 6,
        /// with an interval of 0.9.
        /// </summary>
        private void setChartMinMaxY(double Max, Chart c)
        {
            c.ChartAreas[0].AxisY.Maximum = Math.Round(Max + (Max * 0.1) + 1, 0, MidpointRounding.ToEven);
            c.ChartAreas[0].AxisY.Minimum = 0;
            c.ChartAreas[0].AxisY.Interval = (c.ChartAreas[0].AxisY.Maximum < 10) ? Math.Round(c.ChartAreas[0].AxisY.Maximum / 7, 1) : Math.Round(c.ChartAreas[0].AxisY.Maximum / 7, 0);
        }

        /// <summary>
        /// Applies a typed or picked minimum to the scope: cB_X_AxisMin sets the X axis and any
        /// other combo box sets Y. A value must be strictly below the current maximum. Otherwise an
        /// error is reported, the text becomes "Auto" and the call repeats, which sets 0. Text that
        /// fails to parse is reported and leaves the axis unchanged.
        /// </summary>
        private void setMinAxis(ComboBox cb)
        {
            if (cb.Text != "Auto")
            {
                Double dHelp = 0;

                if (Double.TryParse(cb.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dHelp))
                {
                    if (cb == cB_X_AxisMin)
                    {
                        if (dHelp < c_IrradScope.ChartAreas[0].AxisX.Maximum)
                            c_IrradScope.ChartAreas[0].AxisX.Minimum = dHelp;
                        else
                        {
                            OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
                            cb.Text = "Auto";
                            setMinAxis(cb);
                            return;
                        }
                    }
                    else
                    {
                        if (dHelp < c_IrradScope.ChartAreas[0].AxisY.Maximum)
                            c_IrradScope.ChartAreas[0].AxisY.Minimum = dHelp;
                        else
                        {
                            OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
                            cb.Text = "Auto";
                            setMinAxis(cb);
                            return;
                        }
                    }

                    // Every accepted limit changes the visible window, so the dose table is
                    // recomputed.
                    setDoseMaxfromGraf();
                }
                else
                    OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
            }
            else
            {
                if (cb.Text == "Auto")
                {
                    if (cb == cB_X_AxisMin)
                        this.c_IrradScope.ChartAreas[0].AxisX.Minimum = 0;
                    else
                        this.c_IrradScope.ChartAreas[0].AxisY.Minimum = 0;

                    setDoseMaxfromGraf();
                }
                else
                    OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
            }
        }

        /// <summary>
        /// Enter, leaving the box and picking an item all apply the value, so typed text takes
        /// effect without a separate button.
        /// </summary>
        private void cB_XY_AxisMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                setMinAxis((ComboBox)sender);
            }
        }

        private void cB_XY_AxisMin_Leave(object sender, EventArgs e)
        {
            setMinAxis((ComboBox)sender);
        }

        private void cB_XY_AxisMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            setMinAxis((ComboBox)sender);
        }

        /// <summary>
        /// Returns the largest X and the largest Y over every scope point, with Y raised by 10%.
        /// Example: a Y maximum of 50 gives 55. Both start at 0, so data that is all negative gives
        /// 0.
        /// </summary>
        private double[] getMaxFramSeries()
        {
            double[] Max = new double[2] { 0, 0 };

            foreach (Series s in c_IrradScope.Series)
            {
                foreach (DataPoint dp in s.Points)
                {
                    if (dp.XValue > Max[0]) Max[0] = dp.XValue;
                    if (dp.YValues[0] > Max[1]) Max[1] = dp.YValues[0];
                }
            }
            Max[1] = Max[1] + (Max[1] * 0.1);
            return Max;
        }

        /// <summary>
        /// Mirror of setMinAxis for the maximum. A value must be strictly above the current
        /// minimum. "Auto" sets X to NaN, which means automatic, and sets Y to the padded data
        /// maximum from getMaxFramSeries.
        /// </summary>
        private void setMaxAxis(ComboBox cb)
        {
            if (cb.Text != "Auto")
            {
                Double dHelp = 0;

                if (Double.TryParse(cb.Text.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dHelp))
                {
                    if (cb == cB_X_AxisMax)
                    {
                        if (dHelp > c_IrradScope.ChartAreas[0].AxisX.Minimum)
                            c_IrradScope.ChartAreas[0].AxisX.Maximum = dHelp;
                        else
                        {
                            OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
                            cb.Text = "Auto";
                            setMaxAxis(cb);
                            return;
                        }
                    }
                    else
                    {
                        if (dHelp > c_IrradScope.ChartAreas[0].AxisY.Minimum)
                            c_IrradScope.ChartAreas[0].AxisY.Maximum = dHelp;
                        else
                        {
                            OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
                            cb.Text = "Auto";
                            setMaxAxis(cb);
                            return;
                        }
                    }

                    setDoseMaxfromGraf();
                }
                else
                    OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
            }
            else
            {
                if (cb.Text == "Auto")
                {
                    if (cb == cB_X_AxisMax)
                        this.c_IrradScope.ChartAreas[0].AxisX.Maximum = double.NaN;
                    else
                        this.c_IrradScope.ChartAreas[0].AxisY.Maximum = getMaxFramSeries()[1];

                    setDoseMaxfromGraf();
                }
                else
                    OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.e_noValidEntry));
            }
        }

        private void cB_XY_AxisMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                setMaxAxis((ComboBox)sender);
            }
        }

        private void cB_XY_AxisMax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the value, then clears the text highlight left by the selection.
            setMaxAxis((ComboBox)sender);
            ((ComboBox)sender).Select(0, 0);
        }

        private void cB_XY_AxisMax_Leave(object sender, EventArgs e)
        {
            setMaxAxis((ComboBox)sender);
        }

        private void cB_SpectralCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection stores 0 rather than -1.
            if (cB_SpectralCurve.SelectedIndex >= 0)
                specRangeSelect = cB_SpectralCurve.SelectedIndex;
            else
                specRangeSelect = 0;

            // The subscriber runs after specRangeSelect has been updated.
            if (SpectralCurve_SelectedIndexChanged != null)
                SpectralCurve_SelectedIndexChanged();
            cB_SpectralCurve.Select(0, 0);
        }


        #endregion

        #region Offset Manipulationen
        /// <summary>
        /// Runs only with two or more held measurements. For each one it clears the old offset,
        /// then passes half of the scope's X maximum to setOffsetMiddle and stores the returned
        /// value in d_Offset.
        /// </summary>
        public void SetOffsetMaxTogetherInScope()
        {
            OffsetFunktions offsetMan = new OffsetFunktions();
            double x = c_IrradScope.ChartAreas[0].AxisX.Maximum / 2;
            if (_dataLists.mDHoldSelected.Length <= 1) return;

            foreach (MeasumentData md in _dataLists.mDHoldSelected)
            {
                offsetMan.deleteOffset(md.s_IrradProfileSeries);
                md.d_Offset = offsetMan.setOffsetMiddle(md.s_IrradProfileSeries, x);
            }
        }

        /// <summary>
        /// Clears the offset of every held measurement, sets d_Offset to 0 and restores the scope's
        /// time title.
        /// </summary>
        public void DeleteOffsetMaxTogetherInScope()
        {
            OffsetFunktions offsetMan = new OffsetFunktions();

            foreach (MeasumentData md in _dataLists.mDHoldSelected)
            {
                offsetMan.deleteOffset(md.s_IrradProfileSeries);
                md.d_Offset = 0;
            }

            c_IrradScope.ChartAreas[0].AxisX.Title = "t[s]";
        }
        #endregion

        #region IrradCharts
        private void cB_MeasSelectInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the dose table for the newly chosen measurement, then clears the text
            // highlight.
            setDoseMaxfromGraf();
            cB_MeasSelectInfo.Select(0, 0);
        }

        /// <summary>
        /// Sums the profile series of the chosen measurement over the scope's visible X window into
        /// dGV_DoseMax. A null array does nothing and an empty array hides the table.
        /// </summary>
        public void setDoseMaxfromGraf()
        {
            double[] dDoseCalc = new double[5];
            double[] dMaxCalc = new double[5];
            double checkVis;
            int counter = 0;
            int index = 0;
            double dUseMinCalc = 1;
            if (_dataLists.mDHoldSelected == null)
                return;
            if (_dataLists.mDHoldSelected.Length == 0)
            {
                dGV_DoseMax.Visible = false;
                return;
            }
            else
            {
                dGV_DoseMax.Visible = true;
            }

            if (dUseMinCalc == 0)
            {
                dUseMinCalc = 1;
                OnRaiseReportEvent(new ReportEventArgs(true, AnnoText.s_DoseCalcError));
            }

            // With no selection it uses index 0. Selecting the first item raises
            // cB_MeasSelectInfo_SelectedIndexChanged, which runs this method again before the
            // outer call goes on.
            if (cB_MeasSelectInfo.SelectedIndex < 0)
            {
                index = 0;
                if (cB_MeasSelectInfo.Items.Count > 0)
                    cB_MeasSelectInfo.SelectedIndex = 0;
            }
            else
            {
                index = cB_MeasSelectInfo.SelectedIndex;
            }

            foreach (Series s in _dataLists.mDHoldSelected[index].s_IrradProfileSeries)
            {
                // d_facAbwDose scales each summed dose before it is displayed.
                dUseMinCalc = _dataLists.mDHoldSelected[index].d_facAbwDose;

                if (s.Points.Count > 0)
                {
                    // The step is the spacing of the first two points and is used for every point,
                    // so each non-empty series needs at least two evenly spaced points.
                    checkVis = s.Points[1].XValue - s.Points[0].XValue;
                    foreach (DataPoint dp in s.Points)
                    {
                        // Only five rows exist. A sixth non-empty series returns here, before the
                        // column headers are updated.
                        if (counter >= 5)
                        {
                            return;
                        }

                        if (dp.XValue >= c_IrradScope.ChartAreas[0].AxisX.ScaleView.ViewMinimum)
                        {
                            // A NaN X maximum, meaning the axis is on Auto, drops the upper bound,
                            // so every point from the view minimum on is counted.
                            if ((Double.IsNaN(c_IrradScope.ChartAreas[0].AxisX.Maximum)) || dp.XValue <= c_IrradScope.ChartAreas[0].AxisX.ScaleView.ViewMaximum)
                            {
                                try
                                {
                                    // Rectangle rule with the peak tracked alongside. Example:
                                    // points 1 s apart with Y 2, 4 and 6, all visible, give a dose
                                    // of 12 × factor and an Emax of 6. The peak starts at 0, so a
                                    // series with only negative values shows 0.0.
                                    dDoseCalc[counter] += dp.YValues[0] * checkVis;
                                    if (dp.YValues[0] > dMaxCalc[counter])
                                    {
                                        dMaxCalc[counter] = dp.YValues[0];
                                    }
                                }
                                catch
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Empty series take no row, so later series move up by one row.
                    dGV_DoseMax[C_Dose.Index, counter].Value = (dDoseCalc[counter] * dUseMinCalc).ToString("F1");
                    dGV_DoseMax[C_Emax.Index, counter].Value = dMaxCalc[counter].ToString("F1");
                    counter++;

                }
            }

            // The column headers take their units from the chosen measurement.
            dGV_DoseMax.Columns[C_Emax.Index].HeaderText = ("Emax " + _dataLists.mDHoldSelected[index].s_MeasUnitIrradiance);
            dGV_DoseMax.Columns[C_Dose.Index].HeaderText = (GUITexte.s_Dose + " " + _dataLists.mDHoldSelected[index].s_MeasUnitDose);
        }

        #endregion

        #region Offsetsteuerung

        /// <summary>
        /// Stores the box value as the selected measurement's offset and applies it to that
        /// measurement's profile series through setOffset.
        /// </summary>
        private void nUD_Offset_ValueChanged(object sender, EventArgs e)
        {
            OffsetFunktions offset = new OffsetFunktions();
            if (cB_MeasSelectTime.SelectedIndex >= 0)
            {
                _dataLists.mDHoldSelected[cB_MeasSelectTime.SelectedIndex].d_Offset = (double)nUD_Offset.Value;
                offset.setOffset((double)nUD_Offset.Value, _dataLists.mDHoldSelected[cB_MeasSelectTime.SelectedIndex].s_IrradProfileSeries);
            }
        }

        private void cB_MeasSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cB_MeasSelectTime.SelectedIndex >= 0)
            {
                // Loads the stored offset into the box. This raises ValueChanged, which applies
                // the same offset again. The value has to stay within the box's limits of -10000
                // to 10000.
                nUD_Offset.Value = (decimal)_dataLists.mDHoldSelected[cB_MeasSelectTime.SelectedIndex].d_Offset;
                
            }
            cB_MeasSelectTime.Select(0, 0);
           
        }

        private void b_MaxTogether_Click(object sender, EventArgs e)
        {
            // Aligns the profiles, then refits both charts; the X title "s*" marks the shifted
            // time axis.
            this.Cursor = Cursors.WaitCursor;
            SetOffsetMaxTogetherInScope();
            setChartMinMaxX();
            c_IrradScope.ChartAreas[0].AxisX.Title = "s*";
            this.Cursor = Cursors.Default;
        }

        private void b_ResetOffset_Click(object sender, EventArgs e)
        {
            // Removes all offsets, refits both charts and restores the t[s] title.
            this.Cursor = Cursors.WaitCursor;
            DeleteOffsetMaxTogetherInScope();
            setChartMinMaxX();
            c_IrradScope.ChartAreas[0].AxisX.Title = "t[s]";
            this.Cursor = Cursors.Default;
        }
        #endregion


        /// <summary>
        /// Attached in InitializeComponent to cB_X_AxisMax, cB_Y_AxisMin and cB_Y_AxisMax, not to
        /// cB_X_AxisMin. It only clears the text highlight after a pick.
        /// </summary>
        private void cB_X_AxisMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).Select(0, 0);
        }

        /// <summary>
        /// Every message in this control, such as load failures and invalid entries, is sent here,
        /// and every call passes true as the first ReportEventArgs argument.
        /// </summary>
        protected virtual void OnRaiseReportEvent(ReportEventArgs e)
        {
            EventHandler<ReportEventArgs> handler = ReportEvent;
            // Event will be null if there are no subscribers
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, e);
            }
        }

        /// <summary>
        /// The only way this control reports errors to its host.
        /// </summary>
        public event EventHandler<ReportEventArgs> ReportEvent;

        #endregion
        /// <summary>
        /// Reloads all texts for the current UI culture. Charts and combo boxes are emptied first
        /// and the series are not added back. cB_MeasSelectInfo and cB_MeasSelectInfo2 are refilled
        /// from mDHoldSelected, using the name of each item's first profile series;
        /// cB_MeasSelectTime stays empty.
        /// </summary>
        public void changeLanguage()
        {
            this.ClearAll();
            this.SuspendLayout();

            foreach (Control c in this.Controls)
                changeLText(c);

            cB_MeasSelectInfo.Items.Clear();
            cB_MeasSelectInfo.Text = String.Empty;
            cB_MeasSelectInfo2.Items.Clear();
            cB_MeasSelectInfo2.Text = String.Empty;
            cB_MeasSelectTime.Items.Clear();
            cB_MeasSelectTime.Text = String.Empty;

            if (_dataLists.mDHoldSelected != null && _dataLists.mDHoldSelected.Length > 0)
            {
                foreach (MeasumentData md in _dataLists.mDHoldSelected)
                {
                     cB_MeasSelectInfo.Items.Add(md.s_IrradProfileSeries[0].Name);
                     cB_MeasSelectInfo2.Items.Add(md.s_IrradProfileSeries[0].Name);
                }
                // Works with empty charts, because it reads the profile series from _dataLists and
                // not from a chart.
                setDoseMaxfromGraf();
            }

            this.setChartMinMaxX();

            // Resetting the combo boxes to index 0 raises their handlers, which re-apply the first
            // entry of each axis limit and the first spectral curve.
            cB_SpectralCurve.SelectedIndex = 0;
            cB_X_AxisMin.SelectedIndex = 0;
            cB_X_AxisMax.SelectedIndex = 0;
            cB_Y_AxisMax.SelectedIndex = 0;
            cB_Y_AxisMin.SelectedIndex = 0;
            // Custom label 0 is the total position on both bar charts and gets the translated
            // word; the other labels stay as set in InitializeComponent.
            c_IrradChart.ChartAreas[0].AxisX.CustomLabels[0].Text = GUITexte.s_Total;
            c_IrradDoseChart.ChartAreas[0].AxisX.CustomLabels[0].Text = GUITexte.s_Total;
            this.ResumeLayout();
        }

        /// <summary>
        /// Looks up "&lt;Name&gt;.Text" in this control's resources and then recurses into the
        /// child controls. A control without an entry gets a null Text from GetString, which shows
        /// as empty. For a DataGridView only the column headers ("&lt;ColumnName&gt;.HeaderText")
        /// are set, and the grid's children are not visited.
        /// </summary>
        private void changeLText(Control c)
        {
            ResourceManager rm = new ResourceManager(this.GetType());
            if (c.GetType() == typeof(DataGridView))
            {
                foreach (DataGridViewColumn dgv in (c as DataGridView).Columns)
                {
                    try { dgv.HeaderText = rm.GetString(dgv.Name + ".HeaderText"); }
                    catch (Exception) { }
                }
            }
            else
            {
                c.Text = rm.GetString(c.Name + ".Text");
                foreach (Control c2 in c.Controls)
                    changeLText(c2);
            }
        }

        /// <summary>
        /// Disposes components, which owns toolTip1, before the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree: a tab control holding the spectrum, scope, bar and dose tabs.
        /// Most sizes and texts come from the resource file through ApplyResources, and changeLText
        /// redoes the text part at run time. c_IrradScope starts with one empty series named
        /// Series1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TabControl tP_Graf;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasumentDisplay));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ChartArea chartArea2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series1 = new Series();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ChartArea chartArea3 = new ChartArea();
            CustomLabel customLabel1 = new CustomLabel();
            CustomLabel customLabel2 = new CustomLabel();
            CustomLabel customLabel3 = new CustomLabel();
            CustomLabel customLabel4 = new CustomLabel();
            CustomLabel customLabel5 = new CustomLabel();
            Legend legend3 = new Legend();
            ChartArea chartArea4 = new ChartArea();
            CustomLabel customLabel6 = new CustomLabel();
            CustomLabel customLabel7 = new CustomLabel();
            CustomLabel customLabel8 = new CustomLabel();
            CustomLabel customLabel9 = new CustomLabel();
            CustomLabel customLabel10 = new CustomLabel();
            Legend legend4 = new Legend();
            this.tPSpec = new System.Windows.Forms.TabPage();
            this.sC_Spectrum = new System.Windows.Forms.SplitContainer();
            this.c_Spectrum = new Chart();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cB_MeasSelectInfo2 = new System.Windows.Forms.ComboBox();
            this.dGV_ValueSumm = new System.Windows.Forms.DataGridView();
            this.c_Head = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_NM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tB_Bestr = new System.Windows.Forms.TabPage();
            this.sC_IrradP = new System.Windows.Forms.SplitContainer();
            this.c_IrradScope = new Chart();
            this.gB_Spec = new System.Windows.Forms.GroupBox();
            this.gB_Info = new System.Windows.Forms.GroupBox();
            this.gB_Time = new System.Windows.Forms.GroupBox();
            this.gB_Zoom = new System.Windows.Forms.GroupBox();
            this.tC_Irrad = new System.Windows.Forms.TabControl();
            this.tP_Info = new System.Windows.Forms.TabPage();
            this.tLP_Info = new System.Windows.Forms.TableLayoutPanel();
            this.cB_MeasSelectInfo = new System.Windows.Forms.ComboBox();
            this.dGV_DoseMax = new System.Windows.Forms.DataGridView();
            this.C_Emax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Dose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tP_Scope = new System.Windows.Forms.TabPage();
            this.tLP_Scope = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tLP_Time = new System.Windows.Forms.TableLayoutPanel();
            this.cB_MeasSelectTime = new System.Windows.Forms.ComboBox();
            this.nUD_Offset = new System.Windows.Forms.NumericUpDown();
            this.b_ResetOffset = new System.Windows.Forms.Button();
            this.b_MaxTogether = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tLP_Axis = new System.Windows.Forms.TableLayoutPanel();
            this.cB_X_AxisMin = new System.Windows.Forms.ComboBox();
            this.lbl_xAchse = new System.Windows.Forms.Label();
            this.lbl_yAchse = new System.Windows.Forms.Label();
            this.lbl_max_chart2 = new System.Windows.Forms.Label();
            this.cB_X_AxisMax = new System.Windows.Forms.ComboBox();
            this.lbl_min_chart2 = new System.Windows.Forms.Label();
            this.cB_Y_AxisMin = new System.Windows.Forms.ComboBox();
            this.cB_Y_AxisMax = new System.Windows.Forms.ComboBox();
            this.tLP_Spec = new System.Windows.Forms.TableLayoutPanel();
            this.cB_SpectralCurve = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.c_IrradChart = new Chart();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.c_IrradDoseChart = new Chart();
            this.b_zoomReset = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage6 = new System.Windows.Forms.TabPage();
            tP_Graf = new System.Windows.Forms.TabControl();
            tP_Graf.SuspendLayout();
            this.tPSpec.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sC_Spectrum)).BeginInit();
            this.sC_Spectrum.Panel1.SuspendLayout();
            this.sC_Spectrum.Panel2.SuspendLayout();
            this.sC_Spectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_Spectrum)).BeginInit();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_ValueSumm)).BeginInit();
            this.tB_Bestr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sC_IrradP)).BeginInit();
            this.sC_IrradP.Panel1.SuspendLayout();
            this.sC_IrradP.Panel2.SuspendLayout();
            this.sC_IrradP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradScope)).BeginInit();
            this.tC_Irrad.SuspendLayout();
            this.tP_Info.SuspendLayout();
            this.tLP_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_DoseMax)).BeginInit();
            this.tP_Scope.SuspendLayout();
            this.tLP_Scope.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tLP_Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Offset)).BeginInit();
            this.tLP_Axis.SuspendLayout();
            this.tLP_Spec.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradChart)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradDoseChart)).BeginInit();
            this.SuspendLayout();
            // 
            // tP_Graf
            // 
            tP_Graf.Controls.Add(this.tPSpec);
            tP_Graf.Controls.Add(this.tB_Bestr);
            tP_Graf.Controls.Add(this.tabPage3);
            tP_Graf.Controls.Add(this.tabPage4);
            resources.ApplyResources(tP_Graf, "tP_Graf");
            tP_Graf.Name = "tP_Graf";
            tP_Graf.SelectedIndex = 0;
            tP_Graf.SelectedIndexChanged += new System.EventHandler(this.tP_Graf_SelectedIndexChanged);
            // 
            // tPSpec
            // 
            this.tPSpec.Controls.Add(this.sC_Spectrum);
            resources.ApplyResources(this.tPSpec, "tPSpec");
            this.tPSpec.Name = "tPSpec";
            this.tPSpec.UseVisualStyleBackColor = true;
            // 
            // sC_Spectrum
            // 
            resources.ApplyResources(this.sC_Spectrum, "sC_Spectrum");
            this.sC_Spectrum.Name = "sC_Spectrum";
            // 
            // sC_Spectrum.Panel1
            // 
            this.sC_Spectrum.Panel1.Controls.Add(this.c_Spectrum);
            // 
            // sC_Spectrum.Panel2
            // 
            this.sC_Spectrum.Panel2.Controls.Add(this.panel4);
            // 
            // c_Spectrum
            // 
            chartArea1.AxisX.Enabled = AxisEnabled.True;
            chartArea1.AxisX.Interval = 20D;
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.MinorGrid.Enabled = true;
            chartArea1.AxisX.MinorGrid.Interval = 10D;
            chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisX.Title = "λ[nm]";
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.AxisY.Enabled = AxisEnabled.True;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.ScrollBar.Enabled = false;
            chartArea1.AxisY.Title = "E";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Transparent;
            chartArea1.CursorY.Interval = 0D;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "chart_Spectrum";
            this.c_Spectrum.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.c_Spectrum, "c_Spectrum");
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle = LegendStyle.Column;
            legend1.Name = "Legend1";
            this.c_Spectrum.Legends.Add(legend1);
            this.c_Spectrum.Name = "c_Spectrum";
            this.c_Spectrum.Palette = ChartColorPalette.None;
            this.c_Spectrum.CursorChanged += new System.EventHandler(this.c_Spectrum_CursorChanged);
            this.c_Spectrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c_Spectrum_MouseDown);
            this.c_Spectrum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c_Spectrum_MouseMove);
            this.c_Spectrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.c_Spectrum_MouseUp);
            this.c_Spectrum.Resize += new System.EventHandler(this.c_Spectrum_Resize);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cB_MeasSelectInfo2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dGV_ValueSumm, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cB_MeasSelectInfo2
            // 
            resources.ApplyResources(this.cB_MeasSelectInfo2, "cB_MeasSelectInfo2");
            this.cB_MeasSelectInfo2.FormattingEnabled = true;
            this.cB_MeasSelectInfo2.Name = "cB_MeasSelectInfo2";
            this.cB_MeasSelectInfo2.SelectedIndexChanged += new System.EventHandler(this.cB_MeasSelectInfo2_SelectedIndexChanged);
            // 
            // dGV_ValueSumm
            // 
            this.dGV_ValueSumm.AllowUserToAddRows = false;
            this.dGV_ValueSumm.AllowUserToDeleteRows = false;
            this.dGV_ValueSumm.AllowUserToOrderColumns = true;
            this.dGV_ValueSumm.AllowUserToResizeColumns = false;
            this.dGV_ValueSumm.AllowUserToResizeRows = false;
            this.dGV_ValueSumm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGV_ValueSumm.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.dGV_ValueSumm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_ValueSumm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_ValueSumm.ColumnHeadersVisible = false;
            this.dGV_ValueSumm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_Head,
            this.c_NM,
            this.c_Value});
            resources.ApplyResources(this.dGV_ValueSumm, "dGV_ValueSumm");
            this.dGV_ValueSumm.Name = "dGV_ValueSumm";
            this.dGV_ValueSumm.RowHeadersVisible = false;
            this.dGV_ValueSumm.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_ValueSumm_CellEndEdit);
            this.dGV_ValueSumm.Resize += new System.EventHandler(this.dGV_ValueSumm_Resize);
            // 
            // c_Head
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.c_Head.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.c_Head, "c_Head");
            this.c_Head.Name = "c_Head";
            this.c_Head.ReadOnly = true;
            // 
            // c_NM
            // 
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.c_NM.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.c_NM, "c_NM");
            this.c_NM.Name = "c_NM";
            // 
            // c_Value
            // 
            resources.ApplyResources(this.c_Value, "c_Value");
            this.c_Value.Name = "c_Value";
            this.c_Value.ReadOnly = true;
            // 
            // tB_Bestr
            // 
            this.tB_Bestr.Controls.Add(this.sC_IrradP);
            resources.ApplyResources(this.tB_Bestr, "tB_Bestr");
            this.tB_Bestr.Name = "tB_Bestr";
            this.tB_Bestr.UseVisualStyleBackColor = true;
            // 
            // sC_IrradP
            // 
            resources.ApplyResources(this.sC_IrradP, "sC_IrradP");
            this.sC_IrradP.Name = "sC_IrradP";
            // 
            // sC_IrradP.Panel1
            // 
            this.sC_IrradP.Panel1.Controls.Add(this.c_IrradScope);
            this.sC_IrradP.Panel1.Controls.Add(this.gB_Spec);
            this.sC_IrradP.Panel1.Controls.Add(this.gB_Info);
            this.sC_IrradP.Panel1.Controls.Add(this.gB_Time);
            this.sC_IrradP.Panel1.Controls.Add(this.gB_Zoom);
            // 
            // sC_IrradP.Panel2
            // 
            this.sC_IrradP.Panel2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.sC_IrradP.Panel2.Controls.Add(this.tC_Irrad);
            // 
            // c_IrradScope
            // 
            chartArea2.AxisX.IsStartedFromZero = false;
            chartArea2.AxisX.ScaleView.Zoomable = false;
            chartArea2.AxisX.ScrollBar.Enabled = false;
            chartArea2.AxisY.ScrollBar.Enabled = false;
            chartArea2.CursorX.AutoScroll = false;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.Name = "ChartArea1";
            this.c_IrradScope.ChartAreas.Add(chartArea2);
            resources.ApplyResources(this.c_IrradScope, "c_IrradScope");
            legend2.Name = "Legend1";
            this.c_IrradScope.Legends.Add(legend2);
            this.c_IrradScope.Name = "c_IrradScope";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.c_IrradScope.Series.Add(series1);
            this.c_IrradScope.MouseClick += new System.Windows.Forms.MouseEventHandler(this.c_IrradScope_MouseClick);
            this.c_IrradScope.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c_IrradScope_MouseMove);
            this.c_IrradScope.MouseUp += new System.Windows.Forms.MouseEventHandler(this.c_IrradScope_MouseUp);
            // 
            // gB_Spec
            // 
            resources.ApplyResources(this.gB_Spec, "gB_Spec");
            this.gB_Spec.Name = "gB_Spec";
            this.gB_Spec.TabStop = false;
            this.gB_Spec.Tag = "true";
            // 
            // gB_Info
            // 
            resources.ApplyResources(this.gB_Info, "gB_Info");
            this.gB_Info.Name = "gB_Info";
            this.gB_Info.TabStop = false;
            this.gB_Info.Tag = "true";
            // 
            // gB_Time
            // 
            resources.ApplyResources(this.gB_Time, "gB_Time");
            this.gB_Time.Name = "gB_Time";
            this.gB_Time.TabStop = false;
            this.gB_Time.Tag = "false";
            // 
            // gB_Zoom
            // 
            resources.ApplyResources(this.gB_Zoom, "gB_Zoom");
            this.gB_Zoom.Name = "gB_Zoom";
            this.gB_Zoom.TabStop = false;
            this.gB_Zoom.Tag = "true";
            // 
            // tC_Irrad
            // 
            this.tC_Irrad.Controls.Add(this.tP_Info);
            this.tC_Irrad.Controls.Add(this.tP_Scope);
            resources.ApplyResources(this.tC_Irrad, "tC_Irrad");
            this.tC_Irrad.Multiline = true;
            this.tC_Irrad.Name = "tC_Irrad";
            this.tC_Irrad.SelectedIndex = 0;
            this.tC_Irrad.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tP_Info
            // 
            resources.ApplyResources(this.tP_Info, "tP_Info");
            this.tP_Info.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tP_Info.Controls.Add(this.tLP_Info);
            this.tP_Info.Name = "tP_Info";
            this.tP_Info.Resize += new System.EventHandler(this.tP_Info_Resize);
            // 
            // tLP_Info
            // 
            resources.ApplyResources(this.tLP_Info, "tLP_Info");
            this.tLP_Info.Controls.Add(this.cB_MeasSelectInfo, 0, 1);
            this.tLP_Info.Controls.Add(this.dGV_DoseMax, 0, 2);
            this.tLP_Info.Name = "tLP_Info";
            this.tLP_Info.Click += new System.EventHandler(this.tLP_Info_Click);
            // 
            // cB_MeasSelectInfo
            // 
            resources.ApplyResources(this.cB_MeasSelectInfo, "cB_MeasSelectInfo");
            this.cB_MeasSelectInfo.FormattingEnabled = true;
            this.cB_MeasSelectInfo.Name = "cB_MeasSelectInfo";
            this.cB_MeasSelectInfo.SelectedIndexChanged += new System.EventHandler(this.cB_MeasSelectInfo_SelectedIndexChanged);
            // 
            // dGV_DoseMax
            // 
            this.dGV_DoseMax.AllowUserToAddRows = false;
            this.dGV_DoseMax.AllowUserToDeleteRows = false;
            this.dGV_DoseMax.AllowUserToResizeColumns = false;
            this.dGV_DoseMax.AllowUserToResizeRows = false;
            this.dGV_DoseMax.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGV_DoseMax.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dGV_DoseMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGV_DoseMax.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.MenuBar;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_DoseMax.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dGV_DoseMax, "dGV_DoseMax");
            this.dGV_DoseMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGV_DoseMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Emax,
            this.C_Dose});
            this.dGV_DoseMax.EnableHeadersVisualStyles = false;
            this.dGV_DoseMax.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dGV_DoseMax.Name = "dGV_DoseMax";
            this.dGV_DoseMax.ReadOnly = true;
            this.dGV_DoseMax.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dGV_DoseMax.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_DoseMax.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dGV_DoseMax.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV_DoseMax.ShowCellErrors = false;
            this.dGV_DoseMax.ShowEditingIcon = false;
            this.dGV_DoseMax.ShowRowErrors = false;
            this.dGV_DoseMax.Resize += new System.EventHandler(this.dGV_DoseMax_Resize);
            // 
            // C_Emax
            // 
            this.C_Emax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_Emax, "C_Emax");
            this.C_Emax.Name = "C_Emax";
            this.C_Emax.ReadOnly = true;
            this.C_Emax.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C_Emax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // C_Dose
            // 
            this.C_Dose.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.C_Dose, "C_Dose");
            this.C_Dose.Name = "C_Dose";
            this.C_Dose.ReadOnly = true;
            this.C_Dose.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.C_Dose.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tP_Scope
            // 
            resources.ApplyResources(this.tP_Scope, "tP_Scope");
            this.tP_Scope.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tP_Scope.Controls.Add(this.tLP_Scope);
            this.tP_Scope.Name = "tP_Scope";
            this.tP_Scope.Resize += new System.EventHandler(this.tP_Scope_Resize);
            // 
            // tLP_Scope
            // 
            resources.ApplyResources(this.tLP_Scope, "tLP_Scope");
            this.tLP_Scope.Controls.Add(this.panel3, 0, 2);
            this.tLP_Scope.Controls.Add(this.panel2, 0, 4);
            this.tLP_Scope.Controls.Add(this.panel1, 0, 0);
            this.tLP_Scope.Controls.Add(this.tLP_Time, 0, 5);
            this.tLP_Scope.Controls.Add(this.tLP_Axis, 0, 3);
            this.tLP_Scope.Controls.Add(this.tLP_Spec, 0, 1);
            this.tLP_Scope.Name = "tLP_Scope";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // tLP_Time
            // 
            resources.ApplyResources(this.tLP_Time, "tLP_Time");
            this.tLP_Time.Controls.Add(this.cB_MeasSelectTime, 1, 2);
            this.tLP_Time.Controls.Add(this.nUD_Offset, 2, 2);
            this.tLP_Time.Controls.Add(this.b_ResetOffset, 1, 5);
            this.tLP_Time.Controls.Add(this.b_MaxTogether, 1, 4);
            this.tLP_Time.Controls.Add(this.label1, 3, 2);
            this.tLP_Time.Name = "tLP_Time";
            // 
            // cB_MeasSelectTime
            // 
            resources.ApplyResources(this.cB_MeasSelectTime, "cB_MeasSelectTime");
            this.cB_MeasSelectTime.DropDownWidth = 200;
            this.cB_MeasSelectTime.FormattingEnabled = true;
            this.cB_MeasSelectTime.Name = "cB_MeasSelectTime";
            this.cB_MeasSelectTime.SelectedIndexChanged += new System.EventHandler(this.cB_MeasSelect_SelectedIndexChanged);
            // 
            // nUD_Offset
            // 
            this.nUD_Offset.DecimalPlaces = 2;
            resources.ApplyResources(this.nUD_Offset, "nUD_Offset");
            this.nUD_Offset.Maximum = 10000;
            this.nUD_Offset.Minimum = -10000;
            this.nUD_Offset.Name = "nUD_Offset";
            this.nUD_Offset.ValueChanged += new System.EventHandler(this.nUD_Offset_ValueChanged);
            // 
            // b_ResetOffset
            // 
            this.tLP_Time.SetColumnSpan(this.b_ResetOffset, 2);
            resources.ApplyResources(this.b_ResetOffset, "b_ResetOffset");
            this.b_ResetOffset.Name = "b_ResetOffset";
            this.toolTip1.SetToolTip(this.b_ResetOffset, resources.GetString("b_ResetOffset.ToolTip"));
            this.b_ResetOffset.UseVisualStyleBackColor = true;
            this.b_ResetOffset.Click += new System.EventHandler(this.b_ResetOffset_Click);
            // 
            // b_MaxTogether
            // 
            this.tLP_Time.SetColumnSpan(this.b_MaxTogether, 2);
            resources.ApplyResources(this.b_MaxTogether, "b_MaxTogether");
            this.b_MaxTogether.Name = "b_MaxTogether";
            this.toolTip1.SetToolTip(this.b_MaxTogether, resources.GetString("b_MaxTogether.ToolTip"));
            this.b_MaxTogether.UseVisualStyleBackColor = true;
            this.b_MaxTogether.Click += new System.EventHandler(this.b_MaxTogether_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tLP_Axis
            // 
            resources.ApplyResources(this.tLP_Axis, "tLP_Axis");
            this.tLP_Axis.Controls.Add(this.cB_X_AxisMin, 2, 1);
            this.tLP_Axis.Controls.Add(this.lbl_xAchse, 1, 1);
            this.tLP_Axis.Controls.Add(this.lbl_yAchse, 1, 2);
            this.tLP_Axis.Controls.Add(this.lbl_max_chart2, 3, 0);
            this.tLP_Axis.Controls.Add(this.cB_X_AxisMax, 3, 1);
            this.tLP_Axis.Controls.Add(this.lbl_min_chart2, 2, 0);
            this.tLP_Axis.Controls.Add(this.cB_Y_AxisMin, 2, 2);
            this.tLP_Axis.Controls.Add(this.cB_Y_AxisMax, 3, 2);
            this.tLP_Axis.Name = "tLP_Axis";
            // 
            // cB_X_AxisMin
            // 
            resources.ApplyResources(this.cB_X_AxisMin, "cB_X_AxisMin");
            this.cB_X_AxisMin.Items.AddRange(new object[] {
            resources.GetString("cB_X_AxisMin.Items")});
            this.cB_X_AxisMin.Name = "cB_X_AxisMin";
            // 
            // lbl_xAchse
            // 
            resources.ApplyResources(this.lbl_xAchse, "lbl_xAchse");
            this.lbl_xAchse.Name = "lbl_xAchse";
            // 
            // lbl_yAchse
            // 
            resources.ApplyResources(this.lbl_yAchse, "lbl_yAchse");
            this.lbl_yAchse.Name = "lbl_yAchse";
            // 
            // lbl_max_chart2
            // 
            resources.ApplyResources(this.lbl_max_chart2, "lbl_max_chart2");
            this.lbl_max_chart2.Name = "lbl_max_chart2";
            // 
            // cB_X_AxisMax
            // 
            resources.ApplyResources(this.cB_X_AxisMax, "cB_X_AxisMax");
            this.cB_X_AxisMax.FormattingEnabled = true;
            this.cB_X_AxisMax.Items.AddRange(new object[] {
            resources.GetString("cB_X_AxisMax.Items")});
            this.cB_X_AxisMax.Name = "cB_X_AxisMax";
            this.cB_X_AxisMax.SelectedIndexChanged += new System.EventHandler(this.cB_X_AxisMin_SelectedIndexChanged);
            // 
            // lbl_min_chart2
            // 
            resources.ApplyResources(this.lbl_min_chart2, "lbl_min_chart2");
            this.lbl_min_chart2.Name = "lbl_min_chart2";
            // 
            // cB_Y_AxisMin
            // 
            resources.ApplyResources(this.cB_Y_AxisMin, "cB_Y_AxisMin");
            this.cB_Y_AxisMin.FormattingEnabled = true;
            this.cB_Y_AxisMin.Items.AddRange(new object[] {
            resources.GetString("cB_Y_AxisMin.Items")});
            this.cB_Y_AxisMin.Name = "cB_Y_AxisMin";
            this.cB_Y_AxisMin.SelectedIndexChanged += new System.EventHandler(this.cB_X_AxisMin_SelectedIndexChanged);
            // 
            // cB_Y_AxisMax
            // 
            resources.ApplyResources(this.cB_Y_AxisMax, "cB_Y_AxisMax");
            this.cB_Y_AxisMax.FormattingEnabled = true;
            this.cB_Y_AxisMax.Items.AddRange(new object[] {
            resources.GetString("cB_Y_AxisMax.Items")});
            this.cB_Y_AxisMax.Name = "cB_Y_AxisMax";
            this.cB_Y_AxisMax.SelectedIndexChanged += new System.EventHandler(this.cB_X_AxisMin_SelectedIndexChanged);
            // 
            // tLP_Spec
            // 
            resources.ApplyResources(this.tLP_Spec, "tLP_Spec");
            this.tLP_Spec.Controls.Add(this.cB_SpectralCurve, 1, 1);
            this.tLP_Spec.Name = "tLP_Spec";
            // 
            // cB_SpectralCurve
            // 
            this.cB_SpectralCurve.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.cB_SpectralCurve, "cB_SpectralCurve");
            this.cB_SpectralCurve.Items.AddRange(new object[] {
            resources.GetString("cB_SpectralCurve.Items"),
            resources.GetString("cB_SpectralCurve.Items1"),
            resources.GetString("cB_SpectralCurve.Items2"),
            resources.GetString("cB_SpectralCurve.Items3"),
            resources.GetString("cB_SpectralCurve.Items4")});
            this.cB_SpectralCurve.Name = "cB_SpectralCurve";
            this.cB_SpectralCurve.SelectedIndexChanged += new System.EventHandler(this.cB_SpectralCurve_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.c_IrradChart);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // c_IrradChart
            // 
            customLabel1.FromPosition = 2D;
            customLabel1.Text = "Gesamt";
            customLabel2.FromPosition = 4D;
            customLabel2.Text = "VIS";
            customLabel3.FromPosition = 6D;
            customLabel3.Text = "UVA";
            customLabel4.FromPosition = 8D;
            customLabel4.Text = "UVB";
            customLabel5.FromPosition = 10D;
            customLabel5.Text = "UVC";
            chartArea3.AxisX.CustomLabels.Add(customLabel1);
            chartArea3.AxisX.CustomLabels.Add(customLabel2);
            chartArea3.AxisX.CustomLabels.Add(customLabel3);
            chartArea3.AxisX.CustomLabels.Add(customLabel4);
            chartArea3.AxisX.CustomLabels.Add(customLabel5);
            chartArea3.AxisX.Enabled = AxisEnabled.True;
            chartArea3.AxisX.IsLabelAutoFit = false;
            chartArea3.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea3.AxisX.MajorGrid.Enabled = false;
            chartArea3.AxisX.Maximum = 6D;
            chartArea3.AxisX.Minimum = 0D;
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea3.AxisX2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea3.AxisY.Enabled = AxisEnabled.True;
            chartArea3.AxisY.IsLabelAutoFit = false;
            chartArea3.AxisY.MajorGrid.Enabled = false;
            chartArea3.AxisY.Title = "E";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea3.Name = "ChartArea1";
            this.c_IrradChart.ChartAreas.Add(chartArea3);
            resources.ApplyResources(this.c_IrradChart, "c_IrradChart");
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend3.IsTextAutoFit = false;
            legend3.Name = "Legend1";
            this.c_IrradChart.Legends.Add(legend3);
            this.c_IrradChart.Name = "c_IrradChart";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.c_IrradDoseChart);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // c_IrradDoseChart
            // 
            customLabel6.FromPosition = 2D;
            customLabel6.Text = "Total";
            customLabel7.FromPosition = 4D;
            customLabel7.Text = "VIS";
            customLabel8.FromPosition = 6D;
            customLabel8.Text = "UVA";
            customLabel9.FromPosition = 8D;
            customLabel9.Text = "UVB";
            customLabel10.FromPosition = 10D;
            customLabel10.Text = "UVC";
            chartArea4.AxisX.CustomLabels.Add(customLabel6);
            chartArea4.AxisX.CustomLabels.Add(customLabel7);
            chartArea4.AxisX.CustomLabels.Add(customLabel8);
            chartArea4.AxisX.CustomLabels.Add(customLabel9);
            chartArea4.AxisX.CustomLabels.Add(customLabel10);
            chartArea4.AxisX.Enabled = AxisEnabled.True;
            chartArea4.AxisX.IsLabelAutoFit = false;
            chartArea4.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            chartArea4.AxisX.MajorGrid.Enabled = false;
            chartArea4.AxisX.Maximum = 6D;
            chartArea4.AxisX.Minimum = 0D;
            chartArea4.AxisY.Enabled = AxisEnabled.True;
            chartArea4.AxisY.IsLabelAutoFit = false;
            chartArea4.AxisY.MajorGrid.Enabled = false;
            chartArea4.AxisY.Title = "D";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.Name = "ChartArea1";
            this.c_IrradDoseChart.ChartAreas.Add(chartArea4);
            resources.ApplyResources(this.c_IrradDoseChart, "c_IrradDoseChart");
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend4.IsTextAutoFit = false;
            legend4.Name = "Legend1";
            this.c_IrradDoseChart.Legends.Add(legend4);
            this.c_IrradDoseChart.Name = "c_IrradDoseChart";
            // 
            // b_zoomReset
            // 
            resources.ApplyResources(this.b_zoomReset, "b_zoomReset");
            this.b_zoomReset.Name = "b_zoomReset";
            this.b_zoomReset.UseVisualStyleBackColor = true;
            this.b_zoomReset.Click += new System.EventHandler(this.b_zoomReset_Click);
            // 
            // tabPage6
            // 
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            // 
            // MeasumentDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.b_zoomReset);
            this.Controls.Add(tP_Graf);
            this.Name = "MeasumentDisplay";
            this.Load += new System.EventHandler(this.MeasumentDisplay_Load);
            this.SizeChanged += new System.EventHandler(this.MeasumentDisplay_SizeChanged);
            tP_Graf.ResumeLayout(false);
            this.tPSpec.ResumeLayout(false);
            this.sC_Spectrum.Panel1.ResumeLayout(false);
            this.sC_Spectrum.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sC_Spectrum)).EndInit();
            this.sC_Spectrum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_Spectrum)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_ValueSumm)).EndInit();
            this.tB_Bestr.ResumeLayout(false);
            this.sC_IrradP.Panel1.ResumeLayout(false);
            this.sC_IrradP.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sC_IrradP)).EndInit();
            this.sC_IrradP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradScope)).EndInit();
            this.tC_Irrad.ResumeLayout(false);
            this.tP_Info.ResumeLayout(false);
            this.tLP_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGV_DoseMax)).EndInit();
            this.tP_Scope.ResumeLayout(false);
            this.tLP_Scope.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tLP_Time.ResumeLayout(false);
            this.tLP_Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Offset)).EndInit();
            this.tLP_Axis.ResumeLayout(false);
            this.tLP_Spec.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradChart)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c_IrradDoseChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns toolTip1, so Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tB_Bestr;
        private System.Windows.Forms.TabPage tabPage3;
        private Chart c_IrradChart;
        private System.Windows.Forms.TabPage tabPage4;
        private Chart c_IrradDoseChart;
        private System.Windows.Forms.Button b_zoomReset;
        private System.Windows.Forms.TabControl tC_Irrad;
        private System.Windows.Forms.TabPage tP_Info;
        public System.Windows.Forms.GroupBox gB_Info;
        /// <summary>
        /// The five rows that setDoseMaxfromGraf writes are built by dGV_DoseMaxRefrech.
        /// </summary>
        public System.Windows.Forms.DataGridView dGV_DoseMax;
        public System.Windows.Forms.DataGridViewTextBoxColumn C_Emax;
        public System.Windows.Forms.DataGridViewTextBoxColumn C_Dose;
        public System.Windows.Forms.GroupBox gB_Spec;
        public System.Windows.Forms.TableLayoutPanel tLP_Spec;
        public System.Windows.Forms.ComboBox cB_SpectralCurve;
        public System.Windows.Forms.GroupBox gB_Zoom;
        public System.Windows.Forms.TableLayoutPanel tLP_Axis;
        public System.Windows.Forms.ComboBox cB_X_AxisMin;
        public System.Windows.Forms.Label lbl_xAchse;
        public System.Windows.Forms.Label lbl_yAchse;
        public System.Windows.Forms.Label lbl_max_chart2;
        public System.Windows.Forms.ComboBox cB_X_AxisMax;
        public System.Windows.Forms.Label lbl_min_chart2;
        public System.Windows.Forms.ComboBox cB_Y_AxisMin;
        public System.Windows.Forms.ComboBox cB_Y_AxisMax;
        public System.Windows.Forms.GroupBox gB_Time;
        public System.Windows.Forms.TableLayoutPanel tLP_Time;
        public System.Windows.Forms.ComboBox cB_MeasSelectTime;
        public System.Windows.Forms.NumericUpDown nUD_Offset;
        public System.Windows.Forms.Button b_ResetOffset;
        public System.Windows.Forms.Button b_MaxTogether;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tP_Scope;
        public System.Windows.Forms.TableLayoutPanel tLP_Scope;
        private System.Windows.Forms.TableLayoutPanel tLP_Info;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Its selected index chooses the measurement in mDHoldSelected for the dose table.
        /// </summary>
        public System.Windows.Forms.ComboBox cB_MeasSelectInfo;
        /// <summary>
        /// Tooltips for the two offset buttons, separate from the tooltip field that shows data
        /// points.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.SplitContainer sC_IrradP;
        /// <summary>
        /// Its visible X window limits which points the dose table counts.
        /// </summary>
        private Chart c_IrradScope;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tPSpec;
        private Chart c_Spectrum;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Its selected index picks both the measurement in mDHoldSelected and the series in
        /// c_Spectrum for the marker table.
        /// </summary>
        public System.Windows.Forms.ComboBox cB_MeasSelectInfo2;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.SplitContainer sC_Spectrum;
        /// <summary>
        /// Three fixed rows for λ1, λ2 and the sum; only the nm column can be edited.
        /// </summary>
        private System.Windows.Forms.DataGridView dGV_ValueSumm;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_Head;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_NM;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_Value;

    }
}
