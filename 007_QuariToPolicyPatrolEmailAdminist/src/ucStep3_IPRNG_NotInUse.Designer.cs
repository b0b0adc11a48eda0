namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    partial class ucStep3_IPRNG_NotInUse
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3_IPRNG_NotInUse));
            this.panelOptions = new System.Windows.Forms.Panel();
            this.radioAllResults = new System.Windows.Forms.RadioButton();
            this.radioWhenTriggered = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelArchive = new System.Windows.Forms.Panel();
            this.txtArchive = new System.Windows.Forms.TextBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnArchive = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioArchive = new System.Windows.Forms.RadioButton();
            this.radioNoArchive = new System.Windows.Forms.RadioButton();
            this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelOptions.SuspendLayout();
            this.panelArchive.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panelCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOptions
            // 
            this.panelOptions.Controls.Add(this.radioAllResults);
            this.panelOptions.Controls.Add(this.radioWhenTriggered);
            this.panelOptions.Controls.Add(this.panel1);
            this.panelOptions.Controls.Add(this.panelArchive);
            this.panelOptions.Controls.Add(this.panel3);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptions.Enabled = false;
            this.panelOptions.Location = new System.Drawing.Point(0, 72);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(480, 72);
            this.panelOptions.TabIndex = 33;
            // 
            // radioAllResults
            // 
            this.radioAllResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioAllResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioAllResults.Location = new System.Drawing.Point(12, 45);
            this.radioAllResults.Name = "radioAllResults";
            this.radioAllResults.Size = new System.Drawing.Size(468, 20);
            this.radioAllResults.TabIndex = 25;
            this.radioAllResults.Text = "archive all requests (not recommended)";
            // 
            // radioWhenTriggered
            // 
            this.radioWhenTriggered.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioWhenTriggered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioWhenTriggered.Location = new System.Drawing.Point(12, 25);
            this.radioWhenTriggered.Name = "radioWhenTriggered";
            this.radioWhenTriggered.Size = new System.Drawing.Size(468, 20);
            this.radioWhenTriggered.TabIndex = 24;
            this.radioWhenTriggered.Text = "archive only when triggered (recommended)";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(12, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 4);
            this.panel1.TabIndex = 23;
            // 
            // panelArchive
            // 
            this.panelArchive.Controls.Add(this.txtArchive);
            this.panelArchive.Controls.Add(this.panel17);
            this.panelArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArchive.Location = new System.Drawing.Point(12, 0);
            this.panelArchive.Name = "panelArchive";
            this.panelArchive.Size = new System.Drawing.Size(468, 21);
            this.panelArchive.TabIndex = 22;
            // 
            // txtArchive
            // 
            this.txtArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtArchive.Location = new System.Drawing.Point(0, 0);
            this.txtArchive.MaxLength = 50;
            this.txtArchive.Name = "txtArchive";
            this.txtArchive.ReadOnly = true;
            this.txtArchive.Size = new System.Drawing.Size(444, 21);
            this.txtArchive.TabIndex = 10;
            this.txtArchive.Text = "";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnArchive);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(444, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(24, 21);
            this.panel17.TabIndex = 0;
            // 
            // btnArchive
            // 
            this.btnArchive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnArchive.Location = new System.Drawing.Point(0, 0);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(24, 21);
            this.btnArchive.TabIndex = 2;
            this.btnArchive.Text = "...";
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(12, 72);
            this.panel3.TabIndex = 13;
            // 
            // radioArchive
            // 
            this.radioArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioArchive.Location = new System.Drawing.Point(0, 52);
            this.radioArchive.Name = "radioArchive";
            this.radioArchive.Size = new System.Drawing.Size(480, 20);
            this.radioArchive.TabIndex = 32;
            this.radioArchive.Text = "archive results in the following archive:";
            this.radioArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            // 
            // radioNoArchive
            // 
            this.radioNoArchive.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioNoArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioNoArchive.Location = new System.Drawing.Point(0, 32);
            this.radioNoArchive.Name = "radioNoArchive";
            this.radioNoArchive.Size = new System.Drawing.Size(480, 20);
            this.radioNoArchive.TabIndex = 31;
            this.radioNoArchive.Text = "do not archive results";
            this.radioNoArchive.CheckedChanged += new System.EventHandler(this.radioNoArchive_CheckedChanged);
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(404, 8);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 6;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.picCaption);
            this.panelCaption.Controls.Add(this.lblDesc);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(480, 32);
            this.panelCaption.TabIndex = 8;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDesc.Location = new System.Drawing.Point(0, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(480, 32);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "PP30_FILTERS_WIZARD_STEP1_LBLDESC";
            // 
            // ucStep3_IPRNG_NotInUse
            // 
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.radioArchive);
            this.Controls.Add(this.radioNoArchive);
            this.Controls.Add(this.panelCaption);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucStep3_IPRNG_NotInUse";
            this.Size = new System.Drawing.Size(480, 280);
            this.panelOptions.ResumeLayout(false);
            this.panelArchive.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
