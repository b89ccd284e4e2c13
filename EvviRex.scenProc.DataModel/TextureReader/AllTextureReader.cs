using System.Drawing;
using EvviRex.Interfaces;

namespace EvviRex.Texture.Reader
{
    /// <summary>
    /// Reads every image file System.Drawing opens (BMP, PNG, JPEG, TIFF, GIF).
    /// </summary>
    public class AllTextureReader
    {
        public ITextureImage Read(string file)
        {
            // A copy, so that the file is not kept locked.
            using (Image image = Image.FromFile(file))
            {
                return new TextureImage(new Bitmap(image));
            }
        }
    }

    internal class TextureImage : ITextureImage
    {
        private readonly Bitmap bitmap;

        public TextureImage(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public int Width => bitmap.Width;
        public int Height => bitmap.Height;
        public Image Image => bitmap;

        /// <summary>
        /// The w x h pixels from (x, y) down; parts beyond the image stay transparent.
        /// </summary>
        public ITextureImage GetSegment(int x, int y, int w, int h)
        {
            Bitmap segment = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(segment))
            {
                g.DrawImage(bitmap, new Rectangle(0, 0, w, h), new Rectangle(x, y, w, h), GraphicsUnit.Pixel);
            }
            return new TextureImage(segment);
        }
    }
}
