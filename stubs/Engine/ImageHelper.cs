// Stand-in for the engine's raster reader: reads the images System.Drawing opens (TIFF, PNG, BMP, JPEG); with no
// georeference, the box is the image's pixel extent.
using Emgu.CV;
using Emgu.CV.Structure;
using EvviRex.Geometry;

namespace EvviRex.scenProc.DataModel
{
    public static class ImageHelper
    {
        /// <summary>
        /// The image, or null when it can't be read.
        /// </summary>
        public static Image<Rgba, byte> ReadImage(string file, out BoundingBox bbox)
        {
            bbox = new BoundingBox();
            try
            {
                var image = new Image<Rgba, byte>(file);
                bbox.min = new Vector3D(0, 0, 0);
                bbox.max = new Vector3D(image.Width, image.Height, 0);
                return image;
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }
    }
}
