/*
 * Dialog that loads the default settings into its controls when it is built. When OK is clicked,
 * it writes every control back and saves. Only CmdOKClick writes the settings, so closing with
 * Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Edits the ports and the e-mail notification settings; a port change takes effect at the
    /// next start.
    /// </summary>
    public partial class OptionsForm : Form
    {
        public OptionsForm()
        {
            InitializeComponent();
            scenProcBatchRunnerSettings s = scenProcBatchRunnerSettings.Default;
            // Setting Value outside the designer bounds throws: ports must be 1 to 65535 and the
            // interval 1 to 1440.
            numPublishPort.Value = s.PublishPort;
            numSubscribePort.Value = s.SubscribePort;
            chkEmailNotifications.Checked = s.EmailNotifications;
            txtEmailAddress.Text = s.EmailAddress;
            txtSMTPServer.Text = s.SMTPServer;
            txtSMTPUser.Text = s.SMTPUser;
            txtSMTPPassword.Text = s.SMTPPassword;
            numNotificationInterval.Value = s.NotificationInterval;
        }

        void CmdOKClick(object sender, EventArgs e)
        {
            scenProcBatchRunnerSettings s = scenProcBatchRunnerSettings.Default;
            s.PublishPort = Convert.ToInt32(numPublishPort.Value);
            s.SubscribePort = Convert.ToInt32(numSubscribePort.Value);
            s.EmailNotifications = chkEmailNotifications.Checked;
            s.EmailAddress = txtEmailAddress.Text;
            s.SMTPServer = txtSMTPServer.Text;
            s.SMTPUser = txtSMTPUser.Text;
            s.SMTPPassword = txtSMTPPassword.Text;
            s.NotificationInterval = Convert.ToInt32(numNotificationInterval.Value);
            // Save runs once, after every field has been set, so all the values are stored
            // together.
            s.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
