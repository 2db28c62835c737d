/*
 * Builds DataSets from SQL Server queries and stored procedures, binds them to DevExpress report
 * templates, and prints, previews or exports clinic documents. These include order slips,
 * prescriptions, treatment cards, examination books, test results, tax listings and payment
 * receipts. Most print methods follow one path: start the progress bar, fill company info, header
 * and item tables into a typed dataset, add the first logo, set a barcode from the configured QR
 * string or the document number, pick an A4 or A5 template from configuration, then print or
 * preview. Several public overloads split an order slip by room, service group or outsourced flag
 * and call a per-table overload once per part. The examination book can also be exported to PDF
 * with a lookup link; a static dictionary under a lock lets only one background thread per record
 * regenerate that file and LinkView, and folds requests that arrive during a run into one more
 * pass.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ReportTemplates;
using System.Collections.Generic;
using BasicForms;
using ReportTemplates.Clinic;
using System.IO;
using System.Drawing;
using System.Threading;
using ReportTemplates.QuanLyQuy.PhieuThu;

namespace ClinicManagement.Print
{
    public class PrintClinic
    {
        public double cPrinterWidth = 0;
        public double cPrinterHeight = 0;

        private int ColsPerPage = 0;
        private int RowsPerPage = 0;
        /// <summary>
        /// Pixel size passed to GenBarCodeImage when the receipt barcode image is drawn; the CoBHYT
        /// receipt is the only caller of GenBarCodeImage, so these two constants only affect that
        /// receipt's BarcodeSo image.
        /// </summary>
        private const int BARCODE_WIDTH = 190;
        private const int BARCODE_HEIGHT = 49;

        /// <summary>
        /// Keys are examination records that have a background link worker running. The value is
        /// true when another request arrived during the current pass, so one more pass is due. It
        /// is static, so every PrintClinic instance and every thread shares it, and every read or
        /// write takes a lock on the dictionary itself.
        /// </summary>
        private static readonly Dictionary<Guid, bool> _HoSoDangSinhLink = new Dictionary<Guid, bool>();

        /// <summary>
        /// Prints every item of the order slip on a single slip instead of one per room. When
        /// boDichVuGuiXNNgoai is true, LocDichVuGuiXNNgoai first strips outsourced tests. If no
        /// rows are left, a message points the user to the outsourced layout and false is returned.
        /// The remaining table goes to the per-table overload with type 1, so in the A5 branch the
        /// general A5 order template is used, never the outsourced one.
        /// </summary>
        public bool PrintPhieuChiDinhAllInOne(Guid phieuChiDinhID, bool kiemPhieuThu, bool quaShowPreview, bool boDichVuGuiXNNgoai = false)
        {
            DataSet _dataSet = new DataSet();
            try
            {
                // SqlDataAdapter.Fill opens a closed connection and closes it again when done, so
                // none of the methods here calls Open before filling.
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);

                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_ChiTietKhoanMucPhieuChiDinh2021";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@PhieuChiDinhID", phieuChiDinhID);
                // The DataSet is untyped, so Fill creates the ChiTietPhieuChiDinh table with
                // whatever columns the stored procedure returns. The per-table overload later
                // merges that table into the typed DsClinicChung.
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuChiDinh");

                if (boDichVuGuiXNNgoai)
                {
                    // Passing false keeps only rows whose GuiXNNgoai flag is not set. The table is
                    // edited in place, so the row count checked next is the count after filtering.
                    LocDichVuGuiXNNgoai(_dataSet.Tables["ChiTietPhieuChiDinh"], false);
                    if (_dataSet.Tables["ChiTietPhieuChiDinh"].Rows.Count == 0)
                    {
                        MessageBox.Show("Phiếu chỉ có dịch vụ gửi XN bên ngoài. Hãy dùng \"In mẫu gửi đi\".", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                // The per-table overload starts and finishes its own progress bar and re-reads the
                // header, so this method only supplies the item rows and the print options.
                PrintPhieuChiDinhTheoPhongBan(phieuChiDinhID, _dataSet.Tables["ChiTietPhieuChiDinh"], kiemPhieuThu, 1, quaShowPreview);

                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Loads the slip's items once and prints one slip per distinct room name, in the order
        /// rooms first appear. type and the preview flag are passed through unchanged, so every
        /// room uses the same layout choice. Example: items in rooms X, Y, X produce two slips, X
        /// with two items and then Y with one.
        /// </summary>
        public bool PrintPhieuChiDinhTheoPhongBan(Guid phieuChiDinhID, bool kiemPhieuThu, int type, bool quaShowPreview)
        {
            // The per-room calls below also start and finish the progress bar for each room they
            // print.
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DataSet();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_ChiTietKhoanMucPhieuChiDinh2021";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@PhieuChiDinhID", phieuChiDinhID);
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuChiDinh");
                List<string> lst = new List<string>();
                // A List with Contains is used for the distinct names; the cost grows with rooms
                // times items, which stays small for one slip.
                foreach (DataRow dr in _dataSet.Tables["ChiTietPhieuChiDinh"].Rows)
                {
                    // Distinct room names in first-seen order; each room gets its own slip in that
                    // order.
                    if (!lst.Contains(dr["TenPhongBan"].ToString()))
                        lst.Add(dr["TenPhongBan"].ToString());
                }
                foreach (string s in lst)
                {
                    // The same DefaultView object is reused on each pass, so each RowFilter
                    // replaces the previous room's filter. ToTable then copies the filtered rows
                    // into a new table, so changing the filter on the next pass cannot alter rows
                    // already handed to the print call.
                    DataView dv = _dataSet.Tables["ChiTietPhieuChiDinh"].DefaultView;
                    // Quotes are doubled so a room name containing an apostrophe does not break
                    // the RowFilter expression.
                    dv.RowFilter = string.Format("TenPhongBan = '{0}'", s.Replace("'", "''"));
                    // Each call re-reads company info and the slip header from the database, so a
                    // slip spanning n rooms runs those header queries n times.
                    PrintPhieuChiDinhTheoPhongBan(phieuChiDinhID, dv.ToTable(), kiemPhieuThu, type, quaShowPreview);
                }
                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds and prints one order slip from the given item rows. It fills company info, merges
        /// the items into DsClinicChung, and reads the header row by slip ID. It then derives the
        /// visit order, payer name, amount text, discount, title and note. The A5 setting and type
        /// choose the template; in the A5 branch on treatment-type slips, type 2 keeps only
        /// outsourced rows and other types drop them. Returns false when a step throws outside its
        /// own inner try.
        /// </summary>
        public bool PrintPhieuChiDinhTheoPhongBan(Guid phieuChiDinhID, DataTable ChiTietPhieuChiDinhTheoPhongBan, bool kiemPhieuThu,
            int type, bool quaShowPreview)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            // DsClinicChung is the typed dataset whose table names (ThongTinDoanhNghiep,
            // ChiTietPhieuChiDinh, Master_PhieuChiDinh, Logo) the templates bind to.
            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                // Filling the typed table directly, rather than by name, loads company info into
                // the existing ThongTinDoanhNghiep schema.
                _sqlDataAdapter.Fill(_dataSet.Tables["ThongTinDoanhNghiep"]);

                // Merges rows into the typed table, so only columns the typed dataset defines
                // reach the report.
                _dataSet.Tables["ChiTietPhieuChiDinh"].Merge(ChiTietPhieuChiDinhTheoPhongBan);

                string thuTuCacPhong = "";
                try
                {
                    // ToTable(true, ...) keeps distinct pairs of room code and room order, so a
                    // room with many items counts once. Example: three items in room A and one in
                    // room B give two rows, so Count is 2 and the visit order line is built.
                    DataView dv = ChiTietPhieuChiDinhTheoPhongBan.DefaultView
                        .ToTable(true, new string[] { "KyHieuPhong", "STTPhong" }).DefaultView;
                    // The visit order line is built only when the slip spans more than one room;
                    // with one room it stays empty.
                    if (dv != null && dv.Count > 1)
                    {
                        // Setting Sort on the view orders the rooms; the ToTable call in the loop
                        // copies the rows in that sorted order.
                        dv.Sort = "STTPhong";
                        foreach (DataRow row in dv.ToTable().Rows)
                        {
                            // Rooms with STTPhong of 0 or less are left out of the visit order.
                            // Example: A(1), B(0), C(2) gives "A => C".
                            if (GeneralLibs.CommonLib.convertInt(row["STTPhong"]) > 0)
                                thuTuCacPhong += string.Format("{0} => ", GeneralLibs.CommonLib.ConvertToString(row["KyHieuPhong"]));
                        }
                        // Removes the last three characters after the final room. If every room
                        // had STTPhong 0 or less, nothing was appended, the string stays empty and
                        // this test is false.
                        if (thuTuCacPhong.EndsWith("=> "))
                            thuTuCacPhong = thuTuCacPhong.Substring(0, thuTuCacPhong.Length - 3);
                    }
                }
                catch (Exception)
                {

                }

                // By default the Tuoi column holds only the birth year. For one named store it
                // holds the full birth date as dd/MM/yyyy text instead.
                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // {0} is the slip ID and {1} the Tuoi expression chosen above. TitleBacSi and
                // ThuTuCacPhong come back as constant columns so the code below can overwrite them
                // for this slip. LEFT JOINs keep the header row even when the patient, doctor,
                // room or cashier is missing.
                _Sqlcommand.CommandText = string.Format(@"SELECT C.Ma SoPhieuCD, C.Ngay, C.TienGiaLe TongTienGiaLe, C.PhanTramChietKhau, C.TienChietKhau TongTienChietKhau, C.TienThanhToan TongTienThanhToan, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  BN.DienThoai SDTBenhNhan, 
		F.FullName BacSi, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, N'Bác sĩ chỉ định' TitleBacSi, N'' ThuTuCacPhong 
		, C.GhiChu
FROM   Clinic_Phieu C LEFT JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON C.BacSiID = F.ID 
		LEFT JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE C.ID = '{0}' 
", phieuChiDinhID, sqlNamSinh);
                // The same command just ran a stored procedure, so its parameters are cleared and
                // its type switched to text before the adapter reuses it.
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_PhieuChiDinh"]);

                // Unless the setting allows showing the doctor, both the doctor's name and its
                // caption are blanked, so the slip shows neither.
                if (GeneralLibs.Config.DuocPhepHienBacSy != GeneralLibs.DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.CoBacSy)
                {
                    // Assumes the header query found the slip; with no row, Rows[0] throws and the
                    // outer catch returns false.
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["BacSi"] = "";
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["TitleBacSi"] = "";
                }
                // The constant empty ThuTuCacPhong from SQL is replaced only when a visit order
                // was actually built.
                if (thuTuCacPhong.Trim() != "")
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["ThuTuCacPhong"] = thuTuCacPhong;

                //Lấy thông tin người thu tiền
                if (phieuChiDinhID != Guid.Empty)
                {
                    // Loads the vouchers that reference this slip through Clinic_PhieuID and takes
                    // the first one's user as the payer name.
                    Vouchers.DanhSachChungTu ds = new Vouchers.DanhSachChungTu();
                    ds.LoadOneFromDBBRefData("Clinic_PhieuID", phieuChiDinhID);
                    try
                    {
                        // With no voucher ds[0] throws, and an unknown user makes _user null;
                        // either way the empty catch leaves NguoiThuTien unset and printing
                        // continues.
                        CustomSecurity.User _user = CustomSecurity.UserList.Instance.GetByID(ds[0].UserID);
                        _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["NguoiThuTien"] = _user.FullName;
                    }
                    catch (Exception)
                    {
                    }
                }

                _connection.Close();

                // Compute sums ThanhTien over all merged items. With no rows, or only nulls, it
                // returns DBNull; Convert.ToInt64 then throws and vTongTien stays 0.
                object tongTien = _dataSet.Tables["ChiTietPhieuChiDinh"].Compute("Sum(ThanhTien)", "");
                long vTongTien = 0;
                try
                {
                    // Convert.ToInt64 rounds a fractional sum to the nearest whole number, with
                    // halves going to the even value. Example: 100.5 gives 100 and 101.5 gives
                    // 102.
                    vTongTien = System.Convert.ToInt64(tongTien);
                }
                catch (Exception)
                {
                }
                // DocTien is called with the whole-number total and the unit "VNĐ"; its result is
                // stored in the DocTien column even when the total is 0.
                _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["DocTien"] = GeneralLibs.CommonLib.DocTien(vTongTien, "VNĐ");
                try
                {
                    // If ThanhTienBanLe is missing from the items, or sums to nothing, the whole
                    // block is skipped. TongTienChietKhau then keeps the value read from
                    // Clinic_Phieu.
                    object tongTienKM = _dataSet.Tables["ChiTietPhieuChiDinh"].Compute("Sum(ThanhTienBanLe)", "");
                    long vTongTienKM = 0;
                    vTongTienKM = System.Convert.ToInt64(tongTienKM);
                    // Discount shown is retail total minus charged total. Example: 500000 retail
                    // and 450000 charged gives 50000.
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["TongTienChietKhau"] = System.Convert.ToDecimal(vTongTienKM - vTongTien);

                }
                catch (Exception)
                { }

                // A logo row is added only when a first logo entry exists and has an image, so the
                // Logo table can stay empty and the template then shows no logo.
                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                DateTime ngay = GeneralLibs.CommonLib.ConvertToDateTime(_dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Ngay"]);
                // The order matters: the treatment-type check below runs after this choice and
                // overrides both the combined-payment title and the plain title.
                if (kiemPhieuThu == true)
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH KIÊM THU TIỀN";
                }
                else
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH";
                }
                // SuDungLoaiPhieu 2 marks treatment-type slips. Besides the title, it controls the
                // note field here and the outsourced filtering in the A5 branch.
                if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2) //nếu là phiếu điều trị
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH ĐIỀU TRỊ";
                }
                else
                {
                    // The note is printed only on treatment-type slips.
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["GhiChu"] = "";
                }

                // A configured QR string replaces the slip number on every printed slip; only an
                // empty setting falls back to SoPhieuCD.
                string strQRCode = "";
                if (GeneralLibs.Config.StringQRCode == "")
                    strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["SoPhieuCD"]);
                else strQRCode = GeneralLibs.Config.StringQRCode;
                // The patient code used as the second barcode by the listed stores; other stores
                // use the QR text in barcode 1.
                string benhNhanBarCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["MaBenhNhan"]);

                DevExpress.XtraReports.UI.XtraReport xtraReport = null;
                // Every A5 setting other than portrait A5 selects XtraReportPhieuChiDinh. type
                // only affects the A5 branch below.
                if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                {
                    // The template is held as the base XtraReport, so each access to its barcode
                    // controls casts it back to the concrete class.
                    xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh();
                    try
                    {
                        // For these stores the patient code is printed as barcode 2 and barcode 1
                        // is hidden.
                        if (GeneralLibs.LocalSettings.TenStoreUpper.Contains("NORRIVO") || GeneralLibs.LocalSettings.TenStoreUpper.Contains("DRALEREX")
                            || GeneralLibs.LocalSettings.TenStoreUpper.Contains("SYDENEX"))
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode1.Text = "";
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode2.Text = benhNhanBarCode;
                        }
                        else
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode1.Text = strQRCode;
                        }
                    }
                    catch (Exception)
                    { }
                    
                    // Exactly one barcode is shown: barcode 1 when it has text, otherwise barcode
                    // 2. For stores outside the list, barcode 2 is shown only when the QR text was
                    // empty.
                    if ((xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode1.Text.Trim() != "")
                    {
                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode1.Visible = true;
                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode2.Visible = false;
                    }
                    else
                    {
                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode1.Visible = false;
                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh).xrBarCode2.Visible = true;
                    }
                }
                else
                {
                    // type 2 on the A5 branch prints the outsourced-lab A5 layout. Its fixed title
                    // replaces whichever title was set above.
                    if (type == 2)
                    {
                        _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH CẬN LÂM SÀNG";

                        //nếu là phiếu điều trị => chỉ lấy dịch vụ gửi xét nghiệm bên ngoài
                        if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                        {
                            DataTable chiTiet = _dataSet.Tables["ChiTietPhieuChiDinh"];
                            // Rows are removed from the end so earlier indexes stay valid.
                            for (int i = chiTiet.Rows.Count - 1; i >= 0; i--)
                            {
                                // Keeps only rows flagged as outsourced (GuiXNNgoai = 1); null or
                                // 0 rows are removed.
                                if (!(chiTiet.Rows[i]["GuiXNNgoai"] != DBNull.Value && Convert.ToInt32(chiTiet.Rows[i]["GuiXNNgoai"]) == 1))
                                {
                                    chiTiet.Rows.RemoveAt(i);
                                }
                            }
                            // RemoveAt already takes the rows out. AcceptChanges then marks the
                            // remaining merged rows as unchanged before the report binds them.
                            chiTiet.AcceptChanges();
                        }
                        
                        // This template gets no barcode or note setup here; it shows whatever its
                        // own design defines.
                        xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_GuiLamBenNgoai_A5();
                    }
                    else
                    {
                        // For treatment-type slips, every other type gets the opposite filter:
                        // outsourced rows are removed and the rest are kept.
                        if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                        {
                            DataTable chiTiet = _dataSet.Tables["ChiTietPhieuChiDinh"];
                            for (int i = chiTiet.Rows.Count - 1; i >= 0; i--)
                            {
                                // Rows whose GuiXNNgoai value converts to true are removed. This
                                // branch uses ConvertToBool, while the type 2 branch above
                                // compares the value to 1.
                                if (GeneralLibs.CommonLib.ConvertToBool(chiTiet.Rows[i]["GuiXNNgoai"]))
                                {
                                    chiTiet.Rows.RemoveAt(i);
                                }
                            }
                            chiTiet.AcceptChanges();
                        }

                        // The A5 template has its own barcode, note and paper settings, set below
                        // on this instance.
                        xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5();
                        try
                        {
                            if (GeneralLibs.LocalSettings.TenStoreUpper.Contains("NORRIVO") || GeneralLibs.LocalSettings.TenStoreUpper.Contains("DRALEREX")
                                || GeneralLibs.LocalSettings.TenStoreUpper.Contains("SYDENEX"))
                            {
                                (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode1.Text = "";
                                (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode2.Text = benhNhanBarCode;
                            }
                            else
                            {
                                (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode1.Text = strQRCode;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The note label, value and line are shown only on treatment-type slips.
                        // This matches GhiChu being blanked earlier for every other slip type.
                        if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2)
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrlblGhiChu.Visible
                                = (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrLabelGhiChu.Visible
                                = (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrLineGhiChu.Visible = true;
                        }
                        else
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrlblGhiChu.Visible
                                = (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrLabelGhiChu.Visible
                                = (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrLineGhiChu.Visible = false;
                        }

                        // Same rule as the A4 branch: barcode 1 is shown when it has text,
                        // otherwise barcode 2.
                        if ((xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode1.Text.Trim() != "")
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode1.Visible = true;
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode2.Visible = false;
                        }
                        else
                        {
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode1.Visible = false;
                            (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).xrBarCode2.Visible = true;
                        }

                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).Landscape = true;
                        (xtraReport as ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_A5).PaperKind = System.Drawing.Printing.PaperKind.A5Rotated;
                    }
                }
                
                // The item count is read after all filtering, so a slip whose rows were all
                // removed counts as empty.
                int rows = GeneralLibs.CommonLib.convertInt(_dataSet.Tables["ChiTietPhieuChiDinh"].Rows.Count);
                // An empty slip is neither printed nor previewed, yet the method still returns
                // true.
                if (rows > 0)
                {
                    // Binding the whole dataset lets the template reach the header, items, company
                    // info and logo tables by name.
                    xtraReport.DataSource = _dataSet;
                    // Print sends the report to the default printer; ShowPreview opens the preview
                    // window, from which the user can print.
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (quaShowPreview == false)
                    {
                        _reportPrintToll.Print();
                    }
                    else
                    {
                        _reportPrintToll.ShowPreview();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Runs on every exit from the try, including the return statements, so the
                // progress bar started at the top is always closed.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Phục vụ cho yêu cầu tách xét nghiệm LAB ra phiếu riêng để in trên máy xét nghiệm
        /// </summary>
        /// <param name="phieuChiDinhID"></param>
        /// <param name="kiemPhieuThu"></param>
        /// <param name="quaShowPreview"></param>
        /// <returns></returns>
        public bool PrintPhieuChiDinhTachXetNghiemLAB(Guid phieuChiDinhID, bool kiemPhieuThu, bool quaShowPreview)
        {
            // Prints up to two slips: first the rows whose room name ends in the LAB text, then
            // all remaining rows. The second call runs even when every row was LAB. It then
            // receives an empty table, and the per-table overload prints nothing for it.
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DataSet();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_ChiTietKhoanMucPhieuChiDinh2021";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@PhieuChiDinhID", phieuChiDinhID);
                // The items go into an untyped DataSet; only the room-name filters below are
                // applied before the per-table overload takes over.
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuChiDinh");

                // Matches room names ending in this text; the LAB slip prints first, then
                // everything else.
                DataRow[] rows = _dataSet.Tables["ChiTietPhieuChiDinh"].Select(string.Format("TenPhongBan LIKE '%{0}'", "XÉT NGHIỆM LAB"));
                // Select is used only to test whether any LAB row exists; the rows to print are
                // copied from DefaultView below.
                if (rows != null && rows.Length > 0)
                {
                    DataView dv = _dataSet.Tables["ChiTietPhieuChiDinh"].DefaultView;
                    dv.RowFilter = string.Format("TenPhongBan LIKE '%{0}'", "XÉT NGHIỆM LAB");
                    // Both parts are printed as type 1, so in the A5 branch they use the general
                    // A5 template.
                    PrintPhieuChiDinhTheoPhongBan(phieuChiDinhID, dv.ToTable(), kiemPhieuThu, 1, quaShowPreview);
                }

                // dv1 is the same DefaultView object as dv, so this filter replaces the LAB
                // filter. The LAB rows were already copied out by ToTable and printed.
                DataView dv1 = _dataSet.Tables["ChiTietPhieuChiDinh"].DefaultView;
                dv1.RowFilter = string.Format("TenPhongBan NOT LIKE '%{0}'", "XÉT NGHIỆM LAB");
                // The non-LAB part is printed after the LAB part, so the printer receives the LAB
                // slip first.
                PrintPhieuChiDinhTheoPhongBan(phieuChiDinhID, dv1.ToTable(), kiemPhieuThu, 1, quaShowPreview);

                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Splits the slip by service group code. Every group except XNMD goes on one slip and XNMD
        /// on a second; a part with no rows is skipped. Each part goes to the group overload, which
        /// always uses the same template and ignores the A5 and treatment settings.
        /// </summary>
        public bool PrintPhieuChiDinhTheoNhomDichVu(Guid phieuChiDinhID, bool kiemPhieuThu, bool quaShowPreview)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DataSet();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_ChiTietKhoanMucPhieuChiDinh2021";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@PhieuChiDinhID", phieuChiDinhID);
                // The items are filled into an untyped DataSet so that the MaNhomDV filters below
                // can be applied before merging.
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuChiDinh");
                List<string> lst = new List<string>();
                foreach (DataRow dr in _dataSet.Tables["ChiTietPhieuChiDinh"].Rows)
                {
                    if (!lst.Contains(dr["MaNhomDV"].ToString()))
                        lst.Add(dr["MaNhomDV"].ToString());
                }
                DataView dv = _dataSet.Tables["ChiTietPhieuChiDinh"].DefaultView;
                // Group XNMD always gets its own slip after the other groups.
                dv.RowFilter = string.Format("MaNhomDV <> 'XNMD'");
                // The view's Count reflects the filter, so a slip that has only XNMD items prints
                // only the second part.
                if (dv.Count > 0)
                    PrintPhieuChiDinhTheoNhomDichVu(phieuChiDinhID, dv.ToTable(), kiemPhieuThu, quaShowPreview);

                // This is again the same DefaultView object; the new filter replaces the previous
                // one after its rows were copied and printed.
                DataView dv1 = _dataSet.Tables["ChiTietPhieuChiDinh"].DefaultView;
                dv1.RowFilter = string.Format("MaNhomDV = 'XNMD'");
                if (dv1.Count > 0)
                    PrintPhieuChiDinhTheoNhomDichVu(phieuChiDinhID, dv1.ToTable(), kiemPhieuThu, quaShowPreview);

                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints one order slip from the given rows, without the visit-order line, doctor hiding,
        /// A5 choice or outsourced filtering used by the per-room overload. It always uses
        /// XtraReportPhieuChiDinh with barcode 1 only. The discount is computed from GiaBan instead
        /// of ThanhTienBanLe. Returns false when a step throws outside its own inner try.
        /// </summary>
        public bool PrintPhieuChiDinhTheoNhomDichVu(Guid phieuChiDinhID, DataTable ChiTietPhieuChiDinhTheoPhongBan, bool kiemPhieuThu,
            bool quaShowPreview)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            // The same typed dataset as the per-room overload, so the same template tables are
            // filled.
            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet.Tables["ThongTinDoanhNghiep"]);

                // The caller's rows are merged into the typed item table that the template binds
                // to.
                _dataSet.Tables["ChiTietPhieuChiDinh"].Merge(ChiTietPhieuChiDinhTheoPhongBan);

                // Unlike the per-room overload, Tuoi here is always the birth year, and TitleBacSi
                // and ThuTuCacPhong are not selected.
                _Sqlcommand.CommandText = string.Format(@"SELECT C.Ma SoPhieuCD, C.Ngay, C.TienGiaLe TongTienGiaLe, C.PhanTramChietKhau, C.TienChietKhau TongTienChietKhau, C.TienThanhToan TongTienThanhToan, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY ,BN.NgaySinh) Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  BN.DienThoai SDTBenhNhan, 
		F.FullName BacSi, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu 
FROM   Clinic_Phieu C LEFT JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON C.BacSiID = F.ID 
		LEFT JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE C.ID = '{0}' 
", phieuChiDinhID);
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_PhieuChiDinh"]);

                //Lấy thông tin người thu tiền
                if (phieuChiDinhID != Guid.Empty)
                {
                    Vouchers.DanhSachChungTu ds = new Vouchers.DanhSachChungTu();
                    ds.LoadOneFromDBBRefData("Clinic_PhieuID", phieuChiDinhID);
                    try
                    {
                        CustomSecurity.User _user = CustomSecurity.UserList.Instance.GetByID(ds[0].UserID);
                        _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["NguoiThuTien"] = _user.FullName;
                    }
                    catch (Exception)
                    {
                    }
                }

                _connection.Close();

                // Same total rule as the per-room overload: no rows, or only nulls, leave the
                // total at 0.
                object tongTien = _dataSet.Tables["ChiTietPhieuChiDinh"].Compute("Sum(ThanhTien)", "");
                long vTongTien = 0;
                try
                {
                    vTongTien = System.Convert.ToInt64(tongTien);
                }
                catch (Exception)
                {
                }
                _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["DocTien"]
                    = GeneralLibs.CommonLib.DocTien(vTongTien, "VNĐ");
                try
                {
                    // Example: a GiaBan sum of 300000 and a ThanhTien sum of 270000 set
                    // TongTienChietKhau to 30000. A missing GiaBan column skips the block and
                    // keeps the database value.
                    object tongTienKM = _dataSet.Tables["ChiTietPhieuChiDinh"].Compute("Sum(GiaBan)", "");
                    long vTongTienKM = 0;
                    vTongTienKM = System.Convert.ToInt64(tongTienKM);
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["TongTienChietKhau"]
                        = System.Convert.ToDecimal(vTongTienKM - vTongTien);

                }
                catch (Exception)
                { }

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // This overload binds XtraReportPhieuChiDinh directly, so no casts are needed for
                // its barcode control.
                ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh xtraReport
                 = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh();
                try
                {
                    string strQRCode = "";
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["SoPhieuCD"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                // The barcode is hidden when neither the QR setting nor the slip number gives any
                // non-blank text.
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                // As in the per-room overload, the treatment-type title set next takes precedence
                // over the payment title.
                if (kiemPhieuThu == true)
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH KIÊM THU TIỀN";
                }
                else
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH";
                }
                if (GeneralLibs.LocalSettings.SuDungLoaiPhieu == 2) //nếu là phiếu điều trị
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH ĐIỀU TRỊ";
                }

                // Unlike the per-room overload, this one binds and prints even when the item table
                // is empty.
                xtraReport.DataSource = _dataSet;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                if (quaShowPreview == false)
                {
                    _reportPrintToll.Print();
                }
                else
                {
                    _reportPrintToll.ShowPreview();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Filters an order slip's item table in place by its GuiXNNgoai flag and commits the
        /// result. The all-in-one and outsourced print paths call it. The catch only rethrows, so
        /// every error, including the missing-column exception, reaches the caller unchanged.
        /// Example with chiGuiNgoai true: flags true, false, true leave the first and third rows.
        /// </summary>
        public static void LocDichVuGuiXNNgoai(DataTable chiTiet, bool chiGuiNgoai)
        {
            try
            {
                // Fails fast when the column is missing, because a missing column would otherwise
                // read as not outsourced for every row.
                if (!chiTiet.Columns.Contains("GuiXNNgoai"))
                    throw new GeneralLibs.CustomException("Dữ liệu in phiếu chỉ định thiếu cột GuiXNNgoai");

                // The loop runs from the last index down, so RemoveAt never shifts rows that are
                // still to be checked.
                for (int i = chiTiet.Rows.Count - 1; i >= 0; i--)
                {
                    // Keeps rows whose outsourced flag equals chiGuiNgoai; true keeps only
                    // outsourced tests, false removes them.
                    if (GeneralLibs.CommonLib.ConvertToBool(chiTiet.Rows[i]["GuiXNNgoai"]) != chiGuiNgoai)
                        chiTiet.Rows.RemoveAt(i);
                }
                // Commits the table's row states after the removals, so later code sees only the
                // kept rows as current.
                chiTiet.AcceptChanges();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Prints the slip for outsourced tests only. The header is filled before the items, and
        /// the items are filled straight into the typed dataset and then reduced to outsourced
        /// rows. If none are left, a message is shown and false is returned. The A5 setting picks
        /// the A5 or A4 outsourced template; no barcode, total or discount is set.
        /// </summary>
        public bool PrintPhieuChiDinhGuiBenNgoai(Guid phieuChiDinhID, bool quaShowPreview)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                // Company info is loaded first on the shared command, before the header query
                // reuses it.
                _sqlDataAdapter.Fill(_dataSet.Tables["ThongTinDoanhNghiep"]);

                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // Same header query as the per-room overload without the note column; {0} is the
                // slip ID and {1} the Tuoi expression.
                _Sqlcommand.CommandText = string.Format(@"SELECT C.Ma SoPhieuCD, C.Ngay, C.TienGiaLe TongTienGiaLe, C.PhanTramChietKhau, C.TienChietKhau TongTienChietKhau, C.TienThanhToan TongTienThanhToan, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  BN.DienThoai SDTBenhNhan, 
		F.FullName BacSi, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, N'Bác sĩ chỉ định' TitleBacSi, N'' ThuTuCacPhong
FROM   Clinic_Phieu C LEFT JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON C.BacSiID = F.ID 
		LEFT JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE C.ID = '{0}' 
", phieuChiDinhID, sqlNamSinh);
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                // The header is read before the items here, so a slip with no outsourced tests
                // still costs this query before the early return below.
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_PhieuChiDinh"]);

                // The command is switched back to a stored procedure for the items, and its
                // parameters are reset so only @PhieuChiDinhID is passed.
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_ChiTietKhoanMucPhieuChiDinh2021";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@PhieuChiDinhID", phieuChiDinhID);
                // Fill by name adds into the ChiTietPhieuChiDinh table that DsClinicChung already
                // defines, rather than creating a new table.
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuChiDinh");

                // true keeps only outsourced rows; a missing GuiXNNgoai column throws and the
                // outer catch returns false.
                LocDichVuGuiXNNgoai(_dataSet.Tables["ChiTietPhieuChiDinh"], true);
                if (_dataSet.Tables["ChiTietPhieuChiDinh"].Rows.Count == 0)
                {
                    // The progress bar is closed before the message box so the dialog is not
                    // hidden behind it.
                    FrmProgressBar.FinishShowProgress();
                    MessageBox.Show("Phiếu không có dịch vụ nào tích Gửi XN bên ngoài.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Same doctor-visibility rule as the other order slips: unless allowed, both the
                // name and its caption are cleared.
                if (GeneralLibs.Config.DuocPhepHienBacSy != GeneralLibs.DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.CoBacSy)
                {
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["BacSi"] = "";
                    _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["TitleBacSi"] = "";
                }

                //Lấy thông tin người thu tiền
                if (phieuChiDinhID != Guid.Empty)
                {
                    // The payer is taken from the first voucher linked to the slip, as in the
                    // order-slip overloads; if none is found, the field stays unset.
                    Vouchers.DanhSachChungTu ds = new Vouchers.DanhSachChungTu();
                    ds.LoadOneFromDBBRefData("Clinic_PhieuID", phieuChiDinhID);
                    try
                    {
                        CustomSecurity.User _user = CustomSecurity.UserList.Instance.GetByID(ds[0].UserID);
                        _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["NguoiThuTien"] = _user.FullName;
                    }
                    catch (Exception)
                    {
                    }
                }

                // The title is fixed here, whatever the payment or treatment settings are.
                _dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Title"] = "PHIẾU CHỈ ĐỊNH CẬN LÂM SÀNG";

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                DevExpress.XtraReports.UI.XtraReport xtraReport = null;
                // Portrait A5 picks the A5 outsourced template; every other setting gets the A4
                // one.
                if (GeneralLibs.Config.DuocPhepInA5Doc == GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                    xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_GuiLamBenNgoai_A5();
                else xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportPhieuChiDinh_GuiLamBenNgoai_A4();

                DateTime ngay = GeneralLibs.CommonLib.ConvertToDateTime(_dataSet.Tables["Master_PhieuChiDinh"].Rows[0]["Ngay"]);

                // The outsourced slip binds and prints without a row-count check; the empty case
                // already returned above.
                xtraReport.DataSource = _dataSet;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                if (quaShowPreview == false)
                {
                    _reportPrintToll.Print();
                }
                else
                {
                    _reportPrintToll.ShowPreview();
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints or previews a treatment card for one examination record. The record header goes
        /// into Master_DonThuoc and the session rows into KhoanMuc_TheLieuTrinh; the A5 setting
        /// then picks the A4 or A5 card template. Returns false when any step throws.
        /// </summary>
        public bool PrintTheLieuTrinh(Guid hoSoKhamBenhID, bool quaShowPreview)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            // The connection is created before the try so that finally can close it on both the
            // success and failure paths.
            SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                // Company info fills the typed table directly, as in the order-slip methods.
                _sqlDataAdapter.Fill(_dataSet.Tables["ThongTinDoanhNghiep"]);

                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // INNER JOINs to the registration slip, patient and room mean a record missing any
                // of these returns no header row; the Rows[0] read below then throws and the
                // method returns false.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, YEAR(BN.NgaySinh) NamSinh, BN.SoCMND, C.SoTheBHYT, BN.DiaChi, BN.DienThoai SDTBenhNhan, 
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID, sqlNamSinh);
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                // Master_DonThuoc is the header table the card templates read, although the
                // document is a treatment card.
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // ROW_NUMBER over a constant numbers the sessions 1, 2, 3 in whatever order the
                // server returns them, since the query has no ORDER BY.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, A.ViTri, A.SoPhut, A.MucBaoHo1, A.MucBaoHo2, A.CSCH, A.CSCT, A.Ngay, A.KTV, A.GhiChu  
FROM Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh A 
WHERE A.HoSoKhamBenhID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                // The session rows fill the typed KhoanMuc_TheLieuTrinh table that both card
                // templates bind to.
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_TheLieuTrinh"]);

                // Same logo rule as everywhere here: a row is added only when the first logo entry
                // has an image.
                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The two branches differ only in the template class; both bind the same dataset
                // and honour the preview flag the same way.
                if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                {
                    ReportTemplates.Clinic.PhieuChiDinh.XtraReportTheLieuTrinh_Type1
                    xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportTheLieuTrinh_Type1();

                    DateTime ngay = GeneralLibs.CommonLib.ConvertToDateTime(_dataSet.Tables["Master_DonThuoc"].Rows[0]["Ngay"]);

                    xtraReport.DataSource = _dataSet;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (quaShowPreview == false)
                    {
                        _reportPrintToll.Print();
                    }
                    else
                    {
                        _reportPrintToll.ShowPreview();
                    }
                }
                else
                {
                    // The A5 card is used only when portrait A5 is enabled.
                    ReportTemplates.Clinic.PhieuChiDinh.XtraReportTheLieuTrinh_Type1_A5
                   xtraReport = new ReportTemplates.Clinic.PhieuChiDinh.XtraReportTheLieuTrinh_Type1_A5();

                    DateTime ngay = GeneralLibs.CommonLib.ConvertToDateTime(_dataSet.Tables["Master_DonThuoc"].Rows[0]["Ngay"]);

                    xtraReport.DataSource = _dataSet;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (quaShowPreview == false)
                    {
                        _reportPrintToll.Print();
                    }
                    else
                    {
                        _reportPrintToll.ShowPreview();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // Closing here also covers failures after Fill; Fill already leaves the connection
                // closed when it finishes.
                _connection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews a bill-style prescription. Two stored procedures fill the items and the header
        /// by record ID. It always opens a preview and never prints directly, and it sets no
        /// barcode.
        /// </summary>
        public bool PrintDonThuocDangBill(Guid hoSoKhamBenhID)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            // The typed dataset supplies the table names the bill template expects.
            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                // Fill by name places company info into the typed ThongTinDoanhNghiep table.
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                // The same command object runs each procedure in turn; its parameters are cleared
                // before each, so only one @HoSoKhamBenhID is sent per call.
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _Sqlcommand.CommandText = "Select_KhoanMucDonThuoc";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@HoSoKhamBenhID", hoSoKhamBenhID);
                _sqlDataAdapter.Fill(_dataSet, "KhoanMuc_DonThuoc");

                // The header is read after the items on the same connection; each Fill opens and
                // closes the connection itself.
                _Sqlcommand.CommandText = "Select_Master_DonThuoc";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@HoSoKhamBenhID", hoSoKhamBenhID);
                _sqlDataAdapter.Fill(_dataSet, "Master_DonThuoc");

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangBill
                xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangBill();

                xtraReport.DataSource = _dataSet;
                // Turning off ShowMarginsWarning stops DevExpress from prompting about content
                // outside the printable margins.
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // Only a preview is offered, so printing is left to the user from the preview
                // window.
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints a prescription for one record. tieuDe both chooses the item table and becomes the
        /// printed title. type 2 selects the priced layout; otherwise the A5 setting picks A4 or
        /// A5. With an external pharmacy connection, item names, units and insurance labels are
        /// refreshed from that catalogue, and the advice text is assembled from the record's diet,
        /// lifestyle and follow-up fields.
        /// </summary>
        public bool PrintDonThuocDangA4(Guid hoSoKhamBenhID, int type, string tieuDe, bool viewReport)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // The default item table; only the two exact titles tested below switch it.
                string sqlNameTable = "Clinic_KhoanMucHoSoKhamBenh";
                // The title selects which item table is read; any other title reads the standard
                // prescription table.
                if (tieuDe.Trim() == "ĐƠN THUỐC ĐÔNG Y")
                    sqlNameTable = "Clinic_KhoanMucHoSoKhamBenhDongY";
                else if (tieuDe.Trim() == "ĐƠN THUỐC THỦY CHÂM")
                    sqlNameTable = "Clinic_KhoanMucHoSoKhamBenhThuyCham";

                // {0} is the table chosen above and {1} the record ID. A typed per-item name wins
                // over the catalogue name. SoLuong becomes text of the whole quantity, a space and
                // the unit: quantity 10 with unit X gives "10 X", and no unit gives "10 ". Sorting
                // on the ThuocBaoHiem text puts insurance-supplied items first, then the stored
                // item order.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh,  B.SoLuong SL, B.GiaBan DonGia, B.ThanhTien,
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
FROM Clinic_HoSoKhamBenh A INNER JOIN {0} B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{1}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", sqlNameTable, hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                // The items fill the typed KhoanMuc_DonThuoc table, so the extra columns SL,
                // DonGia and ThanhTien must exist in it for the priced layout.
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                // With an external pharmacy connection, names, units and insurance flags come from
                // that catalogue and override local values.
                if (GeneralLibs.Config.ConnectionStringPMThuoc.Trim() != "")
                {
                    // The catalogue is reloaded from the external connection on every call, before
                    // any lookups.
                    Lists.DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(GeneralLibs.Config.ConnectionStringPMThuoc);
                    foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                    {
                        // Rows without a catalogue ID keep the values from the local query.
                        Guid itemId = GeneralLibs.CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                        if (itemId != Guid.Empty)
                        {
                            string filterTxt = string.Format("ID = '{0}'", itemId);
                            DataRow vatTuItem = null;
                            try
                            {
                                // Select returns an empty array when no catalogue item matches, so
                                // [0] throws and vatTuItem stays null; that row is left as it was.
                                vatTuItem = Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.Select(filterTxt)[0];
                            }
                            catch (Exception)
                            {
                            }
                            // A matched catalogue item overwrites the name, unit and insurance
                            // label, even when the prescription row had its own typed name.
                            if (vatTuItem != null)
                            {
                                dr["TenThuoc"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["Ten"]);
                                dr["DonViTinh"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["DonViTinh"]);
                                if (GeneralLibs.CommonLib.ConvertToBool(vatTuItem["ThuocBaoHiem"]))
                                    dr["ThuocBaoHiem"] = "Thuốc BHYT cấp";
                                else dr["ThuocBaoHiem"] = "";
                            }
                        }
                    }
                }

                // Same birth field rule: the year by default, or the full dd/MM/yyyy date for one
                // named store.
                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // The INNER JOIN to Clinic_HoSoKhamBenh2 means a record without that second row
                // returns no header. The Rows.Count check below then skips the advice and title,
                // and the Rows[0] read for the barcode throws into the outer catch.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, C.Ma SoPhieuDK, B.Ngay, B2.TieuDeDonThuoc TieuDe, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi, BN.DienThoai SDTBenhNhan, 
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan, B2.LoiDan 
		, B2.DD_ThucPhamNenDung , B2.DD_ThucPhamKieng, B2.SH_LuyenTapTheChat, B2.SH_GiacNguNghiNgoi, B2.SH_QuanLyCangThang, B2.SH_KiengKyDacBiet, B2.SH_LuuYKhac 
		, B.NgayHenKhamLai, B2.TK_GioHenBacSyPhuTrach, B2.TK_LuuYTruocKhiTaiKham, B2.TK_TieuChiTheoDoiTaiNha, B2.TK_SoDienThoaiKhanCap 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_HoSoKhamBenh2 B2 ON B.ID = B2.ID
       INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID, sqlNamSinh);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // The advice and title are written only when the header row exists.
                if (_dataSet.Tables["Master_DonThuoc"].Rows.Count > 0)
                {
                    // Each AppendIfHas call receives the text so far, a label and one field value;
                    // the calls run in a fixed order, so the printed advice lists diet, then
                    // lifestyle, then follow-up items.
                    DataRow dr = _dataSet.Tables["Master_DonThuoc"].Rows[0];
                    string loiDan = "";
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Thực phẩm đồ uống nên dùng/khuyến khích: ", GeneralLibs.CommonLib.ConvertToString(dr["DD_ThucPhamNenDung"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Thực phẩm đồ uống kiêng/hạn chế hoàn toàn: ", GeneralLibs.CommonLib.ConvertToString(dr["DD_ThucPhamKieng"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Luyện tập thể chất: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_LuyenTapTheChat"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Giấc ngủ nghỉ ngơi: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_GiacNguNghiNgoi"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Quản lý căng thẳng: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_QuanLyCangThang"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Kiêng kỵ đặc biệt: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_KiengKyDacBiet"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Lưu ý khác: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_LuuYKhac"]));
                    // MinValue stands for no follow-up date, so the line is left out.
                    if (GeneralLibs.CommonLib.ConvertToDateTime(dr["NgayHenKhamLai"]) != DateTime.MinValue)
                    {
                        // The follow-up line is added directly, not through AppendIfHas. It shows
                        // the date as dd/MM/yyyy, a space, the appointment time text, and ends
                        // with a newline.
                        loiDan += "+Hẹn tái khám: " + GeneralLibs.CommonLib.ConvertToDateTime(dr["NgayHenKhamLai"]).ToString("dd/MM/yyyy")
                            + " " + GeneralLibs.CommonLib.ConvertToString(dr["TK_GioHenBacSyPhuTrach"]) + Environment.NewLine;
                    }
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Lưu ý trước khi tái khám: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_LuuYTruocKhiTaiKham"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Tiêu chí theo dõi tại nhà: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_TieuChiTheoDoiTaiNha"]));
                    loiDan = GeneralLibs.CommonLib.AppendIfHas(loiDan, "+Số điện thoại liên hệ khẩn cấp: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_SoDienThoaiKhanCap"]));
                    // The assembled text replaces the LoiDan value read from SQL, so that stored
                    // value never prints here.
                    _dataSet.Tables["Master_DonThuoc"].Rows[0]["LoiDan"] = loiDan;

                    // The caller's title overrides TieuDeDonThuoc from the database.
                    _dataSet.Tables["Master_DonThuoc"].Rows[0]["TieuDe"] = tieuDe;
                }

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The barcode text is the configured QR string, or else the record number SoHoSo.
                string strQRCode = "";
                if (GeneralLibs.Config.StringQRCode == "")
                    strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                else strQRCode = GeneralLibs.Config.StringQRCode;
                DevExpress.XtraReports.UI.XtraReport xtraReport = null;
                // type 2 ignores the A5 setting and always uses the priced layout.
                if (type == 2)
                {
                    xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_CoDonGia();
                    try
                    {
                        (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_CoDonGia).xrBarCode1.Text = strQRCode;
                    }
                    catch (Exception)
                    { }
                    if ((xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_CoDonGia).xrBarCode1.Text.Trim() != "")
                        (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_CoDonGia).xrBarCode1.Visible = true;
                    else
                        (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_CoDonGia).xrBarCode1.Visible = false;
                }
                else
                {
                    // For other types, any setting other than portrait A5 uses the A4 template
                    // with a barcode.
                    if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                    {
                        xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4();
                        try
                        {
                            (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4).xrBarCode1.Text = strQRCode;
                        }
                        catch (Exception)
                        { }
                        if ((xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4).xrBarCode1.Text.Trim() != "")
                            (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4).xrBarCode1.Visible = true;
                        else
                            (xtraReport as ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4).xrBarCode1.Visible = false;
                    }
                    else
                    {
                        // The A5 prescription gets no barcode setup here; it shows whatever its
                        // template defines.
                        xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuoc_A5Doc();
                    }
                }
                // Binding happens after the template is chosen, so all three layouts read the same
                // dataset.
                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // viewReport true opens the preview; false sends the report straight to the
                // printer.
                if (viewReport)
                    _reportPrintToll.ShowPreview();
                else _reportPrintToll.Print();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints or previews the herbal prescription from Clinic_KhoanMucHoSoKhamBenhDongY using
        /// the no-logo templates, A4 or A5 by setting. It applies no external catalogue and builds
        /// no advice text. The barcode falls back to the record number SoHoSo.
        /// </summary>
        public bool PrintDonThuocDangA4DongY(Guid hoSoKhamBenhID, bool viewReport)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // Same item projection as the standard prescription, with DonGia and ThanhTien
                // added, taken only from the herbal table.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh,  B.SoLuong SL, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
   , B.GiaBan DonGia, B.ThanhTien 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenhDongY B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // The header has no title column, so the template's own title applies.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi, BN.DienThoai SDTBenhNhan,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID, sqlNamSinh);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // The connection is closed before template setup; everything after this works on
                // the filled dataset only.
                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }
                // Both branches set the barcode the same way and differ only in the template
                // class.
                if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                {
                    ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_KhongLogo
                   xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_KhongLogo();

                    string strQRCode = "";
                    try
                    {
                        if (GeneralLibs.Config.StringQRCode == "")
                            strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                        else strQRCode = GeneralLibs.Config.StringQRCode;
                        xtraReport.xrBarCode1.Text = strQRCode;
                    }
                    catch (Exception)
                    { }
                    if (xtraReport.xrBarCode1.Text.Trim() != "")
                        xtraReport.xrBarCode1.Visible = true;
                    else
                        xtraReport.xrBarCode1.Visible = false;

                    xtraReport.DataSource = _dataSet;
                    xtraReport.PrintingSystem.ShowMarginsWarning = false;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (viewReport)
                        _reportPrintToll.ShowPreview();
                    else _reportPrintToll.Print();
                }
                else
                {
                    // The A5 no-logo template is used only when portrait A5 is enabled.
                    ReportTemplates.Clinic.DonThuoc.XtraReportDonThuoc_KhongLogo_A5Doc
                      xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuoc_KhongLogo_A5Doc();

                    string strQRCode = "";
                    try
                    {
                        if (GeneralLibs.Config.StringQRCode == "")
                            strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                        else strQRCode = GeneralLibs.Config.StringQRCode;
                        xtraReport.xrBarCode1.Text = strQRCode;
                    }
                    catch (Exception)
                    { }
                    if (xtraReport.xrBarCode1.Text.Trim() != "")
                        xtraReport.xrBarCode1.Visible = true;
                    else
                        xtraReport.xrBarCode1.Visible = false;

                    xtraReport.DataSource = _dataSet;
                    xtraReport.PrintingSystem.ShowMarginsWarning = false;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (viewReport)
                        _reportPrintToll.ShowPreview();
                    else _reportPrintToll.Print();
                }
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints items from a table whose name the caller gives, reading only the columns stored
        /// on that table, with no catalogue join. Two exact table names set the title; any other
        /// name leaves the blank title from SQL. A4 or A5 follows the setting, and the barcode
        /// falls back to SoHoSo.
        /// </summary>
        public bool PrintDonThuocKhac(Guid hoSoKhamBenhID, string tableName, bool viewReport)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // {0} is the record ID and {1} the bracketed table name; the query expects that
                // table to have HoSoKhamBenhID and ThuTuKhoanMucTrongChungTu columns.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
B.TenThuoc, B.DonViTinh, B.SoLuong, B.HuongDanSuDung 
FROM Clinic_HoSoKhamBenh A INNER JOIN [{1}] B ON A.ID = B.HoSoKhamBenhID 
WHERE A.ID = '{0}'  
ORDER BY B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID, tableName.Replace("]", "]]"));
                // The table name is bracketed with any ] doubled so it stays a single identifier.
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                string sqlNamSinh = "DATEPART(yyyy,BN.NgaySinh)";
                if (Lists.DanhMucStore.CheckStoreName("SYDENEX"))
                    sqlNamSinh = "FORMAT(BN.NgaySinh, 'dd/MM/yyyy')";

                // The header returns a long blank TieuDe literal, so the column exists for the
                // known table names below to overwrite.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, {1} Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi, BN.DienThoai SDTBenhNhan,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan, N'                                      ' TieuDe 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID, sqlNamSinh);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);
                // The comparison is exact and case-sensitive; any other table name keeps the blank
                // title. A missing header row makes Rows[0] throw here.
                if (tableName == "Clinic_KhoanMucHoSoKhamBenhThuocNgoai")
                    _dataSet.Tables["Master_DonThuoc"].Rows[0]["TieuDe"] = "ĐƠN THUỐC";
                else if (tableName == "Clinic_KhoanMucHoSoKhamBenhTuVan")
                    _dataSet.Tables["Master_DonThuoc"].Rows[0]["TieuDe"] = "PHIẾU TƯ VẤN";

                // The connection is closed once both tables are filled.
                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // Same A4 or A5 choice and barcode rule as the herbal prescription.
                if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                {
                    ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_KhongLogo
                   xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4_KhongLogo();

                    string strQRCode = "";
                    try
                    {
                        if (GeneralLibs.Config.StringQRCode == "")
                            strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                        else strQRCode = GeneralLibs.Config.StringQRCode;
                        xtraReport.xrBarCode1.Text = strQRCode;
                    }
                    catch (Exception)
                    { }
                    if (xtraReport.xrBarCode1.Text.Trim() != "")
                        xtraReport.xrBarCode1.Visible = true;
                    else
                        xtraReport.xrBarCode1.Visible = false;

                    xtraReport.DataSource = _dataSet;
                    xtraReport.PrintingSystem.ShowMarginsWarning = false;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (viewReport)
                        _reportPrintToll.ShowPreview();
                    else _reportPrintToll.Print();
                }
                else
                {
                    ReportTemplates.Clinic.DonThuoc.XtraReportDonThuoc_KhongLogo_A5Doc
                      xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuoc_KhongLogo_A5Doc();

                    string strQRCode = "";
                    try
                    {
                        if (GeneralLibs.Config.StringQRCode == "")
                            strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                        else strQRCode = GeneralLibs.Config.StringQRCode;
                        xtraReport.xrBarCode1.Text = strQRCode;
                    }
                    catch (Exception)
                    { }
                    if (xtraReport.xrBarCode1.Text.Trim() != "")
                        xtraReport.xrBarCode1.Visible = true;
                    else
                        xtraReport.xrBarCode1.Visible = false;

                    xtraReport.DataSource = _dataSet;
                    xtraReport.PrintingSystem.ShowMarginsWarning = false;
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    if (viewReport)
                        _reportPrintToll.ShowPreview();
                    else _reportPrintToll.Print();
                }
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews prescription items attached to a result slip, matched by PhieuCanlamSangID,
        /// instead of items attached to an examination record. The header comes from that result
        /// slip with its performing doctor. It always uses the A4 prescription template, whatever
        /// the A5 setting is, and applies the external catalogue when configured.
        /// </summary>
        public bool PrintDonThuocDangA4_TuPhieuCanLamSang(Guid clsID)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // {0} is the result slip ID; items are joined through PhieuCanlamSangID on the
                // standard prescription item table.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_KhoanMucHoSoKhamBenh B ON A.ID = B.PhieuCanlamSangID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", clsID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                // The header reads the result slip as B, so SoHoSo is the result slip's number and
                // BacSi its performing doctor.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY ,BN.NgaySinh) Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan 
FROM    Clinic_PhieuCanLamSang B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiThucHienID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", clsID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // Same catalogue refresh as the standard prescription: matched items take the
                // catalogue's name, unit and insurance label.
                if (GeneralLibs.Config.ConnectionStringPMThuoc.Trim() != "")
                {
                    Lists.DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(GeneralLibs.Config.ConnectionStringPMThuoc);
                    foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                    {
                        Guid itemId = GeneralLibs.CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                        if (itemId != Guid.Empty)
                        {
                            string filterTxt = string.Format("ID = '{0}'", itemId);
                            DataRow vatTuItem = null;
                            try
                            {
                                vatTuItem = Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.Select(filterTxt)[0];
                            }
                            catch (Exception)
                            {
                            }
                            if (vatTuItem != null)
                            {
                                dr["TenThuoc"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["Ten"]);
                                dr["DonViTinh"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["DonViTinh"]);
                                if (GeneralLibs.CommonLib.ConvertToBool(vatTuItem["ThuocBaoHiem"]))
                                    dr["ThuocBaoHiem"] = "Thuốc BHYT cấp";
                                else dr["ThuocBaoHiem"] = "";
                            }
                        }
                    }
                }

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The A4 template is used regardless of the A5 setting.
                ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4
               xtraReport = new ReportTemplates.Clinic.DonThuoc.XtraReportDonThuocDangA4();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // Only a preview is shown; this method never prints directly.
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews the basic examination book with the record's prescription items and the
        /// caller's summary of completed tests, written into CacCLSDaLam. Items are renumbered, and
        /// the external catalogue is applied when configured.
        /// </summary>
        public bool PrintSoKhamBenh(Guid hoSoKhamBenhID, string cacCLSDaLam)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // Same item query as the standard prescription, on the standard item table only.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenh B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                // Numbering is rewritten in row order, overriding the ROW_NUMBER from SQL.
                int stt = 1;
                foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                {
                    dr["STT"] = stt++;
                }

                // The catalogue refresh runs after renumbering, so STT values are unaffected by
                // it.
                if (GeneralLibs.Config.ConnectionStringPMThuoc.Trim() != "")
                {
                    Lists.DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(GeneralLibs.Config.ConnectionStringPMThuoc);
                    foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                    {
                        Guid itemId = GeneralLibs.CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                        if (itemId != Guid.Empty)
                        {
                            string filterTxt = string.Format("ID = '{0}'", itemId);
                            DataRow vatTuItem = null;
                            try
                            {
                                vatTuItem = Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.Select(filterTxt)[0];
                            }
                            catch (Exception)
                            {
                            }
                            if (vatTuItem != null)
                            {
                                dr["TenThuoc"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["Ten"]);
                                dr["DonViTinh"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["DonViTinh"]);
                                if (GeneralLibs.CommonLib.ConvertToBool(vatTuItem["ThuocBaoHiem"]))
                                    dr["ThuocBaoHiem"] = "Thuốc BHYT cấp";
                                else dr["ThuocBaoHiem"] = "";
                            }
                        }
                    }
                }

                // Tuoi here is always the birth year, without the per-store date format.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY ,BN.NgaySinh) Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // The header row must exist; otherwise Rows[0] throws and nothing is shown.
                _dataSet.Tables["Master_DonThuoc"].Rows[0]["CacCLSDaLam"] = cacCLSDaLam;

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // XtraReportSoKhamBenh is the basic book; the exported versions with the lookup
                // link are built in the other PrintSoKhamBenh overload.
                ReportTemplates.Clinic.XtraReportSoKhamBenh
                xtraReport = new ReportTemplates.Clinic.XtraReportSoKhamBenh();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["SoHoSo"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // Only a preview is shown.
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews the treatment result sheet. The header uses LEFT JOINs throughout, so a record
        /// with missing linked rows still yields one row. The advice fields are grouped into three
        /// texts: Text1 diet, Text2 lifestyle, Text3 follow-up; Text4 and Text5 stay empty.
        /// </summary>
        public bool PrintPhieuKetQuaDieuTri(Guid hoSoKhamBenhID, DataTable dtCanLamSang)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // Text1 to Text5 come back as empty literals, so the typed table receives those
                // columns and the code below fills three of them.
                _Sqlcommand.CommandText = string.Format(@"SELECT  B.Ma SoHoSo, B.Ngay, C.TinhTrangBenh LyDoKham,  
		BN.Ma MaBN, BN.Ten TenBN, BN.GioiTinh, DATEPART(yyyy,BN.NgaySinh) Tuoi, YEAR(BN.NgaySinh) NamSinh, BN.SoCMND, C.SoTheBHYT, BN.DiaChi, BN.DienThoai SDTBenhNhan,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, H.FullName NguoiTaoPhieu,  
		B2.ChanDoanTayY_PhanBiet, B2.ChanDoanDongY_TheLamSang, B.KetLuan, B2.PhacDoDieuTri_TichHop, B2.LoiDan 
		, B2.DD_ThucPhamNenDung , B2.DD_ThucPhamKieng, B2.SH_LuyenTapTheChat, B2.SH_GiacNguNghiNgoi, B2.SH_QuanLyCangThang, B2.SH_KiengKyDacBiet, B2.SH_LuuYKhac 
		, B.NgayHenKhamLai, B2.TK_GioHenBacSyPhuTrach, B2.TK_LuuYTruocKhiTaiKham, B2.TK_TieuChiTheoDoiTaiNha, B2.TK_SoDienThoaiKhanCap 
		, N''Text1, N''Text2, N''Text3, N''Text4, N''Text5 
FROM    Clinic_HoSoKhamBenh B LEFT JOIN Clinic_HoSoKhamBenh2 B2 ON B.ID = B2.ID         
		LEFT JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID  
		LEFT JOIN Clinic_Phieu2 C2 ON C.ID = C2.ID 
		LEFT JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID  
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID  
		LEFT JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID  
		LEFT JOIN [User] H ON C.ThuNganID = H.ID  
WHERE B.ID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                // The header fills Master_PhieuKQDieuTri, the table this template binds to.
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_PhieuKQDieuTri"]);

                // The text blocks are built only when the header row exists.
                if (_dataSet.Tables["Master_PhieuKQDieuTri"].Rows.Count > 0)
                {
                    DataRow dr = _dataSet.Tables["Master_PhieuKQDieuTri"].Rows[0];
                    string text1 = "";
                    text1 = GeneralLibs.CommonLib.AppendIfHas(text1, "+Thực phẩm đồ uống nên dùng/khuyến khích: ", GeneralLibs.CommonLib.ConvertToString(dr["DD_ThucPhamNenDung"]));
                    text1 = GeneralLibs.CommonLib.AppendIfHas(text1, "+Thực phẩm đồ uống kiêng/hạn chế hoàn toàn: ", GeneralLibs.CommonLib.ConvertToString(dr["DD_ThucPhamKieng"]));
                    string text2 = "";
                    text2 = GeneralLibs.CommonLib.AppendIfHas(text2, "+Luyện tập thể chất: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_LuyenTapTheChat"]));
                    text2 = GeneralLibs.CommonLib.AppendIfHas(text2, "+Giấc ngủ nghỉ ngơi: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_GiacNguNghiNgoi"]));
                    text2 = GeneralLibs.CommonLib.AppendIfHas(text2, "+Quản lý căng thẳng: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_QuanLyCangThang"]));
                    text2 = GeneralLibs.CommonLib.AppendIfHas(text2, "+Kiêng kỵ đặc biệt: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_KiengKyDacBiet"]));
                    text2 = GeneralLibs.CommonLib.AppendIfHas(text2, "+Lưu ý khác: ", GeneralLibs.CommonLib.ConvertToString(dr["SH_LuuYKhac"]));
                    // The follow-up date line leads Text3 and is written only when a date is set,
                    // in the same format as in the prescription advice.
                    string text3 = "";
                    if (GeneralLibs.CommonLib.ConvertToDateTime(dr["NgayHenKhamLai"]) != DateTime.MinValue)
                    {
                        text3 += "+Hẹn tái khám: " + GeneralLibs.CommonLib.ConvertToDateTime(dr["NgayHenKhamLai"]).ToString("dd/MM/yyyy")
                            + " " + GeneralLibs.CommonLib.ConvertToString(dr["TK_GioHenBacSyPhuTrach"]) + Environment.NewLine;
                    }
                    text3 = GeneralLibs.CommonLib.AppendIfHas(text3, "+Lưu ý trước khi tái khám: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_LuuYTruocKhiTaiKham"]));
                    text3 = GeneralLibs.CommonLib.AppendIfHas(text3, "+Tiêu chí theo dõi tại nhà: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_TieuChiTheoDoiTaiNha"]));
                    text3 = GeneralLibs.CommonLib.AppendIfHas(text3, "+Số điện thoại liên hệ khẩn cấp: ", GeneralLibs.CommonLib.ConvertToString(dr["TK_SoDienThoaiKhanCap"]));

                    // Text1, Text2 and Text3 replace the empty literals, so the template can print
                    // each group in its own field.
                    _dataSet.Tables["Master_PhieuKQDieuTri"].Rows[0]["Text1"] = text1;
                    _dataSet.Tables["Master_PhieuKQDieuTri"].Rows[0]["Text2"] = text2;
                    _dataSet.Tables["Master_PhieuKQDieuTri"].Rows[0]["Text3"] = text3;
                }

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The barcode falls back to SoHoSo, as in the prescription layouts.
                ReportTemplates.Clinic.XtraReportPhieuKetQuaDieuTri
                xtraReport = new ReportTemplates.Clinic.XtraReportPhieuKetQuaDieuTri();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_PhieuKQDieuTri"].Rows[0]["SoHoSo"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // Only a preview is shown.
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Regenerates the summary PDF and lookup link for one examination record. It reads the
        /// record date, current link and patient, gathers that patient's test results for the same
        /// calendar day, and exports them through PrintSoKhamBenh without preview. The new link is
        /// written back to LinkView only when it changed. Returns an empty string when the record
        /// does not exist; other errors propagate to the caller.
        /// </summary>
        public string CapNhatLinkTongHopTheoHoSo(Guid hoSoKhamBenhID)
        {
            try
            {
                // Date, current link and patient come from one query; the record is joined to its
                // registration slip to get the patient.
                object dataTemp = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT H.Ngay, ISNULL(H.LinkView, N'') LinkView, P.BenhNhanID FROM Clinic_HoSoKhamBenh H INNER JOIN Clinic_Phieu P ON P.ID = H.PhieuDangKiID WHERE H.ID = '{0}'", hoSoKhamBenhID));
                // An unknown record ID returns an empty link without touching the database.
                if (((DataTable)dataTemp).Rows.Count == 0)
                    return "";
                // ISNULL in the query turns a missing link into an empty string, so the
                // comparisons below never see null.
                string linkHienTai = GeneralLibs.CommonLib.ConvertToString(((DataTable)dataTemp).Rows[0]["LinkView"]);
                // A link built for the short layout (type 3) is rebuilt as type 3; anything else
                // is rebuilt as the full layout (type 1), so regenerating keeps the layout the
                // user first chose.
                int typePrint = linkHienTai.Contains(hoSoKhamBenhID + "_" + 3 + "_") || LinkTraCuu.LayToken(linkHienTai) == LinkTraCuu.TaoToken(hoSoKhamBenhID, 3) ? 3 : 1;
                // The record's date supplies the calendar day used to match registrations.
                DateTime ngayDK = GeneralLibs.CommonLib.ConvertToDateTime(((DataTable)dataTemp).Rows[0]["Ngay"]);
                // Matches registrations by calendar day of the record date, so results from every
                // order slip the patient had that day are included.
                string where = string.Format("DATEPART(YYYY, PDK.Ngay) = {0} AND DATEPART(MM, PDK.Ngay) = {1} AND DATEPART(DD, PDK.Ngay) = {2}"
                    , ngayDK.Year, ngayDK.Month, ngayDK.Day);
                // The first half reaches results through order slips whose parent is a
                // registration of that day; the second half takes result slips linked straight to
                // the registration. UNION drops duplicate rows. KetQua falls back to the slip
                // conclusion when the item result is blank, and GhiChu comes back empty.
                object dataCLS = GeneralLibs.CommonLib.GetDataBySql($@"SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, 
	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu 
FROM Clinic_Phieu PDK INNER JOIN Clinic_Phieu PCD ON PDK.ID = PCD.PhieuChaID 
	    INNER JOIN Clinic_PhieuCanLamSang B ON PCD.ID = B.PhieuDangKiID 
	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID 
	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID 
	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID 
WHERE PDK.BenhNhanID = '{((DataTable)dataTemp).Rows[0]["BenhNhanID"]}' AND {where} 
UNION 
SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong, 
	    CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu 
FROM Clinic_Phieu PDK 
	    INNER JOIN Clinic_PhieuCanLamSang B ON PDK.ID = B.PhieuDangKiID 
	    INNER JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID 
	    INNER JOIN Clinic_DichVu D ON D.ID = C.DichVuID 
	    INNER JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID 
WHERE PDK.BenhNhanID = '{((DataTable)dataTemp).Rows[0]["BenhNhanID"]}' AND {where} 
ORDER BY MaNhom, DichVuChaID");
                // Runs with no preview, so errors are thrown instead of shown; the LinkView update
                // below is then skipped and the old link stays.
                string linkMoi = PrintSoKhamBenh(hoSoKhamBenhID, (DataTable)dataCLS, typePrint, GeneralLibs.ExportToExcel.ExportType.Pdf, false);
                // The row is only written when the link changed, which avoids a needless update on
                // every regeneration.
                if (linkMoi != linkHienTai)
                    GeneralLibs.CommonLib.RunSQLNonQuery($@"UPDATE Clinic_HoSoKhamBenh SET LinkView = N'{linkMoi.Replace("'", "''")}' WHERE ID = '{hoSoKhamBenhID}'");
                // The link is returned whether or not LinkView was updated.
                return linkMoi;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sinh lại file PDF tổng hợp và cập nhật Clinic_HoSoKhamBenh.LinkView trên luồng nền để không treo giao diện.
        /// Nếu hồ sơ <paramref name="hoSoKhamBenhID"/> đã có luồng nền đang xử lý thì không mở luồng mới mà
        /// đánh dấu "còn thay đổi mới" để luồng đang chạy tự sinh lại ngay sau lần hiện tại.
        /// </summary>
        /// <param name="hoSoKhamBenhID"></param>
        /// <param name="form">Form gọi (để quay lại luồng giao diện)</param>
        /// <param name="xong">Callback sau khi xong, nhận link mới</param>
        public static void SinhLinkTongHopNen(System.Guid hoSoKhamBenhID, Control form, Action<string> xong)
        {
            // Errors raised before the thread starts, such as in thread creation, are rethrown to
            // the caller unchanged.
            try
            {
                // Only one background worker may run per record: a second request while one runs
                // just sets the flag to true and returns, so the running worker repeats instead of
                // two threads writing the same PDF and LinkView.
                lock (_HoSoDangSinhLink)
                {
                    if (_HoSoDangSinhLink.ContainsKey(hoSoKhamBenhID))
                    {
                        _HoSoDangSinhLink[hoSoKhamBenhID] = true;
                        return;
                    }
                    // Registering the record as running with no pending request happens before the
                    // thread starts, so a request that arrives before the first pass is still
                    // folded into a later pass.
                    _HoSoDangSinhLink[hoSoKhamBenhID] = false;
                }
                // The worker loops: clear the pending flag, regenerate, then under the lock either
                // unregister and stop or run again.
                Thread th = new Thread(() =>
                {
                    string link = "";
                    // Holds the failure from the last pass, if any; a successful run leaves it
                    // null so the callback receives the link.
                    Exception loi = null;
                    try
                    {
                        while (true)
                        {
                            // The flag is cleared before each pass so any request that arrives
                            // during this pass sets it again and forces one more pass; clearing it
                            // after the pass would lose that request.
                            lock (_HoSoDangSinhLink)
                                _HoSoDangSinhLink[hoSoKhamBenhID] = false;
                            // A new PrintClinic instance runs the regeneration, since this lambda
                            // sits inside a static method.
                            link = new PrintClinic().CapNhatLinkTongHopTheoHoSo(hoSoKhamBenhID);
                            bool coThayDoiMoi;
                            // The check and the removal share one lock, so a request cannot slip
                            // in between "no new change" and leaving the loop and be dropped.
                            lock (_HoSoDangSinhLink)
                            {
                                coThayDoiMoi = _HoSoDangSinhLink[hoSoKhamBenhID];
                                if (!coThayDoiMoi)
                                {
                                    _HoSoDangSinhLink.Remove(hoSoKhamBenhID);
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the key is removed so the record is not blocked forever; any
                        // request that arrived during the failed pass is dropped with it.
                        loi = ex;
                        lock (_HoSoDangSinhLink)
                            _HoSoDangSinhLink.Remove(hoSoKhamBenhID);
                    }
                    // Runs on the worker thread; it must hand off to the UI thread itself, because
                    // the callback and the error dialog touch WinForms.
                    BaoKetQuaSinhLink(form, xong, link, loi);
                });
                // DevExpress reporting and WinForms controls need a single-threaded apartment; the
                // default MTA thread is not enough for them.
                th.SetApartmentState(ApartmentState.STA); // DevExpress / WinForms cần STA
                // A new Thread is a foreground thread by default, so a running regeneration keeps
                // the process alive until it finishes.
                th.Start();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Đưa kết quả sinh link về luồng giao diện: nếu có lỗi thì hiện thông báo lỗi và bỏ qua callback;
        /// nếu xong thì chạy <paramref name="xong"/>. <paramref name="form"/> nếu còn dùng được thì BeginInvoke trên form đó,
        /// ngược lại dùng form đang mở đầu tiên để báo lỗi.
        /// </summary>
        private static void BaoKetQuaSinhLink(Control form, Action<string> xong, string link, Exception loi)
        {
            // Every exception in dispatching is swallowed, so a form closing mid-way cannot crash
            // the worker thread.
            try
            {
                // A form that is disposed or has no handle cannot BeginInvoke, so it is treated as
                // absent.
                Control dispatcher = (form != null && form.IsHandleCreated && !form.IsDisposed) ? form : null;
                if (loi != null)
                {
                    // Errors still get reported through any open form even when the caller's form
                    // is gone, so a background failure is not silent.
                    if (dispatcher == null && Application.OpenForms.Count > 0)
                        dispatcher = Application.OpenForms[0];
                    // BeginInvoke queues the error dialog on the UI thread and returns at once, so
                    // the worker does not wait for the user.
                    if (dispatcher != null)
                        dispatcher.BeginInvoke((MethodInvoker)delegate
                        {
                            FrmExceptionNotifier.ShowAndLog(loi);
                        });
                    return;
                }
                // A caller that passed no callback gets nothing after a successful run.
                if (xong == null)
                    return;
                // When the caller passed a form that is now closed, the callback is skipped; it
                // runs inline only when no form was given at all.
                if (dispatcher != null)
                    dispatcher.BeginInvoke((MethodInvoker)delegate
                    {
                        xong(link);
                    });
                else if (form == null)
                    xong(link); // không có form gọi: chạy ngay trên luồng hiện tại
            }
            catch (Exception)
            {
                // bỏ qua: form đã đóng / mất handle giữa chừng
            }
        }

        /// <summary>
        /// Called after a result slip changes. It finds every examination record of that slip's
        /// patient whose date matches, and queues a background regeneration for each. DISTINCT
        /// returns each record once, and the shared dictionary folds repeated requests for a record
        /// that is already running.
        /// </summary>
        public void CapNhatLinkTongHopTheoPhieuKetQua(Guid phieuKetQuaID)
        {
            try
            {
                // A result slip can belong to a child order whose parent registration set the
                // date, so a record matches on either the slip's own date or its parent's date.
                string sql = string.Format(@"SELECT DISTINCT H.ID FROM Clinic_PhieuCanLamSang K INNER JOIN Clinic_Phieu P ON P.ID = K.PhieuDangKiID 
    LEFT JOIN Clinic_Phieu PC ON PC.ID = P.PhieuChaID 
    INNER JOIN Clinic_Phieu HP ON HP.BenhNhanID = P.BenhNhanID 
    INNER JOIN Clinic_HoSoKhamBenh H ON H.PhieuDangKiID = HP.ID 
WHERE K.ID = '{0}' 
    AND (CAST(H.Ngay AS DATE) = CAST(P.Ngay AS DATE) OR CAST(H.Ngay AS DATE) = CAST(PC.Ngay AS DATE))", phieuKetQuaID);
                // (Guid)dr["ID"] unboxes directly, so the ID column must come back as a
                // uniqueidentifier.
                DataTable dtHS = GeneralLibs.CommonLib.GetDataBySql(sql);
                // Each matching record is queued for background regeneration with no form and no
                // callback, so nothing is reported back to the caller.
                foreach (DataRow dr in dtHS.Rows)
                    SinhLinkTongHopNen((Guid)dr["ID"], null, null);
            }
            catch (Exception)
            {
                throw;
            }
        }

        //typePrint = 1: in đầy đủ | khác: in rút gọn
        public string PrintSoKhamBenh(Guid hoSoKhamBenhID, DataTable dtCanLamSang, int typePrint, GeneralLibs.ExportToExcel.ExportType exportType, bool hienXemTruoc = true)
        {
            // Progress UI is shown only for interactive printing; the background path must not
            // touch the form from a worker thread.
            if (hienXemTruoc)
                FrmProgressBar.StartShowProgress("Đang thực hiện in");

            // Builds the examination book from prescription items, the caller's test results and
            // clinical details. It picks one of four layouts from the A5 setting and typePrint,
            // then hands the report to ExportByOption with this record's ID. Returns the lookup
            // link placed in the QR code. With hienXemTruoc false it runs headless for the
            // background worker and lets errors propagate.
            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // Same item query as the basic book; the rows are renumbered below.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenh B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["KhoanMuc_DonThuoc"]);

                int stt = 1;
                foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                {
                    dr["STT"] = stt++;
                }

                // The external catalogue overrides names, units and insurance labels exactly as in
                // the prescription methods.
                if (GeneralLibs.Config.ConnectionStringPMThuoc.Trim() != "")
                {
                    Lists.DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(GeneralLibs.Config.ConnectionStringPMThuoc);
                    foreach (DataRow dr in _dataSet.Tables["KhoanMuc_DonThuoc"].Rows)
                    {
                        Guid itemId = GeneralLibs.CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                        if (itemId != Guid.Empty)
                        {
                            string filterTxt = string.Format("ID = '{0}'", itemId);
                            DataRow vatTuItem = null;
                            try
                            {
                                vatTuItem = Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.Select(filterTxt)[0];
                            }
                            catch (Exception)
                            {
                            }
                            if (vatTuItem != null)
                            {
                                dr["TenThuoc"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["Ten"]);
                                dr["DonViTinh"] = GeneralLibs.CommonLib.ConvertToString(vatTuItem["DonViTinh"]);
                                if (GeneralLibs.CommonLib.ConvertToBool(vatTuItem["ThuocBaoHiem"]))
                                    dr["ThuocBaoHiem"] = "Thuốc BHYT cấp";
                                else dr["ThuocBaoHiem"] = "";
                            }
                        }
                    }
                }

                // Tuoi here is DATEDIFF in years, which counts year boundaries crossed rather than
                // birthdays reached. Example: a birth date in December 2000 gives 24 on any day of
                // 2024. TenBenhNhan is uppercased, and NamSinh holds the birth year.
                _Sqlcommand.CommandText = string.Format(@"SELECT B.Ma SoHoSo, B.Ngay, 
		BN.Ma MaBenhNhan, UPPER(BN.Ten) TenBenhNhan, BN.GioiTinh, DATEDIFF(YYYY, BN.NgaySinh, GETDATE()) Tuoi, BN.SoCMND, C.SoTheBHYT, BN.DiaChi,  
		F.FullName BacSi, F.DienThoai DienThoaiBacSy, G.Ten PhongBan, C.TinhTrangBenh, H.FullName NguoiTaoPhieu, 
		B.KetLuan, B.NgayKhamLai, B.CanDan 
       , DATEPART(YYYY ,BN.NgaySinh) NamSinh, B.PhuongPhapDieuTri, BN.NguoiThan, BN.NgheNghiep, BN.DanToc, BN.NoiLamViec 
FROM    Clinic_HoSoKhamBenh B INNER JOIN Clinic_Phieu C ON B.PhieuDangKiID = C.ID 
		INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
		LEFT JOIN [User] F ON B.BacSiKhamID = F.ID 
		INNER JOIN DoiTuongNghiepVu G ON C.PhongBanID = G.ID 
		LEFT JOIN [User] H ON C.ThuNganID = H.ID 
WHERE B.ID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_DonThuoc"]);

                // The variable holds the patient name, not a record number. Example: a converted
                // name "A B", typePrint 1 and store name S give "AB_<record id>_1_S.pdf".
                string sohoso = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_DonThuoc"].Rows[0]["TenBenhNhan"]);
                sohoso = GeneralLibs.CommonLib.convertToUnSign3(sohoso);
                // The file name carries the layout type, so the full and short exports of one
                // record do not overwrite each other.
                string baseFileName = sohoso.Replace(" ", "") + "_" + hoSoKhamBenhID.ToString() + "_" + typePrint.ToString() + "_" + Lists.DanhMucStore.CurrentStoreNameUpper() + ".pdf";
                // The token is built from the record ID and typePrint, so the full and short
                // layouts get separate tokens and links.
                string maToken = LinkTraCuu.TaoToken(hoSoKhamBenhID, typePrint);
                // maTraCuu comes from the record ID alone, so it is the same for every layout of
                // the record.
                string maTraCuu = LinkTraCuu.TaoMaTraCuu(hoSoKhamBenhID);
                // The link is built from the token; it is what the QR code carries and what the
                // method returns.
                string link = LinkTraCuu.TaoLink(maToken);

                // The connection is closed before the file and report work, which makes no further
                // queries on it.
                _connection.Close();

                // Lưu token + tên file để xác thực khi tra cứu; lỗi IO không làm hỏng việc in khi xem trước.
                try
                {
                    // The token file must be written before export so the lookup link printed in
                    // the QR code can be verified.
                    LinkTraCuu.GhiFileXacThuc(hoSoKhamBenhID, maToken, baseFileName);
                }
                catch (Exception exGhi)
                {
                    // In background mode the failure propagates so the stored link is not replaced
                    // by one that cannot be verified.
                    if (!hienXemTruoc)
                        throw; // chạy nền: để CapNhatLinkTongHopTheoHoSo() báo lỗi, giữ LinkView cũ
                    FrmExceptionNotifier.ShowAndLog(exGhi);
                }

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The result table is cleared and rebuilt from dtCanLamSang, numbering STT from 1
                // in the caller's row order. The caller's table must have TenDV, ChiSoThongThuong,
                // KetQua and GhiChu columns.
                _dataSet.Tables["KhoanMuc_PhieuKetQua"].Clear();
                int sttkq = 1;
                foreach (DataRow dr in dtCanLamSang.Rows)
                {
                    DataRow drkq = _dataSet.Tables["KhoanMuc_PhieuKetQua"].NewRow();
                    drkq["STT"] = sttkq++;
                    drkq["Ten"] = GeneralLibs.CommonLib.ConvertToString(dr["TenDV"]);
                    drkq["ChiSoThongThuong"] = GeneralLibs.CommonLib.ConvertToString(dr["ChiSoThongThuong"]);
                    drkq["KetQua"] = GeneralLibs.CommonLib.ConvertToString(dr["KetQua"]);
                    drkq["GhiChu"] = GeneralLibs.CommonLib.ConvertToString(dr["GhiChu"]);
                    _dataSet.Tables["KhoanMuc_PhieuKetQua"].Rows.Add(drkq);
                }

                // Clinical history and vital signs are read in a separate query from the same
                // record.
                string sqlChiTietLS = string.Format(@"SELECT TienSuBanThan, TienSuGiaDinh, DiUngThuoc, QuaTrinhBenhLy, KhamLamSang, NhipTim, NhipTho, NhietDo, CanNang, HuyetAp, ChieuCao 
FROM Clinic_HoSoKhamBenh 
WHERE ID = '{0}'
", hoSoKhamBenhID);
                // GetDataBySql runs outside this method's connection; the null check below covers
                // a null result.
                DataTable dtChiTietLamSang = GeneralLibs.CommonLib.GetDataBySql(sqlChiTietLS);

                // Clearing first means only rows built in this call reach the clinical subreport.
                _dataSet.Tables["ChiTietLamSang"].Clear();
                if (dtChiTietLamSang != null && dtChiTietLamSang.Rows.Count > 0)
                {
                    DataRow dr = dtChiTietLamSang.Rows[0];
                    string chiTietDauSinhHieu = "";
                    // Vital signs go on two lines: weight, height and temperature, then blood
                    // pressure, heart rate and breathing rate. Each line is added only when at
                    // least one of its values is present. Example: only NhietDo 37 gives a single
                    // row "- Nhiệt độ: 37 độ C" followed by padding spaces.
                    if (GeneralLibs.CommonLib.ConvertToString(dr["CanNang"]) != "")
                        chiTietDauSinhHieu += string.Format("• Cân nặng: {0} KG       ", GeneralLibs.CommonLib.ConvertToString(dr["CanNang"]));
                    if (GeneralLibs.CommonLib.ConvertToString(dr["ChieuCao"]) != "")
                        chiTietDauSinhHieu += string.Format("- Chiều cao: {0} cm      ", GeneralLibs.CommonLib.ConvertToString(dr["ChieuCao"]));
                    if (GeneralLibs.CommonLib.ConvertToString(dr["NhietDo"]) != "")
                        chiTietDauSinhHieu += string.Format("- Nhiệt độ: {0} độ C     ", GeneralLibs.CommonLib.ConvertToString(dr["NhietDo"]));

                    if (chiTietDauSinhHieu != "")
                    {
                        DataRow dr1 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr1["NoiDung"] = chiTietDauSinhHieu;
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr1);
                    }

                    // Same rule for the second vital-signs line: absent values are skipped and an
                    // all-empty line adds no row.
                    string chiTietDauSinhHieu1 = "";
                    if (GeneralLibs.CommonLib.ConvertToString(dr["HuyetAp"]) != "")
                        chiTietDauSinhHieu1 += string.Format("• Huyết áp: {0} mmHg      ", GeneralLibs.CommonLib.ConvertToString(dr["HuyetAp"]));
                    if (GeneralLibs.CommonLib.ConvertToString(dr["NhipTim"]) != "")
                        chiTietDauSinhHieu1 += string.Format("- Nhịp tim: {0} L/phút        ", GeneralLibs.CommonLib.ConvertToString(dr["NhipTim"]));
                    if (GeneralLibs.CommonLib.ConvertToString(dr["NhipTho"]) != "")
                        chiTietDauSinhHieu1 += string.Format("- Nhịp thở: {0} L/phút        ", GeneralLibs.CommonLib.ConvertToString(dr["NhipTho"]));
                    if (chiTietDauSinhHieu1 != "")
                    {
                        DataRow dr2 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr2["NoiDung"] = chiTietDauSinhHieu1;
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr2);
                    }
                    // History, allergy, disease course and exam findings each get their own row
                    // when non-empty, in this fixed order.
                    if (GeneralLibs.CommonLib.ConvertToString(dr["TienSuBanThan"]) != "")
                    {
                        DataRow dr3 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr3["NoiDung"] = string.Format("• Tiểu sử bản thân: {0}", GeneralLibs.CommonLib.ConvertToString(dr["TienSuBanThan"]));
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr3);
                    }
                    if (GeneralLibs.CommonLib.ConvertToString(dr["TienSuGiaDinh"]) != "")
                    {
                        DataRow dr3 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr3["NoiDung"] = string.Format("• Tiểu sử gia đình: {0}", GeneralLibs.CommonLib.ConvertToString(dr["TienSuGiaDinh"]));
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr3);
                    }
                    if (GeneralLibs.CommonLib.ConvertToString(dr["DiUngThuoc"]) != "")
                    {
                        DataRow dr3 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr3["NoiDung"] = string.Format("• Dị ứng thuốc: {0}", GeneralLibs.CommonLib.ConvertToString(dr["DiUngThuoc"]));
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr3);
                    }
                    // The disease course and exam texts start on a new line after their label, so
                    // long free text lines up under the bullet.
                    if (GeneralLibs.CommonLib.ConvertToString(dr["QuaTrinhBenhLy"]) != "")
                    {
                        DataRow dr3 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr3["NoiDung"] = string.Format("• Quá trình bệnh lý: \n {0}", GeneralLibs.CommonLib.ConvertToString(dr["QuaTrinhBenhLy"]));
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr3);
                    }
                    if (GeneralLibs.CommonLib.ConvertToString(dr["KhamLamSang"]) != "")
                    {
                        DataRow dr3 = _dataSet.Tables["ChiTietLamSang"].NewRow();
                        dr3["NoiDung"] = string.Format("• Khám lâm sàng: \n {0}", GeneralLibs.CommonLib.ConvertToString(dr["KhamLamSang"]));
                        _dataSet.Tables["ChiTietLamSang"].Rows.Add(dr3);
                    }
                }

                // The clinical subreport is hidden when no row has text, so a record without
                // clinical details prints no empty section.
                bool hasChiTietLamSang = false;
                foreach (DataRow dr4 in _dataSet.Tables["ChiTietLamSang"].Rows)
                {
                    if (GeneralLibs.CommonLib.ConvertToString(dr4["NoiDung"]) != "")
                    {
                        hasChiTietLamSang = true;
                        break;
                    }
                }

                // Layout choice: the A5 setting selects A4 or A5 templates, then typePrint 1 picks
                // the full layout and any other value the short one.
                if (GeneralLibs.Config.DuocPhepInA5Doc != GeneralLibs.DuocPhepInA5DocHayKhong.CoDuocPhepInA5Doc)
                {
                    // typePrint 1 is the full A4 book; its file name carries "_1_" after the
                    // record ID.
                    if (typePrint == 1)
                    {
                        ReportTemplates.Clinic.XtraReportSoKhamBenh_Full
                        xtraReport = new ReportTemplates.Clinic.XtraReportSoKhamBenh_Full();
                        try
                        {
                            // Unless a fixed QR string is configured, the QR code carries the
                            // lookup link, whereas the other documents here encode their own
                            // number.
                            string strQRCode = "";
                            if (GeneralLibs.Config.StringQRCode == "")
                                strQRCode = link;
                            else strQRCode = GeneralLibs.Config.StringQRCode;
                            xtraReport.xrBarCode1.Text = strQRCode;
                        }
                        catch (Exception)
                        { }
                        if (xtraReport.xrBarCode1.Text.Trim() != "")
                            xtraReport.xrBarCode1.Visible = true;
                        else
                            xtraReport.xrBarCode1.Visible = false;
                        // The lookup code from TaoMaTraCuu is passed to LinkTraCuu together with
                        // this barcode control, after the barcode's visibility is set.
                        LinkTraCuu.ThemMaVaoReport(xtraReport.xrBarCode1, maTraCuu);

                        // Clinical subreport visibility follows the check made above.
                        xtraReport.xrSubreport3.Visible = hasChiTietLamSang;

                        xtraReport.DataSource = _dataSet;
                        // Each subreport's ReportSource is bound to the same dataset as the main
                        // report, so prescription, results and clinical rows all come from the one
                        // DsClinicChung filled above.
                        xtraReport.xrSubreport1.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport2.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport3.ReportSource.DataSource = _dataSet;
                        xtraReport.PrintingSystem.ShowMarginsWarning = false;

                        // The record ID is passed so a PDF export is merged into the record's
                        // combined file. With preview on, ExportByOption swallows export errors,
                        // so the link is still returned.
                        ExportByOption(xtraReport, exportType, baseFileName, hienXemTruoc, hoSoKhamBenhID);
                        return link;
                    }
                    else //in rút gọn
                    {
                        // The short A4 layout follows the same steps as the full one, with its own
                        // template class.
                        ReportTemplates.Clinic.XtraReportSoKhamBenh_Full3
                        xtraReport = new ReportTemplates.Clinic.XtraReportSoKhamBenh_Full3();
                        try
                        {
                            string strQRCode = "";
                            if (GeneralLibs.Config.StringQRCode == "")
                                strQRCode = link;
                            else strQRCode = GeneralLibs.Config.StringQRCode;
                            xtraReport.xrBarCode1.Text = strQRCode;
                        }
                        catch (Exception)
                        { }
                        if (xtraReport.xrBarCode1.Text.Trim() != "")
                            xtraReport.xrBarCode1.Visible = true;
                        else
                            xtraReport.xrBarCode1.Visible = false;
                        LinkTraCuu.ThemMaVaoReport(xtraReport.xrBarCode1, maTraCuu);

                        xtraReport.xrSubreport3.Visible = hasChiTietLamSang;

                        xtraReport.DataSource = _dataSet;
                        xtraReport.xrSubreport1.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport2.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport3.ReportSource.DataSource = _dataSet;
                        xtraReport.PrintingSystem.ShowMarginsWarning = false;

                        ExportByOption(xtraReport, exportType, baseFileName, hienXemTruoc, hoSoKhamBenhID);
                        return link;
                    }
                }
                else
                {
                    // In the A5 branch, typePrint again separates the full and short layouts.
                    if (typePrint == 1)
                    {
                        // The full A5 book is set up like the A4 one except for the extra argument
                        // to ThemMaVaoReport.
                        ReportTemplates.Clinic.XtraReportSoKhamBenh_Full_A5
                        xtraReport = new ReportTemplates.Clinic.XtraReportSoKhamBenh_Full_A5();
                        try
                        {
                            string strQRCode = "";
                            if (GeneralLibs.Config.StringQRCode == "")
                                strQRCode = link;
                            else strQRCode = GeneralLibs.Config.StringQRCode;
                            xtraReport.xrBarCode1.Text = strQRCode;
                        }
                        catch (Exception)
                        { }
                        if (xtraReport.xrBarCode1.Text.Trim() != "")
                            xtraReport.xrBarCode1.Visible = true;
                        else
                            xtraReport.xrBarCode1.Visible = false;
                        // The A5 full layout passes true as the third argument to ThemMaVaoReport;
                        // the A4 layouts use its default.
                        LinkTraCuu.ThemMaVaoReport(xtraReport.xrBarCode1, maTraCuu, true);

                        xtraReport.xrSubreport3.Visible = hasChiTietLamSang;

                        xtraReport.DataSource = _dataSet;
                        xtraReport.xrSubreport1.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport2.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport3.ReportSource.DataSource = _dataSet;
                        xtraReport.PrintingSystem.ShowMarginsWarning = false;

                        ExportByOption(xtraReport, exportType, baseFileName, hienXemTruoc, hoSoKhamBenhID);
                        return link;
                    }
                    else //in rút gọn
                    {
                        // The short A5 layout gets no barcode text or lookup code.
                        ReportTemplates.Clinic.XtraReportSoKhamBenh_Full3_A5
                        xtraReport = new ReportTemplates.Clinic.XtraReportSoKhamBenh_Full3_A5();
                        try
                        {
                            string strQRCode = "";
                            // This layout builds strQRCode but never assigns it to the report, so
                            // the barcode stays as the template has it.
                            if (GeneralLibs.Config.StringQRCode == "")
                                strQRCode = link;
                            else strQRCode = GeneralLibs.Config.StringQRCode;
                        }
                        catch (Exception)
                        { }

                        // The clinical subreport is still shown or hidden on this layout.
                        xtraReport.xrSubreport3.Visible = hasChiTietLamSang;

                        xtraReport.DataSource = _dataSet;
                        xtraReport.xrSubreport1.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport2.ReportSource.DataSource = _dataSet;
                        xtraReport.xrSubreport3.ReportSource.DataSource = _dataSet;
                        xtraReport.PrintingSystem.ShowMarginsWarning = false;

                        ExportByOption(xtraReport, exportType, baseFileName, hienXemTruoc, hoSoKhamBenhID);
                        return link;
                    }
                }
            }
            catch (Exception ex)
            {
                // Background callers need the exception; interactive callers get an empty link.
                if (!hienXemTruoc)
                    throw; // để CapNhatLinkTongHopTheoHoSo() bắt, không mở report
                return "";
            }
            finally
            {
                // The progress bar is closed only when it was opened above, so headless runs never
                // touch it.
                if (hienXemTruoc)
                    FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Phiên bản mới của in sổ khám bệnh đầy đủ
        /// </summary>
        /// <param name="hoSoKhamBenhID"></param>
        /// <param name="benhNhanID"></param>
        /// <param name="dtCanLamSang"></param>
        /// <param name="exportType"></param>
        /// <param name="showPrint">Có mở xem trước sau khi xuất hay không</param>
        public string PrintSoKhamBenh_V2_Full(Guid hoSoKhamBenhID, Guid benhNhanID, DataTable dtCanLamSang, GeneralLibs.ExportToExcel.ExportType exportType, bool showPrint)
        {
            // Builds the newer full examination book in its own dataset. It loads the record
            // header and traditional exam tables, three prescription tables, treatment sessions
            // and the day's order items, plus results from dtCanLamSang. It writes the token file,
            // exports through ExportByOption with no record ID, and returns the link, or an empty
            // string on any error.
            FrmProgressBar.StartShowProgress("Đang thực hiện in");
            // A typed dataset separate from DsClinicChung, whose table names match this template.
            DataSet ds = new DsBrisaNia();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(ds, "ThongTinDoanhNghiep");
                _Sqlcommand.CommandType = CommandType.Text;
                // CASE turns LoaiKham 1 to 4 into text; any other value gives NULL. The
                // measurement columns join a label to a text value with +, so a NULL value makes
                // the whole column NULL. The LEFT JOIN to child order slips C can return several
                // rows when the registration has more than one child slip.
                string sql = string.Format(@"SELECT  
	A.Ma SoHoSo, A.Ngay, F.FullName BacSiKham,  
	--I.Thông tin hành chính 
	B.LoaiKham, CASE B.LoaiKham WHEN 1 THEN N'Khám mới' WHEN 2 THEN N'Tái khám' WHEN 3 THEN N'Khám theo hẹn' WHEN 4 THEN N'Khám cấp cứu' END LoaiKhamText,  
   BN.Ten TenBN, BN.Ma MaBN, BN.GioiTinh, BN.NgaySinh, BN.Tuoi, BN.NhomMau, BN.SoTheBHYT, BN.DiaChi, BN.DienThoai, BN.SoCMND,  
	BN.Zalo, BN.Email, BN.NgheNghiep, BN.DanToc, BN.TonGiao, BN.NguoiThan, BN.DienThoaiNguoiThan, BN.NguoiGioiThieu, BN.NguonDen,  
    N'Chiều cao (cm): ' + B2.ChieuCao AS ChieuCao, 
    N'BMI: ' + B2.BMI AS BMI, 
    N'Vòng bụng (cm): ' + B2.MoNoiTang AS MoNoiTang, 
    N'Đánh giá tổng thể: ' + B2.KcalDay AS KcalDay, 
	 N'Cân nặng (kg): ' + B2.CanNang AS CanNang, 
	--II.Lý do khám 
	B.TinhTrangBenh LyDoKham, B2.TrieuChungBenh, B2.DiemVAS, B2.ViTriDau, B2.TinhChatDau, B2.YeuToLamNang, B2.TinhTrangTamLy,  
	--III Tiền sử bản thân và Gia đình 
	B2.TienSuBenhLy, B2.BenhMacTuNho, B2.ThoiGianMacBenhDenNay, B2.NoiDieuTriTruoc, B2.PhauThuatXamLan, B2.TiemChungDacBiet, B2.ThuocDraveTix, B2.DiUng, B2.HutThuocLa, B2.RuouBia, B2.ChatKichThichKhac, B2.CheDoAnUong,  
	B2.VanDongTheDuc, B2.GiacNgu, B2.CangThangStress, B2.SinhLyNu, B2.MoiTruongLamViec, B2.TienSuGiaDinh, 
	--IV.Khám lâm sàng 
	C2.Mach_Val, C2.Mach_Note, C2.HuyetAp_Val, C2.HuyetAp_Note, C2.NhietDo_Val, C2.NhietDo_Note, C2.NhipTho_Val, C2.NhipTho_Note,  
	C2.SpO2_Val, C2.SpO2_Note, C2.DuongHuyet_Val, C2.DuongHuyet_Note, C2.KhamTongTrang, C2.KhamTimMach, C2.KhamHoHap, C2.KhamTieuHoa,  
	C2.KhamTietNieu, C2.KhamThanVelletix, C2.KhamCoXuongKhop, C2.KhamNoiTiet, C2.KhamTaiMuiHongMat, 
	--VI. Chuẩn đoán xác định  
	A2.ChanDoanTayY_MaICD10, A2.ChanDoanTayY_PhanBiet, A2.ChanDoanDongY_TheLamSang, A2.ChanDoanDongY_TienLuong,  
	--VI. Phác đồ điều trị tích hợp 
	A2.PhacDoDieuTri_TichHop,  A2.VLTL_DenHongNgoai,  A2.VLTL_SongTerahertz,  A2.VLTL_XoaBopBamHuyet,  A2.VLTL_GiacHoiNgaiCuu,  A2.VLTL_ThuThuatKhac,   
	A2.KH_SoBuoiDieuTri,  A2.KH_TanSuatDieuTri,  A2.KH_MucTieuCuoiLieuTrinh,  A2.KH_TieuChiDanhGiaCaiThien,  A2.KH_LuuYChongChiDinh,  A2.KH_KetQuaDieuTri, 
	--VIII. Chế độ dinh dưỡng + X. Lịch tái khám 
	A2.DD_ThucPhamNenDung,  A2.DD_ThucPhamKieng,  A2.SH_LuyenTapTheChat,  A2.SH_GiacNguNghiNgoi,  A2.SH_QuanLyCangThang,  A2.SH_KiengKyDacBiet,   
	A2.SH_LuuYKhac, A.NgayHenKhamLai, A2.TK_GioHenBacSyPhuTrach,  A2.TK_LuuYTruocKhiTaiKham,  A2.TK_TieuChiTheoDoiTaiNha,  A2.TK_SoDienThoaiKhanCap,   
	--IX. Tư vấn chuyên khoa 
	A2.TV_TuVanChuyenKhoa,  A2.TV_HoiChanNoiBo,  A2.TV_ChuyenVien,  A2.TV_KhamLaiDinhKy 
FROM Clinic_HoSoKhamBenh A LEFT JOIN Clinic_HoSoKhamBenh2 A2 ON A.ID = A2.ID 
	LEFT JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID  --Phiếu ĐK 
	LEFT JOIN Clinic_Phieu2 B2 ON B.ID = B2.ID 
	LEFT JOIN Clinic_Phieu C ON C.PhieuChaID = B.ID  --Phiếu CĐ PhieuChaID là Phiếu ĐK 
	LEFT JOIN Clinic_Phieu2 C2 ON C2.ID = C.ID  --Phiếu CĐ 
	LEFT JOIN Clinic_BenhNhan BN ON BN.ID = B.BenhNhanID 
	LEFT JOIN [User] F ON A.BacSiKhamID = F.ID 
	LEFT JOIN DoiTuongNghiepVu G ON G.PhongBanID = F.ID 
WHERE A.ID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.CommandText = sql;
                // Fill by name creates or fills the Master_HoSo table in the dataset.
                _sqlDataAdapter.Fill(ds, "Master_HoSo");

                _Sqlcommand.CommandType = CommandType.Text;
                // The second header query returns the traditional four-exam fields from the child
                // order slip's Clinic_Phieu2 row into Master_HoSo2.
                sql = string.Format(@"SELECT   
	A.Ma SoHoSo, A.Ngay, B.Ma, 
	--V. Đông y tứ chẩn 
	C2.VongChan_SacMat, C2.VongChan_ChatLuoi, C2.VongChan_ReuLuoi, C2.VongChan_ThanKhi, C2.VongChan_HinhThe, C2.VongChan_MongTay, C2.VongChan_Mat, 
	C2.VanChan_TiengNoi, C2.VanChan_TiengHo, C2.VanChan_NhipTho,C2.VanChan_MuiCoThe, C2.VanChan_TiengBung,C2.VanChan2_HanNhiet, C2.VanChan2_MoHoi, C2.VanChan2_DauNhuc, 
	C2.VanChan2_Nguc, C2.VanChan2_AnUong, C2.VanChan2_DaiTien,C2.VanChan2_TieuTien, C2.VanChan2_TaiMatMuiHong,C2.VanChan2_GiacNgu, C2.VanChan2_ChiThe, 
	C2.VanChan2_VelletixNguyet, C2.VanChan2_TrieuChungKhac,C2.ThietChan_Ta_Thon, C2.ThietChan_Ta_Quan, C2.ThietChan_Ta_Xich, C2.ThietChan_Ta_TongHop, 
	C2.ThietChan_Huu_Thon, C2.ThietChan_Huu_Quan, C2.ThietChan_Huu_Xich, C2.ThietChan_Huu_TongHop,C2.SoNan_DiemDau, C2.SoNan_CoCungCo, C2.SoNan_UCuc, 
   C2.ThietChan_Ta_PhanDoanTangPhu, C2.ThietChan_Huu_PhanDoanTangPhu, 
	C2.SoNan_NhietDoDa, C2.SoNan_PhanXa,C2.BatCuong_BieuLy, C2.BatCuong_HuThuc,C2.BatCuong_HanNhiet, C2.BatCuong_AmDuong, 
	C2.TangPhu_VelletixLac, C2.TangPhu_KhiHuyet, C2.TangPhu_NguyenNhan,C2.ChungDanh_DongY, C2.ChungDanh_XacDinh, C2.ChungDanh_PhapTri,C2.KetLuan_DongY 
FROM Clinic_HoSoKhamBenh A LEFT JOIN Clinic_HoSoKhamBenh2 A2 ON A.ID = A2.ID  
	LEFT JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID  --Phiếu ĐK  
	LEFT JOIN Clinic_Phieu2 B2 ON B.ID = B2.ID  
	LEFT JOIN Clinic_Phieu C ON C.PhieuChaID = B.ID  --Phiếu CĐ PhieuChaID là Phiếu ĐK  
	LEFT JOIN Clinic_Phieu2 C2 ON C2.ID = C.ID  --Phiếu CĐ  
	LEFT JOIN Clinic_BenhNhan BN ON BN.ID = B.BenhNhanID  
	LEFT JOIN [User] F ON A.BacSiKhamID = F.ID  
	LEFT JOIN DoiTuongNghiepVu G ON G.PhongBanID = F.ID  
WHERE A.ID = '{0}'  
", hoSoKhamBenhID);
                _Sqlcommand.CommandText = sql;
                // Both header tables are filled from the same joins, so they hold the same number
                // of rows for the record.
                _sqlDataAdapter.Fill(ds, "Master_HoSo2");

                _Sqlcommand.CommandType = CommandType.Text;
                // Standard prescription items, with the extra Text1 to Text3 and Value1 to Value2
                // columns this template reads.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
   , B.Text1, B.Text2, B.Text3, B.Value1, B.Value2 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenh B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(ds.Tables["KhoanMuc_DonThuoc"]);

                _Sqlcommand.CommandType = CommandType.Text;
                // Herbal items go into their own table, KhoanMuc_DonThuocDongY.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
   , B.Text1, B.Text2, B.Text3, B.Value1, B.Value2 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenhDongY B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(ds.Tables["KhoanMuc_DonThuocDongY"]);

                _Sqlcommand.CommandType = CommandType.Text;
                // Items from the third item table go into KhoanMuc_DonThuocThuyCham.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, B.VatTuHangHoa1ID, 
CASE WHEN B.TenThuoc IS NOT NULL THEN B.TenThuoc 
ELSE C.Ten END TenThuoc, C.DonViTinh, 
	CONVERT(NVARCHAR(50), CONVERT(INT, B.SoLuong, 1)) + ' ' + CASE WHEN B.DonViTinh IS NULL THEN '' ELSE B.DonViTinh END 'SoLuong', 
	B.HuongDanSuDung, CASE WHEN C.ThuocBaoHiem = 1 THEN N'Thuốc BHYT cấp' ELSE '' END ThuocBaoHiem 
   , B.Text1, B.Text2, B.Text3, B.Value1, B.Value2 
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_KhoanMucHoSoKhamBenhThuyCham B ON A.ID = B.HoSoKhamBenhID 
	LEFT JOIN VatTuHangHoa C ON B.VatTuHangHoa1ID = C.ID 
WHERE A.ID = '{0}'  
ORDER BY ThuocBaoHiem desc, B.ThuTuKhoanMucTrongChungTu 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _sqlDataAdapter.Fill(ds.Tables["KhoanMuc_DonThuocThuyCham"]);

                // Treatment sessions use the same query as the treatment card.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() over (order by (select 1)) as STT, A.ViTri, A.SoPhut, A.MucBaoHo1, A.MucBaoHo2, A.CSCH, A.CSCT, A.Ngay, A.KTV, A.GhiChu  
FROM Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh A 
WHERE A.HoSoKhamBenhID = '{0}' 
", hoSoKhamBenhID);
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                _sqlDataAdapter.Fill(ds.Tables["KhoanMuc_TheLieuTrinh"]);

                // Collects the patient's order items for the record's calendar day, both through
                // child order slips and through direct registrations. Only rows whose service flag
                // GuiXNNgoai is 1 or null are kept; because of the LEFT JOINs, an item with no
                // service row counts as null and is kept. STT follows PhieuKQID order.
                _Sqlcommand.CommandText = string.Format(@"SELECT ROW_NUMBER() OVER (ORDER BY T.PhieuKQID) AS STT, T.* 
FROM ( 
    SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong,  
           CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu  
    FROM Clinic_Phieu PDK INNER JOIN Clinic_Phieu PCD ON PDK.ID = PCD.PhieuChaID  
           INNER JOIN Clinic_PhieuCanLamSang B ON PCD.ID = B.PhieuDangKiID  
           LEFT JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID  
           LEFT JOIN Clinic_DichVu D ON D.ID = C.DichVuID  
           LEFT JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID  
    WHERE PDK.BenhNhanID = '{0}' AND CAST(PDK.Ngay AS DATE) = (SELECT CAST(H.Ngay AS DATE) FROM Clinic_HoSoKhamBenh H WHERE H.ID = '{1}')  
        AND ISNULL(D.GuiXNNgoai, 1) = 1 
    UNION  
     --Phiếu chỉ định k qua đăng kí  
    SELECT B.ID PhieuKQID, B.Ma, E.Ma MaNhom, E.Ten TenNhom, D.Ma MaDV, D.Ten TenDV, C.DichVuChaID, D.ChiSoThongThuong,  
           CASE WHEN ISNULL(C.KetQua, '') <> '' THEN C.KetQua ELSE B.KetLuan END KetQua, N'' GhiChu  
    FROM Clinic_Phieu PDK  
           INNER JOIN Clinic_PhieuCanLamSang B ON PDK.ID = B.PhieuDangKiID   
           LEFT JOIN Clinic_KhoanMucCanLamSang C ON B.ID = C.PhieuCanLamSangID   
           LEFT JOIN Clinic_DichVu D ON D.ID = C.DichVuID   
           LEFT JOIN Clinic_NhomDichVu E ON E.ID = D.NhomDichVuID  
    WHERE PDK.BenhNhanID = '{0}' AND CAST(PDK.Ngay AS DATE) = (SELECT CAST(H.Ngay AS DATE) FROM Clinic_HoSoKhamBenh H WHERE H.ID = '{1}')  
        AND ISNULL(D.GuiXNNgoai, 1) = 1 
) T 
ORDER BY T.PhieuKQID
", benhNhanID, hoSoKhamBenhID);
                // {0} is the caller's patient ID and {1} the record ID; the patient filter uses
                // benhNhanID as given, not the record's own patient.
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.CommandType = CommandType.Text;
                _sqlDataAdapter.Fill(ds.Tables["KhoanMuc_PhieuChiDinh"]);

                // The result rows are rebuilt from dtCanLamSang with STT from 1, as in
                // PrintSoKhamBenh.
                ds.Tables["KhoanMuc_PhieuKetQua"].Clear();
                int stt = 1;
                foreach (DataRow dr in dtCanLamSang.Rows)
                {
                    DataRow drkq = ds.Tables["KhoanMuc_PhieuKetQua"].NewRow();
                    drkq["STT"] = stt++;
                    drkq["Ten"] = GeneralLibs.CommonLib.ConvertToString(dr["TenDV"]);
                    drkq["ChiSoThongThuong"] = GeneralLibs.CommonLib.ConvertToString(dr["ChiSoThongThuong"]);
                    drkq["KetQua"] = GeneralLibs.CommonLib.ConvertToString(dr["KetQua"]);
                    drkq["GhiChu"] = GeneralLibs.CommonLib.ConvertToString(dr["GhiChu"]);
                    ds.Tables["KhoanMuc_PhieuKetQua"].Rows.Add(drkq);
                }

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        ds.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The patient name again supplies the first part of the file name.
                string sohoso = GeneralLibs.CommonLib.ConvertToString(ds.Tables["Master_HoSo"].Rows[0]["TenBN"]);
                sohoso = GeneralLibs.CommonLib.convertToUnSign3(sohoso);
                // Unlike PrintSoKhamBenh, the file name has no layout type part.
                string baseFileName = sohoso.Replace(" ", "") + "_" + hoSoKhamBenhID.ToString() + "_" + Lists.DanhMucStore.CurrentStoreNameUpper() + ".pdf";
                // Type 0 gives this layout a token distinct from types 1 and 3 used by
                // PrintSoKhamBenh.
                string maToken = LinkTraCuu.TaoToken(hoSoKhamBenhID, 0);
                string maTraCuu = LinkTraCuu.TaoMaTraCuu(hoSoKhamBenhID);
                string link = LinkTraCuu.TaoLink(maToken);

                // The connection is closed before the token file and the report.
                _connection.Close();
                try
                {
                    LinkTraCuu.GhiFileXacThuc(hoSoKhamBenhID, maToken, baseFileName);
                }
                catch (Exception exGhi)
                {
                    if (!showPrint)
                        throw;
                    FrmExceptionNotifier.ShowAndLog(exGhi);
                }

                ReportTemplates.Clinic.MauInSoKhamBenh.XtraReportSoKhamBenhA4_BrisaNia xtraReport = new ReportTemplates.Clinic.MauInSoKhamBenh.XtraReportSoKhamBenhA4_BrisaNia();
                try
                {
                    string strQRCode = "";
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = link;
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    // The QR code carries the lookup link unless a fixed QR string is configured.
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;
                // The lookup code is attached with ThemMaVaoReport's default third argument, as on
                // the A4 layouts.
                LinkTraCuu.ThemMaVaoReport(xtraReport.xrBarCode1, maTraCuu);

                xtraReport.DataSource = ds;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                // An empty GUID is passed, so this export is never merged into the combined PDF.
                ExportByOption(xtraReport, exportType, baseFileName, showPrint, default(Guid));
                return link;
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports the report into the EXPORT folder under the application root. When a record ID
        /// is given, a PDF is merged into that record's combined file; the file is then uploaded
        /// and, if asked, previewed. Export or upload errors are rethrown only for background
        /// exports tied to a record; errors while previewing always propagate.
        /// </summary>
        public static void ExportByOption(DevExpress.XtraReports.UI.XtraReport xtraReport, GeneralLibs.ExportToExcel.ExportType exportType, string tenfile, bool showPrint,
            Guid hoSoTongHopID = default(Guid))
        {
            // The form is created only to reach its upload method and is disposed in finally even
            // when export fails.
            BasicForms.FrmBase frm = new BasicForms.FrmBase();
            try
            {
                // The folder path is joined with backslashes, in Windows style.
                string duongdan = GeneralLibs.CommonLib.ThuMucGoc + "\\" + "EXPORT";
                if (!Directory.Exists(duongdan))
                {
                    //tạo thư mục mới
                    Directory.CreateDirectory(duongdan);
                }
                // tenfile is the base name built by the caller, so the same record and layout
                // always map to the same path in this folder.
                string filename = duongdan + "\\" + tenfile;
                // Only PDF and Excel produce a file; the other export types write nothing here.
                switch (exportType)
                {
                    case GeneralLibs.ExportToExcel.ExportType.Pdf:
                        // The PDF is written before the merge step, which reads it from filename.
                        xtraReport.ExportToPdf(filename);
                        // Only exports tied to a record are merged into that record's combined
                        // PDF.
                        if (hoSoTongHopID != Guid.Empty)
                        {
                            try
                            {
                                // Ghép thêm kết quả vào file PDF tổng hợp của hồ sơ.
                                PdfTongHopKetQua.GhepVaoFile(hoSoTongHopID, filename);
                            }
                            catch (Exception ex)
                            {
                                // Chạy nền: để CapNhatLinkTongHopTheoHoSo() bắt lỗi và giữ LinkView cũ.
                                if (!showPrint)
                                    throw;
                                FrmExceptionNotifier.ShowAndLog(ex);
                            }
                        }
                        break;

                    // Excel exports are never merged into the combined file, even when a record ID
                    // is given.
                    case GeneralLibs.ExportToExcel.ExportType.Excel:
                        xtraReport.ExportToXls(filename);
                        break;
                    default:
                        break;
                }
                //Upload file
                frm.UploadFileExportToFTP(filename);
            }
            catch (Exception)
            {
                // Only background record exports rethrow; every other export or upload failure is
                // swallowed and the preview still opens.
                if (hoSoTongHopID != Guid.Empty && !showPrint)
                    throw; // nền: báo lỗi, không hiện report, giữ LinkView cũ
            }
            finally
            {
                frm.Dispose();
            }

            //Lệnh in
            try
            {
                // The preview opens after the file work, so the user still sees the report when an
                // export or upload error was swallowed.
                if (showPrint)
                {
                    ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                    // ShowPreview blocks this thread until the preview closes.
                    _reportPrintToll.ShowPreview();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Previews a test result slip whose item list is the caller's TreeList control, placed in
        /// the detail band. The header comes from the result slip, and the ribbon preview is used.
        /// </summary>
        public bool PrintKetQuaCLSByDanhSachDichVu(Guid phieuKQID, DevExpress.XtraTreeList.TreeList treeList)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                _Sqlcommand.CommandType = CommandType.Text;
                // SoPhieu is prefixed with "Số: " for display, while Ma stays raw for the barcode.
                _Sqlcommand.CommandText = string.Format(@"SELECT N'Số: '+ A.Ma SoPhieu, A.Ma, A.Ngay, BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY, BN.NgaySinh) Tuoi, 
	 BN.SoCMND, C.SoTheBHYT, BN.DiaChi, G.Ten PhongBan, A.KetLuan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_Phieu C ON A.PhieuDangKiID = C.ID 
	INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
	INNER JOIN DoiTuongNghiepVu G ON A.PhongBanID = G.ID 
WHERE A.ID = '{0}' 
", phieuKQID);
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_KetQuaCLS"]);

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The result slip template is filled with the header only; the item list comes
                // from the embedded control.
                ReportTemplates.Clinic.XtraReportKetQuaCanLamSang
                xtraReport = new ReportTemplates.Clinic.XtraReportKetQuaCanLamSang();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_KetQuaCLS"].Rows[0]["Ma"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                // The live TreeList is embedded in the detail band, so the printout shows the tree
                // as it is on screen.
                var dtBand = xtraReport.Bands[BandKind.Detail] as DetailBand;
                // A WinControlContainer is added to the detail band and given the TreeList as its
                // control.
                var cont = new DevExpress.XtraReports.UI.WinControlContainer();
                dtBand.Controls.Add(cont);
                cont.WinControl = treeList;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // ShowRibbonPreview opens the ribbon-style preview window instead of the standard
                // one.
                _reportPrintToll.ShowRibbonPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews a result slip whose items are merged into ChiTietPhieuChiDinh under that
        /// table's column names: the service name as Ten, the normal range as DonViTinh and the
        /// result as TenPhongBan.
        /// </summary>
        public bool PrintKetQuaDienTimNao(Guid phieuKQID)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                // The columns are aliased to existing order-slip item columns so the template can
                // reuse that typed table.
                string sqlKhoanMucPhieuCLS = string.Format(@"SELECT C.Ten, C.ChiSoThongThuong DonViTinh, B.KetQua TenPhongBan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_KhoanMucCanLamSang B ON A.ID = B.PhieuCanLamSangID 
	INNER JOIN Clinic_DichVu C ON C.ID = B.DichVuID 
WHERE A.ID = '{0}' 
", phieuKQID);
                DataTable dtKhoanMucPhieuCLS = GeneralLibs.CommonLib.GetDataBySql(sqlKhoanMucPhieuCLS);
                // Merge copies the rows into the typed table the template binds to.
                _dataSet.Tables["ChiTietPhieuChiDinh"].Merge(dtKhoanMucPhieuCLS);

                _Sqlcommand.CommandType = CommandType.Text;
                // Same result slip header as the tree-list print.
                _Sqlcommand.CommandText = string.Format(@"SELECT N'Số: '+ A.Ma SoPhieu, A.Ma, A.Ngay, BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY, BN.NgaySinh) Tuoi, 
	 BN.SoCMND, C.SoTheBHYT, BN.DiaChi, G.Ten PhongBan, A.KetLuan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_Phieu C ON A.PhieuDangKiID = C.ID 
	INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
	INNER JOIN DoiTuongNghiepVu G ON A.PhongBanID = G.ID 
WHERE A.ID = '{0}' 
", phieuKQID);
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_KetQuaCLS"]);

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The barcode falls back to the result slip number Ma.
                ReportTemplates.Clinic.XtraReportKetQuaDienTimDienNao
                xtraReport = new ReportTemplates.Clinic.XtraReportKetQuaDienTimDienNao();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_KetQuaCLS"].Rows[0]["Ma"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same flow as the previous method, with the X-ray result template.
        /// </summary>
        public bool PrintKetQuaXQuang(Guid phieuKQID)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");
                // Items use the same aliasing into ChiTietPhieuChiDinh as the previous method.
                string sqlKhoanMucPhieuCLS = string.Format(@"SELECT C.Ten, C.ChiSoThongThuong DonViTinh, B.KetQua TenPhongBan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_KhoanMucCanLamSang B ON A.ID = B.PhieuCanLamSangID 
	INNER JOIN Clinic_DichVu C ON C.ID = B.DichVuID 
WHERE A.ID = '{0}' 
", phieuKQID);
                DataTable dtKhoanMucPhieuCLS = GeneralLibs.CommonLib.GetDataBySql(sqlKhoanMucPhieuCLS);
                _dataSet.Tables["ChiTietPhieuChiDinh"].Merge(dtKhoanMucPhieuCLS);

                _Sqlcommand.CommandType = CommandType.Text;
                _Sqlcommand.CommandText = string.Format(@"SELECT N'Số: '+ A.Ma SoPhieu, A.Ma, A.Ngay, BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY, BN.NgaySinh) Tuoi, 
	 BN.SoCMND, C.SoTheBHYT, BN.DiaChi, G.Ten PhongBan, A.KetLuan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_Phieu C ON A.PhieuDangKiID = C.ID 
	INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
	INNER JOIN DoiTuongNghiepVu G ON A.PhongBanID = G.ID 
WHERE A.ID = '{0}' 
", phieuKQID);
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_KetQuaCLS"]);

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // Only the template class differs from the previous method.
                ReportTemplates.Clinic.XtraReportKetQuaXQuang
                xtraReport = new ReportTemplates.Clinic.XtraReportKetQuaXQuang();

                string strQRCode = "";
                try
                {
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_KetQuaCLS"].Rows[0]["Ma"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    xtraReport.xrBarCode1.Text = strQRCode;
                }
                catch (Exception)
                { }
                if (xtraReport.xrBarCode1.Text.Trim() != "")
                    xtraReport.xrBarCode1.Visible = true;
                else
                    xtraReport.xrBarCode1.Visible = false;

                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        // Xuất phiếu kết quả cận lâm sàng kèm bảng chỉ số ra file PDF.
        public static void XuatPhieuKetQuaPdf(Guid phieuKQID, DataTable thongSo, string pathPdf)
        {
            // Writes a result slip to pathPdf without any UI. The header comes from SQL, then a
            // table is built in code from thongSo, which must have Ten, ChiSoThongThuong and
            // KetQua columns. Exceptions go to the caller.
            DataSet _dataSet = new DsClinicChung();
            // The using block closes and disposes the connection even if a Fill throws.
            using (SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                _Sqlcommand.CommandType = CommandType.Text;
                // KetLuan appends the advice on a new line with a "Dặn dò: " label when CanDan has
                // text. Example: conclusion X and advice Y give "X", a line break, then "Dặn dò:
                // Y". The room uses a LEFT JOIN, so a slip without a room still returns a row.
                _Sqlcommand.CommandText = string.Format(@"SELECT N'Số: '+ A.Ma SoPhieu, A.Ma, A.Ngay, BN.Ma MaBenhNhan, BN.Ten TenBenhNhan, BN.GioiTinh, DATEPART(YYYY, BN.NgaySinh) Tuoi, 
	 BN.SoCMND, C.SoTheBHYT, BN.DiaChi, G.Ten PhongBan, 
	 ISNULL(A.KetLuan, N'') + CASE WHEN ISNULL(A.CanDan, N'') <> N'' THEN CHAR(13) + CHAR(10) + N'Dặn dò: ' + A.CanDan ELSE N'' END KetLuan 
FROM Clinic_PhieuCanLamSang A INNER JOIN Clinic_Phieu C ON A.PhieuDangKiID = C.ID 
	INNER JOIN Clinic_BenhNhan BN ON BN.ID = C.BenhNhanID 
	LEFT JOIN DoiTuongNghiepVu G ON A.PhongBanID = G.ID 
WHERE A.ID = '{0}' 
", phieuKQID);
                _sqlDataAdapter.Fill(_dataSet.Tables["Master_KetQuaCLS"]);
            }

            // Same logo rule, written as one combined condition.
            if (Lists.DanhMucLogo.GetFirst() != null && Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });

            ReportTemplates.Clinic.XtraReportKetQuaCanLamSang
            xtraReport = new ReportTemplates.Clinic.XtraReportKetQuaCanLamSang();

            // Unlike the other methods there is no try around this Rows[0] read, so a missing
            // header throws to the caller.
            string strQRCode = GeneralLibs.Config.StringQRCode != "" ? GeneralLibs.Config.StringQRCode
                : GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["Master_KetQuaCLS"].Rows[0]["Ma"]);
            xtraReport.xrBarCode1.Text = strQRCode;
            xtraReport.xrBarCode1.Visible = strQRCode.Trim() != "";

            // The table is added into the existing detail band of the template.
            DetailBand dtBand = xtraReport.Bands[BandKind.Detail] as DetailBand;

            // Column widths: service 241, normal range 200, result 321.
            float[] colW = new float[] { 241, 200, 321 };
            XRTable table = new XRTable();
            // BeginInit and EndInit wrap the row additions so the table lays out once after all
            // rows are added.
            table.BeginInit();
            table.LocationF = new System.Drawing.PointF(0, 0);
            // Width 762 equals the column widths 241 + 200 + 321.
            table.WidthF = 762;
            table.Borders = DevExpress.XtraPrinting.BorderSide.All;
            table.BorderColor = System.Drawing.Color.LightGray;
            // The header row is added first, then one row per thongSo row in order.
            table.Rows.Add(TaoDongPhieuKetQua(new string[] { "DỊCH VỤ (*)", "TRỊ SỐ BÌNH THƯỜNG", "KẾT QUẢ (*)" }
                , colW, tieuDe: true));
            // Each thongSo row supplies name, normal range and result as text in that column
            // order.
            foreach (DataRow dr in thongSo.Rows)
            {
                string[] noiDung = new string[] { GeneralLibs.CommonLib.ConvertToString(dr["Ten"]), GeneralLibs.CommonLib.ConvertToString(dr["ChiSoThongThuong"]), GeneralLibs.CommonLib.ConvertToString(dr["KetQua"]) };
                table.Rows.Add(TaoDongPhieuKetQua(noiDung, colW, tieuDe: false));
            }
            // EndInit completes the layout before the band height is read below.
            table.EndInit();
            // The table is added to the band once, so the detail band renders it a single time.
            dtBand.Controls.Add(table);
            // The band is sized to the table so no empty space is printed under it.
            dtBand.HeightF = table.HeightF;

            xtraReport.DataSource = _dataSet;
            xtraReport.PrintingSystem.ShowMarginsWarning = false;
            // Only a PDF is written; nothing is previewed or uploaded.
            xtraReport.ExportToPdf(pathPdf);
        }

        /// <summary>
        /// Builds one table row with a cell for each text, each cell taking the width at the same
        /// index, so doRong must be at least as long as noiDung. tieuDe selects bold centered Arial
        /// 10 on a light background; other rows use Tahoma 8.25 aligned top-left.
        /// </summary>
        private static DevExpress.XtraReports.UI.XRTableRow TaoDongPhieuKetQua(string[] noiDung, float[] doRong, bool tieuDe)
        {
            DevExpress.XtraReports.UI.XRTableRow dong = new DevExpress.XtraReports.UI.XRTableRow();
            // Cells wrap and grow, so 21 is only the minimum row height.
            dong.HeightF = 21;
            // The number of cells equals the number of texts given.
            for (int i = 0; i < noiDung.Length; i++)
            {
                DevExpress.XtraReports.UI.XRTableCell o = new DevExpress.XtraReports.UI.XRTableCell();
                o.Text = noiDung[i];
                // The widths are expected to add up to the table width set by the caller.
                o.WidthF = doRong[i];
                o.Multiline = true;
                o.WordWrap = true;
                o.CanGrow = true;
                o.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 3, 3, 3);
                // Only the header row gets the background colour; data rows keep the default.
                if (tieuDe)
                {
                    o.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
                    o.BackColor = System.Drawing.Color.FromArgb(245, 245, 240);
                    o.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                }
                else
                {
                    o.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    o.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
                }
                dong.Cells.Add(o);
            }
            return dong;
        }

        /// <summary>
        /// Splits the listing rows at 200000 and previews one tax listing per part, numbered 001
        /// and 002. AddSTT is applied to each part before it is printed.
        /// </summary>
        public bool PrintBangKeThue(DataTable dtAll, DateTime ngay)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");
            DataSet _dataSet = new DataSet();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);

                //Accept
                dtAll.AcceptChanges();

                // Rows are split at 200000 by TienThanhToan: listing 001 holds amounts at or above
                // it, 002 those below.
                List<DataTable> dtlst = SplitTableByValue(dtAll, 200000);
                // The part index supplies the listing number passed to the per-part overload.
                int i = 1;
                // Parts come in threshold order, so 001 always holds the high amounts and 002 the
                // low ones.
                foreach (DataTable dt in dtlst)
                {
                    string so = "";
                    // The listing number is padded to 3 digits, so 1 becomes 001.
                    so = GeneralLibs.CommonLib.FormatSoTheoDoDai(i.ToString(), 3);
                    // AddSTT runs on the part's own copy, so the caller's table is unchanged by
                    // it.
                    GeneralLibs.ExportToExcel.AddSTT(dt, false);

                    // Both parts are previewed, even when one has no rows.
                    PrintBangKeThue(dt, ngay, so);

                    i++;
                }

                _connection.Close();
                return true;
            }
            catch (Exception ex)
            {
                return true;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Previews one tax listing. The rows are merged into KhoanMuc_BangKeThue, and a single
        /// header row is added with the date, listing number and current user's name.
        /// </summary>
        public bool PrintBangKeThue(DataTable ChiTiet, DateTime ngay, string maBangKe)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");

            DataSet _dataSet = new DsClinicChung();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                // Merge copies the part's rows into the typed table the template binds to.
                _dataSet.Tables["KhoanMuc_BangKeThue"].Merge(ChiTiet);

                // The header row is built in code, not read from the database.
                DataRow dr = _dataSet.Tables["Master_BangKeThue"].NewRow();
                dr["Ngay"] = ngay;
                dr["So"] = maBangKe;
                // CurUser must be set; a null user throws here and the method returns false.
                dr["NguoiLapPhieu"] = CustomSecurity.User.CurUser.FullName;

                _dataSet.Tables["Master_BangKeThue"].Rows.Add(dr);

                _connection.Close();

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                ReportTemplates.Clinic.XtraReportBangKeThue
                xtraReport = new ReportTemplates.Clinic.XtraReportBangKeThue();

                // Only a preview is offered.
                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Đang không dùng
        /// </summary>
        /// <param name="originalTable"></param>
        /// <param name="batchSize"></param>
        /// <returns></returns>
        private static List<DataTable> SplitTable(DataTable originalTable, int batchSize)
        {
            List<DataTable> tables = new List<DataTable>();

            int rowsCopied = 0;
            int i = 1;

            DataTable newBatch = originalTable.Clone();
            newBatch.TableName = "Table_" + i.ToString();
            newBatch.Clear();
            foreach (DataRow row in originalTable.Rows)
            {
                DataRow newRow = newBatch.NewRow();
                newRow.ItemArray = row.ItemArray;
                newBatch.Rows.Add(newRow);
                rowsCopied++;
                if (rowsCopied == batchSize)
                {
                    tables.Add(newBatch);
                    i++;
                    newBatch = originalTable.Clone();
                    newBatch.TableName = "Table_" + i.ToString();
                    newBatch.Clear();
                    rowsCopied = 0;
                }
            }
            // A final batch is added only when it has fewer than batchSize rows; an exact multiple
            // would otherwise add an empty table, so it is skipped.
            if (newBatch.Rows.Count < batchSize)
                tables.Add(newBatch);

            return tables;
        }

        /// <summary>
        /// Returns two copied tables in order: amounts at or above the threshold, then amounts
        /// below it. The caller's DefaultView is left filtered with the second filter. Example with
        /// 200000: amounts 250000, 200000 and 150000 split into [250000, 200000] and [150000].
        /// </summary>
        private static List<DataTable> SplitTableByValue(DataTable originalTable, int nguongGiaTri)
        {
            List<DataTable> tables = new List<DataTable>();

            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();

            // The table names Table_1 and Table_2 are set on placeholder tables that ToTable then
            // replaces.
            dt1.TableName = "Table_1";
            dt1.Clear();
            dt2.TableName = "Table_2";
            dt2.Clear();

            // Both filters need the TienThanhToan column; the two sets together hold every
            // non-null row once.
            string filter1 = string.Format("TienThanhToan >= {0}", nguongGiaTri);
            string filter2 = string.Format("TienThanhToan < {0}", nguongGiaTri);

            // Setting RowFilter on the caller's DefaultView changes that view for anyone else
            // using it.
            originalTable.DefaultView.RowFilter = filter1;
            dt1 = originalTable.DefaultView.ToTable();

            originalTable.DefaultView.RowFilter = filter2;
            // The second filter replaces the first, and ToTable copies only the rows below the
            // threshold.
            dt2 = originalTable.DefaultView.ToTable();

            // The high part is added first, which fixes the numbering 001 for it in the caller.
            tables.Add(dt1);
            tables.Add(dt2);

            return tables;
        }

        /// <summary>
        /// Prints or previews the receipt for a registration slip from
        /// Select_ChiTietPhieuThu_Clinic_CoBHYT and adds a CODE128 barcode image of the slip number
        /// to the Logo table. quaCrystalReport false prints directly; true previews. On error the
        /// message is shown and false is returned.
        /// </summary>
        public bool PrintChungTuPhieuThuClinic_CoBHYT(Guid clinic_PhieuID, bool quaCrystalReport)
        {
            FrmProgressBar.StartShowProgress("Đang thực hiện in");
            // DsPhieuThu is the typed dataset whose ChiTietPhieuThu_Clinic and Logo tables the
            // receipt template reads.
            DataSet _dataSet = new DsPhieuThu();
            try
            {
                SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand _Sqlcommand = _connection.CreateCommand();
                SqlDataAdapter _sqlDataAdapter = null;
                _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                _Sqlcommand.CommandType = CommandType.StoredProcedure;
                _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                _Sqlcommand.CommandText = "Select_ChiTietPhieuThu_Clinic_CoBHYT";
                _Sqlcommand.Parameters.Clear();
                _Sqlcommand.Parameters.AddWithValue("@Clinic_PhieuID", clinic_PhieuID);
                // The receipt lines are read by the registration slip ID through a single stored
                // procedure call.
                _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuThu_Clinic");

                _connection.Close();

                // Only the first line's doctor is cleared, since the header fields are read from
                // that row.
                if (GeneralLibs.Config.DuocPhepHienBacSy != GeneralLibs.DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.CoBacSy)
                {
                    _dataSet.Tables["ChiTietPhieuThu_Clinic"].Rows[0]["BacSi"] = "";
                }

                if (Lists.DanhMucLogo.GetFirst() != null)
                {
                    if (Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    {
                        _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });
                    }
                }

                // The barcode block has its own try, so a failure there leaves the receipt without
                // a barcode but still prints it.
                try
                {
                    string strQRCode = "";
                    if (GeneralLibs.Config.StringQRCode == "")
                        strQRCode = GeneralLibs.CommonLib.ConvertToString(_dataSet.Tables["ChiTietPhieuThu_Clinic"].Rows[0]["SoPhieuDK"]);
                    else strQRCode = GeneralLibs.Config.StringQRCode;
                    // The image is saved as BMP bytes into BarcodeSo; a null image from
                    // GenBarCodeImage stores an empty byte array.
                    MemoryStream barcodeData = new MemoryStream();
                    // The text is drawn at BARCODE_WIDTH by BARCODE_HEIGHT pixels.
                    Image img = GenBarCodeImage(strQRCode, BARCODE_WIDTH, BARCODE_HEIGHT);
                    if (img != null)
                        img.Save(barcodeData, System.Drawing.Imaging.ImageFormat.Bmp);
                    // The barcode goes into the first Logo row, so it is stored only when a logo
                    // row exists; otherwise the catch drops it.
                    _dataSet.Tables["Logo"].Rows[0]["BarcodeSo"] = barcodeData.ToArray();
                }
                catch (Exception)
                { }

                XtraReportPhieuThuClinic_CoBHYT
                xtraReport = new XtraReportPhieuThuClinic_CoBHYT();

                // The dataset carries both the logo and the barcode bytes in the Logo table.
                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // Despite its name, quaCrystalReport only chooses between direct print (false) and
                // preview (true).
                if (quaCrystalReport == false)
                    _reportPrintToll.Print();
                else _reportPrintToll.ShowPreview();
                return true;
            }
            catch (Exception ex)
            {
                // The progress bar closes before the message box so the message is not hidden
                // behind it.
                FrmProgressBar.FinishShowProgress();
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints what was paid on a registration or order slip when no receipt voucher is made:
        /// the slip's payment lines (Select_ChiTietPhieuThu_Clinic_CoBHYT reads them by the slip ID)
        /// on the "payment without receipt" layout. xemTruoc shows the preview instead of printing.
        /// </summary>
        public bool PrintThuTienKhongPhieuThuClinic_V2(Guid clinic_PhieuID, bool xemTruoc)
        {
            // Unlike the CoBHYT receipt, there is no progress bar and no barcode, and the doctor
            // is blanked only when at least one line exists.
            DataSet _dataSet = new DsPhieuThu();
            try
            {
                // The using block closes the connection once both procedures have filled their
                // tables.
                using (SqlConnection _connection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString))
                {
                    SqlCommand _Sqlcommand = _connection.CreateCommand();
                    _Sqlcommand.CommandText = "Select_ThongTinDoanhNghiep2";
                    _Sqlcommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter _sqlDataAdapter = new SqlDataAdapter(_Sqlcommand);
                    _sqlDataAdapter.Fill(_dataSet, "ThongTinDoanhNghiep");

                    _Sqlcommand.CommandText = "Select_ChiTietPhieuThu_Clinic_CoBHYT";
                    _Sqlcommand.Parameters.Clear();
                    _Sqlcommand.Parameters.AddWithValue("@Clinic_PhieuID", clinic_PhieuID);
                    // The same procedure as the CoBHYT receipt supplies the lines; only the
                    // template differs.
                    _sqlDataAdapter.Fill(_dataSet, "ChiTietPhieuThu_Clinic");
                }

                // The row-count check keeps an empty result from throwing on Rows[0].
                if (GeneralLibs.Config.DuocPhepHienBacSy != GeneralLibs.DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.CoBacSy
                    && _dataSet.Tables["ChiTietPhieuThu_Clinic"].Rows.Count > 0)
                {
                    _dataSet.Tables["ChiTietPhieuThu_Clinic"].Rows[0]["BacSi"] = "";
                }

                if (Lists.DanhMucLogo.GetFirst() != null && Lists.DanhMucLogo.GetFirst().AnhLogo != null)
                    _dataSet.Tables["Logo"].Rows.Add(new object[] { Lists.DanhMucLogo.GetFirst().AnhLogo });

                // The template for payment without a receipt voucher reads the same DsPhieuThu
                // tables.
                XtraReportThuTienKhongQuaPhieuThuClinic xtraReport = new XtraReportThuTienKhongQuaPhieuThuClinic();
                xtraReport.DataSource = _dataSet;
                xtraReport.PrintingSystem.ShowMarginsWarning = false;
                ReportPrintTool _reportPrintToll = new ReportPrintTool(xtraReport);
                // xemTruoc true opens the preview; false prints directly.
                if (xemTruoc)
                    _reportPrintToll.ShowPreview();
                else
                    _reportPrintToll.Print();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Encodes ma as CODE128, black on white, centered, at the given pixel size and without a
        /// text label. Returns null when BarcodeLib throws, for example on data CODE128 cannot
        /// encode.
        /// </summary>
        private Image GenBarCodeImage(string ma, int width, int height)
        {
            try
            {
                BarcodeLib.Barcode barcodeInstance = new BarcodeLib.Barcode();
                barcodeInstance.Alignment = BarcodeLib.AlignmentPositions.CENTER;
                barcodeInstance.IncludeLabel = false;

                // The variable starts as null, so a failure before Encode leaves nothing to return
                // but null from the catch.
                Image bmpValidationStatus = null;

                // Get raw image
                bmpValidationStatus = barcodeInstance.Encode(BarcodeLib.TYPE.CODE128, ma, Color.Black, Color.White,
                    width, height);

                return bmpValidationStatus;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

    }
}
