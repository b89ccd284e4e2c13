/*
 * Queues scripted jobs and hands them to workers over a message pub/sub channel, tracking each
 * worker by its message topic. Incoming worker messages drive most state: idle, success, failure,
 * exit and log messages update workers and move finished jobs into the done list, where failures
 * may be requeued up to a configured limit. CheckIdleWorkers gives each idle worker the next
 * queued job while ProcessQueue is on, and switches processing off once nothing is left to do.
 * Changes to the queue and done lists are also recorded as events in GuiEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvviRex.scenProc.Messages;
using EvviRex.Utils;

namespace EvviRex.scenProcBatchRunner
{
    public class BatchRunner
    {
        /// <summary>
        /// Channel for both directions: worker messages arrive through its MessageReceived event,
        /// and start, cancel and exit commands go out through PublishMessage.
        /// </summary>
        private readonly IMessagePubSub pubSub;

        /// <summary>
        /// Workers are registered lazily: GetWorker adds one the first time a message topic is
        /// seen, and RemoveWorker drops it on exit.
        /// </summary>
        public List<Worker> Workers { get; private set; }
        /// <summary>
        /// Gate for StartNextJob; it switches itself off once the queue is empty and all workers
        /// are idle.
        /// </summary>
        public bool ProcessQueue { get; set; }
        /// <summary>
        /// Reset by ToggleProcessing in either direction; ExpectedDone measures elapsed time from
        /// it.
        /// </summary>
        public DateTime ProcessingStarted { get; private set; }
        /// <summary>
        /// When true, StartNextJob picks a queue index from RandomHelper instead of the front of
        /// the queue.
        /// </summary>
        public bool ProcessRandomOrder { get; set; }


        private readonly List<Job> jobsQueue;
        /// <summary>
        /// A read-only view of the live list, so the indexes StartNextJob reads match jobsQueue.
        /// </summary>
        public IReadOnlyList<Job> JobsQueue { get { return jobsQueue.AsReadOnly(); } }

        /// <summary>
        /// Not readonly because RemoveSucceededJobs replaces it with a filtered list.
        /// </summary>
        private List<Job> jobsDone;
        public IReadOnlyList<Job> JobsDone { get { return jobsDone.AsReadOnly(); } }

        /// <summary>
        /// Last job ID handed out; IDs start at 1 and keep rising across clears and new batches,
        /// since nothing resets this.
        /// </summary>
        private int jobCount = 0;

        /// <summary>
        /// Counts jobs marked Failed, including those cut off by a worker exit; reset by
        /// ClearJobsDone and OnNewJobs.
        /// </summary>
        public int JobsFailed { get; private set; }
        /// <summary>
        /// Counts only automatic requeues from ProcessJobDone; RequeueFailedJobs does not add to
        /// it.
        /// </summary>
        public int JobsRequeued { get; private set; }


        /// <summary>
        /// Change notifications enqueued in order by the list-editing methods; nothing in this
        /// class dequeues them.
        /// </summary>
        public Queue<BatchRunnerGuiEvent> GuiEvents { get; private set; }

        public BatchRunner(IMessagePubSub ps)
        {
            this.Workers = new List<Worker>();
            this.jobsQueue = new List<Job>();
            this.jobsDone = new List<Job>();
            this.GuiEvents = new Queue<BatchRunnerGuiEvent>();

            this.pubSub = ps;
            this.pubSub.MessageReceived += PubSubOnMessageReceived;
        }

        /// <summary>
        /// Dispatches on the message's runtime type; the topic is the worker ID, and a topic not
        /// seen before creates a worker through GetWorker.
        /// </summary>
        private void PubSubOnMessageReceived(WorkerMessage message)
        {
            // Worker is asking for a job
            if (message is WorkerIdle)
            {
                Worker w = GetWorker(message.Topic);

                if (w != null)
                {
                    w.Status = WorkerStatus.Idle;
                }
            }
            // Job Succeeded
            else if (message is JobSucceeded)
            {
                Worker w = GetWorker(message.Topic);

                // The current job is reported as done before it is cleared from the worker, so the
                // job moves to the done list with its log.
                ProcessJobDone(w.CurrentJob, true);

                w.Status = WorkerStatus.Idle;
                w.CurrentJob = null;
            }
            // Job Failed 
            else if (message is JobFailed)
            {
                Worker w = GetWorker(message.Topic);

                ProcessJobDone(w.CurrentJob, false);

                w.Status = WorkerStatus.Idle;
                w.CurrentJob = null;
            }
            // Worker exited
            else if (message is WorkerExited)
            {
                // Any job still in progress on the worker is recorded as failed before the worker
                // is dropped.
                RemoveWorker(message.Topic);
            }
            // Handle log messages
            else if (message is LogMessage)
            {
                Worker w = GetWorker(message.Topic);
                w.AddLogMessage((message as LogMessage).Message);

            }
        }

        private void RemoveWorker(string id)
        {
            Worker w = GetWorker(id);

            // if worker is part-way through a job
            // : then add a job done entry for the interrupted job
            if (w.CurrentJob != null)
            {
                // Counted as failed without consulting the requeue settings, so an exit never
                // triggers an automatic requeue.
                JobsFailed++;
                w.CurrentJob.Status = JobStatus.Failed;
                w.CurrentJob.Log.Add("Worker exited");
                jobsDone.Add(w.CurrentJob);

                GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobsDoneAddItem, w.CurrentJob));
            }

            Workers.Remove(w);
        }

        /// <summary>
        /// The job joins the done list first, then takes its final status. A failure is retried
        /// while auto-requeue is on and RequeueCount is below the limit; with a limit of 2 a job
        /// failing at counts 0 and 1 is requeued each time, then at count 2 is marked Failed, three
        /// attempts in all.
        /// </summary>
        private void ProcessJobDone(Job job, bool success)
        {
            jobsDone.Add(job);

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobsDoneAddItem, job));

            if (scenProcBatchRunnerSettings.Default.AutoSaveLogs)
            {
                // The log is written before the status is set, with the lines collected so far.
                job.SaveLogFile(scenProcBatchRunnerSettings.Default.LogFileFolder);
            }

            if (success)
            {
                job.Status = JobStatus.Succeeded;
            }
            else
            {
                // Requeue job, or mark as failed
                if (scenProcBatchRunnerSettings.Default.AutoRequeueFailed && job.RequeueCount < scenProcBatchRunnerSettings.Default.RequeueCount)
                {
                    // Requeue marks this job Requeued and returns a Queued copy with RequeueCount
                    // one higher; AddJob then gives the copy a new ID at the end of the queue.
                    AddJob(job.Requeue());

                    JobsRequeued++;
                }
                else
                {
                    job.Status = JobStatus.Failed;

                    JobsFailed++;
                }
            }
        }

        /// <summary>
        /// Linear search by ID that never returns null: an unknown ID creates and registers a new
        /// worker.
        /// </summary>
        private Worker GetWorker(string id)
        {
            foreach (Worker worker in Workers)
            {
                if (worker.ID == id)
                {
                    return worker;
                }
            }
            Worker newWorker = new Worker(id);
            Workers.Add(newWorker);

            return newWorker;
        }

        /// <summary>
        /// Assigns the next queued job to an idle worker
        /// </summary>
        private void StartNextJob(Worker worker)
        {
            // An empty queue or paused processing answers the worker with no job; processing
            // switches off once the queue has run dry.
            if (ProcessQueue && this.JobsQueue.Count > 0)
            {
                // Index 0 takes jobs in the order they were queued.
                int nextJobIndex = 0;
                if (ProcessRandomOrder)
                {
                    nextJobIndex = RandomHelper.Instance.Next(0, jobsQueue.Count - 1);
                }

                Job job = this.JobsQueue[nextJobIndex];

                worker.AssignJob(job);

                this.PublishStartJob(worker.ID, job);

                // Removes by the index chosen above, which still points at this job because
                // nothing changed the queue in between.
                jobsQueue.RemoveAt(nextJobIndex);
                GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobQueueRemoveItem, job));
            }
            else
            {
                // signal worker that no job is available
                worker.AssignNoJob();
                // Other workers' jobs may still fail and be requeued, so processing stays on
                // until every worker is idle.
                if (AllWorkersIdle)
                    ProcessQueue = false;
            }
        }

        /// <summary>
        /// The variable list is copied to an array, and the timeout setting, kept in minutes, is
        /// sent as seconds: 30 becomes 1800.
        /// </summary>
        private void PublishStartJob(string topic, Job job)
        {
            StartJob msg = new StartJob(topic);

            msg.Script = job.Script;
            msg.UserVariables = job.UserVariables.ToArray();
            msg.MaximumDurationSeconds = scenProcBatchRunnerSettings.Default.MaxJobTime * 60;

            this.pubSub.PublishMessage(msg);
        }

        #region Public Batch Runner Controls

        public void CommandExitAllWorkers()
        {
            // One message with the topic "ALL" instead of one per worker; workers leave Workers
            // only when their WorkerExited message comes back.
            ExitWorker msg = new ExitWorker("ALL");
            pubSub.PublishMessage(msg);
        }

        /// <summary>
        /// The index follows the Workers list order; an out-of-range index throws from the list
        /// indexer.
        /// </summary>
        public void CommandExitWorker(int index)
        {
            Worker worker = Workers[index];
            ExitWorker msg = new ExitWorker(worker.ID);
            pubSub.PublishMessage(msg);
        }

        /// <summary>
        /// Only sends the request; worker and job state change only when a later message arrives.
        /// </summary>
        public void CommandCancelJob(int index)
        {
            Worker worker = Workers[index];
            CancelJob msg = new CancelJob(worker.ID);
            pubSub.PublishMessage(msg);
        }

        /// <summary>
        /// Also true when there are no workers at all.
        /// </summary>
        public bool AllWorkersIdle
        {
            get
            {
                foreach (Worker worker in Workers)
                {
                    if (worker.Status != WorkerStatus.Idle)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion

        /// <summary>
        /// Leaves jobCount alone, so later jobs keep rising IDs.
        /// </summary>
        public void ClearJobsQueue()
        {
            jobsQueue.Clear();

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobQueueCleared));
        }

        /// <summary>
        /// Pre-increment makes the first ID 1; requeued copies pass through here too and so get a
        /// new ID.
        /// </summary>
        public void AddJob(Job job)
        {
            job.ID = ++jobCount;
            jobsQueue.Add(job);

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobQueueAddItem, job));
        }

        /// <summary>
        /// Numbers each job in list order, then sends one refresh event for the whole batch rather
        /// than one per item.
        /// </summary>
        public void AddJobs(List<Job> jobs)
        {
            foreach (Job job in jobs)
            {
                job.ID = ++jobCount;
            }
            jobsQueue.AddRange(jobs);

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobQueueRefresh));
        }

        #region Done list commands

        /// <summary>
        /// Both counters are zeroed along with the list.
        /// </summary>
        public void ClearJobsDone()
        {
            jobsDone.Clear();

            JobsFailed = 0;
            JobsRequeued = 0;

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobsDoneCleared));
        }

        /// <summary>
        /// Keeps failed and requeued jobs and leaves the counters as they are; since the list is
        /// replaced whole, a refresh event is sent instead of item removals.
        /// </summary>
        public void RemoveSucceededJobs()
        {
            List<Job> notSucceeded = new List<Job>();

            foreach (Job job in jobsDone)
            {
                if (job.Status != JobStatus.Succeeded)
                {
                    notSucceeded.Add(job);
                }
            }

            jobsDone = notSucceeded;

            GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobsDoneRefresh));
        }

        public void RequeueFailedJobs()
        {
            // Copies keep the original RequeueCount, so auto-requeue limits still apply to them,
            // and the failed originals stay in the done list, marked Requeued so that a second
            // requeue does not copy them again.
            List<Job> jobsToRequeue = new List<Job>();

            foreach (Job job in jobsDone)
            {
                if (job.Status == JobStatus.Failed)
                {
                    Job newJob = job.Copy();
                    job.Status = JobStatus.Requeued;

                    jobsToRequeue.Add(newJob);
                }
            }

            // New IDs and the single refresh event come from AddJobs; an empty list still sends
            // the event.
            AddJobs(jobsToRequeue);
        }

        #endregion

        /// <summary>
        /// Extrapolates a finish time from the rate so far: remaining = elapsed × queued ÷ done.
        /// For example 10 done in 20 minutes with 30 still queued gives a multiplier of 3, so 60
        /// minutes from now. Returns "unknown" while processing is off or nothing is done, which
        /// also avoids dividing by zero.
        /// </summary>
        public string ExpectedDone
        {
            get
            {
                if (this.ProcessQueue && this.jobsDone.Count > 0)
                {
                    double multiplier = Convert.ToDouble(this.jobsQueue.Count) / Convert.ToDouble(this.jobsDone.Count);

                    TimeSpan remaining = new TimeSpan(0, 0, 0);
                    TimeSpan elapsed = DateTime.Now - ProcessingStarted;
                    // Duration keeps the span non-negative if the clock has moved back since
                    // ProcessingStarted.
                    elapsed = elapsed.Duration();

                    remaining = new TimeSpan(0, 0, Convert.ToInt32(elapsed.TotalSeconds * multiplier));

                    return String.Format("{0}", DateTime.Now + remaining);
                }
                else
                {
                    return "unknown";
                }
            }
        }

        /// <summary>
        /// The start time resets on every call, including when switching off.
        /// </summary>
        public void ToggleProcessing(bool active)
        {
            this.ProcessQueue = active;
            this.ProcessingStarted = DateTime.Now;
        }

        /// <summary>
        /// Each Idle worker gets one StartNextJob call per pass, which either starts a job or tells
        /// it none is available.
        /// </summary>
        public void CheckIdleWorkers()
        {
            foreach (Worker worker in this.Workers)
            {
                if (worker.Status == WorkerStatus.Idle)
                {
                    StartNextJob(worker);
                }
            }
        }

        /// <summary>
        /// Setup a new collection of jobs, and switch to active
        /// </summary>
        public void OnNewJobs(List<Job> jobs, int timeout, int requeueCount, int restartWorkerCount, string logFolder)
        {
            // Settings are overwritten for the new batch: requeueCount 0 turns auto-requeue off
            // and keeps the stored limit; an empty log folder turns auto-saving off, while a null
            // one counts as set.
            scenProcBatchRunnerSettings.Default.MaxJobTime = timeout;
            scenProcBatchRunnerSettings.Default.AutoRequeueFailed = requeueCount > 0;
            if (scenProcBatchRunnerSettings.Default.AutoRequeueFailed)
            {
                scenProcBatchRunnerSettings.Default.RequeueCount = requeueCount;
            }
            scenProcBatchRunnerSettings.Default.AutoSaveLogs = logFolder != string.Empty;
            if (scenProcBatchRunnerSettings.Default.AutoSaveLogs)
            {
                scenProcBatchRunnerSettings.Default.LogFileFolder = logFolder;
            }

            // Done list and counters are cleared first, so the ExpectedDone estimate starts fresh.
            this.jobsDone.Clear();
            this.JobsFailed = 0;
            this.JobsRequeued = 0;

            this.GuiEvents.Enqueue(new BatchRunnerGuiEvent(BatchRunnerGuiEventType.JobsDoneCleared));

            this.jobsQueue.Clear();
            // The queue is cleared without its own event; the refresh event from AddJobs covers
            // it. IDs continue from the last batch.
            this.AddJobs(jobs);

            // Starting last stamps ProcessingStarted after the batch is in place.
            this.ToggleProcessing(true);
        }
    }
}
