// Stand-in for Emgu CV 3.x HistogramBox: draws one histogram line per channel of an image.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    public class HistogramBox : UserControl
    {
        private static readonly Color[] ChannelColors = { Color.Red, Color.Green, Color.Blue, Color.Gray };
        private int[][] _histograms;

        public HistogramBox()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public void ClearHistogram()
        {
            _histograms = null;
            Invalidate();
        }

        public void GenerateHistograms(IImage image, int numberOfBins)
        {
            var mat = ((IMatOwner)image).Mat;
            var n = mat.NumberOfChannels;
            _histograms = new int[n][];
            for (var c = 0; c < n; c++)
            {
                _histograms[c] = new int[numberOfBins];
            }
            for (var i = 0; i < mat.Data.Length; i++)
            {
                _histograms[i % n][mat.Data[i] * numberOfBins / 256]++;
            }
            Invalidate();
        }

        /// <summary>
        /// This draws bare lines with no axes, labels or legend, unlike Emgu CV's chart-based
        /// histogram box.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_histograms == null)
            {
                return;
            }
            for (var c = 0; c < _histograms.Length; c++)
            {
                // Each channel to its own height, so an even alpha channel doesn't flatten the colours.
                var bins = _histograms[c];
                var max = bins.Max();
                var points = bins.Select((count, b) => new PointF(
                    b * (Width - 1f) / (bins.Length - 1), Height - 1 - count * (Height - 1f) / max)).ToArray();
                using (var pen = new Pen(_histograms.Length == 1 ? Color.Black : ChannelColors[c]))
                {
                    e.Graphics.DrawLines(pen, points);
                }
            }
        }
    }
}
