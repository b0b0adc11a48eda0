/*
 * Supplies the settings editor for the delivery-request action, which has no options: its only
 * controls are two hidden picture boxes that hold the caption and category images. SetData just
 * stores the folder, GetData always returns empty data and description, and ValidateSelection
 * always accepts, so a rule using this action passes with no input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActRemoveDeliveryReq : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private System.ComponentModel.Container components = null;
		private BaseAction Action = null;
        private PP_Folder Folder = null;

		public ucActRemoveDeliveryReq( BaseAction Action )
		{
			try
			{
				InitializeComponent();
				// Runs after InitializeComponent and is paired with SaveControlSize in Dispose.
				LayoutUtils.LoadControlSize( Assembly.GetExecutingAssembly(), this );
				this.Action = Action;
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize( Assembly.GetExecutingAssembly(), this );
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		public override Image CaptionImage
		{
			get
			{
				// The picture is never shown; it only carries the image loaded from the resource
				// file.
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

		public override Size MinimumSize
		{
			get
			{
				return new Size(450,200);
			}
		}


		public override void SetData( PP_Folder Folder, string Data )
		{
			try
			{
				this.Folder = Folder;
			}
			catch( Exception ex )
			{
				frmException ctlException = new frmException( ex );
				ctlException.ShowDialog();
			}
		}

		public override void GetData( out string Data, out string Description )
		{
			Data = "";
			// Empty output matches NeedData being false on ActRemoveDeliveryReq.
			Description = "";
		}

		public override bool ValidateSelection( bool ShowMessage )
		{
			return true;
		}

        /// <summary>
        /// Wired to Resize by InitializeComponent but empty, as there are no option controls to lay
        /// out.
        /// </summary>
        private void ucActPriMove_Resize(object sender, System.EventArgs e)
        {
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActRemoveDeliveryReq));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(36, 112);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 13;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 112);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 17;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// ucActRemoveDeliveryReq
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.picCategory,
																		  this.picCaption});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActRemoveDeliveryReq";
			this.Size = new System.Drawing.Size(368, 156);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
