// Stand-in for Emgu CV 3.x Image<TColor, TDepth>: a byte image of Rgba, Rgb or Gray held in a Mat it shares.
using System;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;

namespace Emgu.CV
{
    public class Image<TColor, TDepth> : IImage, IMatOwner where TColor : struct, IColor where TDepth : new()
    {
        private Mat _mat;

        internal Image(Mat mat)
        {
            _mat = mat;
        }

        public Image(Bitmap bitmap) : this(Mat.FromBitmap(bitmap).ConvertChannels(new TColor().Dimension))
        {
        }

        public Image(string fileName)
        {
            using (var bitmap = new Bitmap(fileName))
            {
                _mat = Mat.FromBitmap(bitmap).ConvertChannels(new TColor().Dimension);
            }
        }

        public Image(Size size) : this(new Mat(size.Height, size.Width, new TColor().Dimension))
        {
        }

        public Image(int width, int height, TColor value) : this(new Size(width, height))
        {
            var values = value.Values;
            for (var i = 0; i < _mat.Data.Length; i++)
            {
                _mat.Data[i] = (byte)values[i % values.Length];
            }
        }

        public Image(Image<Gray, TDepth>[] channels)
        {
            _mat = new Mat(channels[0].Size, DepthType.Cv8U, channels.Length);
            var mats = new Mat[channels.Length];
            for (var c = 0; c < channels.Length; c++)
            {
                mats[c] = channels[c].Mat;
            }
            CvInvoke.Merge(new VectorOfMat(mats), _mat);
        }

        public Mat Mat => _mat;
        public int Width => _mat.Cols;
        public int Height => _mat.Rows;
        public Size Size => _mat.Size;
        public int NumberOfChannels => _mat.NumberOfChannels;
        public Bitmap Bitmap => _mat.Bitmap;

        /// <summary>
        /// Setting a region crops the image to it.
        /// </summary>
        public Rectangle ROI
        {
            // Setting ROI here copies the region into a new Mat and drops the rest for good.
            // Setting Rectangle.Empty then leaves a 0 by 0 image. In Emgu CV, by contrast, ROI
            // only limits later operations to the region and keeps the full image.
            set { _mat = _mat.Crop(value); }
        }

        /// <summary>
        /// Inter.Cubic gives bilinear results in this stub, unlike Emgu CV, where Cubic is bicubic.
        /// </summary>
        public Image<TColor, TDepth> Resize(int width, int height, Inter interpolationType)
        {
            return new Image<TColor, TDepth>(_mat.Resize(width, height, interpolationType));
        }

        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>()
            where TOtherColor : struct, IColor where TOtherDepth : new()
        {
            return new Image<TOtherColor, TOtherDepth>(_mat.ConvertChannels(new TOtherColor().Dimension));
        }

        /// <summary>
        /// this * alpha + img2 * beta + gamma, per channel, held to 0..255.
        /// </summary>
        public Image<TColor, TDepth> AddWeighted(Image<TColor, TDepth> img2, double alpha, double beta, double gamma)
        {
            var result = new Mat(Height, Width, NumberOfChannels);
            for (var i = 0; i < result.Data.Length; i++)
            {
                result.Data[i] = (byte)Math.Max(0, Math.Min(255, Math.Round(_mat.Data[i] * alpha + img2._mat.Data[i] * beta + gamma)));
            }
            return new Image<TColor, TDepth>(result);
        }

        public Image<Gray, TDepth>[] Split()
        {
            return Array.ConvertAll(_mat.Split(), m => new Image<Gray, TDepth>(m));
        }
    }
}
