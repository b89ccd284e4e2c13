using System;
using EvviRex.Geometry;

namespace EvviRex.Autogen
{
    /// <summary>
    /// A terrain tile of level LOD: 90/2^LOD degrees of latitude by 120/2^LOD of longitude, on
    /// the grid that starts at 0,0. Its name has LOD + 2 digits: the LOD 0 row (0..1 from 90 S)
    /// and column (0..3 from 240 W), then one quarter per level (2 * north half + east half).
    /// </summary>
    public class TerrainLod
    {
        public string Name { get; private set; }
        public BoundingBox Extends { get; private set; }

        private TerrainLod(int lod, int col, int row)
        {
            var digits = new char[lod + 2];
            digits[0] = (char)('0' + (row >> lod));
            digits[1] = (char)('0' + (col >> lod));
            for (int i = 0; i < lod; i++)
            {
                int bit = lod - 1 - i;
                digits[i + 2] = (char)('0' + 2 * ((row >> bit) & 1) + ((col >> bit) & 1));
            }
            Name = new string(digits);
            // The column and row count from 240 W and 90 S, so shift back to the 0,0 grid.
            double sizeLat = 90.0 / Math.Pow(2.0, lod);
            double sizeLon = sizeLat * 4.0 / 3.0;
            double minLon = (col - (2 << lod)) * sizeLon;
            double minLat = (row - (1 << lod)) * sizeLat;
            Extends = new BoundingBox { min = new Vector3D(minLon, minLat, 0), max = new Vector3D(minLon + sizeLon, minLat + sizeLat, 0) };
        }

        /// <summary>
        /// level is the name's digit count, LOD + 2.
        /// </summary>
        public static TerrainLod GetFromCenterCoordinate(Vector3D center, int level)
        {
            GetIndices(center, level - 2, out int col, out int row);
            return new TerrainLod(level - 2, col, row);
        }

        private static void GetIndices(Vector3D point, int lod, out int col, out int row)
        {
            double sizeLat = 90.0 / Math.Pow(2.0, lod);
            double sizeLon = sizeLat * 4.0 / 3.0;
            // 180 E belongs to the tile that ends there.
            col = Math.Min((int)Math.Floor(point.x / sizeLon), (int)Math.Ceiling(180.0 / sizeLon) - 1) + (2 << lod);
            // The north pole belongs to the last row.
            row = Math.Min((int)Math.Floor(point.y / sizeLat) + (1 << lod), (2 << lod) - 1);
        }

        public static TerrainLod GetFromString(string tileName)
        {
            int row = tileName[0] - '0';
            int col = tileName[1] - '0';
            for (int i = 2; i < tileName.Length; i++)
            {
                int quarter = tileName[i] - '0';
                row = row * 2 + quarter / 2;
                col = col * 2 + quarter % 2;
            }
            return new TerrainLod(tileName.Length - 2, col, row);
        }

        /// <summary>
        /// The QMID cell of level n is the tile of LOD n + 2, named level_column_row.
        /// </summary>
        public static string QMIDName(Vector3D center, int n)
        {
            GetIndices(center, n + 2, out int col, out int row);
            return string.Format("{0}_{1}_{2}", n, col, row);
        }
    }
}
