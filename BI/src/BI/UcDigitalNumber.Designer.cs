namespace BI
{
    partial class UcDigitalNumber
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gaugeControl1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.BackColor = System.Drawing.Color.Black;
            this.gaugeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gaugeControl1.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold);
            this.gaugeControl1.ForeColor = System.Drawing.Color.LimeGreen;
            this.gaugeControl1.Location = new System.Drawing.Point(0, 0);
            this.gaugeControl1.Name = "gaugeControl1";
            this.gaugeControl1.Size = new System.Drawing.Size(172, 27);
            this.gaugeControl1.TabIndex = 0;
            this.gaugeControl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.gaugeControl1.MouseHover += new System.EventHandler(this.gaugeControl1_MouseHover);
            // 
            // UcDigitalNumber
            // 
            this.Controls.Add(this.gaugeControl1);
            this.Name = "UcDigitalNumber";
            this.Size = new System.Drawing.Size(172, 27);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label gaugeControl1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
