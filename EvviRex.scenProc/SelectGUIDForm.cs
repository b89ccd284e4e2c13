using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvviRex.scenProc
{
    /// <summary>
    /// Picks a GUID by name from a dictionary of names and GUIDs.
    /// </summary>
    public class SelectGUIDForm : Form
    {
        private readonly Dictionary<string, string> guids;
        private readonly ListBox lstNames = new ListBox { Dock = DockStyle.Fill, Sorted = true };
        private readonly Label lblGUID = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private string guid;

        public SelectGUIDForm(Dictionary<string, string> guids)
        {
            this.guids = guids;
            Text = "Select GUID";
            ClientSize = new Size(360, 320);
            StartPosition = FormStartPosition.CenterParent;

            // The list is sorted, so names show alphabetically rather than in dictionary order.
            lstNames.Items.AddRange(guids.Keys.ToArray());
            lstNames.SelectedIndexChanged += (sender, e) => lblGUID.Text = GUID;
            lstNames.DoubleClick += (sender, e) => DialogResult = DialogResult.OK;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cmdCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button cmdOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cmdCancel, cmdOK });
            Controls.Add(lstNames);
            Controls.Add(lblGUID);
            Controls.Add(buttons);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
        }

        /// <summary>
        /// The GUID of the selected name; setting it selects the name it belongs to, if any.
        /// </summary>
        public string GUID
        {
            get
            {
                // With no name selected, this returns the last value set, even one matching no
                // name. With a selection, it returns the dictionary's own casing.
                return lstNames.SelectedItem != null ? guids[(string)lstNames.SelectedItem] : guid;
            }
            set
            {
                guid = value;
                // Matching ignores case. With no match the key is null, which clears the
                // selection. If several names share a GUID, the first one found is selected.
                lstNames.SelectedItem = guids.FirstOrDefault(g => string.Equals(g.Value, value, System.StringComparison.OrdinalIgnoreCase)).Key;
                lblGUID.Text = GUID;
            }
        }
    }
}
