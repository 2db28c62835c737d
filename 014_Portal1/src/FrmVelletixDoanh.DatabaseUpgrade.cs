/*
 * Brings the connected SQL Server database up to the schema and reference data the form's code
 * expects, after first trimming an oversized local log file. TryRunSQLChange sends a fixed list of
 * independent statements one by one through CommonLib.RunSQLNonQueryNoShowError: CREATE TABLE,
 * ALTER TABLE ADD, ALTER VIEW/PROC, seed INSERTs, label UPDATEs and CREATE TRIGGER. The list is
 * issued in full on every run, so statements that target objects already present fail at the
 * server, and the method depends on the helper not stopping it when that happens. Order matters
 * where later statements read columns or tables created by earlier ones. The last step hands off
 * to ChuanHoaPhieuSaiThread.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using ListForms;
using DevExpress.XtraBars;
using DevExpress.Data;
using DevExpress.Utils;
using System.Drawing;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Runs the whole upgrade list top to bottom with no version check, so every statement must
        /// tolerate being reissued against an already upgraded database; new steps belong before
        /// the final ChuanHoaPhieuSaiThread call and after anything they depend on.
        /// </summary>
        private void TryRunSQLChange()
        {
            // The log cleanup is isolated in its own try so that a missing file or a failed delete
            // does not stop the SQL steps below; FileInfo.Length throws when the file does not
            // exist, and the empty catch swallows that.
            try
            {
                string file = @"C:\LoiDongBo.txt";
                System.IO.FileInfo f = new System.IO.FileInfo(file);
                // Integer division converts bytes to whole megabytes, rounding down: 160,000,000
                // bytes / 1024 = 156,250, and / 1024 again = 152, which reaches the 150 limit and
                // deletes the file; 157,000,000 bytes gives 149 and keeps it.
                long size = f.Length / 1024 / 1024;
                if (size >= 150)
                    System.IO.File.Delete(file);
            }
            catch (Exception e1)
            {

            }
            //Table Image
            string sqlchange = "CREATE TABLE [dbo].[ImageVatTuHangHoa](" +
           "	[ID] [uniqueidentifier] NOT NULL PRIMARY KEY CLUSTERED ," +
          "	[VatTuHangHoaID] [uniqueidentifier] NULL, " +
          "	[AnhImage] [varbinary](max) NULL, ) ";
            // Creates the image table with a clustered GUID key and no default, so whoever inserts
            // rows must supply ID; VatTuHangHoaID is nullable and has no foreign key here.
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);


            // Creates the expiry tracking table; VatTuHangHoaID is the only required column
            // besides ID, and quantities use the money type like the rest of the schema.
            sqlchange = @"CREATE TABLE [dbo].[HanSuDung](
	[ID] [uniqueidentifier] NOT NULL PRIMARY KEY CLUSTERED ,
	[VatTuHangHoaID] [uniqueidentifier] NOT NULL,
	[SoChungTu] [nvarchar](50) NULL,
	[NgayChungTu] [datetime] NULL,
	[DateExpire] [datetime] NULL,
	[SoLuongTon] [money] NULL,
	[SoLuongTonTheoKhoDangText] [nvarchar](4000) NULL,
	[SoLuongNhap] [money] NULL,
	[SoLo] [nvarchar](50) NULL,
	[NgayConLai] [int] NULL ) ";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            
            // ALTER PROC only succeeds if the procedure already exists, and each run rewrites it
            // with this body. The INNER JOIN to CT keeps only invoices that have at least one
            // ChungTu row pointing back at them through ChungTuGocID; such an invoice with none
            // yields no row, and one with two yields two rows, each carrying that row's warehouse.
            // MucThueSuat is scaled by 100, so 0.1 comes out as 10. TongTienChietKhau is Value13
            // minus SoTienNT, so 1,100,000 and 1,000,000 give 100,000. TongSoTienBangChu is
            // returned as an empty Unicode string.
            sqlchange = "ALTER PROC [dbo].[Select_ChiTietHoaDonBanHang] " +
	"	@ChungTuID  Uniqueidentifier " +
	"AS  " +
	"SELECT A.Text1 KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, A.TenNguoiThucHien AS TenKH,E.Ten Kho, B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH, " +
	"	C.Ma MaTienTe, A.TyGiaThucTe TyGia, A.DienGiai, " +
	"	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value5 TienVatNT, CAST(A.Value6 AS nvarchar) AS TienVatQD, " +
	"	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, A.Value13 - A.SoTienNT TongTienChietKhau, " +
	"	N'' AS TongSoTienBangChu " +
	"FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID " +
	"		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  " +
	"		INNER JOIN TienTe C On A.TienTeID = C.ID  " +
	"		INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID " +
	"		INNER JOIN Kho E ON E.ID = CT.Kho1ID " +
	"WHERE A.ChungTuID = @ChungTuID ";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // All three columns are added in one ALTER TABLE, which SQL Server applies as a unit,
            // so if any one of them already exists none of the three is added by this statement.
            sqlchange = "ALTER TABLE KhoanMucChungTu ADD DateExpire Datetime, SoLo nvarchar(200), SoDangKy nvarchar(200)";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Must follow the column addition above because the view selects A.DateExpire and
            // A.SoLo. Each line ends with \n because the SQL text contains -- comments; without
            // the line break the comment would swallow the rest of the query. A row counts as
            // posted when its original document has GhiSo = 1, or, when there is no original, when
            // the document itself has GhiSo = 1. The tax rate comes from the original document
            // through a LEFT JOIN, so it is NULL for documents with no original. The scalar
            // subquery on LoaiChungTu raises an error at query time if more than one row has Ma
            // 'PhieuNhapKho'.
            sqlchange = "ALTER VIEW [dbo].[NhatKyNhapKho] \n" +
                "AS \n" +
                "SELECT     A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,  \n" +
                "                      A.Value2 AS DonGiaQD, A.Value3 AS ThanhTienQD,  A.Value6 GiaThanhToan, D.MucThueSuat, \n" +
                "                      A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,  \n" +
                "                      B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, A.DateExpire, A.SoLo \n" +
                "FROM         dbo.KhoanMucChungTu AS A INNER JOIN \n" +
                "                      dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID LEFT OUTER JOIN \n" +
                "                      dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID LEFT OUTER JOIN \n" +
                "                      dbo.ThueSuat AS D ON D.ID = C.ThueSuat1ID \n" +
                "WHERE     ((C.GhiSo = 1 AND C.ChungTuID IS NOT NULL) --Nếu có ChungTuGoc --> ChungTuGoc cần GhiSo = 1 \n" +
                "           OR (B.GhiSo = 1 AND C.ChungTuID IS NULL)) -- Nếu không có ChungTuGoc, thì Phiếu cần GhiSo = 1 \n" +
                "                        AND (B.LoaiChungTuID = (SELECT     ID \n" +
                "                            FROM          dbo.LoaiChungTu \n" +
                "                            WHERE      (Ma = 'PhieuNhapKho'))) \n";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);


            // Same posting filter as the receipt view, restricted to 'PhieuXuatKho'. ThanhTienQD
            // is computed rather than read from storage: quantity 3 at unit price 50,000 gives
            // 150,000. The verbatim part ends on the last column alias, and the appended text
            // starts with \n so that FROM is not glued to LastUpdatedKhoanMuc. GhiSo and
            // LastUpdated of both the document and its line are exposed for callers.
            sqlchange = @"ALTER VIEW [dbo].[NhatKyXuatKho] 
AS 
SELECT     A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,  
                      A.Value2 AS DonGiaQD, A.Value1 * A.Value2  AS ThanhTienQD, A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan, 
                       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,  
                      B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, C.GhiSo GhiSoPhieu, B.GhiSo, B.LastUpdated LastUpdatedPhieu, A.LastUpdated LastUpdatedKhoanMuc " +
"\nFROM         dbo.KhoanMucChungTu AS A INNER JOIN  \n" +
"                      dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID LEFT OUTER JOIN  \n" +
"                      dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID  \n" +
"WHERE     ((C.GhiSo = 1 AND C.ChungTuID IS NOT NULL) --Nếu có ChungTuGoc --> ChungTuGoc cần GhiSo = 1 \n" +
"           OR (B.GhiSo = 1 AND C.ChungTuID IS NULL)) -- Nếu không có ChungTuGoc, thì Phiếu cần GhiSo = 1 \n" +
						"AND	(B.LoaiChungTuID = (SELECT     ID  \n" +
"                            FROM          dbo.LoaiChungTu  \n" +
"                            WHERE      (Ma = 'PhieuXuatKho'))) \n";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Each column is added in a separate statement so that one column already existing
            // does not block the others.
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD [UserDuyetID] uniqueidentifier");
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD SoTienThuong money");
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE [Role] ADD KhoIDs nvarchar(Max)");

            // GiaMua and GiaBan are separate ALTERs for the same reason: either can exist without
            // the other.
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE NhoGiaMuaBanNhapXuat ADD GiaMua money");

            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE NhoGiaMuaBanNhapXuat ADD GiaBan money");

            // HangKhongThue is a bit flag, while PhanTramThue is stored as text of up to 20
            // characters rather than a number.
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE VatTuHangHoa ADD HangKhongThue bit");
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE VatTuHangHoa ADD PhanTramThue nvarchar(20)");


            // Seeds the internal sale document type with a hard-coded ID, number prefix 'XNB' and
            // a default number length of 7, so the row has the same key in every database that
            // runs this.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[LoaiChungTu] ([ID],[Ma],[Ten],[TienToSoHieuMacDinh],[DoDaiSoHieuMacDinh],[AutoSave],[NhoGiaMuaBanNhapXuat],[SapXepKhoanMucTheoTen]) " +
     "VALUES ('a8d36d29-ddb5-4a4b-aca7-87d2a09de81b','PhieuBanNoiBo',N'Phiếu bán nội bộ','XNB',7,0,1,1) "
);
            // Companion internal purchase type with prefix 'MNB'; same column layout and flags as
            // the sale type above.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[LoaiChungTu] ([ID],[Ma],[Ten],[TienToSoHieuMacDinh],[DoDaiSoHieuMacDinh],[AutoSave],[NhoGiaMuaBanNhapXuat],[SapXepKhoanMucTheoTen]) " +
"VALUES ('FDA30F60-30A9-A09C-53B4-3A0A2495B8C2','PhieuMuaNoiBo',N'Phiếu mua nội bộ','MNB',7,0,1,1) "
);
            // Registers the internal sales forms as Function rows under fixed parent IDs. Name
            // holds the form's identifier and Description its display text; the list and edit
            // entries carry PosibleRight 63, while the report entries carry 4.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('05B0AD0C-1ABC-4939-589E-3A09F7C21543',	'5B0EAF9A-CB6E-4E54-B0A8-EBB435F8C223',	'FrmDanhSachHoaDonBanHang_NoiBo',	N'Danh sách Phiếu bán nội bộ', 63) "
);

            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('59125DBB-3AD6-ECB9-2C45-3A09F7C2D1ED',	'5B0EAF9A-CB6E-4E54-B0A8-EBB435F8C223',	'FrmEditHoaDonBanHang_NoiBo',	N'Sửa trực tiếp phiếu bán nội bộ', 63) "
);
            // The internal sales report sits under a different parent ID than the list and edit
            // forms above.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('7E4F4AC9-CCAB-3DC1-6C3E-3A09F7C37DE8',	'A9BF486A-C4FD-4EC7-A420-D45916D403EE',	'FrmThongKeBanHang_NoiBo',	N'Thống kê bán nội bộ',	4) "
);
            // The internal purchase list and edit entries share their own parent ID; Name is
            // written as an N'' literal here, unlike the sales rows.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('F96AA484-329B-4E39-3415-3A0A333DE2A2',	'25CA94FB-B0BC-45D7-ACE0-8EC4D08AA671',	N'FrmDanhSachHoaDonMuaHang_NoiBo',	N'Danh sách mua nội bộ',	63) "
);
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('58314384-D54E-F499-2FE1-3A0A333E5972',	'25CA94FB-B0BC-45D7-ACE0-8EC4D08AA671',	N'FrmEditHoaDonMuaHang_NoiBo',	N'Phiếu mua nội bộ',	63) "
);
            // The purchase report shares its parent ID with the sales report row above.
            CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) " +
"VALUES('871B1ED3-AE8A-5AFA-8F3C-3A0A333F3FB3',	'A9BF486A-C4FD-4EC7-A420-D45916D403EE',	N'FrmThongKeMuaHang_NoiBo',	N'Thống kê mua nội bộ',	4) "
);

           // Renames the column caption in every stored grid layout; the LIKE filter restricts the
           // update to captions that still contain the old text, so once replaced, later runs
           // change nothing.
           CommonLib.RunSQLNonQueryNoShowError(@"UPDATE GiaoDienFormDanhSachChungTu SET TenHienThi = REPLACE(TenHienThi, N'Giá bìa', N'Giá bán lẻ') WHERE TenHienThi LIKE '%Giá bìa%'");
           // Same caption rename applied to the data entry layouts.
           CommonLib.RunSQLNonQueryNoShowError(@"UPDATE GiaoDienNhapChungTu SET TenHienThi = REPLACE(TenHienThi, N'Giá bìa', N'Giá bán lẻ') WHERE TenHienThi LIKE '%Giá bìa%'");

           // The primary key is the pair (ChuongTrinhKhuyenMaiID, NhomVatTuHangHoaID), not ID, so
           // a promotion can hold at most one discount row per product group.
           sqlchange = @"CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang](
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // The CREATE above gives ID no default, so this statement adds newid() as the default;
            // it fails once the named constraint already exists.
            sqlchange = @"ALTER TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] ADD  CONSTRAINT [DF_ChiTietKhuyenMaiTheoThoiGianNhomHang_ID]  DEFAULT (newid()) FOR [ID]
";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Ma is under a UNIQUE constraint, which in SQL Server also allows at most one row
            // with a NULL Ma. ID defaults to newid(), and the two point thresholds are separate
            // int columns.
            sqlchange = @"CREATE TABLE [dbo].[A0_DMHangThe](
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Adds MucDiemDatDuoc2 to databases whose A0_DMHangThe was created before the column
            // was part of the CREATE above; where the table was just created with it, this ALTER
            // fails at the server.
            CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE A0_DMHangThe ADD [MucDiemDatDuoc2] int");

            // Member table: HoTen is the only required text column, and HangTheID holds a plain
            // GUID with no foreign key declared here.
            sqlchange = @"CREATE TABLE [dbo].[A0_DMThanhVien](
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Point ledger table; unlike the two tables above, ID has no default, so inserts must
            // supply it.
            sqlchange = @"CREATE TABLE [dbo].[A0_TheoDoiDiem](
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
 CONSTRAINT [PK_TheoDoiDiem] PRIMARY KEY CLUSTERED ( [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
";
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

           // Filtered unique index: at most one ledger row per ChungTuID, while any number of rows
           // may have a NULL ChungTuID.
           CommonLib.RunSQLNonQueryNoShowError("CREATE UNIQUE INDEX UniqueChungTuID_TheoDoiDiem ON A0_TheoDoiDiem(ChungTuID) WHERE ChungTuID IS NOT NULL");
                       
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);


            // Sync logging trigger, skipped entirely when the session login is 'synchronizer'. For
            // each inserted ID it walks every Store whose Owner is not 'True' or is NULL, and
            // writes one SynInfo row with ChangeType 1. Two inserted rows and three such stores
            // give six SynInfo rows. Cursor_StoreID is declared, closed and deallocated inside
            // each outer pass, so it can be declared again for the next record.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_TheoDoiDiem]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Same fan-out for updates, reading IDs from Inserted, which holds the new row images,
            // and logging ChangeType 2.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_TheoDoiDiem]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Delete variant: IDs come from Deleted because Inserted is empty for a DELETE, and
            // the change is logged as ChangeType 3.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_TheoDoiDiem]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Same insert logging pattern as the ledger trigger, applied to the member table under
            // its own TableName.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMThanhVien]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Update logging for members, ChangeType 2.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_DMThanhVien]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Delete logging for members, reading Deleted, ChangeType 3.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMThanhVien]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Insert logging for card tiers, ChangeType 1.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMHangThe]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Update logging for card tiers, ChangeType 2.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Update_A0_DMHangThe]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Delete logging for card tiers, ChangeType 3; this is the last schema statement.
            sqlchange = @"CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMHangThe]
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
            CommonLib.RunSQLNonQueryNoShowError(sqlchange);

            // Runs only after every schema and seed statement above has been issued, so it sees
            // the upgraded tables, views and triggers.
            ChuanHoaPhieuSaiThread();
        }
    }
}
