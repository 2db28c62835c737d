/*
 * Lets the user type sale quantities against the whole item catalog and returns the rows they
 * filled in. Load builds _DtHang with one row per catalog item, its stock at the given warehouse
 * as of now and a sale quantity of 0. It binds the table with only the quantity column editable.
 * The OK button commits the pending edit, copies rows with a positive quantity into _DtSelected
 * and closes with DialogResult.OK. If none are filled in, it warns and stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace BanLe.InvoiceForm
{
    /// <summary>
    /// Chọn nhiều mặt hàng đưa vào hóa đơn: danh sách hàng hóa với tồn tại kho đang chọn, người
    /// dùng nhập số lượng bán ở cột "Số lượng bán"; OK trả về các dòng có số lượng bán lớn hơn 0
    /// trong _DtSelected (cột Ma, Ten, SoLuongTon, SoLuongBan).
    /// </summary>
    public partial class FrmChonHang : FrmClose
    {
        private readonly Guid _KhoID;
        private DataTable _DtHang;
        /// <summary>
        /// Read by the caller after the dialog returns OK. It is null until the first OK click and
        /// has the same columns as _DtHang.
        /// </summary>
        public DataTable _DtSelected;
        private DevExpress.XtraGrid.GridControl gridControlHang;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHang;
        private DevExpress.XtraEditors.SimpleButton btnOK;

        public FrmChonHang(Guid khoID)
        {
            _KhoID = khoID;
            this.gridControlHang = new DevExpress.XtraGrid.GridControl();
            this.gridViewHang = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHang.MainView = this.gridViewHang;
            this.gridControlHang.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewHang });
            this.gridViewHang.GridControl = this.gridControlHang;
            this.gridControlHang.Location = new System.Drawing.Point(12, 12);
            this.gridControlHang.Size = new System.Drawing.Size(676, 400);
            this.gridControlHang.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnOK.Text = "Chọn";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Location = new System.Drawing.Point(532, 422);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Click += btnOK_Click;
            this.ClientSize = new System.Drawing.Size(700, 455);
            this.btnClose.Location = new System.Drawing.Point(613, 422);
            this.Controls.Add(this.gridControlHang);
            this.Controls.Add(this.btnOK);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Chọn hàng";
            this.Load += FrmChonHang_Load;
        }

        private void FrmChonHang_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                _DtHang = new DataTable("ChonHang");
                _DtHang.Columns.Add("Ma", typeof(string));
                _DtHang.Columns.Add("Ten", typeof(string));
                _DtHang.Columns.Add("SoLuongTon", typeof(decimal));
                _DtHang.Columns.Add("SoLuongBan", typeof(decimal));
                foreach (VatTuHangHoa hang in DanhMucVatTuHangHoa.Instance)
                {
                    decimal ton = 0;
                    // Guid.Empty means no warehouse, so stock stays 0 and TonKho is not called.
                    // Otherwise each catalog item costs one stock calculation during Load.
                    if (_KhoID != Guid.Empty)
                    {
                        TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(DateTime.Now, _KhoID, hang.ID);
                        if (tonKho != null) ton = tonKho.SoLuong;
                    }
                    // SoLuongBan starts at 0, so rows the user never touches fail the
                    // greater-than-zero test on OK.
                    _DtHang.Rows.Add(hang.Ma, hang.Ten, ton, 0m);
                }
                gridControlHang.DataSource = _DtHang;
                gridViewHang.PopulateColumns();
                gridViewHang.Columns["Ma"].Caption = "Mã hàng";
                gridViewHang.Columns["Ten"].Caption = "Tên hàng";
                gridViewHang.Columns["SoLuongTon"].Caption = "Tồn kho";
                gridViewHang.Columns["SoLuongBan"].Caption = "Số lượng bán";
                // Code, name and stock are locked, which leaves SoLuongBan as the only editable
                // column.
                gridViewHang.Columns["Ma"].OptionsColumn.AllowEdit = false;
                gridViewHang.Columns["Ten"].OptionsColumn.AllowEdit = false;
                gridViewHang.Columns["SoLuongTon"].OptionsColumn.AllowEdit = false;
                FormatNumberInGridView(gridViewHang);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the value still being typed in the focused cell to the DataTable. Without
            // these two calls, a quantity typed but not yet committed would be missed.
            gridViewHang.CloseEditor();
            gridViewHang.UpdateCurrentRow();
            // Clone copies only the columns. ImportRow then copies the values of each chosen row,
            // so edits to _DtSelected do not touch the grid's table.
            _DtSelected = _DtHang.Clone();
            // Only quantities above zero are kept; for example, rows with 3 are kept while 0 or -2
            // are dropped.
            foreach (DataRow r in _DtHang.Rows)
                if (CommonLib.ConvertToDecimal(r["SoLuongBan"]) > 0)
                    _DtSelected.ImportRow(r);
            // Returning without setting DialogResult keeps the dialog open so the user can enter
            // quantities.
            if (_DtSelected.Rows.Count == 0)
            {
                FrmWarning.Show("Thông báo", "Chưa nhập số lượng bán cho mặt hàng nào");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
