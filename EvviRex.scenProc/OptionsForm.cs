using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EvviRex.AF2Utils;
using EvviRex.FSUtils;
using EvviRex.Object.Writer;
using EvviRex.scenProc.DataModel;
using EvviRex.Utils;

namespace EvviRex.scenProc
{
    /// <summary>
    /// Edits the editor's settings and those the libraries' wrappers hold; OK keeps the edits, Cancel drops them.
    /// </summary>
    public class OptionsForm : Form
    {
        /// <summary>
        /// Holds copies of the settings taken when the form is created; the grid edits these, not
        /// the settings.
        /// </summary>
        private readonly Options options = new Options();

        public OptionsForm()
        {
            Text = "scenProc options";
            ClientSize = new Size(480, 520);
            StartPosition = FormStartPosition.CenterParent;

            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = options, ToolbarVisible = false };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button cmdOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // Only OK stores, so Cancel leaves the settings as they were. Enter also clicks OK
            // through AcceptButton.
            cmdOK.Click += (sender, e) => options.Store();
            // With RightToLeft flow, the first control, Cancel, sits at the far right, with OK to
            // its left.
            buttons.Controls.AddRange(new Control[] { cmdCancel, cmdOK });
            // The grid is added before the bottom bar, so the bar is docked first and the grid
            // fills the rest.
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        /// <summary>
        /// True when the simulator, SDK and Aerofly FS 2 folders set in the options all exist.
        /// </summary>
        public bool AreSettingsValid()
        {
            // Checks the values in the grid, which may be edits that were never stored.
            // Directory.Exists gives false for a null or empty path.
            return Directory.Exists(options.SimulatorPath) && Directory.Exists(options.SDKPath) && Directory.Exists(options.AF2Path);
        }

        private class Options
        {
            /// <summary>
            /// Each option starts from the current setting when the form is created.
            /// </summary>
            [Category("Paths"), Description("Install folder of the preferred simulator"), Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string SimulatorPath { get; set; } = new FSUtilsSettingsWrapper().FSPath;

            [Category("Paths"), Description("Folder of the simulator SDK whose tools compile the objects"), Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string SDKPath { get; set; } = new ObjectWriterSettingsWrapper().SDKPath;

            [Category("Paths"), Description("Install folder of Aerofly FS 2"), Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string AF2Path { get; set; } = new AF2SettingsWrapper().AF2Path;

            [Category("Simulator"), Description("The version selected in the mode box at start-up")]
            public FsVersion PreferredVersion { get; set; } = new FSUtilsSettingsWrapper().PreferredFSVersion;

            [Category("Simulator"), DisplayName("FS2004 in mode box")]
            public bool FS2004 { get; set; } = scenProcSettings.Default.FS2004_AutoComplete;

            [Category("Simulator"), DisplayName("FSX in mode box")]
            public bool FSX { get; set; } = scenProcSettings.Default.FSX_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv1 in mode box")]
            public bool P3Dv1 { get; set; } = scenProcSettings.Default.P3Dv1_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv2 in mode box")]
            public bool P3Dv2 { get; set; } = scenProcSettings.Default.P3Dv2_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv3 in mode box")]
            public bool P3Dv3 { get; set; } = scenProcSettings.Default.P3Dv3_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv4 in mode box")]
            public bool P3Dv4 { get; set; } = scenProcSettings.Default.P3Dv4_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv5 in mode box")]
            public bool P3Dv5 { get; set; } = scenProcSettings.Default.P3Dv5_AutoComplete;

            [Category("Simulator"), DisplayName("P3Dv6 in mode box")]
            public bool P3Dv6 { get; set; } = scenProcSettings.Default.P3Dv6_AutoComplete;

            [Category("Start-up"), Description("Check at start-up that the folders above exist")]
            public bool CheckPathAtStartup { get; set; } = scenProcSettings.Default.CheckPathAtStartup;

            [Category("Start-up")]
            public bool CheckForUpdateAtStartUp { get; set; } = scenProcSettings.Default.CheckForUpdateAtStartUp;

            [Category("Start-up"), Description("Also offer unstable releases")]
            public bool CheckForUpdateUnstable { get; set; } = scenProcSettings.Default.CheckForUpdateUnstable;

            [Category("Processing")]
            public bool UseExperimentalSteps { get; set; } = scenProcDataModelSettings.Default.UseExperimentalSteps;

            [Category("Processing"), Description("Address of this machine for the batch runner's workers")]
            public string LocalIPAddress { get; set; } = new UtilsSettingsWrapper().LocalIPAddress;

            /// <summary>
            /// Writes every option back, changed or not.
            /// </summary>
            public void Store()
            {
                // Each wrapper is created only to run its setters; the instance is not kept.
                new FSUtilsSettingsWrapper { FSPath = SimulatorPath, PreferredFSVersion = PreferredVersion };
                new ObjectWriterSettingsWrapper { SDKPath = SDKPath };
                new AF2SettingsWrapper { AF2Path = AF2Path };
                new UtilsSettingsWrapper { LocalIPAddress = LocalIPAddress };
                scenProcDataModelSettings.Default.UseExperimentalSteps = UseExperimentalSteps;
                scenProcSettings s = scenProcSettings.Default;
                s.FS2004_AutoComplete = FS2004;
                s.FSX_AutoComplete = FSX;
                s.P3Dv1_AutoComplete = P3Dv1;
                s.P3Dv2_AutoComplete = P3Dv2;
                s.P3Dv3_AutoComplete = P3Dv3;
                s.P3Dv4_AutoComplete = P3Dv4;
                s.P3Dv5_AutoComplete = P3Dv5;
                s.P3Dv6_AutoComplete = P3Dv6;
                s.CheckPathAtStartup = CheckPathAtStartup;
                s.CheckForUpdateAtStartUp = CheckForUpdateAtStartUp;
                s.CheckForUpdateUnstable = CheckForUpdateUnstable;
            }
        }
    }
}
