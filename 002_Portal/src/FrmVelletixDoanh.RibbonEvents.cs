/*
 * Handles the main portal form's ribbon and menu clicks. Most handlers pass the clicked item's Tag
 * string to CallFunction, so the item's Tag and CallFunction decide which screen or report opens,
 * not the handler. A few handlers create a specific form directly. The rest run maintenance
 * against the database in LocalSettings.ConnectString: rebuilding table indexes, re-posting
 * entries for documents picked by a query, importing a license file followed by a restart, and
 * zipping the application's binaries onto drive D. Long-running tasks sit between
 * FrmProgressBar.StartShowProgress and FinishShowProgress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Layout;

using GeneralLibs;
using Vouchers.Connect;

using DevExpress.XtraBars;
using System.Diagnostics;
using DevExpress.XtraBars.Customization;
using BasicForms;
using ListForms.StoreFunc;

using Lists;
using ListForms.SupAdmin;
using System.Data.SqlClient;
using CustomControls.FontHelper;
using DevExpress.LookAndFeel;
using Vouchers.VouchersTypeHelper; 
using ListForms; 
using Vouchers; 
using KiemKe;
using ReportGenerators.QuanLyKho.ThongKeNhapXuatTon;
namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Passes the requested form name straight to CallFunction, the same dispatch that the
        /// Tag-driven ribbon buttons use.
        /// </summary>
        void FrmVelletixDoanh_RequestAddNewFromPortal(string formName)
        {
            this.CallFunction(formName);
        }

        /// <summary>
        /// Shows the login dialog modally, then closes the active MDI child if there is one. The
        /// close happens whatever the dialog returned, because the ShowDialog result is not
        /// checked. Only the active child is closed; any other open children stay.
        /// </summary>
        public void LoginLogout()
        {
            FrmLogin f = new FrmLogin();
            f.ShowDialog();
            Form F = this.ActiveMdiChild as Form;
            if (F != null)
                F.Close();
        }
        /// <summary>
        /// Finds documents dated on or after ngayBatDau with a zero tax rate whose SoTienNT
        /// disagrees with the summed GiaTri of their entries. It then loads each one and calls
        /// DinhKhoanButToan to rebuild its entries. A failure on one document is caught so the loop
        /// moves on. A failure anywhere else is caught too, the method returns, and the finally
        /// block still closes the progress bar and the connection.
        /// </summary>
        private void DinhKhoanLaiHoaDonSai(string ngayBatDau)
        {
            // dieuKien gathers an OR-chain of document IDs in DieuKienKhac. The chain is opened
            // with a parenthesis here and closed after the loop.
            DieuKienTimKiemChungTu dieuKien = new DieuKienTimKiemChungTu();
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // This command gets no text in this method. It is handed to every DinhKhoanButToan
                // call, so all documents are processed over this one open connection.
                SqlCommand sqlCommand = conn.CreateCommand();
                sqlCommand.CommandTimeout = GeneralLibs.Config.TimeOut;
                dieuKien.DieuKienKhac = "(";

                // The first branch sums entries that touch accounts 131 or 331 and keeps documents
                // whose gap is at least 500. For example, SoTienNT 10,000 against entries summing
                // to 9,400 gives SaiSo 600 and is kept, while 9,700 gives 300 and is dropped. The
                // second branch keeps documents whose payment method has code CONGNO, CN or the
                // Vietnamese text, and which have four or more entry rows.
                string sqlChungTuChuaDinhKhoan = "SELECT ChungTuID, So, SoTienNT, Ngay, LastUpdated,  MucThueSuat, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'    \n" +
"FROM(   \n" +
"SELECT A.ChungTuID, A.So, A.Ngay, A.LastUpdated, A.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat   \n" +
"FROM ChungTu A INNER JOIN ButToan B ON A.ChungTuID = B.ChungTuID   \n" +
"	INNER JOIN TaiKhoan C ON (C.ID = B.TaiKhoanCoID OR C.ID = B.TaiKhoanNoID)  \n" +
"	INNER JOIN ThueSuat D ON D.ID = A.ThueSuat1ID   \n" +
"WHERE C.SoHieu IN ('131', '331')  \n" +
"GROUP BY A.ChungTuID, A.So, A.Ngay, A.LastUpdated, A.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat   \n" +
" \n" +
") as tblFaileInPhaiThu   \n" +
"WHERE Ngay >= @NgayBatDau  \n" +
"   AND MucThueSuat = 0  \n" +
"GROUP BY tblFaileInPhaiThu.ChungTuID, tblFaileInPhaiThu.So,tblFaileInPhaiThu.Ngay, tblFaileInPhaiThu.LastUpdated, SoTienNT, MucThueSuat  \n" +
"HAVING SoTienNT != SUM(GiaTri) AND ABS(SoTienNT - SUM(GiaTri)) >= 500  \n" +
"UNION \n" +
"SELECT A.ChungTuID, '' So, B.SoTienNT, B.Ngay, B.LastUpdated, SUM(GiaTri) GhiCongNo, C.MucThueSuat, B.SoTienNT - SUM(GiaTri) SaiSo \n" +
"FROM ButToan A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID \n" +
"	INNER JOIN ThueSuat C ON C.ID = B.ThueSuat1ID \n" +
"WHERE B.Ngay >= @NgayBatDau  \n" +
"	AND MucThueSuat = 0 AND PhuongThucThanhToanMuaBanHangID IN (  --Công nợ \n" +
"		SELECT ID FROM PhuongThucThanhToanBanHang WHERE Ma IN ('CONGNO','CN',N'Công nợ') \n" +
"		UNION \n" +
"		SELECT ID FROM PhuongThucThanhToanMuaHang WHERE Ma IN ('CONGNO','CN',N'Công nợ') \n" +
") \n" +
"GROUP BY A.ChungTuID, B.Ngay, B.LastUpdated, B.SoTienNT, C.MucThueSuat \n" +
"HAVING COUNT(A.ChungTuID) >=4 \n" +
"ORDER By Ngay DESC  \n";
                SqlCommand selectCommand = conn.CreateCommand();
                selectCommand.CommandTimeout = GeneralLibs.Config.TimeOut;
                selectCommand.CommandText = sqlChungTuChuaDinhKhoan;
                // A null ngayBatDau is sent as an empty string, so the parameter always carries a
                // value.
                selectCommand.Parameters.AddWithValue("@NgayBatDau", (object)ngayBatDau ?? string.Empty);
                DataTable table = new DataTable();
                // The adapter works on the connection that is already open and leaves it open; the
                // finally block closes it.
                new SqlDataAdapter(selectCommand).Fill(table);
                // The progress bar starts only when at least one row came back. With zero rows the
                // method goes straight to the finally block.
                if (table != null && table.Rows.Count > 0)
                {
                    FrmProgressBar.StartShowProgress("Phần mềm đang xử lý cấu hình. Xin hãy chờ trong 1 phút");
                    // tiến hành xây dựng bản từ cho chứng từ 
                    foreach (DataRow r in table.Rows)
                    {
                        try
                        {
                            // Each ID is added as a quoted clause followed by " OR ". With two
                            // rows the text reads "(ChungTuID = 'x' OR ChungTuID = 'y' OR " before
                            // trimming. A row whose ChungTuID is not a Guid, such as DBNull,
                            // throws on the cast and is left out.
                            dieuKien.DieuKienKhac += string.Format("ChungTuID = '{0}' OR ", (Guid)r["ChungTuID"]);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    // This test covers the case where every cast failed. DieuKienKhac is then just
                    // "(" and no documents are loaded.
                    if (dieuKien.DieuKienKhac.EndsWith(" OR "))
                    {
                        // Cutting the last four characters removes the trailing " OR ", and the
                        // ")" balances the parenthesis added at the start.
                        dieuKien.DieuKienKhac = dieuKien.DieuKienKhac.Substring(0, dieuKien.DieuKienKhac.Length - 4) +")";
                        DanhSachChungTu danhSachChungTu = new DanhSachChungTu();
                        // The full document objects are loaded through the condition's own SQL
                        // builder. DinhKhoanButToan therefore works on loaded entities, not on the
                        // query rows.
                        danhSachChungTu.LoadFromDB(dieuKien.BuildSqlStatement(-1,1));
                        foreach (ChungTu chungTu in danhSachChungTu)
                        {
                            try
                            {
                                // Each document rebuilds its entries through the shared command.
                                // An exception here affects only this document.
                                chungTu.DinhKhoanButToan(sqlCommand);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                
                 
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs on every exit path, so the progress bar and the connection are closed
                // whether or not rows were found.
                FrmProgressBar.FinishShowProgress();
                conn.Close();
            }
        }
        /// <summary>
        /// The item's Tag carries the function name. A Tag that is not a string becomes null
        /// through the as cast, and that null is what CallFunction receives.
        /// </summary>
        private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// This handler and the two other LoginLogout handlers below behave the same.
        /// </summary>
        private void barButtonItemMainMnuLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoginLogout();
        }

        private void barButtonItemMainMnuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closing the MDI parent also closes every MDI child it holds.
            Close();
        }

        private void barButtonItemLoginTitleLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoginLogout();
        }

        private void barButtonItemLoginTitleExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void barButtonItemLoginLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoginLogout();
        }

        private void barButtonItemExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        private void iCreateDb_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ShowDialog blocks the portal until the database-creation dialog is closed.
            FrmCreateDatabase f = new FrmCreateDatabase();           
            f.ShowDialog();
        }

        private void iFormatDisplay_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmSetNumericDisplay f = new FrmSetNumericDisplay();
            // Show is non-modal, so this settings form runs beside the portal and each click opens
            // another instance.
            f.Show();
        }
        /// <summary>
        /// Imports a license file. The decrypted content must split on '/' into fields whose fourth
        /// field matches the current store's Ten. The first three fields are shown as the new
        /// expiry date. On a match the encrypted content goes into Config.HanSuDung, the file is
        /// rewritten or deleted, and the application restarts. Any exception along the way ends in
        /// the message box at the bottom.
        /// </summary>
        private void iNhapMaSanPham_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                OpenFileDialog f = new OpenFileDialog();
                // Only files ending in .license or .LICENSE are listed.
                f.Filter = "DAT file|*.license;*.LICENSE";
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string strFileName = f.FileName;
                    string strContent = LocalSettings.LoadFromFileDATToText(strFileName);
                    if (strContent != "")// key chua duoc su dung
                    {
                        // The store is looked up by Config.StoreID, and its Ten is the name the
                        // key has to carry.
                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                        string strDecored = GeneralLibs.CommonLib.Decrypt(strContent, true);
                        // A decrypted text of the form d/m/y/NAME gives four parts. Parts 0 to 2
                        // fill the date in the message, and part 3 is compared upper-cased with
                        // store.Ten. With fewer than four parts the index throws and the outer
                        // catch reports it.
                        string[] strTmp = strDecored.Split('/');
                        // kiem tra key
                        if (store.Ten.ToUpper().Equals(strTmp[3].ToUpper()))
                        {
                            // The still-encrypted content is what gets stored, not the decrypted
                            // fields.
                            Config.HanSuDung = strContent;
                            MessageBox.Show(string.Format("Phần mềm đã được gia hạn đến: {0}/{1}/{2}", strTmp[0], strTmp[1], strTmp[2]));
                            // set da su dung cho file DAT
                            try
                            {
                                // Rewriting the file here, or deleting it in the catch, happens
                                // before the restart, so the imported file never stays as it was.
                                LocalSettings.EncryptTextToLicenseFile(strFileName, "");
                            }
                            catch (Exception ex)
                            {
                                // pass , đây có thể là lỗi khi mà cái file DAT k đc viết,
                                // xóa bỏ file đi, tiến hành khởi động lại
                                System.IO.File.Delete(strFileName);
                            }
                            // khoi dong lai
                            MessageBox.Show("Phần mềm sẽ phải khởi động lại.");
                            // Application.Restart shuts the application down and starts a new
                            // instance; Close then closes this form.
                            Application.Restart();
                            this.Close();
                        }
                        else
                        {
                            // On a name mismatch nothing is stored and the file is left untouched.
                            MessageBox.Show("Key không phù hợp với CSDL. Phần mềm chưa được gia hạn");
                        }
                    }
                    else
                    {
                        // key da duoc su dung
                        MessageBox.Show("Key này đã được sử dụng.");
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Covers failures in reading, decrypting, looking up or splitting. Only the
                // message is shown, and nothing is stored unless the name check had already
                // passed.
                MessageBox.Show("Lỗi khi nhập key: " + ex.Message);
            }
        }
        private void barButtonItemInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Non-modal, so each click opens a separate about window.
            FrmAboutUs f = new FrmAboutUs();
            f.Show();
        }


        /// <summary>
        /// This handler and the many identical Tag handlers below differ only in the item they are
        /// attached to. To change what a button opens, change its Tag or CallFunction, not these
        /// bodies.
        /// </summary>
        private void barButtonItem46_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                   CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem48_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem47_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem49_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem41_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem42_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem43_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem44_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem45_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem31_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem32_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem33_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem36_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem37_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem38_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem40_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem39_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem51_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem52_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem53_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem50_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem54_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem55_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem56_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem57_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem58_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem59_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem79_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem61_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem62_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem63_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem64_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem65_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem66_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem67_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem68_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem69_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem70_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem71_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem72_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem73_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem74_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike its neighbours, this item ignores its Tag and always opens a new instance of
            // this form.
            FrmCutChungTuTheoDoanhSo f = new FrmCutChungTuTheoDoanhSo();
            f.Show();
        }

        private void barButtonItem75_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem76_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem77_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem78_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoCaiMotTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoTongHopChuT_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangCanDoiSoPhatSinh_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangSoDuCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCacTaiKhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauVao_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeKhaiVatDauRa_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemSoChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemToKhaiVat_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeChiTietCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemBangKeCongNo_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Does the same Tag dispatch as barButtonItem4_ItemClick above. Which of the two an item
        /// triggers depends on the handler it is attached to.
        /// </summary>
        private void barButtonItem4_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }


        private void barButtonItem81_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem82_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem83_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Same Tag dispatch as barButtonItem38_ItemClick; the suffix only separates the two method
        /// names.
        /// </summary>
        private void barButtonItem38_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem82_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem85_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem87_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem88_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem89_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem90_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemCongCuDatHang_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem88_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem91_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem92_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem93_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem72_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

       
        private void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItemThuTien_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
        private void barButtonChitien_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Both this handler and the next do the same Tag dispatch as barButtonItem6_ItemClick.
        /// </summary>
        private void barButtonItem6_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem6_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // ReIndexDB catches exceptions from its own batch. This outer catch shows and logs
                // anything that still escapes.
                ReIndexDB();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rebuilds the indexes of each base table with DBCC DBREINDEX, then runs sp_updatestats,
        /// all as one batch on one command. On success the current time is saved in
        /// Config.ThoiDiemReIndexGanNhat. If the batch throws, the time is not updated and the
        /// exception goes no further than this method.
        /// </summary>
        private void ReIndexDB()
        {
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand sqlCommand = conn.CreateCommand();
                // The timeout is set to 10000 seconds, independent of Config.TimeOut, because one
                // command covers every table. In the batch, fill factor 80 leaves about a fifth of
                // each index page free.
                sqlCommand.CommandTimeout = 10000;

                // Declare Cursor to iterate over all the user tables.
                sqlCommand.CommandText = String.Format("DECLARE @MyTable VARCHAR(255) \n" +
                    "DECLARE myCursor CURSOR FOR \n" +
                    "   SELECT table_name \n" +
                    "   FROM information_schema.tables \n" +
                    "   WHERE table_type = 'base table' \n" +
                    "OPEN myCursor \n" +
                    "FETCH NEXT FROM myCursor INTO @MyTable \n" +
                    "WHILE @@FETCH_STATUS = 0 \n" +
                    "BEGIN \n" +
                    "   PRINT 'Reindexing Table:  ' + @MyTable \n" +
                    "   DBCC DBREINDEX(@MyTable, '', 80) \n" +
                    "   FETCH NEXT FROM myCursor INTO @MyTable \n" +
                    "END \n" +
                    "CLOSE myCursor \n" +
                    "DEALLOCATE myCursor \n" +
                    "EXEC sp_updatestats \n");
                // The progress bar opens before the blocking ExecuteNonQuery and is closed in the
                // finally block, whatever the outcome.
                FrmProgressBar.StartShowProgress("Đang đánh lại chỉ mục cho các bảng trong CSDL để tăng tốc độ truy vấn");
                sqlCommand.ExecuteNonQuery();
                // This line is reached only when the whole batch completes without throwing.
                GeneralLibs.Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                // The connection is closed only if Open had succeeded.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Copies .dll, .exe and .txt files from CommonLib.ThuMucGoc into D:\Latest, overwriting
        /// older copies. It removes any Settings.dat there, zips the folder to D:\Latest.zip with
        /// Ionic.Zip, then opens Explorer on the zip. Files left in D:\Latest by earlier runs are
        /// not removed, so they are zipped as well. Exceptions are not caught: the progress bar
        /// closes and the exception reaches the caller, and Explorer is not started.
        /// </summary>
        private void ZipFileRun()
        {
            FrmProgressBar.StartShowProgress("Đang tạo file nén");
            try
            {
            string dest = @"D:\Latest";
            if (!System.IO.Directory.Exists(dest))
                System.IO.Directory.CreateDirectory(dest);

            string[] listFileOnAppPath = System.IO.Directory.GetFiles(GeneralLibs.CommonLib.ThuMucGoc);
            foreach (string fileName in listFileOnAppPath)
            {
                // Extensions are compared upper-cased, so .Dll and .dll both match. Names
                // containing the listed vshost executable or Settings.dat are not copied.
                if ((fileName.ToUpper().EndsWith(".DLL") || fileName.ToUpper().EndsWith(".EXE") || fileName.ToUpper().EndsWith(".TXT"))
                    && !fileName.Contains("E-Renranor.vshost.exe") && !fileName.Contains("Settings.dat"))
                {
                    System.IO.FileInfo f = new System.IO.FileInfo(fileName);
                    f.CopyTo((dest + @"\" + f.Name), true);
                }
            }
            // The first filter only stops new copies of Settings.dat. This pass deletes any copy
            // already sitting in the destination, so it stays out of the zip.
            listFileOnAppPath = System.IO.Directory.GetFiles(dest);
            foreach (string fileName in listFileOnAppPath)
            {
                if (fileName.Contains("Settings.dat"))
                {
                    System.IO.FileInfo f = new System.IO.FileInfo(fileName);
                    f.Delete();
                }
            }
            //Create a new instance of ZipFile
            Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();

            //Add your source directory 
            zip.AddDirectory(dest);

            //Save
            zip.Save(@"D:\Latest.zip");
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
            // The /select, switch makes Explorer open D:\ with Latest.zip highlighted.
            string argument = "/select,D:\\Latest.zip";
            Process.Start("explorer.exe", argument);
        }

        /// <summary>
        /// The menu item here and btnSupAdmin below both run the same zip routine.
        /// </summary>
        private void tạoFileZIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZipFileRun();
        }

        private void btnSupAdmin_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        private void btnSoTamChi_ItemClick(object sender, ItemClickEventArgs e)
        {            
        }

        private void barBtnBangKeMuaHang_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem7_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem36_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Ignores the item's Tag and opens a new instance of this report form directly.
            FrmThongKeNhapXuatTonLietKeToanBoCacKho frm = 
                new FrmThongKeNhapXuatTonLietKeToanBoCacKho();
            frm.Show();
        }

        private void barButtonItem36_ItemClick_2(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void btnTKKiemKeTheoNhom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens a new form on each click, without going through CallFunction.
            FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem frm = new FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem();
            frm.Show();
        }

        private void barButtonItem48_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Also ignores its Tag and opens a new comparison form directly.
            FrmThongKeHangDaKiemKe_SoSanh frm = new FrmThongKeHangDaKiemKe_SoSanh();
            frm.Show();
        }

        private void barTinhGiaVon_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTinhGiaVonExportExcel f = new FrmTinhGiaVonExportExcel();
            // Modal, so the portal waits until this form is closed.
            f.ShowDialog();
        }

        private void btnNhanLaiHangBanLe_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Asks first. On Yes, barTinhLaiHanSuDung_ItemClick runs with null sender and args, so
            // that handler must not use them, and then this item's Tag is dispatched. On No,
            // neither step runs.
            if (MessageBox.Show("Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.\nBạn có muốn tiếp tục?","Thông báo",MessageBoxButtons.YesNo)
                == System.Windows.Forms.DialogResult.Yes)
            {
                barTinhLaiHanSuDung_ItemClick(null, null);
                CallFunction(e.Item.Tag as string);
            }
        }
    }
}
