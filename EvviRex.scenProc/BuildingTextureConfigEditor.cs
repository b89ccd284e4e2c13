/*
 * A Windows Forms editor for a grouped set of building textures. It shows the textures in a list,
 * the selected texture's cut-out segment with its window rectangles, and a property grid with
 * three quality charts. Picking a list item sets _currentBuildingTexture, which the property grid,
 * SetTextureImage and both picture boxes' Paint handlers all read. Edits mostly end by
 * invalidating those boxes so they redraw from that shared state. Window rectangles are kept in
 * normalized texture coordinates with Y pointing up, and three helpers convert them to and from
 * picture-box pixels. Mouse presses on the picture, gated by editMode, either draw a new window or
 * remove existing ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using EvviRex.Object.Processor;
using EvviRex.Utils;
using EvviRex.Object.Processor.Building;
using System.IO;
using EvviRex.Texture.Reader;
using EvviRex.Interfaces;

namespace EvviRex.scenProc
{
    public partial class BuildingTextureConfigEditor : FormMemory
    {
        /// <summary>
        /// Each quality chart is a grid of 16 by 8 tiles, each 16 by 12 pixels, so a chart is 256
        /// pixels wide and 96 tall; the legend drawing relies on those sums.
        /// </summary>
        private const int NumTileX = 16;
        private const int NumTileY = 8;
        private const int TileSizeX = NumTileX;
        private const int TileSizeY = NumTileY + 4;

        /// <summary>
        /// Chooses what a press on picWindows does, toggled by the Add Window and Remove Window
        /// buttons; None makes presses do nothing.
        /// </summary>
        private enum WindowEditMode
        {
            None = 0,
            Draw = 1,
            Remove = 2
        };
        /// <summary>
        /// Replaced whole by New and Load, so nothing may keep a reference to an older
        /// configuration.
        /// </summary>
        private TextureConfiguration textureConfig;

        /// <summary>
        /// Null when no list item is selected; every handler that edits windows checks it first.
        /// </summary>
        private BuildingTexture _currentBuildingTexture;

        /// <summary>
        /// A cache of the decoded source image and the path it came from, so SetTextureImage
        /// decodes again only when the texture's File changes.
        /// </summary>
        private ITextureImage currentTextureImage;
        private string currentTexturePath;

        private WindowEditMode editMode;

        /// <summary>
        /// Point.Empty here means no drag is under way, which Paint uses to decide whether to draw
        /// the rubber band.
        /// </summary>
        private Point mouseDownLocation;
        private Point mouseDragLocation;

        public BuildingTextureConfigEditor()
        {
            InitializeComponent();
            // Mono 6.8 lays out a ToolStripTextBox with no width, and its wider font pushes Duplicate off the strip.
            txtGroupName.Control.MinimumSize = new Size(64, 0);
            // This overrides the designer's false, so buttons that don't fit go to the overflow
            // menu instead of vanishing.
            toolStrip3.CanOverflow = true;

            textureConfig = new TextureConfiguration();
            currentTextureImage = null;
            currentTexturePath = string.Empty;
            _currentBuildingTexture = null;
            // With no selection this also clears the grid and the picture, giving a consistent
            // empty start.
            UpdateTextureList();

            // This raises txtGroupName_TextChanged, which does nothing here because no item is
            // selected yet.
            txtGroupName.Text = "group";
        }

        // ######################################################################
        /// <summary>
        /// UpdateEnabled
        /// </summary>
        // ######################################################################
        private void UpdateEnabled()
        {
            // Remove and Duplicate read SelectedItems[0], so they must stay disabled without a
            // selection.
            cmdRemoveTexture.Enabled = lstTextures.SelectedIndices.Count > 0;
            cmdDuplicateTexture.Enabled = lstTextures.SelectedIndices.Count > 0;

            // The checked states mirror editMode, so at most one of the two window buttons appears
            // pressed.
            toolStripButton1.Checked = editMode == WindowEditMode.Draw;
            toolStripButton2.Checked = editMode == WindowEditMode.Remove;
        }

        // ######################################################################
        /// <summary>
        /// UpdateTextureList
        /// </summary>
        // ######################################################################
        private void UpdateTextureList(BuildingTexture selected = null, bool quiet = false)
        {
            // The handler is detached so that clearing and refilling the list doesn't fire
            // selection changes halfway through a rebuild.
            lstTextures.SelectedIndexChanged -= lstTextures_SelectedIndexChanged;
            // Clear drops the columns as well as the items, so the single column is added back on
            // every rebuild.
            lstTextures.Clear();

            // set up columns
            lstTextures.Columns.Add("Header", lstTextures.Width - 5);

            foreach (KeyValuePair<string, List<BuildingTexture>> group in textureConfig.Textures)
            {
                ListViewGroup lstGroup = new ListViewGroup(group.Key);
                lstTextures.Groups.Add(lstGroup);

                foreach (BuildingTexture texture in group.Value)
                {
                    ListViewItem item = new ListViewItem();
                    item.Group = lstGroup;
                    // Only the file name is shown, so two textures using the same file look
                    // identical; Tag keeps the object that the handlers map back to.
                    item.Text = Path.GetFileName(texture.File);
                    item.Tag = texture;

                    lstTextures.Items.Add(item);
                }
            }

            UpdateEnabled();

            // When not quiet the handler is reattached before the selection below, so selecting
            // raises it and loads the grid, group name, current texture and image.
            if (!quiet)
            {
                lstTextures.SelectedIndexChanged += lstTextures_SelectedIndexChanged;
            }

            if (selected == null)
            {
                pgdTextureConfig.SelectedObject = null;
                _currentBuildingTexture = null;
                // With nothing selected, the picture and charts of the previous texture go too.
                SetTextureImage();
                picQualityIndicator.Invalidate();
            }
            else
            {
                // Items are matched by reference; if selected isn't in the configuration, nothing
                // ends up selected.
                foreach (ListViewItem item in lstTextures.Items)
                {
                    if (item.Tag == selected)
                    {
                        item.Selected = true;
                    }
                }
            }

            // In quiet mode the selection above happened with the handler detached, so the grid,
            // group box and image keep their state; txtGroupName_TextChanged relies on this.
            if (quiet)
            {
                lstTextures.SelectedIndexChanged += lstTextures_SelectedIndexChanged;
            }
        }

        #region File menu
        private void CmdNewConfigClick(object sender, EventArgs e)
        {
            textureConfig = new TextureConfiguration();
            // The rebuild with no selection also clears the property grid and the picture of the
            // old configuration.
            UpdateTextureList();
        }

        private void CmdSaveConfigClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Save building texture configuration";
            dlg.Filter = "Building Texture Configuration (*.bt2)|*.bt2|Building Texture Configuration (*.btc)|*.btc";

            // Cancelling either dialog leaves the configuration untouched; the chosen file name is
            // passed on as is.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textureConfig.Save(dlg.FileName);
            }
        }

        private void CmdLoadConfigClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Load building texture configuration";
            dlg.Filter = "Building Texture Configuration (*.bt2)|*.bt2|Building Texture Configuration (*.btc)|*.btc";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textureConfig = TextureConfiguration.Load(dlg.FileName);
                UpdateTextureList();
            }
        }
        #endregion

        /// <summary>
        /// The source is cropped with Offset and Size read as fractions of the image. For example,
        /// a 1024x512 texture with OffsetX 0.25, SizeX 0.5, OffsetY 0 and SizeY 1 gives a segment
        /// at x 256, y 0, 512 by 512 pixels.
        /// </summary>
        private void SetTextureImage()
        {
            // The segment shown is cut anew from the texture on every call.
            picWindows.Image?.Dispose();
            picWindows.Image = null;

            if (_currentBuildingTexture != null)
            {
                AllTextureReader reader = new AllTextureReader();

                if (currentTexturePath != _currentBuildingTexture.File)
                {
                    // The path is recorded before reading, so a file that fails to load is not
                    // retried until File changes; the picture stays empty meanwhile.
                    currentTexturePath = _currentBuildingTexture.File;
                    currentTextureImage?.Image.Dispose();
                    // A file that is missing or no image System.Drawing reads (a DDS texture, say)
                    // leaves the picture empty.
                    try
                    {
                        currentTextureImage = reader.Read(_currentBuildingTexture.File);
                    }
                    catch (Exception)
                    {
                        currentTextureImage = null;
                    }
                }                
                // Returning leaves picWindows.Image null, which makes Paint and the mouse handlers
                // skip their work.
                if (currentTextureImage == null)
                {
                    return;
                }
                ITextureImage segment = currentTextureImage.GetSegment(Convert.ToInt32(_currentBuildingTexture.OffsetX * currentTextureImage.Width), Convert.ToInt32(_currentBuildingTexture.OffsetY * currentTextureImage.Height),
                    Convert.ToInt32(_currentBuildingTexture.SizeX * currentTextureImage.Width), Convert.ToInt32(_currentBuildingTexture.SizeY * currentTextureImage.Height));
                picWindows.Image = segment.Image;
            }
        }

        /// <summary>
        /// This maps normalized texture coordinates, with Y pointing up, to picture-box pixels. The
        /// image is taken to fill the box width and be centred vertically. For example, a 300x400
        /// box with a 200x100 image gives aspect 0.5, height 150 and bottom 275, so the point (0.5, 0.5)
        /// maps to (150, 200).
        /// </summary>
        private PointF PointToPictureBox(PointF point)
        {
            float aspect = Convert.ToSingle(picWindows.Image.Height) / Convert.ToSingle(picWindows.Image.Width);
            float width = picWindows.Width;
            float height = aspect * picWindows.Width;
            float bottom = 0.5f * (picWindows.Height + height);
            return new PointF(width * point.X, bottom - height * point.Y);
        }

        /// <summary>
        /// The mapping is the same as PointToPictureBox, but the pixel top comes from the window's
        /// upper edge, Y plus Height, because Y is flipped. In the same 300x400 box with a 200x100
        /// image, the window (0.25, 0.2, 0.5, 0.4) becomes (75, 185, 150, 60).
        /// </summary>
        private RectangleF WindowToPictureBox(RectangleF window)
        {
            float aspect = Convert.ToSingle(picWindows.Image.Height) / Convert.ToSingle(picWindows.Image.Width);
            float width = picWindows.Width;
            float height = aspect * picWindows.Width;
            float bottom = 0.5f * (picWindows.Height + height);
            return new RectangleF(width * window.X, bottom - height * (window.Y + window.Height), width * window.Width, height * window.Height);
        }

        /// <summary>
        /// The inverse of WindowToPictureBox: (75, 185, 150, 60) in that box gives back (0.25, 0.2,
        /// 0.5, 0.4). Like the other two helpers it dereferences picWindows.Image, so callers check
        /// it for null first.
        /// </summary>
        private RectangleF PictureBoxToWindow(RectangleF picBox)
        {
            float aspect = Convert.ToSingle(picWindows.Image.Height) / Convert.ToSingle(picWindows.Image.Width);
            float width = picWindows.Width;
            float height = aspect * picWindows.Width;
            float bottom = 0.5f * (picWindows.Height + height);
            return new RectangleF(picBox.X / width, (bottom - picBox.Height - picBox.Y) / height, picBox.Width / width, picBox.Height / height);
        }

        private void picWindows_Paint(object sender, PaintEventArgs e)
        {
            // The windows are drawn over the picture, so there is nothing to draw without one.
            if (_currentBuildingTexture != null && picWindows.Image != null)
            {
                if (_currentBuildingTexture.GroundFloorHeight > 0)
                {
                    // The ground-floor height as a fraction of the segment height, drawn as a
                    // dashed line across the full width.
                    float h = Convert.ToSingle(_currentBuildingTexture.GroundFloorHeight / _currentBuildingTexture.MaximumSegmentHeight); 

                    PointF lineStart = PointToPictureBox(new PointF(0.0f, h));
                    PointF lineEnd = PointToPictureBox(new PointF(1.0f, h));
                    using Pen pen = new Pen(Color.Yellow, 2);
                    pen.DashStyle = DashStyle.Dash;
                    e.Graphics.DrawLine(pen, lineStart.X, lineStart.Y, lineEnd.X, lineEnd.Y);
                }

                foreach (RectangleF window in _currentBuildingTexture.Windows)
                {
                    // Draw windows extended 
                    if (_currentBuildingTexture.WindowOffSetX > 0 || _currentBuildingTexture.WindowOffsetY > 0)
                    {
                        // RectangleF is a struct, so inflating this copy leaves the stored window
                        // unchanged. Inflate grows each side by the offset, so the width rises by
                        // twice WindowOffSetX.
                        RectangleF extendedWindow = window;
                        extendedWindow.Inflate(_currentBuildingTexture.WindowOffSetX, _currentBuildingTexture.WindowOffsetY);
                        RectangleF extendedRect = WindowToPictureBox(extendedWindow);
                        using Pen pen = new Pen(Color.OrangeRed, 2);
                        pen.DashStyle = DashStyle.Dash;
                        e.Graphics.DrawRectangle(pen, extendedRect.X, extendedRect.Y, extendedRect.Width, extendedRect.Height);
                    }

                    RectangleF r = WindowToPictureBox(window);
                    using Pen red = new Pen(Color.Red, 2);
                    e.Graphics.DrawRectangle(red, r.X, r.Y, r.Width, r.Height);
                }

                // The rubber band is already in pixels, so it is drawn without conversion.
                if (editMode == WindowEditMode.Draw && mouseDownLocation != Point.Empty)
                {
                    RectangleF r = GetDrawRectangle();
                    using Pen green = new Pen(Color.Green, 2);
                    e.Graphics.DrawRectangle(green, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        /// <summary>
        /// This normalizes a drag made in any direction: a press at (100, 50) dragged to (40, 80)
        /// gives (40, 50, 60, 30).
        /// </summary>
        private RectangleF GetDrawRectangle()
        {
            float x = Math.Min(mouseDownLocation.X, mouseDragLocation.X);
            float y = Math.Min(mouseDownLocation.Y, mouseDragLocation.Y);
            float w = Math.Abs(mouseDownLocation.X - mouseDragLocation.X);
            float h = Math.Abs(mouseDownLocation.Y - mouseDragLocation.Y);

            return new RectangleF(x, y, w, h);
        }

        /// <summary>
        /// Pressing Add Window while Remove is active switches straight to Draw; pressing it again
        /// returns to None.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (editMode == WindowEditMode.Draw)
            {
                editMode = WindowEditMode.None;
            }
            else
            {
                editMode = WindowEditMode.Draw;
            }

            UpdateEnabled();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (editMode == WindowEditMode.Remove)
            {
                editMode = WindowEditMode.None;
            }
            else
            {
                editMode = WindowEditMode.Remove;
            }

            UpdateEnabled();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            if (_currentBuildingTexture == null)
            {
                return;
            }

            // This clears every window of the selected texture only; the rest of the configuration
            // keeps its windows.
            _currentBuildingTexture.Windows.Clear();
            picWindows.Invalidate();
            picQualityIndicator.Invalidate();
        }

        private void picWindows_MouseDown(object sender, MouseEventArgs e)
        {
            if (editMode == WindowEditMode.None)
            {
                mouseDownLocation = Point.Empty;
            }
            else
            {
                mouseDownLocation = e.Location;
            }

            // In Remove mode the rectangle is built from this press and the last MouseMove
            // position, which is the pointer itself, so it is about a point. Every window
            // containing that point is removed, overlapping ones included.
            if (editMode == WindowEditMode.Remove && _currentBuildingTexture != null && picWindows.Image != null)
            {
                RectangleF removalWindow = PictureBoxToWindow(GetDrawRectangle());
                // The loop runs backwards so that RemoveAt doesn't shift the windows still to be
                // checked.
                for (int i = _currentBuildingTexture.Windows.Count - 1; i >=0; i--)
                {
                    if (_currentBuildingTexture.Windows[i].Contains(removalWindow))
                    {
                        _currentBuildingTexture.Windows.RemoveAt(i);
                    }
                }
                // This is reset so that no rubber band is drawn; picWindows is repainted by the
                // following MouseUp.
                mouseDownLocation = Point.Empty;
                picQualityIndicator.Invalidate();
            }
        }

        private void picWindows_MouseMove(object sender, MouseEventArgs e)
        {
            mouseDragLocation = e.Location;
            // Every move repaints, even with no drag, so the rubber band follows the pointer.
            picWindows.Invalidate();
        }

        private void picWindows_MouseUp(object sender, MouseEventArgs e)
        {
            if (editMode == WindowEditMode.Draw && _currentBuildingTexture != null && picWindows.Image != null)
            {
                RectangleF newWindow = GetDrawRectangle();
                // A plain click gives zero width or height and adds no window.
                if (newWindow.Width > 0 && newWindow.Height > 0)
                {
                    // The window is stored in normalized coordinates, so it stays valid if the box
                    // is resized.
                    _currentBuildingTexture.Windows.Add(PictureBoxToWindow(newWindow));
                }
            }

            mouseDownLocation = Point.Empty;
            picWindows.Invalidate();
            picQualityIndicator.Invalidate();
        }

        private void pgdTextureConfig_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // File, offset or size may have changed in the grid, so the segment is cut again
            // before the redraw.
            SetTextureImage();
            picWindows.Invalidate();
            picQualityIndicator.Invalidate();
        }

        private void RenderQualityTiles(Graphics g, BuildingTexture.MappingMode mode, int offset, double colorScale)
        {
            for (int tx = 0; tx < NumTileX; tx++)
            {
                // The tile centre across, in [0, 1]: tx 0 gives 0.03125 and tx 15 gives 0.96875.
                float x = (tx + 0.5f) / Convert.ToSingle(NumTileX);

                for (int ty = 0; ty < NumTileY; ty++)
                {
                    // This is flipped so the top row is highest: ty 0 gives 0.875 and ty 7 gives
                    // 0.
                    float y = 1 - (ty + 1) / Convert.ToSingle(NumTileY);
                    float hw = 0.125f;

                    if (_currentBuildingTexture != null)
                    {
                        if (mode == BuildingTexture.MappingMode.GableAspectCorrection ||
                            mode == BuildingTexture.MappingMode.GableWindowAspectCorrectionAndWindows)
                        {
                            // For the gable modes the half-width grows with the tangent of an
                            // angle from 0 to 60 degrees, taken at the middle of the row. For
                            // example, with a square segment, x 0.5 and y 0.875 give 56.25
                            // degrees, tan about 1.50 and hw about 0.37.
                            hw = 0.5f * Convert.ToSingle(Math.Tan(60.0 * (y + 1.0f / 16) * Math.PI / 180) * x * _currentBuildingTexture.SizeX / _currentBuildingTexture.SizeY);
                        }
                    }

                    // The tile is inset by 2 pixels, so adjacent tiles show a gap between their
                    // outlines.
                    Rectangle r = new Rectangle(2 + TileSizeX * tx, offset + 2 + TileSizeY * ty, TileSizeX - 2, TileSizeY - 2);

                    if (_currentBuildingTexture != null)
                    {
                        // colorScale stretches the percentage before clamping; with a scale of 2,
                        // a percentage of 0.5 already shows full green.
                        double scaled = colorScale * _currentBuildingTexture.GetMappingXPossiblePercentage(mode, y, hw, x);

                        double clamped = Math.Min(1.0f, scaled);

                        Color c;
                        // Colours run from red through yellow to green. A value of 0.25 gives
                        // (255, 128, 0) and 0.75 gives (128, 255, 0); Convert.ToInt32 rounds 127.5
                        // to the even 128.
                        if (clamped > 0.5)
                        {
                            c = Color.FromArgb(Convert.ToInt32(255 * (1 - clamped) * 2), 0xFF, 0x00);
                        }
                        else
                        {
                            c = Color.FromArgb(0xFF, Convert.ToInt32(510 * clamped), 0x00);
                        }

                        using SolidBrush brush = new SolidBrush(c);
                        g.FillRectangle(brush, r);
                    }
                    // Without a texture only the black outlines are drawn.
                    g.DrawRectangle(Pens.Black, r);
                }
            }
        }

        /// <summary>
        /// Five ticks every four tiles, at 0, 64, 128, 192 and 256 pixels, labelled in quarters of
        /// maxLength; a maxLength of 40 gives 0, 10, 20, 30, 40.
        /// </summary>
        private void RenderLegendX(Graphics g, double maxLength, int offset)
        {
            for (int i = 0; i <= 4; i++)
            {
                g.DrawLine(Pens.Black, i * 4 * TileSizeX + 1, offset, i * 4 * TileSizeX + 1, offset + 4);
                g.DrawString((i * maxLength / 4).ToString(), SystemFonts.DefaultFont, Brushes.Black, i * 4 * TileSizeX, offset + 10);
            }
        }

        /// <summary>
        /// Three ticks at rows 8, 4 and 0, that is bottom, middle and top, placed just right of the
        /// 256-pixel grid and labelled 0, half and the full maxLength.
        /// </summary>
        private void RenderLegendY(Graphics g, double maxLength, int offset)
        {
            for (int i = 0; i <= 2; i++)
            {
                g.DrawLine(Pens.Black, 257, offset + (NumTileY - 4 * i) * TileSizeY, 261, offset + (NumTileY - 4 * i) * TileSizeY);
                g.DrawString((i * maxLength / 2).ToString(), SystemFonts.DefaultFont, Brushes.Black, 257 + 7, offset + (NumTileY - 4 * i) * TileSizeY - 8);
            }
        }

        private void picQualityIndicator_Paint(object sender, PaintEventArgs e)
        {
            double maxLength = 0;
            double maxHeight = 0;

            if (_currentBuildingTexture != null)
            {
                maxLength = _currentBuildingTexture.MaximumSegmentLength;
                // The height axis is scaled by the segment's aspect: a maxLength of 20 with SizeX
                // 0.5 and SizeY 0.25 gives 10.
                maxHeight = maxLength * _currentBuildingTexture.SizeY / _currentBuildingTexture.SizeX;
            }

            using Font bold = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            // Three charts are stacked 144 pixels apart, with titles at 0, 144 and 288 and grids
            // at 16, 160 and 304. The fixed legend offsets 256 and 400 are those grid tops plus
            // 96.
            e.Graphics.DrawString("Texture", bold, Brushes.Black, 0, 0);
            RenderQualityTiles(e.Graphics, BuildingTexture.MappingMode.Texture, 16, 2);
            RenderLegendX(e.Graphics, maxLength, 16 + NumTileY * TileSizeY);
            RenderLegendY(e.Graphics, maxHeight, 16);

            e.Graphics.DrawString("Gable (no window)", bold, Brushes.Black, 0, NumTileY * TileSizeY + 48);
            RenderQualityTiles(e.Graphics, BuildingTexture.MappingMode.GableAspectCorrection, NumTileY * TileSizeY + 64, 4);
            RenderLegendX(e.Graphics, maxLength, 256);
            // The gable charts label their height axes 0 to 60, matching the 60-degree factor in
            // RenderQualityTiles.
            RenderLegendY(e.Graphics, 60, NumTileY * TileSizeY + 64);

            e.Graphics.DrawString("Gable (window)", bold, Brushes.Black, 0, 2 * NumTileY * TileSizeY + 96);
            RenderQualityTiles(e.Graphics, BuildingTexture.MappingMode.GableWindowAspectCorrectionAndWindows, 2 * NumTileY * TileSizeY + 112, 1);
            RenderLegendX(e.Graphics, maxLength, 400);
            RenderLegendY(e.Graphics, 60, 2 * NumTileY * TileSizeY + 112);
        }

        private void cmdAddTexture_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select texture file";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BuildingTexture texture = new BuildingTexture();
                texture.File = dlg.FileName;
                // The group is whatever the text box holds, so a new name creates the texture in
                // that group.
                textureConfig.AddTexture(texture, txtGroupName.Text);
                // Passing the texture to UpdateTextureList selects it, which fires the selection
                // handler and loads the grid and image.
                _currentBuildingTexture = texture;
                UpdateTextureList(texture);
            }
        }

        private void cmdRemoveTexture_Click(object sender, EventArgs e)
        {
            // Because selecting an item writes its group into the text box, this name is normally
            // the selected item's group.
            textureConfig.Textures[txtGroupName.Text].Remove(lstTextures.SelectedItems[0].Tag as BuildingTexture);
            UpdateTextureList();
        }

        private void cmdDuplicateTexture_Click(object sender, EventArgs e)
        {
            // The clone joins the group named in the text box and becomes the selection.
            BuildingTexture texture = (lstTextures.SelectedItems[0].Tag as BuildingTexture).Clone();
            textureConfig.AddTexture(texture, txtGroupName.Text);
            UpdateTextureList(texture);
        }

        private void lstTextures_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTextures.SelectedItems.Count > 0)
            {
                pgdTextureConfig.SelectedObject = lstTextures.SelectedItems[0].Tag;
                txtGroupName.Text = lstTextures.SelectedItems[0].Group.Header;
                _currentBuildingTexture = lstTextures.SelectedItems[0].Tag as BuildingTexture;
            }
            else
            {
                pgdTextureConfig.SelectedObject = null;
                _currentBuildingTexture = null;
            }

            // The charts and the cropped image follow the new selection, and UpdateEnabled
            // refreshes Remove and Duplicate.
            picQualityIndicator.Invalidate();
            SetTextureImage();

            UpdateEnabled();
        }

        private void txtGroupName_TextChanged(object sender, EventArgs e)
        {
            if (lstTextures.SelectedItems.Count > 0 && _currentBuildingTexture != null)
            {
                ListViewItem item = lstTextures.SelectedItems[0];

                // Each keystroke calls MoveTexture with the whole current text, so typing roof
                // passes r, ro and roo on the way.
                textureConfig.MoveTexture(_currentBuildingTexture, item.Group.Header, txtGroupName.Text);

                // The rebuild is quiet, so the moved texture stays selected without rerunning the
                // selection handler.
                UpdateTextureList(_currentBuildingTexture, true);
            }
        }
    }
}
