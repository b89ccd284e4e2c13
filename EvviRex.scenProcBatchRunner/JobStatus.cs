/*
 * States a batch job moves through, from queued to succeeded, failed or requeued.
 */
namespace EvviRex.scenProcBatchRunner
{
    public enum JobStatus { Queued, Running, Succeeded, Failed, Requeued };
}
