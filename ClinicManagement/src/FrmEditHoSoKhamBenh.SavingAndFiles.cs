/*
 * Saves a record held in _HoSoKhamBenh together with its five prescription grids in one SQL
 * transaction, rebuilds the Clinic_KhoanMucPhieuXyLyQuaSKB rows from _GridDataSoucePhieuXuLy, and
 * only after commit requests a summary link and registers and uploads up to three attached files.
 * The remaining handlers react to combo changes, print buttons, grid row deletions and
 * double-clicks on the result grid. The three file link labels either let the user pick a file,
 * open it from disk, or fetch it through FileManager and then two FTP servers. State is shared
 * through _HoSoKhamBenh, whose PathFile1 to PathFile3 are kept equal to the text of lblPathFile1
 * to lblPathFile3, and through _EditState, which gates some edits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using System.Data.SqlClient;
using BasicForms;
using System.Data;
using System.Diagnostics;
using DevExpress.XtraEditors.Controls;
using CustomControls;
using System.Runtime.Hosting;
using System.Collections;
using DevExpress.XtraReports.UI;
using ReportTemplates;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraGrid.Views.Grid;
using ClinicManagement.Print;
using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// The order of steps is: open the connection, begin the transaction, validate, write the
        /// header and then its items, rebuild the processed-slip rows, commit, and finally run the
        /// post-commit steps, each inside its own try. Any exception thrown before the commit rolls
        /// everything back, and the error is shown rather than rethrown, so the caller sees Save
        /// return normally.
        /// </summary>
        protected override void Save()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tr = null;
            bool committed = false;
            try
            {
                
                conn.Open();
                SqlCommand cm = conn.CreateCommand();
                tr = conn.BeginTransaction();
                cm.Transaction = tr;

                //Hồ sơ khám bệnh
                CheckFullInfo();
                // CheckFullInfo and SetDoiTuongProperties run inside the try before anything is
                // written, so if either throws, the outer catch rolls back a transaction that
                // holds no changes yet.
                SetDoiTuongProperties();
                // Chooses between insert and update by whether a matching row exists in
                // Clinic_HoSoKhamBenh. Both branches write the usage log through the same cm, so
                // the log entry commits or rolls back together with the record.
                if (!DanhMucDoiTuong.CheckExistInDB(_HoSoKhamBenh, "Clinic_HoSoKhamBenh"))
                {
                    _HoSoKhamBenh.InsertToDB(cm);
                    NhatKySuDung.Insert2DB(cm, "Tạo", string.Format("hồ sơ khám bệnh số {0}", _HoSoKhamBenh.Ma));
                }
                else
                {
                    _HoSoKhamBenh.UpdateToDB(cm);
                    NhatKySuDung.Insert2DB(cm, "Update lại", string.Format("hồ sơ khám bệnh số {0}", _HoSoKhamBenh.Ma));
                }

                //Khoản mục

                //Đơn thuốc
                if (_GridDataSouceKeDon != null && _GridDataSouceKeDon.Rows.Count > 0)
                {
                    // Each grid row becomes a KhoanMucHoSoKhamBenh and is inserted or updated by
                    // the same existence test. Rows the user removed are not handled here, because
                    // customGridKeDon_XoaKhoanMuc already deleted them from the database. A null
                    // or empty table skips the whole block.
                    foreach (DataRow row in _GridDataSouceKeDon.Rows)
                    {
                        KhoanMucHoSoKhamBenh khoanMuc = new KhoanMucHoSoKhamBenh(row);
                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenh"))
                        {
                            khoanMuc.InsertToDB(cm);
                        }
                        else khoanMuc.UpdateToDB(cm);
                    }
                }

                //Đơn thuốc đông y
                if (_GridDataSouceKeDonDongY != null && _GridDataSouceKeDonDongY.Rows.Count > 0)
                {
                    // The same upsert pattern, using KhoanMucHoSoKhamBenhDongY and its own table
                    // name; each grid keeps its items in a separate table.
                    foreach (DataRow row in _GridDataSouceKeDonDongY.Rows)
                    {
                        KhoanMucHoSoKhamBenhDongY khoanMuc = new KhoanMucHoSoKhamBenhDongY(row);
                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhDongY"))
                        {
                            khoanMuc.InsertToDB(cm);
                        }
                        else khoanMuc.UpdateToDB(cm);
                    }
                }

                //Đơn thuốc ngoài
                if (_GridDataSouceKeDonThuocNgoai != null && _GridDataSouceKeDonThuocNgoai.Rows.Count > 0)
                {
                    // The same upsert pattern for _GridDataSouceKeDonThuocNgoai into
                    // Clinic_KhoanMucHoSoKhamBenhThuocNgoai.
                    foreach (DataRow row in _GridDataSouceKeDonThuocNgoai.Rows)
                    {
                        KhoanMucHoSoKhamBenhThuocNgoai khoanMuc = new KhoanMucHoSoKhamBenhThuocNgoai(row);
                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhThuocNgoai"))
                        {
                            khoanMuc.InsertToDB(cm);
                        }
                        else khoanMuc.UpdateToDB(cm);
                    }
                }
                //Đơn thuốc tư vấn
                if (_GridDataSouceKeDonTuVan != null && _GridDataSouceKeDonTuVan.Rows.Count > 0)
                {
                    // The same upsert pattern for _GridDataSouceKeDonTuVan into
                    // Clinic_KhoanMucHoSoKhamBenhTuVan.
                    foreach (DataRow row in _GridDataSouceKeDonTuVan.Rows)
                    {
                        KhoanMucHoSoKhamBenhTuVan khoanMuc = new KhoanMucHoSoKhamBenhTuVan(row);
                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhTuVan"))
                        {
                            khoanMuc.InsertToDB(cm);
                        }
                        else khoanMuc.UpdateToDB(cm);
                    }
                }
                //Đơn thuốc liệu trình
                if (_GridDataSouceKeDonTheLieuTrinh != null && _GridDataSouceKeDonTheLieuTrinh.Rows.Count > 0)
                {
                    // The same upsert pattern for _GridDataSouceKeDonTheLieuTrinh into
                    // Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh.
                    foreach (DataRow row in _GridDataSouceKeDonTheLieuTrinh.Rows)
                    {
                        KhoanMucHoSoKhamBenhTheLieuTrinh khoanMuc = new KhoanMucHoSoKhamBenhTheLieuTrinh(row);
                        if (!DanhMucDoiTuong.CheckExistInDB(khoanMuc, "Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh"))
                        {
                            khoanMuc.InsertToDB(cm);
                        }
                        else khoanMuc.UpdateToDB(cm);
                    }
                }

                // This delete runs on the same connection and transaction as cm, so it is undone
                // by the rollback if a later step fails.
                string sql = string.Format("DELETE FROM Clinic_KhoanMucPhieuXyLyQuaSKB WHERE HoSoKhamBenhID = '{0}'", _HoSoKhamBenh.ID);
                // Deleting every row for this ID before re-inserting makes the table match the
                // grid exactly. For example, if the table held 5 rows and the grid now shows 3,
                // exactly 3 rows remain after the loop.
                SqlCommand cmXoa = new SqlCommand(sql, conn, tr);
                cmXoa.ExecuteNonQuery();
                // Each row in this grid is recorded again, and depending on its slip number it may
                // also be marked as processed with the doctor and department currently chosen on
                // the form.
                foreach (DataRow row in _GridDataSoucePhieuXuLy.Rows)
                {
                    Guid dichVuId = CommonLib.ConvertToGuid(row["DichVuID"]);
                    Guid phieuId = CommonLib.ConvertToGuid(row["PhieuID"]);
                    string soPhieu = CommonLib.ConvertToString(row["SoPhieu"]);
                    string tenBN = CommonLib.ConvertToString(row["TenBN"]);
                    string tenDV = CommonLib.ConvertToString(row["TenDV"]);

                    // ToUpper makes both tests case-insensitive. The Contains test is checked
                    // first, so a number that passes both tests takes this branch. Numbers that
                    // pass neither test are still inserted below, but nothing is marked as
                    // processed.
                    if (soPhieu.ToUpper().Contains("PĐK"))
                    {
                        // The whole slip is marked through DanhMucPhieu with the doctor and
                        // department read from the combos; the final true is passed as is.
                        DanhMucPhieu.UpdateDaXyLyToDB(cm, phieuId,dichVuId, CommonLib.ConvertToGuid(cmbBacSyKham.EditValue), CommonLib.ConvertToGuid(cmbPhongBan.EditValue), true);
                    }
                    else if (soPhieu.ToUpper().StartsWith("PCĐ") )
                    {
                        // For this prefix the mark applies to a single item of the slip, so it
                        // needs a service ID; when dichVuId is Guid.Empty, no mark is made, but
                        // the row is still inserted.
                        if (dichVuId != Guid.Empty)
                        {
                            DanhMucKhoanMucPhieu.UpdateDaXyLyToDB(cm, phieuId, dichVuId, CommonLib.ConvertToGuid(cmbBacSyKham.EditValue), CommonLib.ConvertToGuid(cmbPhongBan.EditValue), true);
                        }
                    }


                    // The table structure is read for every row, and a single new row is filled
                    // from the values converted above.
                    string tableName = "Clinic_KhoanMucPhieuXyLyQuaSKB";
                    DataTable dt = CommonLib.GetStructureTableInDB(tableName);
                    DataRow r = dt.NewRow();
                    r["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                    r["PhieuID"] = phieuId;
                    r["DichVuID"] = dichVuId;
                    r["SoPhieu"] = soPhieu;
                    r["TenBN"] = tenBN;
                    r["TenDV"] = tenDV;

                    // The insert goes through cm, so it belongs to the same transaction as the
                    // delete and will be undone by a rollback.
                    CommonLib.InsertToDBTrucTiep(cm, tableName, r);
                }

                // Commit comes before the summary link and the file uploads, so a failure in those
                // later steps cannot roll back the saved record; the outer catch skips Rollback
                // once the transaction is committed.
                tr.Commit();
                // This flag is what stops the outer catch from calling Rollback on a transaction
                // that has already been committed.
                committed = true;
                // The form switches to the saved state straight after the commit, so it shows as
                // saved even if the link or file steps below fail.
                SetEditState(EditState.Saved);
                try
                {
                    // The callback stores the link in _HoSoKhamBenh.LinkView and shows txtLinkView
                    // only when the link is non-empty. LinkView is set on the object after the
                    // database write, so this method does not save it. An exception here is shown
                    // and logged, and the remaining steps still run.
                    PrintClinic.SinhLinkTongHopNen(_HoSoKhamBenh.ID,this,new Action<string> ((link) =>
                    {
                        if (link != "")
                        {
                            _HoSoKhamBenh.LinkView = link;
                            txtLinkView.Visible = true;
                            txtLinkView.Text = link;
                        }
                    }));
                }
                catch (Exception e)
                {
                    FrmExceptionNotifier.ShowAndLog(e);
                }

                try
                {
                    // Each of the three slots is registered with FileManager only when its label
                    // text is non-empty. Each slot has its own empty catch, so a failure in one
                    // slot neither stops the others nor reaches the user.
                    FileItem file1 = null;
                    if (lblPathFile1.Text != "")
                    {
                        file1 = FileManager.CreateFileItem(lblPathFile1.Text);
                        FileManager.AddFile(file1);
                    }

                }
                catch (Exception)
                {
                }
                try
                {
                    FileItem file2 = null;
                    if (lblPathFile2.Text != "")
                    {
                        file2 = FileManager.CreateFileItem(lblPathFile2.Text);
                        FileManager.AddFile(file2);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    FileItem file3 = null;
                    if (lblPathFile3.Text != "")
                    {
                        file3 = FileManager.CreateFileItem(lblPathFile3.Text);
                        FileManager.AddFile(file3);
                    }
                }
                catch (Exception)
                {
                }

                // These uploads run outside any inner try and without the empty-text check. An
                // exception from them reaches the outer catch, which skips Rollback because
                // committed is true, and then shows the error.
                UploadFileToFTP(lblPathFile1.Text);
                UploadFileToFTP(lblPathFile2.Text);
                UploadFileToFTP(lblPathFile3.Text);

            }
            catch (Exception e)
            {
                // tr is null when the connection fails to open or the transaction cannot begin, so
                // Rollback is only attempted once a transaction exists and before it is committed.
                if (tr != null && !committed)
                    tr.Rollback();
                // The error is shown and logged, not rethrown.
                FrmExceptionNotifier.ShowAndLog(e);
            }
            finally
            {
                // Runs on every path. Closing a connection that never opened has no effect.
                conn.Close();
            }
        }
        /// <summary>
        /// Puts the form into the Modifying state and writes a "Sửa" log entry through the overload
        /// that takes no command, so the entry is written on its own and is not part of any
        /// transaction. Exceptions are passed on to the caller.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                SetEditState(EditState.Modifying);
                NhatKySuDung.Insert2DB("Sửa", string.Format("hồ sơ khám bệnh số {0}", _HoSoKhamBenh.Ma));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #region Xử lý phần giao diện

        /// <summary>
        /// Loads the chosen slip and fills the patient combo and the patient info control, the
        /// latter only when the patient ID is not empty. The cast to Guid throws if EditValue holds
        /// something else, and that exception is shown by the catch.
        /// </summary>
        private void cmbTimPhieu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTimPhieu.EditValue != null && (Guid)cmbTimPhieu.EditValue != Guid.Empty)
                {
                    Phieu p = DanhMucPhieu.GetByID((Guid)cmbTimPhieu.EditValue);
                    //Hiển thị thông tin bệnh nhân
                    ucBenhNhanInfo1.cmbBenhNhan.EditValue = p.BenhNhanID;
                    if (p.BenhNhanID != Guid.Empty)
                    {
                        BenhNhan bn = DanhMucBenhNhan.GetByID(p.BenhNhanID);
                        SetUcInfoBenhNhan(bn);
                    }
                    //Hiển thị lý do
                    if (_EditState == EditState.CreatingNew || txtTinhTrangBenh.Text.Trim() == "")
                        txtTinhTrangBenh.Text = p.TinhTrangBenh;

                    //Hiển thị cận lâm sàng;
                    FillDataGridCanLamSang(p);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The two steps are in separate try blocks, so if updating the doctor info fails,
        /// ReFillDichVuCanXuLyToGridPhieuXyLy still runs. The refill also runs when the combo has
        /// been cleared.
        /// </summary>
        private void cmbBacSyKham_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbBacSyKham.EditValue != null && (Guid)cmbBacSyKham.EditValue != Guid.Empty)
                {
                    SetUcInfoBacSiKham(cmbBacSyKham.Text);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #region Lay du lieu
            try
            {
                ReFillDichVuCanXuLyToGridPhieuXyLy();
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion
        }

        /// <summary>
        /// The disease name from the catalogue replaces whatever text is in txtKetLuan. If no
        /// disease is found for the ID, the text is left unchanged.
        /// </summary>
        private void cmbBenhICD_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbBenhICD.EditValue != null && (Guid)cmbBenhICD.EditValue != Guid.Empty)
                {
                    Lists.Benh b = DanhMucBenh.Instance.GetByID((Guid)cmbBenhICD.EditValue);
                    if (b != null)
                        txtKetLuan.Text = b.Ten;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Printing needs a record ID, so on a record whose ID is still empty the click does
        /// nothing. The arguments 1, "ĐƠN THUỐC" and true are passed as they are.
        /// </summary>
        private void btnInDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic p = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                    p.PrintDonThuocDangA4(_HoSoKhamBenh.ID, 1, "ĐƠN THUỐC", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints the DongY prescription for the current ID, and only when that ID is not empty.
        /// </summary>
        private void btnInDonThuocDongY_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic p = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                    p.PrintDonThuocDangA4DongY(_HoSoKhamBenh.ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Uses the same PrintDonThuocKhac call as the next button; the two differ only in the item
        /// table they name.
        /// </summary>
        private void btnPrintDonThuocNgoai_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic p = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                    p.PrintDonThuocKhac(_HoSoKhamBenh.ID, "Clinic_KhoanMucHoSoKhamBenhThuocNgoai", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints from Clinic_KhoanMucHoSoKhamBenhTuVan, and only when the record ID is set.
        /// </summary>
        private void btnInDonTuVan_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic p = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                    p.PrintDonThuocKhac(_HoSoKhamBenh.ID, "Clinic_KhoanMucHoSoKhamBenhTuVan", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only while creating or modifying, and only when a value is entered, the whole cmbrCanDan
        /// text is replaced. For example, 7 gives "Hẹn khám lại sau 7 ngày". Focus is then moved
        /// back to the number editor.
        /// </summary>
        private void nmrNgayKhamLai_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && nmrNgayKhamLai.Text != "")
                {
                    cmbrCanDan.Text = string.Format("Hẹn khám lại sau {0} ngày", nmrNgayKhamLai.Text);
                    nmrNgayKhamLai.Focus();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Grid deletions hit the database at once and outside Save's transaction, so a removed
        /// item stays deleted even if the user never saves the record.
        /// </summary>
        private void customGridKeDon_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void customGridKeDonDongY_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Unlike the handlers next to it, this one has no try, so an exception goes back to
        /// whatever raised the grid event.
        /// </summary>
        private void customGridKeDonThuocNgoai_XoaKhoanMuc(object sender, DataRow row)
        {
            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhThuocNgoai.DeleteSingleKhoanMucFromDB(row);
        }

        /// <summary>
        /// There is no try here either; the call deletes the row from the TuVan item list in the
        /// database straight away.
        /// </summary>
        private void customGridKeDonTuVan_XoaKhoanMuc(object sender, DataRow row)
        {
            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTuVan.DeleteSingleKhoanMucFromDB(row);
        }

        /// <summary>
        /// Deletes the row from the TheLieuTrinh item list in the database, and shows any error.
        /// </summary>
        private void customGridKeDonTheLieuTrinh_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Collects the distinct PhieuKQID values of the selected rows, skipping negative (group)
        /// row handles and rows without a Guid, and opens one result form per value. For example,
        /// three selected rows where two share an ID open two forms.
        /// </summary>
        private void customGridCanLamSang_GridViewKhoanMuc_DoubleClick()
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang xử lý mở phiếu");

                // The Hashtable is used only as a set of keys; the values are empty strings.
                Hashtable ht = new Hashtable();
                foreach (int handle in customGridCanLamSang.gridViewKhoanMuc.GetSelectedRows())
                {
                    if (handle < 0) continue;
                    DataRow r = customGridCanLamSang.gridViewKhoanMuc.GetDataRow(handle);

                    //Nếu có khoản mục phiếu
                    if (r["PhieuKQID"] is Guid && !ht.ContainsKey((Guid)r["PhieuKQID"]))
                    {
                        ht.Add((Guid)r["PhieuKQID"], "");
                    }
                }

                foreach (DictionaryEntry de in ht)
                {
                    PhieuCanLamSang pcls = null;

                    try
                    {
                        // A lookup failure is ignored here and leaves pcls null, which triggers
                        // the reload below.
                        pcls = DanhMucPhieuCanLamSang.GetByID((Guid)de.Key);
                    }
                    catch (Exception)
                    {

                    }
                    if (pcls == null)
                    {
                        // The catalogue is reloaded from the database and the lookup is tried once
                        // more, which covers result slips created after the catalogue was loaded.
                        // If the second lookup also fails, the ID is skipped without any message.
                        DanhMucPhieuCanLamSang.Instance.LoadFromDB();
                        try
                        {
                            pcls = DanhMucPhieuCanLamSang.GetByID((Guid)de.Key);
                        }
                        catch (Exception)
                        {

                        }
                    }
                    if (pcls != null)
                    {
                        // The slip type is looked up by the code "PKQDV", once for each slip being
                        // opened.
                        _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PKQDV");

                        Form f = null;
                        // A SuDungLoaiPhieu value of exactly 2 selects the V2 form; any other
                        // value uses the original form.
                        if(LocalSettings.SuDungLoaiPhieu == 2)
                            f = new FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(pcls, _LoaiPhieu);
                        else
                            f = new FrmEditPhieuQuanLyKetQuaDichVuCLS(pcls, _LoaiPhieu);

                        // The progress bar is closed before each form is shown, and it is closed
                        // again in the finally block.
                        FrmProgressBar.FinishShowProgress();
                        CommonLib.ShowToFront(f);
                    }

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
        #region Xử lý xung quanh file
        /// <summary>
        /// If PathFile1 does not exist on this machine, the cached copy under ThuMucGoc\KetQua with
        /// the same file name is used instead. An empty PathFile1 opens the file picker. Otherwise
        /// the file is opened from disk when it is there; if not, it is downloaded through
        /// FileManager, and if that throws, from FtpURL and then FtpURL2, before the file is
        /// opened.
        /// </summary>
        private void lblPathFile1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile1;
                string localFolderPath = CommonLib.ThuMucGoc + "\\KetQua\\";
                string localFilePath = CommonLib.ThuMucGoc + "\\KetQua\\" + Path.GetFileName(filePath);
                if (System.IO.File.Exists(filePath) == false)
                {
                    filePath = localFilePath;
                }
                if (_HoSoKhamBenh.PathFile1 == "")
                {
                    // Multiselect is off, so the loop runs at most once. Cancelling leaves
                    // FileNames empty, and then nothing changes.
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    ofd.ShowDialog();
                    if (ofd.FileNames.Length > 0)
                    {
                        foreach (string s in ofd.FileNames)
                        {
                                
                             _HoSoKhamBenh.PathFile1 = s;
                            lblPathFile1.Text = s;
                          
                        }
                    }
                }
                else
                {

                    if (System.IO.File.Exists(filePath))
                    {
                        try
                        {   
                            Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            // Only this exact exception message produces the notice; any other
                            // failure to start the file is ignored without a message.
                            if (ex.Message == "The system cannot find the file specified")
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        try
                        {
                            // The cache folder is created if it is missing, so the download below
                            // has somewhere to write.
                            if (!Directory.Exists(localFolderPath))
                            {
                                // Nếu chưa tồn tại, tạo thư mục
                                Directory.CreateDirectory(localFolderPath);
                            }

                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), localFilePath);
                            Process.Start(localFilePath);
                        }
                        catch (Exception)
                        {
                            // Each server URL is the configured prefix followed by the bare file
                            // name. The first server that succeeds wins, and the message appears
                            // only if both fail.
                            string server1 = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string server2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);

                            if (FtpLib.DownloadFileFTP(localFilePath, server1, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else if (FtpLib.DownloadFileFTP(localFilePath, server2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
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
        /// Works the same way as the slot 1 handler, but uses PathFile2 and lblPathFile2.
        /// </summary>
        private void lblPathFile2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile2;
                string localFolderPath = CommonLib.ThuMucGoc + "\\KetQua\\";
                string localFilePath = CommonLib.ThuMucGoc + "\\KetQua\\" + Path.GetFileName(filePath);
                if (System.IO.File.Exists(filePath) == false)
                {
                    filePath = localFilePath;
                }
                // An empty PathFile2 means no file is set yet, so the click opens the picker
                // instead of trying to open a file.
                if (_HoSoKhamBenh.PathFile2 == "")
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    ofd.ShowDialog();
                    if (ofd.FileNames.Length > 0)
                    {
                        foreach (string s in ofd.FileNames)
                        {

                            _HoSoKhamBenh.PathFile2 = s;
                            lblPathFile2.Text = s;

                        }
                    }
                }
                else
                {

                    if (System.IO.File.Exists(filePath))
                    {
                        try
                        {
                            Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified")
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        try
                        {
                            if (!Directory.Exists(localFolderPath))
                            {
                                // Nếu chưa tồn tại, tạo thư mục
                                Directory.CreateDirectory(localFolderPath);
                            }

                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), localFilePath);
                            Process.Start(localFilePath);
                        }
                        catch (Exception)
                        {
                            // These are the FTP fallbacks, tried in order after FileManager fails,
                            // using the same cache path as the target.
                            string server1 = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string server2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);

                            if (FtpLib.DownloadFileFTP(localFilePath, server1, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else if (FtpLib.DownloadFileFTP(localFilePath, server2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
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
        /// Works the same way as the slot 1 handler, but uses PathFile3 and lblPathFile3.
        /// </summary>
        private void lblPathFile3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile3;
                string localFolderPath = CommonLib.ThuMucGoc + "\\KetQua\\";
                string localFilePath = CommonLib.ThuMucGoc + "\\KetQua\\" + Path.GetFileName(filePath);
                if (System.IO.File.Exists(filePath) == false)
                {
                    filePath = localFilePath;
                }
                // An empty PathFile3 sends the click to the picker; any other value is treated as
                // a file to open or fetch.
                if (_HoSoKhamBenh.PathFile3 == "")
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Multiselect = false;
                    ofd.ShowDialog();
                    if (ofd.FileNames.Length > 0)
                    {
                        foreach (string s in ofd.FileNames)
                        {

                            _HoSoKhamBenh.PathFile3 = s;
                            lblPathFile3.Text = s;

                        }
                    }
                }
                else
                {

                    if (System.IO.File.Exists(filePath))
                    {
                        try
                        {
                            Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified")
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        try
                        {
                            if (!Directory.Exists(localFolderPath))
                            {
                                // Nếu chưa tồn tại, tạo thư mục
                                Directory.CreateDirectory(localFolderPath);
                            }

                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), localFilePath);
                            Process.Start(localFilePath);
                        }
                        catch (Exception)
                        {
                            // FtpURL is tried before FtpURL2, and both use the same user name and
                            // password.
                            string server1 = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string server2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);

                            if (FtpLib.DownloadFileFTP(localFilePath, server1, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else if (FtpLib.DownloadFileFTP(localFilePath, server2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))

                                Process.Start(localFilePath);
                            else
                                MessageBox.Show("File tài liệu không nằm trên máy tính này");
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
        /// Emptying PathFile1 makes the next click on the slot label open the picker again. The
        /// label gets prompt text, not an empty string.
        /// </summary>
        private void lblXoaPath1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            lblPathFile1.Text = "Chọn đường dẫn file TÀI LIỆU";
            _HoSoKhamBenh.PathFile1 = "";
           
        }

        /// <summary>
        /// Resets slot 2 the same way, with its own prompt text.
        /// </summary>
        private void lblXoaPath2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile2.Text = "Chọn đường dẫn file ẢNH";
            _HoSoKhamBenh.PathFile2 = "";
        }

        /// <summary>
        /// Resets slot 3 the same way, with its own prompt text.
        /// </summary>
        private void lblXoaPath3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile3.Text = "Chọn đường dẫn file VIDEO";
            _HoSoKhamBenh.PathFile3 = "";
        }

        /// <summary>
        /// The error text is compared exactly, to decide which control gets focus; a null or any
        /// other message does nothing.
        /// </summary>
        private void ucSinhFileMau_CheckInputError(string error)
        {
            if (error == null)
                return;
            if (error == "Chưa có thông tin bệnh nhân")
            {
                cmbTimPhieu.Focus();
                cmbTimPhieu.Select();
                return;
            }
            if (error == "Chưa có thông tin bác sĩ khám")
            {
                cmbBacSyKham.Focus();
                cmbBacSyKham.Select();
                return;
            }
        }
        /// <summary>
        /// A generated file always goes into slot 1 and replaces any path already there; a null
        /// path is ignored.
        /// </summary>
        private void ucSinhFileMau_CreateExcelFileSuccessed(string pathFile)
        {
            if (pathFile == null)
                return;
            lblPathFile1.Text = pathFile;
            _HoSoKhamBenh.PathFile1 = pathFile;
        }

        /// <summary>
        /// When called off the UI thread, the method calls itself again through Invoke on the
        /// control's thread, and that second call takes the else branch and sets the text.
        /// </summary>
        private void UpdateLabel(MemoEdit lbl, string text)
        {
            if (lbl.InvokeRequired)
            {
                lbl.Invoke(new Action<MemoEdit, string>(UpdateLabel), lbl, text);
            }
            else
            {
                lbl.Text = text;
            }
        }

        /// <summary>
        /// Goes through UpdateLabel so that the conclusion can be set safely whichever thread
        /// raises the event. A null value is ignored, and any exception is dropped.
        /// </summary>
        private void ucSinhFileMau_GetKetLuan(string ketLuan)
        {
            if (ketLuan == null)
                return;
            try {
                UpdateLabel(txtKetLuan, ketLuan);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This handler and the next one both hand off to the same helper.
        /// </summary>
        private void ucSinhFileMauNORRIVOTelnoTor1_SinhPhieuChiDinhClink()
        {
            SinhPhieuChiDinhClink();
        }

        private void ucSinhFileMauNORDARIANorsaVan1_SinhPhieuChiDinhClink()
        {
            SinhPhieuChiDinhClink();
        }
        /// <summary>
        /// Opens FrmEditPhieuChiDinh without blocking, with the slip type coded "PCĐBS". The slip
        /// ID is read from cmbTimPhieu at click time and also kept in _PhieuKhamID. _BacSiID,
        /// _PhongBanID and _AlmeTiaID are passed as they are, together with null, false and an
        /// empty string.
        /// </summary>
        private void SinhPhieuChiDinhClink()
        {
            try
            {
                Lists.LoaiPhieu loaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PCĐBS");
                _PhieuKhamID = CommonLib.ConvertToGuid(cmbTimPhieu.EditValue);
                FrmEditPhieuChiDinh h = new FrmEditPhieuChiDinh(null, loaiPhieu, _PhieuKhamID, _BacSiID, _PhongBanID, false, "", _AlmeTiaID);
                h.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
        #endregion



        #endregion



    }
}
