using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;

namespace BanLe
{
    /// <summary>
    /// Tồn kho tại kho đang chọn, đến ngày của hóa đơn, của các mặt hàng trong bảng truyền vào
    /// (các dòng hàng của hóa đơn: cột VatTuHangHoa1ID; hoặc danh sách hàng của ô chọn hàng: cột ID).
    /// </summary>
    public partial class FrmShowThongTinTonKho : FrmClose
    {
        /// <summary>
        /// Set once in the constructor, so the warehouse and item list stay fixed for the life of
        /// the form.
        /// </summary>
        private readonly Guid _KhoID;
        /// <summary>
        /// The DateEdit itself is kept, not its value, so the date is read when the form loads
        /// rather than when it is constructed.
        /// </summary>
        private readonly DateEdit _DateNgay;
        /// <summary>
        /// The caller's table is referenced, not copied, and its rows are read at Load time.
        /// </summary>
        private readonly DataTable _DsHang;
        private DevExpress.XtraGrid.GridControl gridControlTonKho;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTonKho;

        public FrmShowThongTinTonKho(Guid khoID, DateEdit dateNgay, DataTable dsHang)
        {
            _KhoID = khoID;
            _DateNgay = dateNgay;
            _DsHang = dsHang;
            this.gridControlTonKho = new DevExpress.XtraGrid.GridControl();
            this.gridViewTonKho = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlTonKho.MainView = this.gridViewTonKho;
            this.gridControlTonKho.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewTonKho });
            this.gridViewTonKho.GridControl = this.gridControlTonKho;
            this.gridViewTonKho.OptionsBehavior.Editable = false;
            this.gridControlTonKho.Location = new System.Drawing.Point(12, 12);
            this.gridControlTonKho.Size = new System.Drawing.Size(576, 300);
            this.gridControlTonKho.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ClientSize = new System.Drawing.Size(600, 355);
            this.btnClose.Location = new System.Drawing.Point(513, 322);
            this.Controls.Add(this.gridControlTonKho);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Thông tin tồn kho";
            this.Load += FrmShowThongTinTonKho_Load;
        }

        private void FrmShowThongTinTonKho_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                // With no DateEdit, stock is taken as of the current moment.
                DateTime ngay = _DateNgay != null ? _DateNgay.DateTime : DateTime.Now;
                // Invoice lines carry the item in VatTuHangHoa1ID, and any other table is read
                // through ID. If neither column exists, the indexer below throws and the catch
                // reports it.
                string cotID = _DsHang.Columns.Contains("VatTuHangHoa1ID") ? "VatTuHangHoa1ID" : "ID";
                DataTable dt = new DataTable("TonKho");
                dt.Columns.Add("Ma", typeof(string));
                dt.Columns.Add("Ten", typeof(string));
                dt.Columns.Add("SoLuongTon", typeof(decimal));
                foreach (DataRow r in _DsHang.Rows)
                {
                    // Deleted rows are skipped because reading their values would throw. Rows
                    // whose ID cell is DBNull or not a Guid, such as a blank new invoice line, are
                    // skipped too.
                    if (r.RowState == DataRowState.Deleted || !(r[cotID] is Guid)) continue;
                    Guid id = (Guid)r[cotID];
                    VatTuHangHoa hang = DanhMucVatTuHangHoa.Instance.GetByID(id);
                    // IDs not found in the catalog are dropped silently, so the grid can have
                    // fewer rows than the input.
                    if (hang == null) continue;
                    TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(ngay, _KhoID, id);
                    // A missing stock result shows as 0. There is no de-duplication, so an item on
                    // two invoice lines appears twice.
                    dt.Rows.Add(hang.Ma, hang.Ten, ton != null ? ton.SoLuong : 0m);
                }
                gridControlTonKho.DataSource = dt;
                gridViewTonKho.PopulateColumns();
                gridViewTonKho.Columns["Ma"].Caption = "Mã hàng";
                gridViewTonKho.Columns["Ten"].Caption = "Tên hàng";
                gridViewTonKho.Columns["SoLuongTon"].Caption = "Tồn kho";
                FormatNumberInGridView(gridViewTonKho);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
