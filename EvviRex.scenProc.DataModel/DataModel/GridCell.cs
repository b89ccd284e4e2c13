using System.Collections.Generic;
using Emgu.CV;

namespace EvviRex.scenProc.DataModel
{
    /// <summary>
    /// The features (rasters, vectors) read for one cell of the processing grid.
    /// </summary>
    public class GridCell
    {
        public List<Feature> Features { get; } = new List<Feature>();
    }

    public abstract class Feature
    {
    }

    public class RasterFeature : Feature
    {
        private readonly IImage _raster;

        public RasterFeature(IImage raster)
        {
            _raster = raster;
        }

        /// <summary>
        /// The raster as an Image&lt;Rgba, byte&gt; or Image&lt;Rgb, byte&gt;.
        /// </summary>
        public IImage GetRasterData()
        {
            return _raster;
        }
    }
}
