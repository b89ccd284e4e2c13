/*
 * Defines the chain's end points. InputImage feeds the image handed to it into the chain. The
 * output steps take one input and, having no outputs, fall back on the base Process, which returns
 * their inputs, so reading output 0 of them yields whatever is connected.
 */
using System.Runtime.Serialization;
using Emgu.CV;
using EvviRex.Interfaces;

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    /// <summary>
    /// The chain's start: outputs the image it is given.
    /// </summary>
    [DataContract(IsReference = true)]
    public class InputImage : Step
    {
        /// <summary>
        /// Not a DataMember, so the image is not saved with the chain. It stays null until
        /// SetInputImage is called, and Process hands on whatever was set.
        /// </summary>
        private Mat _image;

        public InputImage() : base(new ConnectorType[0], new[] { ConnectorType.RGBANIR })
        {
        }

        public void SetInputImage(Mat image)
        {
            _image = image;
        }

        public override string StepName()
        {
            return "Input image";
        }

        protected override Mat[] Process(Mat[] inputs, EventLogMessage log)
        {
            return new[] { _image };
        }
    }

    /// <summary>
    /// The chain's results: each passes its connected input on.
    /// </summary>
    [DataContract(IsReference = true)]
    public class OutputImage : Step
    {
        /// <summary>
        /// Any kind of input fits here, whereas the three mask outputs below accept only a MASK or
        /// ANY output.
        /// </summary>
        public OutputImage() : base(new[] { ConnectorType.ANY }, new ConnectorType[0])
        {
        }

        public override string StepName()
        {
            return "Output image";
        }
    }

    [DataContract(IsReference = true)]
    public class OutputBlendmask : Step
    {
        public OutputBlendmask() : base(new[] { ConnectorType.MASK }, new ConnectorType[0])
        {
        }

        public override string StepName()
        {
            return "Output blend mask";
        }
    }

    [DataContract(IsReference = true)]
    public class OutputWatermask : Step
    {
        public OutputWatermask() : base(new[] { ConnectorType.MASK }, new ConnectorType[0])
        {
        }

        public override string StepName()
        {
            return "Output water mask";
        }
    }

    [DataContract(IsReference = true)]
    public class OutputNight : Step
    {
        public OutputNight() : base(new[] { ConnectorType.MASK }, new ConnectorType[0])
        {
        }

        public override string StepName()
        {
            return "Output night mask";
        }
    }
}
