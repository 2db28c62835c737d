namespace ListForms {
    /// <summary>
    ///Represents a Windows form
    ///</summary>
    public partial class FrmDanhMucDiaChi : FrmBaseListForm {
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing) {
            // Only designer-owned components are released here; the base form handles its own
            // controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FrmDanhMucDiaChi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Name = "FrmDanhMucDiaChi";
            this.Text = "Danh sách địa chỉ";
            this.ResumeLayout(false);            
            
        }
    }
}
