namespace EvviRex.scenProc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class LodQmidCalculatorForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown txtLat;
        private System.Windows.Forms.NumericUpDown txtLon;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLOD;
        private System.Windows.Forms.ComboBox cmbQMID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown txtLonMax;
        private System.Windows.Forms.NumericUpDown txtLatMin;
        private System.Windows.Forms.NumericUpDown txtLonMin;
        private System.Windows.Forms.NumericUpDown txtLatMax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button cmdCopyExtends;

        /// <summary>
        /// Initializes the form components
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LodQmidCalculatorForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbQMID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbLOD = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLon = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLat = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdCopyExtends = new System.Windows.Forms.Button();
            this.txtLatMax = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLonMax = new System.Windows.Forms.NumericUpDown();
            this.txtLatMin = new System.Windows.Forms.NumericUpDown();
            this.txtLonMin = new System.Windows.Forms.NumericUpDown();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLat)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLonMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLonMin)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbQMID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbLOD);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtLon);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtLat);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 114);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input";
            // 
            // cmbQMID
            // 
            this.cmbQMID.FormattingEnabled = true;
            this.cmbQMID.Location = new System.Drawing.Point(167, 79);
            this.cmbQMID.Name = "cmbQMID";
            this.cmbQMID.Size = new System.Drawing.Size(50, 21);
            this.cmbQMID.TabIndex = 15;
            this.cmbQMID.SelectedIndexChanged += new System.EventHandler(this.CmbQMIDSelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(117, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "QMID:";
            // 
            // cmbLOD
            // 
            this.cmbLOD.FormattingEnabled = true;
            this.cmbLOD.Location = new System.Drawing.Point(56, 79);
            this.cmbLOD.Name = "cmbLOD";
            this.cmbLOD.Size = new System.Drawing.Size(50, 21);
            this.cmbLOD.TabIndex = 13;
            this.cmbLOD.SelectedIndexChanged += new System.EventHandler(this.CmbLODSelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 12;
            this.label3.Text = "LOD:";
            // 
            // txtLon
            // 
            this.txtLon.DecimalPlaces = 8;
            this.txtLon.Location = new System.Drawing.Point(73, 51);
            this.txtLon.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.txtLon.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.txtLon.Name = "txtLon";
            this.txtLon.Size = new System.Drawing.Size(144, 20);
            this.txtLon.TabIndex = 11;
            this.txtLon.ValueChanged += new System.EventHandler(this.TxtLonValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 10;
            this.label2.Text = "Longitude:";
            // 
            // txtLat
            // 
            this.txtLat.DecimalPlaces = 8;
            this.txtLat.Location = new System.Drawing.Point(73, 23);
            this.txtLat.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.txtLat.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.txtLat.Name = "txtLat";
            this.txtLat.Size = new System.Drawing.Size(144, 20);
            this.txtLat.TabIndex = 9;
            this.txtLat.ValueChanged += new System.EventHandler(this.TxtLatValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "Latitude:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdCopyExtends);
            this.groupBox2.Controls.Add(this.txtLatMax);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtLonMax);
            this.groupBox2.Controls.Add(this.txtLatMin);
            this.groupBox2.Controls.Add(this.txtLonMin);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 153);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output";
            // 
            // cmdCopyExtends
            // 
            this.cmdCopyExtends.Location = new System.Drawing.Point(199, 64);
            this.cmdCopyExtends.Name = "cmdCopyExtends";
            this.cmdCopyExtends.Size = new System.Drawing.Size(53, 23);
            this.cmdCopyExtends.TabIndex = 7;
            this.cmdCopyExtends.Text = "Copy";
            this.cmdCopyExtends.UseVisualStyleBackColor = true;
            this.cmdCopyExtends.Click += new System.EventHandler(this.CmdCopyExtendsClick);
            // 
            // txtLatMax
            // 
            this.txtLatMax.DecimalPlaces = 8;
            this.txtLatMax.Location = new System.Drawing.Point(73, 67);
            this.txtLatMax.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.txtLatMax.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.txtLatMax.Name = "txtLatMax";
            this.txtLatMax.ReadOnly = true;
            this.txtLatMax.Size = new System.Drawing.Size(120, 20);
            this.txtLatMax.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 23);
            this.label6.TabIndex = 6;
            this.label6.Text = "Extends:";
            // 
            // txtLonMax
            // 
            this.txtLonMax.DecimalPlaces = 8;
            this.txtLonMax.Location = new System.Drawing.Point(132, 93);
            this.txtLonMax.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.txtLonMax.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.txtLonMax.Name = "txtLonMax";
            this.txtLonMax.ReadOnly = true;
            this.txtLonMax.Size = new System.Drawing.Size(120, 20);
            this.txtLonMax.TabIndex = 5;
            // 
            // txtLatMin
            // 
            this.txtLatMin.DecimalPlaces = 8;
            this.txtLatMin.Location = new System.Drawing.Point(73, 119);
            this.txtLatMin.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.txtLatMin.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            -2147483648});
            this.txtLatMin.Name = "txtLatMin";
            this.txtLatMin.ReadOnly = true;
            this.txtLatMin.Size = new System.Drawing.Size(120, 20);
            this.txtLatMin.TabIndex = 4;
            // 
            // txtLonMin
            // 
            this.txtLonMin.DecimalPlaces = 8;
            this.txtLonMin.Location = new System.Drawing.Point(6, 93);
            this.txtLonMin.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.txtLonMin.Minimum = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.txtLonMin.Name = "txtLonMin";
            this.txtLonMin.ReadOnly = true;
            this.txtLonMin.Size = new System.Drawing.Size(120, 20);
            this.txtLonMin.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(73, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Name:";
            // 
            // LodQmidCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 292);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LodQmidCalculatorForm";
            this.Text = "LOD & QMID Calculator";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLat)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLonMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLonMin)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
