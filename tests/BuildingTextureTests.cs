/*
 * Checks the building texture pieces from outside. A TextureConfiguration should survive a save
 * and load through a temporary file, and GetMappingXPossiblePercentage should give the expected
 * results in the wall and gable modes. MoveTexture should move textures between named groups, and
 * the editor form should paint a texture whose file cannot be read. The editor test reaches
 * non-public fields and methods by reflection, so renaming them breaks it at run time rather than
 * at compile time.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvviRex.Object.Processor.Building;
using EvviRex.scenProc;
using Xunit;
using Mode = EvviRex.Object.Processor.Building.BuildingTexture.MappingMode;

namespace EvviRex.Tests
{
    public class BuildingTextureTests
    {
        [Fact]
        public void SavedConfigurationLoadsTheSame()
        {
            // Every value differs from its default, so a property dropped or mixed up on save or
            // load shows up.
            BuildingTexture texture = new BuildingTexture { File = "wall.png", OffsetX = 0.25, SizeY = 0.5, GroundFloorHeight = 3, WindowOffsetY = 0.02f };
            texture.Windows.Add(new RectangleF(0.1f, 0.2f, 0.3f, 0.4f));
            TextureConfiguration config = new TextureConfiguration();
            config.AddTexture(texture, "houses");
            // A clone goes into the same group, so the group holds two entries, and the second one
            // is read back below.
            config.AddTexture(texture.Clone(), "houses");
            string file = Path.GetTempFileName();

            config.Save(file);
            TextureConfiguration loaded = TextureConfiguration.Load(file);
            // The file is deleted straight after loading, before any assertion can fail.
            File.Delete(file);

            Assert.Equal(2, loaded.Textures["houses"].Count);
            BuildingTexture back = loaded.Textures["houses"][1];
            // Boxed values compare by type as well as by value, so the expected literals must
            // match the property types: 3.0 is a double and 0.02f is a float.
            Assert.Equal(new object[] { "wall.png", 0.25, 0.5, 3.0, 0.02f }, new object[] { back.File, back.OffsetX, back.SizeY, back.GroundFloorHeight, back.WindowOffsetY });
            Assert.Equal(texture.Windows, back.Windows);
        }

        [Fact]
        public void WallShowsTheWindowsInsideItsLengthAndHeight()
        {
            BuildingTexture texture = new BuildingTexture();
            // The two windows span 0.1..0.3 and 0.6..0.8 across.
            texture.Windows.Add(new RectangleF(0.1f, 0.1f, 0.2f, 0.2f));
            texture.Windows.Add(new RectangleF(0.6f, 0.1f, 0.2f, 0.2f));

            // Only the arguments change between these cases: raising the last one from 0.5 to 0.9
            // moves the result from 0.5 to 1.0, and lowering the second from 0.5 to 0.25 drops it
            // to 0.0.
            Assert.Equal(0.5, texture.GetMappingXPossiblePercentage(Mode.Texture, 0.5f, 0.125f, 0.5f));
            Assert.Equal(1.0, texture.GetMappingXPossiblePercentage(Mode.Texture, 0.5f, 0.125f, 0.9f));
            Assert.Equal(0.0, texture.GetMappingXPossiblePercentage(Mode.Texture, 0.25f, 0.125f, 0.9f));
        }

        [Fact]
        public void GableShowsTheWindowsUnderItsRoof()
        {
            // Base 1, ridge 0.5 high at 0.5: the roof is 0.2 high at 0.2 and 0.8.
            BuildingTexture texture = new BuildingTexture { WindowOffSetX = 0.05f };
            // Over 0.4..0.6 the roof is 0.4 high, above this window's top at 0.3.
            texture.Windows.Add(new RectangleF(0.4f, 0.1f, 0.2f, 0.2f));
            // Over 0.1..0.2 the roof is at most 0.2 high, below this window's top at 0.3, so this
            // window is left out.
            texture.Windows.Add(new RectangleF(0.1f, 0.0f, 0.1f, 0.3f));

            Assert.Equal(0.5, texture.GetMappingXPossiblePercentage(Mode.GableAspectCorrection, 0, 0.5f, 1));
            // With a ridge 0.2 high, the roof over 0.4..0.6 is only 0.1, which is under the first
            // window's top at 0.3.
            Assert.Equal(0.0, texture.GetMappingXPossiblePercentage(Mode.GableAspectCorrection, 0, 0.2f, 1));
            // The margin widens the first window to 0.35..0.65, where the roof is 0.35 high.
            Assert.Equal(0.5, texture.GetMappingXPossiblePercentage(Mode.GableWindowAspectCorrectionAndWindows, 0, 0.5f, 1));
            // With a ridge 0.4 high, the roof at 0.35 is 0.25, which is under the widened window's
            // top at 0.3.
            Assert.Equal(0.0, texture.GetMappingXPossiblePercentage(Mode.GableWindowAspectCorrectionAndWindows, 0, 0.4f, 1));
        }

        [Fact]
        public void MoveTextureLeavesNoEmptyGroup()
        {
            BuildingTexture texture = new BuildingTexture();
            TextureConfiguration config = new TextureConfiguration();
            config.AddTexture(texture, "a");
            config.AddTexture(new BuildingTexture(), "b");

            // Moving the only texture out of "a" empties that group, and the texture lands after
            // the one already in "b", at index 1.
            config.MoveTexture(texture, "a", "b");

            Assert.False(config.Textures.ContainsKey("a"));
            Assert.Same(texture, config.Textures["b"][1]);
            // A texture that is not in the group (the editor's previous one after New or Load) stays out.
            config.MoveTexture(new BuildingTexture(), "b", "c");
            Assert.False(config.Textures.ContainsKey("c"));
        }

        [Fact]
        public void ATextureFileThatCannotBeReadLeavesThePictureEmpty()
        {
            // No such file is created, so loading its picture fails.
            BuildingTexture texture = new BuildingTexture { File = "missing.dds" };
            texture.Windows.Add(new RectangleF(0.1f, 0.2f, 0.3f, 0.4f));
            TextureConfiguration config = new TextureConfiguration();
            config.AddTexture(texture, "houses");

            using (var editor = new BuildingTextureConfigEditor())
            using (var bitmap = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Both helpers look up non-public instance members by name.
                object Call(string method, params object[] args) => typeof(BuildingTextureConfigEditor).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
                FieldInfo Field(string name) => typeof(BuildingTextureConfigEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                // As a loaded configuration whose texture is not there, with that texture picked in the list.
                editor.Show();
                Field("textureConfig").SetValue(editor, config);
                Call("UpdateTextureList", texture, false);
                // The paint handler is called directly on an offscreen bitmap with the editor as
                // sender, so it runs without a real paint cycle. Any exception it throws fails the
                // test.
                Call("picWindows_Paint", editor, new PaintEventArgs(g, new Rectangle(0, 0, 100, 100)));

                // The property grid still shows the picked texture even though its picture could
                // not be loaded.
                Assert.Same(texture, ((PropertyGrid)Field("pgdTextureConfig").GetValue(editor)).SelectedObject);
                Assert.Null(((PictureBox)Field("picWindows").GetValue(editor)).Image);
            }
        }
    }
}
