/*
 * Edits a workflow (scripts, groups with the scripts each may run, and the active group's tiles
 * picked on a longitude/latitude map) and passes its jobs to a runner. The owner calls
 * OnReportedStatus with the worker and queue state. When the workers are idle and the queue is
 * empty, the workflow closes the batch that ran and builds the next one, which leaves through
 * NewJobsToProcess with the active script's settings. Every edit writes straight into the workflow
 * object, and RefreshLists then rebuilds the controls from it. The refreshing flag keeps the
 * events raised during that rebuild from writing back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Autogen;
using EvviRex.Geometry;

namespace EvviRex.scenProcBatchRunner
{
    /// <summary>
    /// Edits a workflow (scripts, groups and the active group's tiles on a map) and, while feeding,
    /// hands the runner the next jobs each time all workers are idle and the queue is empty.
    /// </summary>
    public partial class WorkflowFeederForm : Form
    {
        public delegate void NewJobs(List<Job> jobs, int timeout, int requeueCount, int restartWorkerCount, string logFolder);
        public event NewJobs NewJobsToProcess;

        Workflow workflow;
        bool feeding;
        /// <summary>
        /// True while RefreshLists refills the controls; the ItemCheck handlers and the LOD combo
        /// handler skip their work then, because refilling a CheckedListBox raises ItemCheck for
        /// items added checked, and in lstAllowed that would flip the allowed scripts, since its
        /// handler toggles rather than sets.
        /// </summary>
        bool refreshing;
        /// <summary>
        /// Drag state: the press point and the offset at that moment let a drag move the map by the
        /// mouse's total travel, and dragged tells mouse-up not to treat the press as a tile click.
        /// </summary>
        Point mouseDownAt;
        PointF offsetAtMouseDown;
        bool dragged;
        /// <summary>
        /// Set on every mouse move over the map; the reset menu commands act on this tile, so it
        /// stays null until the mouse has moved over the map.
        /// </summary>
        string tileUnderMouse;

        public WorkflowFeederForm()
        {
            InitializeComponent();
            // Every LodSize value is listed so that RefreshLists can select workflow.LODSize by
            // value.
            foreach (LodSize lod in Enum.GetValues(typeof(LodSize)))
            {
                cmbLodSize.Items.Add(lod);
            }
            workflow = new Workflow();
            RefreshLists();
        }

        public void OnReportedStatus(int numWorkers, bool workersIdle, bool queueEmpty, bool errorsEncountered)
        {
            // A batch still marked active is closed once its jobs are done, also after feeding stops.
            if (numWorkers > 0 && workersIdle && queueEmpty && (feeding || workflow.ActiveTiles.Count > 0))
            {
                // The workflow closes the finished batch, using errorsEncountered for its tiles,
                // and hands back the next jobs; an empty list while feeding is treated as the end
                // of the workflow.
                workflow.ProcessFinishedTiles(errorsEncountered, feeding, out List<Job> jobs, out bool groupChanged);
                if (jobs.Count > 0)
                {
                    // Read after ProcessFinishedTiles, so it reflects any change of active script
                    // that call made.
                    WorkflowScript s = workflow.ActiveScript;
                    txtStatus.Text = string.Format("Feeding {0} jobs of {1}", jobs.Count, Path.GetFileName(s.Script));
                    NewJobsToProcess?.Invoke(jobs, s.JobTimeOut, s.JobRequeueCount, s.WorkerRestartCount, s.LogFolder);
                }
                else if (feeding)
                {
                    SetFeeding(false);
                    txtStatus.Text = "Workflow finished";
                }
                RefreshLists();
            }
        }

        /// <summary>
        /// Draws the map at the picture box's current size into a bitmap, encodes it as JPEG and
        /// rewinds the stream to 0 so the caller reads it from the start; the caller gets the
        /// stream and must dispose it.
        /// </summary>
        public Stream GetMapCapture()
        {
            MemoryStream stream = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(picMap.Width, picMap.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    DrawMap(g, bitmap.Size);
                }
                bitmap.Save(stream, ImageFormat.Jpeg);
            }
            stream.Position = 0;
            return stream;
        }

        void RefreshLists()
        {
            refreshing = true;
            // Group names carry "> " for the active group, and lstAllowed lists every script
            // checked by the active group's permission, so all three lists follow script and group
            // order by index.
            cmbLodSize.SelectedItem = workflow.LODSize;
            List<WorkflowScript> scripts = workflow.GetScripts();
            Fill(lstScripts, scripts.Select(s => ScriptText(s)), scripts.Select(s => s.Enabled));
            Fill(lstGroups, workflow.GetGroups().Select(g => (g == workflow.ActiveGroup ? "> " : "") + g.Name), workflow.GetGroups().Select(g => g.Enabled));
            Fill(lstAllowed, scripts.Select(s => ScriptText(s)), scripts.Select(s => workflow.ActiveGroup.GetScriptAllowed(s)));
            Text = "Workflow feeder - " + (workflow.Filename ?? "new workflow");
            refreshing = false;
            // The map is redrawn too, since the active group and thus the drawn tiles may have
            // changed.
            picMap.Invalidate();
        }

        static void Fill(CheckedListBox list, IEnumerable<string> texts, IEnumerable<bool> checks)
        {
            // Clearing the items resets the selection, so the index is saved first and restored
            // when it still fits: with 3 items and index 2, a refill to 2 items clears the
            // selection to -1.
            int index = list.SelectedIndex;
            list.Items.Clear();
            // Zip pairs texts with checks by position and stops at the shorter sequence.
            foreach (var item in texts.Zip(checks, (text, check) => new { text, check }))
            {
                list.Items.Add(item.text, item.check);
            }
            list.SelectedIndex = index < list.Items.Count ? index : -1;
            // Mono repaints the check boxes of refilled items only when told.
            list.Invalidate();
        }

        static string ScriptText(WorkflowScript script)
        {
            return string.IsNullOrEmpty(script.Title) ? Path.GetFileName(script.Script) : script.Title;
        }

        void CmdNewClick(object sender, EventArgs e)
        {
            // Feeding stops before the workflow is replaced, so a later status report cannot feed
            // jobs from the new workflow.
            SetFeeding(false);
            workflow = new Workflow();
            RefreshLists();
        }

        void CmdOpenClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {Filter = "scenProc Batch Runner Workflow|*.sbw"};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SetFeeding(false);
                workflow = Workflow.Load(dialog.FileName);
                RefreshLists();
            }
        }

        void CmdSaveClick(object sender, EventArgs e)
        {
            if (workflow.Filename == null)
            {
                CmdSaveAsClick(sender, e);
            }
            else
            {
                workflow.Save();
            }
        }

        void CmdSaveAsClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog {Filter = "scenProc Batch Runner Workflow|*.sbw"};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                workflow.Save(dialog.FileName);
                // Refreshing puts the new file name in the window title.
                RefreshLists();
            }
        }

        void CmbLodSizeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!refreshing)
            {
                workflow.LODSize = (LodSize)cmbLodSize.SelectedItem;
            }
        }

        void CmdFeedClick(object sender, EventArgs e)
        {
            // Turning feeding on sends nothing at once; the first jobs go out on the next status
            // report with idle workers and an empty queue.
            SetFeeding(!feeding);
            txtStatus.Text = feeding ? "Feeding starts when all workers are idle and the queue is empty" : "Feeding stopped";
        }

        void SetFeeding(bool on)
        {
            feeding = on;
            cmdFeed.Text = on ? "Stop feeding" : "Start feeding";
        }

        void LstScriptsItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!refreshing)
            {
                // e.Index matches the script's position because the list is filled in GetScripts
                // order.
                workflow.GetScripts()[e.Index].Enabled = e.NewValue == CheckState.Checked;
            }
        }

        void LstScriptsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstScripts.SelectedIndex != -1)
            {
                propItem.SelectedObject = workflow.GetScripts()[lstScripts.SelectedIndex];
            }
        }

        void CmdAddScriptClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {Filter = "scenProc configuration (*.spc)|*.spc|All files (*.*)|*.*"};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                workflow.AddScript(new WorkflowScript(dialog.FileName));
                RefreshLists();
                lstScripts.SelectedIndex = lstScripts.Items.Count - 1;
            }
        }

        void CmdRemoveScriptClick(object sender, EventArgs e)
        {
            if (lstScripts.SelectedIndex != -1)
            {
                propItem.SelectedObject = null;
                workflow.RemoveScript(lstScripts.SelectedIndex);
                RefreshLists();
            }
        }

        void CmdScriptUpClick(object sender, EventArgs e)
        {
            int index = lstScripts.SelectedIndex;
            if (index > 0)
            {
                workflow.MoveScriptUp(index);
                RefreshLists();
                // RefreshLists restored the old index, so the selection is moved to follow the
                // script.
                lstScripts.SelectedIndex = index - 1;
            }
        }

        void CmdScriptDownClick(object sender, EventArgs e)
        {
            int index = lstScripts.SelectedIndex;
            // The last row cannot move down and -1 means no selection.
            if (index != -1 && index < lstScripts.Items.Count - 1)
            {
                workflow.MoveScriptDown(index);
                RefreshLists();
                lstScripts.SelectedIndex = index + 1;
            }
        }

        void LstGroupsItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!refreshing)
            {
                workflow.GetGroups()[e.Index].Enabled = e.NewValue == CheckState.Checked;
            }
        }

        void LstGroupsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstGroups.SelectedIndex != -1)
            {
                propItem.SelectedObject = workflow.GetGroups()[lstGroups.SelectedIndex];
            }
        }

        void CmdAddGroupClick(object sender, EventArgs e)
        {
            // The new group is given the current script list.
            workflow.AddGroup(new WorkflowGroup(workflow.GetScripts()));
            RefreshLists();
        }

        void CmdRemoveGroupClick(object sender, EventArgs e)
        {
            // RemoveGroup activates the group before the removed one, so the first group stays.
            if (lstGroups.SelectedIndex > 0)
            {
                propItem.SelectedObject = null;
                workflow.RemoveGroup(lstGroups.SelectedIndex);
                RefreshLists();
            }
        }

        void CmdActivateGroupClick(object sender, EventArgs e)
        {
            if (lstGroups.SelectedIndex != -1)
            {
                workflow.ActivateGroup(lstGroups.SelectedIndex);
                RefreshLists();
            }
        }

        void LstAllowedItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!refreshing)
            {
                workflow.ActiveGroup.ToggleScriptAllowed(workflow.GetScripts()[e.Index]);
            }
        }

        void PropItemPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Grid edits can change titles, names or enabled flags shown in the lists, so all of
            // them are rebuilt.
            RefreshLists();
        }

        // The map shows x = longitude and y = -latitude (the tiles' points), shifted by
        // MoveOffset, scaled by Zoom and centred in the picture.
        PointF ToScreen(PointF p, Size size)
        {
            return new PointF((p.X + workflow.MoveOffset.X) * workflow.Zoom + size.Width / 2f,
                              (p.Y + workflow.MoveOffset.Y) * workflow.Zoom + size.Height / 2f);
        }

        /// <summary>
        /// Inverse of ToScreen on the picture box's size, flipping y back so the result is (lon,
        /// lat): (230, -20) with the numbers above gives x = 30/2-10 = 5, y = -170/2+40 = -45,
        /// returned as (5, 45).
        /// </summary>
        Vector3D ToLonLat(Point p)
        {
            double x = (p.X - picMap.Width / 2.0) / workflow.Zoom - workflow.MoveOffset.X;
            double y = (p.Y - picMap.Height / 2.0) / workflow.Zoom - workflow.MoveOffset.Y;
            return new Vector3D(x, -y, 0);
        }

        static Color StatusColor(WorkflowTileStatus status)
        {
            switch (status)
            {
                case WorkflowTileStatus.Processing: return Color.Gold;
                case WorkflowTileStatus.Done: return Color.LimeGreen;
                case WorkflowTileStatus.DoneWithError: return Color.Red;
                default: return Color.LightGray;
            }
        }

        void DrawMap(Graphics g, Size size)
        {
            g.Clear(Color.White);
            // Grid every 30 degrees; the latitude lines run symmetric around 0, so feeding lat
            // into the -latitude axis draws the same set.
            for (int lon = -180; lon <= 180; lon += 30)
            {
                g.DrawLine(Pens.Gainsboro, ToScreen(new PointF(lon, -90), size), ToScreen(new PointF(lon, 90), size));
            }
            for (int lat = -90; lat <= 90; lat += 30)
            {
                g.DrawLine(Pens.Gainsboro, ToScreen(new PointF(-180, lat), size), ToScreen(new PointF(180, lat), size));
            }
            // Fill by primary status, a border by secondary status.
            foreach (WorkflowTile tile in workflow.ActiveGroup.GetTiles())
            {
                PointF[] points = tile.GetPoints().Select(p => ToScreen(p, size)).ToArray();
                using (Brush brush = new SolidBrush(StatusColor(tile.GetPrimaryStatus())))
                using (Pen pen = new Pen(StatusColor(tile.GetSecondaryStatus()), 3))
                {
                    g.FillPolygon(brush, points);
                    g.DrawPolygon(pen, points);
                }
            }
        }

        void PicMapPaint(object sender, PaintEventArgs e)
        {
            DrawMap(e.Graphics, picMap.Size);
        }

        void PicMapMouseDown(object sender, MouseEventArgs e)
        {
            mouseDownAt = e.Location;
            offsetAtMouseDown = workflow.MoveOffset;
            dragged = false;
        }

        void PicMapMouseMove(object sender, MouseEventArgs e)
        {
            // A press counts as a drag once the horizontal plus vertical travel exceeds 3 pixels,
            // so 2 right and 1 down is still a click; the offset moves by travel/zoom, so at zoom
            // 2 a 40 pixel drag shifts it by 20.
            if (e.Button == MouseButtons.Left && Math.Abs(e.X - mouseDownAt.X) + Math.Abs(e.Y - mouseDownAt.Y) > 3)
            {
                dragged = true;
                workflow.MoveOffset = new PointF(offsetAtMouseDown.X + (e.X - mouseDownAt.X) / workflow.Zoom,
                                                 offsetAtMouseDown.Y + (e.Y - mouseDownAt.Y) / workflow.Zoom);
                picMap.Invalidate();
            }
            Vector3D position = ToLonLat(e.Location);
            // Uses the same LOD level as a click, so the status line names the tile a click would
            // toggle.
            tileUnderMouse = TerrainLod.GetFromCenterCoordinate(position, (int)workflow.LODSize + 2).Name;
            string status = workflow.GetTileStatus(tileUnderMouse);
            // The position prints latitude first; an empty status shows the tile name instead, and
            // newlines become double spaces to keep the status on one line.
            txtStatus.Text = string.Format("{0:0.000} {1:0.000}  {2}", position.y, position.x,
                (status == string.Empty ? tileUnderMouse : status).Replace(Environment.NewLine, "  "));
        }

        void PicMapMouseUp(object sender, MouseEventArgs e)
        {
            // A click without drag toggles the tile in the active group: added when SelectTile
            // finds none, removed otherwise.
            if (e.Button == MouseButtons.Left && !dragged)
            {
                string name = TerrainLod.GetFromCenterCoordinate(ToLonLat(e.Location), (int)workflow.LODSize + 2).Name;
                if (workflow.ActiveGroup.SelectTile(name) == null)
                {
                    workflow.AddTile(name);
                }
                else
                {
                    workflow.RemoveTile(name);
                }
                picMap.Invalidate();
            }
        }

        void PicMapMouseWheel(object sender, MouseEventArgs e)
        {
            // Only the wheel direction counts: each event zooms by 1.5 or by 1/1.5 whatever the
            // delta size, so one step in and one out give back the zoom up to float rounding.
            Zoom(e.Delta > 0 ? 1.5f : 1 / 1.5f);
        }

        void CmdZoomInClick(object sender, EventArgs e)
        {
            Zoom(1.5f);
        }

        void CmdZoomOutClick(object sender, EventArgs e)
        {
            Zoom(1 / 1.5f);
        }

        void Zoom(float factor)
        {
            workflow.Zoom *= factor;
            picMap.Invalidate();
        }

        void MnuResetErrorsClick(object sender, EventArgs e)
        {
            workflow.ResetTile(tileUnderMouse, false);
            picMap.Invalidate();
        }

        void MnuResetTileClick(object sender, EventArgs e)
        {
            workflow.ResetTile(tileUnderMouse, true);
            picMap.Invalidate();
        }

        void MnuClearTilesClick(object sender, EventArgs e)
        {
            workflow.ClearTiles();
            picMap.Invalidate();
        }
    }
}
