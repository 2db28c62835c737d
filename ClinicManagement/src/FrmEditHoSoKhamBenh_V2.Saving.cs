/*
 * Copies the edit form's controls into two entity objects, _HoSoKhamBenh and its companion
 * _HoSoKhamBenh_2, which share one ID, and then writes them and several grid-backed item tables
 * inside a single SqlTransaction. Save drives the flow in this order: CheckFullInfo,
 * SetDoiTuongProperties, an insert-or-update of each entity and item row, a delete-then-reinsert
 * of the Clinic_KhoanMucPhieuXyLyQuaSKB rows, and the commit. Only after the commit are the
 * attached files registered and uploaded. A background PDF export then produces a LinkView, which
 * is written back to the record and shown in txtLinkView. Change handlers prefill fields from the
 * selected lookups, and the print buttons print by the record's ID.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using BasicForms;
using System.Data;
using System.Data.SqlClient;
using ReportTemplates;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : BasicForm.FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Moves the UI values into _HoSoKhamBenh and _HoSoKhamBenh_2 and sets the row order in two
        /// grids. Save calls it inside its transaction, after CheckFullInfo and before any insert
        /// or update. Any exception here therefore aborts the save before either entity is written.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            #region v1
            try
            {
                // The companion object is looked up once and then reused on later saves. An
                // existing row for this ID takes precedence, and a new object is created only when
                // GetByID returns null.
                if (_HoSoKhamBenh_2 == null)
                {
                    //Kiểm tra xem hồ sơ này đã có hay chưa
                    _HoSoKhamBenh_2 = DanhMucHoSoKhamBenh2.GetByID(_HoSoKhamBenh.ID);
                    if (_HoSoKhamBenh_2 == null)
                        _HoSoKhamBenh_2 = DanhMucHoSoKhamBenh2.NewDoiTuong();
                }

                // The companion always takes the main record's ID, so after this line the pair
                // share one key. This holds even for a companion that was just created.
                _HoSoKhamBenh_2.ID = _HoSoKhamBenh.ID;

                // Only a new record gets a generated number. It is built from a prefix derived
                // from _LoaiPhieu.Ma and computed over column Ma of Clinic_HoSoKhamBenh. It is
                // then shown in txtMaHS, so the saved Ma matches what the user sees. While
                // editing, whatever txtMaHS already holds is kept.
                if (_EditState == EditState.CreatingNew)
                {
                    string strTienTo = CommonLib.TaoTienToSoPhieuClinicTheoChuan(_LoaiPhieu.Ma);
                    string soPhieu = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", strTienTo);
                    txtMaHS.Text = soPhieu;
                }

                _HoSoKhamBenh.Ma = txtMaHS.Text.Trim();

                // Each cast has its own try block. When a lookup is empty, its EditValue is not a
                // Guid, so the cast throws. The property then keeps its previous value, and the
                // rest of the transfer still runs.
                try
                {
                    _HoSoKhamBenh.PhieuDangKiID = (Guid)cmbTimPhieu.EditValue;
                }
                catch (Exception) { }

                try
                {
                    // Ngay is set twice: first from the DateTime property, then from the raw
                    // EditValue cast. When EditValue is null the second cast throws, and the value
                    // from this line remains.
                    _HoSoKhamBenh.Ngay = dateNgayThucHien.DateTime;
                }
                catch (Exception) { }

                try
                {
                    _HoSoKhamBenh.Ngay = (DateTime)dateNgayThucHien.EditValue;
                }
                catch (Exception) { }

                try
                {
                    _HoSoKhamBenh.BacSiKhamID = (Guid)cmbBacSyKham.EditValue;
                }
                catch (Exception) { }

                try
                {
                    _HoSoKhamBenh.PhongBanID = (Guid)cmbPhongBan.EditValue;
                }
                catch (Exception) { }

                try
                {
                    _HoSoKhamBenh.NguoiLamPhieuID = (Guid)cmbNguoiLamPhieu.EditValue;
                }
                catch (Exception) { }

                try
                {
                    _HoSoKhamBenh.BenhID = (Guid)cmbBenhICD.EditValue;
                }
                catch (Exception) { }

                try
                {
                    // An empty reminder-date box clears NgayHenKhamLai to null, so an old date is
                    // removed rather than kept.
                    if (dateNgayHenKhamLai.Text != "")
                        _HoSoKhamBenh.NgayHenKhamLai = dateNgayHenKhamLai.DateTime;
                    else
                        _HoSoKhamBenh.NgayHenKhamLai = null;
                }
                catch (Exception) { }

                try
                {
                    // _AlmeTiaID is copied exactly as the form holds it.
                    _HoSoKhamBenh.AlmeTiaID = _AlmeTiaID;
                }
                catch (Exception) { }

                // Free-text fields are stored trimmed. An empty box stores an empty string, not
                // null, so these always overwrite the previous values.
                _HoSoKhamBenh.NhacKhamLai1 = txtGoiDienLan1.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai2 = txtGoiDienLan2.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai3 = txtGoiDienLan3.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai4 = txtGoiDienLan4.Text.Trim();
                _HoSoKhamBenh.NhacKhamLai5 = txtGoiDienLan5.Text.Trim();
                _HoSoKhamBenh.KetLuan = txtKetLuan.Text.Trim();
                // txtPhacDoDieuTri_TichHop feeds both PhuongPhapDieuTri here and
                // PhacDoDieuTri_TichHop on the companion object below. After a save the two fields
                // always hold the same text.
                _HoSoKhamBenh.PhuongPhapDieuTri = txtPhacDoDieuTri_TichHop.Text.Trim();

                _HoSoKhamBenh.TienSuBanThan = txtTieuSuBanThan.Text.Trim();
                _HoSoKhamBenh.TienSuGiaDinh = txtTieuSuGiaDinh.Text.Trim();
                _HoSoKhamBenh.DiUngThuoc = txtDiUngThuoc.Text.Trim();
                _HoSoKhamBenh.QuaTrinhBenhLy = txtQuaTrinhBenhLy.Text.Trim();
                _HoSoKhamBenh.KhamLamSang = txtKhamLamSang.Text.Trim();

                // These measurements are kept as the strings typed, trimmed, with no numeric
                // parsing or range check.
                _HoSoKhamBenh.NhipTim = txtNhipTim.Text.Trim();
                _HoSoKhamBenh.NhipTho = txtNhipTho.Text.Trim();
                _HoSoKhamBenh.NhietDo = txtNhietDo.Text.Trim();
                _HoSoKhamBenh.CanNang = txtCanNang.Text.Trim();
                _HoSoKhamBenh.HuyetAp = txtHuyetAp.Text.Trim();
                _HoSoKhamBenh.ChieuCao = txtChieuCao.Text.Trim();

                // ConvertToString turns the combo's EditValue into the stored text, whatever the
                // value type.
                _HoSoKhamBenh.LoaiDonThuoc = CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue);

                // The counts are written only when positive. A zero or empty spinner leaves the
                // stored value unchanged: with nmrDotSo at 0, the earlier DotSo stays, while a
                // value of 3 overwrites it with 3.
                if (CommonLib.convertInt(nmrDotSo.EditValue) > 0)
                    _HoSoKhamBenh.DotSo = CommonLib.convertInt(nmrDotSo.EditValue);
                if (CommonLib.convertInt(nmrSoThangThuoc.EditValue) > 0)
                    _HoSoKhamBenh.DotSoThangThuoc = CommonLib.convertInt(nmrSoThangThuoc.EditValue);
                // The period dates follow the same keep-if-empty rule. This differs from
                // NgayHenKhamLai above, which an empty box clears to null.
                if (dateDotTuNgay.Text != "")
                    _HoSoKhamBenh.DotTuNgay = dateDotTuNgay.DateTime;
                if (dateDotDenNgay.Text != "")
                    _HoSoKhamBenh.DotDenNgay = dateDotDenNgay.DateTime;
                #endregion
                #region v2
                // The ICD combo's display text, not its ID, is copied, and only when it is
                // non-empty. Clearing the lookup therefore keeps the previous
                // ChanDoanTayY_MaICD10.
                if (cmbBenhICD.Text.Trim() != "")
                    _HoSoKhamBenh_2.ChanDoanTayY_MaICD10 = cmbBenhICD.Text.Trim();
                _HoSoKhamBenh_2.ChanDoanTayY_PhanBiet = txtChanDoanTayY_PhanBiet.Text.Trim();

                _HoSoKhamBenh_2.ChanDoanDongY_TheLamSang = txtChanDoanDongY_TheLamSang.Text.Trim();
                _HoSoKhamBenh_2.ChanDoanDongY_TienLuong = txtChanDoanDongY_TienLuong.Text.Trim();

                _HoSoKhamBenh_2.PhacDoDieuTri_TichHop = txtPhacDoDieuTri_TichHop.Text.Trim();

                _HoSoKhamBenh_2.VLTL_DenHongNgoai = txtVLTL_DenHongNgoai.Text.Trim();
                _HoSoKhamBenh_2.VLTL_SongTerahertz = txtVLTL_SongTerahertz.Text.Trim();
                _HoSoKhamBenh_2.VLTL_XoaBopBamHuyet = txtVLTL_XoaBopBamHuyet.Text.Trim();
                _HoSoKhamBenh_2.VLTL_GiacHoiNgaiCuu = txtVLTL_GiacHoiNgaiCuu.Text.Trim();
                _HoSoKhamBenh_2.VLTL_ThuThuatKhac = txtVLTL_ThuThuatKhac.Text.Trim();

                _HoSoKhamBenh_2.KH_SoBuoiDieuTri = txtKH_SoBuoiDieuTri.Text.Trim();
                _HoSoKhamBenh_2.KH_TanSuatDieuTri = txtKH_TanSuatDieuTri.Text.Trim();
                _HoSoKhamBenh_2.KH_MucTieuCuoiLieuTrinh = txtKH_MucTieuCuoiLieuTrinh.Text.Trim();
                _HoSoKhamBenh_2.KH_TieuChiDanhGiaCaiThien = txtKH_TieuChiDanhGiaCaiThien.Text.Trim();
                _HoSoKhamBenh_2.KH_LuuYChongChiDinh = txtKH_LuuYChongChiDinh.Text.Trim();
                _HoSoKhamBenh_2.KH_KetQuaDieuTri = txtKH_KetQuaDieuTri.Text.Trim();

                _HoSoKhamBenh_2.DD_ThucPhamNenDung = txtDD_ThucPhamNenDung.Text.Trim();
                _HoSoKhamBenh_2.DD_ThucPhamKieng = txtDD_ThucPhamKieng.Text.Trim();

                _HoSoKhamBenh_2.SH_LuyenTapTheChat = txtSH_LuyenTapTheChat.Text.Trim();
                _HoSoKhamBenh_2.SH_GiacNguNghiNgoi = txtSH_GiacNguNghiNgoi.Text.Trim();
                _HoSoKhamBenh_2.SH_QuanLyCangThang = txtSH_QuanLyCangThang.Text.Trim();
                _HoSoKhamBenh_2.SH_KiengKyDacBiet = txtSH_KiengKyDacBiet.Text.Trim();
                _HoSoKhamBenh_2.SH_LuuYKhac = txtSH_LuuYKhac.Text.Trim();

                _HoSoKhamBenh_2.TK_GioHenBacSyPhuTrach = txtTK_GioHenBacSyPhuTrach.Text.Trim();
                _HoSoKhamBenh_2.TK_LuuYTruocKhiTaiKham = txtTK_LuuYTruocKhiTaiKham.Text.Trim();
                _HoSoKhamBenh_2.TK_TieuChiTheoDoiTaiNha = txtTK_TieuChiTheoDoiTaiNha.Text.Trim();
                _HoSoKhamBenh_2.TK_SoDienThoaiKhanCap = txtTK_SoDienThoaiKhanCap.Text.Trim();

                _HoSoKhamBenh_2.TV_TuVanChuyenKhoa = txtTV_TuVanChuyenKhoa.Text.Trim();
                _HoSoKhamBenh_2.TV_HoiChanNoiBo = txtTV_HoiChanNoiBo.Text.Trim();
                _HoSoKhamBenh_2.TV_ChuyenVien = txtTV_ChuyenVien.Text.Trim();
                _HoSoKhamBenh_2.TV_KhamLaiDinhKy = txtTV_KhamLaiDinhKy.Text.Trim();

                // Here the test is on EditValue rather than Text. A null value leaves the earlier
                // therapy dates on the companion object.
                if (dtTriLieu_TuNgay.EditValue != null)
                    _HoSoKhamBenh_2.TriLieu_TuNgay = dtTriLieu_TuNgay.DateTime;
                if (dtTriLieu_DenNgay.EditValue != null)
                    _HoSoKhamBenh_2.TriLieu_DenNgay = dtTriLieu_DenNgay.DateTime;
                // TriLieu_Dot is always overwritten with whatever convertInt returns. This differs
                // from DotSo above, which is written only when positive.
                _HoSoKhamBenh_2.TriLieu_Dot = CommonLib.convertInt(txtTriLieu_Dot.EditValue);
                _HoSoKhamBenh_2.TriLieu_LoaiHinh = txtTriLieu_LoaiHinh.Text.Trim();
                #endregion

                //Gán thứ tự enter
                if (_GridDataSouceKeDon != null && _GridDataSouceKeDon.Rows.Count != 0)
                {
                    try
                    {

                        // Numbers the rows in the order the grid view displays them, writing 0, 1,
                        // 2… into ThuTuKhoanMucTrongChungTu. GetDataRow returns the DataRow behind
                        // each view row, so the numbers land in _GridDataSouceKeDon and are
                        // persisted by the loop in Save.
                        for (int i = 0; i < customGridKeDon.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow dr2 = customGridKeDon.gridViewKhoanMuc.GetDataRow(i);
                            dr2["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex2)
                    {
                        // A CustomException is rethrown unchanged so its type reaches Save. Any
                        // other error is replaced by a plain Exception that carries only the
                        // message.
                        if (ex2 is CustomException) throw ex2;
                        else throw new Exception(ex2.Message);
                    }
                }
                if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count != 0)
                {
                    try
                    {
                        // This grid is ordered by its Ngay column rather than by view order.
                        // Select with an empty filter returns the rows sorted ascending: rows
                        // dated the 5th, 2nd and 9th get indexes 1, 0 and 2.
                        DataRow[] drSorteds = _GridDataSouceKeDonTheLieuTrinh.Select("", "Ngay ASC");
                        for (int i = 0; i < drSorteds.Length; i++)
                        {
                            var dr2 = drSorteds[i];
                            dr2["ThuTuKhoanMucTrongChungTu"] = i;
                        }
                    }
                    catch (Exception ex2)
                    {
                        if (ex2 is CustomException) throw ex2;
                        else throw new Exception(ex2.Message);
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors propagate to Save, whose catch block rolls back the open transaction and
                // reports the error.
                throw ex;
            }
        }

        /// <summary>
        /// Runs every database write on one connection and one transaction through the shared cmd,
        /// so they commit or roll back together. isSaved marks the commit point. It decides whether
        /// a rollback is attempted and whether the link view is generated afterwards.
        /// </summary>
        protected override async void Save()
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            bool isSaved = false;
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                transaction = con.BeginTransaction();
                cmd.Transaction = transaction;

                // Validation runs inside the try block, so a failed check is reported and rolled
                // back like any other error.
                CheckFullInfo();

                // Must run before the existence checks, because it fills the ID and creates the
                // companion object that those checks use.
                SetDoiTuongProperties();

                // Each entity is inserted when CheckExistInDB reports it absent and updated
                // otherwise. A usage-log entry is written through the same cmd, so the log commits
                // or rolls back with the data.
                if (!DanhMucDoiTuong.CheckExistInDB(_HoSoKhamBenh, "Clinic_HoSoKhamBenh"))
                {
                    _HoSoKhamBenh.InsertToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Tạo", $"hồ sơ khám bệnh số {_HoSoKhamBenh.Ma}");
                }
                else
                {
                    _HoSoKhamBenh.UpdateToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Update lại", $"hồ sơ khám bệnh số {_HoSoKhamBenh.Ma}");
                }

                // The companion row is handled the same way in its own table. Its log entry uses
                // the main record's Ma with the table name appended.
                if (!DanhMucDoiTuong.CheckExistInDB(_HoSoKhamBenh_2, "Clinic_HoSoKhamBenh2"))
                {
                    _HoSoKhamBenh_2.InsertToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Tạo", $"hồ sơ khám bệnh số {_HoSoKhamBenh.Ma} Clinic_HoSoKhamBenh2");
                }
                else
                {
                    _HoSoKhamBenh_2.UpdateToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Update lại", $"hồ sơ khám bệnh số {_HoSoKhamBenh.Ma} Clinic_HoSoKhamBenh2");
                }

                //Lưu bảng kê đơn
                if (_GridDataSouceKeDon != null && _GridDataSouceKeDon.Rows.Count != 0)
                {
                    // Every row of the table is written, unchanged ones included, using
                    // insert-or-update. An empty HoSoKhamBenhID is filled with the current ID, so
                    // rows added to a brand-new record point at it.
                    foreach (DataRow row in _GridDataSouceKeDon.Rows)
                    {
                        KhoanMucHoSoKhamBenh khoanMuc = new KhoanMucHoSoKhamBenh(row);
                        if (khoanMuc.HoSoKhamBenhID == Guid.Empty)
                            khoanMuc.HoSoKhamBenhID = _HoSoKhamBenh.ID;

                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenh"))
                            khoanMuc.InsertToDB(cmd);
                        else
                            khoanMuc.UpdateToDB(cmd);
                    }
                }

                //Theo dõi đông y
                if (_GridDataSouceKeDonDongY != null && _GridDataSouceKeDonDongY.Rows.Count != 0)
                {
                    // These rows are written with whatever HoSoKhamBenhID they already carry;
                    // unlike the first and last grids, no empty key is filled in here.
                    foreach (DataRow row in _GridDataSouceKeDonDongY.Rows)
                    {
                        KhoanMucHoSoKhamBenhDongY khoanMuc = new KhoanMucHoSoKhamBenhDongY(row);

                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhDongY"))
                            khoanMuc.InsertToDB(cmd);
                        else
                            khoanMuc.UpdateToDB(cmd);
                    }
                }

                if (_GridDataSouceKeDonThuyCham != null && _GridDataSouceKeDonThuyCham.Rows.Count != 0)
                {
                    foreach (DataRow row in _GridDataSouceKeDonThuyCham.Rows)
                    {
                        // Same insert-or-update rule, again with no HoSoKhamBenhID fill.
                        KhoanMucHoSoKhamBenhThuyCham khoanMuc = new KhoanMucHoSoKhamBenhThuyCham(row);

                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhThuyCham"))
                            khoanMuc.InsertToDB(cmd);
                        else
                            khoanMuc.UpdateToDB(cmd);
                    }
                }

                // These rows carry the ThuTuKhoanMucTrongChungTu indexes assigned by Ngay order in
                // SetDoiTuongProperties, plus the same empty-key fill as the first grid.
                if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count != 0)
                {
                    foreach (DataRow row in _GridDataSouceKeDonTheLieuTrinh.Rows)
                    {
                        KhoanMucHoSoKhamBenhTheLieuTrinh khoanMuc = new KhoanMucHoSoKhamBenhTheLieuTrinh(row);
                        if (khoanMuc.HoSoKhamBenhID == Guid.Empty)
                            khoanMuc.HoSoKhamBenhID = _HoSoKhamBenh.ID;

                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh"))
                            khoanMuc.InsertToDB(cmd);
                        else
                            khoanMuc.UpdateToDB(cmd);
                    }
                }

                //Xóa PXL
                string sql = string.Format($"DELETE FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{_HoSoKhamBenh.ID}'");
                // All existing rows for this record are deleted and then reinserted from
                // _GridDataSoucePhieuXuLy, so rows removed from the grid disappear from the table.
                // Parameters are cleared so that nothing left from earlier uses of the shared cmd
                // is carried into this statement.
                cmd.Parameters.Clear();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                //Lưu các phiếu xử lý cũ
                foreach (DataRow row in _GridDataSoucePhieuXuLy.Rows)
                {
                    // Reads the key and display values of one grid row; each is converted
                    // independently.
                    Guid dichVuID = CommonLib.ConvertToGuid(row["DichVuID"]);
                    Guid phieuID = CommonLib.ConvertToGuid(row["PhieuID"]);
                    string soPhieu = CommonLib.ConvertToString(row["SoPhieu"]);
                    string tenBN = CommonLib.ConvertToString(row["TenBN"]);
                    string tenDV = CommonLib.ConvertToString(row["TenDV"]);

                    // The source document is classified by its upper-cased SoPhieu. A number
                    // containing PĐK anywhere marks the whole document through DanhMucPhieu. A
                    // number starting with PCĐ marks only the line for dichVuID, and only when
                    // that ID is set. Both calls record the doctor and department currently chosen
                    // in the combos.
                    if (soPhieu.ToUpper().Contains("PĐK"))
                    {
                        DanhMucPhieu.UpdateDaXyLyToDB(cmd, phieuID, dichVuID, CommonLib.ConvertToGuid(cmbBacSyKham.EditValue), CommonLib.ConvertToGuid(cmbPhongBan.EditValue), true);
                    }
                    else if (soPhieu.ToUpper().StartsWith("PCĐ"))
                    {
                        if (dichVuID != Guid.Empty)
                        {
                            DanhMucKhoanMucPhieu.UpdateDaXyLyToDB(cmd, phieuID, dichVuID, CommonLib.ConvertToGuid(cmbBacSyKham.EditValue), CommonLib.ConvertToGuid(cmbPhongBan.EditValue), true);
                        }
                    }

                    //Insert phiếu xử lý
                    string tableName = "Clinic_KhoanMucPhieuXyLyQuaSKB";
                    // The table's structure is fetched on each pass to get an empty row with the
                    // right columns. The filled row is inserted through the shared cmd.
                    DataTable structureDT = CommonLib.GetStructureTableInDB(tableName);

                    DataRow rowAdd = structureDT.NewRow();
                    rowAdd["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                    rowAdd["PhieuID"] = phieuID;
                    rowAdd["DichVuID"] = dichVuID;
                    rowAdd["SoPhieu"] = soPhieu;
                    rowAdd["TenBN"] = tenBN;
                    rowAdd["TenDV"] = tenDV;
                    CommonLib.InsertToDBTrucTiep(cmd, tableName, rowAdd);
                }

                // isSaved is set right after the commit, so a later error, such as one from file
                // handling, is not followed by a rollback and does not stop the link view.
                transaction.Commit();
                isSaved = true;

                // The edit state is reset only after the data has been committed.
                SetEditState(EditState.Undefined);

                //Save file
                try
                {
                    // Each attachment is registered in its own try block and its errors are
                    // ignored, so one failing path does not stop the others.
                    if (lblPathFile1.Text != "")
                    {
                        FileItem fileItem = FileManager.CreateFileItem(lblPathFile1.Text);
                        FileManager.AddFile(fileItem);
                    }
                }
                catch (Exception ex)
                {

                }

                try
                {
                    if (lblPathFile2.Text != "")
                    {
                        FileItem fileItem = FileManager.CreateFileItem(lblPathFile2.Text);
                        FileManager.AddFile(fileItem);
                    }
                }
                catch (Exception ex)
                {

                }

                try
                {
                    if (lblPathFile3.Text != "")
                    {
                        FileItem fileItem = FileManager.CreateFileItem(lblPathFile3.Text);
                        FileManager.AddFile(fileItem);
                    }
                }
                catch (Exception ex)
                {

                }
                // The upload is called for all three labels, empty or not. An exception here
                // reaches the outer catch, which only reports it, because isSaved is already true.
                UploadFileToFTP(lblPathFile1.Text);
                UploadFileToFTP(lblPathFile2.Text);
                UploadFileToFTP(lblPathFile3.Text);
            }
            catch (Exception ex)
            {
                // The transaction is null if opening the connection or starting the transaction
                // failed, and it is already complete once committed, so there is nothing to roll back.
                if (!isSaved)
                    transaction?.Rollback();

                // The error is shown and logged and not rethrown, so the caller of Save sees no
                // exception.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed on both the success and the failure paths.
                con.Close();
            }


            // === Sau khi lưu xong → Tạo LinkView & Update bất đồng bộ
            try
            {
                // This runs only when the save committed, and any error it raises is ignored. Because
                // Save is async void, the form is already responsive while the link is built.
                if (isSaved)
                    await SaveAndGenerateLinkViewAsync();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches the form to Modifying and writes a usage-log entry. This Insert2DB overload
        /// takes no command, unlike the calls inside Save's transaction.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                SetEditState(EditState.Modifying);

                NhatKySuDung.Insert2DB("Sửa", $"hồ sơ khám bệnh số {_HoSoKhamBenh.Ma}");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Create file
        /// <summary>
        /// Builds a PDF of the record on a thread-pool thread, stores the returned link in
        /// LinkView, updates the record, and then shows the link in txtLinkView. The ID and the
        /// paraclinical grid table are captured into locals before the work starts. An empty ID
        /// means there is no saved record, so the method returns at once.
        /// </summary>
        private async Task SaveAndGenerateLinkViewAsync()
        {
            var hoSoId = _HoSoKhamBenh.ID;
            var dataSourceCanLamSang = _GridDataSouceCanLamSang;
            if (hoSoId == Guid.Empty)
                return;

            string linkView = string.Empty;
            bool isSuccess = false;

            try
            {
                // Chạy backend trên thread khác để không đơ UI
                await Task.Run(() =>
                {
                    // Both the export and the database update run off the UI thread. The
                    // UpdateToDB call takes no command, so it is a separate write that happens
                    // after Save's transaction has committed.
                    ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                    linkView = print.PrintSoKhamBenh_V2_Full(
                        hoSoId,
                        ucBenhNhanInfo1._BenhNhan.ID,
                        dataSourceCanLamSang,
                        GeneralLibs.ExportToExcel.ExportType.Pdf,
                        false
                    );

                    // Update DB trong thread
                    _HoSoKhamBenh.LinkView = linkView;
                    _HoSoKhamBenh.UpdateToDB();
                });

                isSuccess = true;
            }
            catch (Exception)
            {
                // Errors are rethrown and txtLinkView is left untouched. The await in Save catches
                // and ignores them.
                throw;
            }

            // Reached only when the Task finished without error. After the await, execution
            // resumes on the captured UI context, so the text box can be changed here.
            if (isSuccess)
            {
                txtLinkView.Visible = true;
                txtLinkView.Text = linkView;
            }
        }
        #endregion


        /// <summary>
        /// When a document is picked, this loads it, sets the patient selector to its BenhNhanID,
        /// and refills the paraclinical grid from it. TinhTrangBenh is copied only for a new record
        /// or when the box is still blank, so text typed while editing is not overwritten.
        /// </summary>
        private void cmbTimPhieu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The null check runs before the Guid cast, so clearing the combo does nothing. A
                // lookup that finds no document throws, and the error is reported below.
                if (cmbTimPhieu.EditValue != null && ((Guid)cmbTimPhieu.EditValue) != Guid.Empty)
                {
                    Phieu phieu = DanhMucPhieu.GetByID(((Guid)cmbTimPhieu.EditValue));
                    ucBenhNhanInfo1.cmbBenhNhan.EditValue = phieu.BenhNhanID;
                    if (_EditState == EditState.CreatingNew || txtTinhTrangBenh.Text.Trim() == "")
                        txtTinhTrangBenh.Text = phieu.TinhTrangBenh;

                    FillDataGridCanLamSang(phieu);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbBenhICD_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking a code replaces txtChanDoanTayY_PhanBiet with the matching Ten, even if
                // text was typed there. An ID with no match leaves the box unchanged.
                if (cmbBenhICD.EditValue != null && ((Guid)cmbBenhICD.EditValue) != Guid.Empty)
                {
                    Benh benh = DanhMucBenh.Instance.GetByID(((Guid)cmbBenhICD.EditValue));
                    if (benh != null)
                        txtChanDoanTayY_PhanBiet.Text = benh.Ten;

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        #region Print
        /// <summary>
        /// Each print button acts only when the record has a non-empty ID. The three prescription
        /// buttons make the same PrintDonThuocDangA4 call and differ only in the title string they
        /// pass.
        /// </summary>
        private void btnInDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                if (_HoSoKhamBenh.ID != Guid.Empty)
                    print.PrintDonThuocDangA4(_HoSoKhamBenh.ID, 2, "ĐƠN THUỐC TÂY Y", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same call as the previous button with a different title.
        /// </summary>
        private void btnInDonThuocDongY_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                if (_HoSoKhamBenh.ID != Guid.Empty)
                    print.PrintDonThuocDangA4(_HoSoKhamBenh.ID, 2, "ĐƠN THUỐC ĐÔNG Y", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same call again, with a third title.
        /// </summary>
        private void btnInDonThuocThuyCham_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                if (_HoSoKhamBenh.ID != Guid.Empty)
                    print.PrintDonThuocDangA4(_HoSoKhamBenh.ID, 2, "ĐƠN THUỐC THỦY CHÂM", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// PrintDonThuocKhac is told which item table to read; this button uses
        /// Clinic_KhoanMucHoSoKhamBenhThuocNgoai.
        /// </summary>
        private void btnPrintDonThuocNgoai_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                if (_HoSoKhamBenh.ID != Guid.Empty)
                    print.PrintDonThuocKhac(_HoSoKhamBenh.ID, "Clinic_KhoanMucHoSoKhamBenhThuocNgoai", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same call as the previous button, reading Clinic_KhoanMucHoSoKhamBenhTuVan instead.
        /// </summary>
        private void btnInDonTuVan_Click(object sender, EventArgs e)
        {
            try
            {
                ClinicManagement.Print.PrintClinic print = new ClinicManagement.Print.PrintClinic();

                if (_HoSoKhamBenh.ID != Guid.Empty)
                    print.PrintDonThuocKhac(_HoSoKhamBenh.ID, "Clinic_KhoanMucHoSoKhamBenhTuVan", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
