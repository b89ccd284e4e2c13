/*
 * Runs scenery-processing jobs, one at a time, for a remote runner over a publish/subscribe
 * channel. The constructor subscribes under the process id, prepares libraries, settings and a
 * BackgroundWorker, then announces itself idle. A StartJob message arms a timeout and hands the
 * script and variables to the background thread, which reports success or failure from the highest
 * log level seen during the job. Exit, runner-exit, cancel and timeout all go through CancelJob,
 * which clears Alive so Program's loop ends, and sets Restart when a busy job was stopped rather
 * than an exit requested.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using EvviRex.FSUtils;
using EvviRex.Interfaces;
using EvviRex.Object.Writer;
using EvviRex.scenProc.DataModel;
using EvviRex.scenProc.Messages;
using EvviRex.Utils;
using System.Timers;
using Timer = System.Timers.Timer;

namespace EvviRex.scenProcWorker
{


    public class Worker : ReceiveEventLogMessage
    {
        /// <summary>
        /// Starts true; within this class only CancelJob clears it, and Program polls it every 500
        /// ms.
        /// </summary>
        public bool Alive   { get; set; }
        /// <summary>
        /// Program reads this only after Alive turns false, so CancelJob sets it first.
        /// </summary>
        public bool Restart { get; set; }

        private readonly ISceneryProcessor processor;
        /// <summary>
        /// Reset to None when each job starts and raised by OnEventLogMessage; after the job it
        /// chooses between JobFailed and JobSucceeded.
        /// </summary>
        private          EventLogLevel     highestMessageLevel;
        private readonly IMessagePubSub    pubSub;
        private          BackgroundWorker  bwProcessor;
        /// <summary>
        /// The process id, used as the subscription value and as the sender id on every published
        /// message.
        /// </summary>
        private readonly int               ID;
        private          Timer             timeoutTimer;

        public Worker(ISceneryProcessor proc, IMessagePubSub ps, int subPort)
        {
            processor = proc;
            Alive     = true;
            ID        = Process.GetCurrentProcess().Id;

            Console.WriteLine($"Subscribing to runner at port {subPort}");
            pubSub = ps;
            pubSub.Subscribe(subPort, ID.ToString(), "ALL");
            pubSub.MessageReceived += PubSubOnMessageReceived;
            InitializeTimer();
            InitialiseLibraries();
            CheckSettings();
            SetupProcessor();

            EventDistributor.Instance.RegisterComponent(this);

            // ensure this process has the tempfolder
            TempFolder.EnsureExists();

            // allows for pub/sub to start
            Thread.Sleep(500);
            SendWorkerIdle();
        }

        private void InitializeTimer()
        {
            // AutoReset defaults to true, so once enabled the timer keeps firing every interval
            // until it is disabled; Elapsed runs on a thread-pool thread.
            timeoutTimer = new Timer();
            timeoutTimer.Enabled = false;
            timeoutTimer.Elapsed += TimeoutTimerOnElapsed;
        }

        /// <summary>
        /// A tick after the job has finished finds IsBusy false and does nothing; a tick during a
        /// job cancels it and, through CancelJob, restarts the worker.
        /// </summary>
        private void TimeoutTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // job has timed out
            if (bwProcessor.IsBusy)
            {
                CancelJob(true, false);
            }
        }

        /// <summary>
        /// Packs the script and variables into the single argument object that RunWorkerAsync
        /// accepts.
        /// </summary>
        private struct BwProcessorArguments
        {
            public string   Filename;
            public string[] Variables;
        }

        /// <summary>
        /// Called from the console handler and after Program's loop; on the normal path CancelJob
        /// has already published WorkerExited, so the runner receives it a second time here.
        /// </summary>
        public void Cleanup()
        {
            TempFolder.Remove();
            SendWorkerExited();
        }

        private void SetupProcessor()
        {
            bwProcessor           =  new BackgroundWorker();
            bwProcessor.DoWork += BwProcessorOnDoWork;
        }

        /// <summary>
        /// Runs on the BackgroundWorker's thread; any exception is caught and logged at Error, so
        /// the runner always gets a JobFailed or JobSucceeded message.
        /// </summary>
        private void BwProcessorOnDoWork(object sender, DoWorkEventArgs e)
        {
            var args = (BwProcessorArguments)e.Argument;
            // Reset so that errors from an earlier job do not fail this one.
            highestMessageLevel = EventLogLevel.None;
            try
            {
                // console message
                Console.WriteLine("==================================================================\n");
                Console.WriteLine("Starting job: " + args.Filename);

                processor.CleanBatchVariables();
                processor.SetBatchVariables(args.Variables);
                processor.ProcessConfig(args.Filename);

                // Disabled only on normal completion; after an exception the timer stays on, but
                // its ticks find no busy job.
                timeoutTimer.Enabled = false;

                // console message
                Console.WriteLine("Job done: " + args.Filename);
                Console.WriteLine("==================================================================\n");
            }
            catch (Exception ex)
            {
                OnEventLogMessage(ex.ToString(), "scenProcWorker", DateTime.Now, EventLogLevel.Error);
                highestMessageLevel = EventLogLevel.Error;
            }

            // Any message logged at Error during the job fails it, not only a thrown exception;
            // for example, a Warning followed by an Error still sends JobFailed.
            if (highestMessageLevel == EventLogLevel.Error)
            {
                SendWorkerJobFailed();
                return;
            }
            SendWorkerJobSucceeded();
        }

        private void PubSubOnMessageReceived(WorkerMessage message)
        {
            // setup command
            if (message is RunnerStarted)
            {
         
                // Sent whether or not a job is running, so a newly started runner learns of this
                // worker.
                SendWorkerIdle();
            }
            else if (message is RunnerExited)
            {
                Console.WriteLine("Runner has existed, worker will stop as well.");
                // forceExit true makes CancelJob set Restart false and clear Alive, so the process
                // ends without relaunching; a busy job is also reported as failed.
                CancelJob(false, true);
            }
            else if (message is ExitWorker)
            {
                // agent sent command to kill self
                Console.WriteLine("Received command to quit.");
                CancelJob(false, true);
            }
            else if (message is StartJob)
            {
                var msg     = message as StartJob;
                var request = new BwProcessorArguments
                {
                    Filename  = msg.Script,
                    Variables = msg.UserVariables
                };
                // The timer is armed only for a job that StartJob will take, so a rejected job
                // leaves the timeout of the job that is running as it is.
                if (!bwProcessor.IsBusy)
                {
                    SetTimeout(msg.MaximumDurationSeconds);
                }
                StartJob(request);
            }
            else if (message is CancelJob)
            {
                // A cancel stops and restarts the worker only when a job is busy; when idle the
                // worker keeps running, and a later exit stays an exit.
                CancelJob(false, false);
            }
        }

        /// <summary>
        /// Sets the timer that will Timeout and kill a job if its taking too long
        /// </summary>
        /// <param name="duration">Timeout in seconds</param>
        private void SetTimeout(int duration)
        {
            // A duration of 0 or less disables the timeout; for example, 90 seconds sets Interval
            // to 90000 ms.
            if (duration > 0)
            {
                timeoutTimer.Interval = duration * 1000;
                timeoutTimer.Enabled  = true;
            }
            else
            {
                timeoutTimer.Enabled = false;
            }

            
        }

        /// <summary>
        /// Called once from the constructor, before the settings check and processor setup.
        /// </summary>
        private void InitialiseLibraries()
        {
            // set DLL search path
            DllSearchPath.SetDLLSearchPath();

            Gdal.Initialize();
        }

        /// <summary>
        /// Settings are auto-detected on every start, and experimental steps are switched on in
        /// every case.
        /// </summary>
        private void CheckSettings()
        {
            var fsUtilsSettings = new FSUtilsSettingsWrapper();
            fsUtilsSettings.AutoDetectSettings();

            var objectWriterSettings = new ObjectWriterSettingsWrapper();
            objectWriterSettings.AutoDetectSettings();

            scenProcDataModelSettings.Default.UseExperimentalSteps = true;
        }

        private void SendWorkerIdle()
        {
            pubSub.PublishMessage(new WorkerIdle(ID.ToString()));
        }

        private void SendWorkerExited()
        {
            pubSub.PublishMessage(new WorkerExited(ID.ToString()));
        }

        private void SendWorkerJobSucceeded()
        {
            pubSub.PublishMessage(new JobSucceeded(ID.ToString()));
        }

        private void SendWorkerJobFailed()
        {
            pubSub.PublishMessage(new JobFailed(ID.ToString()));
        }

        private void SendEventLogMessage(string message)
        {
            // Attempt to send message via messagebus to listening agent
            pubSub.PublishMessage(new LogMessage(ID.ToString()) { Message = message});
        }

        private void StartJob(BwProcessorArguments arguments)
        {
            // A rejected job gets a log message and JobFailed; the running job is left alone.
            if (bwProcessor.IsBusy)
            {
                SendEventLogMessage("Worker still busy, can't start new job at this moment.");
                SendWorkerJobFailed();
            }
            else
            {
                // DoWork starts on a thread-pool thread, and IsBusy stays true until the job
                // completes.
                bwProcessor.RunWorkerAsync(arguments);
            }
        }

        /// <summary>
        /// Example: a timeout with a busy job logs the timeout, sends JobFailed, sets Restart true,
        /// sends WorkerExited and clears Alive, so Program relaunches the worker. A cancel while
        /// idle does nothing. No cancellation is requested of the BackgroundWorker, so the running
        /// job stops only when the process ends.
        /// </summary>
        private void CancelJob(bool timeout, bool forceExit)
        {
            var isBusy = bwProcessor.IsBusy;
            if (isBusy)
            {
                // Stops further ticks from starting a second cancel while the worker shuts down.
                timeoutTimer.Enabled = false;
                if (timeout)
                {
                    SendEventLogMessage("Job has been cancelled due to timeout");
                }
                else
                {
                    SendEventLogMessage("Job has been cancelled");
                }
                
                SendWorkerJobFailed();
            }

            if (forceExit || isBusy)
            {
                // Set before Alive is cleared, so the main loop always sees it: a cancelled or
                // timed-out job restarts the worker, an exit command ends it.
                Restart = !forceExit;
                SendWorkerExited();
                Alive = false;
            }

        }

        /// <summary>
        /// Output looks like "14:05:09 Error&lt;tab&gt;scenProcWorker&lt;tab&gt;text", where the
        /// time uses the current culture's long time pattern. The line goes to both the runner and
        /// the console.
        /// </summary>
        public void OnEventLogMessage(string message, string sender, DateTime time, EventLogLevel level)
        {
            var msg = $"{time:T} {level}\t{sender}\t{message}";
            SendEventLogMessage(msg);
            Console.WriteLine(msg);
            // keep track of whether to send success/fail to runner
            if (level > highestMessageLevel)
                highestMessageLevel = level;
        }
    }
}
