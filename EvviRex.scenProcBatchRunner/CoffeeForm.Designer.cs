namespace EvviRex.scenProcBatchRunner
{
    partial class CoffeeForm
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
            this.lblBreak = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblBreak
            // 
            this.lblBreak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBreak.Name = "lblBreak";
            this.lblBreak.TabIndex = 0;
            this.lblBreak.Text = "The workers keep going. Time for a coffee.";
            this.lblBreak.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CoffeeForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CoffeeForm";
            this.Text = "Need a break?";
            this.Controls.Add(this.lblBreak);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBreak;
    }
}
