namespace EvviRex.scenProc
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using EvviRex.Autogen;
    using EvviRex.Geometry;

    /// <summary>
    /// This forms wraps two methods to calculate LOD and QMID numbers
    /// 
    /// Standard AEROFLY 2 format is followed
    /// </summary>
    public partial class LodQmidCalculatorForm : Form
    {
        /// <summary>
        /// Creates a new LOD/QMID calculator
        /// </summary>
        public LodQmidCalculatorForm()
        {
            this.InitializeComponent();
            this.FillComboBoxes();
        }

        /// <summary>
        /// Fills the comboboxes with LOD and QMID entries
        /// </summary>
        private void FillComboBoxes()
        {
            // Each pass adds one entry to both combos, so equal indices pair LOD 3..13 with QMID
            // 1..11 (QMID = LOD - 2).
            for (int i = 3; i < 14; i++)
            {
                this.cmbLOD.Items.Add(i);
                this.cmbQMID.Items.Add(i - 2);
            }

            // Selecting LOD 8 raises the LOD handler, which moves QMID to 6 and fills the output
            // when the form opens.
            this.cmbLOD.SelectedIndex = 5;
        }

        /// <summary>
        /// Event handler for QMID ComboBox changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbQMIDSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the LOD handler refreshes the output, so a QMID change reaches UpdateOutput
            // through this index change.
            this.cmbLOD.SelectedIndex = this.cmbQMID.SelectedIndex;
        }

        /// <summary>
        /// Event handler for LOD ComboBox changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbLODSelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbQMID.SelectedIndex = this.cmbLOD.SelectedIndex;
            this.UpdateOutput();
        }

        /// <summary>
        /// When LOD or position changes, update output.
        /// </summary>
        private void UpdateOutput()
        {
            double lat = Convert.ToDouble(this.txtLat.Value);
            Vector3D coordinate = new Vector3D(Convert.ToDouble(this.txtLon.Value), lat, 0);
            int lod = Convert.ToInt32(this.cmbLOD.SelectedItem);

            // The level passed is LOD + 2, e.g. LOD 8 gives 10, the same as the digit count that
            // txtName_TextChanged maps to that LOD.
            var terrainTile = TerrainLod.GetFromCenterCoordinate(coordinate, lod + 2);

            this.txtName.Text = terrainTile.Name;
            // Setting a NumericUpDown Value outside its Minimum/Maximum (±90 latitude, ±180
            // longitude) throws.
            this.txtLatMin.Value = Convert.ToDecimal(terrainTile.Extends.min.y);
            this.txtLatMax.Value = Convert.ToDecimal(terrainTile.Extends.max.y);
            this.txtLonMin.Value = Convert.ToDecimal(terrainTile.Extends.min.x);
            this.txtLonMax.Value = Convert.ToDecimal(terrainTile.Extends.max.x);
        }

        /// <summary>
        /// Copies the extend string to the clipboard, separated by ";"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmdCopyExtendsClick(object sender, EventArgs e)
        {
            // Field order is lon min; lon max; lat min; lat max, and the decimals use the current
            // culture's separator.
            Clipboard.SetText(string.Format("{0};{1};{2};{3}", this.txtLonMin.Value, this.txtLonMax.Value, this.txtLatMin.Value, this.txtLatMax.Value));
        }

        /// <summary>
        /// If the latitude changes, update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtLatValueChanged(object sender, EventArgs e)
        {
            this.UpdateOutput();
        }

        /// <summary>
        /// If the longitude changes, update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtLonValueChanged(object sender, EventArgs e)
        {
            this.UpdateOutput();
        }

        /// <summary>
        /// If the name changes, update latitude, longitude, and LOD
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Only 5 to 15 digits pass; the length minus 5 is the combo index, so a 10-digit name
            // selects LOD 8.
            if (this.txtName.Text.Length >= 5 && this.txtName.Text.Length - 5 < this.cmbLOD.Items.Count && this.txtName.Text.All(char.IsDigit))
            {
                // The tile is parsed first because selecting the LOD runs UpdateOutput, which
                // rewrites txtName.
                var tile = TerrainLod.GetFromString(this.txtName.Text);

                this.cmbLOD.SelectedIndex = this.txtName.Text.Length - 5;
                // Each assignment raises ValueChanged and recomputes the output, so the name box
                // is rewritten from the tile centre.
                this.txtLon.Value = Convert.ToDecimal(tile.Extends.Center.x);
                this.txtLat.Value = Convert.ToDecimal(tile.Extends.Center.y);
            }
        }

        /// <summary>
        /// Disposes the form, cleans up all ressources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
