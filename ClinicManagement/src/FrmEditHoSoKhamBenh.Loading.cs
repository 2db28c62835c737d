/*
 * Prepares the edit form for a medical examination record when it loads. It fills the lookup
 * combos and the lookup lists of the five prescription grids, then either starts a new record or
 * copies an existing `_HoSoKhamBenh` into the controls. It then attaches change handlers to the
 * record's item tables and fills the processing grid. The fields `_HoSoKhamBenh`, `_EditState`,
 * `_PhongBanID`, `_PhieuKhamID` and `_SetDuaTheoPhieu` are shared state. The edit state must be
 * set before the processing grid is filled, because the fill branches on it. Leaving the
 * conclusion box refills that grid only while `_GridDataSoucePhieuXuLy` is null or empty.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Columns;

using GeneralLibs;

using BasicForms;

using Lists;

namespace ClinicManagement
{
	public partial class FrmEditHoSoKhamBenh : BasicForm.FrmBaseEditKetQuaClinic
	{
		#region Methods
        /// <summary>
        /// Load handler. All data loading sits inside one try, so any failure is shown and logged
        /// and the progress window is still closed in `finally`. The statements after `finally` run
        /// even when loading failed part way.
        /// </summary>
        private void FrmEditPhieuQuanLyKetQuaDichVu_Load(object sender, EventArgs e)
        {
            try
            {
                KhoiTaoTrangThaiCRM();

                // The label is drawn red only when the upper-cased store name contains this
                // marker; otherwise it keeps its designer colour.
                if (LocalSettings.TenStoreUpper.Contains("SYTERA"))
                    labelXuTri.ForeColor = System.Drawing.Color.Red;

                cmbTimPhieu.Focus(); cmbTimPhieu.Select();
                this.SetUcEnable(true);

                // The progress window opens before the database reads below, and the `finally`
                // block closes it on every path.
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tải dữ liệu, vui lòng chờ vài giây.";

                SetShowTab();

                //-Lấy dữ liệu
                string strDateStart = CommonLib.DateTimeStartDayForSQLToString(CommonLib.GetSystemDateTime());

                // Loads only patients who have a slip dated on or after the cut-off string made
                // from the system date by the start-of-day helper, so older patients are not in
                // this list.
                DanhMucBenhNhan.Instance.LoadFromDB(
                    String.Format("SELECT *" +
                                " FROM Clinic_BenhNhan" +
                                " WHERE ID IN ( SELECT BenhNhanID FROM Clinic_Phieu WHERE Ngay >= '{0}' )",
                                strDateStart));

                // The slip search list keeps slips of the three type codes dated from the same
                // cut-off, newest first. It is joined to the patient table to supply the `MaBN`
                // and `TenBN` columns. Because `ValueColumn` is `ID`, `EditValue` holds the slip
                // ID, which is what the new-record and edit branches assign.
                cmbTimPhieu.DataSource = CommonLib.GetDataBySql(
                   String.Format("SELECT A.*, B.Ma MaBN, B.Ten TenBN \n" +
                                 "FROM Clinic_Phieu A INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID \n" +
                                 "  INNER JOIN Clinic_LoaiPhieu C ON A.LoaiPhieuID = C.ID AND C.Ma IN (N'PĐK', N'PCĐBS', N'PCĐLT') \n" +
                                 "WHERE Ngay >= '{0}' " +
                                 "\nORDER BY Ngay DESC", strDateStart)).DefaultView;

                cmbTimPhieu.DisplayColumn = "Ma";
                cmbTimPhieu.ValueColumn = "ID";
                cmbTimPhieu.AddVisibleColumn("Ma", "Mã PĐK", 150, 1);
                cmbTimPhieu.AddVisibleColumn("MaBN", "Mã BN", 150, 2);
                cmbTimPhieu.AddVisibleColumn("TenBN", "Tên BN", 150, 3);
                cmbTimPhieu.AddVisibleColumn("Ngay", "Ngày", 150, 4);
                cmbTimPhieu.PopupWidth = 600;

                String strRole = "BacSi";

                // Only users in the group with code `BacSi` are offered as examining doctor; the
                // record-maker combo below lists every user from the database.
                cmbBacSyKham.DataSource = CustomSecurity.UserList.Instance.GetDanhSachNguoiDungByMaNhom(strRole).DefaultView;
                cmbBacSyKham.DisplayColumn = "FullName";
                cmbBacSyKham.ValueColumn = "ID";
                cmbBacSyKham.AddVisibleColumn("FullName", "Tên bác sĩ");

                cmbNguoiLamPhieu.DataSource = CustomSecurity.UserList.GetAllNguoiDungFromDB().DefaultView;
                cmbNguoiLamPhieu.DisplayColumn = "FullName";
                cmbNguoiLamPhieu.ValueColumn = "ID";
                cmbNguoiLamPhieu.AddVisibleColumn("FullName", "Tên người làm phiếu");

                cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                cmbPhongBan.DisplayColumn = "Ten";
                cmbPhongBan.ValueColumn = "ID";
                cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);

                cmbBenhICD.DataSource = DanhMucBenh.Instance.DataView;
                cmbBenhICD.DisplayColumn = "Ma";
                cmbBenhICD.ValueColumn = "ID";
                cmbBenhICD.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbBenhICD.AddVisibleColumn("Ten", "Tên", 320, 2);

                string fieldName = "CanDan";
                // The advice combo offers the values already stored in the `CanDan` column of
                // `Clinic_HoSoKhamBenh`. Display and value are the same column, so `EditValue` is
                // the text itself, as set from `_HoSoKhamBenh.CanDan` when editing.
                cmbrCanDan.DataSource = DanhMucDoiTuong.GetOneColumnValue(fieldName, "Clinic_HoSoKhamBenh").DefaultView;
                cmbrCanDan.DisplayColumn = fieldName;
                cmbrCanDan.ValueColumn = fieldName;
                cmbrCanDan.AddVisibleColumn(fieldName, "Căn dặn");

                // The value column is `Ma`, so the combo's `EditValue` is a short code such as
                // "-c", matching what the edit branch copies from `LoaiDonThuoc`.
                cmbLoaiDonThuoc.DataSource = InitDataTableLoaiDonThuoc().DefaultView; // DefaultView, not AsDataView(): Mono does not support AsDataView
                cmbLoaiDonThuoc.DisplayColumn = "Ten";
                cmbLoaiDonThuoc.ValueColumn = "Ma";
                cmbLoaiDonThuoc.AddVisibleColumn("Ma", "Ký hiệu", 100, 1);
                cmbLoaiDonThuoc.AddVisibleColumn("Ten", "Loại", 320, 2);
                //=== ĐƠN THUỐC


                CustomControls.DataForGridKeDon ht = null;
                ht = new CustomControls.DataForGridKeDon();
                this.customGridKeDon.PopupHeight = 200;
                this.customGridKeDon.PopupWidth = 550;

                ht = new CustomControls.DataForGridKeDon();
                // The medicine source for the main prescription grid depends on whether the
                // separate pharmacy connection string is empty. With no connection the local
                // in-use goods list is used and the button adds a medicine. Otherwise the
                // prescribing list is used and the button text becomes reload.
                if (Config.ConnectionStringPMThuoc == "")
                {
                    ht.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                    btnThemHangHoa.Text = "&Thêm thuốc mới";
                }
                else
                {
                    ht.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
                    btnThemHangHoa.Text = "&Tải lại thuốc";
                }

                ht.AddVisibleColumn("Ma", "Mã", 100, 1);
                ht.AddVisibleColumn("Ten", "Tên", 150, 2);
                ht.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                ht.DisplayColumn = "Ten";
                ht.ValueColumn = "ID";
                // The key `VatTuHangHoa1ID` attaches this lookup to the grid column of that name;
                // adding the same key twice to one grid's collection would not be expected here,
                // since each grid gets it once.
                this.customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", ht);

                //===ĐƠN THUỐC ĐÔNG Y
                CustomControls.DataForGridKeDon htDongY = null;
                htDongY = new CustomControls.DataForGridKeDon();
                this.customGridKeDonDongY.PopupHeight = 200;
                this.customGridKeDonDongY.PopupWidth = 550;

                htDongY = new CustomControls.DataForGridKeDon();
                // The traditional-medicine grid always uses the local in-use goods list, whatever
                // the pharmacy connection string holds.
                htDongY.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                btnThemHangHoaDongY.Text = "&Thêm thuốc mới";

                htDongY.AddVisibleColumn("Ma", "Mã", 100, 1);
                htDongY.AddVisibleColumn("Ten", "Tên", 150, 2);
                htDongY.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                htDongY.DisplayColumn = "Ten";
                htDongY.ValueColumn = "ID";
                this.customGridKeDonDongY.HtDataForGridKeDon.Add("VatTuHangHoa1ID", htDongY);

                //===ĐƠN DỊCH VỤ
                this.customGridKeDonTheLieuTrinh.PopupHeight = 200;
                this.customGridKeDonTheLieuTrinh.PopupWidth = 550;
                CustomControls.DataForGridKeDon htDV = new CustomControls.DataForGridKeDon();
                htDV = new CustomControls.DataForGridKeDon();
                // The treatment-course grid gets two lookups: services keyed by `DichVuID`,
                // showing name and price, and users keyed by `UserID`, showing full name.
                htDV.DataSource = Lists.DanhMucDichVu.Instance.DataView;
                htDV.AddVisibleColumn("Ma", "Mã", 100, 1);
                htDV.AddVisibleColumn("Ten", "Tên", 150, 2);
                htDV.AddVisibleColumn("GiaDichVu", "Giá", 80, 3);

                htDV.DisplayColumn = "Ten";
                htDV.ValueColumn = "ID";
                this.customGridKeDonTheLieuTrinh.HtDataForGridKeDon.Add("DichVuID", htDV);

                CustomControls.DataForGridKeDon htUser = new CustomControls.DataForGridKeDon();
                htUser = new CustomControls.DataForGridKeDon();
                htUser.DataSource = CustomSecurity.UserList.Instance.DataTable.DefaultView;

                htUser.AddVisibleColumn("UserName", "User", 100, 1);
                htUser.AddVisibleColumn("FullName", "Tên đầy đủ", 150, 2);
                htUser.DisplayColumn = "FullName";
                htUser.ValueColumn = "ID";
                this.customGridKeDonTheLieuTrinh.HtDataForGridKeDon.Add("UserID", htUser);

                // Defaults the execution date to the system time; the edit branch replaces it with
                // the stored date.
                dateNgayThucHien.EditValue = CommonLib.GetSystemDateTime();

                Phieu objPhieu = DanhMucPhieu.NewDoiTuong();
                // The state depends only on whether a record was passed in. It has to be set here,
                // before `FillDichVuCanXuLyToGridPhieuXyLy` near the end, which reads `_EditState`
                // to pick its data path.
                if (this._HoSoKhamBenh != null)
                    this.SetEditState(EditState.Saved);
                else
                    this.SetEditState(EditState.CreatingNew);

                txtLinkView.Visible = false;
                // The lambda reads `_HoSoKhamBenh` each time it runs, not now. After the
                // new-record branch assigns a fresh object, it returns that object's ID. It
                // returns `Guid.Empty` only while the field is still null.
                ClinicManagement.Print.LinkTraCuu.GanNutGuiBenhNhan(txtLinkView, () => this._HoSoKhamBenh != null ? this._HoSoKhamBenh.ID : Guid.Empty);

                if (this._HoSoKhamBenh == null)
                {
                    this.Text = "Thêm mới hồ sơ";

                    // The new record code is built from a prefix derived from `_LoaiPhieu.Ma`,
                    // followed by the next document number found in the `Ma` column of
                    // `Clinic_HoSoKhamBenh`.
                    string strTienTo = CommonLib.TaoTienToSoPhieuClinicTheoChuan(_LoaiPhieu.Ma);
                    string strSoCT = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", strTienTo);
                    txtMaHS.Text = strSoCT;

                    cmbNguoiLamPhieu.EditValue = CustomSecurity.User.CurUser.ID;

                    // Slip, doctor and department are preselected only when the caller supplied a
                    // non-empty ID; an empty Guid leaves each combo blank.
                    if (this._PhieuKhamID != Guid.Empty)
                    {
                        cmbTimPhieu.EditValue = this._PhieuKhamID;
                    }

                   
                    if(this._BacSiID != Guid.Empty)
                    {
                        cmbBacSyKham.EditValue = this._BacSiID;
                    }
                    if(this._PhongBanID != Guid.Empty)
                    {
                        cmbPhongBan.EditValue = this._PhongBanID;
                    }
                    
                    // The new record object is created only after the preselections, so that every
                    // statement after the if/else can use `_HoSoKhamBenh` on both paths.
                    this._HoSoKhamBenh = DanhMucHoSoKhamBenh.NewDoiTuong();
                    objPhieu.LoadKhoanMuc();
                }
                else	//Sua phiếu
                {
                    this.Text = "Sửa thông tin hồ sơ";
                    // In edit mode the registration slip is loaded by the record's
                    // `PhieuDangKiID`, and the search combo is pointed at it.
                    objPhieu = DanhMucPhieu.GetByID(this._HoSoKhamBenh.PhieuDangKiID);
                    this.cmbTimPhieu.EditValue = objPhieu.ID;
                    txtMaHS.Text = this._HoSoKhamBenh.Ma;

					dateNgayThucHien.EditValue = this._HoSoKhamBenh.Ngay;
                    cmbBacSyKham.EditValue = this._HoSoKhamBenh.BacSiKhamID;
                    cmbPhongBan.EditValue = this._HoSoKhamBenh.PhongBanID;
                    cmbNguoiLamPhieu.EditValue = this._HoSoKhamBenh.NguoiLamPhieuID;
                    cmbBenhICD.EditValue = this._HoSoKhamBenh.BenhID;
                    cmbrCanDan.EditValue = _HoSoKhamBenh.CanDan;
                    txtKetLuan.Text = this._HoSoKhamBenh.KetLuan;
                    txtPhuongPhapDieuTri.Text = this._HoSoKhamBenh.PhuongPhapDieuTri;
                    txtTieuSuBanThan.Text = this._HoSoKhamBenh.TienSuBanThan;
                    txtTieuSuGiaDinh.Text = this._HoSoKhamBenh.TienSuGiaDinh;
                    txtDiUngThuoc.Text = this._HoSoKhamBenh.DiUngThuoc;
                    txtQuaTrinhBenhLy.Text = this._HoSoKhamBenh.QuaTrinhBenhLy;

                    txtKhamLamSang.Text = this._HoSoKhamBenh.KhamLamSang;
                    txtNhipTim.Text = this._HoSoKhamBenh.NhipTim;
                    txtNhipTho.Text = this._HoSoKhamBenh.NhipTho;
                    txtNhietDo.Text = this._HoSoKhamBenh.NhietDo;
                    txtCanNang.Text = this._HoSoKhamBenh.CanNang;
                    txtHuyetAp.Text = this._HoSoKhamBenh.HuyetAp;
                    txtChieuCao.Text = this._HoSoKhamBenh.ChieuCao;

                    nmrNgayKhamLai.EditValue = _HoSoKhamBenh.NgayKhamLai;
                    _AlmeTiaID = _HoSoKhamBenh.AlmeTiaID;

                    // The follow-up date is nullable; when it has no value the date control keeps
                    // whatever it already shows.
                    if(_HoSoKhamBenh.NgayHenKhamLai.HasValue)
                        this.dateNgayHenKhamLai.DateTime = _HoSoKhamBenh.NgayHenKhamLai.Value;
                    this.txtGoiDienLan1.Text = this._HoSoKhamBenh.NhacKhamLai1;
                    this.txtGoiDienLan2.Text = this._HoSoKhamBenh.NhacKhamLai2;
                    this.txtGoiDienLan3.Text = this._HoSoKhamBenh.NhacKhamLai3;
                    this.txtGoiDienLan4.Text = this._HoSoKhamBenh.NhacKhamLai4;
                    this.txtGoiDienLan5.Text = this._HoSoKhamBenh.NhacKhamLai5;

                    // An empty stored path leaves the label's existing text in place rather than
                    // clearing it.
                    if (this._HoSoKhamBenh.PathFile1 != "")
                        this.lblPathFile1.Text = this._HoSoKhamBenh.PathFile1;
                    if (this._HoSoKhamBenh.PathFile2 != "")
                        this.lblPathFile2.Text = this._HoSoKhamBenh.PathFile2;
                    if (this._HoSoKhamBenh.PathFile3 != "")
                        this.lblPathFile3.Text = this._HoSoKhamBenh.PathFile3;

                    // The test-result text is stored in and read from the `PathFile5` field.
                    this.txtKetQuaXetNghiem.Text = this._HoSoKhamBenh.PathFile5;

                    if (this._HoSoKhamBenh.LoaiDonThuoc != "")
                        this.cmbLoaiDonThuoc.EditValue = this._HoSoKhamBenh.LoaiDonThuoc;

                    // A stored count of zero leaves the numeric editors at their default values
                    // instead of showing 0.
                    if (_HoSoKhamBenh.DotSo != 0)
                        nmrDotSo.EditValue = this._HoSoKhamBenh.DotSo;
                    if (_HoSoKhamBenh.DotSoThangThuoc != 0)
                        nmrSoThangThuoc.EditValue = this._HoSoKhamBenh.DotSoThangThuoc;

                    dateDotTuNgay.EditValue = _HoSoKhamBenh.DotTuNgay;
                    dateDotDenNgay.EditValue = _HoSoKhamBenh.DotDenNgay;

                    // The link box stays hidden unless the stored link text is non-empty.
                    if (_HoSoKhamBenh.LinkView.ToString() != "")
                    {
                        txtLinkView.Visible = true;
                        this.txtLinkView.Text = _HoSoKhamBenh.LinkView;
                    }
                    _HoSoKhamBenh.LoadKhoanMuc();//Phải load lại sau khi cập nhật LoaiHoSoKhamID

                    // The grids are bound here and then rebound after the second `LoadKhoanMuc`
                    // further down, which runs on both paths.
                    customGridKeDon.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                    customGridKeDonDongY.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable;

                    customGridKeDonThuocNgoai.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhThuocNgoai.DataTable;
                    customGridKeDonTuVan.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTuVan.DataTable;
                    customGridKeDonTheLieuTrinh.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable;
                }

                //Điền vào Text Thông tin lâm sàng Phieu BS Chi dinh
                try
                {
                    // The clinical info is a pipe-separated string read in this order: heart rate,
                    // temperature, blood pressure, breathing rate, weight, height. For example,
                    // "80|37|120/80|18|60|165" fills all six boxes. With fewer parts the index
                    // runs out, the empty catch swallows the error, and the fields already written
                    // keep their new values. It overwrites values copied from the record in edit
                    // mode.
                    if (_ThongTinLamSang.Trim() != "")
                    {
                        String[] vr = _ThongTinLamSang.Split('|');
                        int i = 0;
                        this.txtNhipTim.Text = vr[i++];
                        this.txtNhietDo.Text = vr[i++];
                        this.txtHuyetAp.Text = vr[i++];
                        this.txtNhipTho.Text = vr[i++];
                        this.txtCanNang.Text = vr[i++];
                        this.txtChieuCao.Text = vr[i++];
                    }
                }
                catch (Exception ex)
                { }
                // The items are loaded again on both paths. The handlers and grid bindings below
                // use the `DataTable` objects present after this call.
                _HoSoKhamBenh.LoadKhoanMuc();

                // Only the main and traditional-medicine tables track row changes and deletions,
                // which feed their totals. The outside, consultation and treatment-course tables
                // only react to column changes.
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.RowChanged += DataTable_RowChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.RowDeleted += DataTable_RowDeleted;

                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.ColumnChanged += DataTableDongY_ColumnChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.RowChanged += DataTableDongY_RowChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.RowDeleted += DataTableDongY_RowDeleted;

                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhThuocNgoai.DataTable.ColumnChanged += DataTableThuocNgoai_ColumnChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTuVan.DataTable.ColumnChanged += DataTableTuVan_ColumnChanged;
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable.ColumnChanged += DataTableTheLieuTrinh_ColumnChanged;

                customGridKeDon.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                // Both medicine grids share one column layout; the outside and consultation grids
                // share another.
                customGridKeDon.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForHoSoTheoDanhMuc());

                customGridKeDonDongY.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable;
                customGridKeDonDongY.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForHoSoTheoDanhMuc());

                customGridKeDonThuocNgoai.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhThuocNgoai.DataTable;
                customGridKeDonThuocNgoai.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonThuocNgoai());

                customGridKeDonTuVan.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTuVan.DataTable;
                customGridKeDonTuVan.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonThuocNgoai());

                customGridKeDonTheLieuTrinh.DataSource = this._HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable;
                customGridKeDonTheLieuTrinh.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonTheLieuTrinh());
              
                // The lab grid is formatted too, although this handler does not bind it.
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridCanLamSang.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridKeDon.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridKeDonDongY.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridKeDonThuocNgoai.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridKeDonTuVan.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(this.customGridKeDonTheLieuTrinh.gridViewKhoanMuc);

                //-Formart
                FormatNumericTextEdit(this.nmrNgayKhamLai, TextFormatType.Money);
                // The total boxes use money formatting so the values from `FillTongCong` and
                // `FillTongCongDongY` display as amounts.
                FormatTextEdit(txtTongTien, TextFormatType.Money);
                FormatTextEdit(txtTongTienDongY, TextFormatType.Money);

                // If the department found by `_PhongBanID` has `XuLyAllByPKQ` set, the processing
                // grid is filled from slips. Nothing here sets `_SetDuaTheoPhieu` back to false,
                // so otherwise its earlier value stands.
                DoiTuongNghiepVu objPhongBan = DanhMucDoiTuongNghiepVu.Instance.GetByID(_PhongBanID);
                if (objPhongBan != null)
                {
                    if (objPhongBan.XuLyAllByPKQ)
                        _SetDuaTheoPhieu = true;
                }

                // This must run after `SetEditState` and after `_SetDuaTheoPhieu` is settled,
                // because both choose which data path the fill takes.
                FillDichVuCanXuLyToGridPhieuXyLy(_SetDuaTheoPhieu);

                // Totals are computed after the grids are bound to the loaded item tables.
                FillTongCong();
                FillTongCongDongY();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
			// These lines sit outside the try, so they run even after a load error, and any
			// exception they throw is not caught here.
			lblTongTien.Visible = true;
			txtTongTien.Visible = true;
			ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Visible = false;

			// The lost-focus handler is attached only after the first fill, so the initial grid
			// content always comes from the load path.
			txtKetLuan.LostFocus += txtKetLuan_LostFocus;
			// The processing grid is view-only: rows cannot be deleted or edited.
			customGridPhieuXyLy._AllowDelete = false;
			customGridPhieuXyLy.OptionsBehavior.Editable = false;
		}

		/// <summary>
		/// Builds a fixed four-row table of prescription types. `Ma` is the short code stored in
		/// the record and `Ten` is the name shown in the combo.
		/// </summary>
		private DataTable InitDataTableLoaiDonThuoc()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Ten", typeof(string));

                dt.Rows.Add(new object[] { "-c", "Đơn thuốc cơ bản" });
                dt.Rows.Add(new object[] { "-h", "Đơn thuốc hướng tâm thần và thuốc tiền chất" });
                dt.Rows.Add(new object[] { "-n", "Đơn thuốc gây nghiện" });
                dt.Rows.Add(new object[] { "-y", "Đơn thuốc y học cổ truyền" });
                return dt;
        }


		/// <summary>
		/// Leaving the conclusion box may refill the processing grid; errors are shown and logged
		/// rather than raised.
		/// </summary>
		private void txtKetLuan_LostFocus(object sender, EventArgs e)
		{
			try
			{
				ReFillDichVuCanXuLyToGridPhieuXyLy();
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Fills the processing grid in one of three ways. While creating or modifying with
		/// `setDuaTheoPhieu` true, it queries slips; with it false, it builds one template row. In
		/// any other state it reads the rows saved for this record. The column layout is applied on
		/// every path.
		/// </summary>
		private void FillDichVuCanXuLyToGridPhieuXyLy(bool setDuaTheoPhieu)
		{
			if (_EditState == EditState.CreatingNew ||
				_EditState == EditState.Modifying)
			{
				if (setDuaTheoPhieu)
				{
					try
					{
						String wWhere = "";
						// The slip query runs only when creating new with both slip and department
						// IDs set. Modifying with `setDuaTheoPhieu` true changes nothing but the
						// column format.
						if (_EditState == EditState.CreatingNew &&
							_PhieuKhamID != Guid.Empty &&
							_PhongBanID != Guid.Empty
							)
						{
							// The filter date is the registration date when one was given,
							// otherwise today. It is matched by day, month and year parts, so day
							// 5 of month 3 yields `DATEPART(DD, Ngay) = 5 AND DATEPART(MM, Ngay) =
							// 3` plus the year.
							DateTime dayFillter = CommonLib.GetSystemDateTime();
							if (_NgayDangKi != DateTime.MinValue)
								dayFillter = _NgayDangKi;

							wWhere += String.Format("DATEPART(DD, Ngay) = {0} AND DATEPART(MM, Ngay) = {1} AND DATEPART(YYYY, Ngay) = {2}", dayFillter.Day, dayFillter.Month, dayFillter.Year);
							// The first part takes this patient's registration slips for the
							// department that are unprocessed and paid, insured or company-billed.
							// The second takes order-slip lines whose service group belongs to the
							// department, filtered by the line's own `DaXuLy` flag. `UNION`
							// removes duplicate rows.
							String strSql = String.Format(
							"--Phiếu đăng kí khám \n" +
							"SELECT A.ID PhieuID, A.Ma SoPhieu, C.Ten TenBN, D.Ten TenDV, D.ChiSoThongThuong, A.DichVuID \n" +
							"FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma = N'PĐK' \n" +
							"  INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID \n" +
							"  INNER JOIN Clinic_DichVu D ON D.ID = A.DichVuID \n" +
							"WHERE {0} \n" +
							"  AND A.PhongBanID = '{1}' \n" +
							"\tAND A.BenhNhanID = '{2}' \n" +
                            "  AND ((A.DaXuLy = 0 OR A.DaXuLy IS NULL) AND (DaThuTien = 1 OR A.CoBHYT = 1 OR A.KhachCongTy = 1)) \n" +
							"UNION \n" +
							"--Phiếu chỉ định, dựa theo dịch vụ mà hiện chỉ định phòng ban \n" +
							"SELECT A.ID PhieuID, A.Ma SoPhieu, C.Ten TenBN, E.Ten TenDV, E.ChiSoThongThuong, D.DichVuID \n" +
							"FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma IN(N'PCĐLT', N'PCĐBS') \n" +
							"  INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID  \n" +
							"  RIGHT JOIN Clinic_KhoanMucPhieu D ON D.PhieuID = A.ID \n" +
							"  INNER JOIN Clinic_DichVu E ON E.ID = D.DichVuID \n" +
							"  INNER JOIN Clinic_NhomDichVu F ON F.ID = E.NhomDichVuID \n" +
							"WHERE {0} \n" +
							"  AND F.PhongBanID = '{1}' \n" +
							"\tAND A.BenhNhanID = '{2}' \n" +
                            "  AND ((D.DaXuLy = 0 OR D.DaXuLy IS NULL) AND (DaThuTien = 1 OR A.CoBHYT = 1 OR A.KhachCongTy = 1)) \n" +
							"", wWhere, _PhongBanID, ucBenhNhanInfo1._BenhNhan.ID);
							// On success the result replaces the grid source. Any failure is
							// swallowed by the empty catch, leaving the previous source in place.
							DataTable tbImaging1 = CommonLib.GetDataBySql(strSql);
							customGridPhieuXyLy.DataSource = tbImaging1;
						}
					}
					catch (Exception ex)
					{ }
				}
				else //Hiện theo mẫu có sẵn
				{
					try
					{
						// A one-row query gives the grid a source with the expected column names.
						// The template row itself is built in `_GridDataSoucePhieuXuLy` from the
						// slip `_PhieuKhamID` and the service `_DichVuID`.
						String strSql = "SELECT NEWID() PhieuID, '' SoPhieu, '' TenBN, '' TenDV, '' ChiSoThongThuong, NEWID() DichVuID \n";
						DataTable tbImaging1 = CommonLib.GetDataBySql(strSql);
						customGridPhieuXyLy.DataSource = tbImaging1;

						_GridDataSoucePhieuXuLy.Clear();
						DataRow row = _GridDataSoucePhieuXuLy.NewRow();

						// If either lookup fails, the exception is swallowed and the row is never
						// added, so `_GridDataSoucePhieuXuLy` stays empty.
						row["SoPhieu"] = DanhMucPhieu.GetByID(_PhieuKhamID).Ma;
						row["TenBN"] = ucBenhNhanInfo1.txtTen.Text;
						row["TenDV"] = DanhMucDichVu.Instance.GetByID(_DichVuID).Ten;
						row["ChiSoThongThuong"] = DanhMucDichVu.Instance.GetByID(_DichVuID).ChiSoThongThuong;
						row["DichVuID"] = _DichVuID;
						row["PhieuID"] = _PhieuKhamID;

						_GridDataSoucePhieuXuLy.Rows.Add(row);
					}
					catch (Exception ex)
					{

					}
				}
			}
			else
			{
				// For a saved record, the grid shows the processing rows stored against this
				// record's ID.
				String query = String.Format( "SELECT * FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", _HoSoKhamBenh.ID);
				DataTable tbImaging = CommonLib.GetDataBySql(query);
				customGridPhieuXyLy.DataSource = tbImaging;
			}
			// The layout is applied on every path, including after a swallowed query error.
			customGridPhieuXyLy.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridPhieuXuLyForHoSo());

		}

		/// <summary>
		/// Refills the processing grid only while creating or modifying, and only when
		/// `_GridDataSoucePhieuXuLy` is null or has no rows, so a filled template is not rebuilt on
		/// every focus loss.
		/// </summary>
		private void ReFillDichVuCanXuLyToGridPhieuXyLy()
		{
			try
			{
				if (_EditState == EditState.CreatingNew ||
				_EditState == EditState.Modifying)
				{
                    // The refill uses the current `_SetDuaTheoPhieu`, so it takes the same path
                    // the load handler chose.
                    if (_GridDataSoucePhieuXuLy == null || !(_GridDataSoucePhieuXuLy.Rows.Count > 0))
						FillDichVuCanXuLyToGridPhieuXyLy(_SetDuaTheoPhieu);
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		#endregion
	}
}
