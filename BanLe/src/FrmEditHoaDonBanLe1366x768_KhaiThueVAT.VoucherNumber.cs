/*
 * Backs a retail invoice edit form that declares VAT. It generates and checks invoice numbers,
 * shows stock for the selected item and warehouse, and exports the invoice lines to Excel. It
 * stores and opens an attached file, and can fill line items from an external Oracle dispensing
 * record. It fills buyer details from earlier invoices. Number generation picks an overload of
 * CommonLib.GetSoChungTuMacDinh from Config.CachSinhSoChungTu. Handlers share the form's _ChungTu,
 * _GridDataSouce, _EditState and _Store, and the stock label and total fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Oracle.DataAccess.Client;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using ListForms;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : FrmBase
    {
        /// <summary>
        /// Maps the configured numbering mode to the two boolean arguments of GetSoChungTuMacDinh.
        /// FixTrongCode passes the caller's flag to both, TangTheoTungSoMay passes true/true and
        /// TangTheoToanBoHeThong_KhongCoSoMay passes false/false. TangTheoToanBoHeThong_CoSoMay and
        /// any other value pass true/false. A SqlException is rethrown as a CustomException with a
        /// readable message. Any other exception returns an empty string, so a caller assigning the
        /// result to txtSo ends up with a blank number.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same mode-to-flag mapping and error handling as the overload above, but forwards an
        /// explicit prefix and digit count to the matching GetSoChungTuMacDinh overload.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// Returns true when another document in the configured fiscal year already uses the same
        /// number without its machine prefix. The document's own ChungTuID is excluded, so
        /// re-saving an unchanged document is not a conflict. The connection is opened here and
        /// always closed in finally, and any SqlException propagates to the caller.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection sqlConnection = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();
                // Comparison is on SoKhongKemSoMay, so a number that starts with a machine prefix
                // is cut down to its bare part first.
                if (GeneralLibs.CommonLib.StartWithSoMay(soChungTu))
                {
                    soChungTu = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                }
                SqlCommand cmd = sqlConnection.CreateCommand();
                // The year is taken from the Ngay column via DATEPART and compared against
                // Config.NamTaiChinh. Documents dated in other years may reuse the same number.
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as an empty string rather than DBNull.
                cmd.Parameters.AddWithValue("@SoChungTu", soChungTu ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader rd = cmd.ExecuteReader();

                // Any single matching row is enough; the row contents are not read.
                if (rd.Read())
                {
                    return true;
                }
                return false;
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Only acts for the original document; for a dependent document it does nothing. With
        /// showQuestion, the user must confirm with Yes before a new number is generated. Without
        /// it, the number is replaced silently. The new number comes from the HoaDonBanLe document
        /// type with the flag set to true.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                        }
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                    }
                }
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Stock is only shown when the warehouse combo holds a non-empty Guid; otherwise the call
        /// returns without touching the label. Errors from the calculation are shown and logged
        /// here instead of reaching the combo.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }


        /// <summary>
        /// Only hides the label; its last text stays until the next calculation overwrites it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;        
        }

        /// <summary>
        /// Grid counterpart of the combo handler, with the same warehouse guard and error handling.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;        
        }

        /// <summary>
        /// Computes the stock of one item in one warehouse, counting from the latest closing point
        /// up to the document date. It writes the result into lblThongTinTonKho. A SqlException
        /// becomes a CustomException, an existing CustomException passes through unchanged, and
        /// anything else is rewrapped with only its message.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;

            // For a new document the date is first reset to the system time, so the figure
            // reflects stock at the moment of entry rather than a stale form date.
            if (_EditState == GeneralLibs.EditState.CreatingNew)
                dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();

            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();
                SqlCommand cmd = sqlConnection.CreateCommand();
                VatTuHangHoa vatTuCanKiemTraThongTinTon = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // The cut-off is one second before the document date. A document dated 10:00:00
                // counts movements up to 09:59:59.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);//tru di 1s de tim tinh toan chinh xac hon
                // The quantity is cast to int, which drops the fraction: 12.7 is shown as 12.
                lblThongTinTonKho.Text = string.Format(" Tồn tại quầy: {0}", (int)ton.SoLuong);
                lblThongTinTonKho.Visible = true;
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;

                throw new Exception(exp.Message);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Deletes the row's line item from the database as soon as the grid reports the removal,
        /// rather than waiting for the document save. Failures are shown and logged, and the grid
        /// row is not restored here.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, System.Data.DataRow row)
        {
            try
            {
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Switches the item source for both the item combo and the grid's item lookup. Unchecked
        /// loads GetDanhMucHangHoaForOTC and checked loads GetDanhMucHangHoaForNoneOTC, so both
        /// controls always offer the same list.
        /// </summary>
        private void chkIsETC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!chkIsETC.Checked)
                    this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;

                // The grid popup lists code, name, active ingredient and price in that order. It
                // shows Ma in the cell and stores ID in the bound column.
                CustomControls.DataForGrid dataForGrid = null;
                dataForGrid = new CustomControls.DataForGrid();
                this.customGridKhoanMuc.PopupHeight = 297;
                this.customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;

                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                dataForGrid.DisplayColumn = "Ma";
                dataForGrid.ValueColumn = "ID";

                // The lookup table is cleared before adding, so VatTuHangHoa1ID has exactly one
                // entry and repeated toggles do not fail on a duplicate key.
                this.customGridKhoanMuc.HtDataForGrid.Clear();
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Builds the export table from the grid rows, adds a total row and a three-line title,
        /// then hands everything to ExportToExcel under a progress bar. The progress bar is closed
        /// in finally even when the export throws, and the exception then goes on to the caller.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();

            //cot
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref ds);
            // PreparingTableForExportExcel must create a table named KhoanMucChungTu whose column
            // order matches the eight values added per row below.
            DataTable tableChiTiet = ds.Tables["KhoanMucChungTu"];

            VatTuHangHoa vatTuHangHoa = null;
            string hhMa = "";
            string hhTen = "";
            string hhDonVi = "";
            decimal soLuong = 0;
            decimal donGia = 0;
            decimal chietKhau = 0;
            decimal thanhTienSauCK = 0;
            decimal vatGTGT = 0;

            // Each grid row maps Value1, Value12, Value8, Value6 and Value7 to quantity, price,
            // discount, amount after discount and VAT. A row with an empty item or a DBNull in one
            // of these columns fails the cast. That stops the whole export with the exception's
            // message.
            foreach (DataRow row in this._GridDataSouce.Rows)
            {
                try
                {
                    vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    hhMa = vatTuHangHoa.Ma;
                    hhTen = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    hhDonVi = vatTuHangHoa.DonViTinh;
                    soLuong = (decimal)row["Value1"];
                    donGia = (decimal)row["Value12"];
                    chietKhau = (decimal)row["Value8"];
                    thanhTienSauCK = (decimal)row["Value6"];
                    vatGTGT = (decimal)row["Value7"];
                    tableChiTiet.Rows.Add(hhMa, hhTen, hhDonVi, soLuong, donGia, chietKhau, thanhTienSauCK, vatGTGT);
                }
                catch (Exception exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            // The total row fills only the name column with a label and the last column with the
            // document's SoTienNT; the other cells stay null.
            tableChiTiet.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);

            DoiTuongNghiepVu doiTuongNghiepVu = (DoiTuongNghiepVu)DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);

            // Title lines are: the document type name in upper case, the number with the date in
            // Vietnamese format, and the partner name.
            string[] containerTitle = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                                     string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                                     string.Format("Đối tác: {0}", doiTuongNghiepVu.Ten)};

            // The file name is the number box text, the configured company name and the customer
            // combo text, joined by hyphens. For example, "HD0001-ABC-Guest".
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(containerTitle, tableChiTiet, fileName);
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Export errors, including those rethrown from ExportExcelFullInfo, end here and are shown
        /// and logged.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ExportExcelFullInfo();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Attaches the chosen file to the current document in memory. Cancelling the dialog leaves
        /// any earlier attachment in place.
        /// </summary>
        private void btnLuuAnh_Click(object sender, EventArgs e)
        {
            string strPath = "";
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            CreateAttachment(dlg.FileName);
        }

        /// <summary>
        /// Despite the button's role of viewing, this writes the stored attachment to disk and
        /// opens it.
        /// </summary>
        private void btnXemAnh_Click(object sender, EventArgs e)
        {
            SaveAttachment();
        }

        /// <summary>
        /// Loads the whole file into _ChungTu.AnhHoaDon and keeps only the text after the last
        /// backslash as TenAnh. For example, C:\scan\toa.jpg gives toa.jpg. A file over
        /// int.MaxValue bytes fails in Convert.ToInt32 and is reported through the notifier. The
        /// data is only stored on the document object, not saved to the database here.
        /// </summary>
        private void CreateAttachment(string strFile)
        {
            try
            {
                // Read file data
                FileStream fs = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                int intLength = Convert.ToInt32(fs.Length);
                byte[] p_arrbytData = new byte[intLength];
                string[] typeSplit = strFile.Split(Convert.ToChar("\\"));
                fs.Read(p_arrbytData, 0, intLength);
                fs.Close();
                this._ChungTu.AnhHoaDon = p_arrbytData;
                this._ChungTu.TenAnh = typeSplit[typeSplit.Length - 1];
            }
            catch (Exception ex)
            {
                //log
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Writes the attachment to an AnhKemHoaDon folder beside the executable, creating the
        /// folder if needed. The file is named "&lt;number&gt;-&lt;attachment name&gt;", and an
        /// existing file of that name is overwritten. It is then opened through the shell's default
        /// handler.
        /// </summary>
        private void SaveAttachment()
        {
            try
            {
                // A missing, DBNull-typed or zero-length attachment only shows a message, and no
                // file is written.
                if (_ChungTu.AnhHoaDon == null ||
                     _ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" ||
                     _ChungTu.AnhHoaDon.Length <= 0)
                {
                    MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
                    return;
                }
                Byte[] b = this._ChungTu.AnhHoaDon;
                string p_strTempFile;
                p_strTempFile = Application.StartupPath + string.Format(@"\AnhKemHoaDon\{0}-{1}", _ChungTu.So, this._ChungTu.TenAnh);
                string tmpPath = Application.StartupPath + @"\AnhKemHoaDon";
                if (!System.IO.Directory.Exists(tmpPath))
                {
                    System.IO.Directory.CreateDirectory(tmpPath);
                }

                FileStream fs = new FileStream(p_strTempFile, FileMode.Create, FileAccess.Write);
                fs.Write(b, 0, b.Length);
                fs.Close();

                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                // A failure to launch the viewer is shown in a plain message box. The written file
                // stays on disk.
                try
                {
                    if (p_strTempFile != "")
                    {
                        System.Diagnostics.Process.Start(p_strTempFile);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Runs on every change of the number text, only for a store whose name contains the given
        /// marker and only while creating a new document. It looks up a dispensing record in Oracle
        /// and copies its lines into the first dependent document. All exceptions are swallowed and
        /// the progress bar is closed and focus returned in finally. As a result, partial input or
        /// a failed lookup leaves the form as it was.
        /// </summary>
        private void txtSo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    return;

                if (_EditState == GeneralLibs.EditState.CreatingNew)
                {
                    int x = 4;
                    string sothutu = "";
                    string solienkhach = "";
                    string sophieutg = txtSo.Text;
                    sophieutg = txtSo.Text;
                    // The first four characters and the last four characters are used as the two
                    // keys. "AB120005" gives "AB12" and "0005". Text shorter than four characters
                    // throws and is silently ignored.
                    sothutu = sophieutg.Substring(0, x);
                    solienkhach = sophieutg.Substring(txtSo.Text.Length - 4, x);

                    using (OracleConnection conn = new OracleConnection())
                    {
                        conn.ConnectionString = GeneralLibs.LocalSettings.OracleConnectionString;
                        conn.Open();

                        OracleCommand cmd = conn.CreateCommand();
                        string sqlPhieuXuat = "SELECT * FROM thuoc_xuat WHERE so_phieu_tg = :so_phieu_tg and so_phieu_stt = :so_phieu_stt";
                        cmd.CommandText = sqlPhieuXuat;
                        cmd.Parameters.Add("so_phieu_tg", sothutu);
                        cmd.Parameters.Add("so_phieu_stt", solienkhach);
                        OracleDataAdapter adt = new OracleDataAdapter();
                        adt.SelectCommand = cmd;
                        DataTable tablePhieuXuat = new DataTable();
                        adt.Fill(tablePhieuXuat);
                        DataRow rowPhieuXuat = null;
                        // Only the first matching header row is used; with no match the method
                        // ends without changes.
                        if (tablePhieuXuat.Rows.Count > 0)
                            rowPhieuXuat = tablePhieuXuat.Rows[0];

                        if (rowPhieuXuat != null)
                        {
                            if (_EditState != GeneralLibs.EditState.CreatingNew)
                                Reset(false);

                            int thuoc_xuat_id = Convert.ToInt32(rowPhieuXuat["THUOC_XUAT_ID"].ToString());
                            string hoten = (string)rowPhieuXuat["TEN_BNHAN"];
                            DateTime birthday = (DateTime)rowPhieuXuat["NGAY_SINH"];
                            string gender = (string)rowPhieuXuat["GIOI_TINH"];
                            string address = CommonLib.ConvertToString(rowPhieuXuat["DIA_CHI"]);
                            string mobile = CommonLib.ConvertToString(rowPhieuXuat["SO_DTHOAI"]);
                            string bsKeToa = (string)rowPhieuXuat["TEN_BSY_KE"];
                            int age = DateTime.Now.Year - birthday.Year;
                            // The second query reuses the same command, so the named parameters
                            // from the header lookup are cleared before it runs.
                            sqlPhieuXuat = string.Format("SELECT * FROM thuoc_xuat_ctiet WHERE thuoc_xuat_id = {0}", thuoc_xuat_id);
                            cmd.CommandText = sqlPhieuXuat;
                            cmd.Parameters.Clear();
                            adt = new OracleDataAdapter();
                            adt.SelectCommand = cmd;
                            DataTable tableChiTietPhieuXuat = new DataTable();
                            adt.Fill(tableChiTietPhieuXuat);

                            if (tableChiTietPhieuXuat.Rows.Count > 0)
                            {
                                string vatTuKyHieu = "";
                                string cachDung = "";
                                int soLuong = 0;
                                foreach (DataRow row in tableChiTietPhieuXuat.Rows)
                                {
                                    vatTuKyHieu = (string)row["MA_THUOC"];
                                    soLuong = Convert.ToInt32(row["SO_LUONG"].ToString());
                                    cachDung = (string)row["CACH_DUNG"];
                                    // Items are matched by the external code stored in the note
                                    // field of items in use.
                                    VatTuHangHoa vth = DanhMucVatTuHangHoa.GetByGhiChuInHangHoaDangSuDung(vatTuKyHieu); // := vat tu ky hieu
                                    if (vth != null && _ChungTu != null)
                                    {
                                        // When the item is already a line of the first dependent
                                        // document, its quantity and usage text are replaced by
                                        // the external values. No duplicate line is added.
                                        DataRow[] lstRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vth.ID.ToString() + "'"); //ho tro cho tang so luong thay vi them moi
                                        if (lstRow.Length > 0)
                                        {
                                            lstRow[0]["Value1"] = soLuong;
                                            lstRow[0]["CachDung"] = cachDung;
                                            continue;
                                        }

                                        KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                        kmct.VatTuHangHoa1ID = vth.ID;
                                        kmct.Value1 = soLuong;
                                        kmct.CachDung = cachDung;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                                    }
                                    else if(vth == null)
                                    {
                                        // A missing item is reported to the user unless the store
                                        // name contains a second marker, in which case it is
                                        // skipped silently.
                                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        {
                                            MessageBox.Show(string.Format("Thuốc có ký hiệu {0} chưa có trong danh mục.", vatTuKyHieu));
                                        }
                                    }
                                }
                                txtSo.Select();
                                txtSo.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {  
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                this.Focus();
                this.Select();
            }
        }

        /// <summary>
        /// Regenerates the invoice number on demand. Errors are only logged, so the user sees no
        /// dialog, and on failure the box may be left blank by the empty-string fallback.
        /// </summary>
        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.Log(exp);
            }
        }

        /// <summary>
        /// Keeps at most one instance of the secondary display form: an open one is brought to the
        /// front, otherwise a new one is shown non-modally.
        /// </summary>
        private void btnMoFormPhu_Click(object sender, EventArgs e)
        {
            try
            {
                FormCollection fc = Application.OpenForms;

                foreach (Form frm in fc) //mo lai
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront();
                        return;
                    }
                }

                Form frmTemp = new FrmEditHoaDonBanLe_ForShow();
                frmTemp.Show();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.Log(exp);
            }
        }

        /// <summary>
        /// With Ctrl held, it opens the customer list dialog and changes nothing on this form.
        /// Otherwise it creates a new customer, and on OK selects that customer in cmbDoiTuong.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu doiTuongDaChon = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = doiTuongDaChon.ID;
                    }
                }
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.Log(exp);
            }
        }

        /// <summary>
        /// Turns the total discount entered by the user into a value written to Value8 on every
        /// grid row. The value is the entry times 100 divided by the total list price: 50,000
        /// against 1,000,000 gives 5. _PreventFillTongCong stays true while rows are rewritten. It
        /// is reset in finally before a single FillTongCong recomputes the totals, even after an
        /// error.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _PreventFillTongCong = true;
                decimal tongThanhTien = 0;
                decimal tongChietKhauPhanTram = 0;
                decimal tongGiaBanBuon = 0;
                decimal tongThucTra = 0;

                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongChietKhauPhanTram = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBanBuon = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongThucTra = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // When the total list price is zero or empty the rows are left unchanged, which
                // avoids division by zero. Non-numeric text in the boxes makes Convert.ToDecimal
                // throw, and the error is shown.
                if (tongGiaBanBuon != 0)
                {
                    tongThanhTien = (tongChietKhauPhanTram * 100) / tongGiaBanBuon;

                    foreach (DataRow row in this._GridDataSouce.Rows)
                    {
                        row["Value8"] = tongThanhTien;
                    }
                }
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }

        /// <summary>
        /// Clicking the paid-amount box refreshes the totals first.
        /// </summary>
        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Treats the combo value as "name | phone". It looks up the most recent retail invoice
        /// whose name and phone match exactly and copies its saved buyer details without touching
        /// the invoice symbol or payment method. Any failure is swallowed.
        /// </summary>
        private void cmbTenKH_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTenKH.Text.Trim() == "")
                    return;

                // Single quotes are doubled before the value is embedded in the N'' literal, so a
                // name with an apostrophe still forms valid SQL.
                string[] tenVaSoDienThoai = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');
                string sdt = "";

                string sql = string.Format("SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST \n" +
                                       " FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                                       " WHERE HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan = N'{0}'\n" +
                                       " ORDER BY A.Ngay DESC " , CommonLib.ConvertToString(cmbTenKH.EditValue).Replace("'", "''"));
                DataTable table = CommonLib.GetDataBySql(sql);
                // With no earlier invoice for this customer, the buyer fields are left as they are
                // rather than cleared.
                if (table != null && table.Rows.Count > 0)
                {
                    string thongTinHoaDon = CommonLib.ConvertToString(table.Rows[0]["ThongTinHoaDon"]);
                    string cty = CommonLib.ConvertToString(table.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(table.Rows[0]["MST"]);
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }

                // The phone box gets the trimmed text after the first bar. "An | 0901" gives
                // "0901", and a value without a bar gives an empty string.
                try
                {
                    sdt = tenVaSoDienThoai[1].Trim();
                }
                catch (Exception) { }

                txtSDT.EditValue = sdt;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Searches by "company | tax code" and takes the most recent matching retail invoice. From
        /// it, it sets the customer combo to that invoice's "name | phone" key, or clears it when
        /// empty, and copies the buyer details. Errors are swallowed.
        /// </summary>
        private void cmbTimKiem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTimKiem.Text.Trim() == "")
                    return;

                string[] tenVaSoDienThoai = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');

                string sql = string.Format("SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan TenKH \n" +
                                       " FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                                       " WHERE Text1 + ' | ' + Text2 = N'{0}'\n" +
                                       " ORDER BY A.Ngay DESC ", CommonLib.ConvertToString(cmbTimKiem.EditValue).Replace("'", "''"));
                DataTable table = CommonLib.GetDataBySql(sql);
                if (table != null && table.Rows.Count > 0)
                {
                    string tenKhachHang = CommonLib.ConvertToString(table.Rows[0]["TenKH"]);
                    if (tenKhachHang != "")
                        this.cmbTenKH.EditValue = tenKhachHang;
                    else
                        this.cmbTenKH.EditValue = null;

                    string thongTinHoaDon = CommonLib.ConvertToString(table.Rows[0]["ThongTinHoaDon"]);
                    string cty = CommonLib.ConvertToString(table.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(table.Rows[0]["MST"]);
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Splits the stored invoice info on " |;| " and needs at least six parts. The first four
        /// fill address, account number, bank and email. Parts five and six fill the invoice symbol
        /// and payment method only when changeKyHieu is true. With fewer parts every field is
        /// reset: text boxes to empty and company and tax code to null. A null thongTinHoaDon
        /// throws to the caller.
        /// </summary>
        private void SetThongTinKH(string thongTinHoaDon, string cty, string mst, bool changeKyHieu)
        {
            try
            {
                string[] parts = thongTinHoaDon.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (parts.Length >= 6)
                {
                    int i = 0;
                    txtDiaChi.EditValue = parts[i++];
                    txtSTK.EditValue = parts[i++];
                    txtNganHang.EditValue = parts[i++];
                    txtEmail.EditValue = parts[i++];
                    if (changeKyHieu)
                    {
                        cmbKyHieuHoaDonInvoice.EditValue = parts[i++];
                        cmbPTTT.EditValue = parts[i++];
                    }
                    txtCty.EditValue = cty;
                    txtMST.EditValue = mst;
                }
                else //mac dinh khi ko tim thay KH trong CSDL
                {
                    txtDiaChi.EditValue = "";
                    txtSTK.EditValue = "";
                    txtNganHang.EditValue = "";
                    txtEmail.EditValue = "";
                    if (changeKyHieu)
                    {
                        cmbKyHieuHoaDonInvoice.EditValue = "";
                        cmbPTTT.EditValue = "";
                    }
                    txtCty.EditValue = null;
                    txtMST.EditValue = null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reloads the data sources of both customer combos, for example after a customer has been
        /// added elsewhere.
        /// </summary>
        private void btnReloadKH_Click(object sender, EventArgs e)
        {
            try
            {
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }
    }
}
