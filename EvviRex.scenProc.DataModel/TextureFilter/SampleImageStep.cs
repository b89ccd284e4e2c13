/*
 * Learns a colour box from sample images. On each run it decodes every stored image, widens a
 * per-channel minimum and maximum by Tolerance, and masks the input pixels whose three channels
 * all fall in that box. The images live as raw file bytes so they are saved with the chain, and
 * GetSampleImages writes them back out to the chain's temporary folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Emgu.CV;
using Emgu.CV.Structure;
using EvviRex.Interfaces;
using EvviRex.Utils;

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    /// <summary>
    /// Masks the pixels whose colour lies, channel by channel, within the colours of its sample images.
    /// The sample images are kept in the step (and so in the saved chain) as their file contents.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SampleImageStep : Step
    {
        [DataMember]
        private List<byte[]> _sampleImages = new List<byte[]>();

        public SampleImageStep() : base(new[] { ConnectorType.RGBANIR }, new[] { ConnectorType.MASK })
        {
        }

        [DataMember]
        [Description("How far (0 to 255) a colour may lie outside the sample colours and still match.")]
        public int Tolerance { get; set; }

        public override string StepName()
        {
            return "Sample image detection";
        }

        public override void CheckProperties()
        {
            // Clamps to 0..255, e.g. 300 becomes 255 and -5 becomes 0.
            Tolerance = Math.Max(0, Math.Min(255, Tolerance));
        }

        public void AddSampleImage(string file)
        {
            _sampleImages.Add(File.ReadAllBytes(file));
        }

        public void RemoveSampleImage(int index)
        {
            // Later images shift down one index, so the files GetSampleImages writes are
            // renumbered.
            _sampleImages.RemoveAt(index);
        }

        public void RemoveAllSampleImages()
        {
            _sampleImages.Clear();
        }

        /// <summary>
        /// The sample images, written to files in the chain's temporary folder.
        /// </summary>
        public IEnumerable<string> GetSampleImages()
        {
            var folder = TempFolder.GetFolder(Chain.TempKey);
            return _sampleImages.Select((bytes, i) =>
            {
                // Names come from the list position, so every call rewrites the same sample0.tif,
                // sample1.tif and so on.
                var file = Path.Combine(folder, $"sample{i}.tif");
                File.WriteAllBytes(file, bytes);
                return file;
            }).ToList();
        }

        protected override Mat[] Process(Mat[] inputs, EventLogMessage log)
        {
            // Bounds start outside the byte range, so with no samples no pixel can pass and the
            // mask is all 0.
            int[] min = { 256, 256, 256 }, max = { -1, -1, -1 };
            foreach (var bytes in _sampleImages)
            {
                using (var bitmap = new Bitmap(new MemoryStream(bytes)))
                {
                    var data = new Image<Rgb, byte>(bitmap).Mat.GetData();
                    for (var i = 0; i < data.Length; i++)
                    {
                        // i % 3 picks the channel within each RGB triple. Red values 100 to 120
                        // with Tolerance 10 give a red range of 90 to 130. Bounds may go below 0
                        // or above 255, which only widens the match.
                        min[i % 3] = Math.Min(min[i % 3], data[i] - Tolerance);
                        max[i % 3] = Math.Max(max[i % 3], data[i] + Tolerance);
                    }
                }
            }
            if (_sampleImages.Count == 0)
            {
                log?.Invoke("The step has no sample images, its mask is empty", StepName(), DateTime.Now, EventLogLevel.Warning, string.Empty);
            }

            return Mask(inputs[0], (pixels, o) =>
            {
                var inside = true;
                for (var c = 0; c < 3; c++)
                {
                    // A pixel matches only if all three channels are in range.
                    inside &= pixels[o + c] >= min[c] && pixels[o + c] <= max[c];
                }
                return inside;
            });
        }
    }
}
