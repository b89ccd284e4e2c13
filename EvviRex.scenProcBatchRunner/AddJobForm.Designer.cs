namespace EvviRex.scenProcBatchRunner
{
    partial class AddJobForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblScript = new System.Windows.Forms.Label();
            this.txtScript = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblMinLat = new System.Windows.Forms.Label();
            this.numMinLat = new System.Windows.Forms.NumericUpDown();
            this.lblMaxLat = new System.Windows.Forms.Label();
            this.numMaxLat = new System.Windows.Forms.NumericUpDown();
            this.lblMinLon = new System.Windows.Forms.Label();
            this.numMinLon = new System.Windows.Forms.NumericUpDown();
            this.lblMaxLon = new System.Windows.Forms.Label();
            this.numMaxLon = new System.Windows.Forms.NumericUpDown();
            this.lblLOD = new System.Windows.Forms.Label();
            this.cmbLOD = new System.Windows.Forms.ComboBox();
            this.lblUserVar0 = new System.Windows.Forms.Label();
            this.cmbUserVar0 = new System.Windows.Forms.ComboBox();
            this.lblUserVar1 = new System.Windows.Forms.Label();
            this.cmbUserVar1 = new System.Windows.Forms.ComboBox();
            this.chkExcludeWater = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblScript
            // 
            this.lblScript.Location = new System.Drawing.Point(12, 15);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new System.Drawing.Size(90, 13);
            this.lblScript.TabIndex = 0;
            this.lblScript.Text = "Script";
            this.lblScript.AutoSize = true;
            // 
            // txtScript
            // 
            this.txtScript.Location = new System.Drawing.Point(110, 12);
            this.txtScript.Name = "txtScript";
            this.txtScript.Size = new System.Drawing.Size(230, 20);
            this.txtScript.TabIndex = 1;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(346, 10);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(30, 23);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.Click += new System.EventHandler(this.CmdBrowseClick);
            // 
            // lblMinLat
            // 
            this.lblMinLat.Location = new System.Drawing.Point(12, 45);
            this.lblMinLat.Name = "lblMinLat";
            this.lblMinLat.Size = new System.Drawing.Size(90, 13);
            this.lblMinLat.TabIndex = 3;
            this.lblMinLat.Text = "Min latitude";
            this.lblMinLat.AutoSize = true;
            // 
            // numMinLat
            // 
            this.numMinLat.Location = new System.Drawing.Point(110, 43);
            this.numMinLat.Name = "numMinLat";
            this.numMinLat.Size = new System.Drawing.Size(100, 20);
            this.numMinLat.TabIndex = 4;
            this.numMinLat.DecimalPlaces = 4;
            this.numMinLat.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numMinLat.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // lblMaxLat
            // 
            this.lblMaxLat.Location = new System.Drawing.Point(220, 45);
            this.lblMaxLat.Name = "lblMaxLat";
            this.lblMaxLat.Size = new System.Drawing.Size(90, 13);
            this.lblMaxLat.TabIndex = 5;
            this.lblMaxLat.Text = "Max";
            this.lblMaxLat.AutoSize = true;
            // 
            // numMaxLat
            // 
            this.numMaxLat.Location = new System.Drawing.Point(276, 43);
            this.numMaxLat.Name = "numMaxLat";
            this.numMaxLat.Size = new System.Drawing.Size(100, 20);
            this.numMaxLat.TabIndex = 6;
            this.numMaxLat.DecimalPlaces = 4;
            this.numMaxLat.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numMaxLat.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // lblMinLon
            // 
            this.lblMinLon.Location = new System.Drawing.Point(12, 75);
            this.lblMinLon.Name = "lblMinLon";
            this.lblMinLon.Size = new System.Drawing.Size(90, 13);
            this.lblMinLon.TabIndex = 7;
            this.lblMinLon.Text = "Min longitude";
            this.lblMinLon.AutoSize = true;
            // 
            // numMinLon
            // 
            this.numMinLon.Location = new System.Drawing.Point(110, 73);
            this.numMinLon.Name = "numMinLon";
            this.numMinLon.Size = new System.Drawing.Size(100, 20);
            this.numMinLon.TabIndex = 8;
            this.numMinLon.DecimalPlaces = 4;
            this.numMinLon.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numMinLon.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // lblMaxLon
            // 
            this.lblMaxLon.Location = new System.Drawing.Point(220, 75);
            this.lblMaxLon.Name = "lblMaxLon";
            this.lblMaxLon.Size = new System.Drawing.Size(90, 13);
            this.lblMaxLon.TabIndex = 9;
            this.lblMaxLon.Text = "Max";
            this.lblMaxLon.AutoSize = true;
            // 
            // numMaxLon
            // 
            this.numMaxLon.Location = new System.Drawing.Point(276, 73);
            this.numMaxLon.Name = "numMaxLon";
            this.numMaxLon.Size = new System.Drawing.Size(100, 20);
            this.numMaxLon.TabIndex = 10;
            this.numMaxLon.DecimalPlaces = 4;
            this.numMaxLon.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numMaxLon.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // lblLOD
            // 
            this.lblLOD.Location = new System.Drawing.Point(12, 105);
            this.lblLOD.Name = "lblLOD";
            this.lblLOD.Size = new System.Drawing.Size(90, 13);
            this.lblLOD.TabIndex = 11;
            this.lblLOD.Text = "LOD";
            this.lblLOD.AutoSize = true;
            // 
            // cmbLOD
            // 
            this.cmbLOD.Location = new System.Drawing.Point(110, 102);
            this.cmbLOD.Name = "cmbLOD";
            this.cmbLOD.Size = new System.Drawing.Size(100, 21);
            this.cmbLOD.TabIndex = 12;
            this.cmbLOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblUserVar0
            // 
            this.lblUserVar0.Location = new System.Drawing.Point(12, 135);
            this.lblUserVar0.Name = "lblUserVar0";
            this.lblUserVar0.Size = new System.Drawing.Size(90, 13);
            this.lblUserVar0.TabIndex = 13;
            this.lblUserVar0.Text = "User variable 0";
            this.lblUserVar0.AutoSize = true;
            // 
            // cmbUserVar0
            // 
            this.cmbUserVar0.Location = new System.Drawing.Point(110, 132);
            this.cmbUserVar0.Name = "cmbUserVar0";
            this.cmbUserVar0.Size = new System.Drawing.Size(160, 21);
            this.cmbUserVar0.TabIndex = 14;
            this.cmbUserVar0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblUserVar1
            // 
            this.lblUserVar1.Location = new System.Drawing.Point(12, 165);
            this.lblUserVar1.Name = "lblUserVar1";
            this.lblUserVar1.Size = new System.Drawing.Size(90, 13);
            this.lblUserVar1.TabIndex = 15;
            this.lblUserVar1.Text = "User variable 1";
            this.lblUserVar1.AutoSize = true;
            // 
            // cmbUserVar1
            // 
            this.cmbUserVar1.Location = new System.Drawing.Point(110, 162);
            this.cmbUserVar1.Name = "cmbUserVar1";
            this.cmbUserVar1.Size = new System.Drawing.Size(160, 21);
            this.cmbUserVar1.TabIndex = 16;
            this.cmbUserVar1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkExcludeWater
            // 
            this.chkExcludeWater.Location = new System.Drawing.Point(110, 192);
            this.chkExcludeWater.Name = "chkExcludeWater";
            this.chkExcludeWater.Size = new System.Drawing.Size(200, 20);
            this.chkExcludeWater.TabIndex = 17;
            this.chkExcludeWater.Text = "Exclude water tiles";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(220, 225);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 18;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(301, 225);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 19;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // AddJobForm
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(390, 260);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddJobForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add job";
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.lblMinLat);
            this.Controls.Add(this.numMinLat);
            this.Controls.Add(this.lblMaxLat);
            this.Controls.Add(this.numMaxLat);
            this.Controls.Add(this.lblMinLon);
            this.Controls.Add(this.numMinLon);
            this.Controls.Add(this.lblMaxLon);
            this.Controls.Add(this.numMaxLon);
            this.Controls.Add(this.lblLOD);
            this.Controls.Add(this.cmbLOD);
            this.Controls.Add(this.lblUserVar0);
            this.Controls.Add(this.cmbUserVar0);
            this.Controls.Add(this.lblUserVar1);
            this.Controls.Add(this.cmbUserVar1);
            this.Controls.Add(this.chkExcludeWater);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblScript;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.Label lblMinLat;
        private System.Windows.Forms.NumericUpDown numMinLat;
        private System.Windows.Forms.Label lblMaxLat;
        private System.Windows.Forms.NumericUpDown numMaxLat;
        private System.Windows.Forms.Label lblMinLon;
        private System.Windows.Forms.NumericUpDown numMinLon;
        private System.Windows.Forms.Label lblMaxLon;
        private System.Windows.Forms.NumericUpDown numMaxLon;
        private System.Windows.Forms.Label lblLOD;
        private System.Windows.Forms.ComboBox cmbLOD;
        private System.Windows.Forms.Label lblUserVar0;
        private System.Windows.Forms.ComboBox cmbUserVar0;
        private System.Windows.Forms.Label lblUserVar1;
        private System.Windows.Forms.ComboBox cmbUserVar1;
        private System.Windows.Forms.CheckBox chkExcludeWater;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
