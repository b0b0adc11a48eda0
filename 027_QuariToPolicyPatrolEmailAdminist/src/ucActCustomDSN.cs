/*
 * Builds and runs the editor for the custom DSN action: one row per status code, each with a
 * checkbox, a read-only template box and a browse button, plus a separate HTML checkbox. The rows
 * are created at construction from resource strings. SetData fills them from a stored
 * "HTML|code,templateId|..." string, GetData writes them back in the same shape, and
 * ValidateSelection checks them. Every method finds a row's parts by walking panelClient's child
 * panels and matching control types and the "panelDuplicateTemplate" name prefix, so the layout
 * from CreateComponents is the contract they share.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActCustomDSN : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.CheckBox chkHTML;
		private System.Windows.Forms.Panel panelClient;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The action passed to the constructor. It is only stored here.
		/// </summary>
		private BaseAction Action = null;
		/// <summary>
		/// The folder from the most recent SetData call. Its Component.Computer supplies the
		/// codebase for template names and the template component for browsing.
		/// </summary>
		private PP_Folder Folder = null;

		/// <summary>
		/// Builds the fixed controls, restores the saved size, then creates the status-code rows. A
		/// failure is shown in the exception dialog rather than thrown, which can leave the control
		/// partly built.
		/// </summary>
		public ucActCustomDSN(BaseAction Action)
		{
			try
			{
				InitializeComponent();
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
					
				this.Action = Action;

				this.chkHTML.Text = ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_LBLCONVERTTOHTML");

				CreateComponents();
			}
			catch (Exception ex)
			{
				frmException fmx = new frmException(ex);
				fmx.ShowDialog();
			}
		}


		#region "Dispose"

		/// <summary>
		/// Saves the current size before disposing, so the LoadControlSize call in the constructor
		/// can restore it next time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException fmx = new frmException(ex);
				fmx.ShowDialog();
			}
		}

		#endregion

		#region "Properties"

		public override Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		public override Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		/// <summary>
		/// Returns a fixed minimum of 450 by 250 pixels, whatever the designer size is.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(450, 250);
			}
		}

		#endregion

		#region "SetData"

		/// <summary>
		/// First resets every row, then applies Data. An empty string leaves all rows cleared and
		/// HTML unchecked.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;

				// Scrolls back to the top so the first row is visible when the dialog is reused.
				this.panelClient.AutoScrollPosition = new System.Drawing.Point(0, 0);

				// clear all the controls
				this.chkHTML.Checked = false;

				// The only panels directly inside panelClient are the row panels. For each one,
				// the checkbox and the template panel are picked out; the "panelDuplicateLeft"
				// spacer does not match the prefix.
				foreach (Control control in this.panelClient.Controls)
				{
					if (control is System.Windows.Forms.Panel)
					{
						CheckBox chk = null;
						Panel panelDuplicate = null;

						foreach (Control subcontrol in control.Controls)
						{
							if (subcontrol is CheckBox)
							{
								chk = (CheckBox)subcontrol;
							}
							else if (subcontrol is Panel && subcontrol.Name.StartsWith("panelDuplicateTemplate"))
							{
								panelDuplicate = (Panel)subcontrol;
							}
						}

						if (chk != null && panelDuplicate != null)
						{
							// Unchecking fires CheckBox_Changed, which disables the row's label
							// and template panel again.
							chk.Checked = false;

							TextBox txt = null;

							foreach (Control subcontrol in panelDuplicate.Controls)
							{
								if (subcontrol is TextBox)
								{
									txt = (TextBox)subcontrol;
								}
                                else if(subcontrol is Button)
                                {
                                    (subcontrol as Button).Enabled = true;
                                }
							}

							// A null Tag marks the row as having no template chosen, which is what
							// ValidateSelection tests.
							txt.Text = "";
							txt.Tag = null;
						}
					}
				}

				// add new values
				if (Data.Length > 0)
				{
					// Entries are split on "|". "HTML" checks the HTML box, and every other entry
					// is read as "code,templateId".
					string[] dsns = Data.Split("|".ToCharArray());

					foreach (string dsn in dsns)
					{
						// must be html
						if (dsn.Equals("HTML"))
						{
							this.chkHTML.Checked = true;
						}
						else
						{
							string[] dsnparam = dsn.Split(",".ToCharArray());
							string dsnnum = dsnparam[0];
							string tmplid = dsnparam[1];

							foreach (Control control in this.panelClient.Controls)
							{
								if (control is System.Windows.Forms.Panel)
								{
									CheckBox chk = null;
									Panel panelDuplicate = null;

									foreach (Control subcontrol in control.Controls)
									{
										if (subcontrol is CheckBox)
										{
											// Only the row whose checkbox Tag equals the code is
											// matched, so an entry whose code has no row changes
											// nothing.
											if (subcontrol.Tag.ToString().Equals(dsnnum))
											{
												chk = (CheckBox)subcontrol;
											}
										}
										else if (subcontrol is Panel && subcontrol.Name.StartsWith("panelDuplicateTemplate"))
										{
											panelDuplicate = (Panel)subcontrol;
										}
									}

									if (chk != null && panelDuplicate != null)
									{
										chk.Checked = true;

										TextBox txt = null;

										foreach (Control subcontrol in panelDuplicate.Controls)
										{
											if (subcontrol is TextBox)
											{
												txt = (TextBox)subcontrol;
											}
										}

										// Reads the template name from PP4_TEMPLATES by id. For an
										// entry "A,7", the row tagged A shows template 7's name
										// and keeps 7 in Tag.
										txt.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Convert.ToInt32(tmplid), "NAME");
										txt.Tag = Convert.ToInt32(tmplid);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException fmx = new frmException(ex);
				fmx.ShowDialog();
			}
		}

		#endregion

		#region "GetData"

		/// <summary>
		/// Puts "HTML" first when that box is checked, then appends "code,templateId" for each
		/// checked row in panelClient order, joined by "|". For example, HTML plus a row tagged A
		/// with template 7 gives "HTML|A,7", and nothing selected gives "".
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";

			try
			{
				// add the html checkbox
				if (this.chkHTML.Checked)
				{
					Data = "HTML";
				}

				foreach (Control control in this.panelClient.Controls)
				{
					if (control is Panel)
					{
						CheckBox chk = null;
						Panel panelDuplicate = null;

						foreach (Control subcontrol in control.Controls)
						{
							if (subcontrol is CheckBox)
							{
								chk = (CheckBox)subcontrol;
							}
							else if (subcontrol is Panel && subcontrol.Name.StartsWith("panelDuplicateTemplate"))
							{
								panelDuplicate = (Panel)subcontrol;
							}
						}

						if (chk != null && panelDuplicate != null)
						{
							if (chk.Checked)
							{
								TextBox txt = null;

								foreach (Control subcontrol in panelDuplicate.Controls)
								{
									if (subcontrol is TextBox)
									{
										txt = (TextBox)subcontrol;
									}
								}

								if (txt != null)
								{
									// The separator is added only between entries, so the result
									// never starts with "|".
									if (Data.Length > 0)
									{
										Data += "|";
									}
									
									Data += chk.Tag.ToString() + "," + txt.Tag.ToString();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				frmException fmx = new frmException(ex);
				fmx.ShowDialog();
			}
		}

		#endregion

		#region "ValidateSelection"

		/// <summary>
		/// Returns false when a checked row has no template or when no row is checked at all. The
		/// HTML box alone does not count as a selection.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				bool itemselected = false;

				foreach (Control control in this.panelClient.Controls)
				{
					if (control is Panel)
					{
						CheckBox chk = null;
						Panel panelDuplicate = null;

						foreach (Control subcontrol in control.Controls)
						{
							if (subcontrol is CheckBox)
							{
								chk = (CheckBox)subcontrol;
							}
							else if (subcontrol is Panel && subcontrol.Name.StartsWith("panelDuplicateTemplate"))
							{
								panelDuplicate = (Panel)subcontrol;
							}
						}

						if (chk != null && panelDuplicate != null)
						{
							TextBox txt = null;

							foreach (Control subcontrol in panelDuplicate.Controls)
							{
								if (subcontrol is TextBox)
								{
									txt = (TextBox)subcontrol;
								}
							}

							if (chk.Checked){
								itemselected = true;
							}

							// This message is shown whatever ShowMessage says, and the check stops
							// at the first such row.
							if (chk.Checked && txt.Tag == null)
							{
								MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_VALIDATION_NOTEMPLATESELECTED", chk.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
								return false;
							}
						}
					}
				}

				if (!itemselected)
				{
					if (ShowMessage)
					{
						MessageBox.Show(this, ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_VALIDATION_NOITEMSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
			}
			catch (Exception ex)
			{
				frmException fmx = new frmException(ex);
				fmx.ShowDialog();
			}

			// Reached when every checked row has a template, and also after an exception has been
			// shown.
			return true;
		}

		#endregion

		#region "CreateComponents"

		/// <summary>
		/// Each resource string holds "|"-separated entries of the form "code;description". The
		/// three lists are joined, and empty entries are skipped by the Length check below.
		/// </summary>
		private void CreateComponents()
		{
			// dynamically create a list of dsn checkboxes and 
			// template select textboxes based on our valid 
			// list of mesages status codes

			string statuscodelist = ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_SUCCESS");
			statuscodelist += "|" + ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_DELAY");
			statuscodelist += "|" + ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_DSNLIST_FAIL");

			string[] statuscodes = statuscodelist.Split("|".ToCharArray());

			for (int icnt = 0; icnt < statuscodes.Length; icnt++)
			{
				if (statuscodes[icnt].Length > 0)
				{
					string[] statuscode = statuscodes[icnt].Split(";".ToCharArray());
					string dsncount = statuscode[0];
					string dsndescription = statuscode[1];

					// create panel1
					Panel panel1 = new Panel();
					// Dots are removed from the code in control names, so a code written 1.2.3
					// gives "panelDuplicate123" and "chk123".
					panel1.Name = "panelDuplicate" + dsncount.Replace(".", "");
					panel1.Parent = this.panelClient;
					panel1.Size = new System.Drawing.Size(100, 55);
					panel1.TabIndex = icnt;
					panel1.Dock = DockStyle.Top;
				
					CheckBox chk1 = new CheckBox();
					chk1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
					chk1.Name = "chk" + dsncount.Replace(".", "");
					chk1.Text = dsndescription;
				    // The raw code is kept in Tag; SetData matches against it and GetData writes
				    // it out.
				    chk1.Tag = dsncount;
				    chk1.Location = new System.Drawing.Point(0, 0);
				    chk1.Size = new System.Drawing.Size(panel1.Width, 16);
				    chk1.Dock = DockStyle.Top;
                    chk1.CheckedChanged += new EventHandler(this.CheckBox_Changed);

					panel1.Controls.Add(chk1);

					// create panel2
					Panel panel2 = new System.Windows.Forms.Panel();
					panel2.Name = "panelDuplicateLeft" + dsncount.Replace(".", "");
					panel2.Size = new System.Drawing.Size(12, 10);
					panel2.TabIndex = icnt;
					panel2.Dock = DockStyle.Left;

					panel1.Controls.Add(panel2);
				
					// create Label1
					Label lbl1 = new Label();
					lbl1.Location = new System.Drawing.Point(12, 16);
					lbl1.Name = "lbl" + dsncount.Replace(".", "");
					lbl1.Text = ResourceUtils.GetString("PP4_RULES_FRMCUSTOMDSN_LBLTEMPLATE");
					lbl1.Tag = dsndescription;
					lbl1.Size = new System.Drawing.Size(10, 16);
					lbl1.Dock = DockStyle.Top;
					// The label and the template panel start disabled until the row's checkbox is
					// checked.
					lbl1.Enabled = false;
					
					panel1.Controls.Add(lbl1);

					// create panel3
					Panel panel3 = new Panel();
					panel3.Name = "panelDuplicateTemplate" + dsncount.Replace(".", "");
					panel3.Size = new System.Drawing.Size(12, 21);
					panel3.TabIndex = icnt;
					panel3.Dock = DockStyle.Fill;
					panel3.Enabled = false;

					panel1.Controls.Add(panel3);

					// create button1
					Button button1 = new Button();
					button1.Name = "btnTemplate" + dsncount.Replace(".", "");
					button1.Size = new System.Drawing.Size(28, 21);
					button1.TabIndex = icnt;
					button1.Text = ResourceUtils.GetString("BTN_BROWSE");
					button1.Dock = DockStyle.Right;
                    button1.Click +=  new EventHandler(BrowseButton_Clicked);

					panel3.Controls.Add(button1);

					// create text1
					TextBox txt1 = new TextBox();
					txt1.Name = "txtTemplate" + dsncount.Replace(".", "");
					txt1.Size = new System.Drawing.Size(10, 21);
					txt1.TabIndex = icnt;
					txt1.Dock = DockStyle.Fill;
					txt1.ReadOnly = true;

					panel3.Controls.Add(txt1);
					// The button's Tag points at its text box, although BrowseButton_Clicked finds
					// the box through the button's parent instead.
					button1.Tag = txt1;
				
					// Docking is laid out from the back of the z-order forward. This order docks
					// the checkbox at the top, the spacer on the left, the label below the
					// checkbox, and the template panel in the remaining space. The text box fills
					// whatever the Right-docked button leaves. Bringing each row panel to the
					// front places later rows below earlier ones.
					txt1.BringToFront();
					chk1.BringToFront();
					panel2.BringToFront();
					lbl1.BringToFront();
					panel3.BringToFront();
					panel1.BringToFront();

					panel1.Show();
				}
			}

			this.panelClient.AutoScrollPosition = new System.Drawing.Point(0, 0);
		}

		#endregion

		#region "Events"

        /// <summary>
        /// Opens the template picker for the clicked button's row and stores the chosen id in the
        /// text box Tag and the name in its Text. Cancelling, or a missing template component,
        /// leaves the row unchanged. It relies on Folder having been set by SetData.
        /// </summary>
        private void BrowseButton_Clicked(object sender, EventArgs e)
        {
            TextBox tmplTextBox = null;

            foreach (Control subcontrol in ((Button)sender).Parent.Controls)
            {
                if (subcontrol is TextBox)
                {
                    tmplTextBox = (TextBox)subcontrol;
                    break;
                }
            }

            if (tmplTextBox != null)
            {
                // get the smtp templates folder
                PP_Component templatecomponent = this.Folder.Component.Computer.GetComponent("PP4_TEMPLATES.DLL");

                if (templatecomponent != null)
                {
                    // get the template info
                    frmSelectTemplate dialog = new frmSelectTemplate("EMAIL");

                    // Lists EMAIL templates from the template component's parent folder, starting
                    // at 0.
                    dialog.FillList(templatecomponent.ParentFolder, 0);

                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        tmplTextBox.Tag = dialog.SelectedID;
                        tmplTextBox.Text = dialog.SelectedName;
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables every non-checkbox control in the row panel to match the checked
        /// state. This is what makes the label, spacer and template panel usable.
        /// </summary>
        private void CheckBox_Changed(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Parent is Panel)
            {
                Panel panelDuplicate = (Panel)(sender as CheckBox).Parent;

                foreach (Control subcontrol in panelDuplicate.Controls)
                {
                    if (!(subcontrol is CheckBox))
                    {
                        subcontrol.Enabled = (sender as CheckBox).Checked;
                    }
                }
            }
        }

		#endregion

		// Contains all of the code required for the control layout
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActCustomDSN));
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.chkHTML = new System.Windows.Forms.CheckBox();
            this.panelClient = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(236, 292);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(204, 288);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(16, 24);
            this.picCaption.TabIndex = 26;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // chkHTML
            // 
            this.chkHTML.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkHTML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkHTML.Location = new System.Drawing.Point(0, 284);
            this.chkHTML.Name = "chkHTML";
            this.chkHTML.Size = new System.Drawing.Size(368, 24);
            this.chkHTML.TabIndex = 26;
            this.chkHTML.Text = "convert to html format";
            // 
            // panelClient
            // 
            this.panelClient.AutoScroll = true;
            this.panelClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.All = 5;
            this.panelClient.Location = new System.Drawing.Point(0, 0);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(368, 284);
            this.panelClient.TabIndex = 27;
            // 
            // ucActCustomDSN
            // 
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.chkHTML);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.picCategory);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActCustomDSN";
            this.Size = new System.Drawing.Size(368, 308);
            this.ResumeLayout(false);

		}
	}
}
