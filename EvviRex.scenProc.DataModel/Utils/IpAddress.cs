namespace EvviRex.Utils
{
    public static class IpAddress
    {
        /// <summary>
        /// The address on which this machine's runner and workers meet, from the setting
        /// LocalIPAddress (127.0.0.1 unless changed).
        /// </summary>
        public static string GetLocalIPAddress()
        {
            return UtilsSettings.Default.LocalIPAddress;
        }
    }
}
