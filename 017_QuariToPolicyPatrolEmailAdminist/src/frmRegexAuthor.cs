/*
 * A dialog for trying out a regular expression against sample text. The constructor builds and
 * localizes the form and restores its saved size, and Dispose saves that size again. The Run
 * button compiles the pattern in the mask box, copies the sample text into the result box and
 * colors each match, alternating green and blue. Copy puts the mask on the clipboard, and Help
 * opens the regular-expressions help page. Errors in the constructor, Dispose and the Copy and Run
 * handlers are caught and shown in frmException instead of being thrown to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmRegexAuthor.
	/// </summary>
	public partial class frmRegexAuthor : System.Windows.Forms.Form
	{
		#region fields (29)

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.TextBox txtMask;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelButton_sep1;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Label lblMask;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Panel panelResult;
		private System.Windows.Forms.RichTextBox txtResult;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// When checked, btnRun_Click adds RegexOptions.IgnoreCase to the pattern it compiles.
		/// </summary>
		private System.Windows.Forms.CheckBox chkIgonreCase;
		private System.Windows.Forms.RichTextBox txtText;
		private System.ComponentModel.Container components = null;

		#endregion

		#region constructors (1)

		public frmRegexAuthor()
		{
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();

				// Load control size from prevoius run
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Localize form
				this.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_CAPTION");
				// The title label uses the same resource key as the window caption, so both show
				// the same text.
				lblTitle.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_CAPTION");
				lblDesc.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_LBLDESC");
				lblMask.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_LBLMASK");
				chkIgonreCase.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_CHKIGNORECASE");
				lblText.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_LBLTEXT");
				lblResult.Text = ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_LBLRESULT");
				btnRun.Text = ResourceUtils.GetString("BTN_RUN");
				btnClose.Text = ResourceUtils.GetString("BTN_CLOSE");
				btnCopy.Text = ResourceUtils.GetString("BTN_COPY");
				btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
			}
			catch(Exception ex)
			{
				// A failure here is only reported, and the form is still returned to the caller,
				// possibly with some labels not localized.
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		#endregion

		#region destructors (1)

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// The size is saved only on an explicit dispose, not when called from a finalizer.
				if( disposing )
				{
					// Save control size in memory
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				// base.Dispose is inside the try block, so an exception while saving the layout
				// skips it.
				base.Dispose (disposing);
			}
			catch(Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		#endregion

		#region method handlers (3)

		private void btnRun_Click(object sender, System.EventArgs e)
		{
			try
			{
				Regex RegEx = null;
				try
				{
					// Multiline is always set, so ^ and $ match at every line break in the sample
					// text and not only at its ends.
					if (chkIgonreCase.Checked)
					{
						RegEx = new Regex(txtMask.Text ,RegexOptions.IgnoreCase | RegexOptions.Multiline);
					}
					else
					{
						RegEx = new Regex(txtMask.Text ,RegexOptions.Multiline);
					}
				}
				catch(Exception ex)
				{
					// The Regex constructor throws on a malformed pattern. The message shows both
					// the mask and the parser's reason, and the method returns before the result
					// box is changed.
					MessageBox.Show(this,
						ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_INVALIDMASK", new string[] { txtMask.Text, ex.Message }),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}

				// The pattern is checked first, so an invalid mask is reported even when no sample
				// text has been entered.
				if (txtText.Text.Length == 0)
				{
					MessageBox.Show(this,
						ResourceUtils.GetString("PP4_FILTERS_UTILS_FRMREGEXAUTHOR_NOTEXTENTERED"),
						ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}

				txtResult.Text = txtText.Text.Replace("\n", "\r\n");
				// The whole result text is set to the sample box's foreground color, so only the
				// matches colored below stand out.
				txtResult.SelectAll();
				txtResult.SelectionColor = txtText.ForeColor;
				txtResult.ForeColor = txtText.ForeColor;

				// Collapses the selection to the start so nothing stays highlighted before the
				// matches are colored.
				txtResult.Select(0,0);
				// The matches are found in the sample text, and their Index and Length values are
				// then used to select text in the result box.
				MatchCollection MatchCol = RegEx.Matches(txtText.Text);
				// Colors alternate from one match to the next so that adjacent matches can be told
				// apart. For example, three matches are colored green, blue, green.
				Color currentColor = Color.Green;
				foreach (Match MatchObj in MatchCol)
				{
					txtResult.Select(MatchObj.Index, MatchObj.Length);
					txtResult.SelectionColor = currentColor;
					if (currentColor == Color.Green)
					{
						currentColor = Color.Blue;
					}
					else
					{
						currentColor = Color.Green;
					}
				}
			}
			catch(Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Passing true keeps the copied mask on the clipboard after the application exits.
				Clipboard.SetDataObject(txtMask.Text ,true);
			}
			catch(Exception ex)
			{
				frmException ex2 = new frmException(ex);
				ex2.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			HelpUtils.ShowHelp(this, "RegularExpressions.htm");
		}

		#endregion
	}
}
