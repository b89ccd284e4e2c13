// Stand-in for the engine's GDAL raster writer: writes 1, 3 or 4 bands as a TIFF ("GTiff") or PNG through
// System.Drawing; the georeference is not written.
using System.Drawing.Imaging;
using Emgu.CV;
using Emgu.CV.Structure;
using EvviRex.Geometry;

namespace EvviRex.scenProc.DataModel
{
    public class GdalRaster
    {
        private readonly Image<Gray, byte>[] _bands;

        public GdalRaster(Image<Gray, byte>[] bands)
        {
            _bands = bands;
        }

        // The georeference is not written, so there is nothing to keep.
        public void SetULLR(BoundingBox bbox)
        {
        }

        /// <summary>
        /// Writes the first numberOfBands bands; creationOptions and noData have no meaning for these formats.
        /// </summary>
        public void SaveImage(string file, string driver, BoundingBox bbox, int numberOfBands, string[] creationOptions, double noData)
        {
            var bands = new Image<Gray, byte>[numberOfBands];
            System.Array.Copy(_bands, bands, numberOfBands);
            var bitmap = numberOfBands == 1 ? bands[0].Bitmap
                : numberOfBands == 3 ? new Image<Rgb, byte>(bands).Bitmap : new Image<Rgba, byte>(bands).Bitmap;
            using (bitmap)
            {
                bitmap.Save(file, driver == "PNG" ? ImageFormat.Png : ImageFormat.Tiff);
            }
        }
    }
}
