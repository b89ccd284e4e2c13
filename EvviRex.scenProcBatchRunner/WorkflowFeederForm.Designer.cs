namespace EvviRex.scenProcBatchRunner
{
    partial class WorkflowFeederForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picMap = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tlsWorkflow = new System.Windows.Forms.ToolStrip();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.cmdNew = new System.Windows.Forms.ToolStripButton();
            this.cmdOpen = new System.Windows.Forms.ToolStripButton();
            this.cmdSave = new System.Windows.Forms.ToolStripButton();
            this.cmdSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblLodSize = new System.Windows.Forms.ToolStripLabel();
            this.cmbLodSize = new System.Windows.Forms.ToolStripComboBox();
            this.cmdZoomIn = new System.Windows.Forms.ToolStripButton();
            this.cmdZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdFeed = new System.Windows.Forms.ToolStripButton();
            this.txtStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblScripts = new System.Windows.Forms.Label();
            this.lstScripts = new System.Windows.Forms.CheckedListBox();
            this.cmdAddScript = new System.Windows.Forms.Button();
            this.cmdRemoveScript = new System.Windows.Forms.Button();
            this.cmdScriptUp = new System.Windows.Forms.Button();
            this.cmdScriptDown = new System.Windows.Forms.Button();
            this.lblGroups = new System.Windows.Forms.Label();
            this.lstGroups = new System.Windows.Forms.CheckedListBox();
            this.cmdAddGroup = new System.Windows.Forms.Button();
            this.cmdRemoveGroup = new System.Windows.Forms.Button();
            this.cmdActivateGroup = new System.Windows.Forms.Button();
            this.lblAllowed = new System.Windows.Forms.Label();
            this.lstAllowed = new System.Windows.Forms.CheckedListBox();
            this.propItem = new System.Windows.Forms.PropertyGrid();
            this.mnuMap = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuResetErrors = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetTile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearTiles = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // picMap
            // 
            this.picMap.BackColor = System.Drawing.Color.White;
            this.picMap.ContextMenuStrip = this.mnuMap;
            this.picMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMap.Name = "picMap";
            this.picMap.TabStop = false;
            this.picMap.Paint += new System.Windows.Forms.PaintEventHandler(this.PicMapPaint);
            this.picMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PicMapMouseDown);
            this.picMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PicMapMouseMove);
            this.picMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PicMapMouseUp);
            this.picMap.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PicMapMouseWheel);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(300, 600);
            this.pnlLeft.Controls.Add(this.lblScripts);
            this.pnlLeft.Controls.Add(this.lstScripts);
            this.pnlLeft.Controls.Add(this.cmdAddScript);
            this.pnlLeft.Controls.Add(this.cmdRemoveScript);
            this.pnlLeft.Controls.Add(this.cmdScriptUp);
            this.pnlLeft.Controls.Add(this.cmdScriptDown);
            this.pnlLeft.Controls.Add(this.lblGroups);
            this.pnlLeft.Controls.Add(this.lstGroups);
            this.pnlLeft.Controls.Add(this.cmdAddGroup);
            this.pnlLeft.Controls.Add(this.cmdRemoveGroup);
            this.pnlLeft.Controls.Add(this.cmdActivateGroup);
            this.pnlLeft.Controls.Add(this.lblAllowed);
            this.pnlLeft.Controls.Add(this.lstAllowed);
            this.pnlLeft.Controls.Add(this.propItem);
            // 
            // tlsWorkflow
            // 
            this.tlsWorkflow.Name = "tlsWorkflow";
            this.tlsWorkflow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmdNew, this.cmdOpen, this.cmdSave, this.cmdSaveAs, this.toolStripSeparator1, this.lblLodSize, this.cmbLodSize, this.cmdZoomIn, this.cmdZoomOut, this.toolStripSeparator2, this.cmdFeed });
            // 
            // statusStrip
            // 
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Items.Add(this.txtStatus);
            // 
            // cmdNew
            // 
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Text = "New";
            this.cmdNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdNew.Click += new System.EventHandler(this.CmdNewClick);
            // 
            // cmdOpen
            // 
            this.cmdOpen.Name = "cmdOpen";
            this.cmdOpen.Text = "Open";
            this.cmdOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdOpen.Click += new System.EventHandler(this.CmdOpenClick);
            // 
            // cmdSave
            // 
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "Save";
            this.cmdSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdSave.Click += new System.EventHandler(this.CmdSaveClick);
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.Name = "cmdSaveAs";
            this.cmdSaveAs.Text = "Save as";
            this.cmdSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdSaveAs.Click += new System.EventHandler(this.CmdSaveAsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // lblLodSize
            // 
            this.lblLodSize.Name = "lblLodSize";
            this.lblLodSize.Text = "Tile LOD";
            // 
            // cmbLodSize
            // 
            this.cmbLodSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLodSize.Name = "cmbLodSize";
            this.cmbLodSize.SelectedIndexChanged += new System.EventHandler(this.CmbLodSizeSelectedIndexChanged);
            // 
            // cmdZoomIn
            // 
            this.cmdZoomIn.Name = "cmdZoomIn";
            this.cmdZoomIn.Text = "Zoom in";
            this.cmdZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdZoomIn.Click += new System.EventHandler(this.CmdZoomInClick);
            // 
            // cmdZoomOut
            // 
            this.cmdZoomOut.Name = "cmdZoomOut";
            this.cmdZoomOut.Text = "Zoom out";
            this.cmdZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdZoomOut.Click += new System.EventHandler(this.CmdZoomOutClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // cmdFeed
            // 
            this.cmdFeed.Name = "cmdFeed";
            this.cmdFeed.Text = "Start feeding";
            this.cmdFeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdFeed.Click += new System.EventHandler(this.CmdFeedClick);
            // 
            // txtStatus
            // 
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Text = "Click the map to add or remove a tile, drag to pan";
            // 
            // lblScripts
            // 
            this.lblScripts.Location = new System.Drawing.Point(5, 5);
            this.lblScripts.Name = "lblScripts";
            this.lblScripts.Size = new System.Drawing.Size(250, 13);
            this.lblScripts.TabIndex = 0;
            this.lblScripts.Text = "Scripts (checked: enabled)";
            this.lblScripts.AutoSize = true;
            // 
            // lstScripts
            // 
            this.lstScripts.Location = new System.Drawing.Point(5, 22);
            this.lstScripts.Name = "lstScripts";
            this.lstScripts.Size = new System.Drawing.Size(290, 110);
            this.lstScripts.TabIndex = 1;
            this.lstScripts.IntegralHeight = false;
            this.lstScripts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstScriptsItemCheck);
            this.lstScripts.SelectedIndexChanged += new System.EventHandler(this.LstScriptsSelectedIndexChanged);
            // 
            // cmdAddScript
            // 
            this.cmdAddScript.Location = new System.Drawing.Point(5, 135);
            this.cmdAddScript.Name = "cmdAddScript";
            this.cmdAddScript.Size = new System.Drawing.Size(70, 23);
            this.cmdAddScript.TabIndex = 2;
            this.cmdAddScript.Text = "Add";
            this.cmdAddScript.Click += new System.EventHandler(this.CmdAddScriptClick);
            // 
            // cmdRemoveScript
            // 
            this.cmdRemoveScript.Location = new System.Drawing.Point(78, 135);
            this.cmdRemoveScript.Name = "cmdRemoveScript";
            this.cmdRemoveScript.Size = new System.Drawing.Size(70, 23);
            this.cmdRemoveScript.TabIndex = 3;
            this.cmdRemoveScript.Text = "Remove";
            this.cmdRemoveScript.Click += new System.EventHandler(this.CmdRemoveScriptClick);
            // 
            // cmdScriptUp
            // 
            this.cmdScriptUp.Location = new System.Drawing.Point(151, 135);
            this.cmdScriptUp.Name = "cmdScriptUp";
            this.cmdScriptUp.Size = new System.Drawing.Size(70, 23);
            this.cmdScriptUp.TabIndex = 4;
            this.cmdScriptUp.Text = "Up";
            this.cmdScriptUp.Click += new System.EventHandler(this.CmdScriptUpClick);
            // 
            // cmdScriptDown
            // 
            this.cmdScriptDown.Location = new System.Drawing.Point(224, 135);
            this.cmdScriptDown.Name = "cmdScriptDown";
            this.cmdScriptDown.Size = new System.Drawing.Size(70, 23);
            this.cmdScriptDown.TabIndex = 5;
            this.cmdScriptDown.Text = "Down";
            this.cmdScriptDown.Click += new System.EventHandler(this.CmdScriptDownClick);
            // 
            // lblGroups
            // 
            this.lblGroups.Location = new System.Drawing.Point(5, 165);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(250, 13);
            this.lblGroups.TabIndex = 6;
            this.lblGroups.Text = "Groups (checked: enabled, >: active)";
            this.lblGroups.AutoSize = true;
            // 
            // lstGroups
            // 
            this.lstGroups.Location = new System.Drawing.Point(5, 182);
            this.lstGroups.Name = "lstGroups";
            this.lstGroups.Size = new System.Drawing.Size(290, 80);
            this.lstGroups.TabIndex = 7;
            this.lstGroups.IntegralHeight = false;
            this.lstGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstGroupsItemCheck);
            this.lstGroups.SelectedIndexChanged += new System.EventHandler(this.LstGroupsSelectedIndexChanged);
            // 
            // cmdAddGroup
            // 
            this.cmdAddGroup.Location = new System.Drawing.Point(5, 265);
            this.cmdAddGroup.Name = "cmdAddGroup";
            this.cmdAddGroup.Size = new System.Drawing.Size(70, 23);
            this.cmdAddGroup.TabIndex = 8;
            this.cmdAddGroup.Text = "Add";
            this.cmdAddGroup.Click += new System.EventHandler(this.CmdAddGroupClick);
            // 
            // cmdRemoveGroup
            // 
            this.cmdRemoveGroup.Location = new System.Drawing.Point(78, 265);
            this.cmdRemoveGroup.Name = "cmdRemoveGroup";
            this.cmdRemoveGroup.Size = new System.Drawing.Size(70, 23);
            this.cmdRemoveGroup.TabIndex = 9;
            this.cmdRemoveGroup.Text = "Remove";
            this.cmdRemoveGroup.Click += new System.EventHandler(this.CmdRemoveGroupClick);
            // 
            // cmdActivateGroup
            // 
            this.cmdActivateGroup.Location = new System.Drawing.Point(151, 265);
            this.cmdActivateGroup.Name = "cmdActivateGroup";
            this.cmdActivateGroup.Size = new System.Drawing.Size(70, 23);
            this.cmdActivateGroup.TabIndex = 10;
            this.cmdActivateGroup.Text = "Activate";
            this.cmdActivateGroup.Click += new System.EventHandler(this.CmdActivateGroupClick);
            // 
            // lblAllowed
            // 
            this.lblAllowed.Location = new System.Drawing.Point(5, 295);
            this.lblAllowed.Name = "lblAllowed";
            this.lblAllowed.Size = new System.Drawing.Size(250, 13);
            this.lblAllowed.TabIndex = 11;
            this.lblAllowed.Text = "Scripts allowed in the active group";
            this.lblAllowed.AutoSize = true;
            // 
            // lstAllowed
            // 
            this.lstAllowed.Location = new System.Drawing.Point(5, 312);
            this.lstAllowed.Name = "lstAllowed";
            this.lstAllowed.Size = new System.Drawing.Size(290, 80);
            this.lstAllowed.TabIndex = 12;
            this.lstAllowed.IntegralHeight = false;
            this.lstAllowed.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstAllowedItemCheck);
            // 
            // propItem
            // 
            this.propItem.Location = new System.Drawing.Point(5, 400);
            this.propItem.Name = "propItem";
            this.propItem.Size = new System.Drawing.Size(290, 195);
            this.propItem.TabIndex = 13;
            this.propItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.propItem.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropItemPropertyValueChanged);
            // 
            // mnuMap
            // 
            this.mnuMap.Name = "mnuMap";
            this.mnuMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuResetErrors, this.mnuResetTile, this.mnuClearTiles });
            // 
            // mnuResetErrors
            // 
            this.mnuResetErrors.Name = "mnuResetErrors";
            this.mnuResetErrors.Text = "Reset errors of this tile";
            this.mnuResetErrors.Click += new System.EventHandler(this.MnuResetErrorsClick);
            // 
            // mnuResetTile
            // 
            this.mnuResetTile.Name = "mnuResetTile";
            this.mnuResetTile.Text = "Reset this tile";
            this.mnuResetTile.Click += new System.EventHandler(this.MnuResetTileClick);
            // 
            // mnuClearTiles
            // 
            this.mnuClearTiles.Name = "mnuClearTiles";
            this.mnuClearTiles.Text = "Clear all tiles";
            this.mnuClearTiles.Click += new System.EventHandler(this.MnuClearTilesClick);
            // 
            // WorkflowFeederForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "WorkflowFeederForm";
            this.Text = "Workflow feeder";
            this.Controls.Add(this.picMap);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.tlsWorkflow);
            this.Controls.Add(this.statusStrip);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picMap;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.ToolStrip tlsWorkflow;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton cmdNew;
        private System.Windows.Forms.ToolStripButton cmdOpen;
        private System.Windows.Forms.ToolStripButton cmdSave;
        private System.Windows.Forms.ToolStripButton cmdSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblLodSize;
        private System.Windows.Forms.ToolStripComboBox cmbLodSize;
        private System.Windows.Forms.ToolStripButton cmdZoomIn;
        private System.Windows.Forms.ToolStripButton cmdZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cmdFeed;
        private System.Windows.Forms.ToolStripStatusLabel txtStatus;
        private System.Windows.Forms.Label lblScripts;
        private System.Windows.Forms.CheckedListBox lstScripts;
        private System.Windows.Forms.Button cmdAddScript;
        private System.Windows.Forms.Button cmdRemoveScript;
        private System.Windows.Forms.Button cmdScriptUp;
        private System.Windows.Forms.Button cmdScriptDown;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.CheckedListBox lstGroups;
        private System.Windows.Forms.Button cmdAddGroup;
        private System.Windows.Forms.Button cmdRemoveGroup;
        private System.Windows.Forms.Button cmdActivateGroup;
        private System.Windows.Forms.Label lblAllowed;
        private System.Windows.Forms.CheckedListBox lstAllowed;
        private System.Windows.Forms.PropertyGrid propItem;
        private System.Windows.Forms.ContextMenuStrip mnuMap;
        private System.Windows.Forms.ToolStripMenuItem mnuResetErrors;
        private System.Windows.Forms.ToolStripMenuItem mnuResetTile;
        private System.Windows.Forms.ToolStripMenuItem mnuClearTiles;
    }
}
