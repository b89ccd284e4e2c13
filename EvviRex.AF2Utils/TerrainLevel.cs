/*
 * Builds a terrain tile name from a level and a position whose x and y are shifted by 180 and 90
 * degrees, with tile sizes halving each level.
 */
using System;
using EvviRex.Geometry;

namespace EvviRex.AF2Utils
{
    public class TerrainLevel
    {
        public static string GetName(int level, Vector3D pos)
        {
            var x = Convert.ToInt32(Math.Floor((pos.x + 180.0) / GetTileSizeX(level)));
            var y = Convert.ToInt32(Math.Floor((pos.y + 90.0) / GetTileSizeY(level)));

            // Scales indices to a level-16 grid: level 14 gives 4, so index 3 prints as 000C.
            var conversion = Convert.ToInt32(Math.Pow(2.0, (16 - level)));

            return $"{level.ToString("00")}_{(x * conversion).ToString("X4")}_{(y * conversion).ToString("X4")}";

        }

        public static double GetTileSizeX(int level)
        {
            return 360.0 / Math.Pow(2.0, level);
        }

        public static double GetTileSizeY(int level)
        {
            return 180.0 / Math.Pow(2.0, level);
        }

    }

}
