/*
 * Checks that a terrain level name holds the level and the tile column and row, scaled to level
 * 16, as four hexadecimal digits each.
 */
using EvviRex.AF2Utils;
using EvviRex.Geometry;
using Xunit;

namespace EvviRex.Tests
{
    public class TerrainLevelTests
    {
        [Fact]
        public void NameScalesTileIndicesToLevelSixteen()
        {
            // Level 10 tiles are 360/1024 by 180/1024 degrees; (0.5, 0.1) lies in tile (513, 512).
            Assert.Equal("10_8040_8000", TerrainLevel.GetName(10, new Vector3D(0.5, 0.1, 0)));
            // The south-west corner (-180, -90) falls in tile (0, 0), so both scaled indices are
            // zero.
            Assert.Equal("16_0000_0000", TerrainLevel.GetName(16, new Vector3D(-180, -90, 0)));
        }
    }
}
