// Stand-in for Emgu CV 3.x colour types: Rgba, Rgb and Gray byte colours, channel values in that order.
namespace Emgu.CV.Structure
{
    public interface IColor
    {
        int Dimension { get; }
        double[] Values { get; }
    }

    public struct Rgba : IColor
    {
        private readonly double _r, _g, _b, _a;

        public Rgba(double red, double green, double blue, double alpha)
        {
            _r = red;
            _g = green;
            _b = blue;
            _a = alpha;
        }

        public int Dimension => 4;
        public double[] Values => new[] { _r, _g, _b, _a };
    }

    public struct Rgb : IColor
    {
        private readonly double _r, _g, _b;

        public Rgb(double red, double green, double blue)
        {
            _r = red;
            _g = green;
            _b = blue;
        }

        public int Dimension => 3;
        public double[] Values => new[] { _r, _g, _b };
    }

    public struct Gray : IColor
    {
        private readonly double _intensity;

        public Gray(double intensity)
        {
            _intensity = intensity;
        }

        public int Dimension => 1;
        public double[] Values => new[] { _intensity };
    }
}
