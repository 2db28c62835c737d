using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Cấu hình giao diện nhập chứng từ theo từng loại chứng từ (bảng GiaoDienNhapChungTu): tên
    /// hiển thị, độ rộng, định dạng, hiện/ẩn, thứ tự, bắt buộc nhập, chỉ đọc của từng cột.
    /// </summary>
    public partial class FrmCauHinhFormChungTu : FrmOKCancel
    {
        private DataView _DataView;

        public FrmCauHinhFormChungTu()
        {
            InitializeComponent();
        }

        private void FrmCauHinhFormChungTu_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                cmbLoaiChungTu.Properties.DataSource = Lists.DanhMucLoaiChungTu.Instance.DataView;
                cmbLoaiChungTu.Properties.DisplayMember = "Ten";
                cmbLoaiChungTu.Properties.ValueMember = "ID";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void LuuThayDoi()
        {
            if (_DataView == null) return;
            gridViewGiaoDien.CloseEditor();
            gridViewGiaoDien.UpdateCurrentRow();
            Config.GiaoDienChungTu.Update2DB(_DataView);
        }

        private void cmbLoaiChungTu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                LuuThayDoi();
                if (!(cmbLoaiChungTu.EditValue is Guid)) return;
                _DataView = Config.GiaoDienChungTu.Filter((Guid)cmbLoaiChungTu.EditValue);
                gridControlGiaoDien.DataSource = _DataView;
                gridViewGiaoDien.PopulateColumns();
                DinhDangCot("ColumnID", null, false);
                DinhDangCot("LoaiChungTuID", null, false);
                DinhDangCot("Column Name", "Cột", true);
                if (gridViewGiaoDien.Columns.ColumnByFieldName("Column Name") != null)
                    gridViewGiaoDien.Columns["Column Name"].OptionsColumn.AllowEdit = false;
                DinhDangCot("TenHienThi", "Tên hiển thị", true);
                DinhDangCot("ToolTip", "Gợi ý", true);
                DinhDangCot("DoRong", "Độ rộng", true);
                DinhDangCot("DinhDang", "Định dạng", true);
                DinhDangCot("HienThi", "Hiển thị", true);
                DinhDangCot("ThuTuHienThi", "Thứ tự", true);
                DinhDangCot("BatBuocNhap", "Bắt buộc nhập", true);
                DinhDangCot("ReadOnly", "Chỉ đọc", true);
                DinhDangCot("TabStop", "Tab dừng", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DinhDangCot(string fieldName, string caption, bool visible)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = gridViewGiaoDien.Columns.ColumnByFieldName(fieldName);
            if (col == null) return;
            if (caption != null) col.Caption = caption;
            col.Visible = visible;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                LuuThayDoi();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
