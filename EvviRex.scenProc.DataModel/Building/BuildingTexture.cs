using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvviRex.Object.Processor.Building
{
    /// <summary>
    /// A cut of a texture file used on building walls, with the windows drawn on it. Offsets and sizes are
    /// fractions of the image; windows are in the cut's 0..1 space with Y pointing up.
    /// </summary>
    public class BuildingTexture
    {
        public enum MappingMode
        {
            Texture,
            GableAspectCorrection,
            GableWindowAspectCorrectionAndWindows
        }

        public string File { get; set; } = string.Empty;
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public double SizeX { get; set; } = 1;
        public double SizeY { get; set; } = 1;
        /// <summary>Metres, of MaximumSegmentHeight.</summary>
        public double GroundFloorHeight { get; set; }
        /// <summary>Metres the cut's height stands for.</summary>
        public double MaximumSegmentHeight { get; set; } = 10;
        /// <summary>Metres the cut's width stands for.</summary>
        public double MaximumSegmentLength { get; set; } = 10;
        /// <summary>Margin kept around each window, in the cut's 0..1 space.</summary>
        public float WindowOffSetX { get; set; }
        public float WindowOffsetY { get; set; }
        public List<RectangleF> Windows { get; set; } = new List<RectangleF>();

        public BuildingTexture Clone()
        {
            BuildingTexture clone = (BuildingTexture)MemberwiseClone();
            clone.Windows = new List<RectangleF>(Windows);
            return clone;
        }

        /// <summary>
        /// The share (0..1) of the windows shown whole when the cut is mapped from its lower left corner onto
        /// a wall of length x and height y (Texture), or onto a gable of base x and rise hw (the gable modes;
        /// the roof angle that y stands for is in hw). All in the cut's 0..1 space. With windows, a gable
        /// keeps each window's margin (WindowOffSetX, WindowOffsetY) whole as well.
        /// </summary>
        public double GetMappingXPossiblePercentage(MappingMode mode, float y, float hw, float x)
        {
            if (Windows.Count == 0)
            {
                return 0;
            }

            int whole = 0;
            foreach (RectangleF window in Windows)
            {
                RectangleF w = window;
                if (mode == MappingMode.GableWindowAspectCorrectionAndWindows)
                {
                    w.Inflate(WindowOffSetX, WindowOffsetY);
                }

                // The roof falls linearly from the ridge at x / 2 to 0 at both ends; the top corners of the
                // window must stay under it.
                float top = mode == MappingMode.Texture ? y : 2 * hw * Math.Min(w.X, x - w.Right) / x;
                if (w.X >= 0 && w.Right <= x && w.Y >= 0 && w.Y + w.Height <= top)
                {
                    whole++;
                }
            }

            return whole / (double)Windows.Count;
        }
    }
}
