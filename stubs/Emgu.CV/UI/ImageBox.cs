// Stand-in for Emgu CV 3.x ImageBox: shows an IImage zoomed and scrolled; Paint handlers draw in image coordinates.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Emgu.CV.UI
{
    public class ImageBox : PictureBox
    {
        public enum FunctionalModeOption
        {
            Minimum,
            Everything
        }

        private IImage _image;
        private Bitmap _bitmap;
        private double _zoomScale = 1;

        public ImageBox()
        {
            HorizontalScrollBar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false };
            VerticalScrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            HorizontalScrollBar.ValueChanged += (s, e) => Invalidate();
            VerticalScrollBar.ValueChanged += (s, e) => Invalidate();
            Controls.Add(HorizontalScrollBar);
            Controls.Add(VerticalScrollBar);
        }

        /// <summary>
        /// This is stored but never read here, so no mode adds the context menu, wheel zoom or
        /// panning of Emgu CV's Everything mode. It defaults to Minimum, where Emgu CV defaults to
        /// Everything.
        /// </summary>
        public FunctionalModeOption FunctionalMode { get; set; }
        public HScrollBar HorizontalScrollBar { get; }
        public VScrollBar VerticalScrollBar { get; }

        public new IImage Image
        {
            get { return _image; }
            set
            {
                _image = value;
                _bitmap?.Dispose();
                _bitmap = value?.Bitmap;
                Invalidate();
            }
        }

        /// <summary>
        /// Zooms so that the image point under fixPoint (in display coordinates) stays there.
        /// </summary>
        public void SetZoomScale(double zoomScale, Point fixPoint)
        {
            var x = HorizontalScrollBar.Value + fixPoint.X / _zoomScale - fixPoint.X / zoomScale;
            var y = VerticalScrollBar.Value + fixPoint.Y / _zoomScale - fixPoint.Y / zoomScale;
            _zoomScale = zoomScale;
            if (_image != null)
            {
                HorizontalScrollBar.Maximum = Math.Max(0, (int)(_image.Size.Width - (Width - VerticalScrollBar.Width) / zoomScale));
                VerticalScrollBar.Maximum = Math.Max(0, (int)(_image.Size.Height - (Height - HorizontalScrollBar.Height) / zoomScale));
            }
            HorizontalScrollBar.Value = (int)Math.Max(HorizontalScrollBar.Minimum, Math.Min(HorizontalScrollBar.Maximum, x));
            VerticalScrollBar.Value = (int)Math.Max(VerticalScrollBar.Minimum, Math.Min(VerticalScrollBar.Maximum, y));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            pe.Graphics.ScaleTransform((float)_zoomScale, (float)_zoomScale);
            pe.Graphics.TranslateTransform(-HorizontalScrollBar.Value, -VerticalScrollBar.Value);
            if (_bitmap != null)
            {
                pe.Graphics.DrawImage(_bitmap, 0, 0, _bitmap.Width, _bitmap.Height);
            }
            base.OnPaint(pe);
        }
    }
}
