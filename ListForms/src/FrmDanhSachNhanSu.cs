/*
 * Shows the personnel catalogue DanhMucNhanSu in a read-only banded grid and routes create, edit,
 * delete and Excel import through the list-form hooks inherited from FrmBaseListForm. LoadData
 * reloads the catalogue from the database, binds its DataTable to gridControl and attaches
 * _NhanSuDataSouce_ColumnChanged. That handler keeps derived fields, such as the unaccented name,
 * the employee code MaNV, the tenure text, the trial end date and the contract status, in step
 * with the fields they come from. The constructor subscribes to the catalogue's Change event so
 * that catalogue changes run LoadData, and Dispose removes that subscription. On Load the grid's
 * number formats are applied and the tenure text of each bound row is recomputed. Editing opens
 * FrmEditNhanSu as a modal dialog, while the import reads a sheet by column position, inserts one
 * entity per named row and reloads the list at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using BasicForms;
using GeneralLibs;
using Lists;
using DevExpress.XtraEditors.Repository;

namespace ListForms
{
    /// <summary>
    /// The list form overrides the base hooks LoadData, CreateNew, Edit, Delete and
    /// ImportFromExcel. InitGridColumns is left empty because every band and column is created in
    /// InitializeComponent. The rows shown come only from the catalogue's DataTable.
    /// </summary>
    public class FrmDanhSachNhanSu : FrmBaseListForm
    {
        /// <summary>
        /// Hosts gridView as its main view and also holds bandedGridView1 in its view collection.
        /// It is docked to fill the form. Its DataSource is set only by LoadData, and
        /// _NhanSuDataSouce reads the rows back from it.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControl;
        /// <summary>
        /// The main view holds 21 bands in display order, with the footer and the auto-filter row
        /// turned on. It is sorted ascending on MaLDSTT by display text, so codes are ordered as
        /// text and "10" comes before "9". Its selected rows are what Edit and Delete act on.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gridView;
        /// <summary>
        /// gridBand25, gridBand26 and gridBand24 are the bands fixed to the left. The count, the
        /// tax code, the employee code parts and the full name therefore stay in view while the
        /// other bands scroll horizontally.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand25;
        /// <summary>
        /// colDelete has no FieldName set, so no row value is bound to it.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDelete;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoDem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMST;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand26;
        /// <summary>
        /// These four columns make up the "Mã LĐ" band. MaLDThang and MaLDNam are written by the
        /// NgayVao case of the ColumnChanged handler. MaNV is the concatenation that the handler
        /// rebuilds from PhongBanMa, MaLDNam, MaLDThang, CN and MaLDSTT.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaLDThang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaLDSTT;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaLDNam;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMaNV;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoTen;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHoTenKhongDau;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGioiTinh;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        /// <summary>
        /// colPhongBanTen and colPhongBanMa share the "Phòng ban" band. Only the code PhongBanMa
        /// takes part in MaNV; the department name does not.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPhongBanTen;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPhongBanMa;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        /// <summary>
        /// CN is one of the parts of MaNV, so a change to CN runs the rebuild case in the
        /// ColumnChanged handler.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChucVu;
        /// <summary>
        /// NgayVao is the source column for NgayVaoNgay, NgayVaoThang, NgayVaoNam, MaLDThang,
        /// MaLDNam, SoNamLamViec and HetThuViecNgay.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayVao;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayVaoNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayVaoThang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayVaoNam;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        /// <summary>
        /// Holds text, not a number. It is rewritten on Load and whenever NgayVao changes, so
        /// between those moments it reflects the time of the last recalculation.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoNamLamViec;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        /// <summary>
        /// The three trial-end columns share one band. HetThuViecNgay itself is set from NgayVao
        /// plus 61 days, and the handler then splits it into HetThuViecThang and HetThuViecNam.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHetThuViecNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHetThuViecThang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHetThuViecNam;
        /// <summary>
        /// gridBand12 has no caption and holds 22 columns, running from NgaySinh to ThoiHanHopDong.
        /// The last three are the contract columns with blue headers.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        /// <summary>
        /// NgaySinh feeds NgaySinhThang and NgaySinhNam. In gridBand12 the year column is placed
        /// before the month column.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgaySinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgaySinhNam;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgaySinhThang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChucMungSinhNhat;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDanToc;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDKHKThuongTru;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDiaChiThuongTru;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDienThoai;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSoCMND;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayCap;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNoiCap;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrinhDo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colChuyenNganh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHinhThucDaoTao;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTienSi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDaiHoc;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCaoDang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTrungCap;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPhoThong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNgayKyHopDong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLoaiHopDong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colThoiHanHopDong;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        /// <summary>
        /// Both status columns hold text written by the handler. The first holds the expiry warning
        /// or "", and the second holds one of the three status strings.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHDSapHetHan;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHDTrangThai;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        /// <summary>
        /// Each contract band, "HĐLĐ lần 1" and "HĐLĐ lần 2", holds number, type, start date and
        /// end date. The two dates are copied on import only when they were parsed.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan1So;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan1Loai;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan1TuNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan1DenNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan2So;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan2Loai;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan2TuNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHDLan2DenNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        /// <summary>
        /// BHXHMucDong is read as an integer during import, while BHXHSo and BHXHGhiChu are read as
        /// text.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBHXHSo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBHXHMucDong;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBHXHGhiChu;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        /// <summary>
        /// NghiViecNgay drives SoDem, NghiViecThang and the status text through the NghiViecNgay
        /// case of the ColumnChanged handler.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNghiViecNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNghiViecThang;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNghiViecNotBoViec;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNghiViecLyDo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        /// <summary>
        /// The family band holds 12 columns: parents, spouse and the spouse's workplace, and four
        /// children, each with a birth-year column.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDBo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDMe;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDChongVo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDChongVoDonVi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon1NamSinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon2NamSinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon3NamSinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGDCon4NamSinh;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        /// <summary>
        /// The document-status columns are read as nullable booleans during import, except the note
        /// column TinhTrangHoSoGhiChu, which is text.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHSSoYeuLyLich;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoGiayKhaiSinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoGiayKhamSK;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoCMND;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoSoHoKhau;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoBangCap;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoChungChi;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTinhTrangHoSoGhiChu;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        /// <summary>
        /// DieuChuyenNgayQuyetDinh is read from the sheet as text and is converted to a date only
        /// when it is assigned to the entity.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDieuChuyenViTri1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDieuChuyenViTri2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDieuChuyenNgayQuyetDinh;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDieuChuyenSoQuyetDinh;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNguoiGioiThieu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoNhiem;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBoNhiemNgay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuaTrinhTruocKhiVaoThoiGian;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuaTrinhTruocKhiVaoCTY;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGhiChu;
        private RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls first and then subscribes Instance_Change to the shared
        /// catalogue's Change event. Because the catalogue is one shared instance, this
        /// subscription keeps the form reachable from it until Dispose removes the handler. Without
        /// that removal, a disposed form would still be called on each catalogue change.
        /// </summary>
        public FrmDanhSachNhanSu()
        {
            // The grid must exist before the subscription below, because a Change event calls
            // LoadData, and LoadData sets gridControl.DataSource.
            InitializeComponent();

            (DanhMucNhanSu.Instance as DanhMucDoiTuong).Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        /// <summary>
        /// A DataView is copied through ToTable, so writes to the returned table do not reach the
        /// grid. Only a DataTable source gives the live rows.
        /// </summary>
        private DataTable _NhanSuDataSouce
        {
            // Picks the row source by the runtime type of gridControl.DataSource. A bound
            // DataTable is returned as is, and a DataView is flattened into a new table. Any other
            // source, including none at all, gives null, so callers that enumerate Rows or attach
            // events must run after LoadData has bound a DataTable.
            get
            {
                if (gridControl.DataSource is DataTable)
                    return gridControl.DataSource as DataTable;
                else if (gridControl.DataSource is DataView)
                    return (gridControl.DataSource as DataView).ToTable();
                else
                    return null;
            }

        }

        /// <summary>
        /// Reloads the whole list from the database on every catalogue change, so even a single
        /// saved record costs a full reload and a rebinding of the grid.
        /// </summary>
        void Instance_Change()
        {
            LoadData();
        }

        /// <summary>
        /// Runs once when the form is loaded, through the Load event wired in InitializeComponent.
        /// The tenure text it writes reaches the grid only when the source is a DataTable. With a
        /// DataView source the loop fills a copy that is then discarded.
        /// </summary>
        private void FrmDanhSachNhanSu_Load(object sender, EventArgs e)
        {
            try
            {
                // Number formatting is applied before the tenure pass. A failure here is reported
                // but does not stop the tenure pass.
                FrmBase.FormatNumberInGridViewAdv(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // Tenure is measured against CommonLib.GetSystemDateTime at the moment of loading. The
            // stored text therefore ages until the form is loaded again or the row's NgayVao
            // changes.
            try
            {
                // format 'Số năm làm việc'
                DateTime d_NgayVao;
                // The three locals are declared once outside the loop and are overwritten for each
                // row that has a usable NgayVao.
                TimeSpan ts_LamViec;
                string str_SoNam;
                // This throws when the grid source is neither a DataTable nor a DataView, because
                // the getter then returns null. The catch below ends the whole pass silently, so
                // any row after a failure keeps its stored tenure text.
                foreach (DataRow row in _NhanSuDataSouce.Rows)
                {
                    // Rows whose NgayVao is empty or unparsable come back as DateTime.MinValue and
                    // keep whatever SoNamLamViec they already held.
                    if (CommonLib.ConvertToDateTime(row["NgayVao"]) != DateTime.MinValue)
                    {
                        d_NgayVao = CommonLib.ConvertToDateTime(row["NgayVao"]);
                        // TotalDays includes the time of day, so the result depends on the hour as
                        // well as the date. For example, a joining time exactly 365 days and 12
                        // hours ago gives TotalDays 365.5: 1 whole year, and ceiling(0.5 / 30) = 1
                        // month, so the text is "1 năm 1 tháng".
                        ts_LamViec = CommonLib.GetSystemDateTime() - d_NgayVao;
                        // Tenure text: whole years are TotalDays / 365 truncated, and months are
                        // the remaining days / 30 rounded up. For example, 400 days gives "1 năm 2
                        // tháng" (35 / 30 = 1.17, ceiling 2). An exact multiple of 365 days gives
                        // 0 months.
                        str_SoNam = string.Format("{0} năm {1} tháng", (int)(ts_LamViec.TotalDays / 365), Math.Ceiling((ts_LamViec.TotalDays % 365 / 30)));
                        // If the ColumnChanged handler is attached, this write reaches it, but
                        // SoNamLamViec has no case there, so nothing further is derived from it.
                        row["SoNamLamViec"] = str_SoNam;
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        #region Convert Vietnamess to English languages
        // http://stackoverflow.com/questions/249087/how-do-i-remove-diacritics-accents-from-a-string-in-net
        /// <summary>
        /// Chuyển ký tự có dấu thành không dấu
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string convertToUnSign3(string s)
        {
            // FormD splits each accented letter into a base letter plus combining marks, and the
            // regex strips those marks. For example "Nguyễn" becomes "Nguyen". A null input
            // throws.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\p{IsCombiningDiacriticalMarks}+");
            // FormD must come before the regex. On precomposed text such as "ễ" there are no
            // separate combining marks for the pattern to remove, so the accented letters would
            // pass through unchanged.
            string temp = s.Normalize(NormalizationForm.FormD);
            // 'đ' and 'Đ' are separate letters rather than a base letter plus a mark, so
            // normalization leaves them intact and they are mapped by hand.
            return regex.Replace(temp, String.Empty).Replace('đ', 'd').Replace('Đ', 'D');
        }
        #endregion

        /// <summary>
        /// Every assignment to curRow inside this handler raises ColumnChanged again for that
        /// column. Setting HetThuViecNgay from NgayVao therefore re-enters the "HetThuViecNgay"
        /// case and fills its month and year. Keep each case free of writes back to its own column,
        /// or it will recurse.
        /// </summary>
        private void _NhanSuDataSouce_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The whole handler sits inside one try, so an error in any case is shown and logged
            // instead of reaching the DataTable write that raised the event. An example is a row
            // that lacks one of the named columns. That write has already been applied, and any
            // derived fields set before the error stay set.
            try
            {
                // e.Row is the row whose column just changed. Every derived value is written back
                // into that same row and never into other rows.
                DataRow curRow = e.Row;

                // Only the columns named in the cases below trigger any work. Columns that the
                // handler writes, such as MaLDThang, MaLDNam, MaNV and SoNamLamViec, have no case,
                // and this is what ends each chain of re-entries. It is also why the NgayVao case
                // rebuilds MaNV itself instead of relying on its write to MaLDThang.
                switch (e.Column.ColumnName)
                {
                    // A DBNull name gives "" through ToString, so HoTenKhongDau becomes empty
                    // rather than the conversion failing.
                    case "HoTen":
                        // HoTenKhongDau is kept as an unaccented copy of HoTen whenever the name
                        // changes.
                        curRow["HoTenKhongDau"] = convertToUnSign3(curRow["HoTen"].ToString());
                        break;

                    // The order here matters: MaLDThang and MaLDNam must be written before MaNV is
                    // rebuilt, because MaNV reads them back from the row.
                    case "NgayVao":
                        if (CommonLib.ConvertToDateTime(curRow["NgayVao"]) != DateTime.MinValue)
                        {
                            DateTime date = CommonLib.ConvertToDateTime(curRow["NgayVao"]);
                            int month = date.Month;
                            string sMonth = month.ToString();
                            // The month is zero-padded to two digits so the code keeps a fixed
                            // width, for example 3 becomes "03" and 11 stays "11".
                            if (month < 10)
                                sMonth = "0" + month.ToString();

                            // This write re-enters the handler, but MaLDThang has no case, so the
                            // employee code has not yet been rebuilt at this point.
                            curRow["MaLDThang"] = sMonth;
                            // This keeps the last two digits of a four-digit year, for example
                            // 2015 becomes "15".
                            curRow["MaLDNam"] = (((int)date.Year).ToString()).Substring(2, 2);

                            // The day, month and year are stored as separate integers. For 15
                            // March 2015 they are 15, 3 and 2015, while MaLDThang keeps the padded
                            // text "03".
                            curRow["NgayVaoNgay"] = date.Day;
                            curRow["NgayVaoThang"] = date.Month;
                            curRow["NgayVaoNam"] = date.Year;

                            // format 'Số năm làm việc'
                            TimeSpan ts_LamViec = CommonLib.GetSystemDateTime() - date;
                            // The month part can run from 0 to 13, because up to 364 leftover days
                            // are divided by 30 and rounded up. For example, 364 days gives
                            // ceiling(12.13) = 13, printed as "0 năm 13 tháng".
                            string str_SoNam = string.Format("{0} năm {1} tháng", (int)(ts_LamViec.TotalDays / 365), Math.Ceiling((ts_LamViec.TotalDays % 365 / 30)));
                            // This formula and the one in FrmDanhSachNhanSu_Load must stay
                            // identical. Otherwise a row would show different tenure depending on
                            // whether it was last recomputed at load time or on an edit.
                            curRow["SoNamLamViec"] = str_SoNam;

                            // MaNV
                            curRow["MaNV"] = CommonLib.ConvertToString(curRow["PhongBanMa"]) + CommonLib.ConvertToString(curRow["MaLDNam"]) + CommonLib.ConvertToString(curRow["MaLDThang"]) + CommonLib.ConvertToString(curRow["CN"]) + CommonLib.ConvertToString(curRow["MaLDSTT"]);

                            //format HetThuViec = NgayVao + 61
                            curRow["HetThuViecNgay"] = date.AddDays(61);
                        }
                        else
                        {
                            // Clearing NgayVao resets every derived field to its empty form: ""
                            // for text, 0 for the date parts, and DBNull for the trial end date.
                            // The DBNull re-entry then zeroes HetThuViecThang/Nam.
                            curRow["MaLDThang"] = "";
                            // Clearing NgayVao does not rebuild MaNV, so the code keeps the year
                            // and month parts it had until PhongBanMa, CN or MaLDSTT next changes.
                            curRow["MaLDNam"] = "";

                            // The date parts are reset to 0 rather than DBNull, so grid filters
                            // and footer sums see zero for a missing joining date.
                            curRow["NgayVaoNgay"] = 0;
                            curRow["NgayVaoThang"] = 0;
                            curRow["NgayVaoNam"] = 0;

                            curRow["SoNamLamViec"] = "";
                            curRow["HetThuViecNgay"] = System.DBNull.Value;
                        }
                        break;

                    // A change to any part of the employee code rebuilds MaNV from the parts
                    // currently in the row. An empty part just drops out of the concatenation.
                    case "PhongBanMa":
                    case "CN":
                    // The parts are joined in the order department, year, month, CN, sequence. For
                    // example, PhongBanMa "KT", MaLDNam "15", MaLDThang "03", CN "A" and MaLDSTT
                    // "012" give MaNV "KT1503A012". The year comes before the month here, which is
                    // not the order of the columns in the grid.
                    case "MaLDSTT":

                        // MaNV
                        curRow["MaNV"] = CommonLib.ConvertToString(curRow["PhongBanMa"]) + CommonLib.ConvertToString(curRow["MaLDNam"]) + CommonLib.ConvertToString(curRow["MaLDThang"]) + CommonLib.ConvertToString(curRow["CN"]) + CommonLib.ConvertToString(curRow["MaLDSTT"]);
                        break;

                    // Reached both from direct edits and from the NgayVao case, which writes
                    // NgayVao plus 61 days. For a joining date of 1 March 2015 that is 1 May 2015,
                    // so month 5 and year 2015 are stored.
                    case "HetThuViecNgay":
                        if (CommonLib.ConvertToDateTime(curRow["HetThuViecNgay"]) != DateTime.MinValue)
                        {
                            DateTime date = CommonLib.ConvertToDateTime(curRow["HetThuViecNgay"]);
                            curRow["HetThuViecThang"] = date.Month;
                            curRow["HetThuViecNam"] = date.Year;
                        }
                        else
                        {
                            // A cleared trial end date resets both parts to 0, the same empty form
                            // used for NgayVao's parts.
                            curRow["HetThuViecThang"] = 0;
                            curRow["HetThuViecNam"] = 0;
                        }
                        
                        break;
                    // An empty birth date leaves NgaySinhThang/Nam untouched rather than zeroing
                    // them.
                    case "NgaySinh":
                        // Only the month and year are split out; there is no day column for the
                        // birth date.
                        if (CommonLib.ConvertToDateTime(curRow["NgaySinh"]) != DateTime.MinValue)
                        {
                            DateTime date = CommonLib.ConvertToDateTime(curRow["NgaySinh"]);
                            curRow["NgaySinhThang"] = date.Month;
                            curRow["NgaySinhNam"] = date.Year;
                        }
                        
                        break;

                    // Both contract flags are recomputed only when ThoiHanHopDong changes, and
                    // only when it holds a date. Edits to NghiViecNgay or HetThuViecNgay alone do
                    // not re-run this block.
                    case "ThoiHanHopDong":
                        // A worked example with no leaving date. An expiry 20 days ahead sets the
                        // warning, while an expiry 40 days ahead, or one already past, clears it.
                        // A trial end 10 days ahead gives a difference of -10 days and the status
                        // "Đang thử việc". A trial end in the past gives "Đang làm việc".
                        if (CommonLib.ConvertToDateTime(curRow["ThoiHanHopDong"]) != DateTime.MinValue)
                        {
                            DateTime d_HopDong = CommonLib.ConvertToDateTime(curRow["ThoiHanHopDong"]);
                            // Both locals start at MinValue, which the comparisons below treat as
                            // "no date". They are replaced only when the row holds a parsable
                            // date.
                            DateTime d_NghiViec = DateTime.MinValue;
                            DateTime d_HetThuViec = DateTime.MinValue;
                            if (CommonLib.ConvertToDateTime(curRow["NghiViecNgay"]) != DateTime.MinValue)
                            {
                                d_NghiViec = CommonLib.ConvertToDateTime(curRow["NghiViecNgay"]);
                            }
                            if (CommonLib.ConvertToDateTime(curRow["HetThuViecNgay"]) != DateTime.MinValue)
                            {
                                d_HetThuViec = CommonLib.ConvertToDateTime(curRow["HetThuViecNgay"]);
                            }
                            
                            // This value is positive while the expiry date is still ahead of now
                            // and negative once it has passed.
                            TimeSpan ts_HopDong = d_HopDong - CommonLib.GetSystemDateTime();
                            // When there is no trial end date, d_HetThuViec stays MinValue. This
                            // makes the difference very large and positive, so the row never
                            // counts as on trial.
                            TimeSpan ts_ThuViec = CommonLib.GetSystemDateTime() - d_HetThuViec;

                            // The warning is set only when the expiry date falls within the next
                            // 30 days and there is no leaving date.
                            if ((0 < ts_HopDong.TotalDays && ts_HopDong.TotalDays < 30) && d_NghiViec == DateTime.MinValue)
                                curRow["TinhTrangHDSapHetHan"] = "Sắp hết hạn HĐLĐ";
                            else
                                curRow["TinhTrangHDSapHetHan"] = "";

                            // A leaving date takes precedence over the trial state. A row is "on
                            // trial" only while now is before the trial end and there is no
                            // leaving date.
                            if ((ts_ThuViec.TotalDays < 0) && d_NghiViec == DateTime.MinValue)
                                curRow["TinhTrangHDTrangThai"] = "Đang thử việc";
                            else if (d_NghiViec != DateTime.MinValue)
                                curRow["TinhTrangHDTrangThai"] = "Đã nghỉ việc";
                            else
                                curRow["TinhTrangHDTrangThai"] = "Đang làm việc";
                        }
                        break;

                    case "NghiViecNgay":
                        // Apart from the ThoiHanHopDong case, this is the only place that writes
                        // TinhTrangHDTrangThai. Its write stands until ThoiHanHopDong is written
                        // again.
                        if (CommonLib.ConvertToDateTime(curRow["NghiViecNgay"]) != DateTime.MinValue)
                        {
                            // SoDem is -1 for someone with a leaving date and 1 otherwise. The
                            // footer can sum it as a head count.
                            curRow["SoDem"] = -1;

                            /// format hợp đồng
                            DateTime d_NghiViec = CommonLib.ConvertToDateTime(curRow["NghiViecNgay"]);
                            if (d_NghiViec != DateTime.MinValue)
                            {
                                // A leaving date overrides any contract-expiry warning and status
                                // set earlier.
                                curRow["TinhTrangHDTrangThai"] = "Đã nghỉ việc";
                                curRow["TinhTrangHDSapHetHan"] = "";
                                // NghiViecThang gets only the month of leaving, for example 6 for
                                // a date in June; no separate year column is written.
                                curRow["NghiViecThang"] = d_NghiViec.Month;
                            }
                            
                        }
                        else
                        {
                            // Clearing the leaving date restores SoDem to 1 and NghiViecThang to
                            // 0. It does not touch TinhTrangHDTrangThai, which keeps "Đã nghỉ
                            // việc" until ThoiHanHopDong is written again.
                            curRow["SoDem"] = 1;
                            curRow["NghiViecThang"] = 0;
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Columns are defined in the designer, so there is nothing to build here.
        /// </summary>
        public override void InitGridColumns()
        {

        }

        /// <summary>
        /// This reloads the list from the database and rebinds the grid. It runs on every catalogue
        /// Change event and after every import.
        /// </summary>
        public override void LoadData()
        {
            // Any failure while loading or binding is shown and logged. A failure before the
            // DataSource assignment leaves the previous source in place.
            try
            {
                // gridDSDoiTuong is hidden so that gridControl, which fills the form, is the only
                // list shown.
                this.gridDSDoiTuong.Visible = false;
                // The catalogue is refreshed from the database before its DataTable is bound, so
                // the grid reflects the stored records.
                DanhMucNhanSu.Instance.LoadFromDB();
                // Binding the DataTable itself rather than a view is what lets _NhanSuDataSouce
                // return the live rows to the Load pass and to the event subscription below.
                this.gridControl.DataSource = DanhMucNhanSu.Instance.DataTable;

                // The grid stays read-only; records are changed through FrmEditNhanSu instead.
                this.gridView.OptionsBehavior.Editable = false;

                // tạo sự kiện format số năm làm việc theo ngày nhập vào
                _NhanSuDataSouce.ColumnChanged+=new DataColumnChangeEventHandler(_NhanSuDataSouce_ColumnChanged);

                DanhMucNhanSu.Instance.DataTable.ColumnChanged += new DataColumnChangeEventHandler(_NhanSuDataSouce_ColumnChanged);



                // The import button is made visible on every load, so the Excel import is offered
                // whenever the list has been bound.
                barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the editor with no record. Nothing here reloads the list when the dialog closes,
        /// so the list changes only if the catalogue raises Change.
        /// </summary>
        public override void CreateNew()
        {
            // Exceptions are swallowed here with no message, unlike LoadData and Delete, which
            // show and log them.
            try
            {
                // A null argument opens the edit form for a new record.
                FrmEditNhanSu frmEdit = new FrmEditNhanSu(null);
                frmEdit.ShowDialog();
            }
            catch
            { }
        }

        /// <summary>
        /// Editing requires the Edit bit of the current user's right on this form and does nothing
        /// without it. Only the first selected row is opened.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                // The right is looked up for the signed-in user by this form's Name,
                // "FrmDanhSachNhanSu", and comes back as a set of bit flags.
                CustomSecurity.Right right = CustomSecurity.User.CurUser.GetRight(this.Name);
                // A zero result of the AND means the Edit flag is absent, and the method then
                // returns without any message.
                if ((right & CustomSecurity.Right.Edit) <= 0) return;

                // GetSelectedRows returns row handles in the view. When several rows are selected,
                // only the one at index 0 is opened.
                int[] iSelectedRows = gridView.GetSelectedRows();

                if (iSelectedRows != null && iSelectedRows.Length > 0)
                {
                    int idx = iSelectedRows[0];
                    // GetRow returns the data object behind the handle. That object is a
                    // DataRowView when the source is a DataTable, and any other kind of object is
                    // ignored.
                    object obj = gridView.GetRow(idx);
                    if (obj != null)
                    {
                        if (obj is DataRowView)
                        {

                            // Column 0 of the bound row is expected to hold the record's Guid key.
                            Guid nhanSuID = (Guid)((DataRowView)obj)[0];
                            // The dialog receives the catalogue entity found by the key from the
                            // grid row, not the DataRowView itself.
                            FrmEditNhanSu frmEdit = new FrmEditNhanSu(DanhMucNhanSu.Instance.GetByID(nhanSuID));
                            frmEdit.ShowDialog();
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// This deletes only the first selected row, after a Yes/No confirmation. The log entry is
        /// written only after DeleteFromDB returns.
        /// </summary>
        protected override void Delete()
        {
            try
            {

                // The same selection rule as in Edit applies: only the first selected handle is
                // used.
                int[] iSelectedRows = gridView.GetSelectedRows();
                if (iSelectedRows != null && iSelectedRows.Length > 0)
                {
                    int idx = iSelectedRows[0];
                    object obj = gridView.GetRow(idx);
                    if (obj != null)
                    {
                        if (obj is DataRowView)
                        {
                            // Column 0 is cast straight to Guid, so a row whose first column is
                            // not a Guid throws, and the catch below shows and logs the error.
                            Guid nhanSuID = (Guid)((DataRowView)obj)[0];
                            NhanSu nhanSu = DanhMucNhanSu.Instance.GetByID(nhanSuID);
                            string maNhanSu = nhanSu.MaNV;
                            if (nhanSu != null)
                            {
                                // Answering No returns before anything is deleted; the dialog
                                // offers only Yes and No.
                                if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                                // The list is not reloaded here. The row leaves the grid only
                                // through a later reload, such as one caused by the catalogue's
                                // Change event.
                                nhanSu.DeleteFromDB();

                                // The log entry uses maNhanSu, which was read from the entity
                                // before the deletion, together with the action text "Xóa".
                                NhatKySuDung.Insert2DB("Xóa", string.Format("nhân sự - mã: {1}", CustomSecurity.User.CurUser.UserName, maNhanSu));
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The bulk import reads the sheet by column position, not by header. The sheet must have
        /// at least 90 columns, and the sheet column order must match the read order below exactly.
        /// </summary>
        protected override void ImportFromExcel()
        {
            try
            {
                // import from excel to datatable

                DataTable myTable = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                // Returning here, or at the column-count check below, still runs the finally
                // block. The progress window is therefore finished and the list reloaded even
                // though no progress window was started.
                if (myTable == null || myTable.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // Rows whose sixth column is empty are dropped before the loop, so blank spacer
                // rows do not count toward the index.
                string filter = "Column6 <> ''";

                // Sheets with fewer than 90 columns are abandoned with no message.
                if (myTable.Columns.Count < 90) return;

                // RowFilter followed by ToTable copies only the matching rows into a new table, so
                // the loop index counts filtered rows, not sheet rows.
                myTable.DefaultView.RowFilter = filter;
                myTable = myTable.DefaultView.ToTable();

                // Every exit after this point, normal or through an exception, closes the progress
                // window in the finally block.
                FrmProgressBar.StartShowProgress();
                // n_Current counts processed rows from 1 and is shown against the filtered row
                // count.
                int n_Current = 1;

                // ghép vào database
                // i = 2, bắt đầu từ dòng thứ 3 trở về sau
                for (int i = 2; i < myTable.Rows.Count; i++)
                {
                    try
                    {

                        // j_ advances once per read. Inserting, removing or reordering any read
                        // below shifts every later field onto the wrong column.
                        int j_ = 0;
                        // There are 90 reads in all, at positions 0 to 89, ending with GhiChu.
                        // This is why sheets narrower than 90 columns are refused. SoDem is read
                        // from position 0.
                        int SoDem = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        // Text fields go through ConvertToString, counts through convertInt, flags
                        // through ConvertToBool and dates through ConvertToDateTime. Derived
                        // fields such as MaNV, SoNamLamViec and the contract status texts are
                        // taken from the sheet as read and are not recomputed here.
                        string MST = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //MaLDThang
                        string MaLDThang = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //MaLDSTT
                        string MaLDSTT = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //MaLDNam
                        string MaLDNam = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //MaNV
                        string MaNV = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HoTen
                        string HoTen = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HoTenKhongDau
                        string HoTenKhongDau = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GioiTinh
                        string GioiTinh = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //PhongBanTen
                        string PhongBanTen = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //PhongBanMa
                        string PhongBanMa = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //CN
                        string CN = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //ChucVu
                        string ChucVu = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //NgayVao
                        DateTime? NgayVao = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //NgayVaoNgay
                        int NgayVaoNgay = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //NgayVaoThang
                        int NgayVaoThang = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //NgayVaoNam
                        int NgayVaoNam = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //SoNamLamViec
                        string SoNamLamViec = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HetThuViecNgay
                        DateTime? HetThuViecNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //HetThuViecThang
                        int HetThuViecThang = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //HetThuViecNam
                        int HetThuViecNam = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //NgaySinh
                        DateTime? NgaySinh = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //NgaySinhThang
                        int NgaySinhThang = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //NgaySinhNam
                        int NgaySinhNam = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //ChucMungSinhNhat
                        string ChucMungSinhNhat = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DanToc
                        string DanToc = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DKHKThuongTru
                        string DKHKThuongTru = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DiaChiThuongTru
                        string DiaChiThuongTru = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DienThoai
                        string DienThoai = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //SoCMND
                        string SoCMND = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //NgayCap
                        DateTime? NgayCap = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //NoiCap
                        string NoiCap = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //TrinhDo
                        string TrinhDo = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //ChuyenNganh
                        string ChuyenNganh = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HinhThucDaoTao
                        string HinhThucDaoTao = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //TienSi
                        bool TienSi = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //DaiHoc
                        bool DaiHoc = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //CaoDang
                        bool CaoDang = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TrungCap
                        bool TrungCap = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //PhoThong
                        bool PhoThong = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //NgayKyHopDong
                        DateTime? NgayKyHopDong = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //LoaiHopDong
                        string LoaiHopDong = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //ThoiHanHopDong
                        DateTime? ThoiHanHopDong = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //TinhTrangHDSapHetHan
                        string TinhTrangHDSapHetHan = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //TinhTrangHDTrangThai
                        string TinhTrangHDTrangThai = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HDLan1So
                        string HDLan1So = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HDLan1Loai
                        string HDLan1Loai = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HDLan1TuNgay
                        DateTime? HDLan1TuNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //HDLan1DenNgay
                        DateTime? HDLan1DenNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //HDLan2So
                        string HDLan2So = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HDLan2Loai
                        string HDLan2Loai = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //HDLan2TuNgay
                        DateTime? HDLan2TuNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //HDLan2DenNgay
                        DateTime? HDLan2DenNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //BHXHSo
                        string BHXHSo = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //BHXHMucDong
                        int BHXHMucDong = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //BHXHGhiChu
                        string BHXHGhiChu = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //NghiViecNgay
                        DateTime? NghiViecNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //NghiViecThang
                        int NghiViecThang = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //NghiViecNotBoViec
                        string NghiViecNotBoViec = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //NghiViecLyDo
                        string NghiViecLyDo = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDBo
                        string GDBo = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDMe
                        string GDMe = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDChongVo
                        string GDChongVo = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDChongVoDonVi
                        string GDChongVoDonVi = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDCon1
                        string GDCon1 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDCon1NamSinh
                        int GDCon1NamSinh = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //GDCon2
                        string GDCon2 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDCon2NamSinh
                        int GDCon2NamSinh = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //GDCon3
                        string GDCon3 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDCon3NamSinh
                        int GDCon3NamSinh = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //GDCon4
                        string GDCon4 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GDCon4NamSinh
                        int GDCon4NamSinh = CommonLib.convertInt(myTable.Rows[i][j_++]);

                        //TinhTrangHSSoYeuLyLich
                        bool? TinhTrangHSSoYeuLyLich = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoGiayKhaiSinh
                        bool? TinhTrangHoSoGiayKhaiSinh = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoGiayKhamSK
                        bool? TinhTrangHoSoGiayKhamSK = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoCMND
                        bool? TinhTrangHoSoCMND = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoSoHoKhau
                        bool? TinhTrangHoSoSoHoKhau = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoBangCap
                        bool? TinhTrangHoSoBangCap = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoChungChi 
                        bool? TinhTrangHoSoChungChi = CommonLib.ConvertToBool(myTable.Rows[i][j_++]);

                        //TinhTrangHoSoGhiChu
                        string TinhTrangHoSoGhiChu = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DieuChuyenViTri1
                        string DieuChuyenViTri1 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DieuChuyenViTri2
                        string DieuChuyenViTri2 = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DieuChuyenNgayQuyetDinh
                        string DieuChuyenNgayQuyetDinh = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //DieuChuyenSoQuyetDinh
                        string DieuChuyenSoQuyetDinh = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //NguoiGioiThieu
                        string NguoiGioiThieu = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //BoNhiem
                        string BoNhiem = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //BoNhiemNgay
                        DateTime? BoNhiemNgay = CommonLib.ConvertToDateTime(myTable.Rows[i][j_++]);

                        //QuaTrinhTruocKhiVaoThoiGian
                        string QuaTrinhTruocKhiVaoThoiGian = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //QuaTrinhTruocKhiVaoCTY
                        string QuaTrinhTruocKhiVaoCTY = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        //GhiChu
                        string GhiChu = CommonLib.ConvertToString(myTable.Rows[i][j_++]);

                        // Rows with a blank name are skipped without inserting anything, but they
                        // still advance the progress counter.
                        if (HoTen.Trim() != "")
                        {
                            // A new entity is taken from the catalogue's NewDoiTuong and filled
                            // field by field from the locals read above. The values are not
                            // checked against each other, so, for example, MaNV need not match its
                            // parts.
                            NhanSu ent_NhanSu = DanhMucNhanSu.NewDoiTuong() as NhanSu;
                            ent_NhanSu.SoDem = SoDem;
                            ent_NhanSu.MST = MST;
                            ent_NhanSu.MaLDThang = MaLDThang;
                            ent_NhanSu.MaLDSTT = MaLDSTT;
                            ent_NhanSu.MaLDNam = MaLDNam;
                            ent_NhanSu.MaNV = MaNV;
                            ent_NhanSu.HoTen = HoTen;
                            ent_NhanSu.HoTenKhongDau = HoTenKhongDau;
                            ent_NhanSu.GioiTinh = GioiTinh;
                            ent_NhanSu.PhongBanTen = PhongBanTen;
                            ent_NhanSu.PhongBanMa = PhongBanMa;
                            ent_NhanSu.CN = CN;
                            ent_NhanSu.ChucVu = ChucVu;

                            // Unparsed dates arrive as MinValue. They are left unassigned so the
                            // entity keeps its own default instead of storing MinValue.
                            if (NgayVao != DateTime.MinValue)
                                ent_NhanSu.NgayVao = NgayVao;
                            // The split date parts and the tenure text are stored as read, even
                            // when NgayVao itself was left unset because it did not parse.
                            ent_NhanSu.NgayVaoNgay = NgayVaoNgay;
                            ent_NhanSu.NgayVaoThang = NgayVaoThang;
                            ent_NhanSu.NgayVaoNam = NgayVaoNam;
                            ent_NhanSu.SoNamLamViec = SoNamLamViec;
                            ent_NhanSu.HetThuViecNgay = HetThuViecNgay;
                            ent_NhanSu.HetThuViecThang = HetThuViecThang;
                            ent_NhanSu.HetThuViecNam = HetThuViecNam;
                            if (NgaySinh != DateTime.MinValue)
                                ent_NhanSu.NgaySinh = NgaySinh;

                            ent_NhanSu.NgaySinhThang = NgaySinhThang;
                            ent_NhanSu.NgaySinhNam = NgaySinhNam;
                            ent_NhanSu.ChucMungSinhNhat = ChucMungSinhNhat;
                            ent_NhanSu.DanToc = DanToc;
                            ent_NhanSu.DKHKThuongTru = DKHKThuongTru;
                            ent_NhanSu.DiaChiThuongTru = DiaChiThuongTru;
                            ent_NhanSu.DienThoai = DienThoai;
                            ent_NhanSu.SoCMND = SoCMND;
                            if (NgayCap != DateTime.MinValue)
                                ent_NhanSu.NgayCap = NgayCap;
                            ent_NhanSu.NoiCap = NoiCap;
                            ent_NhanSu.TrinhDo = TrinhDo;
                            ent_NhanSu.ChuyenNganh = ChuyenNganh;
                            ent_NhanSu.HinhThucDaoTao = HinhThucDaoTao;
                            // The five education flags are plain booleans, while the
                            // document-status flags further down are nullable.
                            ent_NhanSu.TienSi = TienSi;
                            ent_NhanSu.DaiHoc = DaiHoc;
                            ent_NhanSu.CaoDang = CaoDang;
                            ent_NhanSu.TrungCap = TrungCap;
                            ent_NhanSu.PhoThong = PhoThong;
                            if (NgayKyHopDong != DateTime.MinValue)
                                ent_NhanSu.NgayKyHopDong = NgayKyHopDong;
                            ent_NhanSu.LoaiHopDong = LoaiHopDong;
                            if (ThoiHanHopDong != DateTime.MinValue)
                                ent_NhanSu.ThoiHanHopDong = ThoiHanHopDong;

                            ent_NhanSu.TinhTrangHDSapHetHan = TinhTrangHDSapHetHan;
                            ent_NhanSu.TinhTrangHDTrangThai = TinhTrangHDTrangThai;

                            ent_NhanSu.HDLan1So = HDLan1So;
                            ent_NhanSu.HDLan1Loai = HDLan1Loai;
                            if (HDLan1TuNgay != DateTime.MinValue)
                                ent_NhanSu.HDLan1TuNgay = HDLan1TuNgay;
                            if (HDLan1DenNgay != DateTime.MinValue)
                                ent_NhanSu.HDLan1DenNgay = HDLan1DenNgay;

                            ent_NhanSu.HDLan2So = HDLan2So;
                            ent_NhanSu.HDLan2Loai = HDLan2Loai;
                            if (HDLan2TuNgay != DateTime.MinValue)
                                ent_NhanSu.HDLan2TuNgay = HDLan2TuNgay;
                            if (HDLan2DenNgay != DateTime.MinValue)
                                ent_NhanSu.HDLan2DenNgay = HDLan2DenNgay;

                            ent_NhanSu.BHXHSo = BHXHSo;
                            ent_NhanSu.BHXHMucDong = BHXHMucDong;
                            ent_NhanSu.BHXHGhiChu = BHXHGhiChu;
                            if (NghiViecNgay != DateTime.MinValue)
                                ent_NhanSu.NghiViecNgay = NghiViecNgay;
                            ent_NhanSu.NghiViecThang = NghiViecThang;
                            ent_NhanSu.NghiViecNotBoViec = NghiViecNotBoViec;
                            ent_NhanSu.NghiViecLyDo = NghiViecLyDo;

                            ent_NhanSu.GDBo = GDBo;
                            ent_NhanSu.GDMe = GDMe;
                            ent_NhanSu.GDChongVo = GDChongVo;
                            ent_NhanSu.GDChongVoDonVi = GDChongVoDonVi;

                            ent_NhanSu.GDCon1 = GDCon1;
                            ent_NhanSu.GDCon1NamSinh = CommonLib.ConvertToDateTime(GDCon1NamSinh);
                            ent_NhanSu.GDCon2 = GDCon2;
                            ent_NhanSu.GDCon2NamSinh = CommonLib.ConvertToDateTime(GDCon2NamSinh);
                            ent_NhanSu.GDCon3 = GDCon3;
                            ent_NhanSu.GDCon3NamSinh = CommonLib.ConvertToDateTime(GDCon3NamSinh);
                            ent_NhanSu.GDCon4 = GDCon4;
                            ent_NhanSu.GDCon4NamSinh = CommonLib.ConvertToDateTime(GDCon4NamSinh);

                            // These nullable flags come from the same ConvertToBool call as the
                            // education flags and are assigned without any further check.
                            ent_NhanSu.TinhTrangHSSoYeuLyLich = TinhTrangHSSoYeuLyLich;
                            ent_NhanSu.TinhTrangHoSoGiayKhaiSinh = TinhTrangHoSoGiayKhaiSinh;
                            ent_NhanSu.TinhTrangHoSoGiayKhamSK = TinhTrangHoSoGiayKhamSK;
                            ent_NhanSu.TinhTrangHoSoCMND = TinhTrangHoSoCMND;
                            ent_NhanSu.TinhTrangHoSoSoHoKhau = TinhTrangHoSoSoHoKhau;
                            ent_NhanSu.TinhTrangHoSoBangCap = TinhTrangHoSoBangCap;
                            ent_NhanSu.TinhTrangHoSoChungChi = TinhTrangHoSoChungChi;
                            ent_NhanSu.TinhTrangHoSoGhiChu = TinhTrangHoSoGhiChu;

                            ent_NhanSu.DieuChuyenViTri1 = DieuChuyenViTri1;
                            ent_NhanSu.DieuChuyenViTri2 = DieuChuyenViTri2;
                            // The transfer decision date was read as text above and is converted
                            // to a date only at this point.
                            ent_NhanSu.DieuChuyenNgayQuyetDinh = CommonLib.ConvertToDateTime(DieuChuyenNgayQuyetDinh);
                            ent_NhanSu.DieuChuyenSoQuyetDinh = DieuChuyenSoQuyetDinh;

                            ent_NhanSu.NguoiGioiThieu = NguoiGioiThieu;
                            ent_NhanSu.BoNhiem = BoNhiem;
                            if (BoNhiemNgay != DateTime.MinValue)
                                ent_NhanSu.BoNhiemNgay = BoNhiemNgay;
                            ent_NhanSu.QuaTrinhTruocKhiVaoThoiGian = QuaTrinhTruocKhiVaoThoiGian;
                            ent_NhanSu.QuaTrinhTruocKhiVaoCTY = QuaTrinhTruocKhiVaoCTY;
                            ent_NhanSu.GhiChu = GhiChu;

                            // Each row is inserted on its own. Rows inserted before a failing row
                            // stay in the database.
                            ent_NhanSu.InsertToDB();
                        }


                        // The total shown includes the two skipped header rows, so the counter
                        // never reaches the total.
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1}", n_Current++, myTable.Rows.Count);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in one row is rethrown and stops the whole import at that
                        // row. CustomException keeps its type, while any other exception is
                        // reduced to its message.
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                // A row failure rethrown by the inner catch lands here. Its message is shown and
                // logged once, and no later rows are read.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress window is always closed and the list reloaded, whether the import
                // finished, stopped early or failed.
                FrmProgressBar.FinishShowProgress();
                // The reload makes the rows inserted before any failure appear in the grid.
                LoadData();
            }
        }




        private void gridControl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click on the grid goes through Edit, so the same rights check applies.
        /// </summary>
        private void gridControl_DoubleClick(object sender, EventArgs e)
        {
            // Because the double-click goes through Edit, the same rule holds: only the first
            // selected row is opened.
            Edit();
        }

        protected override void Dispose(bool disposing)
        {
            // Removing the handler with a new delegate instance works because delegates compare
            // equal when they wrap the same method on the same instance.
            if (disposing)
                (DanhMucNhanSu.Instance as DanhMucDoiTuong).Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's Dispose runs last, after this form has dropped its catalogue
            // subscription and its own components.
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand25 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDelete = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoDem = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMST = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMaLDThang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMaLDSTT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMaLDNam = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMaNV = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHoTen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHoTenKhongDau = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGioiTinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPhongBanTen = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPhongBanMa = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChucVu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayVao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNgayVaoNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayVaoThang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayVaoNam = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSoNamLamViec = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHetThuViecNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHetThuViecThang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHetThuViecNam = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNgaySinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgaySinhNam = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgaySinhThang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChucMungSinhNhat = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDanToc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDKHKThuongTru = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDiaChiThuongTru = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDienThoai = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSoCMND = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayCap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNoiCap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrinhDo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colChuyenNganh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHinhThucDaoTao = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTienSi = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDaiHoc = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCaoDang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTrungCap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colPhoThong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNgayKyHopDong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colLoaiHopDong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colThoiHanHopDong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTinhTrangHDSapHetHan = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHDTrangThai = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHDLan1So = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan1Loai = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan1TuNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan1DenNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHDLan2So = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan2Loai = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan2TuNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colHDLan2DenNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBHXHSo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBHXHMucDong = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBHXHGhiChu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNghiViecNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNghiViecThang = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNghiViecNotBoViec = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNghiViecLyDo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGDBo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDMe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDChongVo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDChongVoDonVi = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon1NamSinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon2NamSinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon3NamSinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGDCon4NamSinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTinhTrangHSSoYeuLyLich = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoGiayKhaiSinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoGiayKhamSK = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoCMND = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoSoHoKhau = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoBangCap = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoChungChi = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTinhTrangHoSoGhiChu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDieuChuyenViTri1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDieuChuyenViTri2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDieuChuyenNgayQuyetDinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDieuChuyenSoQuyetDinh = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNguoiGioiThieu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBoNhiem = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colBoNhiemNgay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colQuaTrinhTruocKhiVaoThoiGian = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQuaTrinhTruocKhiVaoCTY = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand23 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGhiChu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 31);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1016, 542);
            this.gridControl.TabIndex = 30;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.bandedGridView1});
            this.gridControl.Click += new System.EventHandler(this.gridControl_Click);
            this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand25,
            this.gridBand26,
            this.gridBand24,
            this.gridBand4,
            this.gridBand5,
            this.gridBand8,
            this.gridBand9,
            this.gridBand10,
            this.gridBand11,
            this.gridBand12,
            this.gridBand13,
            this.gridBand14,
            this.gridBand15,
            this.gridBand16,
            this.gridBand17,
            this.gridBand18,
            this.gridBand19,
            this.gridBand20,
            this.gridBand21,
            this.gridBand22,
            this.gridBand23});
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colCN,
            this.colHoTenKhongDau,
            this.colGioiTinh,
            this.colPhongBanMa,
            this.colMaNV,
            this.colSoDem,
            this.colChucVu,
            this.colHoTen,
            this.colMST,
            this.colPhongBanTen,
            this.colMaLDThang,
            this.colMaLDNam,
            this.colMaLDSTT,
            this.colGDCon1NamSinh,
            this.colGDCon1,
            this.colGDChongVoDonVi,
            this.colGDChongVo,
            this.colGDMe,
            this.colGDBo,
            this.colNghiViecLyDo,
            this.colNghiViecNotBoViec,
            this.colNghiViecThang,
            this.colNghiViecNgay,
            this.colBHXHGhiChu,
            this.colBHXHMucDong,
            this.colBHXHSo,
            this.colHDLan2DenNgay,
            this.colHDLan2TuNgay,
            this.colHDLan2Loai,
            this.colHDLan2So,
            this.colHDLan1DenNgay,
            this.colHDLan1TuNgay,
            this.colHDLan1Loai,
            this.colHDLan1So,
            this.colTinhTrangHDTrangThai,
            this.colTinhTrangHDSapHetHan,
            this.colThoiHanHopDong,
            this.colLoaiHopDong,
            this.colNgayKyHopDong,
            this.colPhoThong,
            this.colTrungCap,
            this.colCaoDang,
            this.colDaiHoc,
            this.colTienSi,
            this.colHinhThucDaoTao,
            this.colChuyenNganh,
            this.colTrinhDo,
            this.colNoiCap,
            this.colNgayCap,
            this.colSoCMND,
            this.colDienThoai,
            this.colDiaChiThuongTru,
            this.colDKHKThuongTru,
            this.colDanToc,
            this.colChucMungSinhNhat,
            this.colNgaySinhNam,
            this.colNgaySinhThang,
            this.colNgaySinh,
            this.colHetThuViecNam,
            this.colHetThuViecThang,
            this.colHetThuViecNgay,
            this.colSoNamLamViec,
            this.colNgayVaoNam,
            this.colNgayVaoThang,
            this.colNgayVaoNgay,
            this.colNgayVao,
            this.colDieuChuyenSoQuyetDinh,
            this.colDieuChuyenNgayQuyetDinh,
            this.colDieuChuyenViTri2,
            this.colDieuChuyenViTri1,
            this.colTinhTrangHoSoGhiChu,
            this.colTinhTrangHoSoChungChi,
            this.colTinhTrangHoSoBangCap,
            this.colTinhTrangHoSoSoHoKhau,
            this.colTinhTrangHoSoCMND,
            this.colTinhTrangHoSoGiayKhamSK,
            this.colTinhTrangHoSoGiayKhaiSinh,
            this.colTinhTrangHSSoYeuLyLich,
            this.colGDCon4NamSinh,
            this.colGDCon4,
            this.colGDCon3NamSinh,
            this.colGDCon3,
            this.colGDCon2NamSinh,
            this.colGDCon2,
            this.colGhiChu,
            this.colQuaTrinhTruocKhiVaoCTY,
            this.colQuaTrinhTruocKhiVaoThoiGian,
            this.colBoNhiemNgay,
            this.colBoNhiem,
            this.colNguoiGioiThieu,
            this.colDelete});
            this.gridView.CustomizationFormBounds = new System.Drawing.Rectangle(1247, 764, 222, 214);
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colMaLDSTT, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridBand25
            // 
            this.gridBand25.Columns.Add(this.colDelete);
            this.gridBand25.Columns.Add(this.colSoDem);
            this.gridBand25.Columns.Add(this.colMST);
            this.gridBand25.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand25.Name = "gridBand25";
            this.gridBand25.Width = 250;
            // 
            // colDelete
            // 
            this.colDelete.Name = "colDelete";
            this.colDelete.Visible = true;
            this.colDelete.Width = 38;
            // 
            // colSoDem
            // 
            this.colSoDem.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSoDem.AppearanceHeader.Options.UseFont = true;
            this.colSoDem.AppearanceHeader.Options.UseTextOptions = true;
            this.colSoDem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSoDem.Caption = "Số đếm";
            this.colSoDem.FieldName = "SoDem";
            this.colSoDem.Name = "colSoDem";
            this.colSoDem.Visible = true;
            this.colSoDem.Width = 55;
            // 
            // colMST
            // 
            this.colMST.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colMST.AppearanceHeader.Options.UseFont = true;
            this.colMST.AppearanceHeader.Options.UseTextOptions = true;
            this.colMST.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMST.Caption = "Mã số thuế cá nhân";
            this.colMST.FieldName = "MST";
            this.colMST.Name = "colMST";
            this.colMST.Visible = true;
            this.colMST.Width = 157;
            // 
            // gridBand26
            // 
            this.gridBand26.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand26.AppearanceHeader.Options.UseFont = true;
            this.gridBand26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand26.Caption = "Mã LĐ";
            this.gridBand26.Columns.Add(this.colMaLDThang);
            this.gridBand26.Columns.Add(this.colMaLDSTT);
            this.gridBand26.Columns.Add(this.colMaLDNam);
            this.gridBand26.Columns.Add(this.colMaNV);
            this.gridBand26.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand26.Name = "gridBand26";
            this.gridBand26.Width = 236;
            // 
            // colMaLDThang
            // 
            this.colMaLDThang.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaLDThang.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaLDThang.Caption = "Tháng";
            this.colMaLDThang.FieldName = "MaLDThang";
            this.colMaLDThang.Name = "colMaLDThang";
            this.colMaLDThang.Visible = true;
            this.colMaLDThang.Width = 46;
            // 
            // colMaLDSTT
            // 
            this.colMaLDSTT.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaLDSTT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaLDSTT.Caption = "STT";
            this.colMaLDSTT.FieldName = "MaLDSTT";
            this.colMaLDSTT.Name = "colMaLDSTT";
            this.colMaLDSTT.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colMaLDSTT.Visible = true;
            this.colMaLDSTT.Width = 42;
            // 
            // colMaLDNam
            // 
            this.colMaLDNam.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaLDNam.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaLDNam.Caption = "Năm";
            this.colMaLDNam.FieldName = "MaLDNam";
            this.colMaLDNam.Name = "colMaLDNam";
            this.colMaLDNam.Visible = true;
            this.colMaLDNam.Width = 43;
            // 
            // colMaNV
            // 
            this.colMaNV.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaNV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaNV.Caption = "Mã NV";
            this.colMaNV.FieldName = "MaNV";
            this.colMaNV.Name = "colMaNV";
            this.colMaNV.Visible = true;
            this.colMaNV.Width = 105;
            // 
            // gridBand24
            // 
            this.gridBand24.Columns.Add(this.colHoTen);
            this.gridBand24.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridBand24.Name = "gridBand24";
            this.gridBand24.Width = 107;
            // 
            // colHoTen
            // 
            this.colHoTen.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colHoTen.AppearanceHeader.Options.UseFont = true;
            this.colHoTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoTen.Caption = "Họ và tên";
            this.colHoTen.FieldName = "HoTen";
            this.colHoTen.Name = "colHoTen";
            this.colHoTen.Visible = true;
            this.colHoTen.Width = 107;
            // 
            // gridBand4
            // 
            this.gridBand4.Columns.Add(this.colHoTenKhongDau);
            this.gridBand4.Columns.Add(this.colGioiTinh);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 174;
            // 
            // colHoTenKhongDau
            // 
            this.colHoTenKhongDau.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colHoTenKhongDau.AppearanceHeader.Options.UseFont = true;
            this.colHoTenKhongDau.AppearanceHeader.Options.UseTextOptions = true;
            this.colHoTenKhongDau.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHoTenKhongDau.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colHoTenKhongDau.Caption = "Ho Va Ten";
            this.colHoTenKhongDau.FieldName = "HoTenKhongDau";
            this.colHoTenKhongDau.Name = "colHoTenKhongDau";
            this.colHoTenKhongDau.Visible = true;
            this.colHoTenKhongDau.Width = 98;
            // 
            // colGioiTinh
            // 
            this.colGioiTinh.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGioiTinh.AppearanceHeader.Options.UseFont = true;
            this.colGioiTinh.AppearanceHeader.Options.UseTextOptions = true;
            this.colGioiTinh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGioiTinh.Caption = "Giới tính";
            this.colGioiTinh.FieldName = "GioiTinh";
            this.colGioiTinh.Name = "colGioiTinh";
            this.colGioiTinh.Visible = true;
            this.colGioiTinh.Width = 76;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand5.AppearanceHeader.Options.UseFont = true;
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand5.Caption = "Phòng ban";
            this.gridBand5.Columns.Add(this.colPhongBanTen);
            this.gridBand5.Columns.Add(this.colPhongBanMa);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 163;
            // 
            // colPhongBanTen
            // 
            this.colPhongBanTen.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhongBanTen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhongBanTen.Caption = "Tên";
            this.colPhongBanTen.FieldName = "PhongBanTen";
            this.colPhongBanTen.Name = "colPhongBanTen";
            this.colPhongBanTen.Visible = true;
            this.colPhongBanTen.Width = 97;
            // 
            // colPhongBanMa
            // 
            this.colPhongBanMa.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhongBanMa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhongBanMa.Caption = "Mã";
            this.colPhongBanMa.FieldName = "PhongBanMa";
            this.colPhongBanMa.Name = "colPhongBanMa";
            this.colPhongBanMa.Visible = true;
            this.colPhongBanMa.Width = 66;
            // 
            // gridBand8
            // 
            this.gridBand8.Columns.Add(this.colCN);
            this.gridBand8.Columns.Add(this.colChucVu);
            this.gridBand8.Columns.Add(this.colNgayVao);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 390;
            // 
            // colCN
            // 
            this.colCN.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colCN.AppearanceHeader.Options.UseFont = true;
            this.colCN.AppearanceHeader.Options.UseTextOptions = true;
            this.colCN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCN.Caption = "CN";
            this.colCN.FieldName = "CN";
            this.colCN.Name = "colCN";
            this.colCN.Visible = true;
            this.colCN.Width = 58;
            // 
            // colChucVu
            // 
            this.colChucVu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colChucVu.AppearanceHeader.Options.UseFont = true;
            this.colChucVu.AppearanceHeader.Options.UseTextOptions = true;
            this.colChucVu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChucVu.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colChucVu.Caption = "Chức vụ và chức danh chuyên môn";
            this.colChucVu.FieldName = "ChucVu";
            this.colChucVu.Name = "colChucVu";
            this.colChucVu.Visible = true;
            this.colChucVu.Width = 211;
            // 
            // colNgayVao
            // 
            this.colNgayVao.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colNgayVao.AppearanceHeader.Options.UseFont = true;
            this.colNgayVao.Caption = "Ngày vào công ty";
            this.colNgayVao.FieldName = "NgayVao";
            this.colNgayVao.Name = "colNgayVao";
            this.colNgayVao.Visible = true;
            this.colNgayVao.Width = 121;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand9.AppearanceHeader.Options.UseFont = true;
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "Tháng/năm vào cty";
            this.gridBand9.Columns.Add(this.colNgayVaoNgay);
            this.gridBand9.Columns.Add(this.colNgayVaoThang);
            this.gridBand9.Columns.Add(this.colNgayVaoNam);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 231;
            // 
            // colNgayVaoNgay
            // 
            this.colNgayVaoNgay.AppearanceHeader.Options.UseTextOptions = true;
            this.colNgayVaoNgay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNgayVaoNgay.Caption = "Ngày";
            this.colNgayVaoNgay.FieldName = "NgayVaoNgay";
            this.colNgayVaoNgay.Name = "colNgayVaoNgay";
            this.colNgayVaoNgay.Visible = true;
            this.colNgayVaoNgay.Width = 118;
            // 
            // colNgayVaoThang
            // 
            this.colNgayVaoThang.Caption = "Tháng";
            this.colNgayVaoThang.FieldName = "NgayVaoThang";
            this.colNgayVaoThang.Name = "colNgayVaoThang";
            this.colNgayVaoThang.Visible = true;
            this.colNgayVaoThang.Width = 64;
            // 
            // colNgayVaoNam
            // 
            this.colNgayVaoNam.Caption = "Năm";
            this.colNgayVaoNam.FieldName = "NgayVaoNam";
            this.colNgayVaoNam.Name = "colNgayVaoNam";
            this.colNgayVaoNam.Visible = true;
            this.colNgayVaoNam.Width = 49;
            // 
            // gridBand10
            // 
            this.gridBand10.Columns.Add(this.colSoNamLamViec);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 101;
            // 
            // colSoNamLamViec
            // 
            this.colSoNamLamViec.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colSoNamLamViec.AppearanceHeader.Options.UseFont = true;
            this.colSoNamLamViec.Caption = "Số năm làm việc";
            this.colSoNamLamViec.FieldName = "SoNamLamViec";
            this.colSoNamLamViec.Name = "colSoNamLamViec";
            this.colSoNamLamViec.Visible = true;
            this.colSoNamLamViec.Width = 101;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand11.AppearanceHeader.Options.UseFont = true;
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "Hết thời gian thử việc/học việc";
            this.gridBand11.Columns.Add(this.colHetThuViecNgay);
            this.gridBand11.Columns.Add(this.colHetThuViecThang);
            this.gridBand11.Columns.Add(this.colHetThuViecNam);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 225;
            // 
            // colHetThuViecNgay
            // 
            this.colHetThuViecNgay.Caption = "Ngày hết thử việc/học việc";
            this.colHetThuViecNgay.FieldName = "HetThuViecNgay";
            this.colHetThuViecNgay.Name = "colHetThuViecNgay";
            this.colHetThuViecNgay.Visible = true;
            this.colHetThuViecNgay.Width = 142;
            // 
            // colHetThuViecThang
            // 
            this.colHetThuViecThang.Caption = "Tháng";
            this.colHetThuViecThang.FieldName = "HetThuViecThang";
            this.colHetThuViecThang.Name = "colHetThuViecThang";
            this.colHetThuViecThang.Visible = true;
            this.colHetThuViecThang.Width = 43;
            // 
            // colHetThuViecNam
            // 
            this.colHetThuViecNam.Caption = "Năm";
            this.colHetThuViecNam.FieldName = "HetThuViecNam";
            this.colHetThuViecNam.Name = "colHetThuViecNam";
            this.colHetThuViecNam.Visible = true;
            this.colHetThuViecNam.Width = 40;
            // 
            // gridBand12
            // 
            this.gridBand12.Columns.Add(this.colNgaySinh);
            this.gridBand12.Columns.Add(this.colNgaySinhNam);
            this.gridBand12.Columns.Add(this.colNgaySinhThang);
            this.gridBand12.Columns.Add(this.colChucMungSinhNhat);
            this.gridBand12.Columns.Add(this.colDanToc);
            this.gridBand12.Columns.Add(this.colDKHKThuongTru);
            this.gridBand12.Columns.Add(this.colDiaChiThuongTru);
            this.gridBand12.Columns.Add(this.colDienThoai);
            this.gridBand12.Columns.Add(this.colSoCMND);
            this.gridBand12.Columns.Add(this.colNgayCap);
            this.gridBand12.Columns.Add(this.colNoiCap);
            this.gridBand12.Columns.Add(this.colTrinhDo);
            this.gridBand12.Columns.Add(this.colChuyenNganh);
            this.gridBand12.Columns.Add(this.colHinhThucDaoTao);
            this.gridBand12.Columns.Add(this.colTienSi);
            this.gridBand12.Columns.Add(this.colDaiHoc);
            this.gridBand12.Columns.Add(this.colCaoDang);
            this.gridBand12.Columns.Add(this.colTrungCap);
            this.gridBand12.Columns.Add(this.colPhoThong);
            this.gridBand12.Columns.Add(this.colNgayKyHopDong);
            this.gridBand12.Columns.Add(this.colLoaiHopDong);
            this.gridBand12.Columns.Add(this.colThoiHanHopDong);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Width = 2132;
            // 
            // colNgaySinh
            // 
            this.colNgaySinh.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNgaySinh.AppearanceHeader.Options.UseFont = true;
            this.colNgaySinh.Caption = "Ngày Sinh";
            this.colNgaySinh.FieldName = "NgaySinh";
            this.colNgaySinh.Name = "colNgaySinh";
            this.colNgaySinh.Visible = true;
            this.colNgaySinh.Width = 109;
            // 
            // colNgaySinhNam
            // 
            this.colNgaySinhNam.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNgaySinhNam.AppearanceHeader.Options.UseFont = true;
            this.colNgaySinhNam.Caption = "Năm";
            this.colNgaySinhNam.FieldName = "NgaySinhNam";
            this.colNgaySinhNam.Name = "colNgaySinhNam";
            this.colNgaySinhNam.Visible = true;
            this.colNgaySinhNam.Width = 45;
            // 
            // colNgaySinhThang
            // 
            this.colNgaySinhThang.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNgaySinhThang.AppearanceHeader.Options.UseFont = true;
            this.colNgaySinhThang.Caption = "Tháng";
            this.colNgaySinhThang.FieldName = "NgaySinhThang";
            this.colNgaySinhThang.Name = "colNgaySinhThang";
            this.colNgaySinhThang.Visible = true;
            this.colNgaySinhThang.Width = 44;
            // 
            // colChucMungSinhNhat
            // 
            this.colChucMungSinhNhat.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colChucMungSinhNhat.AppearanceHeader.Options.UseFont = true;
            this.colChucMungSinhNhat.Caption = "Chúc mừng sinh nhật";
            this.colChucMungSinhNhat.FieldName = "ChucMungSinhNhat";
            this.colChucMungSinhNhat.Name = "colChucMungSinhNhat";
            this.colChucMungSinhNhat.Visible = true;
            this.colChucMungSinhNhat.Width = 140;
            // 
            // colDanToc
            // 
            this.colDanToc.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDanToc.AppearanceHeader.Options.UseFont = true;
            this.colDanToc.Caption = "Dân tộc";
            this.colDanToc.FieldName = "DanToc";
            this.colDanToc.Name = "colDanToc";
            this.colDanToc.Visible = true;
            this.colDanToc.Width = 76;
            // 
            // colDKHKThuongTru
            // 
            this.colDKHKThuongTru.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDKHKThuongTru.AppearanceHeader.Options.UseFont = true;
            this.colDKHKThuongTru.Caption = "ĐKHK thường trú";
            this.colDKHKThuongTru.FieldName = "DKHKThuongTru";
            this.colDKHKThuongTru.Name = "colDKHKThuongTru";
            this.colDKHKThuongTru.Visible = true;
            this.colDKHKThuongTru.Width = 156;
            // 
            // colDiaChiThuongTru
            // 
            this.colDiaChiThuongTru.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDiaChiThuongTru.AppearanceHeader.Options.UseFont = true;
            this.colDiaChiThuongTru.Caption = "Địa chỉ thường trú";
            this.colDiaChiThuongTru.FieldName = "DiaChiThuongTru";
            this.colDiaChiThuongTru.Name = "colDiaChiThuongTru";
            this.colDiaChiThuongTru.Visible = true;
            this.colDiaChiThuongTru.Width = 153;
            // 
            // colDienThoai
            // 
            this.colDienThoai.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDienThoai.AppearanceHeader.Options.UseFont = true;
            this.colDienThoai.Caption = "Điện thoại";
            this.colDienThoai.FieldName = "DienThoai";
            this.colDienThoai.Name = "colDienThoai";
            this.colDienThoai.Visible = true;
            this.colDienThoai.Width = 106;
            // 
            // colSoCMND
            // 
            this.colSoCMND.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colSoCMND.AppearanceHeader.Options.UseFont = true;
            this.colSoCMND.Caption = "Số CMND";
            this.colSoCMND.FieldName = "SoCMND";
            this.colSoCMND.Name = "colSoCMND";
            this.colSoCMND.Visible = true;
            this.colSoCMND.Width = 110;
            // 
            // colNgayCap
            // 
            this.colNgayCap.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNgayCap.AppearanceHeader.Options.UseFont = true;
            this.colNgayCap.Caption = "Ngày cấp";
            this.colNgayCap.FieldName = "NgayCap";
            this.colNgayCap.Name = "colNgayCap";
            this.colNgayCap.Visible = true;
            this.colNgayCap.Width = 92;
            // 
            // colNoiCap
            // 
            this.colNoiCap.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNoiCap.AppearanceHeader.Options.UseFont = true;
            this.colNoiCap.Caption = "Nơi cấp";
            this.colNoiCap.FieldName = "NoiCap";
            this.colNoiCap.Name = "colNoiCap";
            this.colNoiCap.Visible = true;
            this.colNoiCap.Width = 136;
            // 
            // colTrinhDo
            // 
            this.colTrinhDo.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTrinhDo.AppearanceHeader.Options.UseFont = true;
            this.colTrinhDo.Caption = "Trình Độ";
            this.colTrinhDo.FieldName = "TrinhDo";
            this.colTrinhDo.Name = "colTrinhDo";
            this.colTrinhDo.Visible = true;
            this.colTrinhDo.Width = 104;
            // 
            // colChuyenNganh
            // 
            this.colChuyenNganh.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colChuyenNganh.AppearanceHeader.Options.UseFont = true;
            this.colChuyenNganh.Caption = "Chuyên ngành";
            this.colChuyenNganh.FieldName = "ChuyenNganh";
            this.colChuyenNganh.Name = "colChuyenNganh";
            this.colChuyenNganh.Visible = true;
            this.colChuyenNganh.Width = 92;
            // 
            // colHinhThucDaoTao
            // 
            this.colHinhThucDaoTao.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colHinhThucDaoTao.AppearanceHeader.Options.UseFont = true;
            this.colHinhThucDaoTao.Caption = "Hình thức đào tạo";
            this.colHinhThucDaoTao.FieldName = "HinhThucDaoTao";
            this.colHinhThucDaoTao.Name = "colHinhThucDaoTao";
            this.colHinhThucDaoTao.Visible = true;
            this.colHinhThucDaoTao.Width = 111;
            // 
            // colTienSi
            // 
            this.colTienSi.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTienSi.AppearanceHeader.Options.UseFont = true;
            this.colTienSi.Caption = "Tiến sĩ";
            this.colTienSi.FieldName = "TienSi";
            this.colTienSi.Name = "colTienSi";
            this.colTienSi.Visible = true;
            this.colTienSi.Width = 44;
            // 
            // colDaiHoc
            // 
            this.colDaiHoc.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colDaiHoc.AppearanceHeader.Options.UseFont = true;
            this.colDaiHoc.Caption = "Đại học";
            this.colDaiHoc.FieldName = "DaiHoc";
            this.colDaiHoc.Name = "colDaiHoc";
            this.colDaiHoc.Visible = true;
            this.colDaiHoc.Width = 53;
            // 
            // colCaoDang
            // 
            this.colCaoDang.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colCaoDang.AppearanceHeader.Options.UseFont = true;
            this.colCaoDang.Caption = "Cao đẳng";
            this.colCaoDang.FieldName = "CaoDang";
            this.colCaoDang.Name = "colCaoDang";
            this.colCaoDang.Visible = true;
            this.colCaoDang.Width = 67;
            // 
            // colTrungCap
            // 
            this.colTrungCap.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colTrungCap.AppearanceHeader.Options.UseFont = true;
            this.colTrungCap.Caption = "Trung cấp";
            this.colTrungCap.FieldName = "TrungCap";
            this.colTrungCap.Name = "colTrungCap";
            this.colTrungCap.Visible = true;
            this.colTrungCap.Width = 83;
            // 
            // colPhoThong
            // 
            this.colPhoThong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colPhoThong.AppearanceHeader.Options.UseFont = true;
            this.colPhoThong.Caption = "Phổ thông";
            this.colPhoThong.FieldName = "PhoThong";
            this.colPhoThong.Name = "colPhoThong";
            this.colPhoThong.Visible = true;
            this.colPhoThong.Width = 94;
            // 
            // colNgayKyHopDong
            // 
            this.colNgayKyHopDong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colNgayKyHopDong.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colNgayKyHopDong.AppearanceHeader.Options.UseFont = true;
            this.colNgayKyHopDong.AppearanceHeader.Options.UseForeColor = true;
            this.colNgayKyHopDong.Caption = "Ký hợp đồng lao động ";
            this.colNgayKyHopDong.FieldName = "NgayKyHopDong";
            this.colNgayKyHopDong.Name = "colNgayKyHopDong";
            this.colNgayKyHopDong.Visible = true;
            this.colNgayKyHopDong.Width = 145;
            // 
            // colLoaiHopDong
            // 
            this.colLoaiHopDong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colLoaiHopDong.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colLoaiHopDong.AppearanceHeader.Options.UseFont = true;
            this.colLoaiHopDong.AppearanceHeader.Options.UseForeColor = true;
            this.colLoaiHopDong.Caption = "Loại hợp đồng";
            this.colLoaiHopDong.FieldName = "LoaiHopDong";
            this.colLoaiHopDong.Name = "colLoaiHopDong";
            this.colLoaiHopDong.Visible = true;
            this.colLoaiHopDong.Width = 83;
            // 
            // colThoiHanHopDong
            // 
            this.colThoiHanHopDong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colThoiHanHopDong.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colThoiHanHopDong.AppearanceHeader.Options.UseFont = true;
            this.colThoiHanHopDong.AppearanceHeader.Options.UseForeColor = true;
            this.colThoiHanHopDong.Caption = "Thời hạn hợp đồng";
            this.colThoiHanHopDong.FieldName = "ThoiHanHopDong";
            this.colThoiHanHopDong.Name = "colThoiHanHopDong";
            this.colThoiHanHopDong.Visible = true;
            this.colThoiHanHopDong.Width = 89;
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand13.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.gridBand13.AppearanceHeader.Options.UseFont = true;
            this.gridBand13.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.Caption = "Tình trạng HĐLĐ";
            this.gridBand13.Columns.Add(this.colTinhTrangHDSapHetHan);
            this.gridBand13.Columns.Add(this.colTinhTrangHDTrangThai);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Width = 248;
            // 
            // colTinhTrangHDSapHetHan
            // 
            this.colTinhTrangHDSapHetHan.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colTinhTrangHDSapHetHan.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHDSapHetHan.Caption = "Sắp hết hạn hợp đồng";
            this.colTinhTrangHDSapHetHan.FieldName = "TinhTrangHDSapHetHan";
            this.colTinhTrangHDSapHetHan.Name = "colTinhTrangHDSapHetHan";
            this.colTinhTrangHDSapHetHan.Visible = true;
            this.colTinhTrangHDSapHetHan.Width = 134;
            // 
            // colTinhTrangHDTrangThai
            // 
            this.colTinhTrangHDTrangThai.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colTinhTrangHDTrangThai.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHDTrangThai.FieldName = "TinhTrangHDTrangThai";
            this.colTinhTrangHDTrangThai.Name = "colTinhTrangHDTrangThai";
            this.colTinhTrangHDTrangThai.Visible = true;
            this.colTinhTrangHDTrangThai.Width = 114;
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand14.AppearanceHeader.Options.UseFont = true;
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand14.Caption = "HĐLĐ lần 1";
            this.gridBand14.Columns.Add(this.colHDLan1So);
            this.gridBand14.Columns.Add(this.colHDLan1Loai);
            this.gridBand14.Columns.Add(this.colHDLan1TuNgay);
            this.gridBand14.Columns.Add(this.colHDLan1DenNgay);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Width = 430;
            // 
            // colHDLan1So
            // 
            this.colHDLan1So.Caption = "Số HĐ";
            this.colHDLan1So.FieldName = "HDLan1So";
            this.colHDLan1So.Name = "colHDLan1So";
            this.colHDLan1So.Visible = true;
            this.colHDLan1So.Width = 107;
            // 
            // colHDLan1Loai
            // 
            this.colHDLan1Loai.Caption = "Loại HĐ";
            this.colHDLan1Loai.FieldName = "HDLan1Loai";
            this.colHDLan1Loai.Name = "colHDLan1Loai";
            this.colHDLan1Loai.Visible = true;
            this.colHDLan1Loai.Width = 107;
            // 
            // colHDLan1TuNgay
            // 
            this.colHDLan1TuNgay.Caption = "Từ ngày";
            this.colHDLan1TuNgay.FieldName = "HDLan1TuNgay";
            this.colHDLan1TuNgay.Name = "colHDLan1TuNgay";
            this.colHDLan1TuNgay.Visible = true;
            this.colHDLan1TuNgay.Width = 107;
            // 
            // colHDLan1DenNgay
            // 
            this.colHDLan1DenNgay.Caption = "Đến ngày";
            this.colHDLan1DenNgay.FieldName = "HDLan1DenNgay";
            this.colHDLan1DenNgay.Name = "colHDLan1DenNgay";
            this.colHDLan1DenNgay.Visible = true;
            this.colHDLan1DenNgay.Width = 109;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand15.AppearanceHeader.Options.UseFont = true;
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.Caption = "HĐLĐ lần 2";
            this.gridBand15.Columns.Add(this.colHDLan2So);
            this.gridBand15.Columns.Add(this.colHDLan2Loai);
            this.gridBand15.Columns.Add(this.colHDLan2TuNgay);
            this.gridBand15.Columns.Add(this.colHDLan2DenNgay);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Width = 414;
            // 
            // colHDLan2So
            // 
            this.colHDLan2So.Caption = "Số HĐ";
            this.colHDLan2So.FieldName = "HDLan2So";
            this.colHDLan2So.Name = "colHDLan2So";
            this.colHDLan2So.Visible = true;
            this.colHDLan2So.Width = 102;
            // 
            // colHDLan2Loai
            // 
            this.colHDLan2Loai.Caption = "Loại HĐ";
            this.colHDLan2Loai.FieldName = "HDLan2Loai";
            this.colHDLan2Loai.Name = "colHDLan2Loai";
            this.colHDLan2Loai.Visible = true;
            this.colHDLan2Loai.Width = 102;
            // 
            // colHDLan2TuNgay
            // 
            this.colHDLan2TuNgay.Caption = "Từ ngày";
            this.colHDLan2TuNgay.FieldName = "HDLan2TuNgay";
            this.colHDLan2TuNgay.Name = "colHDLan2TuNgay";
            this.colHDLan2TuNgay.Visible = true;
            this.colHDLan2TuNgay.Width = 102;
            // 
            // colHDLan2DenNgay
            // 
            this.colHDLan2DenNgay.Caption = "Đến ngày";
            this.colHDLan2DenNgay.FieldName = "HDLan2DenNgay";
            this.colHDLan2DenNgay.Name = "colHDLan2DenNgay";
            this.colHDLan2DenNgay.Visible = true;
            this.colHDLan2DenNgay.Width = 108;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand16.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridBand16.AppearanceHeader.Options.UseFont = true;
            this.gridBand16.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.Caption = "Bảo hiểm xã hội";
            this.gridBand16.Columns.Add(this.colBHXHSo);
            this.gridBand16.Columns.Add(this.colBHXHMucDong);
            this.gridBand16.Columns.Add(this.colBHXHGhiChu);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Width = 259;
            // 
            // colBHXHSo
            // 
            this.colBHXHSo.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colBHXHSo.AppearanceHeader.Options.UseForeColor = true;
            this.colBHXHSo.Caption = "Số sổ BHXH";
            this.colBHXHSo.FieldName = "BHXHSo";
            this.colBHXHSo.Name = "colBHXHSo";
            this.colBHXHSo.Visible = true;
            this.colBHXHSo.Width = 86;
            // 
            // colBHXHMucDong
            // 
            this.colBHXHMucDong.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colBHXHMucDong.AppearanceHeader.Options.UseForeColor = true;
            this.colBHXHMucDong.Caption = "Mức đóng";
            this.colBHXHMucDong.FieldName = "BHXHMucDong";
            this.colBHXHMucDong.Name = "colBHXHMucDong";
            this.colBHXHMucDong.Visible = true;
            this.colBHXHMucDong.Width = 86;
            // 
            // colBHXHGhiChu
            // 
            this.colBHXHGhiChu.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.colBHXHGhiChu.AppearanceHeader.Options.UseForeColor = true;
            this.colBHXHGhiChu.Caption = "Ghi chú";
            this.colBHXHGhiChu.FieldName = "BHXHGhiChu";
            this.colBHXHGhiChu.Name = "colBHXHGhiChu";
            this.colBHXHGhiChu.Visible = true;
            this.colBHXHGhiChu.Width = 87;
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand17.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.gridBand17.AppearanceHeader.Options.UseFont = true;
            this.gridBand17.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand17.Caption = "Nghỉ việc";
            this.gridBand17.Columns.Add(this.colNghiViecNgay);
            this.gridBand17.Columns.Add(this.colNghiViecThang);
            this.gridBand17.Columns.Add(this.colNghiViecNotBoViec);
            this.gridBand17.Columns.Add(this.colNghiViecLyDo);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Width = 396;
            // 
            // colNghiViecNgay
            // 
            this.colNghiViecNgay.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colNghiViecNgay.AppearanceHeader.Options.UseForeColor = true;
            this.colNghiViecNgay.Caption = "Ngày nghỉ việc";
            this.colNghiViecNgay.FieldName = "NghiViecNgay";
            this.colNghiViecNgay.Name = "colNghiViecNgay";
            this.colNghiViecNgay.Visible = true;
            this.colNghiViecNgay.Width = 84;
            // 
            // colNghiViecThang
            // 
            this.colNghiViecThang.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colNghiViecThang.AppearanceHeader.Options.UseForeColor = true;
            this.colNghiViecThang.Caption = "Tháng nghỉ việc";
            this.colNghiViecThang.FieldName = "NghiViecThang";
            this.colNghiViecThang.Name = "colNghiViecThang";
            this.colNghiViecThang.Visible = true;
            this.colNghiViecThang.Width = 87;
            // 
            // colNghiViecNotBoViec
            // 
            this.colNghiViecNotBoViec.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colNghiViecNotBoViec.AppearanceHeader.Options.UseForeColor = true;
            this.colNghiViecNotBoViec.Caption = "Not bo viec";
            this.colNghiViecNotBoViec.FieldName = "NghiViecNotBoViec";
            this.colNghiViecNotBoViec.Name = "colNghiViecNotBoViec";
            this.colNghiViecNotBoViec.Visible = true;
            this.colNghiViecNotBoViec.Width = 73;
            // 
            // colNghiViecLyDo
            // 
            this.colNghiViecLyDo.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.colNghiViecLyDo.AppearanceHeader.Options.UseForeColor = true;
            this.colNghiViecLyDo.Caption = "Lý do nghỉ việc";
            this.colNghiViecLyDo.FieldName = "NghiViecLyDo";
            this.colNghiViecLyDo.Name = "colNghiViecLyDo";
            this.colNghiViecLyDo.Visible = true;
            this.colNghiViecLyDo.Width = 152;
            // 
            // gridBand18
            // 
            this.gridBand18.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand18.AppearanceHeader.Options.UseFont = true;
            this.gridBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand18.Caption = "Quan hệ gia đình";
            this.gridBand18.Columns.Add(this.colGDBo);
            this.gridBand18.Columns.Add(this.colGDMe);
            this.gridBand18.Columns.Add(this.colGDChongVo);
            this.gridBand18.Columns.Add(this.colGDChongVoDonVi);
            this.gridBand18.Columns.Add(this.colGDCon1);
            this.gridBand18.Columns.Add(this.colGDCon1NamSinh);
            this.gridBand18.Columns.Add(this.colGDCon2);
            this.gridBand18.Columns.Add(this.colGDCon2NamSinh);
            this.gridBand18.Columns.Add(this.colGDCon3);
            this.gridBand18.Columns.Add(this.colGDCon3NamSinh);
            this.gridBand18.Columns.Add(this.colGDCon4);
            this.gridBand18.Columns.Add(this.colGDCon4NamSinh);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 1280;
            // 
            // colGDBo
            // 
            this.colGDBo.Caption = "Bố";
            this.colGDBo.FieldName = "GDBo";
            this.colGDBo.Name = "colGDBo";
            this.colGDBo.Visible = true;
            this.colGDBo.Width = 91;
            // 
            // colGDMe
            // 
            this.colGDMe.Caption = "Mẹ";
            this.colGDMe.FieldName = "GDMe";
            this.colGDMe.Name = "colGDMe";
            this.colGDMe.Visible = true;
            this.colGDMe.Width = 91;
            // 
            // colGDChongVo
            // 
            this.colGDChongVo.Caption = "Chồng/ vợ";
            this.colGDChongVo.FieldName = "GDChongVo";
            this.colGDChongVo.Name = "colGDChongVo";
            this.colGDChongVo.Visible = true;
            this.colGDChongVo.Width = 91;
            // 
            // colGDChongVoDonVi
            // 
            this.colGDChongVoDonVi.Caption = "Đơn vị ctac";
            this.colGDChongVoDonVi.FieldName = "GDChongVoDonVi";
            this.colGDChongVoDonVi.Name = "colGDChongVoDonVi";
            this.colGDChongVoDonVi.Visible = true;
            this.colGDChongVoDonVi.Width = 155;
            // 
            // colGDCon1
            // 
            this.colGDCon1.Caption = "Con1";
            this.colGDCon1.FieldName = "GDCon1";
            this.colGDCon1.Name = "colGDCon1";
            this.colGDCon1.Visible = true;
            this.colGDCon1.Width = 108;
            // 
            // colGDCon1NamSinh
            // 
            this.colGDCon1NamSinh.Caption = "Năm sinh";
            this.colGDCon1NamSinh.FieldName = "GDCon1NamSinh";
            this.colGDCon1NamSinh.Name = "colGDCon1NamSinh";
            this.colGDCon1NamSinh.Visible = true;
            this.colGDCon1NamSinh.Width = 91;
            // 
            // colGDCon2
            // 
            this.colGDCon2.Caption = "Con2";
            this.colGDCon2.FieldName = "GDCon2";
            this.colGDCon2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colGDCon2.Name = "colGDCon2";
            this.colGDCon2.Visible = true;
            this.colGDCon2.Width = 106;
            // 
            // colGDCon2NamSinh
            // 
            this.colGDCon2NamSinh.Caption = "Năm sinh";
            this.colGDCon2NamSinh.FieldName = "GDCon2NamSinh";
            this.colGDCon2NamSinh.Name = "colGDCon2NamSinh";
            this.colGDCon2NamSinh.Visible = true;
            this.colGDCon2NamSinh.Width = 86;
            // 
            // colGDCon3
            // 
            this.colGDCon3.Caption = "Con3";
            this.colGDCon3.FieldName = "GDCon3";
            this.colGDCon3.Name = "colGDCon3";
            this.colGDCon3.Visible = true;
            this.colGDCon3.Width = 113;
            // 
            // colGDCon3NamSinh
            // 
            this.colGDCon3NamSinh.Caption = "Năm sinh";
            this.colGDCon3NamSinh.FieldName = "GDCon3NamSinh";
            this.colGDCon3NamSinh.Name = "colGDCon3NamSinh";
            this.colGDCon3NamSinh.Visible = true;
            this.colGDCon3NamSinh.Width = 101;
            // 
            // colGDCon4
            // 
            this.colGDCon4.Caption = "Con4";
            this.colGDCon4.FieldName = "GDCon4";
            this.colGDCon4.Name = "colGDCon4";
            this.colGDCon4.Visible = true;
            this.colGDCon4.Width = 151;
            // 
            // colGDCon4NamSinh
            // 
            this.colGDCon4NamSinh.Caption = "Năm sinh";
            this.colGDCon4NamSinh.FieldName = "GDCon4NamSinh";
            this.colGDCon4NamSinh.Name = "colGDCon4NamSinh";
            this.colGDCon4NamSinh.Visible = true;
            this.colGDCon4NamSinh.Width = 96;
            // 
            // gridBand19
            // 
            this.gridBand19.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand19.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.gridBand19.AppearanceHeader.Options.UseFont = true;
            this.gridBand19.AppearanceHeader.Options.UseForeColor = true;
            this.gridBand19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand19.Caption = "Tình trạng hồ sơ";
            this.gridBand19.Columns.Add(this.colTinhTrangHSSoYeuLyLich);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoGiayKhaiSinh);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoGiayKhamSK);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoCMND);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoSoHoKhau);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoBangCap);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoChungChi);
            this.gridBand19.Columns.Add(this.colTinhTrangHoSoGhiChu);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Width = 600;
            // 
            // colTinhTrangHSSoYeuLyLich
            // 
            this.colTinhTrangHSSoYeuLyLich.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHSSoYeuLyLich.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHSSoYeuLyLich.Caption = "Sơ yếu lí lịch";
            this.colTinhTrangHSSoYeuLyLich.FieldName = "TinhTrangHSSoYeuLyLich";
            this.colTinhTrangHSSoYeuLyLich.Name = "colTinhTrangHSSoYeuLyLich";
            this.colTinhTrangHSSoYeuLyLich.Visible = true;
            this.colTinhTrangHSSoYeuLyLich.Width = 68;
            // 
            // colTinhTrangHoSoGiayKhaiSinh
            // 
            this.colTinhTrangHoSoGiayKhaiSinh.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoGiayKhaiSinh.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoGiayKhaiSinh.Caption = "Giấy khai sinh";
            this.colTinhTrangHoSoGiayKhaiSinh.FieldName = "TinhTrangHoSoGiayKhaiSinh";
            this.colTinhTrangHoSoGiayKhaiSinh.Name = "colTinhTrangHoSoGiayKhaiSinh";
            this.colTinhTrangHoSoGiayKhaiSinh.Visible = true;
            // 
            // colTinhTrangHoSoGiayKhamSK
            // 
            this.colTinhTrangHoSoGiayKhamSK.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoGiayKhamSK.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoGiayKhamSK.Caption = "Giấy khám SK";
            this.colTinhTrangHoSoGiayKhamSK.FieldName = "TinhTrangHoSoGiayKhamSK";
            this.colTinhTrangHoSoGiayKhamSK.Name = "colTinhTrangHoSoGiayKhamSK";
            this.colTinhTrangHoSoGiayKhamSK.Visible = true;
            // 
            // colTinhTrangHoSoCMND
            // 
            this.colTinhTrangHoSoCMND.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoCMND.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoCMND.Caption = "CMND";
            this.colTinhTrangHoSoCMND.FieldName = "TinhTrangHoSoCMND";
            this.colTinhTrangHoSoCMND.Name = "colTinhTrangHoSoCMND";
            this.colTinhTrangHoSoCMND.Visible = true;
            this.colTinhTrangHoSoCMND.Width = 44;
            // 
            // colTinhTrangHoSoSoHoKhau
            // 
            this.colTinhTrangHoSoSoHoKhau.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoSoHoKhau.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoSoHoKhau.Caption = "Sổ hộ khẩu";
            this.colTinhTrangHoSoSoHoKhau.FieldName = "TinhTrangHoSoSoHoKhau";
            this.colTinhTrangHoSoSoHoKhau.Name = "colTinhTrangHoSoSoHoKhau";
            this.colTinhTrangHoSoSoHoKhau.Visible = true;
            this.colTinhTrangHoSoSoHoKhau.Width = 64;
            // 
            // colTinhTrangHoSoBangCap
            // 
            this.colTinhTrangHoSoBangCap.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoBangCap.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoBangCap.Caption = "Bằng cấp";
            this.colTinhTrangHoSoBangCap.FieldName = "TinhTrangHoSoBangCap";
            this.colTinhTrangHoSoBangCap.Name = "colTinhTrangHoSoBangCap";
            this.colTinhTrangHoSoBangCap.Visible = true;
            this.colTinhTrangHoSoBangCap.Width = 61;
            // 
            // colTinhTrangHoSoChungChi
            // 
            this.colTinhTrangHoSoChungChi.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoChungChi.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoChungChi.Caption = "Chứng chỉ";
            this.colTinhTrangHoSoChungChi.FieldName = "TinhTrangHoSoChungChi";
            this.colTinhTrangHoSoChungChi.Name = "colTinhTrangHoSoChungChi";
            this.colTinhTrangHoSoChungChi.Visible = true;
            this.colTinhTrangHoSoChungChi.Width = 58;
            // 
            // colTinhTrangHoSoGhiChu
            // 
            this.colTinhTrangHoSoGhiChu.AppearanceHeader.ForeColor = System.Drawing.Color.Green;
            this.colTinhTrangHoSoGhiChu.AppearanceHeader.Options.UseForeColor = true;
            this.colTinhTrangHoSoGhiChu.Caption = "Ghi chú";
            this.colTinhTrangHoSoGhiChu.FieldName = "TinhTrangHoSoGhiChu";
            this.colTinhTrangHoSoGhiChu.Name = "colTinhTrangHoSoGhiChu";
            this.colTinhTrangHoSoGhiChu.Visible = true;
            this.colTinhTrangHoSoGhiChu.Width = 155;
            // 
            // gridBand20
            // 
            this.gridBand20.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand20.AppearanceHeader.Options.UseFont = true;
            this.gridBand20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand20.Caption = "Điều chuyển";
            this.gridBand20.Columns.Add(this.colDieuChuyenViTri1);
            this.gridBand20.Columns.Add(this.colDieuChuyenViTri2);
            this.gridBand20.Columns.Add(this.colDieuChuyenNgayQuyetDinh);
            this.gridBand20.Columns.Add(this.colDieuChuyenSoQuyetDinh);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Width = 300;
            // 
            // colDieuChuyenViTri1
            // 
            this.colDieuChuyenViTri1.Caption = "Vị trí 1";
            this.colDieuChuyenViTri1.FieldName = "DieuChuyenViTri1";
            this.colDieuChuyenViTri1.Name = "colDieuChuyenViTri1";
            this.colDieuChuyenViTri1.Visible = true;
            // 
            // colDieuChuyenViTri2
            // 
            this.colDieuChuyenViTri2.Caption = "Vị trí 2";
            this.colDieuChuyenViTri2.FieldName = "DieuChuyenViTri2";
            this.colDieuChuyenViTri2.Name = "colDieuChuyenViTri2";
            this.colDieuChuyenViTri2.Visible = true;
            // 
            // colDieuChuyenNgayQuyetDinh
            // 
            this.colDieuChuyenNgayQuyetDinh.Caption = "Ngày QĐ";
            this.colDieuChuyenNgayQuyetDinh.FieldName = "DieuChuyenNgayQuyetDinh";
            this.colDieuChuyenNgayQuyetDinh.Name = "colDieuChuyenNgayQuyetDinh";
            this.colDieuChuyenNgayQuyetDinh.Visible = true;
            // 
            // colDieuChuyenSoQuyetDinh
            // 
            this.colDieuChuyenSoQuyetDinh.Caption = "Số QĐ";
            this.colDieuChuyenSoQuyetDinh.FieldName = "DieuChuyenSoQuyetDinh";
            this.colDieuChuyenSoQuyetDinh.Name = "colDieuChuyenSoQuyetDinh";
            this.colDieuChuyenSoQuyetDinh.Visible = true;
            // 
            // gridBand21
            // 
            this.gridBand21.Columns.Add(this.colNguoiGioiThieu);
            this.gridBand21.Columns.Add(this.colBoNhiem);
            this.gridBand21.Columns.Add(this.colBoNhiemNgay);
            this.gridBand21.Name = "gridBand21";
            this.gridBand21.Width = 279;
            // 
            // colNguoiGioiThieu
            // 
            this.colNguoiGioiThieu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colNguoiGioiThieu.AppearanceHeader.Options.UseFont = true;
            this.colNguoiGioiThieu.Caption = "Người giới thiệu";
            this.colNguoiGioiThieu.FieldName = "NguoiGioiThieu";
            this.colNguoiGioiThieu.Name = "colNguoiGioiThieu";
            this.colNguoiGioiThieu.Visible = true;
            this.colNguoiGioiThieu.Width = 108;
            // 
            // colBoNhiem
            // 
            this.colBoNhiem.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colBoNhiem.AppearanceHeader.Options.UseFont = true;
            this.colBoNhiem.Caption = "Bổ nhiệm";
            this.colBoNhiem.FieldName = "BoNhiem";
            this.colBoNhiem.Name = "colBoNhiem";
            this.colBoNhiem.Visible = true;
            this.colBoNhiem.Width = 62;
            // 
            // colBoNhiemNgay
            // 
            this.colBoNhiemNgay.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colBoNhiemNgay.AppearanceHeader.Options.UseFont = true;
            this.colBoNhiemNgay.Caption = "Ngày tháng năm";
            this.colBoNhiemNgay.FieldName = "BoNhiemNgay";
            this.colBoNhiemNgay.Name = "colBoNhiemNgay";
            this.colBoNhiemNgay.Visible = true;
            this.colBoNhiemNgay.Width = 109;
            // 
            // gridBand22
            // 
            this.gridBand22.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridBand22.AppearanceHeader.Options.UseFont = true;
            this.gridBand22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand22.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridBand22.Caption = "Quá trình làm việc trước khi vào công ty";
            this.gridBand22.Columns.Add(this.colQuaTrinhTruocKhiVaoThoiGian);
            this.gridBand22.Columns.Add(this.colQuaTrinhTruocKhiVaoCTY);
            this.gridBand22.Name = "gridBand22";
            this.gridBand22.Width = 244;
            // 
            // colQuaTrinhTruocKhiVaoThoiGian
            // 
            this.colQuaTrinhTruocKhiVaoThoiGian.Caption = "Thời gian";
            this.colQuaTrinhTruocKhiVaoThoiGian.FieldName = "QuaTrinhTruocKhiVaoThoiGian";
            this.colQuaTrinhTruocKhiVaoThoiGian.Name = "colQuaTrinhTruocKhiVaoThoiGian";
            this.colQuaTrinhTruocKhiVaoThoiGian.Visible = true;
            this.colQuaTrinhTruocKhiVaoThoiGian.Width = 125;
            // 
            // colQuaTrinhTruocKhiVaoCTY
            // 
            this.colQuaTrinhTruocKhiVaoCTY.Caption = "Công ty";
            this.colQuaTrinhTruocKhiVaoCTY.FieldName = "QuaTrinhTruocKhiVaoCTY";
            this.colQuaTrinhTruocKhiVaoCTY.Name = "colQuaTrinhTruocKhiVaoCTY";
            this.colQuaTrinhTruocKhiVaoCTY.Visible = true;
            this.colQuaTrinhTruocKhiVaoCTY.Width = 119;
            // 
            // gridBand23
            // 
            this.gridBand23.Columns.Add(this.colGhiChu);
            this.gridBand23.Name = "gridBand23";
            this.gridBand23.Width = 328;
            // 
            // colGhiChu
            // 
            this.colGhiChu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGhiChu.AppearanceHeader.Options.UseFont = true;
            this.colGhiChu.Caption = "Ghi chú";
            this.colGhiChu.FieldName = "GhiChu";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.Visible = true;
            this.colGhiChu.Width = 328;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl;
            this.bandedGridView1.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView1.OptionsView.AllowCellMerge = true;
            this.bandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.bandedGridView1.OptionsView.ShowAutoFilterRow = true;
            this.bandedGridView1.OptionsView.ShowFooter = true;
            // 
            // FrmDanhSachNhanSu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.gridControl);
            this.Name = "FrmDanhSachNhanSu";
            this.Text = "Danh sách nhân sự";
            this.Load += new System.EventHandler(this.FrmDanhSachNhanSu_Load);
            this.Controls.SetChildIndex(this.gridControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
