/*
 * Exposes the kernel32 execution-state call and the two flags Program combines to keep the system
 * awake.
 */
using System.Runtime.InteropServices;

namespace EvviRex.scenProcWorker
{
    internal static class NativeMethods
    {
        [DllImport("kernel32.dll")]
        public static extern uint SetThreadExecutionState(uint esFlags);

        public const uint ES_CONTINUOUS = 0x80000000;
        public const uint ES_SYSTEM_REQUIRED = 0x00000001;
    }
}
