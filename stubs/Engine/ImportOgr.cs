// Stand-in for the engine's OGR vector import step: the vectors themselves are the engine's; this keeps each
// source (a vector file or string) as a feature of the first grid cell.
using System.Collections.Generic;
using EvviRex.scenProc.DataModel;

namespace EvviRex.scenProc.Steps
{
    public class ImportOgr
    {
        /// <summary>
        /// args: vector file or string, extent "minX;maxX;minY;maxY", attribute filter ("*"), "NOREPROJ".
        /// </summary>
        public void Process(List<GridCell> cells, string[] args)
        {
            if (cells.Count == 0)
            {
                cells.Add(new GridCell());
            }
            cells[0].Features.Add(new VectorFeature(args[0]));
        }
    }

    public class VectorFeature : Feature
    {
        public VectorFeature(string vectors)
        {
            Vectors = vectors;
        }

        public string Vectors { get; }
    }
}
