/*
 * Shows a week of time slots as a grid of labels and lets the user toggle slots by clicking cells,
 * row headers, column headers or the corner, or by dragging across cells. The grid has seven day
 * rows and 24, 48 or 96 slot columns. Each cell label holds the selection itself: its Tag is the
 * bool state and its Name encodes row and column. ShowGrid builds cells from g_week at the current
 * interval, and GetSchedule reads them back into a new ScheduleWeek. The Week and Interval
 * properties join the two, and Interval reads the grid before rebuilding so current selections are
 * decoded at the old resolution and shown at the new one. The interval combo box drives the
 * Interval setter, with g_loading stopping the setter's own combo update from re-entering it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
    /// <summary>
    /// The grid lives in panelClient inside the scrolling panelParent, and the legend and interval
    /// combo sit in panelOptions on the right. No cells exist until Week or Interval is set,
    /// because ShowGrid is only called from those setters.
    /// </summary>
    public class DateTimePickerWF : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds every header and cell label. ShowGrid sets its size and replaces all its children
        /// on each rebuild.
        /// </summary>
        private Panel panelClient;
        private Panel panelParent;
        private Panel panelOptions;
        private Panel panelOptionsLeft;
        private GroupBox groupLegend;
        private Panel panelDisabledParent;
        private Panel panelEnabledParent;
        private Panel panelDisabled;
        private Panel panelLegendTop;
        private Label lblDisabled;
        private Panel panelDisabledSep1;
        private Panel panelLenegedLeft;
        private Label lblEnabled;
        private Panel panelEnabledSep1;
        private Panel panelEnabled;
        private Panel panelLegendSep1;
        private Label lblInterval;
        private Panel panelOptionsSep1;
        private ComboBox comboInterval;

        /// <summary>
        /// Cells per hour. It starts as Disabled (0), which gives a grid with no slot columns.
        /// ShowGrid's cell loop and GetSchedule both read this field rather than a parameter.
        /// </summary>
        private ScheduleInterval g_interval;
        private bool g_mousedown = false;
        /// <summary>
        /// Screen coordinates of the last left-button press on a cell. MouseUp ignores the drag
        /// when either coordinate is zero.
        /// </summary>
        private Point g_mousestart = new Point(0, 0);
        /// <summary>
        /// The _1 colours fill even columns and the _2 colours odd columns, so each row is striped.
        /// Selected versus unselected follows the cell's Tag. New values take effect the next time
        /// ShowGrid builds cells.
        /// </summary>
        private Color g_unselected_color_1 = Color.White;
        private Color g_unselected_color_2 = Color.FromArgb(247, 247, 255);
        private Color g_selected_color_1 = Color.FromArgb(190, 220, 255);
        private Color g_selected_color_2 = Color.FromArgb(180, 215, 255);
        /// <summary>
        /// Schedule last written into or read from the grid. It stays null until Week or Interval
        /// is set and does not follow clicks, so the Week getter re-reads the cells instead of
        /// returning it.
        /// </summary>
        private ScheduleWeek g_week;
        /// <summary>
        /// True while the Interval setter changes comboInterval.SelectedIndex, so the combo's
        /// change handler does not call the setter again.
        /// </summary>
        private bool g_loading;

        public DateTimePickerWF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Four quarter-hour flags for one hour, all false when created. The full-hour grid shows
        /// only ZeroToFifteen but GetSchedule writes all four.
        /// </summary>
        public class ScheduleHour
        {
            public bool ZeroToFifteen = false;
            public bool FifteenToThirty = false;
            public bool ThrirtyToFortyFive = false;
            public bool FortyFiveToZero = false;
        }

        /// <summary>
        /// Index is the hour shown in the column headers, 0 to 23. Every entry is created here, so
        /// no hour is null.
        /// </summary>
        public class ScheduleDay
        {
            public ScheduleHour[] Hours = new ScheduleHour[24];
            public ScheduleDay()
            {
                for (int i = 0; i < Hours.Length; i++)
                {
                    Hours[i] = new ScheduleHour();
                }
            }
        }

        /// <summary>
        /// Index is the grid row: row 0 is labelled with the Monday resource string through row 6
        /// with Sunday. Every day is created here.
        /// </summary>
        public class ScheduleWeek
        {
            public ScheduleDay[] Days = new ScheduleDay[7];
            public ScheduleWeek()
            {
                for (int i = 0; i < Days.Length; i++)
                {
                    Days[i] = new ScheduleDay();
                }
            }
        }
        /// <summary>
        /// One cell as read off the screen by GetSchedule. column is the grid column index, not the
        /// hour, and row is the day index.
        /// </summary>
        public class ScheduleGridItem
        {
            public int column = 0; public int row = 0; public bool selected = false;
        }

        /// <summary>
        /// Order matches the grid rows, Monday at 0 through Sunday at 6.
        /// </summary>
        public enum ScheduleDayEnum
        {
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            Sunday
        }

        /// <summary>
        /// Each value is the number of cells per hour, and ShowGrid multiplies it by 24 to get the
        /// column count: 24, 48 or 96, with Disabled giving none. Combo index 0, 1 and 2 maps to
        /// FullHour, HalfHour and QuarterHour.
        /// </summary>
        public enum ScheduleInterval
        {
            Disabled = 0,
            FullHour = 1,
            HalfHour = 2,
            QuarterHour = 4
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Visual Designer Methods
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelParent = new System.Windows.Forms.Panel();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.comboInterval = new System.Windows.Forms.ComboBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.panelOptionsSep1 = new System.Windows.Forms.Panel();
            this.groupLegend = new System.Windows.Forms.GroupBox();
            this.panelDisabledParent = new System.Windows.Forms.Panel();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.panelDisabledSep1 = new System.Windows.Forms.Panel();
            this.panelDisabled = new System.Windows.Forms.Panel();
            this.panelLegendSep1 = new System.Windows.Forms.Panel();
            this.panelEnabledParent = new System.Windows.Forms.Panel();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.panelEnabledSep1 = new System.Windows.Forms.Panel();
            this.panelEnabled = new System.Windows.Forms.Panel();
            this.panelLegendTop = new System.Windows.Forms.Panel();
            this.panelLenegedLeft = new System.Windows.Forms.Panel();
            this.panelOptionsLeft = new System.Windows.Forms.Panel();
            this.panelParent.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.groupLegend.SuspendLayout();
            this.panelDisabledParent.SuspendLayout();
            this.panelEnabledParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelClient
            // 
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(180, 184);
            this.panelClient.TabIndex = 0;
            // 
            // panelParent
            // 
            this.panelParent.AutoScroll = true;
            this.panelParent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelParent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.panelClient});
            this.panelParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new System.Drawing.Size(512, 188);
            this.panelParent.TabIndex = 1;
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                       this.comboInterval,
                                                                                       this.lblInterval,
                                                                                       this.panelOptionsSep1,
                                                                                       this.groupLegend,
                                                                                       this.panelOptionsLeft});
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelOptions.Location = new System.Drawing.Point(512, 0);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(100, 192);
            this.panelOptions.TabIndex = 2;
            // 
            // comboInterval
            // 
            this.comboInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterval.Items.AddRange(new object[] {
                                                               "Hour",
                                                               "Half hour",
                                                               "Quarter hour"});
            this.comboInterval.Location = new System.Drawing.Point(4, 92);
            this.comboInterval.Name = "comboInterval";
            this.comboInterval.Size = new System.Drawing.Size(96, 21);
            this.comboInterval.TabIndex = 4;
            this.comboInterval.SelectedIndexChanged += new System.EventHandler(this.comboInterval_SelectedIndexChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInterval.Location = new System.Drawing.Point(4, 76);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(96, 16);
            this.lblInterval.TabIndex = 2;
            this.lblInterval.Text = "Interval:";
            // 
            // panelOptionsSep1
            // 
            this.panelOptionsSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsSep1.Location = new System.Drawing.Point(4, 72);
            this.panelOptionsSep1.Name = "panelOptionsSep1";
            this.panelOptionsSep1.Size = new System.Drawing.Size(96, 4);
            this.panelOptionsSep1.TabIndex = 3;
            // 
            // groupLegend
            // 
            this.groupLegend.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.panelDisabledParent,
                                                                                      this.panelLegendSep1,
                                                                                      this.panelEnabledParent,
                                                                                      this.panelLegendTop,
                                                                                      this.panelLenegedLeft});
            this.groupLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupLegend.Location = new System.Drawing.Point(4, 0);
            this.groupLegend.Name = "groupLegend";
            this.groupLegend.Size = new System.Drawing.Size(96, 72);
            this.groupLegend.TabIndex = 0;
            this.groupLegend.TabStop = false;
            this.groupLegend.Text = "Legend";
            // 
            // panelDisabledParent
            // 
            this.panelDisabledParent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                              this.lblDisabled,
                                                                                              this.panelDisabledSep1,
                                                                                              this.panelDisabled});
            this.panelDisabledParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDisabledParent.Location = new System.Drawing.Point(8, 46);
            this.panelDisabledParent.Name = "panelDisabledParent";
            this.panelDisabledParent.Size = new System.Drawing.Size(85, 15);
            this.panelDisabledParent.TabIndex = 0;
            // 
            // lblDisabled
            // 
            this.lblDisabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDisabled.Location = new System.Drawing.Point(20, 0);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(48, 15);
            this.lblDisabled.TabIndex = 1;
            this.lblDisabled.Text = "Disabled";
            // 
            // panelDisabledSep1
            // 
            this.panelDisabledSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDisabledSep1.Location = new System.Drawing.Point(16, 0);
            this.panelDisabledSep1.Name = "panelDisabledSep1";
            this.panelDisabledSep1.Size = new System.Drawing.Size(4, 15);
            this.panelDisabledSep1.TabIndex = 2;
            // 
            // panelDisabled
            // 
            this.panelDisabled.BackColor = System.Drawing.Color.White;
            this.panelDisabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDisabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDisabled.Name = "panelDisabled";
            this.panelDisabled.Size = new System.Drawing.Size(16, 15);
            this.panelDisabled.TabIndex = 0;
            // 
            // panelLegendSep1
            // 
            this.panelLegendSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegendSep1.Location = new System.Drawing.Point(8, 39);
            this.panelLegendSep1.Name = "panelLegendSep1";
            this.panelLegendSep1.Size = new System.Drawing.Size(85, 7);
            this.panelLegendSep1.TabIndex = 4;
            // 
            // panelEnabledParent
            // 
            this.panelEnabledParent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.lblEnabled,
                                                                                             this.panelEnabledSep1,
                                                                                             this.panelEnabled});
            this.panelEnabledParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEnabledParent.Location = new System.Drawing.Point(8, 24);
            this.panelEnabledParent.Name = "panelEnabledParent";
            this.panelEnabledParent.Size = new System.Drawing.Size(85, 15);
            this.panelEnabledParent.TabIndex = 3;
            // 
            // lblEnabled
            // 
            this.lblEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEnabled.Location = new System.Drawing.Point(20, 0);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(48, 15);
            this.lblEnabled.TabIndex = 1;
            this.lblEnabled.Text = "Enabled";
            // 
            // panelEnabledSep1
            // 
            this.panelEnabledSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEnabledSep1.Location = new System.Drawing.Point(16, 0);
            this.panelEnabledSep1.Name = "panelEnabledSep1";
            this.panelEnabledSep1.Size = new System.Drawing.Size(4, 15);
            this.panelEnabledSep1.TabIndex = 2;
            // 
            // panelEnabled
            // 
            this.panelEnabled.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelEnabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEnabled.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEnabled.Name = "panelEnabled";
            this.panelEnabled.Size = new System.Drawing.Size(16, 15);
            this.panelEnabled.TabIndex = 0;
            // 
            // panelLegendTop
            // 
            this.panelLegendTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLegendTop.Location = new System.Drawing.Point(8, 17);
            this.panelLegendTop.Name = "panelLegendTop";
            this.panelLegendTop.Size = new System.Drawing.Size(85, 7);
            this.panelLegendTop.TabIndex = 1;
            // 
            // panelLenegedLeft
            // 
            this.panelLenegedLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLenegedLeft.Location = new System.Drawing.Point(3, 17);
            this.panelLenegedLeft.Name = "panelLenegedLeft";
            this.panelLenegedLeft.Size = new System.Drawing.Size(5, 52);
            this.panelLenegedLeft.TabIndex = 2;
            // 
            // panelOptionsLeft
            // 
            this.panelOptionsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelOptionsLeft.Name = "panelOptionsLeft";
            this.panelOptionsLeft.Size = new System.Drawing.Size(4, 192);
            this.panelOptionsLeft.TabIndex = 1;
            // 
            // DateTimePickerWF
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.panelParent,
                                                                          this.panelOptions});
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "DateTimePickerWF";
            this.Size = new System.Drawing.Size(612, 192);
            this.panelParent.ResumeLayout(false);
            this.panelOptions.ResumeLayout(false);
            this.groupLegend.ResumeLayout(false);
            this.panelDisabledParent.ResumeLayout(false);
            this.panelEnabledParent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The getter decodes a new ScheduleWeek from the cells on every read, so editing the
        /// returned object does not change the grid. The setter draws the given week at the current
        /// interval. A null value fails when cells are built unless the interval is Disabled, since
        /// cells index into g_week.
        /// </summary>
        public ScheduleWeek Week
        {
            get
            {
                g_week = GetSchedule();
                return g_week;
            }
            set
            {
                // panelClient is hidden while ShowGrid replaces its labels and shown again
                // afterwards. It is then put back at panelParent's top-left corner.
                panelClient.Visible = false;
                g_week = value;
                ShowGrid(g_interval);
                panelClient.Visible = true;
                panelClient.Location = new Point(0, 0);
            }
        }

        public ScheduleInterval Interval
        {
            get
            {
                return g_interval;
            }
            set
            {
                panelClient.Visible = false;
                // The grid must be read before g_interval changes, because GetSchedule decodes
                // cell columns by g_interval. For example, going from half to quarter hour:
                // half-hour cell 5 sets the last two quarters of hour 2, which the new grid shows
                // at columns 10 and 11.
                g_week = GetSchedule();
                g_interval = value;
                g_loading = true;

                // Disabled has no case, so the combo keeps its previous selection.
                switch (g_interval)
                {
                    case ScheduleInterval.FullHour:
                        comboInterval.SelectedIndex = 0;
                        break;
                    case ScheduleInterval.HalfHour:
                        comboInterval.SelectedIndex = 1;
                        break;
                    case ScheduleInterval.QuarterHour:
                        comboInterval.SelectedIndex = 2;
                        break;
                }
                g_loading = false;
                ShowGrid(g_interval);
                panelClient.Visible = true;
                panelClient.Location = new Point(0, 0);
            }
        }

        public Color GridBackgroundColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value;
            }
        }

        public Color UnselectedColor1
        {
            get
            {
                return g_unselected_color_1;
            }
            set
            {
                g_unselected_color_1 = value;
            }
        }

        public Color UnselectedColor2
        {
            get
            {
                return g_unselected_color_2;
            }
            set
            {
                g_unselected_color_2 = value;
            }
        }

        public Color SelectedColor1
        {
            get
            {
                return g_selected_color_1;
            }
            set
            {
                g_selected_color_1 = value;
            }
        }

        public Color SelectedColor2
        {
            get
            {
                return g_selected_color_2;
            }
            set
            {
                g_selected_color_2 = value;
            }
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Removes and disposes the old labels and their bold fonts. It then adds a corner label,
        /// one header label per column, seven day labels and 7 × (24 × Interval) cell labels. Each
        /// cell takes its Tag and colour from g_week.
        /// </summary>
        private void ShowGrid(ScheduleInterval Interval)
        {
            // clear all elements
            Control[] arrOld = new Control[panelClient.Controls.Count];
            // The children are copied out first because Clear empties the collection that the
            // dispose loops need.
            panelClient.Controls.CopyTo(arrOld, 0);
            ArrayList arrOldFonts = new ArrayList();
            // Fonts are gathered while the labels are still children. A label without its own font
            // then reports the panel's font object and is skipped, so only the bold fonts created
            // below are disposed.
            foreach (Control objOld in arrOld)
            {
                if (!object.ReferenceEquals(objOld.Font, panelClient.Font))
                    arrOldFonts.Add(objOld.Font);
            }
            panelClient.Controls.Clear();
            foreach (Control objOld in arrOld)
                objOld.Dispose();
            foreach (Font objOldFont in arrOldFonts)
                objOldFont.Dispose();

            // grid layout
            int cw = 50;
            // cx is the width of a slot column and also the row step used for the height, cw is
            // the width of the day-label column, and ch is the header and row height. All are in
            // pixels, with cx = 20.
            int cx = 160 / 8;
            int ch = 20;
            // QuarterHour gives 20 × 96 + 50 + 4 = 1974 pixels wide. Disabled gives 54, just the
            // day-label column.
            panelClient.Width = (cx * 24 * (int)Interval) + cw + 4;
            // 7 × 20 + 20 + 4 = 164 pixels for the header row plus seven day rows.
            panelClient.Height = (7 * cx) + ch + 4;

            // create spacer label with totals
            Label objLabelCorner = new Label();
            objLabelCorner.Top = 0;
            objLabelCorner.Left = 0;
            objLabelCorner.Width = cw;
            objLabelCorner.Height = ch;
            objLabelCorner.MouseEnter += new EventHandler(GridLabel_Enter);
            objLabelCorner.MouseLeave += new EventHandler(GridLabel_Leave);
            objLabelCorner.Click += new EventHandler(CornerLabel_Click);
            panelClient.Controls.Add(objLabelCorner);

            // create column labels
            int q = 0;
            int h = 0;
            for (int c = 0; c < (24 * (int)Interval); c++)
            {
                Label objLabel = new Label();
                objLabel.Name = "Label_C" + c.ToString();

                switch (Interval)
                {
                    case ScheduleInterval.FullHour:
                        objLabel.Text = h.ToString();
                        objLabel.Font = new Font(objLabel.Font, FontStyle.Bold);
                        h++;
                        break;
                    case ScheduleInterval.HalfHour:
                        if (q == 1 || q == 3)	// no label here
                        {
                            objLabel.Text = "½";
                        }
                        else
                        {
                            objLabel.Text = h.ToString();
                            objLabel.Font = new Font(objLabel.Font, FontStyle.Bold);
                            h++;
                        }
                        break;

                    case ScheduleInterval.QuarterHour:

                        if (q == 1)
                            objLabel.Text = "¼";
                        else if (q == 2)
                            objLabel.Text = "½";
                        else if (q == 3)
                            objLabel.Text = "¾";
                        else
                        {
                            objLabel.Text = h.ToString();
                            objLabel.Font = new Font(objLabel.Font, FontStyle.Bold);
                            h++;
                        }
                        break;

                }

                objLabel.Width = cx;
                objLabel.Height = ch;
                objLabel.TextAlign = ContentAlignment.TopCenter;
                objLabel.Location = new Point((c * cx) + cw, 0);
                objLabel.Click += new EventHandler(GridColumnLabel_Click);
                objLabel.MouseEnter += new EventHandler(GridLabel_Enter);
                objLabel.MouseLeave += new EventHandler(GridLabel_Leave);
                panelClient.Controls.Add(objLabel);

                // q runs 0,1,2,3,4,1,2,3,4,…, and both 0 and 4 fall to the hour branch. In quarter
                // mode that puts an hour number at columns 0, 4, 8 and so on, with ¼ ½ ¾ between.
                // In half mode hours fall on even columns and ½ on odd ones.
                if (q > 3)
                    q = 0;
                q++;

            }

            // create row labels
            for (int r = 0; r < 7; r++)
            {
                Label objLabel = new Label();
                switch (r)
                {
                    case 0:
                        // Day names come from resource strings keyed per weekday, Monday in row 0
                        // through Sunday in row 6.
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_MON");
                        break;
                    case 1:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_TUE");
                        break;
                    case 2:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_WED");
                        break;
                    case 3:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_THU");
                        break;
                    case 4:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_FRI");
                        break;
                    case 5:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_SAT");
                        break;
                    case 6:
                        objLabel.Text = Email.Administration.Resources.ResourceUtils.GetString("PP_UICOMPONENTS_WEEKDAYPICKER_SUN");
                        break;
                }
                // "Label_R" plus a single digit. GridRowLabel_Click uses it as the prefix of that
                // row's cell names, and a single-digit row cannot be a prefix of another row.
                objLabel.Name = "Label_R" + r.ToString();
                objLabel.Width = cw;
                objLabel.Height = ch;
                objLabel.TextAlign = ContentAlignment.MiddleLeft;
                objLabel.Location = new Point(0, (r + 1) * ch);
                objLabel.Font = new Font(objLabel.Font, FontStyle.Bold);
                objLabel.Click += new EventHandler(GridRowLabel_Click);
                objLabel.MouseEnter += new EventHandler(GridLabel_Enter);
                objLabel.MouseLeave += new EventHandler(GridLabel_Leave);
                panelClient.Controls.Add(objLabel);
            }

            // create grid
            for (int Row = 0; Row < 7; Row++)
            {
                // reset
                bool state = true;
                q = 1;

                for (int c = 0; c < (24 * (int)Interval); c++)
                {

                    // create label
                    Label objLabel = new Label();
                    // The "Label_R{row}_C{column}" form is parsed by GetSchedule and matched by
                    // the row and column handlers. For example, "Label_R3_C17" is Thursday, column
                    // 17.
                    objLabel.Name = "Label_R" + Row + "_C" + c.ToString();
                    objLabel.Width = cx;
                    objLabel.Height = ch;
                    objLabel.TextAlign = ContentAlignment.MiddleLeft;
                    objLabel.Location = new Point(c * cx + cw, (Row + 1) * ch);
                    objLabel.MouseEnter += new EventHandler(GridLabel_Enter);
                    objLabel.MouseLeave += new EventHandler(GridLabel_Leave);
                    objLabel.MouseDown += new MouseEventHandler(GridItemLabel_MouseDown);
                    objLabel.MouseUp += new MouseEventHandler(GridItemLabel_MouseUp);

                    // check boolean
                    switch (g_interval)
                    {
                        case ScheduleInterval.FullHour:
                            objLabel.Tag = g_week.Days[Row].Hours[c].ZeroToFifteen;
                            break;

                        case ScheduleInterval.HalfHour:
                            if (q == 1 || q == 3)
                                objLabel.Tag = g_week.Days[Row].Hours[c / 2].ZeroToFifteen;
                            else
                                objLabel.Tag = g_week.Days[Row].Hours[c / 2].ThrirtyToFortyFive;
                            break;

                        case ScheduleInterval.QuarterHour:
                            if (q == 1)
                                objLabel.Tag = g_week.Days[Row].Hours[c / 4].ZeroToFifteen;
                            else if (q == 2)
                                objLabel.Tag = g_week.Days[Row].Hours[c / 4].FifteenToThirty;
                            else if (q == 3)
                                objLabel.Tag = g_week.Days[Row].Hours[c / 4].ThrirtyToFortyFive;
                            else
                                objLabel.Tag = g_week.Days[Row].Hours[c / 4].FortyFiveToZero;
                            break;
                    }
                    if (q > 3)
                        q = 0;
                    q++;

                    // set colours based on selections
                    if ((bool)objLabel.Tag == true & state != false)
                        objLabel.BackColor = g_selected_color_1;
                    else if ((bool)objLabel.Tag == true & state == false)
                        objLabel.BackColor = g_selected_color_2;
                    else if ((bool)objLabel.Tag == false & state != false)
                        objLabel.BackColor = g_unselected_color_1;
                    else if ((bool)objLabel.Tag == false & state == false)
                        objLabel.BackColor = g_unselected_color_2;

                    // next alternate
                    state = !state;

                    //  display and add label to collection
                    objLabel.Visible = true;
                    panelClient.Controls.Add(objLabel);

                } // td

            } // tr

        }
        /// <summary>
        /// Builds a fresh all-false ScheduleWeek and sets the flags of each cell label found in
        /// panelClient, decoding by g_interval. With Disabled there are no cells, so every flag
        /// stays false.
        /// </summary>
        private ScheduleWeek GetSchedule()
        {
            //' Get the data on-screen
            ArrayList arrList = new ArrayList();
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label objLabel = (Label)c;

                    // Only cells carry a bool Tag. Header labels have none and are skipped even
                    // though "Label_R0" contains R.
                    if ((objLabel.Tag is bool) && objLabel.Name.IndexOf("R") != -1 && objLabel.Name.IndexOf("C") != -1)
                    {
                        // get row & column indexes				
                        string row = objLabel.Name.Substring(objLabel.Name.IndexOf("R") + 1, objLabel.Name.LastIndexOf("_") - objLabel.Name.IndexOf("R") - 1);
                        string col = objLabel.Name.Substring(objLabel.Name.IndexOf("C") + 1);
                        int rowi = Convert.ToInt32(row);
                        int coli = Convert.ToInt32(col);

                        // create grid item
                        ScheduleGridItem objGridItem = new ScheduleGridItem();
                        objGridItem.column = coli;
                        objGridItem.row = rowi;
                        objGridItem.selected = (bool)objLabel.Tag;
                        arrList.Add(objGridItem);
                    }
                }
            }

            // convert onscreen data to object
            int q = 1;
            ScheduleWeek objWeek = new ScheduleWeek();
            for (int i = 0; i < arrList.Count; i++)
            {
                ScheduleGridItem objGridItem = (ScheduleGridItem)arrList[i];
                switch (g_interval)
                {
                    // One cell covers the whole hour, so all four quarters take its state.
                    case ScheduleInterval.FullHour:
                        objWeek.Days[objGridItem.row].Hours[objGridItem.column].ZeroToFifteen = objGridItem.selected;
                        objWeek.Days[objGridItem.row].Hours[objGridItem.column].FifteenToThirty = objGridItem.selected;
                        objWeek.Days[objGridItem.row].Hours[objGridItem.column].ThrirtyToFortyFive = objGridItem.selected;
                        objWeek.Days[objGridItem.row].Hours[objGridItem.column].FortyFiveToZero = objGridItem.selected;
                        break;

                    // Each half-hour cell sets the two quarters it covers.
                    case ScheduleInterval.HalfHour:
                        if (q == 1 || q == 3)
                        {
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 2].ZeroToFifteen = objGridItem.selected;
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 2].FifteenToThirty = objGridItem.selected;
                        }
                        else
                        {
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 2].ThrirtyToFortyFive = objGridItem.selected;
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 2].FortyFiveToZero = objGridItem.selected;
                        }
                        break;

                    case ScheduleInterval.QuarterHour:
                        if (q == 1)
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 4].ZeroToFifteen = objGridItem.selected;
                        else if (q == 2)
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 4].FifteenToThirty = objGridItem.selected;
                        else if (q == 3)
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 4].ThrirtyToFortyFive = objGridItem.selected;
                        else
                            objWeek.Days[objGridItem.row].Hours[objGridItem.column / 4].FortyFiveToZero = objGridItem.selected;
                        break;
                }
                if (q > 3)
                    q = 0;
                q++;
            }
            return objWeek;


        }

        private void GridItemLabel_Click(object sender, System.EventArgs e)
        {
            // get copy of item that was clicked
            Label label = (Label)sender;

            // toggle button- check first!
            if (!(bool)label.Tag && label.BackColor == g_unselected_color_1)
                label.BackColor = g_selected_color_1;
            else if (!(bool)label.Tag && label.BackColor == g_unselected_color_2)
                label.BackColor = g_selected_color_2;
            else if ((bool)label.Tag && label.BackColor == g_selected_color_1)
                label.BackColor = g_unselected_color_1;
            else if ((bool)label.Tag && label.BackColor == g_selected_color_2)
                label.BackColor = g_unselected_color_2;

            // Toggle!
            label.Tag = !(bool)label.Tag;

        }

        /// <summary>
        /// The sender's name, for example "Label_R3", is a prefix of every cell name in that row.
        /// Each matching cell is flipped on its own, so a row with mixed selections stays mixed,
        /// only inverted.
        /// </summary>
        private void GridRowLabel_Click(object sender, System.EventArgs e)
        {
            // loop through controll and set items in row
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label objLabel = (Label)c;

                    // The sender is excluded, and the bool Tag check leaves out header labels.
                    if (objLabel.Name.StartsWith((sender as Label).Name) && objLabel != (Label)sender && objLabel.Tag is bool)
                    {

                        // toggle button - check first!
                        if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_1)
                            objLabel.BackColor = g_selected_color_1;
                        else if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_2)
                            objLabel.BackColor = g_selected_color_2;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_1)
                            objLabel.BackColor = g_unselected_color_1;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_2)
                            objLabel.BackColor = g_unselected_color_2;

                        // Toggle!
                        objLabel.Tag = !(bool)objLabel.Tag;

                    }
                }
            }
        }

        /// <summary>
        /// For the sender "Label_C5", the search string is "_C5". This matches "Label_R0_C5" but
        /// not "Label_R0_C15", because of the underscore. Each cell in the column is flipped on its
        /// own.
        /// </summary>
        private void GridColumnLabel_Click(object sender, System.EventArgs e)
        {
            // loop through controll and set items in column
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label objLabel = (Label)c;
                    // Used only if the sender name has no C, in which case no cell name matches.
                    string search = "xxxxx";
                    if ((sender as Label).Name.IndexOf("C") != -1)
                        search = "_" + (sender as Label).Name.Substring((sender as Label).Name.IndexOf("C"));

                    if (objLabel.Name.EndsWith(search) && objLabel != (Label)sender && objLabel.Tag is bool)
                    {

                        // toggle button check first!
                        if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_1)
                            objLabel.BackColor = g_selected_color_1;
                        else if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_2)
                            objLabel.BackColor = g_selected_color_2;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_1)
                            objLabel.BackColor = g_unselected_color_1;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_2)
                            objLabel.BackColor = g_unselected_color_2;

                        // Toggle!
                        objLabel.Tag = !(bool)objLabel.Tag;

                    }
                }
            }

        }

        /// <summary>
        /// Flips every cell. The bool Tag test picks out cells and leaves all headers alone.
        /// </summary>
        private void CornerLabel_Click(object sender, System.EventArgs e)
        {
            // loop through controll and set all items
            foreach (Control c in panelClient.Controls)
            {
                if (c is Label)
                {
                    Label objLabel = (Label)c;

                    if (objLabel.Tag is bool)
                    {
                        // toggle button check first!
                        if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_1)
                            objLabel.BackColor = g_selected_color_1;
                        else if (!(bool)objLabel.Tag && objLabel.BackColor == g_unselected_color_2)
                            objLabel.BackColor = g_selected_color_2;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_1)
                            objLabel.BackColor = g_unselected_color_1;
                        else if ((bool)objLabel.Tag && objLabel.BackColor == g_selected_color_2)
                            objLabel.BackColor = g_unselected_color_2;

                        // Toggle!
                        objLabel.Tag = !(bool)objLabel.Tag;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a border on any grid label while the pointer is over it. GridLabel_Leave removes
        /// it.
        /// </summary>
        private void GridLabel_Enter(object sender, System.EventArgs e)
        {
            Label label = (Label)sender;
            label.BorderStyle = BorderStyle.FixedSingle;
        }

        private void GridLabel_Leave(object sender, System.EventArgs e)
        {
            Label label = (Label)sender;
            // Mono builds the label's window anew when its border changes and reports a leave
            // for the old one while the pointer is still on the label; that one is passed over.
            if (label.ClientRectangle.Contains(label.PointToClient(Control.MousePosition)))
                return;
            label.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Only the left button starts a drag. The press point is stored in screen coordinates, so
        /// it can be compared with a release point taken from any label.
        /// </summary>
        private void GridItemLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Label label = (Label)sender;
                g_mousedown = true;
                g_mousestart = label.PointToScreen(new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// During a button press the control that took the press also gets the release, so sender
        /// is the starting cell and e is relative to it. Converting to screen coordinates gives the
        /// true release point. A click without movement samples one point and toggles just the
        /// pressed cell.
        /// </summary>
        private void GridItemLabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && g_mousedown && g_mousestart.X != 0 && g_mousestart.Y != 0)
            {
                Label label = (Label)sender;

                // sweep
                ArrayList arrChanged = new ArrayList();
                Point ptEnd = label.PointToScreen(new Point(e.X, e.Y));
                // The two points are swapped per axis so the loops run from the smaller to the
                // larger coordinate, whichever way the user dragged.
                if (g_mousestart.X > ptEnd.X)
                {
                    int intTemp = g_mousestart.X;
                    g_mousestart.X = ptEnd.X;
                    ptEnd.X = intTemp;
                }
                if (g_mousestart.Y > ptEnd.Y)
                {
                    int intTemp = g_mousestart.Y;
                    g_mousestart.Y = ptEnd.Y;
                    ptEnd.Y = intTemp;
                }
                // The swept rectangle is sampled every 10 pixels on each axis. With 20-pixel
                // cells, most cells are hit by more than one sample.
                for (int x = g_mousestart.X; x <= ptEnd.X; x = x + 10)
                {
                    for (int y = g_mousestart.Y; y <= ptEnd.Y; y = y + 10)
                    {
                        // Screen points are turned into panelClient coordinates to find the label
                        // under each sample. Points outside any child return null and are skipped.
                        Label activateLabel = (Label)panelClient.GetChildAtPoint(panelClient.PointToClient(new Point(x, y)));
                        if (!(activateLabel == null))
                        {
                            // arrChanged keeps a cell hit by several samples from being toggled
                            // back and forth. The bool Tag test leaves headers and the corner
                            // alone.
                            if (arrChanged.Contains(activateLabel) == false && activateLabel.Tag is bool)
                            {
                                // toggle button - check first!
                                if (!(bool)activateLabel.Tag && activateLabel.BackColor == g_unselected_color_1)
                                    activateLabel.BackColor = g_selected_color_1;
                                else if (!(bool)activateLabel.Tag && activateLabel.BackColor == g_unselected_color_2)
                                    activateLabel.BackColor = g_selected_color_2;
                                else if ((bool)activateLabel.Tag && activateLabel.BackColor == g_selected_color_1)
                                    activateLabel.BackColor = g_unselected_color_1;
                                else if ((bool)activateLabel.Tag && activateLabel.BackColor == g_selected_color_2)
                                    activateLabel.BackColor = g_unselected_color_2;

                                // Toggle!
                                activateLabel.Tag = !(bool)activateLabel.Tag;
                            }
                            arrChanged.Add(activateLabel);
                        }
                    }
                }
                arrChanged.Clear();
            }
        }

        /// <summary>
        /// Maps the combo index to an interval and assigns it through the Interval setter, which
        /// rebuilds the grid. Calls made while g_loading is set are ignored.
        /// </summary>
        private void comboInterval_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!g_loading)
            {
                switch (comboInterval.SelectedIndex)
                {
                    case 0:
                        Interval = ScheduleInterval.FullHour;
                        break;
                    case 1:
                        Interval = ScheduleInterval.HalfHour;
                        break;
                    case 2:
                        Interval = ScheduleInterval.QuarterHour;
                        break;
                }
            }
        }
        #endregion

    }
}
