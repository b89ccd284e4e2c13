/*
 * Dialog that turns a script path, a tile LOD, two user-variable types and a lat/lon box into a
 * list of jobs through JobGenerator when OK is clicked. The caller reads Jobs after the dialog
 * returns OK; if OK was never clicked, Jobs stays null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Builds the jobs of one script over an area: one job per tile of the chosen LOD.
    /// </summary>
    public partial class AddJobForm : Form
    {
        /// <summary>
        /// Null until CmdOKClick runs; it is filled before DialogResult is set, so it is ready when
        /// the dialog returns.
        /// </summary>
        public List<Job> Jobs { get; private set; }

        public AddJobForm()
        {
            InitializeComponent();
            // The combo items are the enum values themselves, so in CmdOKClick SelectedItem casts
            // straight back to the enum.
            foreach (LODSize lod in Enum.GetValues(typeof(LODSize)))
            {
                cmbLOD.Items.Add(lod);
            }
            foreach (UserVariableType type in Enum.GetValues(typeof(UserVariableType)))
            {
                cmbUserVar0.Items.Add(type);
                cmbUserVar1.Items.Add(type);
            }
            cmbLOD.SelectedItem = LODSize.LOD8;
            cmbUserVar0.SelectedItem = UserVariableType.LODBoundingBox;
            cmbUserVar1.SelectedItem = UserVariableType.None;
        }

        void CmdBrowseClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {Filter = "scenProc configuration (*.spc)|*.spc|All files (*.*)|*.*"};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtScript.Text = dialog.FileName;
            }
        }

        void CmdOKClick(object sender, EventArgs e)
        {
            // SelectedItem holds a boxed LODSize, so it is unboxed to LODSize first and only then
            // cast to int.
            JobGenerator generator = new JobGenerator(txtScript.Text, (int)(LODSize)cmbLOD.SelectedItem,
                (UserVariableType)cmbUserVar0.SelectedItem, (UserVariableType)cmbUserVar1.SelectedItem);
            // NumericUpDown values are decimals, so each bound is converted to double.
            Jobs = generator.GenerateAreaJobs(Convert.ToDouble(numMinLat.Value), Convert.ToDouble(numMinLon.Value),
                Convert.ToDouble(numMaxLat.Value), Convert.ToDouble(numMaxLon.Value), chkExcludeWater.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}
