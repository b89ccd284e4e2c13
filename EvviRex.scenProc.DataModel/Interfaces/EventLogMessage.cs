using System;

namespace EvviRex.Interfaces
{
    /// <summary>
    /// A log event; details carries extra text for the message and may be empty.
    /// </summary>
    public delegate void EventLogMessage(string message, string sender, DateTime time, EventLogLevel level, string details);

    /// <summary>
    /// A component that raises log events; EventDistributor hands them to every receiver.
    /// </summary>
    public interface ITransmitEventLogMessage
    {
        event EventLogMessage EventLogMessage;
    }

    /// <summary>
    /// A component that is handed every log event raised by a registered transmitter.
    /// </summary>
    public interface ReceiveEventLogMessage
    {
        void OnEventLogMessage(string message, string sender, DateTime time, EventLogLevel level);
    }

    /// <summary>
    /// A component that is handed the progress of the running process; progress runs from 0 to 1.
    /// </summary>
    public interface IReceiveProgressMessage
    {
        void OnProgressMessage(double progress, string activity);
    }

    public enum ConfigurationChange
    {
        ForcedConfigReload,
        FSVersion,
        ScanAttributes
    }

    public delegate void TriggerConfigurationReload(ConfigurationChange change);

    /// <summary>
    /// A component that asks the registered components to reload their configuration.
    /// </summary>
    public interface ITransmitTriggerConfigurationReload
    {
        event TriggerConfigurationReload TriggerConfigurationReload;
    }

    /// <summary>
    /// Runs a configuration file with the batch variables @0@, @1@, ... set.
    /// </summary>
    public interface ISceneryProcessor
    {
        void CleanBatchVariables();
        void SetBatchVariables(string[] variables);
        void ProcessConfig(string filename);
    }
}
