/*
 * Drives the prescription side of the examination-record editor: adding drugs to the prescription
 * grids, showing stock for a chosen drug, applying a template prescription, printing, uploading
 * the prescription, and saving treatment-card rows. UploadingDonThuoc checks the form fields,
 * builds a prescription code, and fills two payload objects with the same patient, diagnosis and
 * drug data before passing both to DonThuocQuocGia.UploadDonThuoc. Whether
 * Config.ConnectionStringPMThuoc is empty decides which drug catalogue lookups and stock
 * calculations several handlers use. SetTangGiam relies on CatChiSoMaxMin to read a reference
 * range from text and mark a result row as above or below it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using ListForms;
using Lists;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using CustomControls;
using BasicForms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh : BasicForm.FrmBaseEditKetQuaClinic
    {
        #region Event
        /// <summary>
        /// Has two modes, chosen by whether Config.ConnectionStringPMThuoc is empty: with no
        /// connection string it creates a new drug and appends it to the grid; otherwise the button
        /// reloads the drug list from that connection and rebuilds the grid's lookup source.
        /// </summary>
        private void btnThemHangHoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (Config.ConnectionStringPMThuoc == "")
                {
                    // The editor opens with two empty arguments. On OK, its DoiTuong is the saved
                    // item and is cast to VatTuHangHoa.
                    FrmEditHangHoa_Thuoc frm = new FrmEditHangHoa_Thuoc("", "");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        VatTuHangHoa vth = (VatTuHangHoa)frm.DoiTuong;
                        customGridKeDon.gridViewKhoanMuc.AddNewRow();
                        // Asks for the handle at index DataRowCount, the position just past the
                        // existing data rows. The IsNewItemRow check ensures the ID is written
                        // only when that handle is the row AddNewRow just opened.
                        int rowHandle = customGridKeDon.gridViewKhoanMuc.GetRowHandle(customGridKeDon.gridViewKhoanMuc.DataRowCount);
                        if (customGridKeDon.gridViewKhoanMuc.IsNewItemRow(rowHandle))
                        {
                            // Column 0 receives the drug ID. This relies on the first grid column
                            // being the drug lookup column.
                            customGridKeDon.gridViewKhoanMuc.SetRowCellValue(rowHandle, customGridKeDon.gridViewKhoanMuc.Columns[0], vth.ID);
                        }
                    }
                }
                else
                {
                    // The progress window opened here is closed by the finally block, so it also
                    // closes when the reload throws.
                    FrmProgressBar.StartShowProgress("Đang tải lại");
                    DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(Config.ConnectionStringPMThuoc);
                    DataForGridKeDon data = null;
                    data = new DataForGridKeDon();
                    customGridKeDon.PopupHeight = 200;
                    customGridKeDon.PopupWidth = 550;
                    data = new DataForGridKeDon();
                    if (Config.ConnectionStringPMThuoc == "")
                    {
                        data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                        btnThemHangHoa.Text = "&Thêm thuốc mới";
                    }
                    else
                    {
                        // The reloaded VatTuHangHoaForKerDon table's default view becomes the
                        // lookup list, and the button text changes to show that it now reloads
                        // rather than adds.
                        data.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
                        btnThemHangHoa.Text = "&Tải lại thuốc";
                    }
                    // The drop-down shows code, name and active ingredient in that order. It
                    // displays Ten but stores ID, so grid cells hold drug IDs.
                    data.AddVisibleColumn("Ma", "Mã", 100, 1);
                    data.AddVisibleColumn("Ten", "Tên", 150, 2);
                    data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    data.DisplayColumn = "Ten";
                    data.ValueColumn = "ID";
                    // Clearing before adding leaves exactly one lookup entry, keyed by the
                    // VatTuHangHoa1ID column. A repeated click replaces the entry instead of
                    // hitting a duplicate-key error on Add.
                    customGridKeDon.HtDataForGridKeDon.Clear();
                    customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", data);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Adds a newly created drug to the traditional-medicine grid by adding a row straight to
        /// its backing DataTable, _GridDataSouceKeDonDongY. Only VatTuHangHoa1ID is set, so SoLuong
        /// and HuongDanSuDung start empty.
        /// </summary>
        private void btnThemHangHoaDongY_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditHangHoa_Thuoc frm = new FrmEditHangHoa_Thuoc("", "");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    VatTuHangHoa vth = (VatTuHangHoa)frm.DoiTuong;
                    int newRow = (customGridKeDonDongY.DataSource as DataTable).Rows.Count;
                    DataRow row = _GridDataSouceKeDonDongY.NewRow();
                    row["VatTuHangHoa1ID"] = vth.ID;
                    _GridDataSouceKeDonDongY.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Hides the stock label whenever the prescription grid asks for it.
        /// </summary>
        private void customGridKeDon_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        /// <summary>
        /// Fills the stock label for the drug the grid reports. Any exception is swallowed, so a
        /// failed calculation leaves the label's earlier text and visibility unchanged.
        /// </summary>
        private void customGridKeDon_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                if (Config.ConnectionStringPMThuoc == "")
                {
                    // With no external connection, the first entry of DanhMucKho.Instance is used
                    // as the working warehouse. Stock is computed as of the visit date, and the
                    // form's size is passed along.
                    Kho khoDangLamviec = DanhMucKho.Instance[0];
                    if (khoDangLamviec != null)
                        lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTon1KhoSimple(khoDangLamviec.ID, vatTuHangHoaID, dateNgayThucHien.DateTime, this.Width, this.Height);
                }
                else
                {
                    // With an external connection, the label shows total stock across stores as of
                    // the visit date, not a single warehouse.
                    lblThongTinTonKho.Text = TonKhoForKeDon.TinhToanVaHienThiTongTon(vatTuHangHoaID, dateNgayThucHien.DateTime);
                }
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the rows of a selected template prescription into the record's item table.
        /// Existing rows are kept, so choosing a template twice appends its drugs twice.
        /// </summary>
        private void btnChonDonMau_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectDonThuocMau frm = new FrmSelectDonThuocMau();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable table = frm._TableDichVuSelecting;
                    if (table != null)
                    {
                        foreach (DataRow dr in table.Rows)
                        {
                            // New rows come from the record's own DataTable, so they carry its
                            // schema. Each value is converted to the column's expected type: a
                            // Guid for the drug, an int for the quantity, a string for the
                            // directions.
                            DataRow dr1 = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.NewRow();
                            dr1["VatTuHangHoa1ID"] = CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                            dr1["SoLuong"] = CommonLib.convertInt(dr["SoLuong"]);
                            dr1["HuongDanSuDung"] = CommonLib.ConvertToString(dr["HuongDanSuDung"]);
                            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.Rows.Add(dr1);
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
        /// Prints the examination book as a Word export in mode 3, then stores the returned link on
        /// the record and saves it to the database. It runs only when the record has a non-empty
        /// ID.
        /// </summary>
        private void btnPrintSoKhamBenhKDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic printClinic = new Print.PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                {
                    string linkView = printClinic.PrintSoKhamBenh(_HoSoKhamBenh.ID, _GridDataSouceCanLamSang, 3, GeneralLibs.ExportToExcel.ExportType.Word, true);
                    _HoSoKhamBenh.LinkView = linkView;
                    // UpdateToDB writes the new LinkView at once, so the link is persisted even if
                    // the rest of the form is never saved.
                    _HoSoKhamBenh.UpdateToDB();
                    txtLinkView.Visible = true;
                    txtLinkView.Text = linkView;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Same print call as the previous handler but with mode 1. The returned link is not stored
        /// or shown.
        /// </summary>
        private void btnPrintSoKhamBenh_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic printClinic = new Print.PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                {
                    string linkView = printClinic.PrintSoKhamBenh(_HoSoKhamBenh.ID, _GridDataSouceCanLamSang, 1, GeneralLibs.ExportToExcel.ExportType.Word, true);
                }
                    
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Requires a prescription type from the combo before uploading. The selected value is
        /// passed as the type suffix, and the regular grid is used.
        /// </summary>
        private void btnUploadDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {                              
                string loaiDonThuoc = CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue);
                if (CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue) == "")
                {
                    cmbLoaiDonThuoc.Focus();
                    MessageBox.Show("Chưa chọn Loại đơn thuốc");
                    return;
                }
                UploadingDonThuoc(loaiDonThuoc, false);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnUploadDonThuocDongY_Click(object sender, EventArgs e)
        {
            try
            {
                // The traditional-medicine upload always uses the "-y" suffix and reads drugs from
                // the traditional-medicine grid.
                UploadingDonThuoc("-y", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Validates the form, builds the prescription code and payloads, and shows whatever text
        /// the upload call returns. Each failed check focuses the offending control, shows a
        /// message and returns before anything is sent.
        /// </summary>
        private void UploadingDonThuoc(string loaiDonThuoc, bool useGridDongY)
        {
            // The facility code must be at least 5 characters, because it forms the prefix of the
            // prescription code built below.
            if (LocalSettings.MaCoSoKCB.Length < 5)
            {
                MessageBox.Show("Mã cơ sở khám chữa bệnh chưa đúng chuẩn (5 ký tự). Hãy vào mục Thông tin cơ sở KCB và điền thông tin đúng.");
                return;
            }
            if (CommonLib.ConvertToGuid(cmbBenhICD.EditValue) == Guid.Empty)
            {
                cmbBenhICD.Focus();
                MessageBox.Show("Bắt buộc chọn mã bệnh ICD.");
                return;
            }
            if (txtKetLuan.Text == "")
            {
                txtKetLuan.Focus();
                MessageBox.Show("Cần điền kết luận.");
                return;
            }
            // Only types other than "-c" need the treatment-period fields. For "-c" the period
            // entry is sent with empty strings instead.
            if (loaiDonThuoc != "-c")
            {
                if (CommonLib.convertInt(nmrDotSo.EditValue) <= 0)
                {
                    nmrDotSo.Focus();
                    MessageBox.Show("Cần điền Đợt dùng thuốc số từ 1 trở lên.");
                    return;
                }
                if (CommonLib.convertInt(nmrSoThangThuoc.EditValue) <= 0)
                {
                    nmrSoThangThuoc.Focus();
                    MessageBox.Show("Cần điền Số thang thuốc từ 1 trở lên.");
                    return;
                }
                if (dateDotTuNgay.Text == "")
                {
                    dateDotTuNgay.Focus();
                    MessageBox.Show("Cần điền Từ ngày");
                    return;
                }
                if (dateDotDenNgay.Text == "")
                {
                    dateDotDenNgay.Focus();
                    MessageBox.Show("Cần điền Đến ngày");
                    return;
                }
            }
            try
            {
                // Builds a 7-character suffix from a random letter and the last 6 digits of the
                // whole seconds in DateTime.Now.Ticks. For example, 63850123456 seconds gives
                // "123456"; with letter 'K' and facility code "12345", type "-y" yields
                // "12345K123456-y".
                long ticks = DateTime.Now.Ticks;
                TimeSpan span = new TimeSpan(ticks);
                string dauSoGio = Math.Round(span.TotalSeconds, 0).ToString();
                // The seconds count since year 1 runs to about 11 digits, so taking the last 6
                // cannot go out of range.
                string soGio = dauSoGio.Substring(dauSoGio.Length - 6, 6);
                Random rnd = new Random();
                // Next's upper bound is exclusive, so n is 65 to 90, which casts to an uppercase
                // letter A to Z.
                int n = rnd.Next(65, 91);
                char c = (char)n;
                string thamSoGio = c.ToString() + soGio;
                string maDonThuoc = LocalSettings.MaCoSoKCB + thamSoGio + loaiDonThuoc;
                DonThuocLienThong_LoaiKhac dataJsonKhac = new DonThuocLienThong_LoaiKhac();
                // Both payloads get the same values through chained assignments. The type drops
                // its dash, so "-y" is sent as "y", and the birth date is built as 1 January of
                // the entered birth year, e.g. "01/01/1980".
                DonThuocLienThong_LoaiCoBan dataJson = new DonThuocLienThong_LoaiCoBan()
                {
                    loai_don_thuoc = dataJsonKhac.loai_don_thuoc = loaiDonThuoc.Replace("-", ""),
                    ma_don_thuoc = dataJsonKhac.ma_don_thuoc = maDonThuoc,
                    ho_ten_benh_nhan = dataJsonKhac.ho_ten_benh_nhan = ucBenhNhanInfo1.txtTen.Text,
                    ma_dinh_danh_y_te = dataJsonKhac.ma_dinh_danh_y_te = "",
                    ma_dinh_danh_cong_dan = dataJsonKhac.ma_dinh_danh_cong_dan = "",
                    ngay_sinh_benh_nhan = dataJsonKhac.ngay_sinh_benh_nhan = "01/01/" + ucBenhNhanInfo1.nmrNamSinh.Text,
                    gioi_tinh = "",
                    ma_so_the_bao_hiem_y_te = dataJsonKhac.ma_so_the_bao_hiem_y_te = "",
                    can_nang = dataJsonKhac.can_nang = txtCanNang.Text,
                    thong_tin_nguoi_giam_ho = dataJsonKhac.thong_tin_nguoi_giam_ho = ucBenhNhanInfo1.txtNguoiThan.Text,
                    dia_chi = dataJsonKhac.dia_chi = ucBenhNhanInfo1.txtDiaChi.Text,
                    hinh_thuc_dieu_tri = dataJsonKhac.hinh_thuc_dieu_tri = "2",
                    loi_dan = dataJsonKhac.loi_dan = cmbrCanDan.Text,
                    so_dien_thoai_nguoi_kham_benh = dataJsonKhac.so_dien_thoai_nguoi_kham_benh = ucBenhNhanInfo1.txtDienTHoai.Text,
                    ngay_tai_kham = dataJsonKhac.ngay_tai_kham = CommonLib.convertInt(nmrNgayKhamLai.EditValue),
                    ngay_gio_ke_don = dataJsonKhac.ngay_gio_ke_don = CommonLib.DateTimeRealDayForSQLToString(DateTime.Now),
                    signature = dataJsonKhac.signature = "",
                };
                // Gender text is mapped to codes: "Nam" gives "2", "Nữ" gives "3", and anything
                // else, including empty, gives "1".
                if (ucBenhNhanInfo1.cmbGioiTinh.Text == "Nam")
                {
                    dataJson.gioi_tinh = dataJsonKhac.gioi_tinh = "2";
                }
                else if (ucBenhNhanInfo1.cmbGioiTinh.Text == "Nữ")
                {
                    dataJson.gioi_tinh = dataJsonKhac.gioi_tinh = "3";
                }
                else
                {
                    dataJson.gioi_tinh = dataJsonKhac.gioi_tinh = "1";
                }
                // Only one treatment period is sent. The basic payload takes it as a one-item
                // list, and the other payload gets the bare object.
                List<DotDungThuoc> dot_dung_thuoc = new List<DotDungThuoc>();
                DotDungThuoc dot1 = new DotDungThuoc();
                if (loaiDonThuoc != "-c")
                {
                    dot1.dot = CommonLib.convertInt(nmrDotSo.EditValue).ToString();
                    dot1.tu_ngay = CommonLib.DateTimeVNToString(dateDotTuNgay.DateTime);
                    dot1.den_ngay = CommonLib.DateTimeVNToString(dateDotDenNgay.DateTime);
                    dot1.so_thang_thuoc = CommonLib.convertInt(nmrSoThangThuoc.EditValue).ToString();
                }
                else
                {
                    dot1.dot = "";
                    dot1.tu_ngay = "";
                    dot1.den_ngay = "";
                    dot1.so_thang_thuoc = "";
                }
                dot_dung_thuoc.Add(dot1);
                //chan_doan
                List<ChanDoan> chan_doan = new List<ChanDoan>();
                ChanDoan chanDoan = new ChanDoan();
                // When the ICD entry can't be found, the diagnosis code and name stay unset, but
                // the conclusion is still sent.
                Benh benh = DanhMucBenh.Instance.GetByID(CommonLib.ConvertToGuid(cmbBenhICD.EditValue));
                if (benh != null)
                {
                    chanDoan.ma_chan_doan = benh.Ma;
                    chanDoan.ten_chan_doan = benh.Ten;
                }
                chanDoan.ket_luan = txtKetLuan.Text;
                chan_doan.Add(chanDoan);
                //thong_tin_don_thuoc
                List<Thuoc> thongTinDonThuoc = new List<Thuoc>();
                int stt = 1;
                // The regular grid uses the external catalogue lookup when a connection string is
                // set. Its rows send the drug name as biet_duoc, and rows whose drug isn't found
                // are skipped silently.
                if (!useGridDongY)
                {
                    foreach (DataRow dr in _GridDataSouceKeDon.Rows)
                    {
                        VatTuHangHoa vthth = null;
                        if (Config.ConnectionStringPMThuoc == "")
                            vthth = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        else
                            vthth = DanhMucVatTuHangHoa.Instance.GetByIDForKeDon(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        int soLuong = CommonLib.convertInt(dr["SoLuong"]);
                        if (vthth != null)
                        {
                            Thuoc thuoc = new Thuoc()
                            {
                                ma_thuoc = vthth.Ma,
                                ten_thuoc = vthth.Ten,
                                don_vi_tinh = vthth.DonViTinh,
                                biet_duoc = vthth.Ten,
                                so_luong = soLuong,
                                cach_dung = CommonLib.ConvertToString(dr["HuongDanSuDung"])
                            };
                            thongTinDonThuoc.Add(thuoc);
                        }

                    }
                }
                else
                {
                    foreach (DataRow dr in _GridDataSouceKeDonDongY.Rows)
                    {
                        VatTuHangHoa vthth = null;
                        vthth = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]));
                        int soLuong = CommonLib.convertInt(dr["SoLuong"]);
                        if (vthth != null)
                        {
                            // In the traditional-medicine grid biet_duoc is taken from HoatChat.
                            // The first drug without it stops the whole upload with a message, so
                            // nothing is sent.
                            if (vthth.HoatChat == "")
                            {
                                string str = string.Format("Thuốc: {0} ; KHÔNG có thông tin Hoạt chất (biệt dược) nên không thể gửi đi.", vthth.Ten);
                                MessageBox.Show(str);
                                return;
                            }
                            Thuoc thuoc = new Thuoc()
                            {
                                ma_thuoc = vthth.Ma,
                                ten_thuoc = vthth.Ten,
                                don_vi_tinh = vthth.DonViTinh,
                                biet_duoc = vthth.HoatChat,
                                so_luong = soLuong,
                                cach_dung = CommonLib.ConvertToString(dr["HuongDanSuDung"])
                            };
                            thongTinDonThuoc.Add(thuoc);
                        }

                    }
                }


                dataJson.chan_doan = dataJsonKhac.chan_doan = chan_doan;
                dataJson.thong_tin_don_thuoc = dataJsonKhac.thong_tin_don_thuoc = thongTinDonThuoc;
                dataJson.dot_dung_thuoc = dot_dung_thuoc;
                dataJsonKhac.dot_dung_thuoc = dot1;
                // The upload receives both payloads plus the dashed type, and its returned string
                // is shown to the user as is.
                MessageBox.Show(DonThuocQuocGia.UploadDonThuoc(dataJson, dataJsonKhac, loaiDonThuoc));
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Event
        #region Check
        /// <summary>
        /// Sets the row's GhiChu to "Giảm" or "Tăng" when KetQua falls below or above the reference
        /// range in ChiSoThongThuong, and clears it when inside. An empty range returns at once and
        /// leaves GhiChu untouched.
        /// </summary>
        public void SetTangGiam(DataRow row)
        {
            bool BieuThiBang2Dong = false;
            // Commas become dots so decimal commas parse. For example, "NAM: 3,8 - 6,0; NỮ: 3,0 -
            // 4,7" becomes "NAM: 3.8 - 6.0; NỮ: 3.0 - 4.7".
            string ChiSoThongThuong = CommonLib.ConvertToString(row["ChiSoThongThuong"]).Replace(',', '.');
            decimal KetQua = CommonLib.ConvertToDecimalAm(CommonLib.ConvertToString(row["KetQua"]));
            if (ChiSoThongThuong.Trim() == "") return;
            List<decimal> ListChiSoMaxMin = new List<decimal>();
            string TextNam = "";
            string TextNu = "";
            //NAM: 3,8 - 6,0; N?: 3,0 - 4,7
            if (ChiSoThongThuong.ToUpper().Contains("NAM") || ChiSoThongThuong.ToUpper().Contains("NỮ"))
            {
                BieuThiBang2Dong = true;
                // Only the first two ';'-separated parts are checked, and each is assigned to the
                // sex whose label it contains. With fewer than two parts both texts stay empty,
                // giving an empty range list.
                string[] ArrayChiSo = ChiSoThongThuong.Split(';');
                if (ArrayChiSo.Length >= 2)
                {
                    if (ArrayChiSo[0].ToUpper().Contains("NAM")) TextNam = ArrayChiSo[0];
                    if (ArrayChiSo[0].ToUpper().Contains("NỮ")) TextNu = ArrayChiSo[0];
                    if (ArrayChiSo[1].ToUpper().Contains("NAM")) TextNam = ArrayChiSo[1];
                    if (ArrayChiSo[1].ToUpper().Contains("NỮ")) TextNu = ArrayChiSo[1];
                }
            }

            if (BieuThiBang2Dong)
            {
                // Picks the range for the patient's sex. When the sex text contains neither label,
                // the list stays empty and the note is cleared below.
                if (ucBenhNhanInfo1.cmbGioiTinh.Text.Trim().ToUpper().Contains("NAM")) ListChiSoMaxMin = this.CatChiSoMaxMin(TextNam);
                if (ucBenhNhanInfo1.cmbGioiTinh.Text.Trim().ToUpper().Contains("NỮ")) ListChiSoMaxMin = this.CatChiSoMaxMin(TextNu);
            }
            else
            {
                ListChiSoMaxMin = this.CatChiSoMaxMin(ChiSoThongThuong);
            }
            // -100000000 acts as a "missing" sentinel. An index beyond the list throws inside the
            // try blocks below and leaves it in place, and a sentinel in either bound or in KetQua
            // clears the note.
            decimal ChiSoMax = new decimal(-100000000.00);
            decimal ChiSoMin = new decimal(-100000000.00);
            try
            {
                ChiSoMin = ListChiSoMaxMin[0];
            }
            catch (Exception)
            {
            }
            try
            {
                ChiSoMax = ListChiSoMaxMin[1];
            }
            catch (Exception)
            {
            }
            if ((ChiSoMax == new decimal(-100000000.00)) || (ChiSoMin == new decimal(-100000000.00)) || KetQua == new decimal(-100000000.00))
            {
                row["GhiChu"] = "";
                return;
            }
            // Bounds are inclusive. With range 3.8 to 6.0, a result of 6.0 clears the note, 7.2
            // gives "Tăng" and 3.1 gives "Giảm".
            if (ChiSoMin <= KetQua && KetQua <= ChiSoMax)
            {
                row["GhiChu"] = "";
            }
            else
            {
                if (KetQua < ChiSoMin)
                {
                    row["GhiChu"] = "Giảm";
                }
                else if (KetQua > ChiSoMax)
                {
                    row["GhiChu"] = "Tăng";
                }
            }
        }

        /// <summary>
        /// Pulls numbers out of range text in order of appearance. Only digits, '.', '-' and space
        /// are kept; space and '-' end a number, as does the final character. For "NAM: 3.8 - 6.0"
        /// this returns [3.8, 6.0]. Because '-' is only a separator, numbers are always read
        /// without a sign.
        /// </summary>
        public List<decimal> CatChiSoMaxMin(string textChiSo)
        {
            List<decimal> ListChiSoMaxMin = new List<decimal>();
            try
            {
                List<char> ListText = new List<char>();
                foreach (char c in textChiSo.Trim())
                {
                    if (this.IsNumberOrSpecialChar(c)) ListText.Add(c);
                }
                string _this = "";
                int i = 1;
                foreach (char c2 in ListText)
                {
                    if (this.IsNumber(c2) || c2 == '.') _this += c2.ToString();
                    // The check at i == ListText.Count flushes a number that runs to the end of
                    // the text, such as the "6.0" in the example, which has no separator after it.
                    if ((c2 == ' ' || c2 == '-') || i == ListText.Count)
                    {
                        if (_this.Trim() != "")
                        {
                            ListChiSoMaxMin.Add(CommonLib.ConvertToDecimal(_this));
                        }
                        _this = "";
                    }
                    i++;
                }
            }
            catch (Exception)
            {
            }
            return ListChiSoMaxMin;
        }

        /// <summary>
        /// Char.IsDigit accepts any Unicode decimal digit, not just ASCII 0 to 9.
        /// </summary>
        public bool IsNumber(char pValue)
        {
            if (!Char.IsDigit(pValue)) return false;
            else return true;
        }
        /// <summary>
        /// Characters allowed by CatChiSoMaxMin: digits plus '.', '-' and space. Letters and other
        /// punctuation are dropped before the numbers are split.
        /// </summary>
        public bool IsNumberOrSpecialChar(char pValue)
        {
            if (pValue == '.') return true;
            else if (pValue == '-') return true;
            else if (pValue == ' ') return true;
            else if (!Char.IsDigit(pValue)) return false;
            else return true;
        }
        #endregion

        /// <summary>
        /// Prints the treatment card for the current record. No exception handling is applied here,
        /// unlike the other handlers.
        /// </summary>
        private void btnPrintTheLieuTrinh_Click(object sender, EventArgs e)
        {
            ClinicManagement.Print.PrintClinic printClinic = new Print.PrintClinic();
            printClinic.PrintTheLieuTrinh(_HoSoKhamBenh.ID, true);
        }
        private void btnEditTheLieuTrinh_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing is enabled on the grid and the save button is enabled together. Saving
                // switches both off again.
                customGridKeDonTheLieuTrinh.OptionsBehavior.Editable = btnSaveTheLieuTrinh.Enabled = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnSaveTheLieuTrinh_Click(object sender, EventArgs e)
        {
            try
            {
                // Treatment-card rows are saved only after the record itself exists in
                // Clinic_HoSoKhamBenh.
                if (DanhMucDoiTuong.CheckExistInDB(_HoSoKhamBenh, "Clinic_HoSoKhamBenh"))
                {
                    if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count > 0)
                    {
                        foreach (DataRow dr in _GridDataSouceKeDonTheLieuTrinh.Rows)
                        {
                            KhoanMucHoSoKhamBenhTheLieuTrinh khoanmuc = new KhoanMucHoSoKhamBenhTheLieuTrinh(dr);
                            // Each row is inserted if absent from
                            // Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh and updated otherwise, so
                            // saving again does not duplicate rows.
                            if (!DanhMucDoiTuong.CheckExistInDB(khoanmuc, "Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh"))
                                khoanmuc.InsertToDB();
                            else
                                khoanmuc.UpdateToDB();
                        }
                    }
                    // The grid is locked and the success message shown only after every row has
                    // been written. An exception leaves editing enabled.
                    customGridKeDonTheLieuTrinh.OptionsBehavior.Editable = btnSaveTheLieuTrinh.Enabled = false;
                    MessageBox.Show("Đã lưu thành công");
                }
                else
                {
                    MessageBox.Show("Cần lưu Hồ sơ khám bệnh trước khi lưu Thẻ liệu trình");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Standard disposal: components created by the designer are released only when disposing
        /// is true, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
