/*
 * Declares fourteen named levels, LOD0 through LOD13.
 */
namespace EvviRex.scenProcBatchRunner
{
    public enum LODSize
    {
        /// <summary>
        /// No values are given, so LOD0 is 0 and each later member counts up to LOD13 at 13.
        /// </summary>
        LOD0,
        LOD1,
        LOD2,
        LOD3,
        LOD4,
        LOD5,
        LOD6,
        LOD7,
        LOD8,
        LOD9,
        LOD10,
        LOD11,
        LOD12,
        LOD13
    }
}
