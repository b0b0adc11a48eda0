using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucBaseRuleDialog.
	/// </summary>
	public class ucBaseRuleDialog : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Base for rule editor panels. The defaults describe an editor with no caption, no images,
		/// no size requirement and data that always validates.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor Code

		public ucBaseRuleDialog()
		{
			InitializeComponent();
		}
		#endregion

		#region Overriden Class Functions
		protected override void Dispose( bool disposing )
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
		#endregion

		#region Override Class Functions
		public virtual String Caption
		{
			get { return ""; }
		}

		public virtual System.Drawing.Image CaptionImage
		{
			get { return null; }
		}

		public virtual System.Drawing.Image CategoryImage
		{
			get { return null; }
		}

		/// <summary>
		/// Hides Control.MinimumSize rather than overriding it. A call through a Control reference
		/// returns the framework value, not this one.
		/// </summary>
		public virtual System.Drawing.Size MinimumSize
		{
			get { return new System.Drawing.Size(0,0); }
		}

		public virtual void SetData( QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder, String Data )
		{ }

		/// <summary>
		/// Both outputs default to empty strings so callers never receive null from the base.
		/// </summary>
		public virtual void GetData( out String Data, out String Description )
		{
			Data = "";
			Description = "";
		}

		public virtual bool ValidateSelection( bool ShowMessage )
		{
			return true;
		}

		/// <summary>
		/// The editor is one control kept by its condition or action and re-added to each new
		/// frmRuleOptionsDialog, whose auto-scaling would scale it again at every opening: it is
		/// scaled once.
		/// </summary>
		private bool g_scaled = false;
		protected override void ScaleCore( float dx, float dy )
		{
			if (g_scaled)
				return;
			g_scaled = true;
			base.ScaleCore(dx, dy);
		}
		#endregion

		#region WindowsUI Created Code
		private void InitializeComponent()
		{
			// 
			// ucBaseRuleDialog
			// 
			this.Name = "ucBaseRuleDialog";
			this.Size = new System.Drawing.Size(392, 184);
		}
		#endregion
	}
}
