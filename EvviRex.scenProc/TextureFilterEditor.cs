/*
 * Hosts an interactive editor for a chain of image-processing steps: a canvas where steps are
 * placed, wired output to input and selected, plus one or two preview panes that show the output
 * of the selected steps on a chosen test image. Test images, vector data, sample image cut-outs
 * and classified sample points are held both in the TextureFilterChain (or its sample image and ML
 * steps) and in list controls, and handlers rely on matching indices or group names between the
 * two. Canvas painting rebuilds the step and connector hit-test dictionaries only when
 * _updateDictionaries is set, and the canvas mouse handlers hit-test against those maps in canvas
 * coordinates derived from _stepZoom and _stepPan. Selecting a test image reads its raster and
 * bounding box, then the vector cell for that box, then renders the previews; property edits,
 * connection changes and step cycling all re-render through UpdateImage. Edits set
 * _unsavedChanges, which New, Open and closing check before discarding work.
 */
using EvviRex.Geometry;
using EvviRex.scenProc.DataModel;
using EvviRex.scenProc.DataModel.TextureFilter;
using EvviRex.scenProc.Steps;
using EvviRex.Utils;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Emgu.CV.Util;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvviRex.scenProc
{
    public partial class TextureFilterEditor : FormMemory
    {
        /// <summary>
        /// When true, the next canvas paint creates fresh step and connector hit-test dictionaries
        /// and fills them while drawing; that paint then clears the flag. Set it after anything
        /// that adds, removes or moves steps, or hit-testing keeps using old rectangles.
        /// </summary>
        private bool _updateDictionaries = true;
        /// <summary>
        /// The chain being edited; New and Open replace it, and ResetStepSelection runs with them
        /// so no selection points into the old chain.
        /// </summary>
        private TextureFilterChain _textureFilter;
        /// <summary>
        /// Last mouse position over the step canvas in canvas coordinates (zoom and pan undone);
        /// used for connector hit-testing, the rubber-band connection line and placing new steps
        /// from the context menu.
        /// </summary>
        private Point _mousePosition;
        /// <summary>
        /// True while a connection is dragged from an input towards an output, false when dragged
        /// from an output; decides which end of the drawn line follows the mouse and which side
        /// receives the link on release.
        /// </summary>
        private bool _newConnectionReverse;
        /// <summary>
        /// Value of _stepPan when a canvas pan drag began; during the drag the pan is this plus the
        /// scaled mouse movement.
        /// </summary>
        private Point _panOffset;
        /// <summary>
        /// Last rendered output of the left preview; the cursor readout samples it pixel by pixel,
        /// so its channel count picks the readout format.
        /// </summary>
        private Mat _mat;
        /// <summary>
        /// Same as _mat for the right preview; refreshed only while split view is on.
        /// </summary>
        private Mat _mat2;
        /// <summary>
        /// First grid cell produced from the test vectors for the current image's bounding box, or
        /// an empty cell when there is none; handed to the step on every render.
        /// </summary>
        private GridCell _cell;
        /// <summary>
        /// Bounding box of the selected test image, set by ReadRaster; ReadGridCell clips vector
        /// data to it and rendering passes it to the step.
        /// </summary>
        private BoundingBox _bbox;
        /// <summary>
        /// Mouse-down point in image pixel coordinates; start corner of the sample-area rectangle
        /// and reference point for right-button panning.
        /// </summary>
        private Point _mouseDownStartPoint;
        /// <summary>
        /// Raster of the selected test image; pushed into the chain's input step before every
        /// render, and shown as-is when no step can be rendered.
        /// </summary>
        private Image<Rgba, byte> _inputImage;
        /// <summary>
        /// Left preview scroll-bar values at mouse down, so a right-button drag pans relative to
        /// where it began.
        /// </summary>
        private Point _scrollBarPositionMouseDown;
        /// <summary>
        /// Set by edits and cleared by New and Save; CheckUnsavedChanges asks the user only while
        /// it is true.
        /// </summary>
        private bool _unsavedChanges;
        /// <summary>
        /// Point.Empty means no drag offset has been captured yet. During a step drag it holds step
        /// origin minus mouse in canvas units; during a pan drag it holds the screen start point.
        /// Mouse up resets it.
        /// </summary>
        private Point _mouseMoveOffset = Point.Empty;
        /// <summary>
        /// Mouse position in image pixels over whichever preview it last moved in; drives the
        /// status readout and the mirrored ghost cross.
        /// </summary>
        private Point _cursor;
        /// <summary>
        /// Preview control that last received a mouse move; the ghost cross is drawn only on the
        /// other one.
        /// </summary>
        private object _mouseOverControl;
        /// <summary>
        /// Preview zoom factor shared by both image boxes, a power of two from 0.125 to 8.
        /// </summary>
        private double _previewZoom;
        /// <summary>
        /// Sample cut-out rectangle in image pixels while it is dragged with the left button; empty
        /// when nothing is being selected.
        /// </summary>
        private Rectangle _sampleArea;
        /// <summary>
        /// Refreshed on each canvas paint; sample-area dragging and cutting work only while the
        /// chain contains a sample image step.
        /// </summary>
        private bool _hasSampleImageStep;
        /// <summary>
        /// Refreshed on each canvas paint; adding sample points by clicking works only while the
        /// chain contains an ML step.
        /// </summary>
        private bool _hasMlStep;
        /// <summary>
        /// Canvas scale factor, where 1 is 100%.
        /// </summary>
        private float _stepZoom;
        /// <summary>
        /// Canvas translation in canvas units, applied before scaling, so a screen point p maps to
        /// the canvas point p / zoom - pan.
        /// </summary>
        private Point _stepPan;
        /// <summary>
        /// Time of the last accepted mouse-wheel zoom on a preview, used to throttle wheel zooming.
        /// </summary>
        private DateTime _lastMouseWheel;
        /// <summary>
        /// Size in canvas pixels of the square each connector circle is drawn in and hit-tested
        /// against.
        /// </summary>
        private const int CONNECTOR_SIZE = 10;
        /// <summary>
        /// STEP_WIDTH and STEP_HEIGHT give every step box the same size in canvas units; connector
        /// spacing and the centring of new steps are derived from them.
        /// </summary>
        private const int STEP_WIDTH = 80;
        private const int STEP_HEIGHT = 90;
        /// <summary>
        /// Height of the band at the bottom of a step box where the step type name is written.
        /// </summary>
        private const int STEP_BORDER = 14;

        //--- UI selectors ---
        private Dictionary<Step, Rectangle> _stepRectangles;
        /// <summary>
        /// Hit-test rectangles for each connector in canvas coordinates, rebuilt under the same
        /// flag and in the same paint as the step rectangles.
        /// </summary>
        private Dictionary<Connector, Rectangle> _connectorRectangles;
        /// <summary>
        /// Step shown in the property grid and rendered in the left preview; outlined in blue.
        /// </summary>
        private Step _selectedStep;
        /// <summary>
        /// Step rendered in the right preview in split view; chosen with Ctrl+click and outlined in
        /// green.
        /// </summary>
        private Step _selectedStep2;
        /// <summary>
        /// Connector under the mouse as of the last canvas mouse move, not the last click; used to
        /// start, finish and pick up connections.
        /// </summary>
        private Connector _selectedConnector;

        //--- UI new connection options ---
        //NULL if no new connection being defined
        private Connector _newConnectionConnector;

        /// <summary>
        /// InitializeComponent must run first because InitNewFilter clears and fills designer
        /// controls. Scroll-bar and wheel handlers are wired here rather than in the designer code,
        /// and the second preview starts collapsed until split view is switched on.
        /// </summary>
        public TextureFilterEditor()
        {
            InitializeComponent();
            InitNewFilter();

            splitPreview.Panel2Collapsed = true;

            // Both preview boxes share one scroll handler, which tells them apart by sender to
            // keep their views aligned.
            picImage.HorizontalScrollBar.Scroll += picImageScrollBarOnScroll;
            picImage.VerticalScrollBar.Scroll += picImageScrollBarOnScroll;
            picImage.MouseWheel += PicImageOnMouseWheel;

            picImage2.HorizontalScrollBar.Scroll += picImageScrollBarOnScroll;
            picImage2.VerticalScrollBar.Scroll += picImageScrollBarOnScroll;
            picImage2.MouseWheel += PicImageOnMouseWheel;

            splitPreview.Resize += SplitPreviewOnResize;

            picSteps.MouseWheel += PicStepsOnMouseWheel;

            // Previews start at 100%, matching the zoom label text set in the designer.
            _previewZoom = 1;

            ResetStepPanZoom();
            ResetStepSelection();
        }

        /// <summary>
        /// Clears both step selections, the connector under the mouse and any connection being
        /// dragged, and empties the property grid; used when the chain is replaced so nothing
        /// refers to steps of the old chain.
        /// </summary>
        private void ResetStepSelection()
        {
            _selectedStep = null;
            _selectedStep2 = null;
            _selectedConnector = null;
            _newConnectionConnector = null;
            pgdStepProperties.SelectedObject = null;
        }

        /// <summary>
        /// Wheel zoom on the canvas in steps of 0.05; it grows only while below 1.99 and shrinks
        /// only while above 0.1, which keeps it roughly within 0.05 to 2.
        /// </summary>
        private void PicStepsOnMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0 && _stepZoom < 1.99f || e.Delta < 0 && _stepZoom > 0.1f)
            {
                var pointBeforeZoom = GetStepMousePosition(e.X, e.Y);
                UpdateStepZoom(0.05f * Math.Sign(e.Delta));
                var pointAfterZoom = GetStepMousePosition(e.X, e.Y);
                // The pan is corrected so the canvas point under the cursor stays put. At zoom 1,
                // pan 0 and x 200 the point is 200; at 1.05 it would be 190, so the pan becomes 0
                // - 200 + 190 = -10, and 200 / 1.05 + 10 rounds back to 200.
                _stepPan = new Point(_stepPan.X - pointBeforeZoom.X + pointAfterZoom.X, _stepPan.Y - pointBeforeZoom.Y + pointAfterZoom.Y);
                picSteps.Invalidate();
            }
        }

        /// <summary>
        /// Adds delta to the canvas zoom with no bounds of its own; callers enforce the range. The
        /// label rounds to whole percent, so 1.05 shows as 105%.
        /// </summary>
        private void UpdateStepZoom(float delta)
        {
            _stepZoom += delta;

            lblStepZoom.Text = $"{_stepZoom * 100:0}%";

            picSteps.Invalidate();
        }

        /// <summary>
        /// Back to 100% and no pan, so a newly created or opened chain is seen from the canvas
        /// origin.
        /// </summary>
        private void ResetStepPanZoom()
        {
            _stepZoom = 1;
            _stepPan = new Point(0, 0);
            lblStepZoom.Text = "100%";

            picSteps.Invalidate();
        }

        /// <summary>
        /// Accepts at most one preview zoom step per 500 ms; each accepted step doubles or halves
        /// the zoom, so a fast wheel spin would otherwise jump across the whole range. Scrolling up
        /// zooms in.
        /// </summary>
        private void PicImageOnMouseWheel(object sender, MouseEventArgs e)
        {
            if ((DateTime.Now - _lastMouseWheel).TotalMilliseconds > 500)
            {
                UpdatePreviewZoom(e.Delta > 0);
                _lastMouseWheel = DateTime.Now;
            }
        }

        /// <summary>
        /// Keeps the two preview boxes scrolled together. Scrolling the left box refreshes it and,
        /// in split view, copies its position to the right box; scrolling the right box always
        /// copies its position back to the left. Refresh is called so the ghost cross and overlays
        /// follow at once.
        /// </summary>
        private void picImageScrollBarOnScroll(object sender, ScrollEventArgs e)
        {
            if (sender == picImage.HorizontalScrollBar || sender == picImage.VerticalScrollBar)
            {
                picImage.Refresh();
                if (tlstiSplitView.Checked)
                {
                    picImage2.HorizontalScrollBar.Value = picImage.HorizontalScrollBar.Value;
                    picImage2.VerticalScrollBar.Value = picImage.VerticalScrollBar.Value;
                    picImage2.Refresh();
                }
            }
            else
            {
                picImage.HorizontalScrollBar.Value = picImage2.HorizontalScrollBar.Value;
                picImage.VerticalScrollBar.Value = picImage2.VerticalScrollBar.Value;

                picImage.Refresh();
                picImage2.Refresh();
            }
        }

        /// <summary>
        /// Applies splitter positions stored in settings; run from the Load handler, once the
        /// designer layout is in place.
        /// </summary>
        private void RestoreSplitPositions()
        {
            splitSteps.SplitterDistance = scenProcSettings.Default.SplitStepsPosition;
            splitImages.SplitterDistance = scenProcSettings.Default.SplitImagesPosition;
            splitProperties.SplitterDistance = scenProcSettings.Default.SplitPropertiesPosition;
            splitSampleImages.SplitterDistance = scenProcSettings.Default.SplitSampleImagesPosition;
        }

        /// <summary>
        /// Copies the four splitter positions into the settings object; only the in-memory settings
        /// values are set here.
        /// </summary>
        private void SaveSplitPositions()
        {
            scenProcSettings.Default.SplitStepsPosition = splitSteps.SplitterDistance;
            scenProcSettings.Default.SplitImagesPosition = splitImages.SplitterDistance;
            scenProcSettings.Default.SplitPropertiesPosition = splitProperties.SplitterDistance;
            scenProcSettings.Default.SplitSampleImagesPosition = splitSampleImages.SplitterDistance;
        }

        /// <summary>
        /// Starts an empty chain under the temp key 'textureFilterEditor', clears every list and
        /// selection, resizes the canvas and forces the hit-test maps to rebuild on the next paint.
        /// Both previews are blanked, and the unsaved flag is cleared last so the reset itself does
        /// not count as an edit.
        /// </summary>
        private void InitNewFilter()
        {
            _textureFilter = new TextureFilterChain("textureFilterEditor");

            ClearLists();
            ResetStepPanZoom();
            ResetStepSelection();

            UpdateStepsPictureSize();
            _updateDictionaries = true;
            picSteps.Invalidate();
            picImage.Image = null;
            picImage2.Image = null;
            UpdateEnabled();
            UpdateTitle();

            _unsavedChanges = false;
        }

        /// <summary>
        /// ListView.Clear also drops columns, so the point column is added back. Each image list is
        /// replaced so thumbnail indices restart at 0 along with the emptied items; thumbnails are
        /// 64 px for test images and 32 px for sample images.
        /// </summary>
        private void ClearLists()
        {
            lstImages.Clear();
            lstImages.LargeImageList = new ImageList();
            lstImages.LargeImageList.ImageSize = new Size(64, 64);

            lstSampleImages.Clear();
            lstSampleImages.LargeImageList = new ImageList();
            lstSampleImages.LargeImageList.ImageSize = new Size(32, 32);

            lstSamplePoints.Clear();
            lstSamplePoints.Columns.Add("Point", 300);

            lstVectors.Items.Clear();
        }

        /// <summary>
        /// With checkExist true the entry is a file path, listed by file name only and only if the
        /// file exists. With false the text is listed as given, which is how vector strings and
        /// entries from a loaded configuration appear.
        /// </summary>
        private void AddVectorToList(string vectorFile, bool checkExist = true)
        {
            if (checkExist)
            {
                if (File.Exists(vectorFile))
                {
                    lstVectors.Items.Add(Path.GetFileName(vectorFile));
                }
            }
            else
            {
                lstVectors.Items.Add(vectorFile);
            }
        }

        /// <summary>
        /// Adds a 64 by 64 thumbnail and an item named after the file. A missing file gets a solid
        /// red square instead, so the item is still listed at the same index as its test image in
        /// the chain.
        /// </summary>
        private void AddImageToList(string imgFile)
        {
            Image<Rgba, byte> image;
            if (File.Exists(imgFile))
            {
                image = new Image<Rgba, byte>(imgFile);
                image = image.Resize(64, 64, Inter.Cubic);
            }
            else
            {
                image = new Image<Rgba, Byte>(64, 64, new Rgba(255, 0, 0, 255));
            }

            lstImages.LargeImageList.Images.Add(image.Bitmap);
            var itm = new ListViewItem();
            itm.Text = Path.GetFileName(imgFile);
            // The new thumbnail is the last entry in the image list, so its index is Count - 1.
            itm.ImageIndex = lstImages.LargeImageList.Images.Count - 1;
            lstImages.Items.Add(itm);
        }

        /// <summary>
        /// Adds a captionless 32 by 32 thumbnail; the item's position is its only link to the
        /// step's sample image.
        /// </summary>
        private void AddSampleImageToList(string imgFile)
        {
            // A missing file still gets a red placeholder item, as in AddImageToList, so list
            // indices stay aligned with the step's sample images.
            var image = new Image<Rgba, Byte>(32, 32, new Rgba(255, 0, 0, 255));
            if (File.Exists(imgFile))
            {
                image = new Image<Rgba, Byte>(imgFile);
                image = image.Resize(32, 32, Inter.Cubic);
            }
            lstSampleImages.LargeImageList.Images.Add(image.Bitmap);
            var itm = new ListViewItem();
            itm.ImageIndex = lstSampleImages.LargeImageList.Images.Count - 1;
            lstSampleImages.Items.Add(itm);
        }

        /// <summary>
        /// Resets the caption and appends the file path when one is given; an empty name leaves the
        /// bare title.
        /// </summary>
        private void UpdateTitle(string filename = "")
        {
            Text = @"Texture Filter Editor";
            if (!string.IsNullOrEmpty(filename))
            {
                Text += @" - " + filename;
            }
        }

        /// <summary>
        /// Opens a saved configuration after the unsaved-changes check passes; a cancelled dialog
        /// changes nothing.
        /// </summary>
        private void tlstiOpen_Click(object sender, EventArgs e)
        {
            if (CheckUnsavedChanges())
            {
                using (var dlg = new OpenFileDialog())
                {
                    dlg.Filter = @"Texture Filter Configuration (*.tf2)|*.tf2";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        LoadTextureFilterConfiguration(dlg.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a configuration and rebuilds every list from it in the order the chain returns
        /// items, so list indices match chain indices. The file goes to the top of the recent list,
        /// and the temp folder keyed 'textureFilterEditor' is removed before the chain is loaded
        /// under that key. Sample points are listed in groups named by the key they are stored
        /// under in the ML step.
        /// </summary>
        private void LoadTextureFilterConfiguration(string filename)
        {
            scenProcSettings.Default.TfeRecentFiles = LastOpenedFiles.SetRecentlyUsedFile(filename, scenProcSettings.Default.TfeRecentFiles);
            UpdateTitle(filename);

            TempFolder.Remove("textureFilterEditor");
            ClearLists();
            ResetStepPanZoom();
            ResetStepSelection();
            // The chain is replaced before the lists are refilled from it; the selection was reset
            // just above so no old step stays selected.
            _textureFilter = TextureFilterChain.Load(filename, true, "textureFilterEditor", "");

            foreach (string imgFile in _textureFilter.GetTestImages())
            {
                AddImageToList(imgFile);
            }
            foreach (string vectorFile in _textureFilter.GetTestVectors())
            {
                AddVectorToList(vectorFile, false);
            }

            SampleImageStep sisStep = _textureFilter.GetSampleImageStep();
            if (sisStep != null)
            {
                foreach (string imgFile in sisStep.GetSampleImages())
                {
                    AddSampleImageToList(imgFile);
                }
            }

            MLStep mlStep = _textureFilter.GetMlStep();
            if (mlStep != null)
            {
                foreach (var smpls in mlStep.Samples)
                {
                    foreach (var smpl in smpls.Value)
                    {
                        AddPointToSampleList(smpl, smpls.Key);
                    }
                }
            }

            UpdateStepsPictureSize();
            picSteps.Invalidate();
            // Selecting the first image fires LstImagesSelectedIndexChanged, which reads the
            // raster and vector cell and renders the previews.
            if (lstImages.Items.Count > 0)
            {
                lstImages.Items[0].Selected = true;
            }
            UpdateEnabled();
            // The whole set of steps is new, so the hit-test maps must be rebuilt.
            _updateDictionaries = true;
        }

        /// <summary>
        /// Writes the chain to the chosen file and clears the unsaved flag; cancelling the dialog
        /// leaves everything as it was.
        /// </summary>
        private void tlstiSave_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = @"Texture Filter Configuration (*.tf2)|*.tf2";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _textureFilter.Save(dlg.FileName);
                    UpdateTitle(dlg.FileName);
                    _unsavedChanges = false;
                }
            }
        }

        /// <summary>
        /// Each chosen file is added to the chain and then to the list in the same order, keeping
        /// list index i equal to the chain's test image i, which ReadRaster and removal rely on.
        /// </summary>
        private void tlstiAddImage_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in dlg.FileNames)
                    {
                        _textureFilter.AddTestImage(file, true);
                        AddImageToList(file);
                    }

                    UpdateEnabled();
                }
            }
        }

        /// <summary>
        /// Sample points go first because that handler reads the selected item's name, which is
        /// gone once the item is removed. The same index is then removed from both the list and the
        /// chain.
        /// </summary>
        private void tlstiRemoveImage_Click(object sender, EventArgs e)
        {
            //Remove all sample points of this image
            tlstiRemoveAllSamplePointsImage_Click(this, null);

            //Remove from list
            int index = lstImages.SelectedIndices[0];
            lstImages.Items.RemoveAt(index);
            _textureFilter.RemoveTestImage(index);

            UpdateEnabled();
        }

        /// <summary>
        /// Enables each remove button only while its list has a selection; called after changes to
        /// list contents or selection.
        /// </summary>
        private void UpdateEnabled()
        {
            tlstiRemoveImage.Enabled = lstImages.SelectedIndices.Count > 0;
            cmdRemoveSampleImage.Enabled = lstSampleImages.SelectedIndices.Count > 0;
            tlstiRemoveSamplePoint.Enabled = lstSamplePoints.SelectedIndices.Count > 0;
            cmdRemoveVector.Enabled = lstVectors.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Splitter positions are saved even when closing is then cancelled. When the user agrees
        /// to go on, a full collection that waits for finalizers runs before the temp folder is
        /// removed, so unreferenced objects are finalized first.
        /// </summary>
        private void TextureFilterEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSplitPositions();

            if (CheckUnsavedChanges())
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                TempFolder.Remove("textureFilterEditor");
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Draws one step box at its canvas position and, in a rebuild pass, records its rectangle
        /// for hit-testing. The outline is blue and 2 px for the main selection, green and 2 px for
        /// the second, black otherwise; a step failing validation turns red but keeps the selected
        /// width. The icon fills the top, then the connectors are drawn on the left edge for inputs
        /// and the right edge for outputs.
        /// </summary>
        private void RenderStepRectangle(Step step, Graphics g)
        {
            var rect = new Rectangle(step.Position.X, step.Position.Y, STEP_WIDTH, STEP_HEIGHT);
            if (_updateDictionaries)
            {
                // Dictionary.Add throws on a key already present, so entries are added only in the
                // pass that started with fresh dictionaries.
                _stepRectangles.Add(step, rect);
            }

            using var pen = new Pen(Color.Black);
            if (step == _selectedStep)
            {
                pen.Width = 2;
                pen.Color = Color.MediumBlue;
            }
            else
            if (step == _selectedStep2)
            {
                pen.Width = 2;
                pen.Color = Color.ForestGreen;
            }

            var valid = step.Validate();
            if (!valid)
            {
                pen.Color = Color.Red;
            }
            g.DrawRectangle(pen, rect);

            g.DrawImage(step.Icon(), step.Position.X + 7, step.Position.Y + 7, 66, 62);
            using var font = new Font("Arial", 6, FontStyle.Regular, GraphicsUnit.Point);
            using var nameFont = new Font("Arial", 6, FontStyle.Italic, GraphicsUnit.Point);
            // Step type name at 90 - 14 - 1 = 75 below the top edge, inside the bottom band.
            g.DrawString(step.StepName(), font,
                Brushes.Black, step.Position.X + 3, step.Position.Y + STEP_HEIGHT - STEP_BORDER - 1);
            // Instance name 2 px below the box, outside the outline.
            g.DrawString(step.Name, nameFont,
                Brushes.Black, step.Position.X + 3, step.Position.Y + STEP_HEIGHT + 2);

            // Connectors are spaced evenly along the step height using integer division. With two
            // inputs, 90 / 3 = 30 gives centres at +30 and +60. Half the connector size centres its
            // circle.
            var inputConnectorsDist = STEP_HEIGHT / (step.NumberOfInputConnectors + 1);
            for (var j = 0; j < step.NumberOfInputConnectors; j++)
            {
                RenderConnector(step.Position.X - CONNECTOR_SIZE / 2, step.Position.Y + ((j + 1) * inputConnectorsDist) - CONNECTOR_SIZE / 2, step.InputConnectors[j].Validate(), false, g, step.InputConnectors[j]);
            }
            // Outputs are spaced the same way on the right edge; they are always drawn as valid,
            // and the one at VisualizeOutputConnector is filled grey to mark the output the
            // preview renders.
            var outputConnectorDist = STEP_HEIGHT / (step.NumberOfOutputConnectors + 1);
            for (var j = 0; j < step.NumberOfOutputConnectors; j++)
            {
                RenderConnector(step.Position.X + STEP_WIDTH - CONNECTOR_SIZE / 2, step.Position.Y + ((j + 1) * outputConnectorDist) - CONNECTOR_SIZE / 2, true, j == step.VisualizeOutputConnector, g, step.OutputConnectors[j]);
            }
        }

        /// <summary>
        /// Draws a 2 px line from (x0, y0) to (x1, y1) with an open 6 by 6 arrowhead at the second
        /// point, so links point at the input.
        /// </summary>
        private static void RenderConnection(int x0, int y0, int x1, int y1, Graphics g)
        {
            using var pen = new Pen(Color.Black);
            using var cap = new AdjustableArrowCap(6, 6, false);
            pen.Width = 2;
            pen.CustomEndCap = cap;
            g.DrawLine(pen, x0, y0, x1, y1);
        }

        /// <summary>
        /// Draws one connector circle with its top-left corner at (x, y). The connector under the
        /// mouse gets a 2 px outline, an invalid one a red outline and the visualized output a grey
        /// fill; the type label is written inside.
        /// </summary>
        private void RenderConnector(int x, int y, bool valid, bool visualized, Graphics g, Connector connector)
        {
            using var pen = new Pen(Color.Black);
            using var brush = new SolidBrush(Color.White);
            if (connector == _selectedConnector)
            {
                pen.Width = 2;
            }
            if (!valid)
            {
                pen.Color = Color.Red;
            }
            if (visualized)
            {
                brush.Color = Color.LightGray;
            }

            // As with step rectangles, the hit-test entry is added only in a rebuild pass, since
            // Add would throw on a later paint.
            if (_updateDictionaries)
            {
                var rect = new Rectangle(x, y, CONNECTOR_SIZE, CONNECTOR_SIZE);
                _connectorRectangles.Add(connector, rect);
            }

            g.FillEllipse(brush, x, y, CONNECTOR_SIZE, CONNECTOR_SIZE);
            g.DrawEllipse(pen, x, y, CONNECTOR_SIZE, CONNECTOR_SIZE);

            using var font = new Font("Arial", 5, FontStyle.Italic, GraphicsUnit.Point);
            g.DrawString(GetConnectorText(connector.ConnectorBands), font,
                Brushes.Black, x + 2, y + 2);
        }

        /// <summary>
        /// Maps a connector type to the one-character label drawn inside its circle; types not
        /// listed get no label.
        /// </summary>
        private string GetConnectorText(ConnectorType connectorType)
        {
            switch (connectorType)
            {
                case ConnectorType.ANY:
                    return "#";
                case ConnectorType.MASK:
                    return "1";
                case ConnectorType.NDI:
                    return "3";
                case ConnectorType.CHM:
                    return "4";
                case ConnectorType.RGBANIR:
                    return "L";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Order matters: ReadRaster sets _bbox, which ReadGridCell uses to clip the vector data,
        /// and UpdateImage needs both the raster and the cell.
        /// </summary>
        private void LstImagesSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
            ReadRaster();
            ReadGridCell();
            UpdateImage();
        }

        /// <summary>
        /// Runs ImportOgr once per test vector source, all into one cell list, clipped to the
        /// current bounding box passed as 'minX;maxX;minY;maxY'; a box from (10, 20) to (11, 21)
        /// gives '10;11;20;21'. Only the first cell is kept, and with no vectors or no output an
        /// empty cell is used so rendering always has one.
        /// </summary>
        private void ReadGridCell()
        {
            //Read vector track that can be used for training purpose
            var importOgr = new ImportOgr();
            var cellList = new List<GridCell>();
            foreach (var vectorFile in _textureFilter.GetTestVectors())
            {
                var bboxPars = string.Format("{0};{1};{2};{3}", _bbox.min.x, _bbox.max.x, _bbox.min.y, _bbox.max.y);
                var pars = new[] { vectorFile, bboxPars, "*", "NOREPROJ" };
                importOgr.Process(cellList, pars);
            }

            if (cellList.Count > 0)
            {
                _cell = cellList[0];
            }
            else
            {
                _cell = new GridCell();
            }
        }

        /// <summary>
        /// Reads the selected test image by its index in the chain. _bbox is an out argument, so it
        /// is overwritten whenever the file exists, but _inputImage changes only when a raster came
        /// back; a missing file leaves both as they were.
        /// </summary>
        private void ReadRaster()
        {
            if (lstImages.SelectedIndices.Count > 0)
            {
                var filename = _textureFilter.GetTestImage(lstImages.SelectedIndices[0]);
                if (File.Exists(filename))
                {
                    Image<Rgba, byte> inputImage = ImageHelper.ReadImage(filename, out _bbox);
                    if (inputImage != null)
                    {
                        _inputImage = inputImage;
                    }
                }
            }
        }

        /// <summary>
        /// Only the left preview feeds the histogram tab, with 256 bins; renders for the right
        /// preview are ignored here.
        /// </summary>
        private void UpdateHistogram(ImageBox imageBox, IImage image)
        {
            if (imageBox == picImage)
            {
                histogramBox1.ClearHistogram();
                histogramBox1.GenerateHistograms(image, 256);
                histogramBox1.Refresh();
            }
        }

        /// <summary>
        /// Renders the left preview from _selectedStep and, in split view, the right preview from
        /// _selectedStep2, keeping the returned mats for the cursor readout. Without a selected
        /// image or a loaded raster both boxes are blanked.
        /// </summary>
        private void UpdateImage()
        {
            if (lstImages.SelectedIndices.Count > 0 && _inputImage != null)
            {
                _mat = UpdateImage(picImage, _selectedStep);

                if (tlstiSplitView.Checked)
                {
                    _mat2 = UpdateImage(picImage2, _selectedStep2);
                }
            }
            else
            {
                picImage.Image = null;
                picImage2.Image = null;
            }
        }

        /// <summary>
        /// A step is rendered only when one is given and the whole chain validates; otherwise the
        /// plain input image is shown and its Mat returned. The output at the step's visualized
        /// connector is shown by channel count: one as gray, three as Rgb, any other as Rgba
        /// converted to Rgb, with more than four first cut to the first four. The returned Mat is
        /// what the cursor readout samples.
        /// </summary>
        private Mat UpdateImage(ImageBox imageBox, Step step)
        {
            if (step != null && _textureFilter.Validate())
            {
                Cursor.Current = Cursors.WaitCursor;

                // Every render starts from the current raster, as another image may have been
                // selected since the last render.
                _textureFilter.InputImage.SetInputImage(_inputImage.Mat);
                var mat = step.GetImage(step.VisualizeOutputConnector, _cell, _bbox, null, null);

                if (mat.NumberOfChannels == 1)
                {
                    Image<Gray, byte> oneChannel;
                    if (mat.Depth == DepthType.Cv32S)
                    {
                        // mat is passed by ref and replaced with the 8-bit result, so the returned
                        // Mat and the cursor readout show one byte per pixel.
                        oneChannel = Convert_32S_to_8U(ref mat);
                    }
                    else
                    {
                        oneChannel = mat.ToImage<Gray, byte>(false);
                    }
                    SetImageBoxImage(imageBox, oneChannel);
                    UpdateHistogram(imageBox, oneChannel);
                }
                else if (mat.NumberOfChannels == 3)
                {
                    var threeChannels = mat.ToImage<Rgb, byte>(false);
                    SetImageBoxImage(imageBox, threeChannels);
                    UpdateHistogram(imageBox, threeChannels);
                }
                else
                {
                    if (mat.NumberOfChannels > 4)
                    {
                        //Reduce number of channels to four
                        mat = ReduceToFourChannels(mat);
                    }
                    var fourChannels = mat.ToImage<Rgba, byte>(false);
                    // A four-channel result is shown without alpha, but the histogram is built
                    // from all four channels.
                    SetImageBoxImage(imageBox, fourChannels.Convert<Rgb, byte>());
                    UpdateHistogram(imageBox, fourChannels);
                }

                // Applied after the result is shown, so the overlay replaces the displayed image
                // but not the histogram already built from the raw result.
                MergeInputImage(imageBox);

                pgdStepProperties.Refresh();
                Cursor.Current = Cursors.Default;

                return mat;
            }

            SetImageBoxImage(imageBox, _inputImage.Convert<Rgb, byte>());
            return _inputImage.Mat;
        }

        /// <summary>
        /// Sets the image and its scroll ranges. The maximum is image size plus the other bar's
        /// thickness minus the control size: an image 1000 wide in a 285-wide box with a 17-wide
        /// vertical bar gives 1000 + 17 - 285 = 732.
        /// </summary>
        private void SetImageBoxImage(ImageBox imageBox, IImage image)
        {
            imageBox.Image = image;

            //Without this the image scroll bars won't be visible
            imageBox.HorizontalScrollBar.Visible = true;
            imageBox.VerticalScrollBar.Visible = true;

            imageBox.HorizontalScrollBar.Maximum = imageBox.Image.Size.Width + imageBox.VerticalScrollBar.Width - imageBox.Width;
            imageBox.HorizontalScrollBar.Minimum = 0;

            imageBox.VerticalScrollBar.Maximum = imageBox.Image.Size.Height + imageBox.HorizontalScrollBar.Height - imageBox.Height;
            imageBox.VerticalScrollBar.Minimum = 0;
        }

        /// <summary>
        /// Keeps the first byte of every four-byte value; on a little-endian machine that is the
        /// low-order byte, so a non-negative 300 (0x12C) shows as 44 (0x2C) and values repeat every
        /// 256. The ref argument is also replaced by the 8-bit result.
        /// </summary>
        private Image<Gray, byte> Convert_32S_to_8U(ref Mat mat)
        {
            //This is not the best solution since the whole 32S range is not visible...
            var bytes = mat.GetData();
            byte[] lowBytes = new byte[mat.Rows * mat.Cols];
            for (int j = 0; j < lowBytes.Length; j++)
            {
                lowBytes[j] = bytes[4 * j];
            }
            Image<Gray, byte> mask = new Image<Gray, byte>(mat.Size);
            mask.Mat.SetTo(lowBytes);
            mat = mask.Mat;
            return mask;
        }

        /// <summary>
        /// When Merge Results is checked, blends the shown result 50/50 with the input image. A
        /// gray mask becomes the first channel of a colour image whose other two channels are 255;
        /// each output pixel is 0.5 * input + 0.5 * result, so input 100 against 255 gives about
        /// 178. Other results are taken as Rgb, which is what UpdateImage sets for three and four
        /// channels.
        /// </summary>
        private void MergeInputImage(ImageBox imageBox)
        {
            if (chkMergeResults.Checked)
            {
                Image<Rgb, byte> resultImage;
                if (imageBox.Image is Image<Gray, byte>)
                {
                    Image<Gray, byte>[] mergeChannels = new Image<Gray, byte>[3];
                    mergeChannels[0] = imageBox.Image as Image<Gray, byte>;
                    mergeChannels[1] = new Image<Gray, byte>(mergeChannels[0].Width, mergeChannels[0].Height, new Gray(255));
                    mergeChannels[2] = new Image<Gray, byte>(mergeChannels[0].Width, mergeChannels[0].Height, new Gray(255));
                    resultImage = new Image<Rgb, byte>(mergeChannels);
                }
                else
                {
                    resultImage = imageBox.Image as Image<Rgb, byte>;
                }

                SetImageBoxImage(imageBox, _inputImage.Convert<Rgb, byte>().AddWeighted(resultImage, 0.5, 0.5, 0));
            }
        }

        /// <summary>
        /// Splits the Mat into single channels and merges the first four into a new 8-bit
        /// four-channel Mat; later channels are dropped.
        /// </summary>
        private static Mat ReduceToFourChannels(Mat image)
        {
            var splits = image.Split();

            var fourChannelMat = new Mat(image.Size, DepthType.Cv8U, 4);
            CvInvoke.Merge(new VectorOfMat(splits[0], splits[1], splits[2], splits[3]), fourChannelMat);
            return fourChannelMat;
        }

        /// <summary>
        /// After a property edit the step checks its properties first, then announces the change;
        /// the canvas and previews are redrawn so validation colours and output follow the new
        /// values.
        /// </summary>
        private void PgdStepPropertiesPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            _selectedStep.CheckProperties();

            _selectedStep.RaiseStepChangedEvent(StepChangeType.PROPERTY);
            picSteps.Invalidate();
            UpdateImage();
            _unsavedChanges = true;
        }

        /// <summary>
        /// Removes the selected step from the chain and clears the selection; the flag makes the
        /// next paint rebuild the hit-test maps without it. Reached from the Delete key.
        /// </summary>
        private void CmdRemoveStepClick(object sender, EventArgs e)
        {
            _textureFilter.RemoveDetectionStep(_selectedStep);
            _selectedStep = null;
            pgdStepProperties.SelectedObject = null;
            _updateDictionaries = true;
            picSteps.Invalidate();
            _unsavedChanges = true;
        }

        /// <summary>
        /// Re-renders so the overlay is added or removed.
        /// </summary>
        private void ChkMergeResultsCheckedChanged(object sender, EventArgs e)
        {
            UpdateImage();
        }

        /// <summary>
        /// Records the press in image pixels together with the left box's scroll position; both
        /// anchor a right-button pan and the start corner of a sample-area drag.
        /// </summary>
        private void PicImageMouseDown(object sender, MouseEventArgs e)
        {
            _mouseDownStartPoint = GetCursorPosition(e.Location, sender);
            _scrollBarPositionMouseDown = new Point(picImage.HorizontalScrollBar.Value, picImage.VerticalScrollBar.Value);
        }

        /// <summary>
        /// Formats the readout by byte count: one as gray, three as R G B, any other as four values
        /// with alpha. Coordinates are zero-padded to three digits, so x 7 prints as 007.
        /// </summary>
        private void SetStatusBarCursorInfo(ToolStripStatusLabel label, byte[] data)
        {
            if (data.Length == 1)
            {
                label.Text = $"X: {_cursor.X:000} y: {_cursor.Y:000} | G: {data[0]:000}";
            }
            else
            if (data.Length == 3)
            {
                label.Text = $"X: {_cursor.X:000} y: {_cursor.Y:000} | R: {data[0]:000} G: {data[1]:000} B: {data[2]:000}";
            }
            else
            {
                label.Text = $"X: {_cursor.X:000} y: {_cursor.Y:000} | R: {data[0]:000} G: {data[1]:000} B: {data[2]:000} A: {data[3]:000}";
            }
        }

        /// <summary>
        /// Converts a point in a preview control to image pixels: scroll value plus the point
        /// divided by the zoom. At horizontal scroll 100, x 50 and zoom 2 the pixel column is 100 +
        /// 25 = 125.
        /// </summary>
        private Point GetCursorPosition(Point location, object sender)
        {
            var imageBox = sender as ImageBox;
            var x = imageBox.HorizontalScrollBar.Value + Convert.ToInt32(location.X / _previewZoom);
            var y = imageBox.VerticalScrollBar.Value + Convert.ToInt32(location.Y / _previewZoom);
            return new Point()
            {
                X = x,
                Y = y
            };
        }

        /// <summary>
        /// Tracks the cursor for the readout and ghost cross, pans the previews on a right-button
        /// drag and grows the sample rectangle on a left-button drag in the Samples tab. Pixel
        /// values are read from the rendered mats only while the cursor lies within their width and
        /// height.
        /// </summary>
        private void PicImageMouseMove(object sender, MouseEventArgs e)
        {
            _mouseOverControl = sender;
            _cursor = GetCursorPosition(e.Location, sender);

            if (picImage.Image != null && _cursor.X < _mat.Width && _cursor.Y < _mat.Height)
            {
                var colorData = _mat.GetData(new[] { _cursor.Y, _cursor.X });
                SetStatusBarCursorInfo(lblCursor, colorData);
            }
            else
            {
                lblCursor.Text = string.Empty;
            }

            if (picImage2.Image != null && _cursor.X < _mat2.Width && _cursor.Y < _mat2.Height)
            {
                var colorData = _mat2.GetData(new[] { _cursor.Y, _cursor.X });
                SetStatusBarCursorInfo(lblCursor2, colorData);
            }
            else
            {
                lblCursor2.Text = string.Empty;
            }

            // At zoom 1, pressing at x 40 with scroll 100 gives a start point of 140; moving to x
            // 70 gives a change of 70 - (140 - 100) = 30 and a new scroll of 100 - 30 = 70, so the
            // image follows the mouse. Results are clamped to each bar's range.
            if (e.Button == MouseButtons.Right)
            {
                // The start point is in image coordinates, so the scroll position at mouse down is
                // taken off it again.
                var xChange = Convert.ToInt32(e.Location.X / _previewZoom) - (_mouseDownStartPoint.X - _scrollBarPositionMouseDown.X);
                var yChange = Convert.ToInt32(e.Location.Y / _previewZoom) - (_mouseDownStartPoint.Y - _scrollBarPositionMouseDown.Y);

                picImage.HorizontalScrollBar.Value = Math.Max(picImage.HorizontalScrollBar.Minimum, Math.Min(picImage.HorizontalScrollBar.Maximum, _scrollBarPositionMouseDown.X - xChange));
                picImage.VerticalScrollBar.Value = Math.Max(picImage.VerticalScrollBar.Minimum, Math.Min(picImage.VerticalScrollBar.Maximum, _scrollBarPositionMouseDown.Y - yChange));

                // Split view mirrors the pan onto the right box.
                if (tlstiSplitView.Checked)
                {
                    picImage2.HorizontalScrollBar.Value = picImage.HorizontalScrollBar.Value;
                    picImage2.VerticalScrollBar.Value = picImage.VerticalScrollBar.Value;
                }
            }

            //--- sample area
            if (_hasSampleImageStep && tabControl1.SelectedTab == tabSamples && e.Button == MouseButtons.Left)
            {
                // The rectangle is normalised so dragging in any direction works: start (50, 40)
                // and cursor (20, 60) give x 20, y 40, width 30, height 20.
                var x = Math.Min(_cursor.X, _mouseDownStartPoint.X);
                var y = Math.Min(_cursor.Y, _mouseDownStartPoint.Y);
                var width = Math.Abs(_mouseDownStartPoint.X - _cursor.X);
                var height = Math.Abs(_mouseDownStartPoint.Y - _cursor.Y);
                _sampleArea = new Rectangle(x, y, width, height);
            }

            InvalidatePicImage();
        }

        /// <summary>
        /// On release after a non-empty sample drag, the area is cut from the selected test image
        /// and stored as a sample image. The image is imported again with ImportGdal and the first
        /// feature of the first cell supplies the raster; only Rgba and Rgb rasters are accepted,
        /// Rgb being converted to Rgba.
        /// </summary>
        private void PicImageMouseUp(object sender, MouseEventArgs e)
        {
            if (_hasSampleImageStep && tabControl1.SelectedTab == tabSamples && lstImages.SelectedIndices.Count > 0 && _sampleArea.Width > 0 && _sampleArea.Height > 0 )
            {
                var filename = _textureFilter.GetTestImage(lstImages.SelectedIndices[0]);
                var importGdal = new ImportGdal();
                var cellList = new List<GridCell>();
                var pars = new[] { filename, "*", "NOREPROJ" };
                importGdal.Process(cellList, pars);
                var rasterImage = (cellList[0].Features[0] as RasterFeature).GetRasterData();
                Image<Rgba, byte> img;
                if (rasterImage is Image<Rgba, byte>)
                {
                    img = rasterImage as Image<Rgba, byte>;
                    // Setting ROI makes the later Split return only the dragged rectangle.
                    img.ROI = _sampleArea;
                } 
                else if (rasterImage is Image<Rgb, byte>)
                {
                    img = (rasterImage as Image<Rgb, byte>).Convert<Rgba, byte>();
                    img.ROI = _sampleArea;
                } 
                else
                {
                    throw new InvalidDataException($"image type {rasterImage.GetType()} not expected");
                }

                var sisStep = _textureFilter.GetSampleImageStep();

                //--- get temp filename
                var tempFile = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "tif");

                // The cut-out is written as a GeoTIFF with a unit bounding box from (0, 0) to (1,
                // 1) rather than real coordinates, and -9999 as the no-data value.
                var bbox = new BoundingBox();
                bbox.min = new Vector3D(0, 0, 0);
                bbox.max = new Vector3D(1, 1, 0);
                var raster = new GdalRaster(img.Split());
                raster.SetULLR(bbox);
                raster.SaveImage(tempFile, "GTiff", bbox, img.NumberOfChannels, null, -9999);

                // The step and the thumbnail are both given the temp file before it is deleted;
                // the thumbnail reads it straight away.
                sisStep.AddSampleImage(tempFile);
                AddSampleImageToList(tempFile);

                File.Delete(tempFile);

                // Clearing the rectangle stops it being drawn and ends this selection.
                _sampleArea = new Rectangle(0, 0, 0, 0);

                InvalidatePicImage();
                _unsavedChanges = true;
            }
        }

        /// <summary>
        /// Both previews are invalidated because the ghost cross and the overlays appear on both.
        /// </summary>
        private void InvalidatePicImage()
        {
            picImage.Invalidate();
            picImage2.Invalidate();
        }

        /// <summary>
        /// Overlay order: ghost cross, then the translucent sample area, then sample points on top.
        /// </summary>
        private void PicImagePaint(object sender, PaintEventArgs e)
        {
            RenderGhostCursor(sender, e);
            RenderSampleArea(e);
            RenderSamplePoints(e);
        }

        /// <summary>
        /// Fills the sample rectangle in red at alpha 64 so the image stays visible beneath it.
        /// </summary>
        private void RenderSampleArea(PaintEventArgs e)
        {
            if (_sampleArea.Width > 0 && _sampleArea.Height > 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(64, 255, 0, 0)), _sampleArea);
            }
        }

        /// <summary>
        /// Draws a 10 px cyan cross at the shared cursor position on the box the mouse is not over,
        /// mirroring the cursor in split view. Before any mouse move the recorded control is null,
        /// so both boxes draw the cross at the origin.
        /// </summary>
        private void RenderGhostCursor(object sender, PaintEventArgs e)
        {
            if (_mouseOverControl != sender)
            {
                e.Graphics.DrawLine(Pens.Cyan, _cursor.X - 5, _cursor.Y, _cursor.X + 5, _cursor.Y);
                e.Graphics.DrawLine(Pens.Cyan, _cursor.X, _cursor.Y - 5, _cursor.X, _cursor.Y + 5);
            }
        }

        /// <summary>
        /// Draws sample points only while the Sample points tab is open, and only those grouped
        /// under the selected image's name. Each is an 8 px circle centred on the point: yellow
        /// when selected in the list, green for class 1, red for any other class.
        /// </summary>
        private void RenderSamplePoints(PaintEventArgs e)
        {
            if (tabControl1.SelectedTab == tabSamplePoints)
            {
                var penMatch = new Pen(Color.FromArgb(255, 0, 255, 0), 2);
                var penNonMatch = new Pen(Color.FromArgb(64, 255, 0, 0), 2);
                var penSelected = new Pen(Brushes.Yellow, 2);
                var brushMatch = new SolidBrush(Color.FromArgb(64, 0, 255, 0));
                var brushNonMatch = new SolidBrush(Color.FromArgb(64, 255, 0, 0));
                var brushSelected = new SolidBrush(Color.FromArgb(64, 255, 255, 0));

                foreach (ListViewItem itm in lstSamplePoints.Items)
                {
                    if (lstImages.SelectedItems.Count > 0 && itm.Group.Header == lstImages.SelectedItems[0].Text)
                    {
                        var smpl = (SamplePoint)itm.Tag;
                        if (itm.Selected)
                        {
                            e.Graphics.FillEllipse(brushSelected, smpl.X - 4, smpl.Y - 4, 8, 8);
                            e.Graphics.DrawEllipse(penSelected, smpl.X - 4, smpl.Y - 4, 8, 8);
                        }
                        else if (smpl.Class == 1)
                        {
                            e.Graphics.FillEllipse(brushMatch, smpl.X - 4, smpl.Y - 4, 8, 8);
                            e.Graphics.DrawEllipse(penMatch, smpl.X - 4, smpl.Y - 4, 8, 8);
                        }
                        else
                        {
                            e.Graphics.FillEllipse(brushNonMatch, smpl.X - 4, smpl.Y - 4, 8, 8);
                            e.Graphics.DrawEllipse(penNonMatch, smpl.X - 4, smpl.Y - 4, 8, 8);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the same index from the step and the list; this relies on the list holding one
        /// item per step sample image, which the placeholder in AddSampleImageToList keeps true.
        /// </summary>
        private void CmdRemoveSampleImageClick(object sender, EventArgs e)
        {
            var sisStep = _textureFilter.GetSampleImageStep();
            if (sisStep != null)
            {
                var index = lstSampleImages.SelectedIndices[0];
                sisStep.RemoveSampleImage(index);
                lstSampleImages.Items.RemoveAt(index);
            }
        }

        private void LstSampleImagesSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// Moves the selection one item forward or back without wrapping; with MultiSelect off the
        /// old item is deselected and the list's SelectedIndexChanged handler runs. Nothing happens
        /// with fewer than two items or no selection.
        /// </summary>
        private static void CycleList(ListView list, bool forward)
        {
            if (list.Items.Count > 1)
            {
                if (list.SelectedIndices.Count > 0)
                {
                    int selIndex = list.SelectedIndices[0];
                    if (forward && selIndex < list.Items.Count - 1)
                    {
                        list.Items[selIndex + 1].Selected = true;
                    }
                    else if (!forward && selIndex > 0)
                    {
                        list.Items[selIndex - 1].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls. Shortcuts are skipped while
        /// the property grid's active control is one of its text editors, matched by type name, so
        /// typing a value is not taken as a command. Delete removes the selected step except input
        /// and output image steps; W and S pick the previous and next test image, A and D the
        /// previous and next step.
        /// </summary>
        private void TextureFilterEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (pgdStepProperties.ActiveControl == null || pgdStepProperties.ActiveControl.GetType().Name != "GridViewEdit" && pgdStepProperties.ActiveControl.GetType().Name != "PropertyGridTextBox")
            {
                if (e.KeyCode == Keys.Delete && _selectedStep != null && !(_selectedStep is InputImage) && !(_selectedStep is OutputImage))
                {
                    CmdRemoveStepClick(this, null);
                    return;
                }
                if (e.KeyCode == Keys.W)
                {
                    CycleList(lstImages, false);
                    return;
                }
                if (e.KeyCode == Keys.S)
                {
                    CycleList(lstImages, true);
                    return;
                }
                if (e.KeyCode == Keys.A)
                {
                    CycleSteps(false);
                    return;
                }
                if (e.KeyCode == Keys.D)
                {
                    CycleSteps(true);
                }
            }
        }

        /// <summary>
        /// Selects the next or previous step in chain order, wrapping at both ends. With three
        /// steps and index 2, forward gives 3, which wraps to 0. With no step selected IndexOf
        /// gives -1, so forward picks the first step and back goes to -2 and wraps to the last.
        /// </summary>
        private void CycleSteps(bool forward)
        {
            var steps = _textureFilter.GetDetectionSteps();
            var index = steps.IndexOf(_selectedStep);
            if (forward)
            {
                index++;
                if (index >= steps.Count)
                {
                    index = 0;
                }
            }
            else
            {
                index--;
                if (index < 0)
                {
                    index = steps.Count - 1;
                }
            }
            _selectedStep = steps[index];
            pgdStepProperties.SelectedObject = _selectedStep;
            picSteps.Invalidate();
            UpdateImage();
        }

        /// <summary>
        /// Steps are drawn before connections because drawing steps fills the connector rectangles
        /// that connection lines look up. When the hit-test flag is set, fresh dictionaries are
        /// created first and the flag is cleared at the end, so later paints only draw. The paint
        /// also refreshes the sample image and ML step flags that the preview mouse handlers read.
        /// </summary>
        private void PicStepsPaint(object sender, PaintEventArgs paintEventArgs)
        {
            if (_updateDictionaries)
            {
                _stepRectangles = new Dictionary<Step, Rectangle>();
                _connectorRectangles = new Dictionary<Connector, Rectangle>();
            }

            paintEventArgs.Graphics.Clear(Color.White);
            // Scale is set first and the translation prepended, so a canvas point c lands on
            // screen at (c + pan) * zoom, the inverse of GetStepMousePosition.
            paintEventArgs.Graphics.ScaleTransform(_stepZoom, _stepZoom);
            paintEventArgs.Graphics.TranslateTransform(_stepPan.X, _stepPan.Y);

            //--- render steps
            foreach (Step step in _textureFilter.GetDetectionSteps())
            {
                RenderStepRectangle(step, paintEventArgs.Graphics);
            }

            //--- render connections
            foreach (Step step in _textureFilter.GetDetectionSteps())
            {
                // Each link runs from the right edge of the output connector to the left edge of
                // the input connector, both at the circle's vertical centre, with the arrowhead at
                // the input.
                for (int j = 0; j < step.NumberOfInputConnectors; j++)
                {
                    if (step.InputConnectors[j].ConnectedOutputConnector != null)
                    {
                        var connectorRectEnd = _connectorRectangles[step.InputConnectors[j]];
                        var connectorRectStart = _connectorRectangles[step.InputConnectors[j].ConnectedOutputConnector];
                        RenderConnection(connectorRectStart.X + CONNECTOR_SIZE, connectorRectStart.Y + (CONNECTOR_SIZE / 2),
                                         connectorRectEnd.X,                    connectorRectEnd.Y + (CONNECTOR_SIZE / 2), paintEventArgs.Graphics);
                    }
                }
            }

            //--- render new connection line
            if (_newConnectionConnector != null)
            {
                // While a link is dragged from an input, the line runs from the mouse to that
                // input's left edge; from an output it runs from the output's right edge to the
                // mouse.
                var connectorRect = _connectorRectangles[_newConnectionConnector];
                if (_newConnectionReverse)
                {
                    RenderConnection(_mousePosition.X, _mousePosition.Y,
                        connectorRect.X, connectorRect.Y + (CONNECTOR_SIZE / 2), paintEventArgs.Graphics);
                }
                else
                {
                    RenderConnection(connectorRect.X + CONNECTOR_SIZE, connectorRect.Y + (CONNECTOR_SIZE / 2),
                                     _mousePosition.X,                            _mousePosition.Y, paintEventArgs.Graphics);
                }
            }

            // Without a sample image step, the sample image list and its thumbnails are emptied.
            _hasSampleImageStep = _textureFilter.GetSampleImageStep() != null;
            if (!_hasSampleImageStep )
            {
                lstSampleImages.Items.Clear();
                lstSampleImages.LargeImageList.Images.Clear();
            }

            _hasMlStep = _textureFilter.GetMlStep() != null;

            _updateDictionaries = false;
        }

        /// <summary>
        /// Screen to canvas: x / zoom - pan. At x 300, zoom 1.5 and pan x 20 the canvas x is 200 -
        /// 20 = 180.
        /// </summary>
        private Point GetStepMousePosition(int x, int y)
        {
            return new Point(Convert.ToInt32((x / _stepZoom) - _stepPan.X), Convert.ToInt32((y / _stepZoom) - _stepPan.Y));
        }

        /// <summary>
        /// Returns the step whose last recorded rectangle contains the clicked canvas point, or
        /// null; where boxes overlap, the last match in the dictionary wins.
        /// </summary>
        private Step SelectStep(MouseEventArgs e)
        {
            Step newSelectedStep = null;
            var point = GetStepMousePosition(e.X, e.Y);
            foreach (var kw in _stepRectangles)
            {
                if (kw.Value.Contains(point.X, point.Y))
                {
                    newSelectedStep = kw.Key;
                }
            }

            return newSelectedStep;
        }

        private void PicStepsMouseDown(object sender, MouseEventArgs e)
        {
            // Ctrl+click chooses the step for the right-hand preview (green outline). A plain
            // click chooses the main step (blue outline). Clicking empty space clears the chosen
            // slot.
            // The canvas takes no focus; clearing it lets Delete and W, A, S, D reach the steps again.
            ActiveControl = null;
            if (Control.ModifierKeys == Keys.Control)
            {
                _selectedStep2 = SelectStep(e);
            }
            else
            {
                _selectedStep = SelectStep(e);
            }

            // With no main step selected but the mouse over a connector, the connector's step
            // becomes the main step; connectors reach half their size beyond the box, so such a
            // press can miss the box itself.
            if (_selectedStep == null && _selectedConnector != null)
            {
                _selectedStep = _selectedConnector.DetectionStep;
            }

            pgdStepProperties.SelectedObject = _selectedStep;

            // Starting the drag after selection lets a press on a connector begin a new link or
            // pick up an existing one.
            StartNewConnection(e);

            UpdateEnabled();
            UpdateImage();
            picSteps.Invalidate();
        }

        /// <summary>
        /// Left button only. From a free input the drag runs in reverse, towards an output; from a
        /// connected input the link is detached at once and the drag continues from its output, so
        /// an existing link can be moved and releasing elsewhere leaves it removed; from an output
        /// the drag runs forward.
        /// </summary>
        private void StartNewConnection(MouseEventArgs e)
        {
            _newConnectionConnector = null;
            if (e.Button == MouseButtons.Left)
            {
                if (_selectedConnector != null)
                {
                    if (_selectedConnector is InputConnector)
                    {
                        var iConnector = _selectedConnector as InputConnector;
                        if (iConnector.ConnectedOutputConnector == null)
                        {
                            _newConnectionReverse = true;
                            _newConnectionConnector = _selectedConnector;
                        }
                        else
                        {
                            _newConnectionConnector = iConnector.ConnectedOutputConnector;
                            _newConnectionReverse = false;
                            iConnector.ConnectedOutputConnector = null;
                        }
                    }
                    else
                    if (_selectedConnector is OutputConnector)
                    {
                        _newConnectionConnector = _selectedConnector;
                        _newConnectionReverse = false;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the connector whose rectangle contains the last canvas mouse position; the last
        /// match wins, and the result stays null while no map has been built.
        /// </summary>
        private void SelectConnector()
        {
            _selectedConnector = null;
            if (_connectorRectangles != null)
            {
                foreach (var kw in _connectorRectangles)
                {
                    if (kw.Value.Contains(_mousePosition.X, _mousePosition.Y))
                    {
                        _selectedConnector = kw.Key;
                    }
                }
            }
        }

        /// <summary>
        /// A left drag moves the selected step when the mouse is not over a connector and no link
        /// is being drawn; otherwise, if no link is being drawn, it pans the canvas. The canvas is
        /// always invalidated so the rubber-band line and connector highlight follow the mouse.
        /// </summary>
        private void PicStepsMouseMove(object sender, MouseEventArgs e)
        {
            _mousePosition = GetStepMousePosition(e.X, e.Y);

            SelectConnector();

            if (e.Button == MouseButtons.Left)
            {
                if (_selectedConnector == null && _newConnectionConnector == null && _selectedStep != null)
                {
                    //--- move repositioning of selected step (forbit moving when drawing connection line)
                    if (_mouseMoveOffset == Point.Empty)
                    {
                        // The grab offset is taken on the first move of the drag so the step does
                        // not jump: at position (100, 50) and mouse (130, 70) it is (-30, -20),
                        // and the mouse at (150, 90) then puts the step at (120, 70).
                        _mouseMoveOffset = new Point(_selectedStep.Position.X - _mousePosition.X, _selectedStep.Position.Y - _mousePosition.Y);
                    }
                    _selectedStep.Position = new Point(_mousePosition.X + _mouseMoveOffset.X, _mousePosition.Y + _mouseMoveOffset.Y);
                    // The step moved, so hit-test rectangles must be rebuilt and the canvas may
                    // need to grow.
                    _updateDictionaries = true;
                    UpdateStepsPictureSize();
                }
                else
                {
                    if (_newConnectionConnector == null)
                    {
                        if (_mouseMoveOffset == Point.Empty)
                        {
                            // For a pan the offset holds the screen start point and _panOffset the
                            // pan at that moment.
                            _mouseMoveOffset = new Point(e.X, e.Y);
                            _panOffset = new Point(_stepPan.X, _stepPan.Y);
                        }
                        // Screen movement is divided by the zoom to get canvas units: a 40 px drag
                        // at zoom 2 moves the pan by 20.
                        var offsetX = Convert.ToInt32((e.X - _mouseMoveOffset.X) / _stepZoom);
                        var offsetY = Convert.ToInt32((e.Y - _mouseMoveOffset.Y) / _stepZoom);

                        _stepPan = new Point(_panOffset.X + offsetX, _panOffset.Y + offsetY);
                    }
                }
            }

            picSteps.Invalidate();
        }

        /// <summary>
        /// Sizes the canvas to at least the lower panel and to 100 past the furthest step origin,
        /// so the panel's scroll bars reach every step. A step at x 1400 makes it 1500 wide; with
        /// the designer layout one at x 900 leaves it at the panel width of 1326.
        /// </summary>
        private void UpdateStepsPictureSize()
        {
            var maxX = 0;
            var maxY = 0;

            foreach (var s in _textureFilter.GetDetectionSteps())
            {
                maxX = Math.Max(maxX, s.Position.X);
                maxY = Math.Max(maxY, s.Position.Y);
            }

            picSteps.Width = Math.Max(splitSteps.Panel2.Width, maxX + 100);
            picSteps.Height = Math.Max(splitSteps.Panel2.Height, maxY + 100);
        }

        private void PicStepsMouseUp(object sender, MouseEventArgs e)
        {
            // A connection is made only when the button is released over a connector other than
            // the one the drag started from, and of the other kind (an output onto an input or an
            // input onto an output).
            if (_newConnectionConnector != null && _selectedConnector != null
                && _newConnectionConnector != _selectedConnector && _newConnectionConnector.GetType() != _selectedConnector.GetType())
            {
                // Either way the input side receives the output, and the change event is raised on
                // the step that owns the input, since its inputs changed.
                if (_newConnectionReverse)
                {
                    (_newConnectionConnector as InputConnector).ConnectedOutputConnector = _selectedConnector as OutputConnector;
                    (_newConnectionConnector as InputConnector).ConnectedOutputConnector.DetectionStep = (_selectedConnector as OutputConnector).DetectionStep;
                    _newConnectionConnector.DetectionStep.RaiseStepChangedEvent(StepChangeType.CONNECTION);
                    _unsavedChanges = true;
                }
                else
                {
                    (_selectedConnector as InputConnector).ConnectedOutputConnector = _newConnectionConnector as OutputConnector;
                    (_selectedConnector as InputConnector).ConnectedOutputConnector.DetectionStep = (_newConnectionConnector as OutputConnector).DetectionStep;
                    _selectedConnector.DetectionStep.RaiseStepChangedEvent(StepChangeType.CONNECTION);
                    _unsavedChanges = true;
                }

                // Re-render so the previews reflect the new wiring.
                UpdateImage();
            }


            // Ends any link drag and any step or pan drag, whether or not a link was made.
            _newConnectionConnector = null;
            _mouseMoveOffset = Point.Empty;
        }

        /// <summary>
        /// Creates the step whose name matches the clicked menu item. Each concrete Step type in
        /// the data model assembly is built with its first public constructor and no arguments, and
        /// its StepName is compared with the item text; the first match is added to the chain and
        /// the loop stops.
        /// </summary>
        private void MnuStepsItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var scenProcAssembly = Assembly.Load(new AssemblyName("EvviRex.scenProc.DataModel"));
            var type = typeof(Step);
            foreach (Type t in scenProcAssembly.GetTypes())
            {
                if (type.IsAssignableFrom(t) && t != type && !t.IsAbstract)
                {
                    var ctors = t.GetConstructors();
                    if (ctors.Length > 0)
                    {
                        var newStep = (Step)ctors[0].Invoke(new object[0]);
                        if (newStep.StepName() == e.ClickedItem.Text)
                        {
                            // Centres the step on the canvas point of the last mouse move over the
                            // canvas.
                            newStep.Position = new Point(_mousePosition.X - STEP_WIDTH / 2, _mousePosition.Y - STEP_HEIGHT / 2);
                            _textureFilter.AddDetectionStep(newStep);
                            _updateDictionaries = true;
                            UpdateStepsPictureSize();
                            picSteps.Invalidate();
                            _unsavedChanges = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the add-step menu each time it opens: one item per concrete Step type, named by
        /// StepName with its icon, sorted by name. Input and output image steps and deprecated
        /// steps are left out, and the blend mask, water mask and night output steps are offered
        /// only while the chain has no step of that type. StepName values must be distinct, being
        /// dictionary keys here and the match key in MnuStepsItemClicked.
        /// </summary>
        private void mnuSteps_Opening(object sender, CancelEventArgs e)
        {
            var scenProcAssembly = Assembly.Load(new AssemblyName("EvviRex.scenProc.DataModel"));
            var type = typeof(Step);
            var stepIcons = new Dictionary<string, Image>();
            foreach (Type t in scenProcAssembly.GetTypes())
            {
                if (type.IsAssignableFrom(t) && t != type && !t.IsAbstract)
                {
                    var ctors = t.GetConstructors();
                    if (ctors.Length > 0)
                    {
                        var newStep = (Step)ctors[0].Invoke(new object[0]);
                        if (!(newStep is InputImage) && !(newStep is OutputImage) && !newStep.Deprecated())
                        {
                            if (newStep is OutputBlendmask || newStep is OutputWatermask || newStep is OutputNight)
                            {
                                if (!_textureFilter.ContainsStepType(newStep))
                                {
                                    stepIcons.Add(newStep.StepName(), newStep.Icon());
                                }
                            }
                            else
                            {
                                stepIcons.Add(newStep.StepName(), newStep.Icon());
                            }
                        }
                    }
                }
            }

            mnuSteps.Items.Clear();
            var stepNames = stepIcons.Keys.ToList();
            stepNames.Sort();
            foreach (var stepName in stepNames)
            {
                mnuSteps.Items.Add(stepName, stepIcons[stepName]);
            }
        }

        /// <summary>
        /// Adds each chosen file to the chain and the list, then re-reads the vector cell so the
        /// current image picks up the new vectors.
        /// </summary>
        private void AddVectorFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    foreach (string file in dlg.FileNames)
                    {
                        _textureFilter.AddVectorData(file);
                        AddVectorToList(file);
                    }

                    UpdateEnabled();
                    ReadGridCell();
                }
            }
        }

        /// <summary>
        /// Interaction.InputBox returns an empty string on Cancel, so a cancelled or empty entry
        /// adds nothing. The string is listed as typed and the cell re-read.
        /// </summary>
        private void AddVectorString()
        {
            var vectorString = Interaction.InputBox("Enter vector string", "Enter vector string");
            if (vectorString != string.Empty)
            {
                _textureFilter.AddVectorData(vectorString);
                AddVectorToList(vectorString, false);

                UpdateEnabled();
                ReadGridCell();
            }
        }

        /// <summary>
        /// The split button's main part adds vector files; its drop-down also offers a vector
        /// string.
        /// </summary>
        private void cmdAddVector_Click(object sender, EventArgs e)
        {
            AddVectorFile();
        }

        /// <summary>
        /// Removes the same index from the list and the chain's vector data, then re-reads the cell
        /// without it.
        /// </summary>
        private void cmdRemoveVector_Click(object sender, EventArgs e)
        {
            //Remove from list
            int index = lstVectors.SelectedIndices[0];
            lstVectors.Items.RemoveAt(index);
            _textureFilter.RemoveVectorData(index);

            UpdateEnabled();
            ReadGridCell();
        }

        private void lstVectors_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        private void addVectorFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddVectorFile();
        }

        private void addVectorStringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddVectorString();
        }

        /// <summary>
        /// Starts a blank chain once the user agrees to drop unsaved changes.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            if (CheckUnsavedChanges())
            {
                InitNewFilter();
            }
        }

        /// <summary>
        /// True when nothing is unsaved or the user answers Yes; false only when the user answers
        /// No, and callers then stop.
        /// </summary>
        private bool CheckUnsavedChanges()
        {
            if (_unsavedChanges && MessageBox.Show(@"There are unsaved changes, do you want to continue?", @"Unsaved changes", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refills the recent-files drop-down from settings every time it opens; each item's text
        /// is a full path.
        /// </summary>
        private void cmdOpen_DropDownOpening(object sender, EventArgs e)
        {
            cmdOpen.DropDownItems.Clear();
            var recentFiles = LastOpenedFiles.GetRecentlyUsedFiles(scenProcSettings.Default.TfeRecentFiles);
            foreach (var filename in recentFiles)
            {
                cmdOpen.DropDownItems.Add(filename, null, OpenRecentFile_Click);
            }
        }

        /// <summary>
        /// ToolStripItem.ToString returns the item's text, which is the full path put there by
        /// cmdOpen_DropDownOpening.
        /// </summary>
        private void OpenRecentFile_Click(object sender, EventArgs e)
        {
            if (CheckUnsavedChanges())
            {
                LoadTextureFilterConfiguration(sender.ToString());
            }
        }

        /// <summary>
        /// Clears test images from the list and the chain together so their indices stay matched.
        /// </summary>
        private void cmdRemoveAllImages_Click(object sender, EventArgs e)
        {
            lstImages.Items.Clear();
            _textureFilter.RemoveTestImages();
            UpdateEnabled();
        }

        /// <summary>
        /// Clears sample images from the step and the list together; nothing happens without a
        /// sample image step.
        /// </summary>
        private void cmdRemoveAllSamples_Click(object sender, EventArgs e)
        {
            var sisStep = _textureFilter.GetSampleImageStep();
            if (sisStep != null)
            {
                sisStep.RemoveAllSampleImages();
                lstSampleImages.Items.Clear();
            }
        }

        /// <summary>
        /// With an ML step and the Sample points tab open, a left click adds a point at the clicked
        /// image pixel: class 1 normally, class 0 with Ctrl held alone. The point is grouped under
        /// the selected image's file name in both the list and the ML step.
        /// </summary>
        private void picImage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _hasMlStep && tabControl1.SelectedTab == tabSamplePoints)
            {
                int clazz = 1;
                if (Control.ModifierKeys == Keys.Control)
                {
                    clazz = 0;
                }
                var point = GetCursorPosition(e.Location, sender);

                AddPointToSampleList(new SamplePoint(point.X, point.Y, clazz), lstImages.SelectedItems[0].Text);
                _textureFilter.GetMlStep().AddSamplePoint(lstImages.SelectedItems[0].Text, point, clazz);
            }
        }

        /// <summary>
        /// Returns the list group whose header is the name, creating it on first use, so there is
        /// one group per image name.
        /// </summary>
        private ListViewGroup FindGroup(string groupName)
        {
            foreach (ListViewGroup grp in lstSamplePoints.Groups)
            {
                if (grp.Header == groupName)
                {
                    return grp;
                }
            }

            var group = new ListViewGroup();
            group.Header = groupName;
            lstSamplePoints.Groups.Add(group);
            return group;
        }

        /// <summary>
        /// The item keeps the SamplePoint in Tag for drawing and removal; class 1 is shown in dark
        /// green, any other class in dark red.
        /// </summary>
        private void AddPointToSampleList(SamplePoint point, string groupName)
        {
            var itm = new ListViewItem();
            itm.Text = point.ToString();
            itm.Tag = point;
            itm.Group = FindGroup(groupName);
            itm.ForeColor = point.Class == 1 ? Color.DarkGreen : Color.DarkRed;
            lstSamplePoints.Items.Add(itm);
            InvalidatePicImage();
        }

        /// <summary>
        /// Sample point and sample area drawing depend on the open tab, so the previews are
        /// repainted.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            InvalidatePicImage();
        }

        /// <summary>
        /// Repaints so the points selected in the list show in yellow.
        /// </summary>
        private void lstSamplePoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
            InvalidatePicImage();
        }

        /// <summary>
        /// Walks the selection from the end because removing an item shrinks SelectedItems; each
        /// point is removed from the ML step under its group name, then from the list.
        /// </summary>
        private void tlstiRemoveSamplePoint_Click(object sender, EventArgs e)
        {
            var mlStep = _textureFilter.GetMlStep();

            if (mlStep != null)
            {
                for (int j = lstSamplePoints.SelectedItems.Count - 1; j >= 0; j--)
                {
                    ListViewItem smpl = lstSamplePoints.SelectedItems[j];
                    mlStep.RemoveSamplePoint(smpl.Group.Header, (SamplePoint)smpl.Tag);
                    lstSamplePoints.Items.Remove(smpl);
                }

                InvalidatePicImage();
                UpdateEnabled();
            }
        }
        /// <summary>
        /// Clears every sample point of every image, in both the ML step and the list.
        /// </summary>
        private void tlstiRemoveAllSamplePoints_Click(object sender, EventArgs e)
        {
            var mlStep = _textureFilter.GetMlStep();

            if (mlStep != null)
            {
                mlStep.RemoveAllSamplePoints();
                lstSamplePoints.Items.Clear();
                InvalidatePicImage();
            }
        }
        /// <summary>
        /// Removes the selected image's points from the ML step, then from the list by group
        /// header. The items are copied to a list first because removing from Items while
        /// enumerating it would break the loop.
        /// </summary>
        private void tlstiRemoveAllSamplePointsImage_Click(object sender, EventArgs e)
        {
            var mlStep = _textureFilter.GetMlStep();

            if (mlStep != null)
            {
                var filename = lstImages.SelectedItems[0].Text;
                mlStep.RemoveAllSamplePointsImage(filename);

                foreach (ListViewItem smpl in lstSamplePoints.Items.Cast<ListViewItem>().ToList())
                {
                    if (smpl.Group.Header == filename)
                    {
                        lstSamplePoints.Items.Remove(smpl);
                    }
                }

                InvalidatePicImage();
            }
        }

        /// <summary>
        /// Double-clicking one of the selected step's output connectors makes that output the one
        /// the preview renders; other double-clicks do nothing.
        /// </summary>
        private void picSteps_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_selectedStep != null)
            {
                for (int j = 0; j < _selectedStep.OutputConnectors.Length; j++)
                {
                    if (_selectedStep.OutputConnectors[j] == _selectedConnector)
                    {
                        _selectedStep.VisualizeOutputConnector = j;
                        UpdateImage();
                        picSteps.Invalidate();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Splitter distances are applied on Load, once the designer layout is in place.
        /// </summary>
        private void TextureFilterEditor_Load(object sender, EventArgs e)
        {
            RestoreSplitPositions();
        }

        /// <summary>
        /// The button toggles its own check state; the right pane is shown or hidden to match,
        /// rendered, and given the current zoom.
        /// </summary>
        private void tlstiSplitView_Click(object sender, EventArgs e)
        {
            tlstiSplitView.Checked = !tlstiSplitView.Checked;
            splitPreview.Panel2Collapsed = !tlstiSplitView.Checked;
            UpdateImage();
            SetZoom();
        }

        /// <summary>
        /// Keeps the two previews equal in width: a 543 wide container puts the splitter at 271.
        /// Both previews are then rendered again.
        /// </summary>
        private void SplitPreviewOnResize(object sender, EventArgs e)
        {
            splitPreview.SplitterDistance = splitPreview.Width / 2;
            UpdateImage();
        }

        /// <summary>
        /// Zooms the previews out one step.
        /// </summary>
        private void toolStripSplitButton2_ButtonClick(object sender, EventArgs e)
        {
            UpdatePreviewZoom(false);
        }

        /// <summary>
        /// Zooms the previews in one step.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            UpdatePreviewZoom(true);
        }

        /// <summary>
        /// Doubles or halves the preview zoom within 0.125 to 8: zooming in acts only below 8 and
        /// out only above 0.125, so from 1 the values stay powers of two and the label reads, for
        /// example, 12.5% or 800%.
        /// </summary>
        private void UpdatePreviewZoom(bool zoomIn)
        {
            if (zoomIn)
            {
                if (_previewZoom < 8)
                {
                    _previewZoom = _previewZoom * 2;
                }
            }
            else
            {
                if (_previewZoom > 0.125d)
                {
                    _previewZoom = _previewZoom / 2;
                }
            }
            stiZoom.Text = $@"{_previewZoom * 100}%";
            SetZoom();
        }

        /// <summary>
        /// Applies the same zoom to both boxes, each fixed on the point given by its scroll
        /// position plus half its size.
        /// </summary>
        private void SetZoom()
        {
            picImage.SetZoomScale(_previewZoom, new Point(picImage.HorizontalScrollBar.Value + picImage.Width / 2, picImage.VerticalScrollBar.Value + picImage.Height / 2));
            picImage2.SetZoomScale(_previewZoom, new Point(picImage2.HorizontalScrollBar.Value + picImage2.Width / 2, picImage2.VerticalScrollBar.Value + picImage2.Height / 2));
        }

        private void cmdStepZoomReset_ButtonClick(object sender, EventArgs e)
        {
            ResetStepPanZoom();
        }

        private void cmdStepZoomOut_ButtonClick(object sender, EventArgs e)
        {
            // The buttons change zoom by 0.1. Zooming out acts only above 0.15, so as with the wheel
            // the zoom stays above about 0.05 and never reaches zero; zooming in is not held to the
            // wheel's 2.
            if (_stepZoom > 0.15f)
            {
                UpdateStepZoom(-0.1f);
            }
        }

        /// <summary>
        /// Zooms the canvas in by 0.1 with no upper limit.
        /// </summary>
        private void cmdStepZoomIn_ButtonClick(object sender, EventArgs e)
        {
            UpdateStepZoom(0.1f);
        }
    }
}
