// Stand-in for the engine's GDAL raster import step: reads an image System.Drawing opens into a new grid cell.
using System.Collections.Generic;
using EvviRex.scenProc.DataModel;

namespace EvviRex.scenProc.Steps
{
    public class ImportGdal
    {
        /// <summary>
        /// args: file, attribute filter ("*"), "NOREPROJ".
        /// </summary>
        public void Process(List<GridCell> cells, string[] args)
        {
            var image = ImageHelper.ReadImage(args[0], out _);
            if (image != null)
            {
                var cell = new GridCell();
                cell.Features.Add(new RasterFeature(image));
                cells.Add(cell);
            }
        }
    }
}
