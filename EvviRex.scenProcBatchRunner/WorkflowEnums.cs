/*
 * Enumerations for workflow scripts and tiles: the kinds of user variable a script can be given, a
 * tile's progress per script, and the LOD size a script runs at.
 */
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using EvviRex.Autogen;
using EvviRex.Utils;
using EvviRex.scenProc.Messages;
using EvviRex.Geometry;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Values fall in numbered bands (0, 1, 10–15, 20–22, 100–113, 200–207), and LODnName equals
    /// 100 plus the ordinal of LodSize.LODn, so LOD10Name is 110.
    /// </summary>
    public enum UserVariableType { None = 0, LODBoundingBox = 1, CustomGroup1 = 10, CustomGroup2 = 11, CustomGroup3 = 12, CustomGroup4 = 13, CustomGroup5 = 14, CustomGroup6 = 15, CustomScript1 = 20, CustomScript2 = 21, CustomScript3 = 22, LOD0Name = 100, LOD1Name = 101, LOD2Name = 102, LOD3Name = 103, LOD4Name = 104, LOD5Name = 105, LOD6Name = 106, LOD7Name = 107, LOD8Name = 108, LOD9Name = 109, LOD10Name = 110, LOD11Name = 111, LOD12Name = 112, LOD13Name = 113, QMID0Name = 200, QMID1Name = 201, QMID2Name = 202, QMID3Name = 203, QMID4Name = 204, QMID5Name = 205, QMID6Name = 206, QMID7Name = 207 };
    public enum WorkflowTileStatus { NotRan, Processing, Done, DoneWithError };
    public enum LodSize { LOD0, LOD1, LOD2, LOD3, LOD4, LOD5, LOD6, LOD7, LOD8, LOD9, LOD10, LOD11, LOD12, LOD13 };
}
