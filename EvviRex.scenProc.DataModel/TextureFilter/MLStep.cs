/*
 * A nearest-colour classifier. Sample points are kept per test image name, and their colours are
 * read from those images each time the step runs. Every input pixel then takes the class of the
 * sample colour closest to it. The chain supplies the test image paths, so the step must belong to
 * a chain before Process runs.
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

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    /// <summary>
    /// A point of a test image marked as matching (class 1) or not (class 0).
    /// </summary>
    [DataContract]
    public class SamplePoint
    {
        public SamplePoint(int x, int y, int clazz)
        {
            X = x;
            Y = y;
            Class = clazz;
        }

        [DataMember]
        public int X { get; private set; }

        [DataMember]
        public int Y { get; private set; }

        [DataMember]
        public int Class { get; private set; }

        public override bool Equals(object obj)
        {
            // Value equality lets RemoveSamplePoint drop a point equal to the one given, not only
            // the same instance; List.Remove takes just the first match.
            return obj is SamplePoint other && other.X == X && other.Y == Y && other.Class == Class;
        }

        public override int GetHashCode()
        {
            return (X * 397 ^ Y) * 397 ^ Class;
        }

        public override string ToString()
        {
            return $"X: {X}, Y: {Y}, class {Class}";
        }
    }

    /// <summary>
    /// Masks the pixels whose colour is nearest to the colour of a class 1 sample point. The points' colours are
    /// read from the chain's test image each point was set on.
    /// </summary>
    [DataContract(IsReference = true)]
    public class MLStep : Step
    {
        public MLStep() : base(new[] { ConnectorType.RGBANIR }, new[] { ConnectorType.MASK })
        {
            Samples = new Dictionary<string, List<SamplePoint>>();
        }

        /// <summary>
        /// Sample points by the file name of the test image they were set on.
        /// </summary>
        [DataMember, Browsable(false)]
        public Dictionary<string, List<SamplePoint>> Samples { get; private set; }

        public override string StepName()
        {
            return "Sample point detection";
        }

        public void AddSamplePoint(string imageName, Point p, int clazz)
        {
            // Creates the list on the first point for an image; duplicate points are kept.
            if (!Samples.ContainsKey(imageName))
            {
                Samples[imageName] = new List<SamplePoint>();
            }
            Samples[imageName].Add(new SamplePoint(p.X, p.Y, clazz));
        }

        public void RemoveSamplePoint(string imageName, SamplePoint point)
        {
            if (Samples.ContainsKey(imageName))
            {
                Samples[imageName].Remove(point);
            }
        }

        public void RemoveAllSamplePoints()
        {
            Samples.Clear();
        }

        public void RemoveAllSamplePointsImage(string imageName)
        {
            Samples.Remove(imageName);
        }

        protected override Mat[] Process(Mat[] inputs, EventLogMessage log)
        {
            var colors = new List<byte[]>();
            var classes = new List<int>();
            foreach (var sample in Samples)
            {
                // Samples are keyed by file name only, so the first test image with that name is
                // used, and names with no existing test image are skipped.
                var file = Chain.GetTestImages().FirstOrDefault(f => Path.GetFileName(f) == sample.Key);
                if (file == null || !File.Exists(file))
                {
                    continue;
                }
                var image = new Image<Rgb, byte>(file).Mat;
                // Points beyond the image's right or bottom edge are left out, e.g. a point at X
                // 512 on a 512 pixel wide image.
                foreach (var point in sample.Value.Where(p => p.X < image.Width && p.Y < image.Height))
                {
                    // GetData takes row then column, so Y comes first; each entry holds the
                    // point's three channel bytes.
                    colors.Add(image.GetData(point.Y, point.X));
                    classes.Add(point.Class);
                }
            }
            // With no colours the loop below never runs, so every pixel gets 0.
            if (colors.Count == 0)
            {
                log?.Invoke("The step has no sample points on its test images, its mask is empty", StepName(), DateTime.Now, EventLogLevel.Warning, string.Empty);
            }

            return Mask(inputs[0], (pixels, o) =>
            {
                var best = int.MaxValue;
                var set = false;
                for (var s = 0; s < colors.Count; s++)
                {
                    // Squared RGB distance, e.g. pixel (100,100,100) against sample (110,100,100)
                    // gives 100.
                    int dr = pixels[o] - colors[s][0], dg = pixels[o + 1] - colors[s][1], db = pixels[o + 2] - colors[s][2];
                    var distance = dr * dr + dg * dg + db * db;
                    // Strict less keeps the earlier sample on a tie: with a class 1 and a class 0
                    // sample both at distance 100, the one listed first decides.
                    if (distance < best)
                    {
                        best = distance;
                        set = classes[s] == 1;
                    }
                }
                return set;
            });
        }
    }
}
