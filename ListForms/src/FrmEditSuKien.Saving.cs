/*
 * Fills the event editor's lookups and grid editors, checks the required header fields, and writes
 * the event header plus its checklist of tasks to SQL Server in one transaction. A save runs from
 * btnLuu_Click through CheckFullInfo and Save. Save copies the visible tabs' controls into the
 * shared _SuKien object, inserts or updates it depending on _EditState, then writes the changed
 * rows of _FinalSetupDataSouce. Choosing a template or adding a task only changes rows in an
 * in-memory checklist table; nothing reaches the database until the next save. The date handlers
 * drop seconds, rerun SinhMaEvent, and recompute the day count and the warning date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlClient;
using System.Collections;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;

namespace ListForms
{
    public partial class FrmEditSuKien : FrmBaseEditForm
    {
        /// <summary>
        /// Binds the lookup combos and the checklist grid's column editors. Each Hashtable maps a
        /// source column to the caption shown in the drop-down. Going by the pairs passed and what
        /// Save reads back, the last two string arguments of SetDatasourceToCmb are the display
        /// column and the value column. For example, customers show TenCongTy but store ID.
        /// </summary>
        private void SetDataSourceAndColumnEdit()
        {
            try
            {
                //KH
                Hashtable htKhachHang = new Hashtable();
                htKhachHang.Add("Ma", "Mã");
                htKhachHang.Add("TenCongTy", "Tên");
                FrmBase.SetDatasourceToCmb(cmbKhachHang, DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView, "TenCongTy", "ID", htKhachHang);
                //Tinh Thanh
                Hashtable htTinhTp = new Hashtable();
                htTinhTp.Add("Ma", "Mã");
                htTinhTp.Add("Ten", "Tên");
                // The province combo uses Ten as both display and value, so Save stores the
                // province name itself in ThanhPho rather than an ID.
                FrmBase.SetDatasourceToCmb(cmbTinhTP, DanhMucTinhThanh.Instance.DataView, "Ten", "Ten", htTinhTp);
                //Trang Thai Su Kien
                Hashtable httrangthaiHN = new Hashtable();
                httrangthaiHN.Add("Ma", "Mã");
                httrangthaiHN.Add("Ten", "Tên");
                FrmBase.SetDatasourceToCmb(cmbTrangThai, DanhMucTrangThaiSuKien.Instance.DataView, "Ten", "ID", httrangthaiHN);

                DataView HoiNghiDV = DanhMucSuKien.Instance.DataTable.DefaultView;
                // ToTable(true, "Webbinar") keeps only the distinct values of that one column
                // across existing events, so each value already used appears once. For example,
                // three events holding A, A and B give two entries, A and B.
                DataTable HoiNghi = HoiNghiDV.ToTable(true, "Webbinar");

                Hashtable htHoiNghi = new Hashtable();
                htHoiNghi.Add("Webbinar", "Webbinar");
                // Save reads this combo's Text rather than its EditValue, so what gets stored is
                // the text shown in the box.
                FrmBase.SetDatasourceToCmbForReason(cmbrWebbinar, HoiNghi.DefaultView, "Webbinar", "Webbinar", htHoiNghi);
                //Admin
                Hashtable htAdmin = new Hashtable();
                htAdmin.Add("UserName", "Tên đăng nhập");
                htAdmin.Add("FullName", "Tên đầy đủ");
                UserList ul = new UserList();
                // Each user combo is filled from its own GetFullNameByRole query by role name. A
                // combo is bound only when its role returns at least one user, so a role with no
                // users leaves that combo without a data source.
                DataTable dtUser1 = ul.GetFullNameByRole("Admin");
                if (dtUser1.Rows.Count > 0)
                {
                    DataRow dr = dtUser1.NewRow();
                    dr["ID"] = Guid.Empty;
                    dr["FullName"] = "";
                    FrmBase.SetDatasourceToCmb(cmbAdmin, dtUser1.DefaultView, "FullName", "ID", htAdmin);
                }
                //Kỹ Thuật
                UserList ls = new UserList();
                DataTable dtUser2 = ls.GetFullNameByRole("Kỹ thuật");
                if (dtUser2.Rows.Count > 0)
                {
                    DataRow dr = dtUser2.NewRow();
                    dr["ID"] = Guid.Empty;
                    dr["FullName"] = "";
                    // For the Kỹ thuật list, a blank row holding Guid.Empty is put at position 0
                    // so a user can pick "nobody". Save turns Guid.Empty or blank text back into
                    // an unassigned Guid.Empty.
                    dtUser2.Rows.InsertAt(dr, 0);
                    // The one caption table htAdmin serves all four user combos, because each
                    // comes from the same GetFullNameByRole query.
                    FrmBase.SetDatasourceToCmb(cmbKyThuat, dtUser2.DefaultView, "FullName", "ID", htAdmin);
                }
                //Kế Toán
                UserList lku = new UserList();
                DataTable dtUser3 = lku.GetFullNameByRole("Kế toán");
                if (dtUser3.Rows.Count > 0)
                {
                    DataRow dr = dtUser3.NewRow();
                    dr["ID"] = Guid.Empty;
                    dr["FullName"] = "";
                    FrmBase.SetDatasourceToCmb(cmbKeToan, dtUser3.DefaultView, "FullName", "ID", htAdmin);
                }
                //Pch
                UserList lu = new UserList();
                DataTable dtUser4 = lu.GetFullNameByRole("Purcharsing");
                if (dtUser4.Rows.Count > 0)
                {
                    FrmBase.SetDatasourceToCmb(cmbPurchasing, dtUser4.DefaultView, "FullName", "ID", htAdmin);
                }
                //TGNgay
                FrmBase.FormatNumericTextEdit(nmrThoiGianNgay, TextFormatType.Integer);
                //Bắt đầu phần FinalSetup
                FrmBase.FormatNumericTextEdit(nmrSLKhach, TextFormatType.Integer);
                // PO and invoice values are shown as whole numbers, although Save reads them with
                // ConvertToDecimal.
                FrmBase.FormatNumericTextEdit(nmrGiaTriPO, TextFormatType.Integer);
                FrmBase.FormatNumericTextEdit(nmrGiaTriHoaDon, TextFormatType.Integer);
                // Only the tasks returned by GetDanhMucCongViecDangSuDung feed the add-task combo.
                // ToTable gives the combo its own copy of those rows.
                DataTable dtCongViec = ((DanhMucCongViec)DanhMucCongViec.GetDanhMucCongViecDangSuDung()).DataView.ToTable();
                Hashtable htCongViec = new Hashtable();
                htCongViec.Add("Ten", "Tên công việc");
                FrmBase.SetDatasourceToCmb(cmbCongViec, dtCongViec.DefaultView, "Ten", "ID", htCongViec);

                // Templates come from GetBieuMauCha. Picking one fires
                // cmbBieuMau_EditValueChanged, which rebuilds the checklist.
                DataTable dtBieuMau = ((DanhMucBieuMauCongViec)DanhMucBieuMauCongViec.GetBieuMauCha()).DataView.ToTable();
                Hashtable htBieuMau = new Hashtable();
                htBieuMau.Add("Ma", "Mã");
                htBieuMau.Add("Ten", "Tên");
                FrmBase.SetDatasourceToCmb(cmbBieuMau, dtBieuMau.DefaultView, "Ten", "ID",htBieuMau);

                // The grid's performer column reuses dtUser2, the Kỹ thuật users with the blank
                // first row. PopulateColumns builds one drop-down column per source column, and
                // the ID column is then hidden so only names show.
                rItemUser.DataSource = dtUser2;
                rItemUser.ValueMember = "ID";
                rItemUser.DisplayMember = "FullName";
                rItemUser.TextEditStyle = TextEditStyles.Standard;
                rItemUser.NullText = "";
                rItemUser.View.PopulateColumns(rItemUser.DataSource);
                rItemUser.View.Columns[rItemUser.ValueMember].Visible = false;
                colNguoiThucHien.ColumnEdit = rItemUser;

                // Memo editors let the content column and both note columns hold multi-line text.
                // The RowHeight of 30 set below gives each row room for more than one line.
                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditNoiDung = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditNoiDung.Name = "repositoryItemMemoEditNoiDung";
                colNoiDung.ColumnEdit = repositoryItemMemoEditNoiDung;

                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditGhiChuNV = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditGhiChuNV.Name = "repositoryItemMemoEditGhiChuNV";
                colGhiChuTuNV.ColumnEdit = repositoryItemMemoEditGhiChuNV;

                DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEditGhiChuAdmin = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
                repositoryItemMemoEditGhiChuAdmin.Name = "repositoryItemMemoEditGhiChuAdmin";
                colGhiChuTuAdmin.ColumnEdit = repositoryItemMemoEditGhiChuAdmin;
                gridViewFINALSETUP.RowHeight = 30;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        private void gridControlFINALSETUP_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Never returns false. Each failed check throws a CustomException of GeneralUserError, and
        /// the caller's catch shows it. The checks run in the order code, customer, status, start,
        /// end, then end after start, so only the first problem is reported.
        /// </summary>
        private bool CheckFullInfo()
        {
            if (txtMa.Text == "") throw new CustomException("Chưa điền mã sự kiện", ExceptionType.GeneralUserError);
            // A customer or status that was never picked converts to Guid.Empty, which counts as
            // missing.
            if (CommonLib.ConvertToGuid(cmbKhachHang.EditValue) == Guid.Empty)
            {
                throw new CustomException("Chưa chọn Khách hàng", ExceptionType.GeneralUserError);
            }
            if (CommonLib.ConvertToGuid(cmbTrangThai.EditValue) == Guid.Empty)
            {
                throw new CustomException("Chưa điền trạng thái sự kiện", ExceptionType.GeneralUserError);
            }
            // Comparing with DateTime.MinValue treats an unset date as missing.
            if (CommonLib.ConvertToDateTime(dateNgayBatDau.DateTime) == DateTime.MinValue)
            {
                throw new CustomException("Phải điền ngày bắt đầu", ExceptionType.GeneralUserError);
            }
            if (CommonLib.ConvertToDateTime(dateNgayKetThuc.DateTime) == DateTime.MinValue)
            {
                throw new CustomException("Phải điền ngày kết thúc", ExceptionType.GeneralUserError);
            }
            // The end must be strictly later than the start. A start and end both at 09:00 on the
            // same day is rejected.
            if (CommonLib.ConvertToDateTime(dateNgayBatDau.DateTime) >= CommonLib.ConvertToDateTime(dateNgayKetThuc.DateTime))
                throw new CustomException("Ngày giờ kết thúc phải sau ngày giờ bắt đầu", ExceptionType.GeneralUserError);

            return true;
        }


        private void btnLichMayBay_Click(object sender, EventArgs e)
        {
            // Each schedule button opens its own modal editor on the same _SuKien object. This
            // form waits until that editor closes.
            FrmEditLichMayBay frm = new FrmEditLichMayBay(_SuKien);
            frm.ShowDialog();
        }

        private void btnLichXe_Click(object sender, EventArgs e)
        {
            FrmEditLichXe frm = new FrmEditLichXe(_SuKien);
            frm.ShowDialog();
        }

        private void btnLichKhachSan_Click(object sender, EventArgs e)
        {
            FrmEditLichKhachSan frm = new FrmEditLichKhachSan(_SuKien);
            frm.ShowDialog();
        }

        private void btnNguonLuc_Click(object sender, EventArgs e)
        {
            FrmEditNguonLuc frm = new FrmEditNguonLuc(_SuKien);
            frm.ShowDialog();
        }

        private void btnTrangThietBiSuDung_Click(object sender, EventArgs e)
        {
            FrmEditTrangThietBiSuDung frm = new FrmEditTrangThietBiSuDung(_SuKien);
            frm.ShowDialog();
        }

        private void btnUploadFile_Click(object sender, EventArgs e)
        {
            FrmEditUploadFile frm = new FrmEditUploadFile(_SuKien,false);
            frm.ShowDialog();
        }

        #region Save
        /// <summary>
        /// One button both unlocks and saves. In Saved it only switches the form to Modifying. In
        /// CreatingNew or Modifying it validates, saves and returns to Saved. Any other state does
        /// nothing. If the check or the save throws, the error is shown and logged and the state is
        /// not changed, so the user can correct the fields and press again.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            // This flag is set before anything else, even when the save then fails. FormClosed
            // reads it to decide whether ClosedForm is raised.
            _AnNutLuuSua = true;
            try
            {
                if (_EditState == EditState.Saved)
                {
                    SetEditState(EditState.Modifying);
                }
                else
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        CheckFullInfo();
                        Save();
                        // The state becomes Saved only after Save returns without throwing.
                        SetEditState(EditState.Saved);
                    }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens its own connection from LocalSettings.ConnectString. Every write goes through one
        /// command bound to one transaction, so the header and checklist writes succeed or fail
        /// together. Only tabs whose page is visible are saved. If the header tab is hidden,
        /// _SuKien is neither refilled nor written.
        /// </summary>
        private void Save()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                // Validation runs again here, before the connection opens, so Save is guarded on
                // its own and not only through btnLuu_Click.
                CheckFullInfo();
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // The command must be given the transaction before any write runs. SqlClient
                // refuses to execute a command on a connection that has a pending local
                // transaction unless the command's Transaction is set.
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;

                if (xtraTabPageThongTinChung.PageVisible)
                {
                    _SuKien.Ma = txtMa.Text.Trim();

                    // The int cast drops any fraction of the warning-days value.
                    _SuKien.SoNgayCanhBao = (int)nmrSoNgayCanhBao.Value;
                    // An empty date is stored as NULL.
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayCanhBao.EditValue).HasValue)
                        _SuKien.NgayCanhBao = CommonLib.ConvertToDateTime(dateNgayCanhBao.EditValue);
                    else
                        _SuKien.NgayCanhBao = null;
                    _SuKien.NoiDungCanhBao = txtNoiDungCanhBao.Text.Trim();

                    _SuKien.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(cmbKhachHang.EditValue);
                    //phụ trách kh
                    _SuKien.PhuTrachKH = CommonLib.ConvertToString(cmbNhanVienTrucThuoc.EditValue);
                    _SuKien.DienThoaiKH = txtDienThoaiKH.Text.Trim();
                    _SuKien.Email = txtEmail.Text.Trim();

                    _SuKien.Ten = txtTenHoiNghi.Text.Trim();
                    _SuKien.DiaDiem = txtDiaDiem.Text.Trim();
                    _SuKien.ThanhPho = CommonLib.ConvertToString(cmbTinhTP.EditValue);
                    _SuKien.DatXe = chkDatXe.Checked;
                    _SuKien.DatAn = chkDatAn.Checked;
                    _SuKien.DatMayBay = chkDatVeMayBay.Checked;
                    _SuKien.DatKhachSan = chkDatKS.Checked;
                    _SuKien.CheckKyThuat = chkCheckKyThuat.Checked;
                    // Unlike the warning and PO dates, an empty start or end date keeps the old
                    // value instead of clearing it. CheckFullInfo has already required both dates.
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayBatDau.EditValue).HasValue)
                        _SuKien.NgayBatDau = CommonLib.ConvertToDateTime(dateNgayBatDau.EditValue);
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayKetThuc.EditValue).HasValue)
                        _SuKien.NgayKetThuc = CommonLib.ConvertToDateTime(dateNgayKetThuc.EditValue);
                    _SuKien.ThoiGian = CommonLib.convertInt(nmrThoiGianNgay.EditValue);
                    _SuKien.SoLuongKhach = CommonLib.convertInt(nmrSLKhach.EditValue);
                    _SuKien.TrangThaiID = CommonLib.ConvertToGuid(cmbTrangThai.EditValue);
                    //Phân công
                    if (CommonLib.ConvertToGuid(cmbAdmin.EditValue) != Guid.Empty && cmbAdmin.Text.Trim() != "")
                        _SuKien.User1AdminID = CommonLib.ConvertToGuid(cmbAdmin.EditValue);
                    else
                        _SuKien.User1AdminID = Guid.Empty;
                    // Each assignee, like the template below, is stored only when the value is a
                    // real Guid and the combo also shows text. Otherwise Guid.Empty marks that
                    // slot as unassigned. For example, picking the blank first row of cmbKyThuat
                    // stores Guid.Empty.
                    if (CommonLib.ConvertToGuid(cmbKyThuat.EditValue) != Guid.Empty && cmbKyThuat.Text.Trim() != "")
                        _SuKien.User2KyThuatID = CommonLib.ConvertToGuid(cmbKyThuat.EditValue);
                    else
                        _SuKien.User2KyThuatID = Guid.Empty;
                    if (CommonLib.ConvertToGuid(cmbKeToan.EditValue) != Guid.Empty && cmbKeToan.Text.Trim() != "")
                        _SuKien.User3KeToanID = CommonLib.ConvertToGuid(cmbKeToan.EditValue);
                    else
                        _SuKien.User3KeToanID = Guid.Empty;
                    if (CommonLib.ConvertToGuid(cmbPurchasing.EditValue) != Guid.Empty && cmbPurchasing.Text.Trim() != "")
                        _SuKien.User4PurcharsingID = CommonLib.ConvertToGuid(cmbPurchasing.EditValue);
                    else
                        _SuKien.User4PurcharsingID = Guid.Empty;
                    if (CommonLib.ConvertToGuid(cmbBieuMau.EditValue) != Guid.Empty && cmbBieuMau.Text.Trim() != "")
                        _SuKien.BieuMauID= CommonLib.ConvertToGuid(cmbBieuMau.EditValue);
                    else
                        _SuKien.BieuMauID = Guid.Empty;
                    //Extended
                    _SuKien.Webbinar = CommonLib.ConvertToString(cmbrWebbinar.Text);
                    _SuKien.LuuY = txtLuuY.Text.Trim();
                    _SuKien.GhiChu = txtGhiChu.Text.Trim();

                    _SuKien.SoPO = txtSoPO.Text.Trim();
                    _SuKien.SoHopDong = txtSoHopDong.Text.Trim();
                    _SuKien.SoHoaDon = txtSoHoaDon.Text.Trim();
                    //Amout
                    _SuKien.GiaTriPO = CommonLib.ConvertToDecimal(nmrGiaTriPO.EditValue); ;
                    _SuKien.GiaTriHoaDon = CommonLib.ConvertToDecimal(nmrGiaTriHoaDon.EditValue);
                    //Day
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayPO.EditValue).HasValue)
                        _SuKien.NgayPO = CommonLib.ConvertToDateTime(dateNgayPO.EditValue);
                    else
                        _SuKien.NgayPO = null;
                    if (CommonLib.ConvertToDateTimeOrNull(dateHanPO.EditValue).HasValue)
                        _SuKien.HanPO = CommonLib.ConvertToDateTime(dateHanPO.EditValue);
                    else
                        _SuKien.HanPO = null;
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayThnahToanDuKiem.EditValue).HasValue)
                        _SuKien.NgayThanhToanDuKien = CommonLib.ConvertToDateTime(dateNgayThnahToanDuKiem.EditValue);
                    else
                        _SuKien.NgayThanhToanDuKien = null;
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayXuatHoaDon.EditValue).HasValue)
                        _SuKien.NgayXuatHoaDon = CommonLib.ConvertToDateTime(dateNgayXuatHoaDon.EditValue);
                    else
                        _SuKien.NgayXuatHoaDon = null;
                    if (CommonLib.ConvertToDateTimeOrNull(dateNgayThanhToanThucTe.EditValue).HasValue)
                        _SuKien.NgayThanhToanThucTe = CommonLib.ConvertToDateTime(dateNgayThanhToanThucTe.EditValue);
                    else
                        _SuKien.NgayThanhToanThucTe = null;
                    #region 
                    // Whether the header is inserted or updated follows _EditState at the moment
                    // of saving. After a successful save, btnLuu_Click sets the state to Saved.
                    // The next press switches to Modifying, so a later save updates the row.
                    if (_EditState == EditState.CreatingNew)
                    {
                        _SuKien.InsertToDB(cmd);
                    }
                    else
                        if (_EditState == EditState.Modifying)
                        {
                            _SuKien.UpdateToDB(cmd);
                        }
                    #endregion

                }
                //bắt đầu lưu cv
                if (xtraTabPageFINALSETUP.PageVisible)
                {
                    foreach (DataRow dr in _FinalSetupDataSouce.Rows)
                    {
                        // Only added or modified rows are written and deleted rows (taken out by a
                        // template change) removed. Unchanged rows are skipped.
                        if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
                        {
                            SuKienFinalSetup sukienFinalSetup = new SuKienFinalSetup(dr);
                            // _SuKien.ID is written into each saved row, which ties new rows to
                            // the header written earlier in the same transaction.
                            sukienFinalSetup.SuKienID = _SuKien.ID;

                            sukienFinalSetup.InsertOrUpdate(cmd);
                        }
                        else if (dr.RowState == DataRowState.Deleted)
                        {
                            // A deleted row does not expose its field values, so RejectChanges
                            // brings them back before SuKienFinalSetup is built from the row for
                            // DeleteFromDB.
                            dr.RejectChanges();
                            new SuKienFinalSetup(dr).DeleteFromDB(cmd);
                        }
                    }
                }

                // One commit covers the header and every checklist row, so either all of them are
                // stored or none are; the stored rows are then no longer new.
                trans.Commit();
                // AcceptChanges runs only after the commit. If the save fails, the added and
                // modified rows keep their states and are written again on the next attempt.
                _FinalSetupDataSouce.AcceptChanges();
            }
            catch (Exception ex)
            {
                // The rollback undoes the header and checklist writes made so far. The exception
                // then goes up to btnLuu_Click, which shows it.
                trans.Rollback();
                throw ex;

            }
            finally
            {
                // The connection is closed on success and failure alike.
                conn.Close();
            }
        }

        /// <summary>
        /// Writes a snapshot of the checklist as SuKienFinalSetupRestorePoint records for the
        /// current event. It uses its own connection and transaction, separate from Save, so a
        /// snapshot is either fully stored or not stored at all.
        /// </summary>
        private void SaveRestorePoint()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                trans = conn.BeginTransaction();
                cmd.Transaction = trans;

                // Works on a copy so the row states of the live checklist stay as they are for the
                // next Save. Every row is written, whatever its state, except one taken out.
                DataTable dt = _FinalSetupDataSouce.Copy();
                // Only the copy is renamed, so the live table keeps its own name.
                dt.TableName = "SuKienFinalSetupRestorePoint";
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    SuKienFinalSetupRestorePoint fr = new SuKienFinalSetupRestorePoint(dr);
                    // Each snapshot row is tied to the current event through _SuKien.ID.
                    fr.SuKienID = _SuKien.ID;
                    fr.InsertOrUpdate(cmd);
                }


                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;

            }
            finally
            {
                conn.Close();
            }
        }

        #endregion

        /// <summary>
        /// Runs whenever the template's EditValue changes. Deleted rows stay in the table as
        /// Deleted, so Save can remove the saved ones from the database.
        /// </summary>
        private void cmbBieuMau_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Answering No keeps the current checklist. Answering Yes takes out every task
                // before the template is applied; saved ones leave the database with the next save.
                if (MessageBox.Show("Các công việc phía dưới sẽ bị xóa hết để điền theo mẫu vừa chọn.\nBạn có đồng ý đổi mẫu?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                //Clear Detail
                foreach (DataRow cu in _SuKien._DanhSachSuKienFinalSetup.DataTable.Select()) cu.Delete();

                // Reads the task lines of the chosen template, joined to CongViec for each task's
                // parent, in the order of the task's STT. The LEFT JOIN keeps a line even when its
                // task has no CongViec row, which leaves CongViecChaID null.
                string sql = string.Format("SELECT A.* , B.CongViecChaID \nFROM BieuMauCongViec A LEFT JOIN CongViec B ON A.CongViecID = B.ID \nWHERE BieuMauCongViecChaID = '{0}' ORDER BY B.STT", CommonLib.ConvertToGuid(cmbBieuMau.EditValue));
                DataTable MauCongViec = CommonLib.GetDataBySql(sql);
                if (MauCongViec != null && MauCongViec.Rows.Count > 0)
                {
                    foreach (DataRow dr in MauCongViec.Rows)
                    {
                        Guid CongViecID = CommonLib.ConvertToGuid(dr["CongViecID"]);
                        CongViec cv = DanhMucCongViec.Instance.GetByID(CongViecID);
                        // A line is added only when its task is found in DanhMucCongViec with
                        // TrangThai true. A line whose task is missing, or has TrangThai false, is
                        // skipped.
                        if (cv != null && cv.TrangThai == true)
                        {
                            DataRow newRow = _SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                            // A null or empty CongViecChaID becomes Guid.Empty, the same "no
                            // parent" value btnAddCongViec uses.
                            if (CommonLib.ConvertToGuid(dr["CongViecChaID"]) != Guid.Empty)
                                newRow["CongViecChaID"] = CommonLib.ConvertToGuid(dr["CongViecChaID"]);
                            else
                                newRow["CongViecChaID"] = Guid.Empty;
                            newRow["CongViecID"] = CongViecID;
                            // STT is taken from the task catalogue, not from the template line.
                            newRow["STT"] = cv.STT;
                            _SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(newRow);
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
        /// Adds the task picked in cmbCongViec and, when the task has a parent, first adds that
        /// parent if _FinalSetupDataSouce doesn't already list it. A task already listed is
        /// ignored, so a second press adds nothing. Example: adding child C of parent P when
        /// neither is listed gives two rows, P without a CongViecChaID value and C with
        /// CongViecChaID set to P.
        /// </summary>
        private void btnAddCongViec_Click(object sender, EventArgs e)
        {
            try
            {
                CongViec cv = DanhMucCongViec.Instance.GetByID(CommonLib.ConvertToGuid(cmbCongViec.EditValue));
                if (cv != null)
                {
                    CongViec cvc = DanhMucCongViec.Instance.GetByID(cv.CongViecChaID);
                    string sqlc = "";
                    // The filters compare CongViecID with the Guid's text form in DataTable.Select
                    // syntax.
                    string sql = string.Format("CongViecID = '{0}'", cv.ID);
                    if (cvc != null)
                        sqlc = string.Format("CongViecID = '{0}'", cvc.ID);

                    // Select with only a filter looks at current rows, so a task deleted by a
                    // template change counts as absent and can be added again.
                    DataRow[] dr = _FinalSetupDataSouce.Select(sql);
                    if (dr.Length > 0)
                    {
                        return;
                    }
                    if (cvc != null)
                    {
                        DataRow[] drc = _FinalSetupDataSouce.Select(sqlc);
                        if (drc.Length == 0)
                        {
                            DataRow newRowc = _SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                            newRowc["CongViecID"] = cvc.ID;
                            newRowc["STT"] = cvc.STT;
                            _SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(newRowc);
                        }
                    }
                    DataRow newRow = _SuKien._DanhSachSuKienFinalSetup.DataTable.NewRow();
                    newRow["CongViecID"] = cv.ID;
                    newRow["CongViecChaID"] = cvc != null ? cvc.ID : Guid.Empty;
                    newRow["STT"] = cv.STT;
                    _SuKien._DanhSachSuKienFinalSetup.DataTable.Rows.Add(newRow);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// ClosedForm is raised only if the save button was pressed in this session, whether or not
        /// that save succeeded. DialogResult is set to OK on every close.
        /// </summary>
        private void FrmEditSuKien_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(ClosedForm != null&&_AnNutLuuSua)
                ClosedForm();
            this.DialogResult = DialogResult.OK;
           
        }

        /// <summary>
        /// While creating or modifying, seconds and milliseconds are dropped, so 08:30:45 becomes
        /// 08:30:00. If writing EditValue back raises this handler again, that pass finds nothing
        /// left to trim.
        /// </summary>
        private void dateNgayBatDau_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dNgayBatDau = dateNgayBatDau.DateTime;
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                dNgayBatDau = new DateTime(dNgayBatDau.Year, dNgayBatDau.Month, dNgayBatDau.Day, dNgayBatDau.Hour, dNgayBatDau.Minute, 0, 0);
                dateNgayBatDau.EditValue = dNgayBatDau;
            }

            SinhMaEvent();
            TinhSNgayDienRa();
            // The warning date is the start date after ConvertToDateTimeStartDay, moved back by
            // SoNgayCanhBao days. For example, a start on day 10 with 3 warning days gives day 7.
            dateNgayCanhBao.DateTime = CommonLib.ConvertToDateTimeStartDay(dateNgayBatDau.DateTime).AddDays((double)(-nmrSoNgayCanhBao.Value));
        }

        private void dateNgayKetThuc_EditValueChanged(object sender, EventArgs e)
        {
            DateTime dNgayKetThuc = dateNgayKetThuc.DateTime;
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                dNgayKetThuc = new DateTime(dNgayKetThuc.Year, dNgayKetThuc.Month, dNgayKetThuc.Day, dNgayKetThuc.Hour, dNgayKetThuc.Minute, 0, 0);
                dateNgayKetThuc.EditValue = dNgayKetThuc;
            }
            // Either date changing recomputes the day count, so the count follows whichever end
            // was edited last.
            TinhSNgayDienRa();
        }
        /// <summary>
        /// Counts the event's days inclusively from both dates after ConvertToDateTimeStartDay. ss
        /// is start minus end, so it is zero or negative when the end is on the same day or later.
        /// A start on day 10 and an end on day 12 give -2 days, stored as 2 + 1 = 3. The same day
        /// gives 1, and an end before the start gives 0. Any conversion error is swallowed and the
        /// previous count stays.
        /// </summary>
        private void TinhSNgayDienRa()
        {
            try
            {
                if (dateNgayBatDau.EditValue != null && dateNgayKetThuc.EditValue != null)
                {
                    TimeSpan ss = CommonLib.ConvertToDateTimeStartDay(CommonLib.ConvertToDateTime(dateNgayBatDau.EditValue))
                        - CommonLib.ConvertToDateTimeStartDay(CommonLib.ConvertToDateTime(dateNgayKetThuc.EditValue));
                    if (ss.TotalDays <= 0)
                    {
                        if (ss.TotalHours / 24 == 0)
                            nmrThoiGianNgay.EditValue = 1;
                        else
                            nmrThoiGianNgay.EditValue = -ss.TotalDays + 1;
                    }
                    else
                        nmrThoiGianNgay.EditValue = 0;
                }
            }
            catch (Exception)
            {               
            }

        }
    }
}
