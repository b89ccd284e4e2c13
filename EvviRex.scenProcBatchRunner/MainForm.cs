/*
 * Runs the batch runner's main window. The constructor starts the message broker and a
 * publish/subscribe endpoint, hands that endpoint to a BatchRunner, and announces the runner's
 * start. From then on the 250 ms timUpdate timer drives the display. Each tick drains the runner's
 * queued GUI events into the job list boxes, rebuilds the worker list, refreshes the status labels
 * and raises ReportStatus. Toolbar handlers pass user commands to the BatchRunner. Queues are
 * saved and loaded as a DataContract-serialized List<Job>, and a second timer sends optional
 * progress e-mails at an interval given in minutes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using EvviRex.scenProc.Messages;
using EvviRex.Utils;

namespace EvviRex.scenProcBatchRunner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The arguments are the worker count, whether all workers are idle, whether the job queue
        /// is empty, and whether any job has failed; ReportRunnerStatus raises this on every update
        /// tick.
        /// </summary>
        public delegate void ReportedStatus(int numWorkers, bool workersIdle, bool queueEmpty, bool errorsEncountered);
        public event ReportedStatus ReportStatus;

        /// <summary>
        /// Shared with the BatchRunner, and also used here to publish the runner's start and exit.
        /// </summary>
        readonly MessagePubSub pubSub;
        readonly BatchRunner batchRunner;
        
        /// <summary>
        /// Records whether the previous notification tick found every worker idle, so a long idle
        /// stretch produces a single e-mail rather than one per tick.
        /// </summary>
        bool idleEmailHasBeenSent;

        /// <summary>
        /// Sampled on every update tick to fill the CPU label.
        /// </summary>
        readonly PerformanceCounter cpuCounter;
        /// <summary>
        /// Holds the most recently opened feeder, or null until the first click; when set, its map
        /// capture is attached to notification e-mails.
        /// </summary>
        WorkflowFeederForm workflowFeeder;
        
        public MainForm()
        {
            InitializeComponent();

            //Start communication broker
            MessageBroker messageBroker = 
                new MessageBroker(scenProcBatchRunnerSettings.Default.PublishPort, 
                                  scenProcBatchRunnerSettings.Default.SubscribePort);
            messageBroker.Dummy();

            // Publishes on PublishPort and listens on SubscribePort, the same two ports that
            // CmdAddWorkerClick passes to each worker process.
            pubSub = new MessagePubSub(">tcp://" + IpAddress.GetLocalIPAddress(), scenProcBatchRunnerSettings.Default.PublishPort, false);
            pubSub.Subscribe(scenProcBatchRunnerSettings.Default.SubscribePort,"", "");

            //Start Batch Runner
            batchRunner = new BatchRunner(pubSub);

            //CPU counter
            cpuCounter = new PerformanceCounter
            {
                CategoryName = "Processor",
                CounterName = "% Processor Time",
                InstanceName = "_Total"
            };

            // Must run after batchRunner exists, because it reads batchRunner.Workers; with
            // nothing selected yet, the remove and cancel buttons start disabled.
            UpdateEnabled();
            // Paired with PublishRunnerExited, which MainFormFormClosing calls.
            PublishRunnerStarted();
        }

        /// <summary>
        /// Replaces the whole done list with the runner's JobsDone, unlike the add and clear
        /// handlers below, which apply one change at a time.
        /// </summary>
        void JobsDoneRefresh()
        {
            lstJobDone.Items.Clear();
            lstJobDone.Items.AddRange(batchRunner.JobsDone.ToArray());
        }

        void JobQueueRefreshEvent()
        {
            lstJobQueue.Items.Clear();
            lstJobQueue.Items.AddRange(batchRunner.JobsQueue.ToArray());
        }

        void JobQueueAddItemEvent(Job job)
        {
            lstJobQueue.Items.Add(job);
        }

        void JobsDoneAddedEvent(Job job)
        {
            lstJobDone.Items.Add(job);
        }

        void JobsDoneClearedEvent()
        {
            lstJobDone.Items.Clear();
        }
      
        /// <summary>
        /// ListBox removal finds the item by equality, so the Job given must be the same object
        /// that was added.
        /// </summary>
        void JobQueueRemoveItemEvent(Job job)
        {
            lstJobQueue.Items.Remove(job);
        }

        void JobQueueClearedEvent()
        {
            lstJobQueue.Items.Clear();
        }
        
        void CmdClearQueueClick(object sender, EventArgs e)
        {
            batchRunner.ClearJobsQueue();
        }

        /// <summary>
        /// Starts scenProcWorker.exe from this program's folder with both ports as arguments; with
        /// ports 5000 and 5001 the command line is "5000 5001". Nothing is added to any list here,
        /// because the worker list is rebuilt from batchRunner.Workers on every tick.
        /// </summary>
        void CmdAddWorkerClick(object sender, EventArgs e)
        {
            Process p = new Process
            {
                StartInfo =
                {
                    WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath),
                    FileName = "scenProcWorker.exe",
                    Arguments =
                        String.Format("{0} {1}", scenProcBatchRunnerSettings.Default.PublishPort,
                                      scenProcBatchRunnerSettings.Default.SubscribePort)
                }
            };
            p.Start();
            // Blocks the UI thread for 250 ms, then Activate pulls focus back to this form from
            // the newly started process.
            Thread.Sleep(250);
            Activate();
        }

        /// <summary>
        /// Keeps the selection by position, not by worker. If index 2 was selected and only two
        /// workers remain, 2 &lt; 2 fails and nothing stays selected.
        /// </summary>
        private void UpdateWorkerList()
        {
            int index = lstWorker.SelectedIndex;

            lstWorker.Items.Clear();
            lstWorker.Items.AddRange(batchRunner.Workers.ToArray());

            if (index < lstWorker.Items.Count)
            {
                lstWorker.SelectedIndex = index;
            }

            UpdateEnabled();
        }

        /// <summary>
        /// The runner's state wins: every tick copies batchRunner.ProcessQueue back into the
        /// button's Checked state.
        /// </summary>
        void CmdProcessQueueClick(object sender, EventArgs e)
        {
            cmdProcessQueue.Checked = !cmdProcessQueue.Checked;
            batchRunner.ToggleProcessing(cmdProcessQueue.Checked);
        }
        
        /// <summary>
        /// Order matters: notification settings first, then the button sync and idle check, then
        /// queued list events before redrawing, so the status counts match the lists shown, and the
        /// status report last.
        /// </summary>
        void TimUpdateTick(object sender, EventArgs e)
        {
            UpdateEmailNotificationSettings();
            cmdProcessQueue.Checked = batchRunner.ProcessQueue;
            batchRunner.CheckIdleWorkers();

            ProcessGuiEvents();
            UpdateWorkerList();
            UpdateStatusText();
            ReportRunnerStatus();
        }

        void ProcessGuiEvents()
        {
            // The Count test runs without the lock; each Dequeue runs under a lock on the queue
            // itself. Events are applied in queued order, and event types with no case are
            // dropped.
            while (batchRunner.GuiEvents.Count > 0)
            {
                lock (batchRunner.GuiEvents)
                {
                    BatchRunnerGuiEvent ev = batchRunner.GuiEvents.Dequeue();
                    switch (ev.EventType)
                    {
                        case BatchRunnerGuiEventType.JobQueueCleared:
                            JobQueueClearedEvent();
                            break;
                        case BatchRunnerGuiEventType.JobQueueRefresh:
                            JobQueueRefreshEvent();
                            break;
                        case BatchRunnerGuiEventType.JobQueueRemoveItem:
                            JobQueueRemoveItemEvent(ev.Job);
                            break;
                        case BatchRunnerGuiEventType.JobQueueAddItem:
                            JobQueueAddItemEvent(ev.Job);
                            break;
                        case BatchRunnerGuiEventType.JobsDoneCleared:
                            JobsDoneClearedEvent();
                            break;
                        case BatchRunnerGuiEventType.JobsDoneRefresh:
                            JobsDoneRefresh();
                            break;
                        case BatchRunnerGuiEventType.JobsDoneAddItem:
                            JobsDoneAddedEvent(ev.Job);
                            break;
                    }
                }
            }
        }

        void ReportRunnerStatus()
        {
            // Subscribers are feeder windows added in CmdWorkflowFeederClick; with none, nothing
            // is raised.
            if (ReportStatus != null)
            {
                ReportStatus(batchRunner.Workers.Count,
                               batchRunner.AllWorkersIdle,
                               batchRunner.JobsQueue.Count == 0,
                               batchRunner.JobsFailed != 0
                               );
            }
        }

        void UpdateStatusText()
        {
            txtWorkers.Text = String.Format("Workers: {0}", batchRunner.Workers.Count);
            txtQueue.Text = String.Format("Queue: {0}", batchRunner.JobsQueue.Count);
            txtDone.Text = String.Format("Done: {0}", batchRunner.JobsDone.Count);
            txtFailed.Text = String.Format("Failed: {0}", batchRunner.JobsFailed);
            txtRequeued.Text = String.Format("Requeued: {0}", batchRunner.JobsRequeued);
            // The first NextValue on a processor-time counter returns 0, so the first tick shows
            // 0%; Convert.ToInt32 rounds, so 37.6 shows as 38.
            txtCPU.Text = String.Format("CPU: {0}%", Convert.ToInt32(cpuCounter.NextValue()));
            txtMem.Text = String.Format("MEM: {0}%", PerformanceInfo.GetMemoryUsagePercentage());
            txtExpectedDone.Text = "Expected done: " + batchRunner.ExpectedDone;
        }

        void LstJobDoneDoubleClick(object sender, EventArgs e)
        {
            if (lstJobDone.SelectedItem != null)
            {
                // Opens a non-modal viewer on the selected job's Log.
                LogViewerForm form = new LogViewerForm((lstJobDone.SelectedItem as Job).Log);
                form.Show();
            }
        }

        void CmdAddJobClick(object sender, EventArgs e)
        {
            AddJobForm addJobForm = new AddJobForm();
            // Jobs are added only when the dialog closes with OK.
            if (addJobForm.ShowDialog() == DialogResult.OK)
            {
                batchRunner.AddJobs(addJobForm.Jobs);
            }
        }

        void CmdProcessRandomOrderClick(object sender, EventArgs e)
        {
            cmdProcessRandomOrder.Checked = !cmdProcessRandomOrder.Checked;
            batchRunner.ProcessRandomOrder = cmdProcessRandomOrder.Checked;
        }

        void CmdRemoveWorkerClick(object sender, EventArgs e)
        {
            if (lstWorker.SelectedIndex != -1)
            {
                // The index matches a position in batchRunner.Workers, because the list box is
                // rebuilt from that list on every tick.
                batchRunner.CommandExitWorker(lstWorker.SelectedIndex);
            }
        }
        
        void CmdRemoveAllClick(object sender, EventArgs e)
        {
            batchRunner.ClearJobsDone();
        }

        void CmdRemoveSucceededClick(object sender, EventArgs e)
        {
            batchRunner.RemoveSucceededJobs();
        }

        void CmdRequeueFailedJobsClick(object sender, EventArgs e)
        {
            batchRunner.RequeueFailedJobs();
        }

        void CmdOptionsClick(object sender, EventArgs e)
        {
            OptionsForm optionsForm = new OptionsForm();
            optionsForm.ShowDialog();
        }

        void CmdSaveQueueClick(object sender, EventArgs e)
        {
            // Suggests the last queue file only if it still exists. LastQueueFile reaches disk
            // only when MainFormFormClosing saves the settings.
            SaveFileDialog dialog = new SaveFileDialog {Filter = "scenProc Batch Runner Queue|*.sbq"};
            if (File.Exists(scenProcBatchRunnerSettings.Default.LastQueueFile))
            {
                dialog.FileName = scenProcBatchRunnerSettings.Default.LastQueueFile;
                dialog.InitialDirectory = Path.GetDirectoryName(scenProcBatchRunnerSettings.Default.LastQueueFile);
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                using (FileStream s = new FileStream(dialog.FileName, FileMode.Create))
                {
                    DataContractSerializer d = new DataContractSerializer(typeof(List<Job>));
                    // Writes a snapshot of the queue as it stands at the moment of saving.
                    d.WriteObject(s, batchRunner.JobsQueue.ToList());
                }
                scenProcBatchRunnerSettings.Default.LastQueueFile = dialog.FileName;
            }
        }

        void CmdLoadQueueClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {Filter = "scenProc Batch Runner Queue|*.sbq"};
            if (File.Exists(scenProcBatchRunnerSettings.Default.LastQueueFile))
            {
                dialog.FileName = scenProcBatchRunnerSettings.Default.LastQueueFile;
                dialog.InitialDirectory = Path.GetDirectoryName(scenProcBatchRunnerSettings.Default.LastQueueFile);
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                List<Job> jobs;
                using (FileStream s = new FileStream(dialog.FileName, FileMode.Open))
                {
                    DataContractSerializer d = new DataContractSerializer(typeof(List<Job>));
                    jobs = (List<Job>)d.ReadObject(s);
                }
                foreach (Job job in jobs)
                {
                    // Loaded jobs start with empty logs and are appended to the current queue, not
                    // swapped in for it.
                    job.Log = new List<string>();
                }
                batchRunner.AddJobs(jobs);
                scenProcBatchRunnerSettings.Default.LastQueueFile = dialog.FileName;
            }
        }

        void CmdSaveLogsClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog {Description = "Select log file folder"};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Each done job writes its own log file into the chosen folder.
                foreach (Job job in batchRunner.JobsDone)
                {
                    job.SaveLogFile(dialog.SelectedPath);
                }
            }
        }
        
        //E-mail notifications
        bool CheckSendEmail()
        {
            // Returns true while any worker is busy, and true only on the first tick of an idle
            // stretch. Trace: busy gives true, flag false; idle gives true, flag true; idle again
            // gives false; busy again gives true.
            bool r = (!batchRunner.AllWorkersIdle || !idleEmailHasBeenSent);
            idleEmailHasBeenSent = batchRunner.AllWorkersIdle;
            return r;
        }

        string ConstructEmailContent()
        {
            StringWriter w = new StringWriter();
            w.WriteLine(String.Format("Number of workers: {0}", batchRunner.Workers.Count));
            w.WriteLine(String.Format("Jobs in queue: {0}", batchRunner.JobsQueue.Count));
            w.WriteLine(String.Format("Jobs done: {0}", batchRunner.JobsDone.Count));
            w.WriteLine(String.Format("Jobs failed: {0}", batchRunner.JobsFailed));
            w.WriteLine(String.Format("Jobs requeued: {0}", batchRunner.JobsRequeued));
            w.WriteLine("Estimate end time: " + batchRunner.ExpectedDone);
            w.WriteLine();
            foreach (Worker worker in batchRunner.Workers)
            {
                w.WriteLine(worker);
            }
            return w.ToString();
        }

        MailMessage ConstructEmailMessage()
        {
            MailMessage message = new MailMessage(
                "batchrunner@notifier.example",
                scenProcBatchRunnerSettings.Default.EmailAddress);
            message.Subject = "scenProc Batch Runner Progress Notification " + DateTime.Now.ToShortTimeString();
            message.Body = ConstructEmailContent();

            if (workflowFeeder != null)
            {
                // Added only after a feeder has been opened; the map capture supplies the stream
                // for the JPEG attachment.
                Attachment a = new Attachment(workflowFeeder.GetMapCapture(), "tile_status.jpg", "image/jpeg");
                a.ContentDisposition.FileName = "tile_status.jpg";
                message.Attachments.Add(a);
            }

            return message;
        }

        void SendEmail(MailMessage msg)
        {
            // SSL is always on, and the server, user and password all come from the settings.
            using (SmtpClient smtpClient = new SmtpClient(scenProcBatchRunnerSettings.Default.SMTPServer)
            {
                EnableSsl = true,
                Credentials = new NetworkCredential(scenProcBatchRunnerSettings.Default.SMTPUser, scenProcBatchRunnerSettings.Default.SMTPPassword),
                DeliveryMethod = SmtpDeliveryMethod.Network
            })
            {
                smtpClient.Send(msg);
            }
        }

        void UpdateEmailNotificationSettings()
        {
            // Runs on every update tick, so changes made in the options take effect within 250 ms.
            // NotificationInterval is in minutes: 5 gives 300000 ms. Timer.Interval must be
            // positive, so 0 is refused.
            timNotification.Enabled = scenProcBatchRunnerSettings.Default.EmailNotifications;
            timNotification.Interval = 60000 * scenProcBatchRunnerSettings.Default.NotificationInterval;
        }

        void TimNotificationTick(object sender, EventArgs e)
        {
            if (CheckSendEmail())
            {
                // Disposing the message also disposes the map attachment's stream.
                using (MailMessage msg = ConstructEmailMessage())
                {
                    try
                    {
                        SendEmail(msg);
                    }
                    catch (SmtpException ex)
                    {
                        // An unreachable server or a refused login must not end the runner; the next
                        // tick tries again.
                        Console.WriteLine("E-mail notification could not be sent: " + ex.Message);
                    }
                }
            }
        }

        void CmdCoffeeClick(object sender, EventArgs e)
        {
            CoffeeForm f = new CoffeeForm();
            f.Show();
        }
                
        void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            // Persists settings such as LastQueueFile before the window goes away.
            scenProcBatchRunnerSettings.Default.Save();
            PublishRunnerExited();
            // Holds the closing form for 500 ms so the exit message has time to be sent.
            Thread.Sleep(500);
        }

        void CmdWorkflowFeederClick(object sender, EventArgs e)
        {
            workflowFeeder = new WorkflowFeederForm();
            // Each click creates a new feeder and subscribes it to status reports and new jobs.
            // A feeder stops hearing the status reports once it is closed.
            ReportStatus += workflowFeeder.OnReportedStatus;
            workflowFeeder.FormClosed += (s, a) => ReportStatus -= ((WorkflowFeederForm)s).OnReportedStatus;
            workflowFeeder.NewJobsToProcess += batchRunner.OnNewJobs;
            workflowFeeder.Show();
        }

        void UpdateEnabled()
        {
            // The two commands that act on a selected worker need a selection; remove-all needs at
            // least one worker.
            cmdRemoveWorker.Enabled = lstWorker.SelectedIndices.Count > 0;
            cmdRemoveAllWorkers.Enabled = batchRunner.Workers.Count > 0;
            // The && stops the Workers lookup from running with index -1 when nothing is selected.
            cmdCancelJob.Enabled = lstWorker.SelectedIndices.Count > 0 && batchRunner.Workers[lstWorker.SelectedIndex].Status == WorkerStatus.Running;
        }

        void LstWorkerSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        private void PublishRunnerStarted()
        {
            pubSub.PublishMessage(new RunnerStarted("ALL"));
        }

        private void PublishRunnerExited()
        {
            pubSub.PublishMessage(new RunnerExited("ALL"));
        }

        private void cmdRemoveAllWorkers_Click(object sender, EventArgs e)
        {
            // Affects every worker, whatever is selected.
            batchRunner.CommandExitAllWorkers();
        }

        private void cmdCancelJob_Click(object sender, EventArgs e)
        {
            // Acts on the selected worker; UpdateEnabled enables this button only while that
            // worker's status is Running.
            batchRunner.CommandCancelJob(lstWorker.SelectedIndex);
        }
    }
}
