using System;
using Microsoft.VisualBasic.Devices;

namespace EvviRex.Utils
{
    /// <summary>
    /// This machine's physical memory figures (ComputerInfo reads them on Windows and, under
    /// Mono, from /proc/meminfo).
    /// </summary>
    public static class PerformanceInfo
    {
        public static int GetMemoryUsagePercentage()
        {
            var info = new ComputerInfo();
            return Convert.ToInt32(100.0 * (info.TotalPhysicalMemory - info.AvailablePhysicalMemory) / info.TotalPhysicalMemory);
        }

        public static long GetPhysicalAvailableMemoryInMiB()
        {
            return Convert.ToInt64(new ComputerInfo().AvailablePhysicalMemory / (1024 * 1024));
        }
    }
}
