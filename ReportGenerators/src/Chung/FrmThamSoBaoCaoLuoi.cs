using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace ReportGenerators
{
    /// <summary>
    /// Điều kiện lọc thêm của một form tham số báo cáo dạng lưới (ngoài kỳ báo cáo).
    /// </summary>
    [Flags]
    public enum DieuKienBaoCao
    {
        None = 0,
        Kho = 1,
        DoiTuong = 2,
        HangHoa = 4,
        TaiKhoan = 8,
        NhomHang = 16
    }

    /// <summary>
    /// Form tham số báo cáo dạng lưới: chọn kỳ báo cáo (FrmThamSoBaoCao) và các điều kiện lọc
    /// (kho, đối tượng, hàng hóa, tài khoản, nhóm hàng); form con nạp câu lệnh của báo cáo trong
    /// NapLenh, kết quả hiện trong lưới in được (FrmKetQuaBaoCao) có dòng tổng.
    /// </summary>
    public class FrmThamSoBaoCaoLuoi : FrmThamSoBaoCao
    {
        protected string _TieuDe;
        protected DieuKienBaoCao _DieuKien;
        /// <summary>Điều kiện lọc danh sách đối tượng: "LaKhachHang", "LaNhaCungCap"... hoặc null (tất cả).</summary>
        protected string _LocDoiTuong;
        /// <summary>Tiền tố số hiệu tài khoản hiện trong danh sách tài khoản (vd "111", "131"), null: tất cả.</summary>
        protected string[] _LocTaiKhoan;
        protected CustomControls.MultiSearchDropDown cmbKho;
        protected CustomControls.MultiSearchDropDown cmbDoiTuong;
        protected CustomControls.MultiSearchDropDown cmbHangHoa;
        protected CustomControls.MultiSearchDropDown cmbTaiKhoan;
        protected CustomControls.MultiSearchDropDown cmbNhomHang;
        protected DataTable _KetQua;
        /// <summary>Mẫu in của ReportTemplates (nếu báo cáo có mẫu), nạp trong TaoMauIn.</summary>
        protected DevExpress.XtraReports.UI.XtraReport _MauIn;
        /// <summary>Cột không cộng ở dòng tổng (đơn giá, số dư lũy kế...).</summary>
        protected string[] _CotKhongCong = new string[0];
        /// <summary>Thông tin thêm in dưới tiêu đề (số dư đầu kỳ...), form con đặt trong NapLenh/XuLyKetQua.</summary>
        protected string _ThongTinThem = "";

        public FrmThamSoBaoCaoLuoi()
            : this("Báo cáo", DieuKienBaoCao.None)
        {
        }

        protected FrmThamSoBaoCaoLuoi(string tieuDe, DieuKienBaoCao dieuKien)
        {
            _TieuDe = tieuDe;
            _DieuKien = dieuKien;
            this.Text = tieuDe;
            int y = 83;
            if ((dieuKien & DieuKienBaoCao.TaiKhoan) != 0) cmbTaiKhoan = ThemDieuKien("cmbTaiKhoan", "Tài khoản", ref y);
            if ((dieuKien & DieuKienBaoCao.Kho) != 0) cmbKho = ThemDieuKien("cmbKho", "Kho", ref y);
            if ((dieuKien & DieuKienBaoCao.DoiTuong) != 0) cmbDoiTuong = ThemDieuKien("cmbDoiTuong", "Đối tượng", ref y);
            if ((dieuKien & DieuKienBaoCao.NhomHang) != 0) cmbNhomHang = ThemDieuKien("cmbNhomHang", "Nhóm hàng", ref y);
            if ((dieuKien & DieuKienBaoCao.HangHoa) != 0) cmbHangHoa = ThemDieuKien("cmbHangHoa", "Hàng hóa", ref y);
            int them = y - 83;
            panel1.Height += them;
            // Các nút neo theo cạnh dưới nên tự dời xuống khi form cao thêm.
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + them);
            this.Load += new EventHandler(FrmThamSoBaoCaoLuoi_Load);
            // Nút In của form cha chỉ in _Report (Crystal); báo cáo dạng lưới in từ lưới kết quả.
            // Trình xử lý này chạy sau trình của form cha (đã nạp dữ liệu vào _KetQua).
            btnPrint.Click += new EventHandler(btnPrintLuoi_Click);
        }

        private void btnPrintLuoi_Click(object sender, EventArgs e)
        {
            if (_KetQua == null || _Report != null) return;
            if (_MauIn != null)
            {
                new DevExpress.XtraReports.UI.ReportPrintTool(_MauIn).Print();
                return;
            }
            FrmKetQuaBaoCao frm = new FrmKetQuaBaoCao(_TieuDe, MoTaDieuKien(), _ThongTinThem, _KetQua, _CotKhongCong);
            frm.Show();
            frm.In();
        }

        private CustomControls.MultiSearchDropDown ThemDieuKien(string ten, string nhan, ref int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(5, y + 3);
            label.Text = nhan;
            CustomControls.MultiSearchDropDown cmb = new CustomControls.MultiSearchDropDown();
            cmb.Name = ten;
            cmb.Location = new Point(98, y);
            cmb.Size = new Size(213, 20);
            cmb.ShowAddButton = false;
            cmb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(label);
            panel1.Controls.Add(cmb);
            y += 26;
            return cmb;
        }

        private void FrmThamSoBaoCaoLuoi_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                if (cmbKho != null) NapDanhSach(cmbKho, "SELECT ID, Ma, Ten FROM Kho WHERE ISNULL(Disable, 0) = 0 ORDER BY Ma", null);
                if (cmbDoiTuong != null)
                    NapDanhSach(cmbDoiTuong, "SELECT ID, Ma, Ten FROM DoiTuongNghiepVu"
                        + (string.IsNullOrEmpty(_LocDoiTuong) ? "" : " WHERE " + _LocDoiTuong + " = 1") + " ORDER BY Ma", null);
                if (cmbNhomHang != null) NapDanhSach(cmbNhomHang, "SELECT ID, Ma, Ten FROM NhomVatTuHangHoa ORDER BY Ma", null);
                if (cmbHangHoa != null) NapDanhSach(cmbHangHoa, "SELECT ID, Ma, Ten FROM VatTuHangHoa ORDER BY Ma", null);
                if (cmbTaiKhoan != null)
                {
                    string loc = "";
                    if (_LocTaiKhoan != null && _LocTaiKhoan.Length > 0)
                    {
                        for (int i = 0; i < _LocTaiKhoan.Length; i++)
                            loc += (i == 0 ? " WHERE " : " OR ") + "SoHieu LIKE @TK" + i;
                    }
                    NapDanhSach(cmbTaiKhoan, "SELECT ID, SoHieu AS Ma, Ten FROM TaiKhoan" + loc + " ORDER BY SoHieu", _LocTaiKhoan);
                    // Một tài khoản duy nhất (vd 111): chọn sẵn.
                    if (cmbTaiKhoan.DataSource != null && cmbTaiKhoan.DataSource.Count > 0)
                        cmbTaiKhoan.EditValue = cmbTaiKhoan.DataSource[0]["ID"];
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void NapDanhSach(CustomControls.MultiSearchDropDown cmb, string sql, string[] tienTo)
        {
            DataTable table = new DataTable();
            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                if (tienTo != null)
                    for (int i = 0; i < tienTo.Length; i++) cmd.Parameters.AddWithValue("TK" + i, tienTo[i] + "%");
                new SqlDataAdapter(cmd).Fill(table);
            }
            cmb.DataSource = table.DefaultView;
            cmb.DisplayColumn = "Ten";
            cmb.ValueColumn = "ID";
            cmb.AddVisibleColumn("Ma", "Mã");
            cmb.AddVisibleColumn("Ten", "Tên");
        }

        protected static Guid GiaTriChon(CustomControls.MultiSearchDropDown cmb)
        {
            if (cmb != null && cmb.EditValue is Guid) return (Guid)cmb.EditValue;
            return Guid.Empty;
        }

        protected Guid KhoID { get { return GiaTriChon(cmbKho); } }
        protected Guid DoiTuongID { get { return GiaTriChon(cmbDoiTuong); } }
        protected Guid HangHoaID { get { return GiaTriChon(cmbHangHoa); } }
        protected Guid TaiKhoanID { get { return GiaTriChon(cmbTaiKhoan); } }
        protected Guid NhomHangID { get { return GiaTriChon(cmbNhomHang); } }

        /// <summary>Tham số Guid: Guid.Empty (không chọn) truyền NULL để câu lệnh lấy tất cả.</summary>
        protected static object ThamSo(Guid id)
        {
            return id == Guid.Empty ? (object)DBNull.Value : id;
        }

        /// <summary>
        /// Thêm các tham số chung: @NgayBatDau, @NgayKetThuc (kỳ báo cáo) và các điều kiện đã chọn
        /// (@KhoID, @DoiTuongID, @VatTuHangHoaID, @TaiKhoanID, @NhomID; NULL khi bỏ trống).
        /// </summary>
        protected void ThemThamSoChung(SqlCommand cmd)
        {
            cmd.Parameters.AddWithValue("NgayBatDau", _KyBaoCao.ThoiDiemDau);
            cmd.Parameters.AddWithValue("NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);
            cmd.Parameters.Add("KhoID", SqlDbType.UniqueIdentifier).Value = ThamSo(KhoID);
            cmd.Parameters.Add("DoiTuongID", SqlDbType.UniqueIdentifier).Value = ThamSo(DoiTuongID);
            cmd.Parameters.Add("VatTuHangHoaID", SqlDbType.UniqueIdentifier).Value = ThamSo(HangHoaID);
            cmd.Parameters.Add("TaiKhoanID", SqlDbType.UniqueIdentifier).Value = ThamSo(TaiKhoanID);
            cmd.Parameters.Add("NhomID", SqlDbType.UniqueIdentifier).Value = ThamSo(NhomHangID);
        }

        /// <summary>Kiểm tra điều kiện bắt buộc trước khi chạy (form con ghi đè).</summary>
        protected virtual bool KiemTraDieuKien()
        {
            return true;
        }

        /// <summary>Form con đặt câu lệnh (văn bản hoặc thủ tục) và tham số của báo cáo.</summary>
        protected virtual void NapLenh(SqlCommand cmd)
        {
        }

        /// <summary>Form con tính thêm trên bảng kết quả (số dư lũy kế...), cùng kết nối.</summary>
        protected virtual void XuLyKetQua(DataTable ketQua, SqlCommand cmd)
        {
        }

        /// <summary>
        /// Báo cáo có mẫu in trong ReportTemplates: form con lập DataSet của mẫu từ bảng kết quả
        /// (cùng kết nối) và trả về mẫu in; null: in từ lưới kết quả.
        /// </summary>
        protected virtual DevExpress.XtraReports.UI.XtraReport TaoMauIn(DataTable ketQua, SqlCommand cmd)
        {
            return null;
        }

        /// <summary>Nạp thông tin doanh nghiệp (tên, địa chỉ) vào bảng ThongTinDoanhNghiep của mẫu in.</summary>
        protected static void NapThongTinDoanhNghiep(DataSet ds, SqlCommand cmd)
        {
            cmd.Parameters.Clear();
            cmd.CommandText = "Select_ThongTinDoanhNghiep";
            cmd.CommandType = CommandType.StoredProcedure;
            new SqlDataAdapter(cmd).Fill(ds, "ThongTinDoanhNghiep");
            cmd.CommandType = CommandType.Text;
        }

        protected static decimal So(object giaTri)
        {
            if (giaTri == null || giaTri == DBNull.Value) return 0;
            return Convert.ToDecimal(giaTri);
        }

        /// <summary>Số dư (tồn) đầu kỳ form con tính trong XuLyKetQua, cho mẫu in.</summary>
        protected decimal _SoDuDauKy;

        /// <summary>Mã của dòng đang chọn trong một danh sách điều kiện ("" khi bỏ trống).</summary>
        protected static string MaDaChon(CustomControls.MultiSearchDropDown cmb)
        {
            if (cmb == null || !(cmb.EditValue is Guid) || cmb.DataSource == null) return "";
            foreach (DataRowView r in cmb.DataSource)
                if (r["ID"].Equals(cmb.EditValue)) return r["Ma"].ToString();
            return "";
        }

        protected string MoTaDieuKien()
        {
            string s = _KyBaoCao == null ? "" : _KyBaoCao.Ten + " (" + _KyBaoCao.ThoiDiemDau.ToString("dd/MM/yyyy") + " - " + _KyBaoCao.ThoiDiemCuoi.ToString("dd/MM/yyyy") + ")";
            foreach (CustomControls.MultiSearchDropDown cmb in new CustomControls.MultiSearchDropDown[] { cmbTaiKhoan, cmbKho, cmbDoiTuong, cmbNhomHang, cmbHangHoa })
            {
                if (cmb == null || !(cmb.EditValue is Guid) || cmb.DataSource == null) continue;
                foreach (DataRowView r in cmb.DataSource)
                    if (r["ID"].Equals(cmb.EditValue)) s += "; " + r["Ma"] + " - " + r["Ten"];
            }
            return s;
        }

        protected override void PrepareDataForReport()
        {
            _KetQua = null;
            _MauIn = null;
            _ThongTinThem = "";
            if (!KiemTraDieuKien()) return;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                FrmProgressBar.StartShowProgress();
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                cmd.CommandType = CommandType.Text;
                NapLenh(cmd);
                DataTable table = new DataTable("KetQua");
                new SqlDataAdapter(cmd).Fill(table);
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.Text;
                XuLyKetQua(table, cmd);
                cmd.Parameters.Clear();
                _MauIn = TaoMauIn(table, cmd);
                _KetQua = table;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
            // Xuất Excel: nút của form cha chỉ gọi hàm này, nên mở luôn kết quả để xuất.
            if (_IsExportExcel) PrintReport();
        }

        protected override void PrintReport()
        {
            if (_KetQua == null) return;
            if (_MauIn != null && !_IsExportExcel)
            {
                new DevExpress.XtraReports.UI.ReportPrintTool(_MauIn).ShowPreview();
                return;
            }
            FrmKetQuaBaoCao frm = new FrmKetQuaBaoCao(_TieuDe, MoTaDieuKien(), _ThongTinThem, _KetQua, _CotKhongCong);
            frm.Show();
            if (_IsExportExcel) frm.XuatExcel();
        }
    }
}
