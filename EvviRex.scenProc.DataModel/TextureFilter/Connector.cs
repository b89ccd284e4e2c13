/*
 * Connectors link steps. Each input connector points at one output connector of another step, each
 * connector points back to the step that owns it, and validation checks that the linked kinds fit.
 */
using System.Runtime.Serialization;

namespace EvviRex.scenProc.DataModel.TextureFilter
{
    /// <summary>
    /// The kind of raster a connector carries; ANY fits every kind.
    /// </summary>
    public enum ConnectorType
    {
        ANY,
        MASK,
        NDI,
        CHM,
        RGBANIR
    }

    /// <summary>
    /// IsReference keeps one copy of each shared object when the chain is saved. The
    /// step-to-connector back references and the links between steps therefore come back as the
    /// same objects after a save and load.
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class Connector
    {
        protected Connector(Step step, ConnectorType bands)
        {
            DetectionStep = step;
            ConnectorBands = bands;
        }

        [DataMember]
        public ConnectorType ConnectorBands { get; set; }

        [DataMember]
        public Step DetectionStep { get; set; }
    }

    [DataContract(IsReference = true)]
    public class InputConnector : Connector
    {
        public InputConnector(Step step, ConnectorType bands) : base(step, bands)
        {
        }

        [DataMember]
        public OutputConnector ConnectedOutputConnector { get; set; }

        /// <summary>
        /// Valid when connected to an output of a fitting kind.
        /// </summary>
        public bool Validate()
        {
            // An NDI input linked to an ANY or NDI output is valid, but linked to a MASK output it
            // is not; an unlinked input is never valid.
            return ConnectedOutputConnector != null && (ConnectorBands == ConnectorType.ANY
                || ConnectedOutputConnector.ConnectorBands == ConnectorType.ANY || ConnectedOutputConnector.ConnectorBands == ConnectorBands);
        }
    }

    [DataContract(IsReference = true)]
    public class OutputConnector : Connector
    {
        public OutputConnector(Step step, ConnectorType bands) : base(step, bands)
        {
        }
    }
}
