using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    /// <summary>
    /// A chain of image steps from its InputImage to its output steps, with the test images and vectors it is
    /// tried on. Saved as a .tf2 (XML) file.
    /// </summary>
    [DataContract]
    public class TextureFilterChain
    {
        [DataMember]
        private List<Step> _steps = new List<Step>();
        [DataMember]
        private List<string> _testImages = new List<string>();
        [DataMember]
        private List<string> _testVectors = new List<string>();

        /// <summary>
        /// A new chain of an InputImage connected to an OutputImage. tempKey names the sub folder of the
        /// temporary folder where the chain's files are written.
        /// </summary>
        public TextureFilterChain(string tempKey)
        {
            TempKey = tempKey;
            var input = new InputImage { Position = new Point(20, 40) };
            var output = new OutputImage { Position = new Point(260, 40) };
            output.InputConnectors[0].ConnectedOutputConnector = input.OutputConnectors[0];
            AddDetectionStep(input);
            AddDetectionStep(output);
        }

        internal string TempKey { get; private set; }

        public InputImage InputImage => _steps.OfType<InputImage>().First();

        public bool Validate()
        {
            return _steps.All(s => s.Validate());
        }

        public List<Step> GetDetectionSteps()
        {
            return _steps;
        }

        public void AddDetectionStep(Step step)
        {
            step.Chain = this;
            _steps.Add(step);
        }

        /// <summary>
        /// Removes the step and the connections from its outputs.
        /// </summary>
        public void RemoveDetectionStep(Step step)
        {
            _steps.Remove(step);
            foreach (var input in _steps.SelectMany(s => s.InputConnectors).Where(c => c.ConnectedOutputConnector?.DetectionStep == step))
            {
                input.ConnectedOutputConnector = null;
            }
        }

        public bool ContainsStepType(Step step)
        {
            return _steps.Any(s => s.GetType() == step.GetType());
        }

        public SampleImageStep GetSampleImageStep()
        {
            return _steps.OfType<SampleImageStep>().FirstOrDefault();
        }

        public MLStep GetMlStep()
        {
            return _steps.OfType<MLStep>().FirstOrDefault();
        }

        /// <summary>
        /// makeAbsolute stores the file's full path.
        /// </summary>
        public void AddTestImage(string file, bool makeAbsolute)
        {
            _testImages.Add(makeAbsolute ? Path.GetFullPath(file) : file);
        }

        public void RemoveTestImage(int index)
        {
            _testImages.RemoveAt(index);
        }

        public void RemoveTestImages()
        {
            _testImages.Clear();
        }

        public string GetTestImage(int index)
        {
            return _testImages[index];
        }

        public IEnumerable<string> GetTestImages()
        {
            return _testImages;
        }

        /// <summary>
        /// A vector file or a vector string.
        /// </summary>
        public void AddVectorData(string vectorData)
        {
            _testVectors.Add(vectorData);
        }

        public void RemoveVectorData(int index)
        {
            _testVectors.RemoveAt(index);
        }

        public IEnumerable<string> GetTestVectors()
        {
            return _testVectors;
        }

        public void Save(string file)
        {
            using (var writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true }))
            {
                CreateSerializer().WriteObject(writer, this);
            }
        }

        /// <summary>
        /// Reads a chain saved by Save. With resolvePaths, relative test image paths are taken from basePath, or
        /// when that is empty from the file's folder.
        /// </summary>
        public static TextureFilterChain Load(string file, bool resolvePaths, string tempKey, string basePath)
        {
            TextureFilterChain chain;
            using (var reader = XmlReader.Create(file))
            {
                chain = (TextureFilterChain)CreateSerializer().ReadObject(reader);
            }
            chain.TempKey = tempKey;
            if (resolvePaths)
            {
                var folder = string.IsNullOrEmpty(basePath) ? Path.GetDirectoryName(Path.GetFullPath(file)) : basePath;
                chain._testImages = chain._testImages.Select(f => Path.Combine(folder, f)).ToList();
            }
            foreach (var step in chain._steps)
            {
                step.Chain = chain;
            }
            return chain;
        }

        private static DataContractSerializer CreateSerializer()
        {
            var stepTypes = typeof(Step).Assembly.GetTypes().Where(t => typeof(Step).IsAssignableFrom(t) && !t.IsAbstract);
            return new DataContractSerializer(typeof(TextureFilterChain), stepTypes);
        }
    }
}
