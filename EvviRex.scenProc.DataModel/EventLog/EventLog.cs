/*
 * Shows log events in a list inside a Windows Forms control. The constructor builds a four-column
 * detail view and registers the control with the shared EventDistributor, which from then on hands
 * it the log events of registered transmitters through OnEventLogMessage. ClearEventLog and
 * WriteEventLogToFile work on the rows already in the list. Disposing the control unregisters it,
 * so the distributor stops calling a control that is gone.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvviRex.Interfaces;

namespace EvviRex.EventLog
{
    /// <summary>
    /// Lists the log events that EventDistributor hands it, newest last, errors in red and warnings in orange.
    /// Events raised on other threads are added on the control's own thread.
    /// </summary>
    public class EventLog : UserControl, ReceiveEventLogMessage
    {
        private readonly ListView lstEvents = new ListView();

        public EventLog()
        {
            lstEvents.Dock = DockStyle.Fill;
            lstEvents.View = View.Details;
            lstEvents.FullRowSelect = true;
            lstEvents.Columns.Add("Time", 130);
            lstEvents.Columns.Add("Level", 70);
            lstEvents.Columns.Add("Source", 90);
            lstEvents.Columns.Add("Message", 600);
            Controls.Add(lstEvents);

            EventDistributor.Instance.RegisterComponent(this);
        }

        public void OnEventLogMessage(string message, string sender, DateTime time, EventLogLevel level)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the control's thread has run this same
                // method again, where InvokeRequired is false, so rows are only added on the
                // control's thread.
                Invoke(new Action(() => OnEventLogMessage(message, sender, time, level)));
                return;
            }

            ListViewItem item = new ListViewItem(new[] { time.ToString("yyyy-MM-dd HH:mm:ss"), level.ToString(), sender, message });
            item.ForeColor = level == EventLogLevel.Error ? Color.Red : level == EventLogLevel.Warning ? Color.DarkOrange : SystemColors.WindowText;
            lstEvents.Items.Add(item);
            // Scrolls the list so that the newest row stays in view.
            item.EnsureVisible();
        }

        public void ClearEventLog()
        {
            lstEvents.Items.Clear();
        }

        /// <summary>
        /// Writes one tab-separated line per event: time, level, source, message.
        /// </summary>
        public void WriteEventLogToFile(string file)
        {
            using (StreamWriter writer = new StreamWriter(file))
            {
                foreach (ListViewItem item in lstEvents.Items)
                {
                    // The sub-items follow the column order set in the constructor; a tab or line
                    // break inside a message is written as it stands.
                    writer.WriteLine(string.Join("\t", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                EventDistributor.Instance.UnRegisterComponent(this);
            }
            base.Dispose(disposing);
        }
    }
}
