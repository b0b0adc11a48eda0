/*
 * Modal dialog that records a license serial for the product. The user either picks an evaluation
 * edition or enters a 25-character serial in five 5-character boxes. On OK, a typed serial is
 * first checked through PP4_LicVerLib; an edition choice uses a fixed serial string. The chosen
 * serial is then appended as a new row of the PP4_LICENSES table through the Codebase of the
 * PP_Computer passed to the constructor. Every handler catches its own exceptions and shows them
 * in frmException instead of letting them reach the message loop.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using QuariTo.PolicyPatrol.Email.Administration.Resources;



namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmEvalLicese.
	/// </summary>
	public class frmEvalLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label		lblTitle;
		private System.Windows.Forms.Panel		panelClient;
		private System.Windows.Forms.Label		lblDesc;
		private System.Windows.Forms.Button		btnHelp;
		private System.Windows.Forms.Panel		panelSep3;
		private System.Windows.Forms.Panel		panelCaption_sep1;
		private System.Windows.Forms.Panel		panelCaption_sep2;
		private System.Windows.Forms.Panel		panelBottom_Sep1;
		private System.Windows.Forms.Panel		panelBottom_Sep3;
		private System.Windows.Forms.Panel		panelBottom_Sep2;
		private System.Windows.Forms.Panel		panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Button		btnClose;
		private System.Windows.Forms.Panel		panelButtons;
		private System.Windows.Forms.LinkLabel	linkPurchase;
		/// <summary>
		/// Only this choice enables panelLicense; the five edition radios each map to a fixed
		/// serial in btnClose_Click, and radioEnterprise is checked by default.
		/// </summary>
		private System.Windows.Forms.RadioButton radioLicense;
		private System.Windows.Forms.Panel		panelSerial;
		/// <summary>
		/// Each part box has MaxLength 5 and upper-cases its input, so the joined serial is at most
		/// 25 characters.
		/// </summary>
		private System.Windows.Forms.TextBox	txtPart5;
		private System.Windows.Forms.Label		label4;
		private System.Windows.Forms.TextBox	txtPart4;
		private System.Windows.Forms.Label		label3;
		private System.Windows.Forms.TextBox	txtPart3;
		private System.Windows.Forms.Label		label2;
		private System.Windows.Forms.TextBox	txtPart2;
		private System.Windows.Forms.Label		label1;
		private System.Windows.Forms.TextBox	txtPart1;
		private System.Windows.Forms.Panel		panelLicense;
		private System.Windows.Forms.Button	btnPaste;
		private System.Windows.Forms.Panel		panel2;
		private System.Windows.Forms.Panel			panel3;
		private System.Windows.Forms.RadioButton radioZip;
		private System.Windows.Forms.RadioButton radioDisclaimers;
		private System.Windows.Forms.RadioButton radioSpamFilter;
		private System.Windows.Forms.RadioButton	radioEnterprise;
		private System.Windows.Forms.RadioButton radioArchiver;

		

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Supplies the Codebase connection that AddSerialToDB opens the table on; it must be set
		/// before OK is pressed.
		/// </summary>
		private PP_Computer Computer = null;

		/// <summary>
		/// Stores the target computer and replaces the designer placeholder texts with localized
		/// strings; a failure here is reported, but the form is still constructed.
		/// </summary>
		public frmEvalLicense(PP_Computer Computer)
		{
			try
			{
				InitializeComponent();

				this.Computer = Computer;

				//--------------------------
				this.Text					= ResourceUtils.GetString("FRM_EVALLICENSE_CAPTION");		
				// The title label reuses the window caption key.
				lblTitle.Text				= ResourceUtils.GetString("FRM_EVALLICENSE_CAPTION");		
				lblDesc.Text				= ResourceUtils.GetString("FRM_EVALLICENSE_LBLDESC");		
				radioArchiver.Text			= ResourceUtils.GetString("FRM_EVALLICENSE_RADIOARCHIVER");		
				radioZip.Text				= ResourceUtils.GetString("FRM_EVALLICENSE_RADIOZIP");		
				radioDisclaimers.Text		= ResourceUtils.GetString("FRM_EVALLICENSE_RADIODISCLAIMERS");		
				radioSpamFilter.Text		= ResourceUtils.GetString("FRM_EVALLICENSE_RADIOSPAMFILTER");		
				radioEnterprise.Text		= ResourceUtils.GetString("FRM_EVALLICENSE_RADIOENTERPRISE");		
				radioLicense.Text			= ResourceUtils.GetString("FRM_EVALLICENSE_RADIOLICENSE");		
				linkPurchase.Text			= ResourceUtils.GetString("FRM_EVALLICENSE_LINKADDITIONALINFO");		
				btnClose.Text				= ResourceUtils.GetString("BTN_OK");		
				btnHelp.Text				= ResourceUtils.GetString("BTN_HELP");		
				//--------------------------
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}


		

		/// <summary>
		/// Disabling the form and pumping messages blocks further clicks while validation and the
		/// database write run. An invalid typed serial re-enables the form and returns without
		/// closing. Every other path writes a serial and closes with DialogResult.OK. AddSerialToDB
		/// reports its own errors and returns normally, so the dialog also closes with OK when that
		/// write fails.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Enabled = false;
				Application.DoEvents();

				string Serial= null;

				if ( radioLicense.Checked == true )
				{
					// The five parts are joined without separators; empty boxes make the string
					// shorter than 25, and SerialIsValid rejects it.
					Serial = txtPart1.Text + txtPart2.Text + txtPart3.Text + txtPart4.Text + txtPart5.Text;
					if (SerialIsValid(Serial) == true)
					{
						AddSerialToDB(Serial);
					}
					else
					{
						MessageBox.Show(this, ResourceUtils.GetString("FRM_EVALLICENSE_VALIDATION_INVALID_LICENSE"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						
						//14.02.05, Fix #1978, Serial-Dialog closes after entering an invalid serial number
						this.Enabled = true;
						return;
					}
				}
				else if ( radioArchiver.Checked == true )
				{
					Serial = "MLLVVMMWOTSSOWATZQNKWVUDO";
					AddSerialToDB(Serial);
				}
				else if ( radioZip.Checked == true )
				{
					Serial = "BKNHWIHUTWQIHANHQKBNKCUGQ";
					AddSerialToDB(Serial);
				}
				else if ( radioDisclaimers.Checked == true )
				{
					Serial = "BKCHWIHUTWQIHANHQKBNLNYCU";
					AddSerialToDB(Serial);
				}
				else if ( radioSpamFilter.Checked == true )
				{
					Serial = "WGNHDOVBMGGQJOTYNJMAHENSB";
					AddSerialToDB(Serial);
				}
				else
				{
					// Reached when radioEnterprise is checked, which is the designer default.
					Serial = "EQHMYALPEELPYLGQLDFRWDXFJ";
					AddSerialToDB(Serial);
				}

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}


		private void linkPurchase_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process procIE = new Process();			
				procIE.StartInfo.FileName	= "iexplore.exe";
				procIE.StartInfo.Arguments = "http://www.vendor.example/order.htm";
				procIE.Start();
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Handles CheckedChanged for every edition radio except radioArchiver. radioLicense is
		/// among them, so it fires whenever that button gains or loses its check, which keeps the
		/// serial boxes enabled only while "license" is selected.
		/// </summary>
		private void radioWebFilter_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				panelLicense.Enabled = radioLicense.Checked;
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		/// <summary>
		/// Moves focus on once a box holds its 5 characters, so a serial can be typed straight
		/// through; txtPart5 has no such handler.
		/// </summary>
		private void txtPart1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtPart1.Text.Length == 5)
				{
					txtPart2.Focus();
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void txtPart2_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtPart2.Text.Length == 5)
				{
					txtPart3.Focus();
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void txtPart3_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtPart3.Text.Length == 5)
				{
					txtPart4.Focus();
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
		}

		private void txtPart4_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (txtPart4.Text.Length == 5)
				{
					txtPart5.Focus();
				}
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}

		}

		/// <summary>
		/// Strips dashes and surrounding whitespace, then requires exactly 25 characters. For
		/// example, "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY" (29 characters) becomes 25 and is split at
		/// offsets 0, 5, 10, 15 and 20. A missing clipboard, non-text content or a wrong length all
		/// end in the catch, which shows the "no license in clipboard" message and leaves the boxes
		/// unchanged.
		/// </summary>
		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				IDataObject iData		= Clipboard.GetDataObject();
				string		sClipboard	= (string)iData.GetData(DataFormats.StringFormat, true);
				sClipboard				= sClipboard.Replace("-", "").Trim();

				if (sClipboard.Length != 25)
				{
                    throw new Exception("Invalid clipboard content");
				}
				else
				{
					txtPart1.Text = sClipboard.Substring(0,5);
					txtPart2.Text = sClipboard.Substring(5,5);
					txtPart3.Text = sClipboard.Substring(10,5);
					txtPart4.Text = sClipboard.Substring(15,5);
					txtPart5.Text = sClipboard.Substring(20,5);

					// Filling the boxes fires the auto-advance handlers, which move focus along;
					// this puts focus back on the first part with nothing selected.
					txtPart1.Focus();
					txtPart1.SelectionLength = 0;
				}
			}
			catch
			{
				MessageBox.Show(this, ResourceUtils.GetString("FRM_ADDLICENSE_ERR_NOLIC_INCLIPBOARD"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}


		
		/// <summary>
		/// Returns true only when the validator reports the serial valid and iDays is nonzero. The
		/// length check runs before the progress form is created, so short input fails without
		/// showing it.
		/// </summary>
		private bool SerialIsValid(string Serial)
		{
			try
			{
				if (Serial.Length != 25) return false;
				ProgressFormEx progressForm = new ProgressFormEx(this, ResourceUtils.GetString("FRM_LICENSES_PROGRESS_READINGLICENSES"), false);

				try
				{
					PP4_LicVerLib.PP4_LicensesClass	lic = new PP4_LicVerLib.PP4_LicensesClass();
					PP4_LicVerLib.ValidatorClass	val = new PP4_LicVerLib.ValidatorClass();

					lic.AddSerial(Serial);
					bool	bValid		= false;
					int		iDays		= 0;
					string	sInfo1		= null;
					short	shInfo		= 0;
					string	sInfo2		= null;
					bool	bFlag1		= false;
					bool	bFlag2		= false;
					// The other out values are not used here; only bValid and iDays decide the
					// result.
					val.ValidateLicense(lic, 0, out bValid, out sInfo1, out shInfo, out iDays, out sInfo2, out bFlag1, out bFlag2);
					progressForm.CloseIt();
					progressForm = null;
				
					if (bValid == true && iDays != 0)
						return true;
				}
				catch
				{
					// The progress form is set to null after a successful close, so this check
					// prevents closing it a second time.
					if(progressForm != null)
						progressForm.CloseIt();

					return false;
				}

				return false;
			}
			catch (Exception ex)
			{
				frmException frmEx = new frmException(ex);
				frmEx.ShowDialog();
			}
			return false;
		}

		/// <summary>
		/// Opens PP4_LICENSES on the computer's Codebase and appends a single record whose Serial
		/// field holds the given string. An open error is shown through frmDataError, and nothing
		/// is written.
		/// </summary>
		private void AddSerialToDB(string Serial)
		{
            try
            {
                CodeBase.Data4 dLicenses = new CodeBase.Data4(Computer.Codebase, "PP4_LICENSES");

                if (Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmdataError = new frmDataError(Computer.Codebase);
                    frmdataError.ShowDialog();
                    frmdataError.Dispose();

                    return;
                }

                CodeBase.Field4 fLicense = new CodeBase.Field4(dLicenses, "Serial");

                // The table is locked for the whole append. blank() clears the new record buffer
                // so unassigned fields start empty, and the lock is released and the table closed
                // once the record has been appended.
                dLicenses.lockAll();
                dLicenses.appendStart();
                dLicenses.blank();
                // A trailing NUL is appended to the serial before it is assigned to the field.
                fLicense.assign(Serial + "\0");
                dLicenses.append();
                dLicenses.unlock();
                dLicenses.close();
            }
            catch (Exception ex)
            {
                frmException frmEx = new frmException(ex);
                frmEx.ShowDialog();
            }


		}

        /// <summary>
        /// Opens the help topic for serial entry; unlike the other handlers, it has no exception
        /// handling.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpUtils.ShowHelp(this, "EnterSerial.htm");
        }

        #region Vom Designer generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEvalLicense));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelLicense = new System.Windows.Forms.Panel();
            this.panelSerial = new System.Windows.Forms.Panel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtPart5 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPart4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPart3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPart2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPart1 = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioLicense = new System.Windows.Forms.RadioButton();
            this.radioEnterprise = new System.Windows.Forms.RadioButton();
            this.radioSpamFilter = new System.Windows.Forms.RadioButton();
            this.radioDisclaimers = new System.Windows.Forms.RadioButton();
            this.linkPurchase = new System.Windows.Forms.LinkLabel();
            this.radioZip = new System.Windows.Forms.RadioButton();
            this.panelSep3 = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
            this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
            this.radioArchiver = new System.Windows.Forms.RadioButton();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelLicense.SuspendLayout();
            this.panelSerial.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelBottom_Sep1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.White;
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(442, 36);
            this.panelDesc.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(410, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "eval license";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 34);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(442, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(442, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelLicense);
            this.panelClient.Controls.Add(this.radioLicense);
            this.panelClient.Controls.Add(this.radioEnterprise);
            this.panelClient.Controls.Add(this.radioSpamFilter);
            this.panelClient.Controls.Add(this.radioDisclaimers);
            this.panelClient.Controls.Add(this.linkPurchase);
            this.panelClient.Controls.Add(this.radioZip);
            this.panelClient.Controls.Add(this.panelSep3);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.radioArchiver);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 36);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(442, 260);
            this.panelClient.TabIndex = 6;
            // 
            // panelLicense
            // 
            this.panelLicense.Controls.Add(this.panelSerial);
            this.panelLicense.Controls.Add(this.panel2);
            this.panelLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLicense.Enabled = false;
            this.panelLicense.Location = new System.Drawing.Point(10, 162);
            this.panelLicense.Name = "panelLicense";
            this.panelLicense.Size = new System.Drawing.Size(422, 26);
            this.panelLicense.TabIndex = 24;
            // 
            // panelSerial
            // 
            this.panelSerial.Controls.Add(this.btnPaste);
            this.panelSerial.Controls.Add(this.panel3);
            this.panelSerial.Controls.Add(this.txtPart5);
            this.panelSerial.Controls.Add(this.label4);
            this.panelSerial.Controls.Add(this.txtPart4);
            this.panelSerial.Controls.Add(this.label3);
            this.panelSerial.Controls.Add(this.txtPart3);
            this.panelSerial.Controls.Add(this.label2);
            this.panelSerial.Controls.Add(this.txtPart2);
            this.panelSerial.Controls.Add(this.label1);
            this.panelSerial.Controls.Add(this.txtPart1);
            this.panelSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSerial.Location = new System.Drawing.Point(12, 0);
            this.panelSerial.Name = "panelSerial";
            this.panelSerial.Size = new System.Drawing.Size(410, 24);
            this.panelSerial.TabIndex = 1;
            // 
            // btnPaste
            // 
            this.btnPaste.BackColor = System.Drawing.SystemColors.Control;
            this.btnPaste.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.Location = new System.Drawing.Point(312, 0);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(28, 24);
            this.btnPaste.TabIndex = 9;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(308, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(4, 24);
            this.panel3.TabIndex = 10;
            // 
            // txtPart5
            // 
            this.txtPart5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPart5.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPart5.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPart5.Location = new System.Drawing.Point(256, 0);
            this.txtPart5.MaxLength = 5;
            this.txtPart5.Name = "txtPart5";
            this.txtPart5.Size = new System.Drawing.Size(52, 21);
            this.txtPart5.TabIndex = 8;
            this.txtPart5.Text = "";
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(244, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "-";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPart4
            // 
            this.txtPart4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPart4.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPart4.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPart4.Location = new System.Drawing.Point(192, 0);
            this.txtPart4.MaxLength = 5;
            this.txtPart4.Name = "txtPart4";
            this.txtPart4.Size = new System.Drawing.Size(52, 21);
            this.txtPart4.TabIndex = 6;
            this.txtPart4.Text = "";
            this.txtPart4.TextChanged += new System.EventHandler(this.txtPart4_TextChanged);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(180, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "-";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPart3
            // 
            this.txtPart3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPart3.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPart3.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPart3.Location = new System.Drawing.Point(128, 0);
            this.txtPart3.MaxLength = 5;
            this.txtPart3.Name = "txtPart3";
            this.txtPart3.Size = new System.Drawing.Size(52, 21);
            this.txtPart3.TabIndex = 4;
            this.txtPart3.Text = "";
            this.txtPart3.TextChanged += new System.EventHandler(this.txtPart3_TextChanged);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(116, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "-";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPart2
            // 
            this.txtPart2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPart2.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPart2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPart2.Location = new System.Drawing.Point(64, 0);
            this.txtPart2.MaxLength = 5;
            this.txtPart2.Name = "txtPart2";
            this.txtPart2.Size = new System.Drawing.Size(52, 21);
            this.txtPart2.TabIndex = 2;
            this.txtPart2.Text = "";
            this.txtPart2.TextChanged += new System.EventHandler(this.txtPart2_TextChanged);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(52, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPart1
            // 
            this.txtPart1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPart1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtPart1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPart1.Location = new System.Drawing.Point(0, 0);
            this.txtPart1.MaxLength = 5;
            this.txtPart1.Name = "txtPart1";
            this.txtPart1.Size = new System.Drawing.Size(52, 21);
            this.txtPart1.TabIndex = 0;
            this.txtPart1.Text = "";
            this.txtPart1.TextChanged += new System.EventHandler(this.txtPart1_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 26);
            this.panel2.TabIndex = 2;
            // 
            // radioLicense
            // 
            this.radioLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioLicense.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioLicense.Location = new System.Drawing.Point(10, 142);
            this.radioLicense.Name = "radioLicense";
            this.radioLicense.Size = new System.Drawing.Size(422, 20);
            this.radioLicense.TabIndex = 5;
            this.radioLicense.Text = "other";
            this.radioLicense.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
            // 
            // radioEnterprise
            // 
            this.radioEnterprise.Checked = true;
            this.radioEnterprise.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioEnterprise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioEnterprise.Location = new System.Drawing.Point(10, 122);
            this.radioEnterprise.Name = "radioEnterprise";
            this.radioEnterprise.Size = new System.Drawing.Size(422, 20);
            this.radioEnterprise.TabIndex = 4;
            this.radioEnterprise.TabStop = true;
            this.radioEnterprise.Text = "Enterprise";
            this.radioEnterprise.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
            // 
            // radioSpamFilter
            // 
            this.radioSpamFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioSpamFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSpamFilter.Location = new System.Drawing.Point(10, 102);
            this.radioSpamFilter.Name = "radioSpamFilter";
            this.radioSpamFilter.Size = new System.Drawing.Size(422, 20);
            this.radioSpamFilter.TabIndex = 3;
            this.radioSpamFilter.Text = "Spamfilter";
            this.radioSpamFilter.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
            // 
            // radioDisclaimers
            // 
            this.radioDisclaimers.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDisclaimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisclaimers.Location = new System.Drawing.Point(10, 82);
            this.radioDisclaimers.Name = "radioDisclaimers";
            this.radioDisclaimers.Size = new System.Drawing.Size(422, 20);
            this.radioDisclaimers.TabIndex = 2;
            this.radioDisclaimers.Text = "Disclaimers";
            this.radioDisclaimers.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
            // 
            // linkPurchase
            // 
            this.linkPurchase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkPurchase.Location = new System.Drawing.Point(10, 208);
            this.linkPurchase.Name = "linkPurchase";
            this.linkPurchase.Size = new System.Drawing.Size(422, 20);
            this.linkPurchase.TabIndex = 22;
            this.linkPurchase.TabStop = true;
            this.linkPurchase.Text = "purchase";
            this.linkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPurchase_LinkClicked);
            // 
            // radioZip
            // 
            this.radioZip.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioZip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioZip.Location = new System.Drawing.Point(10, 62);
            this.radioZip.Name = "radioZip";
            this.radioZip.Size = new System.Drawing.Size(422, 20);
            this.radioZip.TabIndex = 1;
            this.radioZip.Text = "Zip";
            this.radioZip.CheckedChanged += new System.EventHandler(this.radioWebFilter_CheckedChanged);
            // 
            // panelSep3
            // 
            this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep3.Location = new System.Drawing.Point(10, 228);
            this.panelSep3.Name = "panelSep3";
            this.panelSep3.Size = new System.Drawing.Size(422, 4);
            this.panelSep3.TabIndex = 20;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Controls.Add(this.btnHelp);
            this.panelButtons.Controls.Add(this.panelBottom_Sep1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 232);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(422, 28);
            this.panelButtons.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(330, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "BTN_OK";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.Location = new System.Drawing.Point(0, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 22);
            this.btnHelp.TabIndex = 2;
            this.btnHelp.Text = "BTN_HELP";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelBottom_Sep1
            // 
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
            this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
            this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep1.Name = "panelBottom_Sep1";
            this.panelBottom_Sep1.Size = new System.Drawing.Size(422, 6);
            this.panelBottom_Sep1.TabIndex = 4;
            // 
            // panelBottom_Sep3
            // 
            this.panelBottom_Sep3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
            this.panelBottom_Sep3.Name = "panelBottom_Sep3";
            this.panelBottom_Sep3.Size = new System.Drawing.Size(422, 1);
            this.panelBottom_Sep3.TabIndex = 1;
            // 
            // panelBottom_Sep2
            // 
            this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
            this.panelBottom_Sep2.Name = "panelBottom_Sep2";
            this.panelBottom_Sep2.Size = new System.Drawing.Size(422, 1);
            this.panelBottom_Sep2.TabIndex = 0;
            // 
            // radioArchiver
            // 
            this.radioArchiver.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioArchiver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioArchiver.Location = new System.Drawing.Point(10, 42);
            this.radioArchiver.Name = "radioArchiver";
            this.radioArchiver.Size = new System.Drawing.Size(422, 20);
            this.radioArchiver.TabIndex = 0;
            this.radioArchiver.Text = "Archiver";
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 10);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(422, 32);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "desc";
            // 
            // frmEvalLicense
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(442, 311);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 270);
            this.Name = "frmEvalLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "eval license";
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelLicense.ResumeLayout(false);
            this.panelSerial.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.panelBottom_Sep1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
