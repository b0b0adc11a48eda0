/*
 * Provides the editor for the subject-missing condition, which has no inputs. SetData ignores what
 * it is given, GetData returns empty strings and ValidateSelection always accepts. The control
 * holds only hidden picture boxes that supply its caption and category images. As with the other
 * editors, its size is loaded from saved layout after construction and saved on dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucCondSubjectEmpty : ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;
		private System.ComponentModel.Container components = null;

		private BaseCondition Condition = null;

		public ucCondSubjectEmpty(BaseCondition condition) : base()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			    // The saved size is applied after InitializeComponent, so it overrides the
			    // designer size.
			    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(
				   System.Reflection.Assembly.GetExecutingAssembly(),
				   this);

				// The condition passed in is kept here, but none of the members shown read it.
				Condition = condition;
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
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
				    // The size is saved only when disposing is true.
				    QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(
						System.Reflection.Assembly.GetExecutingAssembly(),
						this);

					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (System.Exception ex)
			{
				Utils.frmException frm = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(ex);
				frm.ShowDialog();
			}
		}

		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return picCaption.Image;
			}
		}

		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return picCategory.Image;
			}
		}

		public override System.Drawing.Size MinimumSize
		{
			get
			{
				// The minimum size is fixed at 360 by 200, smaller than the 400 by 220 of the
				// database editor.
				return new System.Drawing.Size(360, 200);
			}
		}

		/// <summary>
		/// With no fields to fill, neither Folder nor Data is read.
		/// </summary>
		public override void SetData(Utils.PP_Folder Folder, string Data)
		{
		}

		/// <summary>
		/// The data and the description are always empty strings.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
		}

		/// <summary>
		/// There is nothing to check, so every selection is accepted.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			return true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucCondSubjectEmpty));
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(32, 12);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 16);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucCondSubjectEmpty
			// 
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Name = "ucCondSubjectEmpty";
			this.Size = new System.Drawing.Size(368, 80);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
