using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvviRex.scenProc
{
    /// <summary>
    /// Merges folders of autogen annotation files (one .agn file per tile, named by the tile) into one output
    /// folder. A tile held by several inputs is taken whole from the last of them; the files' records are not
    /// combined.
    /// </summary>
    public class AutogenMergeToolForm : Form
    {
        private readonly ListBox lstInputFolders = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox txtOutputFolder = new TextBox { Dock = DockStyle.Fill };
        private readonly ListView lstTiles = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public AutogenMergeToolForm()
        {
            Text = "Autogen Merge Tool";
            ClientSize = new Size(640, 480);

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add("Add input folder...", null, (sender, e) => { string folder = SelectFolder(null); if (folder != null) lstInputFolders.Items.Add(folder); });
            toolStrip.Items.Add("Remove input folder", null, (sender, e) => lstInputFolders.Items.Remove(lstInputFolders.SelectedItem));
            toolStrip.Items.Add(new ToolStripSeparator());
            // A cancelled dialog returns null, so the current output folder is kept.
            toolStrip.Items.Add("Output folder...", null, (sender, e) => txtOutputFolder.Text = SelectFolder(txtOutputFolder.Text) ?? txtOutputFolder.Text);
            toolStrip.Items.Add("Merge", null, CmdMergeClick);

            lstTiles.Columns.Add("Tile", 160);
            lstTiles.Columns.Add("Source", 440);

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 120));
            layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(new Label { Text = "Input folders:", AutoSize = true }, 0, 0);
            layout.Controls.Add(lstInputFolders, 1, 0);
            layout.Controls.Add(new Label { Text = "Output folder:", AutoSize = true }, 0, 1);
            layout.Controls.Add(txtOutputFolder, 1, 1);
            layout.Controls.Add(new Label { Text = "Merged tiles:", AutoSize = true }, 0, 2);
            layout.Controls.Add(lstTiles, 1, 2);
            Controls.Add(layout);
            // The layout is added before the tool strip, so the strip is docked first and the
            // layout takes only the space below it.
            Controls.Add(toolStrip);
        }

        private static string SelectFolder(string folder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = folder ?? string.Empty })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
            }
        }

        private void CmdMergeClick(object sender, EventArgs e)
        {
            // Cleared first, so on a failure the list stays empty, though files copied before the
            // failure stay in the output folder.
            lstTiles.Items.Clear();
            try
            {
                foreach (KeyValuePair<string, string> tile in Merge(lstInputFolders.Items.Cast<string>(), txtOutputFolder.Text))
                {
                    lstTiles.Items.Add(new ListViewItem(new[] { tile.Key, tile.Value }));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                // Only file and path errors are shown here; for example, an empty output folder
                // text or a missing input folder ends up here.
                MessageBox.Show(ex.Message, "Autogen Merge Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies every tile's annotation file found in the input folders to the output folder, the last input
        /// holding a tile giving its file, and returns each tile with the file it came from.
        /// </summary>
        public static SortedDictionary<string, string> Merge(IEnumerable<string> inputFolders, string outputFolder)
        {
            SortedDictionary<string, string> tiles = new SortedDictionary<string, string>();
            foreach (string folder in inputFolders)
            {
                foreach (string file in Directory.GetFiles(folder, "*.agn"))
                {
                    // Keyed by file name without extension, so a later input folder's file
                    // replaces an earlier one's for the same tile.
                    tiles[Path.GetFileNameWithoutExtension(file)] = file;
                }
            }

            // Runs only after every input was scanned, so a bad input folder fails before anything
            // is copied. The output folder is created even when no tile was found.
            Directory.CreateDirectory(outputFolder);
            foreach (string file in tiles.Values)
            {
                // Existing files of the same name in the output folder are overwritten.
                File.Copy(file, Path.Combine(outputFolder, Path.GetFileName(file)), true);
            }
            return tiles;
        }
    }
}
