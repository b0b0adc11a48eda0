/*
 * Shows a Crystal Reports report in a form, with a toolbar of optional filter selectors above it.
 * RunReport looks up one report record by ID in a CodeBase table and loads the report file that
 * record names. It points the report's tables at the given connection, then reveals only the
 * selectors that the record's flag columns enable and seeds the matching report parameters. The
 * toolbar handlers later change parameters through SetCRParameter and reassign ReportSource so the
 * viewer redraws. Each selector keeps its state in its Tag: a midnight DateTime for the date tools
 * and a Hashtable of keys for users and rules.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

using CodeBase;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ToolBar;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Modal report viewer. The filter handlers do nothing until RunReport has set
	/// crystalReportViewer.ReportSource, because each of them checks it for null first.
	/// </summary>
	public class frmReport : System.Windows.Forms.Form
	{
		#region (generic form members)

		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRefresh;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolStartDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolEndDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrev;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolNext;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPrint;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblTop;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboTop;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblStartDate;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblEndDate;

		private System.ComponentModel.IContainer components;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolZoom;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDay;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboDay;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblDate;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolDate;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblUsers;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolUsers;
		private Xceed.SmartUI.Controls.ToolBar.LabelTool lblRules;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolRules;

		/// <summary>
		/// Opens the PP4_REPORTS table through Folder.Component.Computer.Codebase in RunReport, and
		/// is passed to the user and rule selection dialogs.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// Localizes every label and tooltip, then fills the Tags that the handlers later cast. The
		/// date tools get a DateTime and the users and rules tools get a Hashtable, so the
		/// (DateTime) and (Hashtable) casts never meet a null Tag.
		/// </summary>
		public frmReport( PP_Folder Folder )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Folder = Folder;

			toolPrev.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLPREVIOUS_TOOLTIP");
			toolNext.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLNEXT_TOOLTIP");
			toolPrint.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLPRINT_TOOLTIP");
			toolExport.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLEXPORT_TOOLTIP");
			toolRefresh.ToolTipText  = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLREFRESH_TOOLTIP");
			toolZoom.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLZOOM_TOOLTIP");

			lblTop.Text 		= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP");
			lblTop.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP_TOOLTIP");
			comboTop.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLTOP_TOOLTIP");

			lblDay.Text 			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY");
			lblDay.ToolTipText 		= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY_TOOLTIP");
			comboDay.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDAY_TOOLTIP");

			lblStartDate.Text 		= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE");
			lblStartDate.ToolTipText= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE_TOOLTIP");
			toolStartDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLSTARTDATE_TOOLTIP");

			lblEndDate.Text 		= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE");
			lblEndDate.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE_TOOLTIP");
			toolEndDate.ToolTipText = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLENDDATE_TOOLTIP");

			lblDate.Text 			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE");
			lblDate.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE_TOOLTIP");
			toolDate.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLDATE_TOOLTIP");

			lblUsers.Text 			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS");
			lblUsers.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS_TOOLTIP");
			toolUsers.Text 			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_ALLUSERS");
			toolUsers.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLUSERS_TOOLTIP");

			lblRules.Text 			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES");
			lblRules.ToolTipText 	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES_TOOLTIP");
			toolRules.Text			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_ALLRULES");
			toolRules.ToolTipText	= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_LBLRULES_TOOLTIP");
			
			// Text shows today as a short date for display, while Tag holds the same day at 00:00.
			// The handlers and RunReport read only the Tag.
			toolStartDate.Text = DateTime.Now.ToShortDateString();
			toolStartDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			toolEndDate.Text = DateTime.Now.ToShortDateString();
			toolEndDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			toolDate.Text = DateTime.Now.ToShortDateString();
			toolDate.Tag = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			// An empty Hashtable goes with the "all" captions set above. It is also what the
			// select dialogs receive first, and what the click handlers store again when
			// everything is selected.
			toolUsers.Tag = new Hashtable();
			toolRules.Tag = new Hashtable();
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region (report processing)
		/// <summary>
		/// Returns true only when the report record is found and the file loads with printer
		/// settings. In every other case it returns false with ErrorMessage filled in. The SQL
		/// check, the missing file, the printer failure and the missing record each end the run
		/// early.
		/// </summary>
		public bool RunReport( string ConnectionString, int ReportID, out string ErrorMessage )
		{
			ErrorMessage = "";
			// Runs before any table is opened, so this early return has nothing to release.
			if( !SQLUtils.CheckSQLConnection(ConnectionString, out ErrorMessage) )
				return false;

			bool RetVal = false;

			//get report info
			Data4 DBTable 		= new Data4(Folder.Component.Computer.Codebase,"PP4_REPORTS");
			// Each Field4 is bound by column name to the current row of DBTable. The flag columns
			// are read with getInt(), and a value of 1 means enabled.
			Field4 Name 		= new Field4(DBTable,"NAME");
			Field4 Notes 		= new Field4(DBTable,"AG_IVAL");	//dummy
			Field4 Actions 		= new Field4(DBTable,"AG_TO");		//dummy
			Field4 Filename 	= new Field4(DBTable,"FILENAME");
			Field4 DayParams 	= new Field4(DBTable,"S_DAY");
			Field4 DayRanges 	= new Field4(DBTable,"S_LDAY");
			Field4 WeekParams 	= new Field4(DBTable,"S_WEEK");		//dummy
			Field4 WeekRanges 	= new Field4(DBTable,"S_LWEEK");	//dummy
			Field4 MonthParams 	= new Field4(DBTable,"S_MONTH");	//dummy
			Field4 MonthRanges 	= new Field4(DBTable,"S_LMONTH");	//dummy
			Field4 Top10 		= new Field4(DBTable,"S_TOP10");
			Field4 Top25 		= new Field4(DBTable,"S_TOP25");
			Field4 Top50 		= new Field4(DBTable,"S_TOP50");
			Field4 Top100 		= new Field4(DBTable,"S_TOP100");
			Field4 CanFilter 	= new Field4(DBTable,"CAN_FLT");
			Field4 DateExact 	= new Field4(DBTable,"F_DATEX");
			Field4 DateFrom 	= new Field4(DBTable,"F_DATFR");
			Field4 DateTo 		= new Field4(DBTable,"F_DATTO");
			Field4 FilterSndmail= new Field4(DBTable,"F_SNDMAIL");
			Field4 FilterRule 	= new Field4(DBTable,"F_RULE");

			Relate4set Relate 	= new Relate4set(DBTable);
			// Restricts the relation to rows whose REPORT_ID matches and moves to the first one.
			// eof()==0 means a row exists, and only that first row is used.
			Relate.querySet("REPORT_ID=" + ReportID.ToString());
			Relate.top();
			if( Relate.eof()==0 )
			{
				//set window caption
				this.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_CAPTION", Name.str());

				//open appropriate Crystal Report file
				string Path		= MiscUtils.StripBackslash( RegUtils.GetPPString("ReportPath") ) + @"\" + Filename.str();
				// When the file is missing, the relation and table are released before returning,
				// just as on the normal path.
				if( !File.Exists( Path ) )
				{
					ErrorMessage = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_ERR_FILENOTFOUND", Path);
					Relate.free();
					DBTable.close();
					return false;
				}
                
				ReportDocument report = new ReportDocument();
				report.Load( Path );
				// Picks A4 when the default printer's paper is A4 and Letter in every other case.
				// Any exception in this block, not only a missing printer, aborts the run with the
				// printer-not-found message.
				try
				{
					//set paper size
					PrintDocument pd = new PrintDocument();
					//we get an excpetion here if the report contains no paper info
					//(as often is the case when running under a service account)
					if( pd.DefaultPageSettings.PaperSize.Kind==PaperKind.A4 )
						report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
					else
						report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperLetter;
					pd.Dispose();
					pd = null;
				}
				catch
				{
					//handle no default printer situation
					ErrorMessage = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_ERR_PRINTERNOTFOUND", Path);
					Relate.free();
					DBTable.close();
					return false;
				}
				//update all table connections
				SetCRConnection(report, ConnectionString);
                
				//always show top selector
				if( Top10.getInt()==1 )
				{
					// The label and combo are shown as soon as any of the four Top flags is 1.
					// Items are appended in the order 10, 25, 50, 100.
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem item = new ComboBoxItem();
					item.Text	= "10";
					item.Tag	= 10;
					comboTop.Items.Add(item);
				}
                
				if( Top25.getInt()==1 )
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem item = new ComboBoxItem();
					item.Text	= "25";
					item.Tag	= 25;
					comboTop.Items.Add(item);
				}

				if( Top50.getInt()==1 )
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem item = new ComboBoxItem();
					item.Text	= "50";
					item.Tag	= 50;
					comboTop.Items.Add(item);
				}
                
				if( Top100.getInt()==1 )
				{
					lblTop.Visible = true;
					comboTop.Visible = true;
					ComboBoxItem item = new ComboBoxItem();
					item.Text	= "100";
					item.Tag	= 100;
					comboTop.Items.Add(item);
				}

				// The combo is visible only if at least one item was added, so Items[0] exists.
				// The first item is the smallest enabled value. For example, with only S_TOP25 and
				// S_TOP100 set, the items are "25" and "100" and Top starts at 25. Any
				// SelectedItemChanged fired here does nothing on a first run because ReportSource
				// is still null, so the parameter is set directly.
				if( comboTop.Visible )
				{
					comboTop.SelectedItem = comboTop.Items[0];
					SetCRParameter(report, "Top", Convert.ToInt32(comboTop.SelectedItem.Tag));
				}

				//always show single date selector
				if( DayParams.getInt()==1 )
				{
					// The "today" item's Tag is today at midnight, matching the Tag format the
					// date tools use.
					lblDay.Visible = true;
					comboDay.Visible = true;
					ComboBoxItem item   = new ComboBoxItem();
					item.Text			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_COMBODAY_TODAY");
					DateTime now		= DateTime.Now;
					item.Tag			= new DateTime( now.Year, now.Month, now.Day );
					comboDay.Items.Add(item);
				}
                
				if( DayRanges.getInt()==1 )
				{
					lblDay.Visible = true;
					comboDay.Visible = true;
					ComboBoxItem item   = new ComboBoxItem();
					item.Text			= ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_COMBODAY_YESTERDAY");
					// Subtracts one day from the current time and then drops the time. For
					// example, 1 March at 09:30 becomes 28 February at 00:00 in a non-leap year.
					DateTime yesterday	= DateTime.Now.Subtract(new TimeSpan(1,0,0,0));
					item.Tag			= new DateTime(yesterday.Year, yesterday.Month, yesterday.Day);
					comboDay.Items.Add(item);
				}

				// Items[0] is "today" if S_DAY is set, and "yesterday" otherwise. Start Date and
				// End Date both receive that same day, which gives a single-day range.
				if( comboDay.Visible )
				{
					comboDay.SelectedItem = comboDay.Items[0];
					SetCRParameter(report, "Start Date", (DateTime)comboDay.SelectedItem.Tag);
					SetCRParameter(report, "End Date", (DateTime)comboDay.SelectedItem.Tag);
				}

                
				//allow for user filter optons
				if( CanFilter.getInt()==1 )
				{
					//date selector
					if( DateFrom.getInt()==1 )
					{
						lblStartDate.Visible = true;
						toolStartDate.Visible = true;
						// Everything in this block runs only when CAN_FLT is 1. The start date
						// parameter starts at today, taken from the Tag seeded in the constructor.
						SetCRParameter(report, "Start Date", (DateTime)toolStartDate.Tag);
					}

					if( DateTo.getInt()==1 )
					{
						lblEndDate.Visible = true;
						toolEndDate.Visible = true;
						SetCRParameter(report, "End Date", (DateTime)toolEndDate.Tag);
					}

					if( DateExact.getInt()==1 )
					{
						lblDate.Visible = true;
						toolDate.Visible = true;
						// Because this runs after both the day combo and the start/end blocks, the
						// exact date overwrites both parameters whenever F_DATEX is set together
						// with those other flags.
						SetCRParameter(report, "Start Date", (DateTime)toolDate.Tag);
						SetCRParameter(report, "End Date", (DateTime)toolDate.Tag);
					}

					if( FilterSndmail.getInt()==1 )
					{
						// The users and rules selectors are only made visible here. The User and
						// Rule parameters are set only later, in toolUsers_Click and
						// toolRules_Click.
						lblUsers.Visible = true;
						toolUsers.Visible = true;
					}

					if( FilterRule.getInt()==1 )
					{
						lblRules.Visible = true;
						toolRules.Visible = true;
					}
				}
                
				// Assigning ReportSource is what makes the viewer render the report, and the
				// chosen zoom is applied right after it.
				crystalReportViewer.ReportSource	= report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);		//Zoom values: 1 - fit page, 2 - full page width
				crystalReportViewer.EnableDrillDown	= false;
                
				RetVal = true;
			}
			else
			{
				// This message is a fixed English string, unlike the other errors, which come from
				// ResourceUtils.
				ErrorMessage = "Failed to find report in database.";
			}
			// Both the found and the not-found paths end here, so the relation and table are
			// released whichever way the lookup went.
			Relate.free();
			DBTable.close();
            
			return RetVal;
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Every filter label and tool starts hidden, and only RunReport reveals
		/// them. The viewer's own toolbar is hidden, so the SmartToolBar is the only place for
		/// paging, print, export, zoom and refresh.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmReport));
            this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolPrev = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolNext = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.toolPrint = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.toolZoom = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
            this.toolRefresh = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.lblTop = new Xceed.SmartUI.Controls.ToolBar.LabelTool("show top");
            this.comboTop = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
            this.lblDay = new Xceed.SmartUI.Controls.ToolBar.LabelTool("day:");
            this.comboDay = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
            this.lblStartDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("start");
            this.toolStartDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblEndDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("end");
            this.toolEndDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblDate = new Xceed.SmartUI.Controls.ToolBar.LabelTool("date:");
            this.toolDate = new Xceed.SmartUI.Controls.ToolBar.Tool("now");
            this.lblUsers = new Xceed.SmartUI.Controls.ToolBar.LabelTool("users:");
            this.toolUsers = new Xceed.SmartUI.Controls.ToolBar.Tool("(all users)");
            this.lblRules = new Xceed.SmartUI.Controls.ToolBar.LabelTool("rules:");
            this.toolRules = new Xceed.SmartUI.Controls.ToolBar.Tool("(all rules)");
            this.SuspendLayout();
            // 
            // crystalReportViewer
            // 
            this.crystalReportViewer.ActiveViewIndex = -1;
            this.crystalReportViewer.DisplayGroupTree = false;
            this.crystalReportViewer.DisplayToolbar = false;
            this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer.Location = new System.Drawing.Point(0, 53);
            this.crystalReportViewer.Name = "crystalReportViewer";
            this.crystalReportViewer.ReportSource = null;
            this.crystalReportViewer.ShowCloseButton = false;
            this.crystalReportViewer.ShowGotoPageButton = false;
            this.crystalReportViewer.ShowGroupTreeButton = false;
            this.crystalReportViewer.ShowRefreshButton = false;
            this.crystalReportViewer.ShowTextSearchButton = false;
            this.crystalReportViewer.Size = new System.Drawing.Size(740, 480);
            this.crystalReportViewer.TabIndex = 1;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new object[] {
            this.toolPrev,
            this.toolNext,
            this.separatorTool2,
            this.toolPrint,
            this.toolExport,
            this.toolZoom,
            this.toolRefresh,
            this.separatorTool1,
            this.lblTop,
            this.comboTop,
            this.lblDay,
            this.comboDay,
            this.lblStartDate,
            this.toolStartDate,
            this.lblEndDate,
            this.toolEndDate,
            this.lblDate,
            this.toolDate,
            this.lblUsers,
            this.toolUsers,
            this.lblRules,
            this.toolRules});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(740, 53);
            this.smartToolBar1.TabIndex = 2;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
            // 
            // toolPrev
            // 
            this.toolPrev.Image = ((System.Drawing.Image)(resources.GetObject("toolPrev.Image")));
            this.toolPrev.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrev_Click);
            // 
            // toolNext
            // 
            this.toolNext.Image = ((System.Drawing.Image)(resources.GetObject("toolNext.Image")));
            this.toolNext.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolNext_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPrint_Click);
            // 
            // toolExport
            // 
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
            // 
            // toolZoom
            // 
            this.toolZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolZoom.Image")));
            this.toolZoom.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolZoom_Click);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRefresh_Click);
            // 
            // lblTop
            // 
            this.lblTop.Text = "show top";
            this.lblTop.Visible = false;
            // 
            // comboTop
            // 
            this.comboTop.Visible = false;
            this.comboTop.Width = 50;
            this.comboTop.SelectedItemChanged += new System.EventHandler(this.comboTop_SelectedItemChanged);
            // 
            // lblDay
            // 
            this.lblDay.Text = "day:";
            this.lblDay.Visible = false;
            // 
            // comboDay
            // 
            this.comboDay.Visible = false;
            this.comboDay.SelectedItemChanged += new System.EventHandler(this.comboDay_SelectedItemChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.Text = "start";
            this.lblStartDate.Visible = false;
            // 
            // toolStartDate
            // 
            this.toolStartDate.Text = "now";
            this.toolStartDate.Visible = false;
            this.toolStartDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolStartDate_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Text = "end";
            this.lblEndDate.Visible = false;
            // 
            // toolEndDate
            // 
            this.toolEndDate.Text = "now";
            this.toolEndDate.Visible = false;
            this.toolEndDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolEndDate_Click);
            // 
            // lblDate
            // 
            this.lblDate.Text = "date:";
            this.lblDate.Visible = false;
            // 
            // toolDate
            // 
            this.toolDate.Text = "now";
            this.toolDate.Visible = false;
            this.toolDate.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolDate_Click);
            // 
            // lblUsers
            // 
            this.lblUsers.Text = "users:";
            this.lblUsers.Visible = false;
            // 
            // toolUsers
            // 
            this.toolUsers.Text = "(all users)";
            this.toolUsers.Visible = false;
            this.toolUsers.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolUsers_Click);
            // 
            // lblRules
            // 
            this.lblRules.Text = "rules:";
            this.lblRules.Visible = false;
            // 
            // toolRules
            // 
            this.toolRules.Text = "(all rules)";
            this.toolRules.Visible = false;
            this.toolRules.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolRules_Click);
            // 
            // frmReport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(740, 533);
            this.Controls.Add(this.crystalReportViewer);
            this.Controls.Add(this.smartToolBar1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmReport";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

		}
		#endregion

		#region (tool bar event handlers)
		/// <summary>
		/// Caps the dialog at the current end date so the start can't pass the end. On OK it stores
		/// the date in both Text and Tag, updates Start Date and reassigns ReportSource to redraw.
		/// Cancel leaves everything unchanged.
		/// </summary>
		private void toolStartDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( crystalReportViewer.ReportSource != null )
			{
				frmSelectDate frm = new frmSelectDate();
				frm.MaxDate			= (DateTime)toolEndDate.Tag;
				frm.SelectedDate	= (DateTime)toolStartDate.Tag;
				if( frm.ShowDialog(this)==System.Windows.Forms.DialogResult.OK )
				{
					toolStartDate.Text  = frm.SelectedDate.ToShortDateString();
					toolStartDate.Tag	= frm.SelectedDate;

					ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
					SetCRParameter(report, "Start Date", (DateTime)toolStartDate.Tag );
					crystalReportViewer.ReportSource = report;
					crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				}
			}
		}

		/// <summary>
		/// The allowed range runs from the current start date up to now. On OK it updates End Date
		/// and redraws, in the same way as the start date handler.
		/// </summary>
		private void toolEndDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( crystalReportViewer.ReportSource != null )
			{
				frmSelectDate frm = new frmSelectDate();
				frm.MinDate			= (DateTime)toolStartDate.Tag;
				frm.MaxDate			= DateTime.Now;
				frm.SelectedDate	= (DateTime)toolEndDate.Tag;
				if( frm.ShowDialog(this)==System.Windows.Forms.DialogResult.OK )
				{
					toolEndDate.Text  = frm.SelectedDate.ToShortDateString();
					toolEndDate.Tag	= frm.SelectedDate;

					ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
					SetCRParameter(report, "End Date", (DateTime)toolEndDate.Tag );
					crystalReportViewer.ReportSource = report;
					crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				}
			}
		}

		/// <summary>
		/// The null check on SelectedItem skips changes that leave nothing selected. Otherwise the
		/// Tag, an int of 10, 25, 50 or 100, becomes the Top parameter.
		/// </summary>
		private void comboTop_SelectedItemChanged(object sender, EventArgs e)
		{
			if( crystalReportViewer.ReportSource != null && comboTop.SelectedItem != null )
			{
				ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
				SetCRParameter(report, "Top", Convert.ToInt32(comboTop.SelectedItem.Tag));
				crystalReportViewer.ReportSource = report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// The selected day becomes both ends of the range, so the report covers exactly that one
		/// day.
		/// </summary>
		private void comboDay_SelectedItemChanged(object sender, EventArgs e)
		{
			if( crystalReportViewer.ReportSource != null && comboDay.SelectedItem != null )
			{
				
				ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;

				SetCRParameter(report, "Start Date", (DateTime)comboDay.SelectedItem.Tag);
				SetCRParameter(report, "End Date", (DateTime)comboDay.SelectedItem.Tag);
				crystalReportViewer.ReportSource = report;
				crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
			}
		}

		/// <summary>
		/// Picks one day no later than now and writes it to both Start Date and End Date. This is
		/// the same single-day range the day combo produces.
		/// </summary>
		private void toolDate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( crystalReportViewer.ReportSource != null )
			{
				frmSelectDate frm = new frmSelectDate();
				frm.MaxDate			= DateTime.Now;
				frm.SelectedDate	= (DateTime)toolDate.Tag;
				if( frm.ShowDialog(this)==System.Windows.Forms.DialogResult.OK )
				{
					toolDate.Text  = frm.SelectedDate.ToShortDateString();
					toolDate.Tag	= frm.SelectedDate;

					ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
					SetCRParameter(report, "Start Date", (DateTime)toolDate.Tag );
					SetCRParameter(report, "End Date", (DateTime)toolDate.Tag );
					crystalReportViewer.ReportSource = report;
					crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				}
			}
		}

		/// <summary>
		/// The dialog starts with the current Hashtable. On OK, choosing all users resets the Tag
		/// to an empty Hashtable and the caption to "all". Otherwise the caption carries the key
		/// count, so three selected addresses pass "3" to the SELUSERS string. The User parameter
		/// is then rebuilt from the Tag's keys.
		/// </summary>
		private void toolUsers_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( crystalReportViewer.ReportSource != null )
			{
				frmSelectUserCheck frm = new frmSelectUserCheck();
				frm.FillList(Folder, true);
				frm.SelectedEmailAddresses	= (Hashtable)toolUsers.Tag;
				if( frm.ShowDialog(this)==System.Windows.Forms.DialogResult.OK )
				{
					toolUsers.Tag	= frm.SelectedEmailAddresses;
					if( frm.AllUsersSelected )
					{
						toolUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_ALLUSERS"); 
						toolUsers.Tag = new Hashtable();
					}
					else
					{
						toolUsers.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLUSERS_SELUSERS", ((Hashtable)toolUsers.Tag).Count.ToString()); 
					}

					ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
					SetCRParameter(report, "User", (Hashtable)toolUsers.Tag);
					crystalReportViewer.ReportSource = report;
					crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				}
			}
		}

		/// <summary>
		/// Works the same way as toolUsers_Click, but for rules. Choosing all rules stores an empty
		/// Hashtable, while a partial choice shows the count and passes the keys as the Rule
		/// parameter.
		/// </summary>
		private void toolRules_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if( crystalReportViewer.ReportSource != null )
			{
				frmSelectRulesCheck frm = new frmSelectRulesCheck();
				frm.FillList(Folder, true);
				frm.SelectedRules	= (Hashtable)toolRules.Tag;
				if( frm.ShowDialog(this)==System.Windows.Forms.DialogResult.OK )
				{
					toolRules.Tag	= frm.SelectedRules;
					if( frm.AllRulesSelected )
					{
						toolRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_ALLRULES"); 
						toolRules.Tag = new Hashtable();
					}
					else
					{
						toolRules.Text = ResourceUtils.GetString("PP4_REPORTS_FRMREPORT_TOOLRULES_SELRULES", ((Hashtable)toolRules.Tag).Count.ToString()); 
					}

					ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
					SetCRParameter(report, "Rule", (Hashtable)toolRules.Tag);
					crystalReportViewer.ReportSource = report;
					crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
				}
			}
		}

		/// <summary>
		/// Paging, print and export go straight to the viewer, with no check of ReportSource.
		/// </summary>
		private void toolPrev_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.ShowPreviousPage();
		}

		private void toolNext_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.ShowNextPage();
		}

		private void toolPrint_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.PrintReport();
		}

		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.ExportReport();
		}

		/// <summary>
		/// Reassigning the same ReportSource makes the viewer reload the report with its current
		/// parameters, and the zoom mode is applied again.
		/// </summary>
		private void toolRefresh_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			ReportDocument report = (ReportDocument)crystalReportViewer.ReportSource;
			crystalReportViewer.ReportSource = report;
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);

		}

		/// <summary>
		/// Reapplies the zoom mode from toolZoom.Checked, using the same 1/2 mapping as RunReport.
		/// </summary>
		private void toolZoom_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			crystalReportViewer.Zoom(toolZoom.Checked ? 1 : 2);
		}
		#endregion

		#region (crystal report helpers)
		/// <summary>
		/// For an OLE DB SQL Server string, matched on "provider=sqloledb" ignoring case, it splits
		/// on ';' and reads server, database, uid and pwd by prefix. For example,
		/// "Provider=SQLOLEDB;Server=s1;Database=d1;UID=u;PWD=p" gives ServerName s1, DatabaseName
		/// d1, UserID u and Password p. Any other string is used whole as ServerName, with the
		/// other fields left empty.
		/// </summary>
		private void SetCRConnection(ReportDocument report, string ConnStr)
		{
			Database			DB		= report.Database;
			CrystalDecisions.CrystalReports.Engine.Tables Tables = DB.Tables;
            
			if( ConnStr.ToLower().IndexOf("provider=sqloledb")!=-1 )
			{
				//SQL
				//Parse into key-value pairs, then decode
				string[] Params = ConnStr.Split(";".ToCharArray());

				//notify for each table
				foreach (CrystalDecisions.CrystalReports.Engine.Table table in Tables)
				{
					TableLogOnInfo	TableLogOnInfo	= table.LogOnInfo;
					ConnectionInfo	ConnInfo		= new ConnectionInfo();
					foreach( string Param in Params )
					{
						// Each Substring length equals its prefix length: 7, 9, 4 and 4. A segment
						// only matches when the key starts it, because trimming happens after the
						// prefix test.
						if( Param.ToLower().StartsWith("server=") )
							ConnInfo.ServerName = Param.Substring(7).Trim();
						else if( Param.ToLower().StartsWith("database=") )
							ConnInfo.DatabaseName = Param.Substring(9).Trim();
						else if( Param.ToLower().StartsWith("uid=") )
							ConnInfo.UserID = Param.Substring(4).Trim();
						else if( Param.ToLower().StartsWith("pwd=") )
							ConnInfo.Password = Param.Substring(4).Trim();
					}

					TableLogOnInfo.ConnectionInfo = ConnInfo;
					table.ApplyLogOnInfo(TableLogOnInfo);
					// A qualified location such as "db.dbo.Orders" is cut after the last dot to
					// "Orders".
					if(table.Location.IndexOf(".") != -1)
					{
						table.Location = table.Location.Substring(table.Location.LastIndexOf(".") + 1);
					}
					else
					{
						table.Location = table.Location;
					}
				}
			}
			else
			{
				//notify for each table
				foreach (CrystalDecisions.CrystalReports.Engine.Table table in Tables)
				{
					TableLogOnInfo	TableLogOnInfo	= table.LogOnInfo;
					ConnectionInfo	ConnInfo		= new ConnectionInfo();
					ConnInfo.ServerName = ConnStr;
					ConnInfo.DatabaseName = "";
					ConnInfo.UserID = "";
					ConnInfo.Password = "";

					TableLogOnInfo.ConnectionInfo = ConnInfo;
					table.ApplyLogOnInfo(TableLogOnInfo);
				}
			}
		}	

		/// <summary>
		/// Replaces the named parameter's current values. A Hashtable contributes one discrete
		/// value per key, and its values are ignored. An empty Hashtable contributes the single
		/// value "0". Any other object becomes one value. Any exception, such as a report without
		/// that parameter, is swallowed, so a missing parameter is silently skipped.
		/// </summary>
		private void SetCRParameter(ReportDocument report, string ParamName, object ParamValue)
		{
			try
			{
				CrystalDecisions.Shared.ParameterValues CurrVals = null;
				CrystalDecisions.CrystalReports.Engine.ParameterFieldDefinitions ParamDefs = report.DataDefinition.ParameterFields;
				CurrVals = ParamDefs[ParamName].CurrentValues;
				CrystalDecisions.Shared.ParameterDiscreteValue ParamVal = null;
				//clear current values
				CurrVals.Clear();

				if( ParamValue is Hashtable )
				{
					//we have a possible list of values
					Hashtable Multiples = (Hashtable)ParamValue;
					if( Multiples.Count==0 )
					{
						//force an imposisble value -> an ID of 0, so there is no result returned
						ParamVal = new CrystalDecisions.Shared.ParameterDiscreteValue();
						ParamVal.Value = "0";
						CurrVals.Add(ParamVal);
					}
					else
					{
						//fill list with given ids
						foreach( DictionaryEntry Element in Multiples )
						{
							ParamVal = new CrystalDecisions.Shared.ParameterDiscreteValue();
							ParamVal.Value = Element.Key;
							CurrVals.Add(ParamVal);
						}
					}
				}
				else
				{
					//list contains only one value
					ParamVal = new CrystalDecisions.Shared.ParameterDiscreteValue();
					ParamVal.Value = ParamValue;
					CurrVals.Add(ParamVal);
				}

				//update param in report
				report.DataDefinition.ParameterFields[ParamName].ApplyCurrentValues(CurrVals);
			}
			catch
			{
				;
			}

		}
		#endregion
	}
}
