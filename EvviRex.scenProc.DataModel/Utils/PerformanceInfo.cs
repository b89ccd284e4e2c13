using System;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.Devices;

namespace EvviRex.Utils
{
    /// <summary>
    /// This machine's physical memory figures: /proc/meminfo where it exists (Mono on Linux),
    /// else ComputerInfo (Windows).
    /// </summary>
    public static class PerformanceInfo
    {
        public static int GetMemoryUsagePercentage()
        {
            long[] memory = GetTotalAndAvailableKiB();
            return Convert.ToInt32(100.0 * (memory[0] - memory[1]) / memory[0]);
        }

        public static long GetPhysicalAvailableMemoryInMiB()
        {
            return GetTotalAndAvailableKiB()[1] / 1024;
        }

        private static long[] GetTotalAndAvailableKiB()
        {
            if (!File.Exists("/proc/meminfo"))
            {
                return GetFromComputerInfo();
            }
            var lines = File.ReadAllLines("/proc/meminfo");
            Func<string, long> value = name => long.Parse(lines.First(l => l.StartsWith(name + ":")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            return new[] { value("MemTotal"), value("MemAvailable") };
        }

        // Kept apart so Mono never compiles it: its Microsoft.VisualBasic may be missing.
        private static long[] GetFromComputerInfo()
        {
            var info = new ComputerInfo();
            return new[] { (long)(info.TotalPhysicalMemory / 1024), (long)(info.AvailablePhysicalMemory / 1024) };
        }
    }
}
