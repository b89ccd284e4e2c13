namespace EvviRex.Interfaces
{
    /// <summary>
    /// Log levels, ordered by severity.
    /// </summary>
    public enum EventLogLevel
    {
        None,
        Info,
        Warning,
        Error
    }
}
