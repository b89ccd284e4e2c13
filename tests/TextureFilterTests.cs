/*
 * Tests texture filter chains without the editor. Steps are built, connected, validated, saved and
 * loaded, then run on tiny PNGs, and the mask bytes they produce are compared. Each test instance
 * gets its own temporary folder for the images it writes; the constructor creates it and Dispose
 * deletes it with its contents.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Emgu.CV;
using Emgu.CV.Structure;
using EvviRex.scenProc.DataModel.TextureFilter;
using Xunit;

namespace EvviRex.Tests
{
    public class TextureFilterTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps the folders of separate test instances apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "tfTests_" + Guid.NewGuid());

        public TextureFilterTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A one-row PNG of the given pixels.
        /// </summary>
        private string Png(string name, params Color[] pixels)
        {
            var file = Path.Combine(_folder, name);
            // One row as wide as the pixel list, so each colour is one pixel and each expected
            // mask byte below belongs to one of them.
            using (var bitmap = new Bitmap(pixels.Length, 1))
            {
                for (var x = 0; x < pixels.Length; x++)
                {
                    bitmap.SetPixel(x, 0, pixels[x]);
                }
                bitmap.Save(file);
            }
            return file;
        }

        private static byte[] Run(TextureFilterChain chain, Step step, string image)
        {
            // The image is loaded as RGBA and handed to the chain's input image before the step is
            // asked for its output.
            chain.InputImage.SetInputImage(new Image<Rgba, byte>(image).Mat);
            // The bytes come back one per input pixel, 255 or 0, as the expected arrays show.
            return step.GetImage(0, null, default, null, null).GetData();
        }

        private static void Connect(Step from, Step to)
        {
            // Only the first connector of each side is used, and the link is stored on the input.
            to.InputConnectors[0].ConnectedOutputConnector = from.OutputConnectors[0];
        }

        [Fact]
        public void SavedChainLoadsAndRunsToMask()
        {
            var chain = new TextureFilterChain("textureFilterTests");
            var sis = new SampleImageStep { Position = new Point(100, 200) };
            var blend = new OutputBlendmask();
            chain.AddDetectionStep(sis);
            chain.AddDetectionStep(blend);
            Connect(chain.InputImage, sis);
            Connect(sis, blend);
            var sample = Png("sample.png", Color.Red);
            sis.AddSampleImage(sample);
            // The sample file is deleted before saving, so the loaded chain matches red without
            // it.
            File.Delete(sample);
            chain.Save(Path.Combine(_folder, "chain.tf2"));

            var loaded = TextureFilterChain.Load(Path.Combine(_folder, "chain.tf2"), true, "textureFilterTests", "");

            var loadedBlend = loaded.GetDetectionSteps().OfType<OutputBlendmask>().Single();
            Assert.True(loaded.Validate());
            Assert.Equal(new Point(100, 200), loaded.GetSampleImageStep().Position);
            // Red, blue, red gives 255, 0, 255: only the pixels matching the red sample are set.
            Assert.Equal(new byte[] { 255, 0, 255 }, Run(loaded, loadedBlend, Png("in.png", Color.Red, Color.Blue, Color.Red)));
        }

        [Fact]
        public void InputsValidateOnlyWhenConnectedToFittingKind()
        {
            var chain = new TextureFilterChain("textureFilterTests");
            var sis = new SampleImageStep();
            var ml = new MLStep();
            chain.AddDetectionStep(sis);
            chain.AddDetectionStep(ml);
            // Two unconnected steps make the chain invalid.
            Assert.False(chain.Validate());

            Connect(chain.InputImage, sis);
            Connect(sis, ml);
            Assert.True(sis.Validate());
            // The sample step's output does not fit the ML step's input, so the ML step stays
            // invalid though connected.
            Assert.False(ml.Validate());

            Connect(chain.InputImage, ml);
            // Pointing the ML input at the input image's output makes the chain valid.
            Assert.True(chain.Validate());

            Connect(sis, chain.GetDetectionSteps().OfType<OutputImage>().Single());
            chain.RemoveDetectionStep(sis);
            // The output image still points at the removed step's output, so the chain fails
            // validation.
            Assert.False(chain.Validate());
        }

        [Fact]
        public void SampleImageStepMasksColoursWithinSampleRangeWidenedByTolerance()
        {
            var chain = new TextureFilterChain("textureFilterTests");
            var sis = new SampleImageStep();
            chain.AddDetectionStep(sis);
            Connect(chain.InputImage, sis);
            // The two samples span red 10 to 30, green 10 to 50 and blue 10 to 30.
            sis.AddSampleImage(Png("sample.png", Color.FromArgb(10, 10, 10), Color.FromArgb(30, 50, 30)));
            var input = Png("in.png", Color.FromArgb(20, 40, 20), Color.FromArgb(20, 55, 20), Color.FromArgb(5, 10, 10));

            // (20, 40, 20) lies inside; (20, 55, 20) has green 5 above the span and (5, 10, 10)
            // has red 5 below it.
            Assert.Equal(new byte[] { 255, 0, 0 }, Run(chain, sis, input));
            sis.Tolerance = 5;
            // A tolerance of 5 widens the span to red 5 to 35 and green 5 to 55, taking in all
            // three.
            Assert.Equal(new byte[] { 255, 255, 255 }, Run(chain, sis, input));
        }

        [Fact]
        public void MlStepMasksByNearestSamplePointColourOfItsTestImage()
        {
            var chain = new TextureFilterChain("textureFilterTests");
            var ml = new MLStep();
            chain.AddDetectionStep(ml);
            Connect(chain.InputImage, ml);
            chain.AddTestImage(Png("test.png", Color.Green, Color.Blue, Color.Red), true);
            // Samples are keyed by the test image's file name: green at (0, 0) gets label 1, blue
            // at (1, 0) label 0, and the red pixel is no sample.
            ml.AddSamplePoint("test.png", new Point(0, 0), 1);
            ml.AddSamplePoint("test.png", new Point(1, 0), 0);

            // (0, 100, 0) is nearest green and (0, 0, 200) nearest blue. Yellow's squared distance
            // is 81154 to green (0, 128, 0) and 195075 to blue, giving 255; purple (128, 0, 128)
            // is 49152 from green and 32513 from blue, giving 0.
            Assert.Equal(new byte[] { 255, 0, 255, 0 },
                Run(chain, ml, Png("in.png", Color.FromArgb(0, 100, 0), Color.FromArgb(0, 0, 200), Color.Yellow, Color.Purple)));
        }

        [Fact]
        public void SamplePointIsRemovedByAnEqualCopy()
        {
            var ml = new MLStep();
            ml.AddSamplePoint("a.png", new Point(3, 4), 1);
            ml.AddSamplePoint("a.png", new Point(3, 4), 0);

            // Equality includes the label: the copy with label 1 removes only that point and
            // leaves the label-0 point at the same place.
            ml.RemoveSamplePoint("a.png", new SamplePoint(3, 4, 1));

            Assert.Equal(new[] { new SamplePoint(3, 4, 0) }, ml.Samples["a.png"]);
        }
    }
}
