/*
 * Defines the messages sent between the batch runner and its workers as data contracts.
 * MessagePubSub serializes them with a serializer for the abstract WorkerMessage, so each subclass
 * must be listed as a KnownType on it to be written or read. The topic is sent as the first frame,
 * and subscribers use it to keep only their own messages.
 */
using System.Runtime.Serialization;

namespace EvviRex.scenProc.Messages
{
    /// <summary>
    /// A message between the batch runner and its workers. The topic names the worker it is for
    /// or from (its process id), or "ALL".
    /// </summary>
    [DataContract]
    [KnownType(typeof(WorkerIdle))]
    [KnownType(typeof(WorkerExited))]
    [KnownType(typeof(JobSucceeded))]
    [KnownType(typeof(JobFailed))]
    [KnownType(typeof(LogMessage))]
    [KnownType(typeof(RunnerStarted))]
    [KnownType(typeof(RunnerExited))]
    [KnownType(typeof(ExitWorker))]
    [KnownType(typeof(CancelJob))]
    [KnownType(typeof(StartJob))]
    public abstract class WorkerMessage
    {
        /// <summary>
        /// Topic has a private setter yet is a DataMember, so DataContractSerializer restores it
        /// when reading, without running any constructor.
        /// </summary>
        [DataMember]
        public string Topic { get; private set; }

        protected WorkerMessage(string topic)
        {
            Topic = topic;
        }
    }

    /// <summary>
    /// These kinds carry nothing but the topic; the message type itself is the information.
    /// </summary>
    [DataContract] public class WorkerIdle : WorkerMessage { public WorkerIdle(string topic) : base(topic) { } }
    [DataContract] public class WorkerExited : WorkerMessage { public WorkerExited(string topic) : base(topic) { } }
    [DataContract] public class JobSucceeded : WorkerMessage { public JobSucceeded(string topic) : base(topic) { } }
    [DataContract] public class JobFailed : WorkerMessage { public JobFailed(string topic) : base(topic) { } }
    [DataContract] public class RunnerStarted : WorkerMessage { public RunnerStarted(string topic) : base(topic) { } }
    [DataContract] public class RunnerExited : WorkerMessage { public RunnerExited(string topic) : base(topic) { } }
    [DataContract] public class ExitWorker : WorkerMessage { public ExitWorker(string topic) : base(topic) { } }
    [DataContract] public class CancelJob : WorkerMessage { public CancelJob(string topic) : base(topic) { } }

    [DataContract]
    public class LogMessage : WorkerMessage
    {
        public LogMessage(string topic) : base(topic) { }

        /// <summary>
        /// The only data a LogMessage carries besides its topic.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }

    [DataContract]
    public class StartJob : WorkerMessage
    {
        public StartJob(string topic) : base(topic) { }

        [DataMember]
        public string Script { get; set; }

        [DataMember]
        public string[] UserVariables { get; set; }

        [DataMember]
        public int MaximumDurationSeconds { get; set; }
    }
}
