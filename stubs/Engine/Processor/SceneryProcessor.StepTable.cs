// Stand-in for the engine's step table: the handful of steps the stand-in knows, by name.
using System.Collections.Generic;
using System.Linq;

namespace EvviRex.scenProc.Processor
{
    public partial class SceneryProcessor
    {
        private static readonly string[] Lods = Enumerable.Range(0, 14).Select(i => "LOD" + i).ToArray();

        public static readonly Dictionary<string, StepDefinition> StepTable = new[]
        {
            new StepDefinition("ImportOGR", "Imports the features of a vector file",
                new ArgumentDefinition("File", "Vector file to import", ArgumentKind.File),
                new ArgumentDefinition("Filter", "Attribute filter of the features to import, * for all", ArgumentKind.Value),
                new ArgumentDefinition("Projection", "Reproject the features or not", ArgumentKind.Value, "REPROJ", "NOREPROJ")),
            new StepDefinition("ImportGDAL", "Imports a raster file",
                new ArgumentDefinition("File", "Raster file to import", ArgumentKind.File),
                new ArgumentDefinition("Filter", "Attribute filter, * for all", ArgumentKind.Value),
                new ArgumentDefinition("Projection", "Reproject the raster or not", ArgumentKind.Value, "REPROJ", "NOREPROJ")),
            new StepDefinition("SplitGrid", "Splits the features over the tiles of a grid level",
                new ArgumentDefinition("Level", "Grid level of the tiles", ArgumentKind.Value, Lods),
                new ArgumentDefinition("Filter", "Attribute filter of the features to split, * for all", ArgumentKind.Value)),
            new StepDefinition("PlaceLibraryObject", "Places a library object on each matching feature",
                new ArgumentDefinition("Filter", "Attribute filter of the features, * for all", ArgumentKind.Value),
                new ArgumentDefinition("GUID", "GUID of the library object to place", ArgumentKind.Guid)),
            new StepDefinition("ExportBGL", "Writes the placed objects as scenery",
                new ArgumentDefinition("Folder", "Folder to write the scenery to", ArgumentKind.Folder),
                new ArgumentDefinition("Name", "Name of the scenery file", ArgumentKind.Value)),
        }.ToDictionary(s => s.Name);
    }
}
