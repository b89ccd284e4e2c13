/*
 * Hosts a CheckBox on a tool strip and exposes its Checked state.
 */
using System;
using System.Windows.Forms;

namespace EvviRex.Utils
{
    /// <summary>
    /// A check box on a tool strip.
    /// </summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox())
        {
            // Re-raises the box's change event with this tool strip item as sender, so handlers
            // see the item rather than the inner control.
            CheckBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        public event EventHandler CheckedChanged;

        private CheckBox CheckBox => (CheckBox)Control;

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }
    }
}
