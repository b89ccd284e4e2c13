namespace EvviRex.scenProcBatchRunner
{
    partial class OptionsForm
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
            this.lblPublishPort = new System.Windows.Forms.Label();
            this.numPublishPort = new System.Windows.Forms.NumericUpDown();
            this.lblSubscribePort = new System.Windows.Forms.Label();
            this.numSubscribePort = new System.Windows.Forms.NumericUpDown();
            this.chkEmailNotifications = new System.Windows.Forms.CheckBox();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblSMTPServer = new System.Windows.Forms.Label();
            this.txtSMTPServer = new System.Windows.Forms.TextBox();
            this.lblSMTPUser = new System.Windows.Forms.Label();
            this.txtSMTPUser = new System.Windows.Forms.TextBox();
            this.lblSMTPPassword = new System.Windows.Forms.Label();
            this.txtSMTPPassword = new System.Windows.Forms.TextBox();
            this.lblNotificationInterval = new System.Windows.Forms.Label();
            this.numNotificationInterval = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPublishPort
            // 
            this.lblPublishPort.Location = new System.Drawing.Point(12, 15);
            this.lblPublishPort.Name = "lblPublishPort";
            this.lblPublishPort.Size = new System.Drawing.Size(90, 13);
            this.lblPublishPort.TabIndex = 0;
            this.lblPublishPort.Text = "Publish port";
            this.lblPublishPort.AutoSize = true;
            // 
            // numPublishPort
            // 
            this.numPublishPort.Location = new System.Drawing.Point(150, 13);
            this.numPublishPort.Name = "numPublishPort";
            this.numPublishPort.Size = new System.Drawing.Size(100, 20);
            this.numPublishPort.TabIndex = 1;
            this.numPublishPort.DecimalPlaces = 0;
            this.numPublishPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPublishPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // lblSubscribePort
            // 
            this.lblSubscribePort.Location = new System.Drawing.Point(12, 45);
            this.lblSubscribePort.Name = "lblSubscribePort";
            this.lblSubscribePort.Size = new System.Drawing.Size(90, 13);
            this.lblSubscribePort.TabIndex = 2;
            this.lblSubscribePort.Text = "Subscribe port";
            this.lblSubscribePort.AutoSize = true;
            // 
            // numSubscribePort
            // 
            this.numSubscribePort.Location = new System.Drawing.Point(150, 43);
            this.numSubscribePort.Name = "numSubscribePort";
            this.numSubscribePort.Size = new System.Drawing.Size(100, 20);
            this.numSubscribePort.TabIndex = 3;
            this.numSubscribePort.DecimalPlaces = 0;
            this.numSubscribePort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSubscribePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // chkEmailNotifications
            // 
            this.chkEmailNotifications.Location = new System.Drawing.Point(15, 75);
            this.chkEmailNotifications.Name = "chkEmailNotifications";
            this.chkEmailNotifications.Size = new System.Drawing.Size(250, 20);
            this.chkEmailNotifications.TabIndex = 4;
            this.chkEmailNotifications.Text = "Send e-mail notifications";
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.Location = new System.Drawing.Point(12, 105);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(90, 13);
            this.lblEmailAddress.TabIndex = 5;
            this.lblEmailAddress.Text = "E-mail address";
            this.lblEmailAddress.AutoSize = true;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Location = new System.Drawing.Point(150, 102);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(200, 20);
            this.txtEmailAddress.TabIndex = 6;
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.Location = new System.Drawing.Point(12, 135);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(90, 13);
            this.lblSMTPServer.TabIndex = 7;
            this.lblSMTPServer.Text = "SMTP server";
            this.lblSMTPServer.AutoSize = true;
            // 
            // txtSMTPServer
            // 
            this.txtSMTPServer.Location = new System.Drawing.Point(150, 132);
            this.txtSMTPServer.Name = "txtSMTPServer";
            this.txtSMTPServer.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPServer.TabIndex = 8;
            // 
            // lblSMTPUser
            // 
            this.lblSMTPUser.Location = new System.Drawing.Point(12, 165);
            this.lblSMTPUser.Name = "lblSMTPUser";
            this.lblSMTPUser.Size = new System.Drawing.Size(90, 13);
            this.lblSMTPUser.TabIndex = 9;
            this.lblSMTPUser.Text = "SMTP user";
            this.lblSMTPUser.AutoSize = true;
            // 
            // txtSMTPUser
            // 
            this.txtSMTPUser.Location = new System.Drawing.Point(150, 162);
            this.txtSMTPUser.Name = "txtSMTPUser";
            this.txtSMTPUser.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPUser.TabIndex = 10;
            // 
            // lblSMTPPassword
            // 
            this.lblSMTPPassword.Location = new System.Drawing.Point(12, 195);
            this.lblSMTPPassword.Name = "lblSMTPPassword";
            this.lblSMTPPassword.Size = new System.Drawing.Size(90, 13);
            this.lblSMTPPassword.TabIndex = 11;
            this.lblSMTPPassword.Text = "SMTP password";
            this.lblSMTPPassword.AutoSize = true;
            // 
            // txtSMTPPassword
            // 
            this.txtSMTPPassword.Location = new System.Drawing.Point(150, 192);
            this.txtSMTPPassword.Name = "txtSMTPPassword";
            this.txtSMTPPassword.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPPassword.TabIndex = 12;
            this.txtSMTPPassword.UseSystemPasswordChar = true;
            // 
            // lblNotificationInterval
            // 
            this.lblNotificationInterval.Location = new System.Drawing.Point(12, 225);
            this.lblNotificationInterval.Name = "lblNotificationInterval";
            this.lblNotificationInterval.Size = new System.Drawing.Size(90, 13);
            this.lblNotificationInterval.TabIndex = 13;
            this.lblNotificationInterval.Text = "Interval (minutes)";
            this.lblNotificationInterval.AutoSize = true;
            // 
            // numNotificationInterval
            // 
            this.numNotificationInterval.Location = new System.Drawing.Point(150, 223);
            this.numNotificationInterval.Name = "numNotificationInterval";
            this.numNotificationInterval.Size = new System.Drawing.Size(100, 20);
            this.numNotificationInterval.TabIndex = 14;
            this.numNotificationInterval.DecimalPlaces = 0;
            this.numNotificationInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNotificationInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(194, 260);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 15;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(275, 260);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 16;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(364, 295);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Controls.Add(this.lblPublishPort);
            this.Controls.Add(this.numPublishPort);
            this.Controls.Add(this.lblSubscribePort);
            this.Controls.Add(this.numSubscribePort);
            this.Controls.Add(this.chkEmailNotifications);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.txtEmailAddress);
            this.Controls.Add(this.lblSMTPServer);
            this.Controls.Add(this.txtSMTPServer);
            this.Controls.Add(this.lblSMTPUser);
            this.Controls.Add(this.txtSMTPUser);
            this.Controls.Add(this.lblSMTPPassword);
            this.Controls.Add(this.txtSMTPPassword);
            this.Controls.Add(this.lblNotificationInterval);
            this.Controls.Add(this.numNotificationInterval);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPublishPort;
        private System.Windows.Forms.NumericUpDown numPublishPort;
        private System.Windows.Forms.Label lblSubscribePort;
        private System.Windows.Forms.NumericUpDown numSubscribePort;
        private System.Windows.Forms.CheckBox chkEmailNotifications;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblSMTPServer;
        private System.Windows.Forms.TextBox txtSMTPServer;
        private System.Windows.Forms.Label lblSMTPUser;
        private System.Windows.Forms.TextBox txtSMTPUser;
        private System.Windows.Forms.Label lblSMTPPassword;
        private System.Windows.Forms.TextBox txtSMTPPassword;
        private System.Windows.Forms.Label lblNotificationInterval;
        private System.Windows.Forms.NumericUpDown numNotificationInterval;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
