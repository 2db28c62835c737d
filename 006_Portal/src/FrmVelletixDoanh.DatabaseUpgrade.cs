/*
 * Brings the connected SQL Server database up to the schema the rest of the application expects.
 * It runs a long fixed sequence of statements through CommonLib.RunSQLNonQueryNoShowError, after
 * first deleting a local text file once it reaches 150 MiB. The statements add columns, create
 * tables, register forms in the Function table, seed a bank BIN catalogue, replace views and
 * procedures, and install per-table triggers. Those triggers write one SynInfo row per non-owner
 * store for each changed record whenever the session login is not 'synchronizer'. No outcome is
 * inspected, so repeat runs depend on SQL Server rejecting a CREATE or ADD for an object that
 * already exists, and on primary keys rejecting reinserted fixed IDs. Two blocks depend on
 * DanhMucStore.CheckStoreName, and the method ends by calling ChuanHoaPhieuSaiThread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using GeneralLibs;
using Lists;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using KhuyenMai;
using DevExpress.XtraBars.Ribbon;

namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        /// <summary>
        /// Runs every upgrade step in one fixed order, with no parameters and no return value, so a
        /// caller gets no signal about which steps took effect. Later statements rely on earlier
        /// ones: the ALTER of Trigger_Delete_TheoDoiDiem needs that trigger to exist, the two
        /// Select_Ton procedures read the NhatKy views, and the rewritten delete trigger reads
        /// columns that the ALTER TABLE steps put on TheoDoiDiem.
        /// </summary>
        private void TryRunSQLChange()
        {
            // The file check sits in its own try/catch, so any failure there, including a missing
            // file, does not stop the database steps that follow.
            try
            {
                // A fixed absolute path on the C: drive; nothing else in this method reads or
                // writes this file.
                string fileConfirmError = @"C:\LoiDongBo.txt";
                // FileInfo.Length throws FileNotFoundException when the file is absent, and the
                // catch below absorbs it. Integer division truncates to whole mebibytes:
                // 157,286,400 bytes / 1,048,576 gives 150, while one byte less gives 149.
                long fileSize = new System.IO.FileInfo(fileConfirmError).Length / (1024 * 1024);
                // The threshold is inclusive, so a file of exactly 150 MiB is removed, and a file
                // of 149 MiB and some bytes is left in place.
                if (fileSize >= 150)
                {
                    // The whole file is deleted rather than shortened, so all of its earlier
                    // contents are gone after this point.
                    System.IO.File.Delete(fileConfirmError);
                }
            }
            catch (Exception ex)
            {
            }
           

            #region Nâng cấp Database

            // Each ADD COLUMN in this list adds a nullable column with no default, so existing
            // rows read NULL in it until written. When a database already has the column, SQL
            // Server rejects the statement instead of adding a second copy, and that is what lets
            // the list be sent again on every run.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD MayTinhID uniqueidentifier");
            // MaTheThanhVien is plain text up to 50 characters; no index or constraint ties it to
            // the member tables created further down.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50)");
            // SoTienThuong and SoTienTruTichLuy use money, a fixed-point type with four decimal
            // places. The point and discount columns created later in this method use the same
            // type.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD SoTienThuong money");
            // Because the column is nullable, SQL arithmetic that adds it to another value yields
            // NULL for rows where it was never set, unless it is wrapped in ISNULL. The balance
            // procedure at the end of this method does exactly that for its own totals.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD SoTienTruTichLuy money");
            // NVARCHAR(MAX) puts no practical length cap on the usage text, unlike the fixed-width
            // nvarchar columns around it.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD HuongDanSuDung NVARCHAR(MAX)");
            // bit columns added without a default hold NULL, not 0, on existing product rows. A
            // query that looks for false therefore has to treat NULL as false as well, for example
            // with ISNULL(col, 0) = 0.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD ThuocBaoHiem bit");
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD HangCoThue bit");
            // decimal with no precision or scale means decimal(18,0) in SQL Server, so this column
            // keeps whole numbers only; a value of 12.5 is stored rounded to 13.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD PhanTramHoaHongChoNV decimal");
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD PhanTramHoaHongChoNV decimal");
            // IsQuaTang is another nullable bit, like ThuocBaoHiem and HangCoThue, with the same
            // NULL-as-false reading for rows written before the column existed.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD IsQuaTang bit");
            // PhanTramTichDiem uses money, unlike the decimal commission column above, so it keeps
            // four decimal places, for example 2.5 stays 2.5.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD PhanTramTichDiem money");

            // SoDangKy is text up to 200 characters, so leading zeros or separators in the value
            // are kept as entered.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE VatTuHangHoa ADD SoDangKy NVARCHAR(200)");
            // User is a reserved word in T-SQL, which is why the table name is bracketed; the
            // statement adds a nullable Disable flag.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE [User] ADD [Disable] Bit");
            // Kho gets the same nullable Disable flag as User; existing warehouses read NULL
            // rather than 0 until the flag is set.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE [Kho] ADD [Disable] Bit");


            // Nhom is one of the columns that the rewritten delete trigger on TheoDoiDiem reads
            // from Deleted and copies into Backup_TheoDoiDiem, so that trigger depends on this
            // column being present.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE TheoDoiDiem ADD Nhom nvarchar(50)");
            // Value1 and Value2 also appear in the TheoDoiDiem CREATE TABLE further down, so on a
            // database where the table already has them these ADD statements are rejected and
            // change nothing.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE TheoDoiDiem ADD Value1 Money");
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE TheoDoiDiem ADD Value2 Money");
            // This is a filtered unique index. At most one TheoDoiDiem row may point at any given
            // ChungTuID, while any number of rows may leave ChungTuID NULL. A second insert for
            // the same voucher fails at the database instead of adding a duplicate entry.
            CommonLib.RunSQLNonQueryNoShowError(@"CREATE UNIQUE INDEX UniqueChungTuID_TheoDoiDiem ON TheoDoiDiem(ChungTuID) WHERE ChungTuID IS NOT NULL");

            //Bieu mau HCM: Tao PTTT chuyen khoan
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE MayTinh ADD NganHangBIN nvarchar(500)");
            // STK is stored as text (nvarchar(50)), so leading zeros in the value survive. MayTinh
            // also receives the NganHangBIN column just above it.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE MayTinh ADD STK nvarchar(50)");
            // GhiChu receives a NganHangBIN column of the same nvarchar(500) width as the one
            // added to MayTinh.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE GhiChu ADD NganHangBIN nvarchar(500)");

            //Bieu mau HCM: Hóa đơn điện tử
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD ThongTinHoaDon nvarchar(Max)");
            // ThongTinHoaDon and ThongTinHoaDonServer are both nvarchar(max) and nullable. The
            // database stores whatever text is written into them and checks no structure inside
            // it.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE ChungTu ADD ThongTinHoaDonServer nvarchar(Max)");
            //Sửa TheoDoiDiem 2001-01-01 => NULL
            CommonLib.RunSQLNonQueryNoShowError(@"UPDATE TheoDoiDiem SET NgaySinh = NULL WHERE ID IN (SELECT ID FROM TheoDoiDiem WHERE NgaySinh = '2001-01-01')");
            //Function FrmDanhMucDiaChi 14/11/24
            string sqlUpdateScript = @"INSERT INTO [dbo].[Function] ([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) 
VALUES ('408FB2B5-9AEF-95C9-D667-3A0ECC17BFCA', 'BB9244DA-1805-44E3-9F3A-A5762457B9CA', N'FrmDanhMucDiaChi', N'Danh sách địa chỉ Khách hàng', 63)";
            // Registers a form in the Function table under a fixed parent function ID, with its
            // rights value in PosibleRight. Because the row ID is fixed, every database that takes
            // this row gets the same key for the form.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Same shape as the row above, for a second form with a different parent ID and a
            // different PosibleRight value.
            sqlUpdateScript = @"INSERT INTO [dbo].[Function] ([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) 
VALUES ('D21E56FF-EBC8-E058-A5E6-3A2253279554', '49875364-CBD9-4663-AB56-EB6F172D813B', N'FrmThongKeCanhBaoTonHangNgay', N'Thống kê cảnh báo tồn hàng ngày', 4)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            //Step 2
            sqlUpdateScript = @"CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[ChuongTrinhKhuyenMaiID] [uniqueidentifier] NOT NULL, 
	[NhomVatTuHangHoaID] [uniqueidentifier] NOT NULL, 
	[ChietKhauKhuyenMai] [money] NULL 
 CONSTRAINT [PK_ChiTietKhuyenMaiTheoThoiGianNhomHang_1] PRIMARY KEY CLUSTERED  
( 
	[ChuongTrinhKhuyenMaiID] ASC, 
	[NhomVatTuHangHoaID] ASC 
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // The primary key of the new table is the pair (ChuongTrinhKhuyenMaiID,
            // NhomVatTuHangHoaID), so a program can hold at most one discount row per goods group,
            // and ID is not part of the key. FILLFACTOR 80 leaves 20% free space in each index
            // leaf page when the index is built. ChietKhauKhuyenMai is nullable.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Gives ID a newid() default after the table exists, so inserts that omit ID still get
            // the value the sync triggers queue. This has to follow the CREATE TABLE, because the
            // ALTER has no table to attach to before that.
            sqlUpdateScript = @"ALTER TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] ADD  CONSTRAINT [DF_ChiTietKhuyenMaiTheoThoiGianNhomHang_ID]  DEFAULT (newid()) FOR [ID] 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Insert trigger. When the session login is not 'synchronizer', it walks each ID in
            // Inserted. For each store whose Owner is not 'True' (or is NULL), it writes one
            // SynInfo row with ChangeType 1. With three non-owner stores, a two-row insert gives
            // six SynInfo rows. Rows written under the 'synchronizer' login queue nothing.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_ChiTietKhuyenMaiTheoThoiGianNhomHang] 
ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            // The outer loop tests @@FETCH_STATUS, which reports the most recent FETCH on the
            // connection. Because the next ID is fetched after the inner store loop ends, the
            // outer test sees the ID cursor's status and not the store cursor's. The store cursor
            // is closed and deallocated on each pass, so the same name can be declared again for
            // the next ID.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Update trigger with the same loop, writing ChangeType 2. For an UPDATE, Inserted
            // holds the new row images, so an update that changes ID itself queues the new ID, not
            // the old one.
            sqlUpdateScript = @"--Update 
CREATE TRIGGER [dbo].[Trigger_Update_ChiTietKhuyenMaiTheoThoiGianNhomHang] 
ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            // Once a trigger with this name exists, sending this CREATE again is rejected. A later
            // edit to the body in this string therefore does not reach databases that already have
            // the trigger.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // The delete trigger reads Deleted instead of Inserted and writes ChangeType 3, so
            // receiving stores learn which IDs disappeared. The deleted column values themselves
            // are not recorded by this trigger.
            sqlUpdateScript = @"--Delete 
CREATE TRIGGER [dbo].[Trigger_Delete_ChiTietKhuyenMaiTheoThoiGianNhomHang] 
ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            // With this statement the table has all three triggers, so every insert, update and
            // delete made outside the 'synchronizer' login lands in SynInfo once per non-owner
            // store.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //Sửa View Nhập Xuất Kho KH 2016
            if (!DanhMucStore.CheckStoreName("FENVIZAKHAITHUE"))
            {
                // This block runs only when DanhMucStore.CheckStoreName returns false for the name
                // passed. ALTER VIEW replaces the view body on every run that reaches it, unlike
                // the CREATE statements. NhatKyNhapKho takes lines of vouchers whose type Ma is
                // 'PhieuNhapKho' and multiplies price and amount by the voucher's TyGiaThucTe. It
                // left-joins the source voucher through ChungTuGocID, so vouchers with no source
                // give NULL for LoaiChungTuGocID. Example: 10 units at 5 with rate 2 gives
                // DonGiaQD 10 and ThanhTienQD 100.
                sqlUpdateScript = @"ALTER VIEW [dbo].[NhatKyNhapKho] 
AS 
SELECT     A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, A.DateExpire, A.SoLo, B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,  
                      A.Value2 * B.TyGiaThucTe AS DonGiaQD, A.Value1 * A.Value2 * B.TyGiaThucTe AS ThanhTienQD,  A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan, 
                       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,  
                      B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, B.LastUpdated LastUpdatedPhieu, A.LastUpdated LastUpdatedKhoanMuc 
FROM         dbo.KhoanMucChungTu AS A INNER JOIN 
                      dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID LEFT OUTER JOIN 
                      dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID 
WHERE     (B.LoaiChungTuID IN 
                          (SELECT     ID 
                            FROM          dbo.LoaiChungTu 
                            WHERE      (Ma = 'PhieuNhapKho'))) 
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
                // NhatKyXuatKho does the same for 'PhieuXuatKho' lines and also exposes GhiSo of
                // both the voucher and its source. Its DonGiaQD applies TyGiaThucTe, but
                // ThanhTienQD is Value1 × Value2 with no rate, so 10 units at 5 with rate 2 gives
                // DonGiaQD 10 and ThanhTienQD 50.
                sqlUpdateScript = @"ALTER VIEW [dbo].[NhatKyXuatKho] 
AS 
SELECT     A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,  
                      A.Value2 * B.TyGiaThucTe AS DonGiaQD, A.Value1 * A.Value2  AS ThanhTienQD, A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan, 
                       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,  
                      B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, C.GhiSo GhiSoPhieu, B.GhiSo, B.LastUpdated LastUpdatedPhieu, A.LastUpdated LastUpdatedKhoanMuc 
FROM         dbo.KhoanMucChungTu AS A INNER JOIN 
                      dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID LEFT OUTER JOIN 
                      dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID 
WHERE     (B.LoaiChungTuID IN 
                          (SELECT     ID 
                            FROM          dbo.LoaiChungTu 
                            WHERE      (Ma = 'PhieuXuatKho')))  
								
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
                // NhatKyKho stacks receipt lines (NhapKho = 1) over issue lines (NhapKho = 0).
                // UNION drops rows that are identical in every column, where UNION ALL would keep
                // them. Amounts come from Value3 rather than from quantity × price. The receipt
                // half applies TyGiaThucTe to price and amount, and the issue half uses the stored
                // values as they are.
                sqlUpdateScript = @"ALTER VIEW [dbo].[NhatKyKho] 
AS 
SELECT     A.ChungTuID, A.KhoanMucChungTuID, Ngay, CAST(1 AS bit) NhapKho, A.VatTuHangHoa1ID VatTuHangHoaID, B.Kho1ID KhoID, A.Value1 SoLuong, A.Value2 * B.TyGiaThucTe DonGiaQD,  
                      A.Value3 * B.TyGiaThucTe ThanhTienQD, A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan, A.Value12 GiaBia, A.Value13 ThanhTienGiaBia,  
                      A.TaiKhoan1ID TaiKhoanNoID, A.TaiKhoan2ID TaiKhoanCoID, B.DienGiai 
FROM         KhoanMucChungTu A INNER JOIN 
                      ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE     (B.LoaiChungTuID IN 
                          (SELECT     ID 
                            FROM          dbo.LoaiChungTu 
                            WHERE      (Ma = 'PhieuNhapKho')))  
UNION 
SELECT     A.ChungTuID, A.KhoanMucChungTuID, Ngay, CAST(0 AS bit) NhapKho, A.VatTuHangHoa1ID VatTuHangHoaID, B.Kho1ID KhoID, A.Value1 SoLuong, A.Value2 DonGiaQD, A.Value3 ThanhTienQD,  
           A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan, A.Value12 GiaBia, A.Value13 ThanhTienGiaBia, A.TaiKhoan1ID TaiKhoanNoID, A.TaiKhoan2ID TaiKhoanCoID, B.DienGiai 
FROM         KhoanMucChungTu A INNER JOIN 
                      ChungTu B ON A.ChungTuID = B.ChungTuID 
WHERE     (B.LoaiChungTuID IN 
                          (SELECT     ID 
                            FROM          dbo.LoaiChungTu 
                            WHERE      (Ma = 'PhieuXuatKho'))) 
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            }
            //2019-01-01 Sửa Procedure Select_Ton_TinhPhatSinhTang, Select_Ton_TinhPhatSinhGiam
            sqlUpdateScript = @"CREATE PROC [dbo].[Select_Ton_TinhPhatSinhTang] 
@KhoID UNIQUEIDENTIFIER, @VatTuHangHoaID UNIQUEIDENTIFIER, @ThoiDiemKhoaSoGanNhat datetime, @ThoiDiem datetime 
AS 
IF(@KhoID != '00000000-0000-0000-0000-000000000000') 
BEGIN 
	SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
	WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem  
END 
ELSE 
BEGIN 
	SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyNhapKho A 
	WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem  
END 
";
            // Select_Ton_TinhPhatSinhTang sums quantity and converted amount from NhatKyNhapKho
            // for one product between @ThoiDiemKhoaSoGanNhat and @ThoiDiem, with both ends
            // inclusive. When @KhoID equals the GUID compared in the IF, the warehouse filter is
            // dropped and every warehouse is summed. With no matching rows, SUM returns NULL, not
            // 0. Because this is a CREATE, an existing procedure keeps its old body.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Select_Ton_TinhPhatSinhGiam mirrors the procedure above over NhatKyXuatKho. Both
            // procedures need their view to keep the columns KhoID, VatTuHangHoaID, Ngay, SoLuong
            // and ThanhTienQD.
            sqlUpdateScript = @"CREATE PROC [dbo].[Select_Ton_TinhPhatSinhGiam] 
@KhoID UNIQUEIDENTIFIER, @VatTuHangHoaID UNIQUEIDENTIFIER, @ThoiDiemKhoaSoGanNhat datetime, @ThoiDiem datetime 
AS 
IF(@KhoID != '00000000-0000-0000-0000-000000000000') 
BEGIN 
	SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
	WHERE KhoID = @KhoID AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem  
END 
ELSE 
BEGIN 
	SELECT SUM(SoLuong) SoLuong, SUM (ThanhTienQD) ThanhTien FROM NhatKyXuatKho A 
	WHERE VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem  
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // Trigger_Insert_ChungTu is altered, so its body is replaced on every run. Besides
            // queuing ChangeType 1 per non-owner store, it sets Ngay on each inserted voucher to
            // the server's GETDATE(), replacing any date the client supplied. Rows inserted under
            // the 'synchronizer' login skip both steps and keep the Ngay they arrived with.
            sqlUpdateScript = @"ALTER TRIGGER [dbo].[Trigger_Insert_ChungTu] 
ON [dbo].[ChungTu] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID_Insert CURSOR FOR  
	SELECT ChungTuID FROM Inserted 
	 
	OPEN Cursor_RecordID_Insert 
	FETCH NEXT FROM Cursor_RecordID_Insert INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'ChungTu',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
		 
		UPDATE ChungTu	 
		SET Ngay = GETDATE() 
		WHERE ChungTuID = @RecordID 
			FETCH NEXT FROM Cursor_RecordID_Insert INTO @RecordID 
	END 
	 
	CLOSE Cursor_RecordID_Insert 
	DEALLOCATE Cursor_RecordID_Insert 
END 
";
            // Here the store cursor is closed before the UPDATE and before the next voucher FETCH,
            // so @@FETCH_STATUS at the loop test again reflects the voucher cursor.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //Quà tặng 2018
            sqlUpdateScript = @"CREATE TABLE [dbo].[TheoDoiDiem]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[HoTen] [nvarchar](50) NULL, 
	[DienThoai] [nvarchar](50) NULL, 
	[NgaySinh] [datetime] NULL, 
	[ChungTuID] [uniqueidentifier] NULL, 
	[SoChungTu] [nvarchar](50) NULL, 
	[DiemCong] [money] NULL, 
	[DiemTruMuaHang] [money] NULL, 
	[DiemTruTangQua] [money] NULL, 
	[Value1] [money] NULL, 
	[Value2] [money] NULL, 
	[InsertDate] [datetime] NULL, 
	[LastUpdated] [datetime] NULL, 
 CONSTRAINT [PK_TheoDoiDiem] PRIMARY KEY CLUSTERED  
( 
	[ID] ASC 
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // TheoDoiDiem gets ID as its clustered key and no default for ID, so every insert has
            // to supply it. On databases where the table already exists, this CREATE is rejected
            // and the ALTER TABLE statements in this method are what change its columns.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Backup_TheoDoiDiem repeats the TheoDoiDiem columns and adds DuocSuDung, Nhom,
            // AccountSqlPerformed and TimeDelete. It has no primary key, so the same ID can appear
            // several times, for instance when a row with a reused ID is deleted again.
            sqlUpdateScript = @"CREATE TABLE [dbo].[Backup_TheoDoiDiem]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[HoTen] [nvarchar](50) NULL, 
	[DienThoai] [nvarchar](50) NULL, 
	[NgaySinh] [datetime] NULL, 
	[ChungTuID] [uniqueidentifier] NULL, 
	[SoChungTu] [nvarchar](50) NULL, 
	[DiemCong] [money] NULL, 
	[DiemTruMuaHang] [money] NULL, 
	[DiemTruTangQua] [money] NULL, 
	[Value1] [money] NULL, 
	[Value2] [money] NULL, 
	[InsertDate] [datetime] NULL, 
	[LastUpdated] [datetime] NULL, 
 [DuocSuDung] [bit] NULL, 
 [Nhom] [nvarchar](50) NULL, 
	[AccountSqlPerformed] nvarchar (300) NULL, 
	[TimeDelete] [datetime] NULL ) ";
            // The backup table has to exist before the delete trigger on TheoDoiDiem is altered
            // below, because that trigger inserts into it.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // TheoDoiDiem insert trigger. It writes ChangeType 1 under the table name
            // 'TheoDoiDiem' for each inserted ID and each non-owner store.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_TheoDoiDiem] 
ON [dbo].[TheoDoiDiem] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'TheoDoiDiem',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // TheoDoiDiem update trigger, ChangeType 2, taking IDs from Inserted.
            sqlUpdateScript = @"--Update 
CREATE TRIGGER [dbo].[Trigger_Update_TheoDoiDiem] 
ON [dbo].[TheoDoiDiem] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'TheoDoiDiem',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // This delete trigger is replaced a few statements below by an ALTER that adds the
            // backup copy. The CREATE is still needed on a new database, because ALTER TRIGGER
            // only works on a trigger that already exists.
            sqlUpdateScript = @"--Delete 
CREATE TRIGGER [dbo].[Trigger_Delete_TheoDoiDiem] 
ON [dbo].[TheoDoiDiem] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'TheoDoiDiem',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //Table Backup
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_Backup_TheoDoiDiem] 
ON [dbo].[Backup_TheoDoiDiem] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'Backup_TheoDoiDiem',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            // The backup table has its own insert trigger, so its rows are queued for other stores
            // too. With SQL Server's default nested-trigger setting, a delete from TheoDoiDiem
            // writes into the backup table and so fires this trigger. The result is SynInfo rows
            // for both 'TheoDoiDiem' (type 3) and 'Backup_TheoDoiDiem' (type 1).
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Update trigger on the backup table, queuing ChangeType 2 for each updated ID.
            sqlUpdateScript = @"--Update 
CREATE TRIGGER [dbo].[Trigger_Update_Backup_TheoDoiDiem] 
ON [dbo].[Backup_TheoDoiDiem] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'Backup_TheoDoiDiem',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Delete trigger on the backup table, taking IDs from Deleted and queuing ChangeType
            // 3.
            sqlUpdateScript = @"--Delete 
CREATE TRIGGER [dbo].[Trigger_Delete_Backup_TheoDoiDiem] 
ON [dbo].[Backup_TheoDoiDiem] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'Backup_TheoDoiDiem',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // The replacement delete trigger has two parts. The first copies every deleted row
            // into Backup_TheoDoiDiem with SYSTEM_USER and a single GETDATE() taken before the
            // loop, and it runs for every login, including 'synchronizer'. The second part queues
            // ChangeType 3 per non-owner store, and only for other logins. Deleting two rows under
            // an ordinary login with three non-owner stores writes two backup rows and six SynInfo
            // rows.
            sqlUpdateScript = @"ALTER TRIGGER [dbo].[Trigger_Delete_TheoDoiDiem] 
ON [dbo].[TheoDoiDiem] 
FOR DELETE 
AS 
BEGIN 
	BEGIN 
	   DECLARE  @ID uniqueidentifier  
       DECLARE  @HoTen  nvarchar(50)  
       DECLARE  @DienThoai  nvarchar(50)   
       DECLARE  @NgaySinh  datetime  
       DECLARE  @ChungTuID  uniqueidentifier  
       DECLARE  @SoChungTu  nvarchar(50)    
       DECLARE  @DiemCong  money 
       DECLARE  @DiemTruMuaHang  money  
       DECLARE  @DiemTruTangQua  money  
       DECLARE  @Value1  money  
       DECLARE  @Value2  money  
       DECLARE  @InsertDate  datetime  
       DECLARE  @LastUpdated  datetime 
       DECLARE  @DuocSuDung  bit 
       DECLARE  @Nhom  nvarchar(500) 
	    DECLARE  @AccountSqlPerformed   nvarchar (300)  
       DECLARE  @TimeDelete  datetime  
		DECLARE	Cursor_RecordDeleted CURSOR FOR  
		SELECT [ID],[HoTen],[DienThoai],[NgaySinh],[ChungTuID],[SoChungTu] 
			  ,[DiemCong],[DiemTruMuaHang],[DiemTruTangQua],[Value1],[Value2],[InsertDate] 
			  ,[LastUpdated],[DuocSuDung],[Nhom] 
		FROM Deleted 
		 
		SELECT @AccountSqlPerformed = SYSTEM_USER; 
		SELECT @TimeDelete = GETDATE(); 
		 
		OPEN Cursor_RecordDeleted 
		FETCH NEXT FROM Cursor_RecordDeleted INTO 		 
            @ID ,@HoTen ,@DienThoai ,@NgaySinh ,@ChungTuID ,@SoChungTu  
           ,@DiemCong ,@DiemTruMuaHang ,@DiemTruTangQua ,@Value1 ,@Value2 ,@InsertDate ,@LastUpdated, @DuocSuDung, @Nhom 
        
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO [dbo].[Backup_TheoDoiDiem] ([ID],[HoTen],[DienThoai],[NgaySinh],[ChungTuID] 
						   ,[SoChungTu],[DiemCong],[DiemTruMuaHang],[DiemTruTangQua],[Value1],[Value2],[InsertDate] 
						   ,[LastUpdated],[DuocSuDung],[Nhom],[AccountSqlPerformed], [TimeDelete]) 
			VALUES ( @ID ,@HoTen ,@DienThoai ,@NgaySinh ,@ChungTuID ,@SoChungTu  
						   ,@DiemCong ,@DiemTruMuaHang , @DiemTruTangQua, @Value1, @Value2, @InsertDate  
						   ,@LastUpdated,@DuocSuDung, @Nhom, @AccountSqlPerformed ,@TimeDelete) 
			FETCH NEXT FROM Cursor_RecordDeleted INTO 		 
				@ID ,@HoTen ,@DienThoai ,@NgaySinh ,@ChungTuID ,@SoChungTu  
				,@DiemCong ,@DiemTruMuaHang ,@DiemTruTangQua ,@Value1 ,@Value2 ,@InsertDate ,@LastUpdated, @DuocSuDung, @Nhom 
		END 
		 
		CLOSE Cursor_RecordDeleted 
		DEALLOCATE Cursor_RecordDeleted 
	END 
---------------------------------------------------------------------------- 
	IF (SYSTEM_USER <> 'synchronizer') 
	BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
                   	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
                   	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
                   	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
                   		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'TheoDoiDiem',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
                   	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
	END 
END 
";
            // Because this statement is an ALTER, it overwrites the body on every run, so changes
            // to the backup logic belong in this string. The cursor reads DuocSuDung and Nhom from
            // Deleted, so both columns need to be on TheoDoiDiem; ALTER TABLE statements in this
            // method add them.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // GetNumberFromString removes every character outside 0–9. PATINDEX finds the first
            // non-digit, STUFF deletes it, and the loop repeats until none remain, so 'AB1-2 3'
            // becomes '123'. An empty string comes back empty. A NULL input makes PATINDEX return
            // NULL, the loop is skipped, and ISNULL returns '0'. The result stays text, so '007'
            // keeps its zeros, and input longer than 256 characters is cut to 256 when passed in.
            sqlUpdateScript = @"CREATE FUNCTION dbo.GetNumberFromString 
( @strAlphaNumeric VARCHAR(256) ) 
RETURNS VARCHAR(256) 
AS 
BEGIN 
  DECLARE @intAlpha INT 
  SET @intAlpha = PATINDEX('%[^0-9]%', @strAlphaNumeric) 
  BEGIN 
    WHILE @intAlpha > 0 
    BEGIN 
      SET @strAlphaNumeric = STUFF(@strAlphaNumeric, @intAlpha, 1, '' ) 
      SET @intAlpha = PATINDEX('%[^0-9]%', @strAlphaNumeric ) 
    END 
  END 
  RETURN ISNULL(@strAlphaNumeric,0) 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //2019-09-3: Bảng Hạng thẻ
            sqlUpdateScript = @"CREATE TABLE [dbo].[A0_DMHangThe]( 
	[ID] [uniqueidentifier] NOT NULL DEFAULT (newid()), 
	[Ma] [nvarchar](50) NULL, 
	[Ten] [nvarchar](200) NULL, 
	[PhanTramCK] [money] NULL, 
	[MucDiemDatDuoc] [int] NULL, 
	[MucDiemDatDuoc2] [int] NULL, 
	[SoNgayDuyTri] [int] NULL, 
	[MoTa] [nvarchar](500) NULL, 
	[InsertDate] [datetime] NULL, 
	[LastUpdated] [datetime] NULL, 
	[CreateByUser] [uniqueidentifier] NULL, 
	[UpdateByUser] [uniqueidentifier] NULL, 
 CONSTRAINT [PK_A0_DMHangThe] PRIMARY KEY CLUSTERED ( [ID] ASC 
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY], 
 CONSTRAINT [UQ__A0_DMHangThe__3214CC9E553674BA] UNIQUE NONCLUSTERED ([Ma] ASC 
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // A0_DMHangThe defaults ID to newid() inline and puts a unique constraint on Ma, so
            // two tiers cannot share a code. Because that is a unique constraint, at most one row
            // may have Ma NULL. Both the key and the constraint use FILLFACTOR 80.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // MucDiemDatDuoc2 is already in the CREATE above. This ADD takes effect only on an
            // A0_DMHangThe table that lacks the column; otherwise SQL Server rejects it as a
            // duplicate.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE A0_DMHangThe ADD [MucDiemDatDuoc2] int");

            //2019-09-3: Bảng Danh mục thành viên
            sqlUpdateScript = @"CREATE TABLE [dbo].[A0_DMThanhVien]( 
	[ID] [uniqueidentifier] NOT NULL DEFAULT (newid()), 
	[HangTheID] [uniqueidentifier] NULL, 
	[MaThe] [nvarchar](50) NULL, 
	[HoTen] [nvarchar](200) NOT NULL, 
	[NgaySinh] [datetime] NULL, 
	[DiaChi] [nvarchar](200) NULL, 
	[GioiTinh] [nvarchar](50) NULL, 
	[DienThoai] [nvarchar](50) NULL, 
	[CMND] [nvarchar](50) NULL, 
	[Email] [nvarchar](200) NULL, 
	[Facebook] [nvarchar](200) NULL, 
	[SoHoaDonVuaMua] [nvarchar](200) NULL, 
	[MoTa] [nvarchar](200) NULL, 
	[InsertDate] [datetime] NULL, 
	[LastUpdated] [datetime] NULL, 
	[CreateByUser] [uniqueidentifier] NULL, 
	[UpdateByUser] [uniqueidentifier] NULL, 
 CONSTRAINT [PK_A0_DMDMThanhVien] PRIMARY KEY CLUSTERED ([ID] ASC 
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // A0_DMThanhVien requires HoTen besides ID, so a member row cannot be saved without a
            // name. HangTheID refers to a tier by value only; no foreign key is declared, so the
            // database does not check it. MaThe carries no unique constraint.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            sqlUpdateScript = @"CREATE TABLE [dbo].[A0_TheoDoiDiem]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[ThanhVienID] [uniqueidentifier] NULL, 
	[ChungTuID] [uniqueidentifier] NULL, 
	[SoChungTu] [nvarchar](50) NULL, 
	[SoTienNT] [money] NULL, 
	[DiemCong] [money] NULL, 
	[DiemTruMuaHang] [money] NULL, 
	[DiemTruTangQua] [money] NULL, 
	[DuocSuDung] [bit] NULL, 
	[InsertDate] [datetime] NULL, 
	[LastUpdated] [datetime] NULL, 
 CONSTRAINT [PK_A0TheoDoiDiem] PRIMARY KEY CLUSTERED ( [ID] ASC 
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // A0_TheoDoiDiem has no default on ID, unlike the two tables above, so inserts must
            // supply the key. ThanhVienID and ChungTuID link rows to members and vouchers by
            // value, with no declared foreign keys.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Index names only need to be unique within one table, so reusing the name from the
            // TheoDoiDiem index does not clash. This one allows at most one A0_TheoDoiDiem row per
            // non-null ChungTuID.
            CommonLib.RunSQLNonQueryNoShowError(@"CREATE UNIQUE INDEX UniqueChungTuID_TheoDoiDiem ON A0_TheoDoiDiem(ChungTuID) WHERE ChungTuID IS NOT NULL");
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // The triggers for A0_TheoDoiDiem, A0_DMThanhVien and A0_DMHangThe follow the same
            // pattern as those above, each writing its own table name into SynInfo. This is the
            // A0_TheoDoiDiem insert trigger, with ChangeType 1.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_TheoDoiDiem] 
ON [dbo].[A0_TheoDoiDiem] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_TheoDoiDiem update trigger, ChangeType 2. An edit to a point row outside the
            // 'synchronizer' login is queued once per non-owner store.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_TheoDoiDiem] 
ON [dbo].[A0_TheoDoiDiem] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_TheoDoiDiem delete trigger, ChangeType 3, reading IDs from Deleted. Unlike
            // TheoDoiDiem, this table gets no backup copy of deleted rows.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_TheoDoiDiem] 
ON [dbo].[A0_TheoDoiDiem] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_DMThanhVien insert trigger, ChangeType 1. The ID it queues comes from the table's
            // newid() default when the insert omits it.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMThanhVien] 
ON [dbo].[A0_DMThanhVien] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_DMThanhVien update trigger, ChangeType 2.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_DMThanhVien] 
ON [dbo].[A0_DMThanhVien] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // A0_DMThanhVien delete trigger, ChangeType 3.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMThanhVien] 
ON [dbo].[A0_DMThanhVien] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // A0_DMHangThe insert trigger, ChangeType 1, also relying on that table's inline
            // newid() default for the ID it queues.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMHangThe] 
ON [dbo].[A0_DMHangThe] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMHangThe',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_DMHangThe update trigger, ChangeType 2.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_DMHangThe] 
ON [dbo].[A0_DMHangThe] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMHangThe',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // A0_DMHangThe delete trigger, ChangeType 3.
            sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMHangThe] 
ON [dbo].[A0_DMHangThe] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'A0_DMHangThe',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
            // All nine triggers for the three A0_ tables are now in place. Like the others, each
            // one keeps its first body, because a later CREATE with the same name is rejected.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //2019-09-3: Thêm function cho Hạng Thẻ
            sqlUpdateScript = @"INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) VALUES('44500CCB-7C95-BCCF-757A-3A22394887BB', 'BB9244DA-1805-44E3-9F3A-A5762457B9CA', N'FrmDanhMucHangThe', N'Danh mục hạng thẻ', 6)";
            // Registers the FrmDanhMucHangThe form under the same parent ID as the
            // FrmDanhMucDiaChi row added earlier, with PosibleRight 6.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Registers the FrmDanhMucKhachHangThanThiet form with the same parent and
            // PosibleRight as the row above.
            sqlUpdateScript = @"INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) VALUES('3673379A-076A-BC3C-117A-3A223948C45B', 'BB9244DA-1805-44E3-9F3A-A5762457B9CA', N'FrmDanhMucKhachHangThanThiet', N'Danh mục khách hàng thân thiết', 6)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //2019-09-3: Bảng Danh Mục Ngân Hàng BIN
            sqlUpdateScript = @"CREATE TABLE [dbo].[NganHangBIN]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[Ten] [nvarchar](500) NULL, 
	[BIN] [nvarchar](50) NULL, 
	[GhiChu] [nvarchar](500) NULL, 
 CONSTRAINT [PK_NganHangBIN] PRIMARY KEY CLUSTERED ( [ID] ASC 
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] 
) ON [PRIMARY] 
";
            // NganHangBIN holds a name of up to 500 characters and a BIN code of up to 50, stored
            // as text. No unique constraint on BIN is declared, so the schema itself allows two
            // rows with the same code.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Adds newid() as the ID default after the table is created. The seed rows below
            // supply their own IDs, so the default only matters for rows added later without one.
            sqlUpdateScript = "ALTER TABLE [dbo].[NganHangBIN] ADD  CONSTRAINT [DF_NganHangBIN_ID]  DEFAULT (newid()) FOR [ID]";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // Fifty-seven seed rows follow, each with a fixed GUID as ID and GhiChu NULL. Because
            // the IDs are fixed, a rerun collides with PK_NganHangBIN, and each row ends up stored
            // once however often the method runs. BIN values are N'...' text literals, so lookups
            // on them compare strings.
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'00ac3c4c-c09c-48ba-9575-396179c516e7', N'Kookmin Bank - Ho Chi Minh City Branch', N'970463', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'03dba8d2-fe0e-4db6-9058-7b6d81ed147a', N'The Maritime Joint-stock Commercial Bank (Maritimebank)', N'970426', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'06745d7d-038b-4d71-9b8d-e03cedf2292a', N'Southeast Asia Joint-stock Commercial Bank (SeABank)', N'970440', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'11598a85-f1bb-41f5-a685-37a2fc9db3c9', N'Vietnam Public Joint-stock Commercial Bank (PVcomBank)', N'970412', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'12dab77d-8d21-4b64-9815-968922af283c', N'Shinhan Bank (Vietnam) Ltd.', N'970424', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'19679e20-df02-42de-8466-2036a3fc24c1', N'Viet Nam Thuong Tin Joint-stock Commercial Bank (VietBank)', N'970433', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'1c948e8f-f043-4f93-a84c-1f3d28b7d9b3', N'Cooperative Bank of Vietnam', N'970446', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'22a0937d-e355-4d37-b747-4b545bfd25ec', N'Vietnam International Joint-stock Commercial Bank (VIB)', N'970441', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3011693a-fbe3-4541-b815-d59be2eeeb39', N'Saigon-Hanoi Joint-stock Commercial Bank (SHB)', N'970443', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3571d904-74f6-414a-bc2d-6ab4b85b7933', N'MB Shinsei Finance Limited Liability Company', N'970470', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'3e126d1c-afa0-4307-9197-123e13767c5f', N'Indovina Bank Ltd. (IVB)', N'970434', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'453b6d89-f552-4366-bd99-db6dd08761bc', N'Bao Viet Joint-stock Commercial Bank (BaoVietBank)', N'970438', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // Some names contain a non-ASCII dash. The N prefix keeps the literal as Unicode, so
            // it reaches the nvarchar column unchanged.
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'47a10002-9685-4b26-8da1-45f5ebadec8e', N'KEB Hana Bank – Ho Chi Minh City Branch', N'970466', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'485aa06c-c779-484f-b13a-1a91814db5ad', N'Orient Joint-stock Commercial Bank (OCB)', N'970448', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'48dbf88f-4cac-4913-ab01-02b79ea7f5e0', N'Tien Phong Joint -stock Commercial Bank (TienPhongBank)', N'970423', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'5363102a-5386-4041-a32d-a07a0e05d760', N'Petrolimex Group Joint-stock Commercial Bank (PG Bank)', N'970430', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'569846e2-cefd-45bc-9057-dd7ea60025e5', N'National Citizen Joint- Stock Commercial Bank (NCB)', N'970419', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'5a012002-62dd-4b3a-8621-41e50f99ee9b', N'CIMB Vietnam', N'970459', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'631644db-cb3a-4d08-b465-1696bb120726', N'Military Joint-stock Commercial Bank (MB)', N'970422', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'63e01107-eb48-4f7f-a33f-e9e44222a37d', N'Vietnam Joint-stock Commercial Bank for Industry and Trade (Vietinbank)', N'970415', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'687984c7-b141-4825-b755-b6aac345eb8e', N'Finance Company Limited For Community - FCCOM', N'970464', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6a7f5869-80a2-4397-91c0-ce70babfd6e3', N'United Overseas Bank (Vietnam) Ltd. (UOB Vietnam)', N'970458', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6c06bc24-dcd9-4f1e-8932-9bd341231e47', N'Lien Viet Post Joint- stock Commercial Bank (LienVietPostBank)', N'970449', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'6ea45e36-1e4c-4a0e-93f2-70b0209964a7', N'Global Petro Sole Member Limited Commercial Bank (GPbank)', N'970408', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'738ca0f3-2027-4bad-846c-aa65dbe6b754', N'Viet Capital Joint-stock Commercial Bank (Viet Capital Bank)', N'970454', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'77ce6884-a959-4542-b7fd-f22808343970', N'Woori Bank Vietnam Limited', N'970457', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'82ce7f9f-1c74-4fd3-b8e6-dc280ac5432d', N'Viet Nam Technological and Joint- Stock Commercial Bank (Techcombank)', N'970407', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'83274551-8df9-40f6-947f-c8a88ebeb6fc', N'Standard Chartered Bank (Vietnam) Limited', N'970410', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'8bb2d2a2-1776-43f5-be97-5550e208013c', N'Vietnam Export Import Joint-stock Commercial Bank (Eximbank)', N'970431', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'8cc5b66f-4f05-4d94-99a6-ff1714f2ce1c', N'Sai Gon Joint-stock Commercial Bank (SCB)', N'970429', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'95aa7c05-0605-4175-a15e-54f4f607c887', N'Asia Joint-stock Commercial Bank (ACB)', N'970416', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'97591620-bf55-4755-b4ad-db611fb86503', N'Ocean Commercial One Member Limited Liability Bank (OceanBank)', N'970414', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'990a9154-e25e-414f-b0db-2297541dc318', N'An Binh Joint -stock Commercial Bank (ABB)', N'970425', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'990b75ae-7713-4d1b-88e5-d2fd38086c0f', N'Industrial Bank of Korea –Hanoi branch', N'970455', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'9ed4d368-d2ad-4142-b83c-f7946e6be912', N'Vietnam Prosperity Joint -stock Commercial Bank(VP Bank)', N'970432', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'9ede0078-d81d-4776-869b-86bd48ee3819', N'Sai Gon Thuong Tin Joint- Stock Commercial Bank (Sacombank)', N'970403', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'abc10a91-5845-4923-89df-8f55056803ff', N'Vietnam – Russia Joint -venture Bank (VRB)', N'970421', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b28b8306-893d-4376-96ef-9125f6f0c26f', N'Kien Long Joint-stock Commercial Bank (KienLongBank)', N'970452', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b377b58b-d444-4d91-ad30-72649af57a3f', N'EVN Finance Joint Stock Company', N'970469', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'b7fd6d6f-f3a4-4681-8e2c-95401bb89174', N'Hong LeongBank (Vietnam) Ltd.', N'970442', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'bea64f7a-7ab4-474a-aa6a-afc524e2ebf3', N'Ho Chi Minh City Development Joint -stock Commercial Bank(HDBank)', N'970437', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'c6ddb0bf-1dc3-4af5-987f-cf0ed65b499d', N'Saigon Bank for Industry & Trade(SAIGONBANK)', N'970400', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd4b1adf2-566d-4630-97ad-f37dc88249ee', N'DONG A Joint- Stock Commercial Bank (DongABank)', N'970406', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd59d945d-3bdd-4c3d-87d5-33fae8818317', N'Nam A Joint -stock Commercial Bank (Nam A Bank)', N'970428', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'd917fd06-8cb5-45a5-bc1d-d261a4e74d7d', N'MiraeAsset Finance Company (Vietnam) Limited', N'970468', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'da751817-f15c-454e-9107-8f9455afdc06', N'Joint-stock Commercial Bank for Investment and Development of Vietnam (BIDV)', N'970418', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e0ca031a-40e9-4d8e-b420-329a74709d04', N'One Member Limited Liability Vietnam Construction Bank', N'970444', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e3caf24d-80f6-46f3-90c4-c5acbd92498d', N'Joint-stock Commercial Bank for Foreign Trade of Vietnam (Vietcombank)', N'970436', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e3e6c61d-f812-476d-84ea-1d7554bee5ff', N'Industrial Bank of Korea – HCMC branch', N'970456', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e547efb5-529d-4aa3-bbe1-6216bf85b7b2', N'Public Bank Vietnam', N'970439', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e7e20af4-3b04-404c-a344-42f422739cc5', N'SinoPac– Ho Chi Minh City Branch', N'970465', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'e9ee06e2-6a43-4cd9-9623-c378ed38c8f2', N'BAC A Joint-Stock Commercial Bank (BacABank)', N'970409', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'efc58ea7-4964-483f-a202-504af8cce1a1', N'KEB Hana Bank – Hanoi branch', N'970467', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'f02a5143-84db-49d4-8355-1fd8eb5b6c4e', N'Viet A Joint – Stock Commercial Bank (VietABank)', N'970427', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'f9603c20-a1ec-4552-b5ff-93ff767039aa', N'Cement Finance Joint Stock Company', N'970460', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'fd4ab201-fc6b-4c58-b974-606207a9bb28', N'Kookmin Bank - Hanoi Branch', N'970462', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // The final seed row; the catalogue holds exactly these 57 entries unless rows are
            // added elsewhere.
            sqlUpdateScript = @"INSERT INTO [dbo].[NganHangBIN] ([ID], [Ten], [BIN], [GhiChu]) VALUES (N'ffaa0bf3-31bc-4c63-b421-279c12bee542', N'Vietnam Bank for Agriculture and Rural Development (Agribank)', N'970405', NULL)";
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            // This block runs only when DanhMucStore.CheckStoreName returns true for the name
            // passed, so DanhMucDungChung and its triggers exist only on databases that pass that
            // check.
            if (DanhMucStore.CheckStoreName("WELLEREN"))
            {
                //2024-05-07: Bảng Danh mục Chung
                sqlUpdateScript = @"CREATE TABLE [dbo].[DanhMucDungChung]( 
	[ID] [uniqueidentifier] NOT NULL, 
	[Ma] [nvarchar](50) NULL, 
	[ValueText] [nvarchar](200) NULL, 
	[ValueNumber] [money] NULL, 
	[LastUpdated] [datetime] NULL, 
 CONSTRAINT [PK_DanhMucDungChung] PRIMARY KEY CLUSTERED  
( 
	[ID] ASC 
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY] 
) ON [PRIMARY] 
";
                // DanhMucDungChung stores rows of a code (Ma), a text value and a money value. ID
                // has no default, so inserts must supply it, and Ma has no unique constraint, so
                // one code can appear on several rows.
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

                // DanhMucDungChung insert trigger, ChangeType 1, under the same 'synchronizer'
                // login check as the other triggers.
                sqlUpdateScript = @"CREATE TRIGGER [dbo].[Trigger_Insert_DanhMucDungChung] 
ON [dbo].[DanhMucDungChung] 
FOR INSERT 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'DanhMucDungChung',@RecordID,1) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
                // DanhMucDungChung update trigger, ChangeType 2.
                sqlUpdateScript = @"--Update 
CREATE TRIGGER [dbo].[Trigger_Update_DanhMucDungChung] 
ON [dbo].[DanhMucDungChung] 
FOR UPDATE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Inserted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'DanhMucDungChung',@RecordID,2) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
			FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
                // DanhMucDungChung delete trigger, ChangeType 3.
                sqlUpdateScript = @"--Delete 
CREATE TRIGGER [dbo].[Trigger_Delete_DanhMucDungChung] 
ON [dbo].[DanhMucDungChung] 
FOR DELETE 
AS 
IF (SYSTEM_USER <> 'synchronizer') 
BEGIN 
	DECLARE @StoreID int 
	DECLARE @RecordID uniqueidentifier 
	 
	DECLARE	Cursor_RecordID CURSOR FOR  
	SELECT ID FROM Deleted 
	 
	OPEN Cursor_RecordID 
	FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
	 
	WHILE @@FETCH_STATUS = 0 
	BEGIN 
		DECLARE	Cursor_StoreID CURSOR FOR  
		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL 
		 
		OPEN Cursor_StoreID 
		FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		WHILE @@FETCH_STATUS = 0 
		BEGIN 
			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  
			VALUES (@StoreID,'DanhMucDungChung',@RecordID,3) 
			FETCH NEXT FROM Cursor_StoreID INTO @StoreID 
		END 
		FETCH NEXT FROM Cursor_RecordID INTO @RecordID 
		CLOSE Cursor_StoreID 
		DEALLOCATE Cursor_StoreID 
	END 
	 
	CLOSE Cursor_RecordID 
	DEALLOCATE Cursor_RecordID 
END 
";
                CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            }

            // This is where TheoDoiDiem itself receives DuocSuDung, as a nullable bit. The same
            // column exists on Backup_TheoDoiDiem and is read by the rewritten delete trigger.
            CommonLib.RunSQLNonQueryNoShowError(@"ALTER TABLE TheoDoiDiem ADD DuocSuDung bit");

            //Stored Procedures/Trigger


            //2020-11-05: Sửa PT__SoDuTaiKhoanTheoDoiTuong

            sqlUpdateScript = @"--Trường hợp ChungTu gốc GhiSo = 0, nhưng Phiếu GhiSo = 1, update GhiSo = 0 
UPDATE ChungTu SET GhiSo = 0 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 0 AND ISNULL(B.GhiSo,0) = 1  AND C.Ma <> 'HoaDonBanLe' ) 
";
            // Vouchers point to a source voucher through ChungTuGocID. This UPDATE finds each
            // child whose source has GhiSo 0 or NULL while the child has GhiSo 1, and sets the
            // child to 0; ISNULL makes NULL count as 0. Sources whose type Ma is 'HoaDonBanLe' are
            // left out, so their children keep their own GhiSo. Example: source NULL and child 1
            // gives child 0.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            sqlUpdateScript = @"--Trường hợp ChungTu gốc GhiSo = 1, nhưng Phiếu GhiSo = 0, update GhiSo = 1 
UPDATE ChungTu SET GhiSo = 1 WHERE ChungTuID IN ( 
SELECT B.ChungTuID 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu C ON C.ID = A.LoaiChungTuID 
WHERE ISNULL(A.GhiSo,0) = 1 AND ISNULL(B.GhiSo,0) = 0  AND C.Ma <> 'HoaDonBanLe' ) 
";
            // The mirror case: where the source has GhiSo 1 and the child 0 or NULL, the child is
            // set to 1. Each statement compares one source–child level, and a child that is NULL
            // under a source of 0 or NULL is not touched.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);
            // ALTER PROC replaces the body of Select_SoDuTaiKhoanTheoDoiTuong on every run. The
            // procedure returns the debit and credit balance of one account for one business party
            // as at @ThoiDiem. It picks a closing point from ThoiDiemKhoaSo at or before @ThoiDiem
            // and reads the opening DuNo and DuCo stored for that point in SoDuTheoDoiTuong. It
            // then adds GhiNo and GhiCo entries from vouchers dated from that point up to
            // @ThoiDiem, both ends inclusive.
            sqlUpdateScript = @"ALTER  PROC [dbo].[Select_SoDuTaiKhoanTheoDoiTuong] 
	@TaiKhoanID uniqueidentifier, 
	@DoiTuongNghiepVuID uniqueidentifier, 
	@ThoiDiem DateTime 
AS 
DECLARE @DuCoDauKy money, @DuNoDauKy money 
DECLARE @PhatSinhCoTrongKy money, @PhatSinhNoTrongKy money 
DECLARE @ThoiDiemKhoaSoGanNhat DateTime 
 
 
SELECT @ThoiDiemKhoaSoGanNhat = ThoiDiem 
FROM ThoiDiemKhoaSo 
WHERE ThoiDiem <= @ThoiDiem 
 
IF(@ThoiDiemKhoaSoGanNhat IS NULL) 
BEGIN  
	SET @ThoiDiemKhoaSoGanNhat = 'Jan  1 1900' 
END 
ELSE 
BEGIN 
	SELECT @DuNoDauKy = DuNo, @DuCoDauKy = DuCo, @ThoiDiemKhoaSoGanNhat = B.ThoiDiem 
	FROM SoDuTheoDoiTuong A INNER JOIN ThoiDiemKhoaSo B ON A.ThoiDiemKhoaSoID = B.ID 
	WHERE TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuID = @DoiTuongNghiepVuID AND B.ThoiDiem = @ThoiDiemKhoaSoGanNhat 
END 
 
SELECT @PhatSinhNoTrongKy = SUM(GiaTri) 
FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID 
	INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuID 
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID AND (@ThoiDiemKhoaSoGanNhat <= CT.Ngay AND CT.Ngay <= @ThoiDiem) 
 
SELECT @PhatSinhCoTrongKy = SUM(GiaTri) 
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID 
	INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuID 
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID AND (@ThoiDiemKhoaSoGanNhat <= CT.Ngay AND CT.Ngay <= @ThoiDiem) 
 
IF(@DuCoDauKy IS NULL) SET @DuCoDauKy=0 
IF(@DuNoDauKy IS NULL) SET @DuNoDauKy=0 
IF(@PhatSinhCoTrongKy IS NULL) SET @PhatSinhCoTrongKy=0 
IF(@PhatSinhNoTrongKy IS NULL) SET @PhatSinhNoTrongKy=0 
SELECT @DuCoDauKy + @PhatSinhCoTrongKy AS DuCo, @DuNoDauKy + @PhatSinhNoTrongKy AS DuNo 
";
            // With no closing point, the procedure starts from the fixed early date in its code
            // with zero opening balances. Every NULL is set to 0 before adding, so an opening DuNo
            // of 100 plus 50 of debits gives DuNo 150, and a party with no entries gets 0 and 0.
            // Debit and credit come back as two separate columns and are not netted.
            CommonLib.RunSQLNonQueryNoShowError(sqlUpdateScript);

            //2024-01-15: Chuẩn hóa lại các Phiếu có GhiSo không nhất quán với Chứng từ gốc.
            ChuanHoaPhieuSaiThread();
            #endregion
        }
    }
}
