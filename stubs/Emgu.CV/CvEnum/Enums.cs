// Stand-in for Emgu CV 3.x enums: interpolation and element depth.
namespace Emgu.CV.CvEnum
{
    public enum Inter
    {
        Nearest,
        Linear,
        Cubic
    }

    public enum DepthType
    {
        Cv8U = 0,
        Cv32S = 4
    }
}
