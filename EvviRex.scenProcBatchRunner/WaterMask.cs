using System;
using System.Drawing;
using EvviRex.Geometry;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// The water mask of one LOD: a world map whose pixel rows are that LOD's tile rows (LOD n
    /// has 2^(n+1) of them), so LOD 3 reads watermask_16 and LOD 10 watermask_2048; coarser LODs
    /// use the smallest map and finer ones the largest. Blue pixels (blue above red and green)
    /// are water; the blank placeholder maps have none, so excluding water keeps every tile.
    /// </summary>
    public class WaterMask
    {
        private readonly string name;
        private Bitmap mask;

        // The map is read on first use: JobGenerator makes a WaterMask even when water is not excluded.
        public WaterMask(int lod)
        {
            name = "watermask_" + (1 << Math.Max(4, Math.Min(11, lod + 1)));
        }

        public bool IsWater(Vector3D position)
        {
            if (mask == null)
                mask = (Bitmap)WaterMaskResource.ResourceManager.GetObject(name);
            int x = Math.Min(mask.Width - 1, (int)((position.x + 180.0) / 360.0 * mask.Width));
            int y = Math.Min(mask.Height - 1, (int)((90.0 - position.y) / 180.0 * mask.Height));
            Color c = mask.GetPixel(x, y);
            return c.B > c.R && c.B > c.G;
        }
    }
}
