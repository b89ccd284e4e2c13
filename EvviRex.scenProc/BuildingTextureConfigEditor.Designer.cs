namespace EvviRex.scenProc
{
    partial class BuildingTextureConfigEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildingTextureConfigEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lstTextures = new System.Windows.Forms.ListView();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.lblGroupName = new System.Windows.Forms.ToolStripLabel();
            this.txtGroupName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.cmdAddTexture = new System.Windows.Forms.ToolStripButton();
            this.cmdRemoveTexture = new System.Windows.Forms.ToolStripButton();
            this.cmdDuplicateTexture = new System.Windows.Forms.ToolStripButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.picWindows = new System.Windows.Forms.PictureBox();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pgdTextureConfig = new System.Windows.Forms.PropertyGrid();
            this.picQualityIndicator = new System.Windows.Forms.PictureBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.cmdNewConfig = new System.Windows.Forms.ToolStripButton();
            this.cmdLoadConfig = new System.Windows.Forms.ToolStripButton();
            this.cmdSaveConfig = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWindows)).BeginInit();
            this.toolStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picQualityIndicator)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.lstTextures);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip4);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(861, 381);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // lstTextures
            // 
            this.lstTextures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTextures.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTextures.Location = new System.Drawing.Point(0, 50);
            this.lstTextures.MultiSelect = false;
            this.lstTextures.Name = "lstTextures";
            this.lstTextures.Size = new System.Drawing.Size(250, 331);
            this.lstTextures.TabIndex = 5;
            this.lstTextures.UseCompatibleStateImageBehavior = false;
            this.lstTextures.View = System.Windows.Forms.View.Details;
            this.lstTextures.SelectedIndexChanged += new System.EventHandler(this.lstTextures_SelectedIndexChanged);
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblGroupName,
            this.txtGroupName});
            this.toolStrip4.Location = new System.Drawing.Point(0, 25);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(250, 25);
            this.toolStrip4.TabIndex = 3;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // lblGroupName
            // 
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(73, 22);
            this.lblGroupName.Text = "Group name";
            // 
            // txtGroupName
            // 
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(64, 25);
            this.txtGroupName.TextChanged += new System.EventHandler(this.txtGroupName_TextChanged);
            // 
            // toolStrip3
            // 
            this.toolStrip3.CanOverflow = false;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdAddTexture,
            this.cmdRemoveTexture,
            this.cmdDuplicateTexture});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(250, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // cmdAddTexture
            // 
            this.cmdAddTexture.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddTexture.Image")));
            this.cmdAddTexture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdAddTexture.Name = "cmdAddTexture";
            this.cmdAddTexture.Size = new System.Drawing.Size(49, 22);
            this.cmdAddTexture.Text = "Add";
            this.cmdAddTexture.Click += new System.EventHandler(this.cmdAddTexture_Click);
            // 
            // cmdRemoveTexture
            // 
            this.cmdRemoveTexture.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveTexture.Image")));
            this.cmdRemoveTexture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdRemoveTexture.Name = "cmdRemoveTexture";
            this.cmdRemoveTexture.Size = new System.Drawing.Size(70, 22);
            this.cmdRemoveTexture.Text = "Remove";
            this.cmdRemoveTexture.Click += new System.EventHandler(this.cmdRemoveTexture_Click);
            // 
            // cmdDuplicateTexture
            // 
            this.cmdDuplicateTexture.Image = ((System.Drawing.Image)(resources.GetObject("cmdDuplicateTexture.Image")));
            this.cmdDuplicateTexture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdDuplicateTexture.Name = "cmdDuplicateTexture";
            this.cmdDuplicateTexture.Size = new System.Drawing.Size(77, 22);
            this.cmdDuplicateTexture.Text = "Duplicate";
            this.cmdDuplicateTexture.Click += new System.EventHandler(this.cmdDuplicateTexture_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.picWindows);
            this.splitContainer3.Panel1.Controls.Add(this.toolStrip5);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(607, 381);
            this.splitContainer3.SplitterDistance = 307;
            this.splitContainer3.TabIndex = 1;
            // 
            // picWindows
            // 
            this.picWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picWindows.Location = new System.Drawing.Point(0, 25);
            this.picWindows.Name = "picWindows";
            this.picWindows.Size = new System.Drawing.Size(307, 356);
            this.picWindows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picWindows.TabIndex = 1;
            this.picWindows.TabStop = false;
            this.picWindows.Paint += new System.Windows.Forms.PaintEventHandler(this.picWindows_Paint);
            this.picWindows.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picWindows_MouseDown);
            this.picWindows.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picWindows_MouseMove);
            this.picWindows.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picWindows_MouseUp);
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(307, 25);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(96, 22);
            this.toolStripButton1.Text = "Add Window";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(117, 22);
            this.toolStripButton2.Text = "Remove Window";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(87, 20);
            this.toolStripButton3.Text = "Remove All";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.pgdTextureConfig);
            this.splitContainer4.Panel2.Controls.Add(this.picQualityIndicator);
            this.splitContainer4.Size = new System.Drawing.Size(296, 381);
            this.splitContainer4.SplitterDistance = 167;
            this.splitContainer4.TabIndex = 2;
            // 
            // pgdTextureConfig
            // 
            this.pgdTextureConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgdTextureConfig.Location = new System.Drawing.Point(0, 0);
            this.pgdTextureConfig.Name = "pgdTextureConfig";
            this.pgdTextureConfig.Size = new System.Drawing.Size(296, 167);
            this.pgdTextureConfig.TabIndex = 2;
            this.pgdTextureConfig.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgdTextureConfig_PropertyValueChanged);
            // 
            // picQualityIndicator
            // 
            this.picQualityIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picQualityIndicator.Location = new System.Drawing.Point(0, 0);
            this.picQualityIndicator.Name = "picQualityIndicator";
            this.picQualityIndicator.Size = new System.Drawing.Size(296, 210);
            this.picQualityIndicator.TabIndex = 0;
            this.picQualityIndicator.TabStop = false;
            this.picQualityIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.picQualityIndicator_Paint);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdNewConfig,
            this.cmdLoadConfig,
            this.cmdSaveConfig});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(861, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // cmdNewConfig
            // 
            this.cmdNewConfig.Image = ((System.Drawing.Image)(resources.GetObject("cmdNewConfig.Image")));
            this.cmdNewConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdNewConfig.Name = "cmdNewConfig";
            this.cmdNewConfig.Size = new System.Drawing.Size(51, 22);
            this.cmdNewConfig.Text = "New";
            this.cmdNewConfig.Click += new System.EventHandler(this.CmdNewConfigClick);
            // 
            // cmdLoadConfig
            // 
            this.cmdLoadConfig.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoadConfig.Image")));
            this.cmdLoadConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdLoadConfig.Name = "cmdLoadConfig";
            this.cmdLoadConfig.Size = new System.Drawing.Size(53, 22);
            this.cmdLoadConfig.Text = "Load";
            this.cmdLoadConfig.Click += new System.EventHandler(this.CmdLoadConfigClick);
            // 
            // cmdSaveConfig
            // 
            this.cmdSaveConfig.Image = ((System.Drawing.Image)(resources.GetObject("cmdSaveConfig.Image")));
            this.cmdSaveConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdSaveConfig.Name = "cmdSaveConfig";
            this.cmdSaveConfig.Size = new System.Drawing.Size(51, 22);
            this.cmdSaveConfig.Text = "Save";
            this.cmdSaveConfig.Click += new System.EventHandler(this.CmdSaveConfigClick);
            // 
            // BuildingTextureConfigEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 406);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BuildingTextureConfigEditor";
            this.Text = "Building Texture Configuration Editor";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWindows)).EndInit();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picQualityIndicator)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStripButton cmdAddTexture;
        private System.Windows.Forms.ToolStripButton cmdDuplicateTexture;
        private System.Windows.Forms.ToolStripButton cmdRemoveTexture;
        private System.Windows.Forms.ToolStripLabel lblGroupName;
        private System.Windows.Forms.ListView lstTextures;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripTextBox txtGroupName;
        private System.Windows.Forms.PictureBox picQualityIndicator;
        private System.Windows.Forms.PropertyGrid pgdTextureConfig;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.PictureBox picWindows;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton cmdNewConfig;
        private System.Windows.Forms.ToolStripButton cmdLoadConfig;
        private System.Windows.Forms.ToolStripButton cmdSaveConfig;
    }
}
