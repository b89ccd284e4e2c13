// Stand-in for Emgu CV 3.x Mat: a matrix of 8-bit (or 32-bit signed) elements, channels interleaved row by row.
// Channel order is the colour order of Rgba, Rgb or Gray.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    public interface IImage
    {
        Size Size { get; }
        Bitmap Bitmap { get; }
    }

    internal interface IMatOwner
    {
        Mat Mat { get; }
    }

    public class Mat : IImage, IMatOwner
    {
        internal byte[] Data;

        public Mat(Size size, DepthType type, int channels)
        {
            // In this stub a new Mat starts with every element at zero, whereas Emgu CV leaves a
            // new Mat's data uninitialised.
            Allocate(size.Height, size.Width, type, channels);
        }

        internal Mat(int rows, int cols, int channels)
        {
            Allocate(rows, cols, DepthType.Cv8U, channels);
        }

        internal void Allocate(int rows, int cols, DepthType type, int channels)
        {
            Rows = rows;
            Cols = cols;
            Depth = type;
            NumberOfChannels = channels;
            Data = new byte[rows * cols * channels * ElementSize];
        }

        public int Rows { get; private set; }
        public int Cols { get; private set; }
        public int NumberOfChannels { get; private set; }
        public DepthType Depth { get; private set; }
        public int Width => Cols;
        public int Height => Rows;
        public Size Size => new Size(Cols, Rows);
        internal int ElementSize => Depth == DepthType.Cv32S ? 4 : 1;
        Mat IMatOwner.Mat => this;

        /// <summary>
        /// All bytes, or with (row, col) the bytes of that element's channels.
        /// </summary>
        public byte[] GetData(params int[] indices)
        {
            var length = indices.Length == 0 ? Data.Length : NumberOfChannels * ElementSize;
            var start = indices.Length == 0 ? 0 : (indices[0] * Cols + indices[1]) * length;
            var result = new byte[length];
            Buffer.BlockCopy(Data, start, result, 0, length);
            return result;
        }

        public void SetTo(Array data)
        {
            Buffer.BlockCopy(data, 0, Data, 0, Buffer.ByteLength(data));
        }

        public Mat[] Split()
        {
            var result = new Mat[NumberOfChannels];
            for (var c = 0; c < NumberOfChannels; c++)
            {
                result[c] = new Mat(Size, Depth, 1);
                for (var i = 0; i < Rows * Cols; i++)
                {
                    Buffer.BlockCopy(Data, (i * NumberOfChannels + c) * ElementSize, result[c].Data, i * ElementSize, ElementSize);
                }
            }
            return result;
        }

        public Image<TColor, TDepth> ToImage<TColor, TDepth>(bool tryShareData = false)
            where TColor : struct, Structure.IColor where TDepth : new()
        {
            var channels = new TColor().Dimension;
            return new Image<TColor, TDepth>(tryShareData && channels == NumberOfChannels ? this : ConvertChannels(channels));
        }

        public Bitmap Bitmap
        {
            get
            {
                var rgba = ConvertChannels(4);
                var bitmap = new Bitmap(Cols, Rows, PixelFormat.Format32bppArgb);
                var bgra = new byte[rgba.Data.Length];
                for (var i = 0; i < bgra.Length; i += 4)
                {
                    bgra[i] = rgba.Data[i + 2];
                    bgra[i + 1] = rgba.Data[i + 1];
                    bgra[i + 2] = rgba.Data[i];
                    bgra[i + 3] = rgba.Data[i + 3];
                }
                var bits = bitmap.LockBits(new Rectangle(0, 0, Cols, Rows), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (var y = 0; y < Rows; y++)
                {
                    Marshal.Copy(bgra, y * Cols * 4, bits.Scan0 + y * bits.Stride, Cols * 4);
                }
                bitmap.UnlockBits(bits);
                return bitmap;
            }
        }

        /// <summary>
        /// A four-channel Rgba matrix of the bitmap's pixels.
        /// </summary>
        internal static Mat FromBitmap(Image image)
        {
            var mat = new Mat(image.Height, image.Width, 4);
            using (var bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                }
                var bits = bitmap.LockBits(new Rectangle(0, 0, mat.Cols, mat.Rows), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var row = new byte[mat.Cols * 4];
                for (var y = 0; y < mat.Rows; y++)
                {
                    Marshal.Copy(bits.Scan0 + y * bits.Stride, row, 0, row.Length);
                    for (var x = 0; x < row.Length; x += 4)
                    {
                        var i = y * row.Length + x;
                        mat.Data[i] = row[x + 2];
                        mat.Data[i + 1] = row[x + 1];
                        mat.Data[i + 2] = row[x];
                        mat.Data[i + 3] = row[x + 3];
                    }
                }
                bitmap.UnlockBits(bits);
            }
            return mat;
        }

        /// <summary>
        /// A copy with 1 (gray), 3 (Rgb) or 4 (Rgba) channels; gray is the luminance, alpha 255 when added.
        /// </summary>
        internal Mat ConvertChannels(int channels)
        {
            var result = new Mat(Rows, Cols, channels);
            var n = NumberOfChannels;
            for (var i = 0; i < Rows * Cols; i++)
            {
                int r = Data[i * n], g = n >= 3 ? Data[i * n + 1] : r, b = n >= 3 ? Data[i * n + 2] : r;
                var a = n == 4 ? Data[i * n + 3] : (byte)255;
                if (channels == 1)
                {
                    result.Data[i] = n == 1 ? (byte)r : (byte)Math.Round(0.299 * r + 0.587 * g + 0.114 * b);
                    continue;
                }
                result.Data[i * channels] = (byte)r;
                result.Data[i * channels + 1] = (byte)g;
                result.Data[i * channels + 2] = (byte)b;
                if (channels == 4)
                {
                    result.Data[i * channels + 3] = a;
                }
            }
            return result;
        }

        internal Mat Crop(Rectangle rect)
        {
            var result = new Mat(rect.Height, rect.Width, NumberOfChannels);
            var rowLength = rect.Width * NumberOfChannels;
            for (var y = 0; y < rect.Height; y++)
            {
                Buffer.BlockCopy(Data, ((rect.Y + y) * Cols + rect.X) * NumberOfChannels, result.Data, y * rowLength, rowLength);
            }
            return result;
        }

        /// <summary>
        /// Nearest-neighbour for Inter.Nearest, bilinear otherwise.
        /// </summary>
        internal Mat Resize(int width, int height, Inter interpolation)
        {
            var result = new Mat(height, width, NumberOfChannels);
            var n = NumberOfChannels;
            for (var y = 0; y < height; y++)
            {
                var sy = Math.Max(0, Math.Min(Rows - 1, (y + 0.5) * Rows / height - 0.5));
                for (var x = 0; x < width; x++)
                {
                    var sx = Math.Max(0, Math.Min(Cols - 1, (x + 0.5) * Cols / width - 0.5));
                    if (interpolation == Inter.Nearest)
                    {
                        sx = Math.Round(sx);
                        sy = Math.Round(sy);
                    }
                    int x0 = (int)sx, y0 = (int)sy, x1 = Math.Min(x0 + 1, Cols - 1), y1 = Math.Min(y0 + 1, Rows - 1);
                    double fx = sx - x0, fy = sy - y0;
                    for (var c = 0; c < n; c++)
                    {
                        var top = Data[(y0 * Cols + x0) * n + c] * (1 - fx) + Data[(y0 * Cols + x1) * n + c] * fx;
                        var bottom = Data[(y1 * Cols + x0) * n + c] * (1 - fx) + Data[(y1 * Cols + x1) * n + c] * fx;
                        result.Data[(y * width + x) * n + c] = (byte)Math.Round(top * (1 - fy) + bottom * fy);
                    }
                }
            }
            return result;
        }
    }
}
