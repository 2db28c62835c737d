using System.ComponentModel;

namespace BanLe
{
    partial class FrmDanhSachHoaDonBanLe_KhaiThue : BasicForms.FrmDanhSachChungTu
    {
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private IContainer components = null;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDanhSachHoaDonBanLe_KhaiThue
            //             
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.ClientSize = new System.Drawing.Size( 642, 416 );
            this.Name = "FrmDanhSachHoaDonBanLe_KhaiThue";
            this.Text = "Danh sách hóa đơn bán lẻ_KHAI THUE";
            this.Load += new System.EventHandler(this.FrmDanhSachHoaDonBanLe_KhaiThue_Load);
            this.ResumeLayout( false );
        }

        #endregion
    }
}
