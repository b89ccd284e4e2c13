namespace EvviRex.scenProcBatchRunner
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.txtWorkers = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtQueue = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtDone = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtFailed = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtRequeued = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtExpectedDone = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtCPU = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtMem = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lstWorker = new System.Windows.Forms.ListBox();
            this.tlstWorker = new System.Windows.Forms.ToolStrip();
            this.cmdAddWorker = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveWorker = new System.Windows.Forms.ToolStripButton();
            this.cmdOptions = new System.Windows.Forms.ToolStripButton();
            this.cmdCoffee = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveAllWorkers = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdCancelJob = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lstJobQueue = new System.Windows.Forms.ListBox();
            this.tlstJobQueue = new System.Windows.Forms.ToolStrip();
            this.cmdProcessQueue = new System.Windows.Forms.ToolStripButton();
            this.cmdProcessRandomOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAddJob = new System.Windows.Forms.ToolStripButton();
            this.cmdClearQueue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveQueue = new System.Windows.Forms.ToolStripButton();
            this.cmdLoadQueue = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdWorkflowFeeder = new System.Windows.Forms.ToolStripButton();
            this.lstJobDone = new System.Windows.Forms.ListBox();
            this.tlstJobDone = new System.Windows.Forms.ToolStrip();
            this.cmdRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveSucceeded = new System.Windows.Forms.ToolStripButton();
            this.cmdRequeueFailedJobs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdSaveLogs = new System.Windows.Forms.ToolStripButton();
            this.timUpdate = new System.Windows.Forms.Timer(this.components);
            this.timNotification = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlstWorker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tlstJobQueue.SuspendLayout();
            this.tlstJobDone.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtWorkers,
            this.txtQueue,
            this.txtDone,
            this.txtFailed,
            this.txtRequeued,
            this.txtExpectedDone,
            this.toolStripStatusLabel1,
            this.txtCPU,
            this.txtMem});
            this.statusStrip.Location = new System.Drawing.Point(0, 508);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(752, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // txtWorkers
            // 
            this.txtWorkers.Name = "txtWorkers";
            this.txtWorkers.Size = new System.Drawing.Size(62, 17);
            this.txtWorkers.Text = "Workers: 0";
            // 
            // txtQueue
            // 
            this.txtQueue.Name = "txtQueue";
            this.txtQueue.Size = new System.Drawing.Size(54, 17);
            this.txtQueue.Text = "Queue: 0";
            // 
            // txtDone
            // 
            this.txtDone.Name = "txtDone";
            this.txtDone.Size = new System.Drawing.Size(47, 17);
            this.txtDone.Text = "Done: 0";
            // 
            // txtFailed
            // 
            this.txtFailed.Name = "txtFailed";
            this.txtFailed.Size = new System.Drawing.Size(50, 17);
            this.txtFailed.Text = "Failed: 0";
            // 
            // txtRequeued
            // 
            this.txtRequeued.Name = "txtRequeued";
            this.txtRequeued.Size = new System.Drawing.Size(72, 17);
            this.txtRequeued.Text = "Requeued: 0";
            // 
            // txtExpectedDone
            // 
            this.txtExpectedDone.Name = "txtExpectedDone";
            this.txtExpectedDone.Size = new System.Drawing.Size(142, 17);
            this.txtExpectedDone.Text = "Expected done: Unknown";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(225, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // txtCPU
            // 
            this.txtCPU.Name = "txtCPU";
            this.txtCPU.Size = new System.Drawing.Size(40, 17);
            this.txtCPU.Text = "CPU%";
            // 
            // txtMem
            // 
            this.txtMem.Name = "txtMem";
            this.txtMem.Size = new System.Drawing.Size(45, 17);
            this.txtMem.Text = "MEM%";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.lstWorker);
            this.splitContainer1.Panel1.Controls.Add(this.tlstWorker);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(752, 508);
            this.splitContainer1.SplitterDistance = 135;
            this.splitContainer1.TabIndex = 1;
            // 
            // lstWorker
            // 
            this.lstWorker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstWorker.FormattingEnabled = true;
            this.lstWorker.Location = new System.Drawing.Point(0, 25);
            this.lstWorker.Name = "lstWorker";
            this.lstWorker.Size = new System.Drawing.Size(752, 110);
            this.lstWorker.TabIndex = 1;
            this.lstWorker.SelectedIndexChanged += new System.EventHandler(this.LstWorkerSelectedIndexChanged);
            // 
            // tlstWorker
            // 
            this.tlstWorker.BackColor = System.Drawing.SystemColors.Control;
            this.tlstWorker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdAddWorker,
            this.cmdRemoveWorker,
            this.cmdOptions,
            this.cmdCoffee,
            this.cmdRemoveAllWorkers,
            this.toolStripSeparator6,
            this.cmdCancelJob});
            this.tlstWorker.Location = new System.Drawing.Point(0, 0);
            this.tlstWorker.Name = "tlstWorker";
            this.tlstWorker.Size = new System.Drawing.Size(752, 25);
            this.tlstWorker.TabIndex = 0;
            this.tlstWorker.Text = "toolStrip1";
            // 
            // cmdAddWorker
            // 
            this.cmdAddWorker.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddWorker.Image")));
            this.cmdAddWorker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAddWorker.Name = "cmdAddWorker";
            this.cmdAddWorker.Size = new System.Drawing.Size(88, 22);
            this.cmdAddWorker.Text = "Add worker";
            this.cmdAddWorker.Click += new System.EventHandler(this.CmdAddWorkerClick);
            // 
            // cmdRemoveWorker
            // 
            this.cmdRemoveWorker.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveWorker.Image")));
            this.cmdRemoveWorker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveWorker.Name = "cmdRemoveWorker";
            this.cmdRemoveWorker.Size = new System.Drawing.Size(109, 22);
            this.cmdRemoveWorker.Text = "Remove worker";
            this.cmdRemoveWorker.Click += new System.EventHandler(this.CmdRemoveWorkerClick);
            // 
            // cmdOptions
            // 
            this.cmdOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdOptions.Image")));
            this.cmdOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOptions.Name = "cmdOptions";
            this.cmdOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOptions.Size = new System.Drawing.Size(69, 22);
            this.cmdOptions.Text = "Options";
            this.cmdOptions.Click += new System.EventHandler(this.CmdOptionsClick);
            // 
            // cmdCoffee
            // 
            this.cmdCoffee.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdCoffee.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdCoffee.Image = ((System.Drawing.Image)(resources.GetObject("cmdCoffee.Image")));
            this.cmdCoffee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdCoffee.Name = "cmdCoffee";
            this.cmdCoffee.Size = new System.Drawing.Size(23, 22);
            this.cmdCoffee.Text = "Need a break?";
            this.cmdCoffee.Click += new System.EventHandler(this.CmdCoffeeClick);
            // 
            // cmdRemoveAllWorkers
            // 
            this.cmdRemoveAllWorkers.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveAllWorkers.Image")));
            this.cmdRemoveAllWorkers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveAllWorkers.Name = "cmdRemoveAllWorkers";
            this.cmdRemoveAllWorkers.Size = new System.Drawing.Size(129, 22);
            this.cmdRemoveAllWorkers.Text = "Remove all workers";
            this.cmdRemoveAllWorkers.Click += new System.EventHandler(this.cmdRemoveAllWorkers_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdCancelJob
            // 
            this.cmdCancelJob.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancelJob.Image")));
            this.cmdCancelJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdCancelJob.Name = "cmdCancelJob";
            this.cmdCancelJob.Size = new System.Drawing.Size(83, 22);
            this.cmdCancelJob.Text = "Cancel job";
            this.cmdCancelJob.Click += new System.EventHandler(this.cmdCancelJob_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.lstJobQueue);
            this.splitContainer2.Panel1.Controls.Add(this.tlstJobQueue);
            this.splitContainer2.Panel2.Controls.Add(this.lstJobDone);
            this.splitContainer2.Panel2.Controls.Add(this.tlstJobDone);
            this.splitContainer2.Size = new System.Drawing.Size(752, 369);
            this.splitContainer2.SplitterDistance = 186;
            this.splitContainer2.TabIndex = 0;
            // 
            // lstJobQueue
            // 
            this.lstJobQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstJobQueue.FormattingEnabled = true;
            this.lstJobQueue.Location = new System.Drawing.Point(0, 25);
            this.lstJobQueue.Name = "lstJobQueue";
            this.lstJobQueue.Size = new System.Drawing.Size(752, 161);
            this.lstJobQueue.TabIndex = 1;
            // 
            // tlstJobQueue
            // 
            this.tlstJobQueue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdProcessQueue,
            this.cmdProcessRandomOrder,
            this.toolStripSeparator1,
            this.cmdAddJob,
            this.cmdClearQueue,
            this.toolStripSeparator2,
            this.cmdSaveQueue,
            this.cmdLoadQueue,
            this.toolStripSeparator5,
            this.cmdWorkflowFeeder});
            this.tlstJobQueue.Location = new System.Drawing.Point(0, 0);
            this.tlstJobQueue.Name = "tlstJobQueue";
            this.tlstJobQueue.Size = new System.Drawing.Size(752, 25);
            this.tlstJobQueue.TabIndex = 0;
            this.tlstJobQueue.Text = "toolStrip2";
            // 
            // cmdProcessQueue
            // 
            this.cmdProcessQueue.Image = ((System.Drawing.Image)(resources.GetObject("cmdProcessQueue.Image")));
            this.cmdProcessQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdProcessQueue.Name = "cmdProcessQueue";
            this.cmdProcessQueue.Size = new System.Drawing.Size(103, 22);
            this.cmdProcessQueue.Text = "Process queue";
            this.cmdProcessQueue.Click += new System.EventHandler(this.CmdProcessQueueClick);
            // 
            // cmdProcessRandomOrder
            // 
            this.cmdProcessRandomOrder.Image = ((System.Drawing.Image)(resources.GetObject("cmdProcessRandomOrder.Image")));
            this.cmdProcessRandomOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdProcessRandomOrder.Name = "cmdProcessRandomOrder";
            this.cmdProcessRandomOrder.Size = new System.Drawing.Size(103, 22);
            this.cmdProcessRandomOrder.Text = "Random order";
            this.cmdProcessRandomOrder.Click += new System.EventHandler(this.CmdProcessRandomOrderClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdAddJob
            // 
            this.cmdAddJob.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddJob.Image")));
            this.cmdAddJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAddJob.Name = "cmdAddJob";
            this.cmdAddJob.Size = new System.Drawing.Size(69, 22);
            this.cmdAddJob.Text = "Add job";
            this.cmdAddJob.Click += new System.EventHandler(this.CmdAddJobClick);
            // 
            // cmdClearQueue
            // 
            this.cmdClearQueue.Image = ((System.Drawing.Image)(resources.GetObject("cmdClearQueue.Image")));
            this.cmdClearQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdClearQueue.Name = "cmdClearQueue";
            this.cmdClearQueue.Size = new System.Drawing.Size(90, 22);
            this.cmdClearQueue.Text = "Clear queue";
            this.cmdClearQueue.Click += new System.EventHandler(this.CmdClearQueueClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdSaveQueue
            // 
            this.cmdSaveQueue.Image = ((System.Drawing.Image)(resources.GetObject("cmdSaveQueue.Image")));
            this.cmdSaveQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSaveQueue.Name = "cmdSaveQueue";
            this.cmdSaveQueue.Size = new System.Drawing.Size(87, 22);
            this.cmdSaveQueue.Text = "Save queue";
            this.cmdSaveQueue.Click += new System.EventHandler(this.CmdSaveQueueClick);
            // 
            // cmdLoadQueue
            // 
            this.cmdLoadQueue.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoadQueue.Image")));
            this.cmdLoadQueue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdLoadQueue.Name = "cmdLoadQueue";
            this.cmdLoadQueue.Size = new System.Drawing.Size(89, 22);
            this.cmdLoadQueue.Text = "Load queue";
            this.cmdLoadQueue.Click += new System.EventHandler(this.CmdLoadQueueClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdWorkflowFeeder
            // 
            this.cmdWorkflowFeeder.Image = ((System.Drawing.Image)(resources.GetObject("cmdWorkflowFeeder.Image")));
            this.cmdWorkflowFeeder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdWorkflowFeeder.Name = "cmdWorkflowFeeder";
            this.cmdWorkflowFeeder.Size = new System.Drawing.Size(114, 22);
            this.cmdWorkflowFeeder.Text = "Workflow feeder";
            this.cmdWorkflowFeeder.Click += new System.EventHandler(this.CmdWorkflowFeederClick);
            // 
            // lstJobDone
            // 
            this.lstJobDone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstJobDone.FormattingEnabled = true;
            this.lstJobDone.Location = new System.Drawing.Point(0, 25);
            this.lstJobDone.Name = "lstJobDone";
            this.lstJobDone.Size = new System.Drawing.Size(752, 154);
            this.lstJobDone.TabIndex = 1;
            this.lstJobDone.DoubleClick += new System.EventHandler(this.LstJobDoneDoubleClick);
            // 
            // tlstJobDone
            // 
            this.tlstJobDone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdRemoveAll,
            this.cmdRemoveSucceeded,
            this.cmdRequeueFailedJobs,
            this.toolStripSeparator3,
            this.cmdSaveLogs});
            this.tlstJobDone.Location = new System.Drawing.Point(0, 0);
            this.tlstJobDone.Name = "tlstJobDone";
            this.tlstJobDone.Size = new System.Drawing.Size(752, 25);
            this.tlstJobDone.TabIndex = 0;
            this.tlstJobDone.Text = "toolStrip3";
            // 
            // cmdRemoveAll
            // 
            this.cmdRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveAll.Image")));
            this.cmdRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveAll.Name = "cmdRemoveAll";
            this.cmdRemoveAll.Size = new System.Drawing.Size(110, 22);
            this.cmdRemoveAll.Text = "Remove all jobs";
            this.cmdRemoveAll.Click += new System.EventHandler(this.CmdRemoveAllClick);
            // 
            // cmdRemoveSucceeded
            // 
            this.cmdRemoveSucceeded.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveSucceeded.Image")));
            this.cmdRemoveSucceeded.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveSucceeded.Name = "cmdRemoveSucceeded";
            this.cmdRemoveSucceeded.Size = new System.Drawing.Size(154, 22);
            this.cmdRemoveSucceeded.Text = "Remove succeeded jobs";
            this.cmdRemoveSucceeded.Click += new System.EventHandler(this.CmdRemoveSucceededClick);
            // 
            // cmdRequeueFailedJobs
            // 
            this.cmdRequeueFailedJobs.Image = ((System.Drawing.Image)(resources.GetObject("cmdRequeueFailedJobs.Image")));
            this.cmdRequeueFailedJobs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRequeueFailedJobs.Name = "cmdRequeueFailedJobs";
            this.cmdRequeueFailedJobs.Size = new System.Drawing.Size(130, 22);
            this.cmdRequeueFailedJobs.Text = "Requeue failed jobs";
            this.cmdRequeueFailedJobs.Click += new System.EventHandler(this.CmdRequeueFailedJobsClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // cmdSaveLogs
            // 
            this.cmdSaveLogs.Image = ((System.Drawing.Image)(resources.GetObject("cmdSaveLogs.Image")));
            this.cmdSaveLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSaveLogs.Name = "cmdSaveLogs";
            this.cmdSaveLogs.Size = new System.Drawing.Size(76, 22);
            this.cmdSaveLogs.Text = "Save logs";
            this.cmdSaveLogs.Click += new System.EventHandler(this.CmdSaveLogsClick);
            // 
            // timUpdate
            // 
            this.timUpdate.Enabled = true;
            this.timUpdate.Interval = 250;
            this.timUpdate.Tick += new System.EventHandler(this.TimUpdateTick);
            // 
            // timNotification
            // 
            this.timNotification.Interval = 1000;
            this.timNotification.Tick += new System.EventHandler(this.TimNotificationTick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 530);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "scenProc Batch Runner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tlstWorker.ResumeLayout(false);
            this.tlstWorker.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tlstJobQueue.ResumeLayout(false);
            this.tlstJobQueue.PerformLayout();
            this.tlstJobDone.ResumeLayout(false);
            this.tlstJobDone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox lstWorker;
        private System.Windows.Forms.ToolStrip tlstWorker;
        private System.Windows.Forms.ListBox lstJobQueue;
        private System.Windows.Forms.ToolStrip tlstJobQueue;
        private System.Windows.Forms.ListBox lstJobDone;
        private System.Windows.Forms.ToolStrip tlstJobDone;
        private System.Windows.Forms.ToolStripButton cmdAddWorker;
        private System.Windows.Forms.ToolStripButton cmdRemoveWorker;
        private System.Windows.Forms.ToolStripButton cmdProcessQueue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton cmdAddJob;
        private System.Windows.Forms.ToolStripButton cmdClearQueue;
        private System.Windows.Forms.ToolStripButton cmdRemoveAll;
        private System.Windows.Forms.ToolStripButton cmdRemoveSucceeded;
        private System.Windows.Forms.Timer timUpdate;
        private System.Windows.Forms.ToolStripStatusLabel txtWorkers;
        private System.Windows.Forms.ToolStripStatusLabel txtQueue;
        private System.Windows.Forms.ToolStripStatusLabel txtDone;
        private System.Windows.Forms.ToolStripStatusLabel txtFailed;
        private System.Windows.Forms.ToolStripButton cmdRequeueFailedJobs;
        private System.Windows.Forms.ToolStripButton cmdProcessRandomOrder;
        private System.Windows.Forms.ToolStripStatusLabel txtExpectedDone;
        private System.Windows.Forms.ToolStripButton cmdOptions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cmdSaveQueue;
        private System.Windows.Forms.ToolStripButton cmdLoadQueue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton cmdSaveLogs;
        private System.Windows.Forms.Timer timNotification;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel txtCPU;
        private System.Windows.Forms.ToolStripStatusLabel txtMem;
        private System.Windows.Forms.ToolStripButton cmdCoffee;
        private System.Windows.Forms.ToolStripButton cmdWorkflowFeeder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripStatusLabel txtRequeued;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton cmdRemoveAllWorkers;
        private System.Windows.Forms.ToolStripButton cmdCancelJob;
    }
}
