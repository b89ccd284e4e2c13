/*
 * Simulator versions; their order counts, as code tests version <= FSX.
 */
namespace EvviRex.FSUtils
{
    public enum FsVersion
    {
        FS2004,
        FSX,
        P3Dv1,
        P3Dv2,
        P3Dv3,
        P3Dv4,
        P3Dv5,
        P3Dv6
    }
}
