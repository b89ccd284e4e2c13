/*
 * A worker is either idle or running, with no other state.
 */
using EvviRex.scenProc.Messages;

namespace EvviRex.scenProcBatchRunner
{
    public enum WorkerStatus { Idle, Running };
}
