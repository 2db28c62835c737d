/*
 * Runs a chain of data-repair scripts against the accounting database and handles the main form's
 * closing, logout and hotkeys. TryRunSQLChange reads the latest close point and trims an oversized
 * error log. It adds a column, finds vouchers with missing or inconsistent postings and re-posts
 * them, aligns GhiSo between parent and child vouchers, and re-prices purchase lines from quotes.
 * It then hands off to UpdateHoaDonLechTien for total, kitchen and date repairs.
 * TryRunSQLChangeThread picks the thread it runs on. On close, the form asks for confirmation only
 * if a database connection opens, then saves window state and settings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Resources;

using GeneralLibs;
using Lists;
using QuanLyKho;
using QuanLyQuy;
using CustomSecurity;
using BanHang;
using MuaHang;
using KeToanTongHop;
using ListForms;
using ReportGenerators;
using BanLe;

using DevExpress.XtraBars;
using BasicForms;
using Vouchers;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region Một số hàm của mình làm thêm
        /// <summary>
        /// Each step writes straight to the database with no user prompt, and errors are caught and
        /// dropped at several levels, so a failing script only ends the block that encloses it.
        /// </summary>
        private void TryRunSQLChange()
        {
            // Stays null if the lookup throws; the quote-price window below then starts at the
            // current system time instead of the close point.
            ThoiDiemKhoaSo tdKhoaSoGanNhat = null;
            try
            {
                // Used only to build the C# date bounds of the price update; the SQL scripts read
                // the latest close point themselves from ThoiDiemKhoaSo.
                tdKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(CommonLib.GetSystemDateTime());
            }
            catch (Exception) { }
            //Thêm ngày 06/08/2019 Xóa file LoiDongBo nếu nó lớn hơn 150MB
            try {
                // A missing file makes FileInfo.Length throw FileNotFoundException, which the
                // empty catch absorbs, so nothing is deleted.
                var fileToCheck = @"C:\LoiDongBo.txt";
                var fileSize = new FileInfo(fileToCheck).Length;
                // Integer division in whole MiB: 157,286,400 bytes / 1,048,576 = 150, so the file
                // is deleted; one byte less gives 149 and it is kept.
                if (fileSize / (1024 * 1024) >= 150)
                    File.Delete(fileToCheck);
            } catch (Exception err) {
            }
            // Reused for every script that follows, so each assignment replaces the previous text.
            string sql = "";
            try
            {
                //Thêm 1 trường Value14
                CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE KhoanMucChungTu ADD Value14 money");

                // Keeps a failure in the audit and re-post block from skipping the quote-price
                // update that follows.
                try
                {
                    #region SQL check xem có hoá đơn nào ko sinh ra định khoản (nếu có thì hiển thị để có thể tạo bù)
                    // The UNION merges five checks, each returning type name, ChungTuID, So and
                    // Ngay. They catch vouchers of the listed types with a nonzero amount but no
                    // ButToan rows, and 131/331 postings whose sum differs from SoTienNT by at
                    // least 1000. They also catch posting rows more than 5 s apart in Ngay or 3 s
                    // in NgayGhiSo, and an account repeated two or more times in GhiNo or GhiCo.
                    // The last check finds a 131/331 ButToan entry with no matching GhiNo/GhiCo
                    // row, or the reverse, via FULL JOIN. If ThoiDiemKhoaSo is empty the variable
                    // stays NULL and every branch returns nothing.
                    sql = @"--Thời điểm khóa sổ gần nhất 
DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
--Đơn chưa định khoản 
SELECT B.Ten, A.ChungTuID, A.So, A.Ngay--, A.SoTienNT, A.LastUpdated, A.NgayGhiSo, A.GhiSo, 0 GhiCongNo, 0 SaiSo 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID 
WHERE Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-08-01 00:00:00'  
	AND ChungTuGocID IS NULL AND SoTienNT is NOT NULL AND SoTienNT <> 0 AND ChungTuID NOT IN 
	( SELECT DISTINCT ChungTuID FROM ButToan WHERE  Ngay >= @ThoiDiemKhoaSoGanNhat AND Ngay >= '2018-08-01 00:00:00'  
	) 
	AND B.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo') 
UNION 
-- Đơn định khoản sai 
SELECT Ten, ChungTuID, So, Ngay--, SoTienNT, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'   
FROM(  
	SELECT LCT.Ten, A.ChungTuID, A.So, A.Ngay, B.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat  
	FROM ChungTu A INNER JOIN ButToan B ON A.ChungTuID = B.ChungTuID  
		INNER JOIN TaiKhoan C ON (C.ID = B.TaiKhoanCoID OR C.ID = B.TaiKhoanNoID) 
		INNER JOIN ThueSuat D ON D.ID = A.ThueSuat1ID  
		INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID  
	WHERE C.SoHieu IN ('131', '331') --AND B.ChungTuID = 'FC325CBB-ABCE-4918-AE3D-1B910937D2B6' 
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')  
       AND A.Ngay >= @ThoiDiemKhoaSoGanNhat  
	GROUP BY A.ChungTuID, A.So, A.Ngay, B.NgayGhiSo, A.SoTienNT ,B.GiaTri, D.MucThueSuat, LCT.Ten  
) as tblFaileInPhaiThu  
GROUP BY tblFaileInPhaiThu.ChungTuID, tblFaileInPhaiThu.So,SoTienNT, tblFaileInPhaiThu.Ngay, Ten 
HAVING SoTienNT != SUM(GiaTri) AND ABS(SoTienNT - SUM(GiaTri)) >= 1000 
--Bổ sung trường hợp định khoản quá 5s có thể bị lỗi 
UNION 
SELECT DISTINCT LCT.Ten,C.ChungTuID, C.So, C.Ngay--, A.* 
FROM ButToan A INNER JOIN ButToan B ON A.ChungTuID=B.ChungTuID  
	AND (ABS(DATEDIFF(SECOND,A.Ngay, B.Ngay)) > 5 OR ABS(DATEDIFF(SECOND,A.NgayGhiSo, B.NgayGhiSo)) > 3) 
	-- Check những đơn định khoản mà lại báo khác lệch 5s trở lên 
	INNER JOIN ChungTu C ON A.ChungTuID = C.ChungTuID 
	INNER JOIN TaiKhoan D ON (D.ID = A.TaiKhoanCoID OR D.ID = A.TaiKhoanNoID) 
	INNER JOIN LoaiChungTu LCT ON C.LoaiChungTuID = LCT.ID 
WHERE D.SoHieu IN ('131', '331') 
	AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo') 
   AND C.Ngay >= @ThoiDiemKhoaSoGanNhat AND C.Ngay >= '2018-08-01 00:00:00'  
--Bổ sung trường hợp định khoản nhân lên mấy dòng, quá 2 có thể là lỗi 
UNION 
SELECT C.Ten, A.ChungTuID, B.So, B.Ngay 
FROM ButToan A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON C.ID = B.LoaiChungTuID  
		AND C.Ma IN ('PhieuThu', 'PhieuChi', 'PhieuKeToan', 'GiayBaoNo', 'GiayBaoCo', 'PhieuKetChuyen', 'PhieuBuTruCongNo', 'HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai') 
WHERE A.ID IN ( 
	SELECT ButToanID--, TaiKhoanID, COUNT(TaiKhoanID)  
	FROM GhiNo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat --AND Ngay >= '2019-01-01 00:00:00'  
	GROUP BY ButToanID, TaiKhoanID 
	HAVING COUNT(TaiKhoanID) >= 2 --Từ 2 trở lên là có nguy cơ thừa 
	UNION ALL 
	SELECT ButToanID--, TaiKhoanID, COUNT(TaiKhoanID)  
	FROM GhiCo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat --AND Ngay >= '2019-01-01 00:00:00'  
	GROUP BY ButToanID, TaiKhoanID 
	HAVING COUNT(TaiKhoanID) >= 2 ) 
UNION 
--Định khoản GhiNo, GhiNo sai 
SELECT '', A.ChungTuID, B.So, B.Ngay 
FROM ( 
	SELECT  
		CASE WHEN ChungTuButToan IS NOT NULL THEN ChungTuButToan ELSE ChungTuGhiNo END ChungTuID 
		--CASE WHEN TaiKhoanButToan IS NOT NULL THEN TaiKhoanButToan ELSE TaiKhoanGhiNo END TaiKhoanID 
	FROM ( 
	SELECT B.ChungTuID ChungTuButToan--, TaiKhoanCoID TaiKhoanButToan 
	FROM ButToan B  
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND TaiKhoanNoID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B1 FULL JOIN ( 
	SELECT B.ChungTuID ChungTuGhiNo--, A.TaiKhoanID TaiKhoanGhiNo 
	FROM GhiNo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND A.TaiKhoanID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B2 ON B1.ChungTuButToan = B2.ChungTuGhiNo 
	WHERE B1.ChungTuButToan IS NULL OR B2.ChungTuGhiNo IS NULL 
)AS A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu LCT ON B.LoaiChungTuID = LCT.ID   
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')   
UNION 
SELECT '', A.ChungTuID, B.So, B.Ngay 
FROM ( 
	SELECT  
		CASE WHEN ChungTuButToan IS NOT NULL THEN ChungTuButToan ELSE ChungTuGhiCo END ChungTuID 
		--CASE WHEN TaiKhoanButToan IS NOT NULL THEN TaiKhoanButToan ELSE TaiKhoanGhiCo END TaiKhoanID 
	FROM ( 
	SELECT B.ChungTuID ChungTuButToan--, TaiKhoanCoID TaiKhoanButToan 
	FROM ButToan B  
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND TaiKhoanCoID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B1 FULL JOIN ( 
	SELECT B.ChungTuID ChungTuGhiCo--, A.TaiKhoanID TaiKhoanGhiCo 
	FROM GhiCo A INNER JOIN ButToan B ON A.ButToanID = B.ID 
	WHERE Ngay >= @ThoiDiemKhoaSoGanNhat   
		AND A.TaiKhoanID IN ( SELECT ID FROM TaiKhoan WHERE SoHieu IN ('131', '331')) 
	) AS B2 ON B1.ChungTuButToan = B2.ChungTuGhiCo 
	WHERE B1.ChungTuButToan IS NULL OR B2.ChungTuGhiCo IS NULL 
)AS A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID 
		INNER JOIN LoaiChungTu LCT ON B.LoaiChungTuID = LCT.ID   
		AND LCT.Ma IN ('HoaDonMuaHang','HangMuaTraLai','HoaDonBanHang','HangBanTraLai','PhieuThu','PhieuChi','PhieuKeToan','GiayBaoNo','GiayBaoCo')   
ORDER By Ngay DESC  
";

                    // A null result is treated like an empty one, and the IN list falls back to
                    // "1=0".
                    DataTable dt = CommonLib.GetDataBySql(sql);
                    // "1=0" matches no row, so with nothing flagged LoadFromDB loads an empty list
                    // and the re-post loop does nothing.
                    string strWhereChungTu = "1=0";
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        strWhereChungTu = "ChungTuID IN(";
                        foreach (DataRow drDEHC in dt.Rows)
                        {
                            // Two rows give "ChungTuID IN('id1', 'id2', " here; the trailing ", "
                            // is trimmed below. The cast needs ChungTuID to be a non-null
                            // uniqueidentifier.
                            strWhereChungTu += string.Format("'{0}', ", (Guid)drDEHC["ChungTuID"]);
                        }
                    }
                    // Only a list that received at least one id ends with ", "; it becomes
                    // "ChungTuID IN('id1', 'id2')".
                    if (strWhereChungTu.EndsWith(", "))
                        strWhereChungTu = strWhereChungTu.Substring(0, strWhereChungTu.Length - 2) + ")";
                    else
                        strWhereChungTu = "1=0";
                    DanhSachChungTu dsCTNew = new DanhSachChungTu();
                    // Loads full ChungTu objects for the flagged ids so each can run its own
                    // posting logic.
                    dsCTNew.LoadFromDB(string.Format("SELECT * FROM ChungTu WHERE {0}", strWhereChungTu));
                    // Its own connection, closed in finally; one command object is shared by every
                    // voucher, and an exception stops the remaining vouchers without any message.
                    SqlConnection cnNew = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                    try
                    {
                        cnNew.Open();
                        SqlCommand cmdNew = cnNew.CreateCommand();
                        foreach (ChungTu ctNew in dsCTNew)
                        {
                            // Calls DinhKhoanButToan on each flagged voucher through the shared
                            // command.
                            ctNew.DinhKhoanButToan(cmdNew);
                        }

                    }
                    catch (Exception err) {}
                    finally { cnNew.Close(); }
                    //--Ngày 04-08-2019 Mình thấy update luôn những phiếu ghi sổ không đúng cũng đc luôn
                    sql = string.Format(@"--Trường hợp ChungTu gốc GhiSo = 0, nhưng Phiếu GhiSo = 1, update GhiSo = 0 
UPDATE ChungTu SET GhiSo = 0 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 0 AND ISNULL(B.GhiSo,0) = 1  AND C.Ma <> 'HoaDonBanLe' ) 
");
                    // Child vouchers (ChungTuGocID pointing at the parent) are set to GhiSo 0 when
                    // the parent's flag is 0 or NULL; ISNULL makes NULL count as 0, and parents of
                    // type HoaDonBanLe are skipped.
                    CommonLib.RunSQLNonQueryNoShowError(sql);
                    sql = string.Format(@"--Trường hợp ChungTu gốc GhiSo = 1, nhưng Phiếu GhiSo = 0, update GhiSo = 1 
UPDATE ChungTu SET GhiSo = 1 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 1 AND ISNULL(B.GhiSo,0) = 0  AND C.Ma <> 'HoaDonBanLe' ) 
");
                    // The mirror case: a child is set to GhiSo 1 when its parent is 1. The two
                    // updates cannot touch the same row, since each needs the child's flag to
                    // differ from the parent's.
                    CommonLib.RunSQLNonQueryNoShowError(sql);

                }
                catch (Exception err) {}
                #endregion
                #region SQL Chạy cập nhật giá nhập hàng theo ngày
                // A cursor walks child lines of HoaDonMuaHang and HangBanTraLai parents whose
                // Value4 differs from a quote price valid on the parent's date. Supplier quotes
                // have no extra window; daily quotes are limited to {0}..{1}. For each line,
                // dbo.GetGiaMuaTheoBaoGia gives the new price. With Value1 = 3, price 10,000 and
                // Value10 = 10, the update sets Value5 = 30,000, Value6 = 11,000 and Value7 =
                // 33,000. A NULL result with nonzero Value4 writes NULL to all four fields; with
                // Value4 = 0 the != test is unknown and the line stays.
                sql = string.Format(@"DECLARE @khoanmucchungtuID uniqueidentifier 
DECLARE @sochungtu nvarchar(50) 
DECLARE @ngay datetime 
DECLARE @dtnvID uniqueidentifier 
DECLARE @vthhID uniqueidentifier 
DECLARE @value4 money 
DECLARE @baoGia money 
DECLARE	Cursor_ CURSOR FOR  
SELECT DISTINCT D.KhoanMucChungTuID, A.So, A.Ngay, A.DoiTuongNghiepVu1ID, D.VatTuHangHoa1ID, D.Value4, E.Gia 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma IN ('HoaDonMuaHang', 'HangBanTraLai') 
	INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID  
	INNER JOIN A0_ChiTietBaoGiaNhaCungCap E ON E.VatTuHanghoaID = D.VatTuHangHoa1ID  AND E.DoiTuongNghiepVuID = A.DoiTuongNghiepVu1ID   
	INNER JOIN A0_BaoGia F ON E.BaoGiaID = F.ID  
WHERE F.NgayBatDau <= A.Ngay AND A.Ngay <= F.NgayKetThuc  
	AND E.Gia <> D.Value4  
UNION  
SELECT DISTINCT D.KhoanMucChungTuID, A.So, A.Ngay, A.DoiTuongNghiepVu1ID, D.VatTuHangHoa1ID, D.Value4, E.Gia 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma IN ('HoaDonMuaHang', 'HangBanTraLai') 
	INNER JOIN KhoanMucChungTu D ON D.ChungTuID = B.ChungTuID  
	INNER JOIN A0_ChiTietBaoGiaHangNgay E ON E.VatTuHanghoaID = D.VatTuHangHoa1ID  AND E.DoiTuongNghiepVuID = A.DoiTuongNghiepVu1ID   
	INNER JOIN A0_BaoGia F ON E.BaoGiaID = F.ID  
WHERE F.NgayBatDau <= A.Ngay AND A.Ngay <= F.NgayKetThuc  
	AND E.Gia <> D.Value4  
	AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'  
ORDER BY A.Ngay, A.So  
OPEN Cursor_ 
FETCH NEXT FROM Cursor_ INTO @khoanmucchungtuID, @sochungtu, @ngay, @dtnvID, @vthhID, @value4, @baoGia 
WHILE @@FETCH_STATUS = 0 
BEGIN 
	DECLARE @func money 
	Set @func = dbo.GetGiaMuaTheoBaoGia(@dtnvID, @vthhID, @ngay, @value4) 
	--IF(@func is null AND @value4 != 0) 
	IF((@func is null AND @value4 != 0) OR (@func != @value4)) 
	BEGIN 
		UPDATE KhoanMucChungTu SET Value4 = @func, Value5 = Value1 * @func, Value6 = @func * (1 + ISNULL(Value10,0)/100), Value7 = Value1 * (@func * (1 + ISNULL(Value10,0)/100)) 
			WHERE KhoanMucChungTuID = @khoanmucchungtuID 
		--PRINT @sochungtu + ' || '+ convert(varchar(25), @ngay, 120) + ' || '+ CONVERT(char(36), @vthhID) 
	END 
	FETCH NEXT FROM Cursor_ INTO @khoanmucchungtuID, @sochungtu, @ngay, @dtnvID, @vthhID, @value4, @baoGia 
END 
CLOSE Cursor_ 
DEALLOCATE Cursor_ 
", CommonLib.DateTimeRealDayForSQLToString(tdKhoaSoGanNhat != null ? tdKhoaSoGanNhat.ThoiDiem : CommonLib.GetSystemDateTime()), CommonLib.DateTimeRealDayForSQLToString(CommonLib.GetSystemDateTime()));

                // {0} is the close point or the current time if none was read; {1} is the current
                // time.
                CommonLib.RunSQLNonQueryNoShowError(sql);

                //Chạy cái update hóa đơn sai tổng
                UpdateHoaDonLechTien();
#endregion
            }
            catch (Exception) { }
            finally {
                // In finally so the progress display is closed whether the steps succeed or throw.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// On a non-UI thread, Invoke runs TryRunSQLChange synchronously on the UI thread and
        /// returns afterwards. On the UI thread, it starts a separate thread instead.
        /// </summary>
        void TryRunSQLChangeThread(){
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => TryRunSQLChange()));
                    return;
                }
                System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.TryRunSQLChange));
                newThread.Start();
            }
            catch (Exception) {
                // If creating or starting the thread throws, the repair chain runs inline on the
                // calling thread.
                TryRunSQLChange();
            }
        }
        /// <summary>
        /// Three scripts run in order. The first two have no local try, so an exception reaches the
        /// caller's catch and skips the date fix; the third has its own try.
        /// </summary>
        void UpdateHoaDonLechTien()
        {
            //Cập nhật lại tổng phiếu trong trường hợp mà bị sai khi Update --Mình thêm cái này từ ngày 31-08-2018 --> k muốn chạy những đơn trước đó
            string sql = @"--Thời điểm khóa sổ gần nhất 
DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
--Duyệt qua những hàng bị sai tổng tiền 
DECLARE @ChungTuID uniqueidentifier 
DECLARE @PNKID uniqueidentifier 
DECLARE	Cursor_1 CURSOR FOR  
	--Lấy ra những hàng phiếu sai tổng tiền từ thời điểm khóa sổ gần nhất đến giờ 
	SELECT G.ChungTuID, A.ChungTuID PNKID--, G.So , G.Ngay, G.Lastupdated, SUM(B.Value7) TienKhoanMuc, G.SoTienNT  TienHD, SUM(B.Value7)-G.SoTienNT, G.LastUpdated, G.GhiSo 
	FROM ChungTu G INNER JOIN ChungTu A ON G.ChungTuID = A.ChungTuGocID 
	INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuID 
	INNER JOIN LoaiChungTu C ON G.LoaiChungTuID = C.ID 
	--Thêm cái này từ ngày 31-08-2018 --> k muốn chạy những đơn trước đó, có thể gây sai công nợ 
	WHERE C.Ma IN ('HoaDonBanHang', 'HoaDonMuaHang', 'HangMuaTraLai','HangBanTraLai') AND G.Ngay >= @ThoiDiemKhoaSoGanNhat AND G.Ngay >= '2018-08-01 00:00:00' 
	GROUP BY G.ChungTuID, A.ChungTuID, G.So, G.SoTienNT, G.Ngay, G.Lastupdated, G.GhiSo 
	HAVING ABS(SUM(B.Value7) - G.SoTienNT) > 999 
	ORDER BY G.Ngay DESC 
OPEN Cursor_1 FETCH NEXT FROM Cursor_1 INTO @ChungTuID, @PNKID 
WHILE @@FETCH_STATUS = 0 
	BEGIN 
		--Tính tổng khoản mục 
		DECLARE @TongTienChungTu money 
		DECLARE @TongTienKhoanMuc money 
		SELECT @TongTienChungTu = SoTienNT FROM ChungTu WHERE ChungTuID = @ChungTuID 
		SELECT @TongTienKhoanMuc = SUM(Value7) FROM KhoanMucChungTu WHERE ChungTuID = @PNKID 
		UPDATE ChungTu SET SoTienNT = @TongTienKhoanMuc WHERE ChungTuID = @ChungTuID 
		FETCH NEXT FROM Cursor_1 INTO @ChungTuID, @PNKID 
	END 
CLOSE Cursor_1 
DEALLOCATE Cursor_1 
";                
            // For parents of the four listed types since the close point, when the child's Value7
            // sum differs from SoTienNT by more than 999, SoTienNT is overwritten with that sum.
            // With 1,200,000 against 1,201,000 it becomes 1,201,000; a difference of exactly 999
            // is left alone. If a parent has several children, the last fetched row decides. With
            // no close point, nothing matches.
            CommonLib.RunSQLNonQueryNoShowError(sql);
            //Cập nhật thêm cái Bếp trong trường hợp ko lưu đúng bếp trong khoản mục
            sql = @"DECLARE @KhoanMucChungTuID uniqueidentifier 
DECLARE @TenBep nvarchar(500) 
DECLARE @BepID uniqueidentifier 
DECLARE	Cursor_ CURSOR FOR  
SELECT KhoanMucChungTuID, C.TenBep, D.ID BepID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HoaDonBanHang'  
	INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID 
	INNER JOIN A0_Bep D ON (D.Ten = C.TenBep OR D.Ma = C.TenBep) 
WHERE (C.Bep1ID IS NULL OR C.Bep1ID = '00000000-0000-0000-0000-000000000000') 
	AND ISNULL(C.TenBep,'') <> '' 
OPEN Cursor_ 
FETCH NEXT FROM Cursor_ INTO @KhoanMucChungTuID, @TenBep, @BepID 
WHILE @@FETCH_STATUS = 0 
BEGIN 
	UPDATE KhoanMucChungTu SET Bep1ID = @BepID 
	WHERE KhoanMucChungTuID = @KhoanMucChungTuID 
	 
	FETCH NEXT FROM Cursor_ INTO @KhoanMucChungTuID, @TenBep, @BepID 
END 
CLOSE Cursor_ 
DEALLOCATE Cursor_ 
";
            
            // Fills an unset Bep1ID on sales-invoice child lines from the A0_Bep row whose Ten or
            // Ma equals TenBep. There is no close-point limit, so all history is scanned. Lines
            // with empty TenBep are skipped, and if several kitchens match, the last one fetched
            // stays.
            CommonLib.RunSQLNonQueryNoShowError(sql);
                try{
                    // Compares only the yyyy-mm-dd part (CONVERT style 120, first 10 characters)
                    // of parent and child dates. A parent on day D at 09:15 and a child on day D+1
                    // at 00:05 give the child D 09:15. A child on day D at 17:00 keeps its time
                    // because the day matches.
                    sql = @"DECLARE @ThoiDiemKhoaSoGanNhat DATETIME 
SELECT TOP 1 @ThoiDiemKhoaSoGanNhat = ThoiDiem FROM ThoiDiemKhoaSo ORDER BY ThoiDiem DESC 
DECLARE @PNKID uniqueidentifier 
DECLARE @NgayGoc datetime 
DECLARE	Cursor_1 CURSOR FOR  
	SELECT B.ChungTuID, A.Ngay 
		--A.Ngay NgayGoc, B.Ngay, A.So SoGoc, B.So, A.ChungTuID ChungTuIDGoc, B.ChungTuID 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	WHERE CONVERT(varchar(10), A.Ngay, 120) <> CONVERT(varchar(10), B.Ngay, 120) 
		AND (A.Ngay >= @ThoiDiemKhoaSoGanNhat OR B.Ngay >= @ThoiDiemKhoaSoGanNhat) 
OPEN Cursor_1 FETCH NEXT FROM Cursor_1 INTO @PNKID, @NgayGoc 
WHILE @@FETCH_STATUS = 0 
BEGIN 
	UPDATE ChungTu SET Ngay = @NgayGoc WHERE ChungTuID = @PNKID 
    FETCH NEXT FROM Cursor_1 INTO @PNKID, @NgayGoc 
END 
CLOSE Cursor_1 
DEALLOCATE Cursor_1 
";
                    // Runs only when either date is on or after the close point; with no close
                    // point the comparison is unknown and no child changes.
                    CommonLib.RunSQLNonQueryNoShowError(sql);
            }catch (Exception err) {                
            }
        }
        #endregion
        private void ucWorkflow_RequestLogout()
        {
            Logout();
        }

        private void ucDangNhap_AcceptLoginSuccess(User user)
        {
            // Reloads the form's content for the user who has just logged in.
            LoadFormWhenLoginSuccessfully();
        }

        private void FrmVelletixDoanh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Opened only to probe that the database is reachable; if Open throws, the empty catch
            // lets the form close without asking.
            SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            //Nếu có kết nối thì mới làm đóng form, còn không thì thôi
            try
            {
                cn.Open();
                // Only "No" cancels the close; "Yes" leaves e.Cancel as it was.
                if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    e.Cancel = true;
            }
            catch
            {
            }
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Size and position are stored whatever the window state, with the maximized flag
                // kept separately.
                LocalSettings.HeThong.FormWidth = this.Width;
                LocalSettings.HeThong.FormHeight = this.Height;

                LocalSettings.HeThong.FormTop = this.Top;
                LocalSettings.HeThong.FormLeft = this.Left;

                LocalSettings.HeThong.FormMaximized = (WindowState == FormWindowState.Maximized);

                // The skin is kept only when the look-and-feel component exists.
                if (defaultLookAndFeel1 != null) LocalSettings.HeThong.SkinName = defaultLookAndFeel1.LookAndFeel.SkinName;

                // The current login name and password are blanked, and CheDoBiKiemTra is reset,
                // before Save2File. The settings file therefore keeps no session login.
                LocalSettings.HeThong.TenTruyCapHienTai = "";
                LocalSettings.HeThong.PasswordHienTai = "";
                LocalSettings.HeThong.CheDoBiKiemTra = false;
                LocalSettings.HeThong.Save2File();

                //Save nhật ký sử dụng
                string strTenMayTinh = "";
                MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                // The machine label is "SoMay - Ten" when the hardware ID is known, otherwise
                // empty.
                if (mayTinh != null) strTenMayTinh = mayTinh.GetSoMay() + " - " + mayTinh.Ten;
                // The exit is logged only while a user is logged in.
                if (User.CurUser != null) NhatKySuDung.Insert2DB("Thoát", String.Format("chương trình từ máy tính: {0}", strTenMayTinh));
            }
            catch (Exception ex)
            {
                // Any failure while saving settings or logging is shown and logged, and closing
                // continues.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles the form's hotkeys before child controls see them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {

                switch (keyData)
                {
                    // F1 opens help keyed by this form's Name.
                    case Keys.F1:
                        CommonLib.ShowHelp(this.Name);
                        break;
                    // Ctrl+D falls through to Ctrl+L, so both log out.
                    case Keys.Control | Keys.D:
                    case Keys.Control | Keys.L:
                        Logout();
                        break;
                    // Ctrl+Alt+Shift+A opens FrmEditThongSoAnChoDeveloper without a modal dialog,
                    // and Ctrl+Alt+Shift+E calls EncryptFile.
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.A:
                        FrmEditThongSoAnChoDeveloper f = new FrmEditThongSoAnChoDeveloper();
                        f.Show();
                        break;
                    case Keys.Control | Keys.Alt | Keys.Shift | Keys.E:
                        EncryptFile();
                        break;
                }
                // Even after a match the key still goes to the base class, so nothing here marks
                // it handled; an exception returns false instead.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception) { return false; }
        }
    }
}
