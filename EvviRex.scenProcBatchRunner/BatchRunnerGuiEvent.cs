/*
 * Pairs a GUI event type with its job, which stays null for list-wide events like clears.
 */
namespace EvviRex.scenProcBatchRunner
{
    public class BatchRunnerGuiEvent
    {
        public BatchRunnerGuiEventType EventType { get; set; }
        public Job Job { get; set; }

        public BatchRunnerGuiEvent(BatchRunnerGuiEventType type, Job job = null)
        {
            this.EventType = type;
            this.Job = job;
        }
    }
}
