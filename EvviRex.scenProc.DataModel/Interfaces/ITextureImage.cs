using System.Drawing;

namespace EvviRex.Interfaces
{
    /// <summary>
    /// A texture read from a file, of which rectangular segments can be cut.
    /// </summary>
    public interface ITextureImage
    {
        int Width { get; }
        int Height { get; }
        Image Image { get; }

        ITextureImage GetSegment(int x, int y, int w, int h);
    }
}
