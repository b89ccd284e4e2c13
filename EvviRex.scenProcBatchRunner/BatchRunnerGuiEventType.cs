/*
 * Add, remove, refresh and clear event kinds for the job queue and done lists.
 */
namespace EvviRex.scenProcBatchRunner
{
    public enum BatchRunnerGuiEventType { JobQueueAddItem, JobQueueRemoveItem, JobQueueRefresh, JobQueueCleared, JobsDoneAddItem, JobsDoneRefresh, JobsDoneCleared };
}
