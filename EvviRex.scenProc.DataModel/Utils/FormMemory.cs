/*
 * Remembers window placement per form type. On load it finds the entry for its type in a user
 * setting and restores bounds and maximized state before the base load runs. On close it replaces
 * that entry and saves the settings.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvviRex.Utils
{
    /// <summary>
    /// A form that opens with the bounds and maximized state it had when it last closed, one entry per form type
    /// ("type|x|y|width|height|maximized") in the settings.
    /// </summary>
    public class FormMemory : Form
    {
        /// <summary>
        /// The trailing bar keeps prefix matching exact, so a form named A.Form does not pick up
        /// the entry of A.FormX.
        /// </summary>
        private string Key => GetType().FullName + "|";

        protected override void OnLoad(EventArgs e)
        {
            string entry = FormMemorySettings.Default.FormBounds?.Cast<string>().FirstOrDefault(s => s.StartsWith(Key));
            if (entry != null)
            {
                int[] v = entry.Substring(Key.Length).Split('|').Select(int.Parse).ToArray();
                Bounds = new Rectangle(v[0], v[1], v[2], v[3]);
                if (v[4] == 1)
                {
                    WindowState = FormWindowState.Maximized;
                }
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // RestoreBounds gives the normal-state bounds when the form is maximized or minimized,
            // so the stored size is the unmaximized one.
            Rectangle b = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            StringCollection list = FormMemorySettings.Default.FormBounds ?? new StringCollection();
            // Drops any earlier entries for this type first, so only one entry per type remains.
            list.Cast<string>().Where(s => s.StartsWith(Key)).ToList().ForEach(list.Remove);
            list.Add($"{Key}{b.X}|{b.Y}|{b.Width}|{b.Height}|{(WindowState == FormWindowState.Maximized ? 1 : 0)}");
            FormMemorySettings.Default.FormBounds = list;
            FormMemorySettings.Default.Save();
        }
    }
}
