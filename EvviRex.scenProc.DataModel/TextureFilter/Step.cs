using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using Emgu.CV;
using Emgu.CV.Structure;
using EvviRex.Geometry;
using EvviRex.Interfaces;

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    public enum StepChangeType
    {
        PROPERTY,
        CONNECTION
    }

    /// <summary>
    /// One step of a texture filter chain: it pulls the images of its connected inputs and makes its outputs.
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class Step
    {
        private static readonly Image BlankIcon = new Bitmap(66, 62);

        protected Step(ConnectorType[] inputs, ConnectorType[] outputs)
        {
            InputConnectors = inputs.Select(t => new InputConnector(this, t)).ToArray();
            OutputConnectors = outputs.Select(t => new OutputConnector(this, t)).ToArray();
            Name = string.Empty;
        }

        public event Action<Step, StepChangeType> StepChanged;

        [DataMember]
        [Description("A name of your own, shown below the step.")]
        public string Name { get; set; }

        [DataMember, Browsable(false)]
        public Point Position { get; set; }

        [DataMember, Browsable(false)]
        public int VisualizeOutputConnector { get; set; }

        [DataMember, Browsable(false)]
        public InputConnector[] InputConnectors { get; private set; }

        [DataMember, Browsable(false)]
        public OutputConnector[] OutputConnectors { get; private set; }

        [Browsable(false)]
        public int NumberOfInputConnectors => InputConnectors.Length;

        [Browsable(false)]
        public int NumberOfOutputConnectors => OutputConnectors.Length;

        /// <summary>
        /// The chain holding the step, set when it is added or loaded.
        /// </summary>
        internal TextureFilterChain Chain { get; set; }

        public abstract string StepName();

        public Image Icon()
        {
            return BlankIcon;
        }

        public virtual bool Deprecated()
        {
            return false;
        }

        public bool Validate()
        {
            return InputConnectors.All(c => c.Validate());
        }

        /// <summary>
        /// Brings edited properties back into their valid range.
        /// </summary>
        public virtual void CheckProperties()
        {
        }

        public void RaiseStepChangedEvent(StepChangeType change)
        {
            StepChanged?.Invoke(this, change);
        }

        /// <summary>
        /// The image at an output; a step without outputs gives its first input. results holds the outputs of the
        /// steps already run for this cell (null: none), log receives warnings (may be null).
        /// </summary>
        public Mat GetImage(int outputIndex, GridCell cell, BoundingBox bbox, Dictionary<Step, Mat[]> results, EventLogMessage log)
        {
            results = results ?? new Dictionary<Step, Mat[]>();
            if (!results.TryGetValue(this, out var outputs))
            {
                var inputs = new Mat[InputConnectors.Length];
                for (var i = 0; i < inputs.Length; i++)
                {
                    var output = InputConnectors[i].ConnectedOutputConnector;
                    var step = output.DetectionStep;
                    inputs[i] = step.GetImage(Array.IndexOf(step.OutputConnectors, output), cell, bbox, results, log);
                }
                outputs = Process(inputs, log);
                results[this] = outputs;
            }
            return outputs[outputIndex];
        }

        /// <summary>
        /// The outputs made from the inputs; a step without outputs passes its inputs on.
        /// </summary>
        protected virtual Mat[] Process(Mat[] inputs, EventLogMessage log)
        {
            return inputs;
        }

        /// <summary>
        /// A mask of the input's size: 255 where isSet(rgb, offset) holds for the pixel at that offset, else 0.
        /// </summary>
        protected static Mat[] Mask(Mat input, Func<byte[], int, bool> isSet)
        {
            var pixels = input.ToImage<Rgb, byte>(false).Mat.GetData();
            var mask = new byte[pixels.Length / 3];
            for (var i = 0; i < mask.Length; i++)
            {
                mask[i] = isSet(pixels, 3 * i) ? (byte)255 : (byte)0;
            }
            var result = new Image<Gray, byte>(input.Size);
            result.Mat.SetTo(mask);
            return new[] { result.Mat };
        }
    }
}
