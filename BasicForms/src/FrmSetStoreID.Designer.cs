namespace BasicForms
{
    partial class FrmSetStoreID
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
            this.lblStore = new DevExpress.XtraEditors.LabelControl();
            this.cmbStore = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStoreID = new DevExpress.XtraEditors.LabelControl();
            this.spnStoreID = new DevExpress.XtraEditors.SpinEdit();
            this.lblTen = new DevExpress.XtraEditors.LabelControl();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnStoreID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(12, 15);
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Cửa hàng có sẵn";
            // 
            // cmbStore
            // 
            this.cmbStore.Location = new System.Drawing.Point(132, 12);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Size = new System.Drawing.Size(264, 20);
            this.cmbStore.TabIndex = 0;
            this.cmbStore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStore.SelectedIndexChanged += new System.EventHandler(this.cmbStore_SelectedIndexChanged);
            // 
            // lblStoreID
            // 
            this.lblStoreID.Location = new System.Drawing.Point(12, 43);
            this.lblStoreID.Name = "lblStoreID";
            this.lblStoreID.Text = "Số hiệu (StoreID)";
            // 
            // spnStoreID
            // 
            this.spnStoreID.Location = new System.Drawing.Point(132, 40);
            this.spnStoreID.Name = "spnStoreID";
            this.spnStoreID.Size = new System.Drawing.Size(264, 20);
            this.spnStoreID.TabIndex = 1;
            this.spnStoreID.Properties.IsFloatValue = false;
            this.spnStoreID.Properties.MinValue = new decimal(new int[] {0, 0, 0, 0});
            this.spnStoreID.Properties.MaxValue = new decimal(new int[] {100000, 0, 0, 0});
            // 
            // lblTen
            // 
            this.lblTen.Location = new System.Drawing.Point(12, 71);
            this.lblTen.Name = "lblTen";
            this.lblTen.Text = "Tên cửa hàng";
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(132, 68);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(264, 20);
            this.txtTen.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(246, 102);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(333, 102);
            // 
            // FrmSetStoreID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 137);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.cmbStore);
            this.Controls.Add(this.lblStoreID);
            this.Controls.Add(this.spnStoreID);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.txtTen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetStoreID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình cửa hàng (Store)";
            this.Load += new System.EventHandler(this.FrmSetStoreID_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnStoreID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblStore;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStore;
        private DevExpress.XtraEditors.LabelControl lblStoreID;
        private DevExpress.XtraEditors.SpinEdit spnStoreID;
        private DevExpress.XtraEditors.LabelControl lblTen;
        private DevExpress.XtraEditors.TextEdit txtTen;
    }
}
