/*
 * Drives the texture filter editor form without showing it, calling its private handlers by
 * reflection with hand-built event arguments. Helpers read private fields and send mouse, menu and
 * key events in the order a user would produce them. They also paint the canvas into an off-screen
 * bitmap. Each test builds or changes a chain by clicks, drags and keys on the canvas, then checks
 * the chain's connections and what the property grid shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvviRex.scenProc;
using EvviRex.scenProc.DataModel.TextureFilter;
using Xunit;

namespace EvviRex.Tests
{
    /// <summary>
    /// The texture filter editor in-process, its handlers called as the canvas, menu and key events would. At the
    /// start zoom of 100% canvas points are screen points: Input image at (20, 40) with its output at (100, 85),
    /// Output image at (260, 40) with its input at (260, 85). A step added at (440, 245) lies at (400, 200) with
    /// its input at (400, 245) and its output at (480, 245).
    /// </summary>
    public class TextureFilterEditorTests
    {
        /// <summary>
        /// Connector points taken from the class summary: the input image's output and the output
        /// image's input.
        /// </summary>
        private static readonly Point InputImageOut = new Point(100, 85), OutputImageIn = new Point(260, 85);
        /// <summary>
        /// The input and output connectors of a step added at (440, 245).
        /// </summary>
        private static readonly Point AddedIn = new Point(400, 245), AddedOut = new Point(480, 245);

        /// <summary>
        /// Reads a private instance field by name; a misspelt name makes GetField return null, so
        /// the call fails with NullReferenceException.
        /// </summary>
        private static T Get<T>(TextureFilterEditor form, string field)
        {
            return (T)typeof(TextureFilterEditor).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(TextureFilterEditor form, string handler, params object[] args)
        {
            // Invoke wraps whatever the handler throws in TargetInvocationException; rethrowing
            // the inner exception lets a test fail with the handler's own error.
            try
            {
                typeof(TextureFilterEditor).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static void Paint(TextureFilterEditor form)
        {
            // The paint handler draws into a 600 by 400 off-screen bitmap, with the whole area as
            // its clip rectangle.
            using (var bitmap = new Bitmap(600, 400))
            using (var g = Graphics.FromImage(bitmap))
            {
                Call(form, "PicStepsPaint", Get<PictureBox>(form, "picSteps"), new PaintEventArgs(g, new Rectangle(0, 0, 600, 400)));
            }
        }

        private static void Mouse(TextureFilterEditor form, string handler, Point at, MouseButtons button = MouseButtons.None)
        {
            // One click and zero wheel delta, with the canvas picture box as sender, as for a real
            // canvas event.
            Call(form, handler, Get<PictureBox>(form, "picSteps"), new MouseEventArgs(button, 1, at.X, at.Y, 0));
        }

        private static void Click(TextureFilterEditor form, Point at)
        {
            // The pointer moves onto the point before the press, as a real mouse would.
            Mouse(form, "PicStepsMouseMove", at);
            Mouse(form, "PicStepsMouseDown", at, MouseButtons.Left);
            Mouse(form, "PicStepsMouseUp", at, MouseButtons.Left);
        }

        private static void Drag(TextureFilterEditor form, Point from, Point to)
        {
            Mouse(form, "PicStepsMouseMove", from);
            Mouse(form, "PicStepsMouseDown", from, MouseButtons.Left);
            // The move between press and release carries the held left button, as it would during
            // a real drag.
            Mouse(form, "PicStepsMouseMove", to, MouseButtons.Left);
            Mouse(form, "PicStepsMouseUp", to, MouseButtons.Left);
        }

        private static void Key(TextureFilterEditor form, Keys key)
        {
            // The form itself is the sender, as for a key press on the form.
            Call(form, "TextureFilterEditorKeyDown", form, new KeyEventArgs(key));
        }

        /// <summary>
        /// Adds a sample image step through the canvas menu at (440, 245) and paints the canvas.
        /// </summary>
        private static SampleImageStep AddSampleImageStep(TextureFilterEditor form)
        {
            // Moving first puts the pointer at (440, 245), the point the class summary places the
            // added step from.
            Mouse(form, "PicStepsMouseMove", new Point(440, 245));
            // The clicked item's text picks the kind of step to add.
            Call(form, "MnuStepsItemClicked", form, new ToolStripItemClickedEventArgs(new ToolStripMenuItem("Sample image detection")));
            Paint(form);
            // Reads the added step back from the editor's chain.
            return Get<TextureFilterChain>(form, "_textureFilter").GetSampleImageStep();
        }

        [Fact]
        public void ChainIsBuiltByDraggingConnectionsAndTheClickedStepIsEditedInTheGrid()
        {
            using (var form = new TextureFilterEditor())
            {
                var grid = Get<PropertyGrid>(form, "pgdStepProperties");
                Paint(form);
                var sis = AddSampleImageStep(form);

                // The second drag takes the output image's input away from the input image, which
                // a new chain links it to.
                Drag(form, InputImageOut, AddedIn);
                Drag(form, AddedOut, OutputImageIn);
                // (440, 220) lies inside the added step, whose corner is at (400, 200), so the
                // click puts it in the grid.
                Click(form, new Point(440, 220));
                ((SampleImageStep)grid.SelectedObject).Tolerance = 300;
                // The step is edited through the grid's object, then the grid's value-changed
                // handler is raised by hand; the test expects the 300 to end up as 255.
                Call(form, "PgdStepPropertiesPropertyValueChanged", grid, null);

                var chain = Get<TextureFilterChain>(form, "_textureFilter");
                Assert.True(chain.Validate());
                // The output image's input now ends on the sample step's output, so the chain runs
                // through the new step.
                Assert.Same(sis.OutputConnectors[0], chain.GetDetectionSteps().OfType<OutputImage>().Single().InputConnectors[0].ConnectedOutputConnector);
                Assert.Same(sis, grid.SelectedObject);
                Assert.Equal(255, sis.Tolerance);
            }
        }

        [Fact]
        public void DragReleasedOnAConnectorOfTheSameKindConnectsNothing()
        {
            using (var form = new TextureFilterEditor())
            {
                Paint(form);
                var sis = AddSampleImageStep(form);
                var outputImage = Get<TextureFilterChain>(form, "_textureFilter").GetDetectionSteps().OfType<OutputImage>().Single();

                // Output to output, then input to input: each drop lands on a connector of the
                // same kind as where the drag began.
                Drag(form, InputImageOut, AddedOut);
                Drag(form, AddedIn, OutputImageIn);

                Assert.Null(sis.InputConnectors[0].ConnectedOutputConnector);
                // The output image keeps its link to the input image's output, which it has before
                // any drag.
                Assert.Same(Get<TextureFilterChain>(form, "_textureFilter").InputImage.OutputConnectors[0], outputImage.InputConnectors[0].ConnectedOutputConnector);
            }
        }

        [Fact]
        public void PropertyGridShowsTheStepChosenWithKeysAndNothingOnceItIsDeleted()
        {
            using (var form = new TextureFilterEditor())
            {
                var grid = Get<PropertyGrid>(form, "pgdStepProperties");
                var chain = Get<TextureFilterChain>(form, "_textureFilter");
                Paint(form);

                // (60, 60) lies inside the input image at (20, 40), selecting it before the key
                // press.
                Click(form, new Point(60, 60));
                // After the D key the grid shows the output image instead.
                Key(form, Keys.D);
                Assert.Same(chain.GetDetectionSteps().OfType<OutputImage>().Single(), grid.SelectedObject);

                var sis = AddSampleImageStep(form);
                Click(form, new Point(440, 220));
                Assert.Same(sis, grid.SelectedObject);
                // Deleting the selected step leaves the grid empty.
                Key(form, Keys.Delete);
                Assert.Null(grid.SelectedObject);
            }
        }

        [Fact]
        public void NewAfterALoadLetsTheClicksSelectTheNewChainsSteps()
        {
            // A GUID in the name keeps test runs from sharing the file.
            string file = Path.Combine(Path.GetTempPath(), "tfEditor_" + Guid.NewGuid().ToString("N") + ".tf2");
            var saved = new TextureFilterChain("textureFilterEditorTests");
            // The saved step sits where an added step would, so a click at (440, 220) would hit it
            // if the loaded chain were still in use.
            saved.AddDetectionStep(new SampleImageStep { Position = new Point(400, 200) });
            saved.Save(file);
            using (var form = new TextureFilterEditor())
            {
                var grid = Get<PropertyGrid>(form, "pgdStepProperties");
                // The recent-file handler opens the path given as the menu item's text.
                Call(form, "OpenRecentFile_Click", new ToolStripMenuItem(file), EventArgs.Empty);
                Paint(form);

                Call(form, "cmdNew_Click", form, EventArgs.Empty);
                Paint(form);
                // After New the loaded step's place is empty, so the click selects nothing.
                Click(form, new Point(440, 220));
                Assert.Null(grid.SelectedObject);
                Click(form, new Point(60, 60));
                // The field is read anew so the check uses the chain New left in it.
                Assert.Same(Get<TextureFilterChain>(form, "_textureFilter").InputImage, grid.SelectedObject);
            }
            File.Delete(file);
        }

        [Fact]
        public void StepZoomOutButtonStopsAtTenPercent()
        {
            using (var form = new TextureFilterEditor())
            {
                // Twelve presses, and the label still reads 10%: zooming out goes no lower.
                for (var i = 0; i < 12; i++)
                {
                    Call(form, "cmdStepZoomOut_ButtonClick", form, EventArgs.Empty);
                }

                Assert.Equal("10%", Get<ToolStripStatusLabel>(form, "lblStepZoom").Text);
            }
        }
    }
}
