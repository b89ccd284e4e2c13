using System;

namespace EvviRex.scenProc
{
    partial class TextureFilterEditor
    {
        /// <summary>
        /// Generally used resources.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextureFilterEditor));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cmdNew = new System.Windows.Forms.ToolStripButton();
            this.cmdOpen = new System.Windows.Forms.ToolStripSplitButton();
            this.tlstiSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tlstiAddImage = new System.Windows.Forms.ToolStripButton();
            this.tlstiRemoveImage = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveAllImages = new System.Windows.Forms.ToolStripButton();
            this.chkMergeResults = new EvviRex.Utils.ToolStripCheckBox();
            this.tlstiSplitView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdAddVector = new System.Windows.Forms.ToolStripSplitButton();
            this.addVectorFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addVectorStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdRemoveVector = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.splitSteps = new System.Windows.Forms.SplitContainer();
            this.splitImages = new System.Windows.Forms.SplitContainer();
            this.splitProperties = new System.Windows.Forms.SplitContainer();
            this.lstImages = new System.Windows.Forms.ListView();
            this.lstVectors = new System.Windows.Forms.ListBox();
            this.splitSampleImages = new System.Windows.Forms.SplitContainer();
            this.splitPreview = new System.Windows.Forms.SplitContainer();
            this.picImage = new Emgu.CV.UI.ImageBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCursor = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.stiZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.picImage2 = new Emgu.CV.UI.ImageBox();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCursor2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.pgdStepProperties = new System.Windows.Forms.PropertyGrid();
            this.tabSamples = new System.Windows.Forms.TabPage();
            this.lstSampleImages = new System.Windows.Forms.ListView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.cmdRemoveSampleImage = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveAllSamples = new System.Windows.Forms.ToolStripButton();
            this.tabSamplePoints = new System.Windows.Forms.TabPage();
            this.lstSamplePoints = new System.Windows.Forms.ListView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tlstiRemoveSamplePoint = new System.Windows.Forms.ToolStripButton();
            this.tlstiRemoveAllSamplePointsImage = new System.Windows.Forms.ToolStripButton();
            this.tlstiRemoveAllSamplePoints = new System.Windows.Forms.ToolStripButton();
            this.tabHisto = new System.Windows.Forms.TabPage();
            this.histogramBox1 = new Emgu.CV.UI.HistogramBox();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.cmdStepZoomOut = new System.Windows.Forms.ToolStripSplitButton();
            this.lblStepZoom = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmdStepZoomIn = new System.Windows.Forms.ToolStripSplitButton();
            this.cmdStepZoomReset = new System.Windows.Forms.ToolStripSplitButton();
            this.picSteps = new System.Windows.Forms.PictureBox();
            this.mnuSteps = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSteps)).BeginInit();
            this.splitSteps.Panel1.SuspendLayout();
            this.splitSteps.Panel2.SuspendLayout();
            this.splitSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitImages)).BeginInit();
            this.splitImages.Panel1.SuspendLayout();
            this.splitImages.Panel2.SuspendLayout();
            this.splitImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitProperties)).BeginInit();
            this.splitProperties.Panel1.SuspendLayout();
            this.splitProperties.Panel2.SuspendLayout();
            this.splitProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSampleImages)).BeginInit();
            this.splitSampleImages.Panel1.SuspendLayout();
            this.splitSampleImages.Panel2.SuspendLayout();
            this.splitSampleImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).BeginInit();
            this.splitPreview.Panel1.SuspendLayout();
            this.splitPreview.Panel2.SuspendLayout();
            this.splitPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
            this.statusStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.tabSamples.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabSamplePoints.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabHisto.SuspendLayout();
            this.statusStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSteps)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdNew,
            this.cmdOpen,
            this.tlstiSave,
            this.toolStripSeparator1,
            this.toolStripSeparator2,
            this.tlstiAddImage,
            this.tlstiRemoveImage,
            this.cmdRemoveAllImages,
            this.chkMergeResults,
            this.tlstiSplitView,
            this.toolStripSeparator3,
            this.cmdAddVector,
            this.cmdRemoveVector,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(1326, 32);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cmdNew
            // 
            this.cmdNew.Image = ((System.Drawing.Image)(resources.GetObject("cmdNew.Image")));
            this.cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(67, 29);
            this.cmdNew.Text = "New";
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdOpen
            // 
            this.cmdOpen.Image = ((System.Drawing.Image)(resources.GetObject("cmdOpen.Image")));
            this.cmdOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Size = new System.Drawing.Size(88, 29);
            this.cmdOpen.Text = "Open";
            this.cmdOpen.ButtonClick += new System.EventHandler(this.tlstiOpen_Click);
            this.cmdOpen.DropDownOpening += new System.EventHandler(this.cmdOpen_DropDownOpening);
            // 
            // tlstiSave
            // 
            this.tlstiSave.Image = ((System.Drawing.Image)(resources.GetObject("tlstiSave.Image")));
            this.tlstiSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiSave.Name = "tlstiSave";
            this.tlstiSave.Size = new System.Drawing.Size(69, 29);
            this.tlstiSave.Text = "Save";
            this.tlstiSave.Click += new System.EventHandler(this.tlstiSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 32);
            // 
            // tlstiAddImage
            // 
            this.tlstiAddImage.Image = global::EvviRex.scenProc.Properties.Resources.image_add;
            this.tlstiAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiAddImage.Name = "tlstiAddImage";
            this.tlstiAddImage.Size = new System.Drawing.Size(120, 29);
            this.tlstiAddImage.Text = "Add image";
            this.tlstiAddImage.Click += new System.EventHandler(this.tlstiAddImage_Click);
            // 
            // tlstiRemoveImage
            // 
            this.tlstiRemoveImage.Image = global::EvviRex.scenProc.Properties.Resources.image_delete;
            this.tlstiRemoveImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiRemoveImage.Name = "tlstiRemoveImage";
            this.tlstiRemoveImage.Size = new System.Drawing.Size(151, 29);
            this.tlstiRemoveImage.Text = "Remove Image";
            this.tlstiRemoveImage.Click += new System.EventHandler(this.tlstiRemoveImage_Click);
            // 
            // cmdRemoveAllImages
            // 
            this.cmdRemoveAllImages.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveAllImages.Image")));
            this.cmdRemoveAllImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveAllImages.Name = "cmdRemoveAllImages";
            this.cmdRemoveAllImages.Size = new System.Drawing.Size(184, 29);
            this.cmdRemoveAllImages.Text = "Remove All Images";
            this.cmdRemoveAllImages.Click += new System.EventHandler(this.cmdRemoveAllImages_Click);
            // 
            // chkMergeResults
            // 
            this.chkMergeResults.Checked = false;
            this.chkMergeResults.Name = "chkMergeResults";
            this.chkMergeResults.Size = new System.Drawing.Size(149, 29);
            this.chkMergeResults.Text = "Merge Results";
            this.chkMergeResults.CheckedChanged += new System.EventHandler(this.ChkMergeResultsCheckedChanged);
            // 
            // tlstiSplitView
            // 
            this.tlstiSplitView.Image = ((System.Drawing.Image)(resources.GetObject("tlstiSplitView.Image")));
            this.tlstiSplitView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiSplitView.Name = "tlstiSplitView";
            this.tlstiSplitView.Size = new System.Drawing.Size(107, 29);
            this.tlstiSplitView.Text = "Split view";
            this.tlstiSplitView.Click += new System.EventHandler(this.tlstiSplitView_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // cmdAddVector
            // 
            this.cmdAddVector.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVectorFileToolStripMenuItem,
            this.addVectorStringToolStripMenuItem});
            this.cmdAddVector.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddVector.Image")));
            this.cmdAddVector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAddVector.Name = "cmdAddVector";
            this.cmdAddVector.Size = new System.Drawing.Size(132, 29);
            this.cmdAddVector.Text = "Add vector";
            this.cmdAddVector.ButtonClick += new System.EventHandler(this.cmdAddVector_Click);
            // 
            // addVectorFileToolStripMenuItem
            // 
            this.addVectorFileToolStripMenuItem.Name = "addVectorFileToolStripMenuItem";
            this.addVectorFileToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
            this.addVectorFileToolStripMenuItem.Text = "Add vector file...";
            this.addVectorFileToolStripMenuItem.Click += new System.EventHandler(this.cmdAddVector_Click);
            // 
            // addVectorStringToolStripMenuItem
            // 
            this.addVectorStringToolStripMenuItem.Name = "addVectorStringToolStripMenuItem";
            this.addVectorStringToolStripMenuItem.Size = new System.Drawing.Size(234, 30);
            this.addVectorStringToolStripMenuItem.Text = "Add vector string...";
            this.addVectorStringToolStripMenuItem.Click += new System.EventHandler(this.addVectorStringToolStripMenuItem_Click);
            // 
            // cmdRemoveVector
            // 
            this.cmdRemoveVector.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveVector.Image")));
            this.cmdRemoveVector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveVector.Name = "cmdRemoveVector";
            this.cmdRemoveVector.Size = new System.Drawing.Size(150, 29);
            this.cmdRemoveVector.Text = "Remove vector";
            this.cmdRemoveVector.Click += new System.EventHandler(this.cmdRemoveVector_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // splitSteps
            // 
            this.splitSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSteps.Location = new System.Drawing.Point(0, 32);
            this.splitSteps.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitSteps.Name = "splitSteps";
            this.splitSteps.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitSteps.Panel1
            // 
            this.splitSteps.Panel1.Controls.Add(this.splitImages);
            // 
            // splitSteps.Panel2
            // 
            this.splitSteps.Panel2.AutoScroll = true;
            this.splitSteps.Panel2.Controls.Add(this.statusStrip3);
            this.splitSteps.Panel2.Controls.Add(this.picSteps);
            this.splitSteps.Size = new System.Drawing.Size(1326, 903);
            this.splitSteps.SplitterDistance = 579;
            this.splitSteps.SplitterWidth = 6;
            this.splitSteps.TabIndex = 18;
            // 
            // splitImages
            // 
            this.splitImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitImages.Location = new System.Drawing.Point(0, 0);
            this.splitImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitImages.Name = "splitImages";
            // 
            // splitImages.Panel1
            // 
            this.splitImages.Panel1.Controls.Add(this.splitProperties);
            // 
            // splitImages.Panel2
            // 
            this.splitImages.Panel2.Controls.Add(this.splitSampleImages);
            this.splitImages.Size = new System.Drawing.Size(1326, 579);
            this.splitImages.SplitterDistance = 325;
            this.splitImages.SplitterWidth = 6;
            this.splitImages.TabIndex = 0;
            // 
            // splitProperties
            // 
            this.splitProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitProperties.Location = new System.Drawing.Point(0, 0);
            this.splitProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitProperties.Name = "splitProperties";
            this.splitProperties.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitProperties.Panel1
            // 
            this.splitProperties.Panel1.Controls.Add(this.lstImages);
            // 
            // splitProperties.Panel2
            // 
            this.splitProperties.Panel2.Controls.Add(this.lstVectors);
            this.splitProperties.Size = new System.Drawing.Size(325, 579);
            this.splitProperties.SplitterDistance = 396;
            this.splitProperties.SplitterWidth = 6;
            this.splitProperties.TabIndex = 0;
            // 
            // lstImages
            // 
            this.lstImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstImages.HideSelection = false;
            this.lstImages.Location = new System.Drawing.Point(0, 0);
            this.lstImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstImages.MultiSelect = false;
            this.lstImages.Name = "lstImages";
            this.lstImages.Size = new System.Drawing.Size(325, 396);
            this.lstImages.TabIndex = 0;
            this.lstImages.UseCompatibleStateImageBehavior = false;
            this.lstImages.SelectedIndexChanged += new System.EventHandler(this.LstImagesSelectedIndexChanged);
            // 
            // lstVectors
            // 
            this.lstVectors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVectors.FormattingEnabled = true;
            this.lstVectors.ItemHeight = 20;
            this.lstVectors.Location = new System.Drawing.Point(0, 0);
            this.lstVectors.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstVectors.Name = "lstVectors";
            this.lstVectors.Size = new System.Drawing.Size(325, 177);
            this.lstVectors.TabIndex = 0;
            this.lstVectors.SelectedIndexChanged += new System.EventHandler(this.lstVectors_SelectedIndexChanged);
            // 
            // splitSampleImages
            // 
            this.splitSampleImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSampleImages.Location = new System.Drawing.Point(0, 0);
            this.splitSampleImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitSampleImages.Name = "splitSampleImages";
            // 
            // splitSampleImages.Panel1
            // 
            this.splitSampleImages.Panel1.Controls.Add(this.splitPreview);
            // 
            // splitSampleImages.Panel2
            // 
            this.splitSampleImages.Panel2.Controls.Add(this.tabControl1);
            this.splitSampleImages.Size = new System.Drawing.Size(995, 579);
            this.splitSampleImages.SplitterDistance = 543;
            this.splitSampleImages.SplitterWidth = 6;
            this.splitSampleImages.TabIndex = 0;
            // 
            // splitPreview
            // 
            this.splitPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPreview.Location = new System.Drawing.Point(0, 0);
            this.splitPreview.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitPreview.Name = "splitPreview";
            // 
            // splitPreview.Panel1
            // 
            this.splitPreview.Panel1.Controls.Add(this.picImage);
            this.splitPreview.Panel1.Controls.Add(this.statusStrip1);
            // 
            // splitPreview.Panel2
            // 
            this.splitPreview.Panel2.Controls.Add(this.picImage2);
            this.splitPreview.Panel2.Controls.Add(this.statusStrip2);
            this.splitPreview.Size = new System.Drawing.Size(543, 579);
            this.splitPreview.SplitterDistance = 285;
            this.splitPreview.SplitterWidth = 6;
            this.splitPreview.TabIndex = 3;
            // 
            // picImage
            // 
            this.picImage.Cursor = System.Windows.Forms.Cursors.Cross;
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(285, 549);
            this.picImage.TabIndex = 2;
            this.picImage.TabStop = false;
            this.picImage.Paint += new System.Windows.Forms.PaintEventHandler(this.PicImagePaint);
            this.picImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseClick);
            this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseDown);
            this.picImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseMove);
            this.picImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseUp);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCursor,
            this.toolStripStatusLabel2,
            this.toolStripSplitButton2,
            this.stiZoom,
            this.toolStripSplitButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip1.Size = new System.Drawing.Size(285, 30);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblCursor
            // 
            this.lblCursor.Name = "lblCursor";
            this.lblCursor.Size = new System.Drawing.Size(0, 25);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(163, 25);
            this.toolStripStatusLabel2.Spring = true;
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton2.DropDownButtonWidth = 0;
            this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(21, 28);
            this.toolStripSplitButton2.Text = "toolStripSplitButton2";
            this.toolStripSplitButton2.ButtonClick += new System.EventHandler(this.toolStripSplitButton2_ButtonClick);
            // 
            // stiZoom
            // 
            this.stiZoom.Name = "stiZoom";
            this.stiZoom.Size = new System.Drawing.Size(57, 25);
            this.stiZoom.Text = "100%";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.DropDownButtonWidth = 0;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(21, 28);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // picImage2
            // 
            this.picImage2.Cursor = System.Windows.Forms.Cursors.Cross;
            this.picImage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage2.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.picImage2.Location = new System.Drawing.Point(0, 0);
            this.picImage2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picImage2.Name = "picImage2";
            this.picImage2.Size = new System.Drawing.Size(252, 557);
            this.picImage2.TabIndex = 3;
            this.picImage2.TabStop = false;
            this.picImage2.Paint += new System.Windows.Forms.PaintEventHandler(this.PicImagePaint);
            this.picImage2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseClick);
            this.picImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseDown);
            this.picImage2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseMove);
            this.picImage2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicImageMouseUp);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblCursor2});
            this.statusStrip2.Location = new System.Drawing.Point(0, 557);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip2.Size = new System.Drawing.Size(252, 22);
            this.statusStrip2.TabIndex = 4;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // lblCursor2
            // 
            this.lblCursor2.Name = "lblCursor2";
            this.lblCursor2.Size = new System.Drawing.Size(0, 17);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabProperties);
            this.tabControl1.Controls.Add(this.tabSamples);
            this.tabControl1.Controls.Add(this.tabSamplePoints);
            this.tabControl1.Controls.Add(this.tabHisto);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(446, 579);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.pgdStepProperties);
            this.tabProperties.Location = new System.Drawing.Point(4, 29);
            this.tabProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabProperties.Size = new System.Drawing.Size(438, 546);
            this.tabProperties.TabIndex = 1;
            this.tabProperties.Text = "Properties";
            this.tabProperties.UseVisualStyleBackColor = true;
            // 
            // pgdStepProperties
            // 
            this.pgdStepProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgdStepProperties.Location = new System.Drawing.Point(4, 5);
            this.pgdStepProperties.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgdStepProperties.Name = "pgdStepProperties";
            this.pgdStepProperties.Size = new System.Drawing.Size(430, 536);
            this.pgdStepProperties.TabIndex = 1;
            this.pgdStepProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PgdStepPropertiesPropertyValueChanged);
            // 
            // tabSamples
            // 
            this.tabSamples.Controls.Add(this.lstSampleImages);
            this.tabSamples.Controls.Add(this.toolStrip3);
            this.tabSamples.Location = new System.Drawing.Point(4, 29);
            this.tabSamples.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabSamples.Name = "tabSamples";
            this.tabSamples.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabSamples.Size = new System.Drawing.Size(438, 546);
            this.tabSamples.TabIndex = 0;
            this.tabSamples.Text = "Samples";
            this.tabSamples.UseVisualStyleBackColor = true;
            // 
            // lstSampleImages
            // 
            this.lstSampleImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSampleImages.HideSelection = false;
            this.lstSampleImages.Location = new System.Drawing.Point(4, 37);
            this.lstSampleImages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstSampleImages.MultiSelect = false;
            this.lstSampleImages.Name = "lstSampleImages";
            this.lstSampleImages.Size = new System.Drawing.Size(430, 504);
            this.lstSampleImages.TabIndex = 2;
            this.lstSampleImages.UseCompatibleStateImageBehavior = false;
            this.lstSampleImages.SelectedIndexChanged += new System.EventHandler(this.LstSampleImagesSelectedIndexChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdRemoveSampleImage,
            this.cmdRemoveAllSamples});
            this.toolStrip3.Location = new System.Drawing.Point(4, 5);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip3.Size = new System.Drawing.Size(430, 32);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // cmdRemoveSampleImage
            // 
            this.cmdRemoveSampleImage.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveSampleImage.Image")));
            this.cmdRemoveSampleImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveSampleImage.Name = "cmdRemoveSampleImage";
            this.cmdRemoveSampleImage.Size = new System.Drawing.Size(96, 29);
            this.cmdRemoveSampleImage.Text = "Remove";
            this.cmdRemoveSampleImage.Click += new System.EventHandler(this.CmdRemoveSampleImageClick);
            // 
            // cmdRemoveAllSamples
            // 
            this.cmdRemoveAllSamples.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveAllSamples.Image")));
            this.cmdRemoveAllSamples.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveAllSamples.Name = "cmdRemoveAllSamples";
            this.cmdRemoveAllSamples.Size = new System.Drawing.Size(118, 29);
            this.cmdRemoveAllSamples.Text = "Remove all";
            this.cmdRemoveAllSamples.Click += new System.EventHandler(this.cmdRemoveAllSamples_Click);
            // 
            // tabSamplePoints
            // 
            this.tabSamplePoints.Controls.Add(this.lstSamplePoints);
            this.tabSamplePoints.Controls.Add(this.toolStrip2);
            this.tabSamplePoints.Location = new System.Drawing.Point(4, 29);
            this.tabSamplePoints.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabSamplePoints.Name = "tabSamplePoints";
            this.tabSamplePoints.Size = new System.Drawing.Size(438, 546);
            this.tabSamplePoints.TabIndex = 3;
            this.tabSamplePoints.Text = "Sample points";
            this.tabSamplePoints.UseVisualStyleBackColor = true;
            // 
            // lstSamplePoints
            // 
            this.lstSamplePoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSamplePoints.Location = new System.Drawing.Point(0, 32);
            this.lstSamplePoints.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lstSamplePoints.Name = "lstSamplePoints";
            this.lstSamplePoints.Size = new System.Drawing.Size(438, 514);
            this.lstSamplePoints.TabIndex = 0;
            this.lstSamplePoints.UseCompatibleStateImageBehavior = false;
            this.lstSamplePoints.View = System.Windows.Forms.View.Details;
            this.lstSamplePoints.SelectedIndexChanged += new System.EventHandler(this.lstSamplePoints_SelectedIndexChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlstiRemoveSamplePoint,
            this.tlstiRemoveAllSamplePointsImage,
            this.tlstiRemoveAllSamplePoints});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip2.Size = new System.Drawing.Size(438, 32);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tlstiRemoveSamplePoint
            // 
            this.tlstiRemoveSamplePoint.Image = ((System.Drawing.Image)(resources.GetObject("tlstiRemoveSamplePoint.Image")));
            this.tlstiRemoveSamplePoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiRemoveSamplePoint.Name = "tlstiRemoveSamplePoint";
            this.tlstiRemoveSamplePoint.Size = new System.Drawing.Size(98, 29);
            this.tlstiRemoveSamplePoint.Text = "Selected";
            this.tlstiRemoveSamplePoint.Click += new System.EventHandler(this.tlstiRemoveSamplePoint_Click);
            // 
            // tlstiRemoveAllSamplePointsImage
            // 
            this.tlstiRemoveAllSamplePointsImage.Image = ((System.Drawing.Image)(resources.GetObject("tlstiRemoveAllSamplePointsImage.Image")));
            this.tlstiRemoveAllSamplePointsImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiRemoveAllSamplePointsImage.Name = "tlstiRemoveAllSamplePointsImage";
            this.tlstiRemoveAllSamplePointsImage.Size = new System.Drawing.Size(82, 29);
            this.tlstiRemoveAllSamplePointsImage.Text = "Image";
            this.tlstiRemoveAllSamplePointsImage.Click += new System.EventHandler(this.tlstiRemoveAllSamplePointsImage_Click);
            // 
            // tlstiRemoveAllSamplePoints
            // 
            this.tlstiRemoveAllSamplePoints.Image = ((System.Drawing.Image)(resources.GetObject("tlstiRemoveAllSamplePoints.Image")));
            this.tlstiRemoveAllSamplePoints.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlstiRemoveAllSamplePoints.Name = "tlstiRemoveAllSamplePoints";
            this.tlstiRemoveAllSamplePoints.Size = new System.Drawing.Size(52, 29);
            this.tlstiRemoveAllSamplePoints.Text = "All";
            this.tlstiRemoveAllSamplePoints.Click += new System.EventHandler(this.tlstiRemoveAllSamplePoints_Click);
            // 
            // tabHisto
            // 
            this.tabHisto.Controls.Add(this.histogramBox1);
            this.tabHisto.Location = new System.Drawing.Point(4, 29);
            this.tabHisto.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tabHisto.Name = "tabHisto";
            this.tabHisto.Size = new System.Drawing.Size(438, 546);
            this.tabHisto.TabIndex = 2;
            this.tabHisto.Text = "Histogram";
            this.tabHisto.UseVisualStyleBackColor = true;
            // 
            // histogramBox1
            // 
            this.histogramBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramBox1.Location = new System.Drawing.Point(0, 0);
            this.histogramBox1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.histogramBox1.Name = "histogramBox1";
            this.histogramBox1.Size = new System.Drawing.Size(438, 546);
            this.histogramBox1.TabIndex = 0;
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdStepZoomOut,
            this.lblStepZoom,
            this.cmdStepZoomIn,
            this.cmdStepZoomReset});
            this.statusStrip3.Location = new System.Drawing.Point(0, 288);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(1326, 30);
            this.statusStrip3.TabIndex = 3;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // cmdStepZoomOut
            // 
            this.cmdStepZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdStepZoomOut.DropDownButtonWidth = 0;
            this.cmdStepZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("cmdStepZoomOut.Image")));
            this.cmdStepZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStepZoomOut.Name = "cmdStepZoomOut";
            this.cmdStepZoomOut.Size = new System.Drawing.Size(21, 28);
            this.cmdStepZoomOut.Text = "toolStripSplitButton3";
            this.cmdStepZoomOut.ButtonClick += new System.EventHandler(this.cmdStepZoomOut_ButtonClick);
            // 
            // lblStepZoom
            // 
            this.lblStepZoom.Name = "lblStepZoom";
            this.lblStepZoom.Size = new System.Drawing.Size(57, 25);
            this.lblStepZoom.Text = "100%";
            // 
            // cmdStepZoomIn
            // 
            this.cmdStepZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdStepZoomIn.DropDownButtonWidth = 0;
            this.cmdStepZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("cmdStepZoomIn.Image")));
            this.cmdStepZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStepZoomIn.Name = "cmdStepZoomIn";
            this.cmdStepZoomIn.Size = new System.Drawing.Size(21, 28);
            this.cmdStepZoomIn.Text = "toolStripSplitButton4";
            this.cmdStepZoomIn.ButtonClick += new System.EventHandler(this.cmdStepZoomIn_ButtonClick);
            // 
            // cmdStepZoomReset
            // 
            this.cmdStepZoomReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdStepZoomReset.DropDownButtonWidth = 0;
            this.cmdStepZoomReset.Image = ((System.Drawing.Image)(resources.GetObject("cmdStepZoomReset.Image")));
            this.cmdStepZoomReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdStepZoomReset.Name = "cmdStepZoomReset";
            this.cmdStepZoomReset.Size = new System.Drawing.Size(21, 28);
            this.cmdStepZoomReset.Text = "toolStripSplitButton5";
            this.cmdStepZoomReset.ButtonClick += new System.EventHandler(this.cmdStepZoomReset_ButtonClick);
            // 
            // picSteps
            // 
            this.picSteps.BackColor = System.Drawing.Color.White;
            this.picSteps.ContextMenuStrip = this.mnuSteps;
            this.picSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSteps.Location = new System.Drawing.Point(0, 0);
            this.picSteps.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picSteps.Name = "picSteps";
            this.picSteps.Size = new System.Drawing.Size(1326, 318);
            this.picSteps.TabIndex = 2;
            this.picSteps.TabStop = false;
            this.picSteps.Paint += new System.Windows.Forms.PaintEventHandler(this.PicStepsPaint);
            this.picSteps.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.picSteps_MouseDoubleClick);
            this.picSteps.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicStepsMouseDown);
            this.picSteps.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicStepsMouseMove);
            this.picSteps.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicStepsMouseUp);
            // 
            // mnuSteps
            // 
            this.mnuSteps.Name = "mnuSteps";
            this.mnuSteps.Size = new System.Drawing.Size(61, 4);
            this.mnuSteps.Opening += new System.ComponentModel.CancelEventHandler(this.mnuSteps_Opening);
            this.mnuSteps.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MnuStepsItemClicked);
            // 
            // TextureFilterEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1326, 935);
            this.Controls.Add(this.splitSteps);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "TextureFilterEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Texture Filter Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TextureFilterEditor_FormClosing);
            this.Load += new System.EventHandler(this.TextureFilterEditor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextureFilterEditorKeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitSteps.Panel1.ResumeLayout(false);
            this.splitSteps.Panel2.ResumeLayout(false);
            this.splitSteps.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSteps)).EndInit();
            this.splitSteps.ResumeLayout(false);
            this.splitImages.Panel1.ResumeLayout(false);
            this.splitImages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitImages)).EndInit();
            this.splitImages.ResumeLayout(false);
            this.splitProperties.Panel1.ResumeLayout(false);
            this.splitProperties.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProperties)).EndInit();
            this.splitProperties.ResumeLayout(false);
            this.splitSampleImages.Panel1.ResumeLayout(false);
            this.splitSampleImages.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSampleImages)).EndInit();
            this.splitSampleImages.ResumeLayout(false);
            this.splitPreview.Panel1.ResumeLayout(false);
            this.splitPreview.Panel1.PerformLayout();
            this.splitPreview.Panel2.ResumeLayout(false);
            this.splitPreview.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPreview)).EndInit();
            this.splitPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabProperties.ResumeLayout(false);
            this.tabSamples.ResumeLayout(false);
            this.tabSamples.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabSamplePoints.ResumeLayout(false);
            this.tabSamplePoints.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabHisto.ResumeLayout(false);
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSteps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton cmdNew;
        private System.Windows.Forms.ToolStripSplitButton cmdOpen;
        private System.Windows.Forms.ToolStripButton tlstiSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tlstiAddImage;
        private System.Windows.Forms.ToolStripButton tlstiRemoveImage;
        private System.Windows.Forms.SplitContainer splitSteps;
        private System.Windows.Forms.ContextMenuStrip mnuSteps;
        private System.Windows.Forms.PictureBox picSteps;
        private System.Windows.Forms.SplitContainer splitImages;
        private System.Windows.Forms.SplitContainer splitProperties;
        private System.Windows.Forms.ListView lstImages;
        private System.Windows.Forms.SplitContainer splitSampleImages;
        private System.Windows.Forms.PropertyGrid pgdStepProperties;
        private System.Windows.Forms.ToolStripButton cmdRemoveAllImages;
        private EvviRex.Utils.ToolStripCheckBox chkMergeResults;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblCursor;
        private System.Windows.Forms.ToolStripButton tlstiSplitView;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabSamples;
        private System.Windows.Forms.TabPage tabProperties;
        private System.Windows.Forms.ListView lstSampleImages;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton cmdRemoveSampleImage;
        private System.Windows.Forms.ToolStripButton cmdRemoveAllSamples;
        private System.Windows.Forms.ToolStripStatusLabel stiZoom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lblCursor2;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.SplitContainer splitPreview;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private Emgu.CV.UI.ImageBox picImage2;
        private System.Windows.Forms.ToolStripSplitButton cmdAddVector;
        private System.Windows.Forms.ListBox lstVectors;
        private System.Windows.Forms.ToolStripMenuItem addVectorFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addVectorStringToolStripMenuItem;
        private System.Windows.Forms.TabPage tabHisto;
        private Emgu.CV.UI.HistogramBox histogramBox1;
        private System.Windows.Forms.ToolStripButton cmdRemoveVector;
        private System.Windows.Forms.TabPage tabSamplePoints;
        private System.Windows.Forms.ListView lstSamplePoints;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tlstiRemoveSamplePoint;
        private System.Windows.Forms.ToolStripButton tlstiRemoveAllSamplePoints;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.ToolStripSplitButton cmdStepZoomOut;
        private System.Windows.Forms.ToolStripStatusLabel lblStepZoom;
        private System.Windows.Forms.ToolStripSplitButton cmdStepZoomIn;
        private System.Windows.Forms.ToolStripSplitButton cmdStepZoomReset;
        private System.Windows.Forms.ToolStripButton tlstiRemoveAllSamplePointsImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private Emgu.CV.UI.ImageBox picImage;
    }
}
