/*
 * Brings an existing database up to the schema and reference data the portal expects. It does this
 * by sending a long, fixed sequence of SQL statements, one per call, through
 * GeneralLibs.CommonLib.RunSQLNonQueryNoShowError, after first deleting a local error log once it
 * reaches a size limit. The statements create tables, add columns, replace a procedure and two
 * views, insert fixed document-type and function rows, rewrite display captions and remove some
 * ledger rows. They also create triggers on four new tables that queue every insert, update and
 * delete into SynInfo once per non-owner store, except changes made by the synchronizer login.
 * Nothing records which steps already ran, so the same statements go out on every call. Later
 * steps depend on earlier ones, such as a view reading columns added just before it and triggers
 * and indexes needing their tables; the method then calls ChuanHoaPhieuSaiThread.
 */
namespace Portal {
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm {
        /// <summary>
        /// Takes no input and returns nothing. Each statement is sent in its own call, which is
        /// required for CREATE TRIGGER, ALTER VIEW and ALTER PROC because SQL Server wants each of
        /// those to start its own batch. It also keeps a statement the server rejects, such as a
        /// CREATE TABLE for a table that already exists, apart from the others. How such a
        /// rejection is reported or ignored is decided inside the helper, not in this method.
        /// </summary>
        private void TryRunSQLChange() {
            #region remove oldlogs
            // The log trim has its own try block with an empty catch, so the schema steps below
            // still run in every case. That covers a missing file, which makes FileInfo.Length
            // throw FileNotFoundException, as well as a locked file or a denied delete.
            try {
                var path = "C:\\LoiDongBo.txt";
                // Dividing the long byte count by 1,048,576 truncates to whole megabytes. For
                // example, 157,286,400 bytes gives exactly 150, so the file is deleted, while
                // 157,286,399 bytes gives 149 and it is kept.
                var length = (new System.IO.FileInfo(path)).Length / (1024 * 1024); // byte to MB
                if (length >= 150) {
                    // The whole file is removed rather than shortened, so every earlier entry in
                    // it is lost at once.
                    System.IO.File.Delete(path);
                }
            }
            catch (System.Exception) { }
            #endregion remove oldlogs

            // ImageVatTuHangHoa
            var sql = "CREATE TABLE [dbo].[ImageVatTuHangHoa]( \n" +
                        "	[ID] [uniqueidentifier] NOT NULL PRIMARY KEY CLUSTERED , \n" +
                        "	[VatTuHangHoaID] [uniqueidentifier] NULL, \n" +
                        "	[AnhImage] [varbinary](max) NULL, \n" +
                        ") \n";
            // One row per image, keyed by its own ID through a clustered primary key, with the
            // image bytes stored inline as varbinary(max). VatTuHangHoaID is nullable and has no
            // foreign key here, so this table alone blocks neither several images for one item nor
            // images whose item no longer exists.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            // HanSuDung
            sql = "CREATE TABLE [dbo].[HanSuDung]( \n" +
                    "	[ID] [uniqueidentifier] NOT NULL PRIMARY KEY CLUSTERED , \n" +
                    "	[VatTuHangHoaID] [uniqueidentifier] NOT NULL, \n" +
                    "	[SoChungTu] [nvarchar](50) NULL, \n" +
                    "	[NgayChungTu] [datetime] NULL, \n" +
                    "	[DateExpire] [datetime] NULL, \n" +
                    "	[SoLuongTon] [money] NULL, \n" +
                    "	[SoLuongTonTheoKhoDangText] [nvarchar](4000) NULL, \n" +
                    "	[SoLuongNhap] [money] NULL, \n" +
                    "	[SoLo] [nvarchar](50) NULL, \n" +
                    "	[NgayConLai] [int] NULL ) \n";
            // Apart from ID, VatTuHangHoaID is the only required column, so every row must name an
            // item; the document, date, quantity and lot columns may all stay NULL. Quantities are
            // money, which keeps four decimal places, and the per-warehouse stock figure is held
            // as text of up to 4000 characters.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            // ALTER rather than CREATE: this replaces the procedure body on every run and needs
            // the procedure to exist already. The inner join to CT matches documents whose
            // ChungTuGocID points back at A, so the result has one row per such child document,
            // and the warehouse name comes from the child. An invoice with no child, customer,
            // currency, tax rate or warehouse match returns no row at all.
            sql = "ALTER PROC [dbo].[Select_ChiTietHoaDonBanHang] \n" +
                      "	@ChungTuID  Uniqueidentifier \n" +
                      "AS  \n" +
                      "SELECT A.Text1 KyHieuHoaDon, A.So SoHieuHoaDon, A.Ngay, A.TenNguoiThucHien AS TenKH,E.Ten Kho, B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH, \n" +
                      "	C.Ma MaTienTe, A.TyGiaThucTe TyGia, A.DienGiai, \n" +
                      "	D.MucThueSuat*100 AS MucThueSuat , A.Value1 TienHangNT, A.Value2 TienHangQD, A.Value5 TienVatNT, CAST(A.Value6 AS nvarchar) AS TienVatQD, \n" +
                      "	A.SoTienNT TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar) AS TongTienThanhToanQD, A.Value13 - A.SoTienNT TongTienChietKhau, \n" +
                      "	N'' AS TongSoTienBangChu \n" +
                      "FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID \n" +
                      "		INNER JOIN DoiTuongNghiepVu B On A.DoiTuongNghiepVu1ID = B.ID  \n" +
                      "		INNER JOIN TienTe C On A.TienTeID = C.ID  \n" +
                      "		INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID \n" +
                      "		INNER JOIN Kho E ON E.ID = CT.Kho1ID \n" +
                      "WHERE A.ChungTuID = @ChungTuID \n";
            // Worked values for the computed columns: a tax rate stored as 0.1 is returned as 10,
            // and Value13 = 1,000,000 with SoTienNT = 950,000 gives a discount of 50,000.
            // TienVatQD and TongTienThanhToanQD are cast to nvarchar with no length, which in
            // T-SQL CAST means 30 characters, so callers receive those two totals as text rather
            // than numbers.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            #region ThemText_HH
            //Add to [KhoanMucChungTu]
            sql = "ALTER TABLE KhoanMucChungTu ADD DateExpire Datetime, SoLo nvarchar(200), SoDangKy nvarchar(200)";
            // The three columns are added in one ALTER TABLE, which the server applies as a unit.
            // If any one of them already exists the whole statement fails and none of the others
            // is added. This must run before the receipt view below, which reads A.DateExpire and
            // A.SoLo and would be rejected if they were missing.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);
            #endregion ThemText_HH

            #region SoSanhGiaMuaBan

            // Each row is one line item A of a document B. B's optional source document C and that
            // source's tax rate D are joined with LEFT JOIN, so a missing source keeps the row.
            // The posting flag is taken from C when a source exists and from B otherwise. So an
            // unposted B with a posted source is included, while a posted B whose source is
            // unposted is left out.
            sql = "ALTER VIEW [dbo].[NhatKyNhapKho] \n" +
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
            // The type filter compares B.LoaiChungTuID with a scalar subquery on Ma =
            // 'PhieuNhapKho'. If no such row exists the comparison is NULL and the view returns
            // nothing; if more than one row has that Ma, reading the view raises an error.
            // MucThueSuat comes from the source document, so it is NULL for items whose document
            // has no source.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            // Uses the same join shape and posting rule as the receipt view, but filters on
            // 'PhieuXuatKho' and has no tax join. It exposes both documents' GhiSo flags and the
            // LastUpdated stamps of the document and the line item, so a reader can compare them
            // directly.
            sql = "ALTER VIEW [dbo].[NhatKyXuatKho]  \n" +
                  "AS  \n" +
                  "SELECT     A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,   \n" +
                  "                      A.Value2 AS DonGiaQD, A.Value1 * A.Value2  AS ThanhTienQD, A.Value6 GiaThanhToan, A.Value7 ThanhTienThanhToan,  \n" +
                  "                       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,   \n" +
                  "                      B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, C.GhiSo GhiSoPhieu, B.GhiSo, B.LastUpdated LastUpdatedPhieu, A.LastUpdated LastUpdatedKhoanMuc  \n" +
                  "FROM         dbo.KhoanMucChungTu AS A INNER JOIN  \n" +
                  "                      dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID LEFT OUTER JOIN  \n" +
                  "                      dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID  \n" +
                  "WHERE     ((C.GhiSo = 1 AND C.ChungTuID IS NOT NULL) --Nếu có ChungTuGoc --> ChungTuGoc cần GhiSo = 1 \n" +
                  "           OR (B.GhiSo = 1 AND C.ChungTuID IS NULL)) -- Nếu không có ChungTuGoc, thì Phiếu cần GhiSo = 1 \n" +
                  "						AND	(B.LoaiChungTuID = (SELECT     ID  \n" +
                  "                            FROM          dbo.LoaiChungTu  \n" +
                  "                            WHERE      (Ma = 'PhieuXuatKho'))) \n" +
                  "";
            // Unlike the receipt view, ThanhTienQD here is computed as quantity times unit price
            // instead of being read from a stored total. For example, Value1 = 3 and Value2 =
            // 20,000 give 60,000, and a NULL in either operand gives a NULL total.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            // From here on each column is added by its own statement, so a column that already
            // exists does not stop the others the way it would in the grouped ALTER above. New
            // columns are nullable and have no default, so existing rows read NULL in them until
            // something writes a value.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD SoTienTruTichLuy money");

            #endregion SoSanhGiaMuaBan

            //UserDuyetID
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD [UserDuyetID] uniqueidentifier");


            #region --SoTienThuong
            // A single money column on the document header; like the other added columns it starts
            // as NULL on every existing document.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD SoTienThuong money");
            #endregion --SoTienThuong

            #region --ThongTinHoaDon
            //ThongTinHoaDon
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD ThongTinHoaDon nvarchar(Max)");
            //ThongTinHoaDonServer
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE ChungTu ADD ThongTinHoaDonServer nvarchar(Max)");
            #endregion

            // KhoIDs is stored as one unbounded text value per role; this step adds the column
            // only and sets no content or format for it.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE [Role] ADD KhoIDs nvarchar(Max)");

            #region TAO GIA MUA BAN NHAP XUAT
            // The three columns on this table are added in separate statements for the same reason
            // as above. The table name is bracketed in the first and bare in the other two, which
            // makes no difference to the server.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE [NhoGiaMuaBanNhapXuat] ADD LastUpdated Datetime");
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE NhoGiaMuaBanNhapXuat ADD GiaMua money");
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE NhoGiaMuaBanNhapXuat ADD GiaBan money");


            #endregion

            #region Bo sung cau hinh Hang Khong Thue
            // A nullable bit: existing items get NULL, which equals neither 1 nor 0. A filter such
            // as HangKhongThue = 0 therefore does not match them unless NULL is handled
            // explicitly.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE VatTuHangHoa ADD HangKhongThue bit");
            #endregion Bo sung cau hinh Hang Khong Thue

            #region PhanTram thue
            // PhanTramThue is text and PhanTramThue1 is money, so a rate can be held in both
            // forms. Nothing in this method keeps the two in step.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE VatTuHangHoa ADD PhanTramThue nvarchar(20)");
            // Added as a separate statement, so it still lands even if the text column above
            // already existed and its ALTER was rejected.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE VatTuHangHoa ADD PhanTramThue1 money");
            #endregion PhanTram thue

            //1.MayTinh
            //NganHang
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE MayTinh ADD NganHangBIN nvarchar(500)");

            //STK
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE MayTinh ADD STK nvarchar(50)");

            //2.GhiChu
            //NganHang			
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE GhiChu ADD NganHangBIN nvarchar(500)");

            #region Phieu ban noi bo
            // The row is inserted with a fixed ID instead of NEWID(), so every database gets the
            // same key for this document type. A later run sends the same insert with the same ID
            // again. The other values, including the prefix and the number length of 7, are copied
            // as given.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[LoaiChungTu] ([ID],[Ma],[Ten],[TienToSoHieuMacDinh],[DoDaiSoHieuMacDinh],[AutoSave],[NhoGiaMuaBanNhapXuat],[SapXepKhoanMucTheoTen]) \n" +
                                                         "     VALUES ('a8d36d29-ddb5-4a4b-aca7-87d2a09de81b','PhieuBanNoiBo',N'Phiếu bán nội bộ','XNB',7,0,1,1) \n");
            #endregion

            #region Phieu mua noi bo
            // Same shape as the internal sales type above, with its own fixed ID, code, name and
            // number prefix.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[LoaiChungTu] ([ID],[Ma],[Ten],[TienToSoHieuMacDinh],[DoDaiSoHieuMacDinh],[AutoSave],[NhoGiaMuaBanNhapXuat],[SapXepKhoanMucTheoTen]) \n" +
                                                             "     VALUES ('FDA30F60-30A9-A09C-53B4-3A0A2495B8C2','PhieuMuaNoiBo',N'Phiếu mua nội bộ','MNB',7,0,1,1) \n");
            #endregion


            #region sqlInsertFunctionNoiBo

            //Hóa đơn
            //FrmDanhSachHoaDonBanHang_NoiBo
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('05B0AD0C-1ABC-4939-589E-3A09F7C21543',	'5B0EAF9A-CB6E-4E54-B0A8-EBB435F8C223',	'FrmDanhSachHoaDonBanHang_NoiBo',	N'Danh sách Phiếu bán nội bộ', 63) \n");
            //FrmEditHoaDonBanHang_NoiBo
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('59125DBB-3AD6-ECB9-2C45-3A09F7C2D1ED',	'5B0EAF9A-CB6E-4E54-B0A8-EBB435F8C223',	'FrmEditHoaDonBanHang_NoiBo',	N'Sửa trực tiếp phiếu bán nội bộ', 63) \n");
            //FrmThongKeBanHang_NoiBo   
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('7E4F4AC9-CCAB-3DC1-6C3E-3A09F7C37DE8',	'A9BF486A-C4FD-4EC7-A420-D45916D403EE',	'FrmThongKeBanHang_NoiBo',	N'Thống kê bán nội bộ',	4) \n");

            //FrmDanhSachHoaDonMuaHang_NoiBo | 25CA94FB...
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('F96AA484-329B-4E39-3415-3A0A333DE2A2',	'25CA94FB-B0BC-45D7-ACE0-8EC4D08AA671',	N'FrmDanhSachHoaDonMuaHang_NoiBo',	N'Danh sách mua nội bộ',	63) \n");
            //FrmEditHoaDonMuaHang_NoiBo | 25CA94FB...
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('58314384-D54E-F499-2FE1-3A0A333E5972',	'25CA94FB-B0BC-45D7-ACE0-8EC4D08AA671',	N'FrmEditHoaDonMuaHang_NoiBo',	N'Phiếu mua nội bộ',	63) \n");
            //FrmThongKeMuaHang_NoiBo | A9BF486A...
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("INSERT INTO [dbo].[Function]([ID],[ParentFunctionID],[Name],[Description],[PosibleRight]) \n" +
                                                             "     VALUES('871B1ED3-AE8A-5AFA-8F3C-3A0A333F3FB3',	'A9BF486A-C4FD-4EC7-A420-D45916D403EE',	N'FrmThongKeMuaHang_NoiBo',	N'Thống kê mua nội bộ',	4) \n");
            #endregion sqlInsertFunctionNoiBo

            // Rewrites the old phrase in place inside TenHienThi and keeps the rest of each
            // caption, so a caption that merely contains the phrase keeps its surrounding text.
            // The LIKE filter limits the update to rows still holding the old phrase, so after the
            // first run it matches nothing and repeat runs change no rows.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("UPDATE GiaoDienFormDanhSachChungTu SET TenHienThi = REPLACE(TenHienThi, N'Giá bìa', N'Giá bán lẻ') WHERE TenHienThi LIKE '%Giá bìa%'");
            // Applies the same rewrite to the entry-form captions; the two tables are updated
            // independently, so one statement failing leaves the other's result in place.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("UPDATE GiaoDienNhapChungTu SET TenHienThi = REPLACE(TenHienThi, N'Giá bìa', N'Giá bán lẻ') WHERE TenHienThi LIKE '%Giá bìa%'");

            // KhuyenMai Theo Thoi gian nhom hang
            var sql0 = "CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang]( \n" +
                       "	[ID] [uniqueidentifier] NOT NULL, \n" +
                       "	[ChuongTrinhKhuyenMaiID] [uniqueidentifier] NOT NULL, \n" +
                       "	[NhomVatTuHangHoaID] [uniqueidentifier] NOT NULL, \n" +
                       "	[ChietKhauKhuyenMai] [money] NULL \n" +
                       " CONSTRAINT [PK_ChiTietKhuyenMaiTheoThoiGianNhomHang_1] PRIMARY KEY CLUSTERED  \n" +
                       "( \n" +
                       "	[ChuongTrinhKhuyenMaiID] ASC, \n" +
                       "	[NhomVatTuHangHoaID] ASC \n" +
                       ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] \n" +
                       ") ON [PRIMARY] \n";
            // The primary key is the pair of program and item group, not ID, so each group can
            // carry only one discount per program. A second row for the same pair is rejected
            // because IGNORE_DUP_KEY is OFF. ID is not covered by any key here, yet it is the
            // value the triggers below write into SynInfo.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql0);

            //Mặc định giá trị ban đầu
            sql = "ALTER TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] ADD  CONSTRAINT [DF_ChiTietKhuyenMaiTheoThoiGianNhomHang_ID]  DEFAULT (newid()) FOR [ID] \n";
            // The NEWID() default is added by a separate statement after the table exists, so
            // inserts that omit ID still satisfy NOT NULL. The constraint has a fixed name, so
            // once it exists the server rejects any repeat of this statement.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            // Insert trigger: for each row in Inserted it opens a second cursor over stores whose
            // Owner is not 'True' or is NULL, and writes one SynInfo row per such store with
            // ChangeType 1. For example, two inserted rows and three such stores give six SynInfo
            // rows, and with no such store nothing is written. The SYSTEM_USER test skips all of
            // this for the login named synchronizer, so changes applied under that login are not
            // queued again.
            sql = "CREATE TRIGGER [dbo].[Trigger_Insert_ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "FOR INSERT \n" +
                    "AS \n" +
                    "IF (SYSTEM_USER <> 'synchronizer') \n" +
                    "BEGIN \n" +
                    "	DECLARE @StoreID int \n" +
                    "	DECLARE @RecordID uniqueidentifier \n" +
                    "	 \n" +
                    "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                    "	SELECT ID FROM Inserted \n" +
                    "	 \n" +
                    "	OPEN Cursor_RecordID \n" +
                    "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "	 \n" +
                    "	WHILE @@FETCH_STATUS = 0 \n" +
                    "	BEGIN \n" +
                    "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                    "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                    "		 \n" +
                    "		OPEN Cursor_StoreID \n" +
                    "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		WHILE @@FETCH_STATUS = 0 \n" +
                    "		BEGIN \n" +
                    "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                    "			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,1) \n" +
                    "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		END \n" +
                    "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "		CLOSE Cursor_StoreID \n" +
                    "		DEALLOCATE Cursor_StoreID \n" +
                    "	END \n" +
                    "	 \n" +
                    "	CLOSE Cursor_RecordID \n" +
                    "	DEALLOCATE Cursor_RecordID \n" +
                    "END \n" +
                    "";
            // The inner store cursor is declared again on every pass of the outer loop, so it must
            // be closed and deallocated before the next pass. Moving those two statements after
            // the outer END would make the next record fail when it declares a cursor name that
            // still exists. The outer FETCH placed just before them does not touch the inner
            // cursor.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            //Update
            sql = "--Update \n" +
                    "CREATE TRIGGER [dbo].[Trigger_Update_ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "FOR UPDATE \n" +
                    "AS \n" +
                    "IF (SYSTEM_USER <> 'synchronizer') \n" +
                    "BEGIN \n" +
                    "DECLARE @StoreID int \n" +
                    "	DECLARE @RecordID uniqueidentifier \n" +
                    "	 \n" +
                    "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                    "	SELECT ID FROM Inserted \n" +
                    "	 \n" +
                    "	OPEN Cursor_RecordID \n" +
                    "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "	 \n" +
                    "	WHILE @@FETCH_STATUS = 0 \n" +
                    "	BEGIN \n" +
                    "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                    "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                    "		 \n" +
                    "		OPEN Cursor_StoreID \n" +
                    "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		WHILE @@FETCH_STATUS = 0 \n" +
                    "		BEGIN \n" +
                    "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                    "			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,2) \n" +
                    "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		END \n" +
                    "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "		CLOSE Cursor_StoreID \n" +
                    "		DEALLOCATE Cursor_StoreID \n" +
                    "	END \n" +
                    "	 \n" +
                    "	CLOSE Cursor_RecordID \n" +
                    "	DEALLOCATE Cursor_RecordID \n" +
                    "END \n" +
                    "";
            // Update trigger: runs the same nested loop, reading row images from Inserted and
            // writing ChangeType 2. An UPDATE that matches no rows still fires it, but Inserted is
            // then empty and nothing is written.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            //Delete
            sql = "--Delete \n" +
                    "CREATE TRIGGER [dbo].[Trigger_Delete_ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "ON [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang] \n" +
                    "FOR DELETE \n" +
                    "AS \n" +
                    "IF (SYSTEM_USER <> 'synchronizer') \n" +
                    "BEGIN \n" +
                    "	DECLARE @StoreID int \n" +
                    "	DECLARE @RecordID uniqueidentifier \n" +
                    "	 \n" +
                    "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                    "	SELECT ID FROM Deleted \n" +
                    "	 \n" +
                    "	OPEN Cursor_RecordID \n" +
                    "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "	 \n" +
                    "	WHILE @@FETCH_STATUS = 0 \n" +
                    "	BEGIN \n" +
                    "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                    "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                    "		 \n" +
                    "		OPEN Cursor_StoreID \n" +
                    "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		WHILE @@FETCH_STATUS = 0 \n" +
                    "		BEGIN \n" +
                    "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                    "			VALUES (@StoreID,'ChiTietKhuyenMaiTheoThoiGianNhomHang',@RecordID,3) \n" +
                    "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                    "		END \n" +
                    "		FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                    "		CLOSE Cursor_StoreID \n" +
                    "		DEALLOCATE Cursor_StoreID \n" +
                    "	END \n" +
                    "	 \n" +
                    "	CLOSE Cursor_RecordID \n" +
                    "	DEALLOCATE Cursor_RecordID \n" +
                    "END \n" +
                    "";
            // Delete trigger: reads IDs from Deleted, because Inserted is empty for a delete, and
            // writes ChangeType 3. With the two triggers above, each insert, update and delete on
            // this table yields one SynInfo entry per non-owner store.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sql);

            //Xoa but toan cua chung tu khong ghi so
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("DELETE FROM ButToan WHERE ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE GhiSo = 0)");

            //Hang the
            var sqlDMHangThe = "CREATE TABLE [dbo].[A0_DMHangThe]( \n" +
                                "	[ID] [uniqueidentifier] NOT NULL DEFAULT (newid()), \n" +
                                "	[Ma] [nvarchar](50) NULL, \n" +
                                "	[Ten] [nvarchar](200) NULL, \n" +
                                "	[PhanTramCK] [money] NULL, \n" +
                                "	[MucDiemDatDuoc] [int] NULL, \n" +
                                "	[MucDiemDatDuoc2] [int] NULL, \n" +
                                "	[SoNgayDuyTri] [int] NULL, \n" +
                                "	[MoTa] [nvarchar](500) NULL, \n" +
                                "	[InsertDate] [datetime] NULL, \n" +
                                "	[LastUpdated] [datetime] NULL, \n" +
                                "	[CreateByUser] [uniqueidentifier] NULL, \n" +
                                "	[UpdateByUser] [uniqueidentifier] NULL, \n" +
                                " CONSTRAINT [PK_A0_DMHangThe] PRIMARY KEY CLUSTERED ( [ID] ASC \n" +
                                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY], \n" +
                                " CONSTRAINT [UQ__A0_DMHangThe__3214CC9E553674BA] UNIQUE NONCLUSTERED ([Ma] ASC \n" +
                                ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] \n" +
                                ") ON [PRIMARY] \n";
            // ID defaults to NEWID() inline, and Ma has a unique constraint, so two tiers cannot
            // share a code. SQL Server treats NULL as a value for a UNIQUE constraint, so at most
            // one tier may leave Ma NULL.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlDMHangThe);

            // MucDiemDatDuoc2 is already in the CREATE TABLE above. This separate ALTER adds it to
            // databases whose A0_DMHangThe was created without it, and on a table that already has
            // the column the server rejects the statement.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("ALTER TABLE A0_DMHangThe ADD [MucDiemDatDuoc2] int");

            // Bảng Thành viên
            var sqlDMThanhVien = "CREATE TABLE [dbo].[A0_DMThanhVien]( \n" +
                             "	[ID] [uniqueidentifier] NOT NULL DEFAULT (newid()), \n" +
                             "	[HangTheID] [uniqueidentifier] NULL, \n" +
                             "	[MaThe] [nvarchar](50) NULL, \n" +
                             "	[HoTen] [nvarchar](200) NOT NULL, \n" +
                             "	[NgaySinh] [datetime] NULL, \n" +
                             "	[DiaChi] [nvarchar](200) NULL, \n" +
                             "	[GioiTinh] [nvarchar](50) NULL, \n" +
                             "	[DienThoai] [nvarchar](50) NULL, \n" +
                             "	[CMND] [nvarchar](50) NULL, \n" +
                             "	[Email] [nvarchar](200) NULL, \n" +
                             "	[Facebook] [nvarchar](200) NULL, \n" +
                             "	[SoHoaDonVuaMua] [nvarchar](200) NULL, \n" +
                             "	[MoTa] [nvarchar](200) NULL, \n" +
                             "	[InsertDate] [datetime] NULL, \n" +
                             "	[LastUpdated] [datetime] NULL, \n" +
                             "	[CreateByUser] [uniqueidentifier] NULL, \n" +
                             "	[UpdateByUser] [uniqueidentifier] NULL, \n" +
                             " CONSTRAINT [PK_A0_DMDMThanhVien] PRIMARY KEY CLUSTERED ([ID] ASC \n" +
                             ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON, FILLFACTOR = 80) ON [PRIMARY] \n" +
                             ") ON [PRIMARY] \n";
            // HoTen is the only required field besides ID. HangTheID is a nullable tier reference
            // with no foreign key, and MaThe has no unique constraint here, so neither a missing
            // tier nor a repeated card code is blocked at this level.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlDMThanhVien);

            //Bảng Theo dõi
            var sqlTheoDoiDiem = "CREATE TABLE [dbo].[A0_TheoDoiDiem]( \n" +
                            "	[ID] [uniqueidentifier] NOT NULL, \n" +
                            "	[ThanhVienID] [uniqueidentifier] NULL, \n" +
                            "	[ChungTuID] [uniqueidentifier] NULL, \n" +
                            "	[SoChungTu] [nvarchar](50) NULL, \n" +
                            "	[SoTienNT] [money] NULL, \n" +
                            "	[DiemCong] [money] NULL, \n" +
                            "	[DiemTruMuaHang] [money] NULL, \n" +
                            "	[DiemTruTangQua] [money] NULL, \n" +
                            "	[DuocSuDung] [bit] NULL, \n" +
                            "	[InsertDate] [datetime] NULL, \n" +
                            "	[LastUpdated] [datetime] NULL, \n" +
                            " CONSTRAINT [PK_TheoDoiDiem] PRIMARY KEY CLUSTERED ( [ID] ASC \n" +
                            ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] \n" +
                            ") ON [PRIMARY] \n";
            // Unlike the two tables above, ID has no default, so every insert must supply its own
            // ID or fail the NOT NULL rule. The primary key also omits FILLFACTOR, so it uses the
            // server's default fill factor rather than 80.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlTheoDoiDiem);

            // The filtered unique index allows only one row per ChungTuID while letting any number
            // of rows keep ChungTuID NULL. It can only be built after the table exists, and not
            // while the table already holds two rows with the same non-null ChungTuID.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError("CREATE UNIQUE INDEX UniqueChungTuID_TheoDoiDiem ON A0_TheoDoiDiem(ChungTuID) WHERE ChungTuID IS NOT NULL");
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlTheoDoiDiem);

            //Insert
            var sqlInsert = "CREATE TRIGGER [dbo].[Trigger_Insert_A0_TheoDoiDiem] \n" +
                        "ON [dbo].[A0_TheoDoiDiem] \n" +
                        "FOR INSERT \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,1) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // The points table gets the same trigger pattern as the promotion table: one SynInfo
            // row per record and non-owner store, ChangeType 1 for inserts, skipped for the
            // synchronizer login. Each trigger is sent in its own call because CREATE TRIGGER must
            // begin its batch.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlInsert);
            //Update
            var sqlUpdate = "CREATE TRIGGER [dbo].[Trigger_Update_A0_TheoDoiDiem] \n" +
                        "ON [dbo].[A0_TheoDoiDiem] \n" +
                        "FOR UPDATE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,2) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // Update counterpart with ChangeType 2. The queued ID is read from Inserted, so if an
            // update changes ID itself, the new value is the one recorded.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlUpdate);
            //Delete
            var sqlDelete = "CREATE TRIGGER [dbo].[Trigger_Delete_A0_TheoDoiDiem] \n" +
                        "ON [dbo].[A0_TheoDoiDiem] \n" +
                        "FOR DELETE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Deleted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_TheoDoiDiem',@RecordID,3) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "		FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // Delete counterpart with ChangeType 3, taking IDs from Deleted.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlDelete);

            //A0_DMThanhVien
            //Insert
            var sqlInsertDMThanhVien = "CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMThanhVien] \n" +
                        "ON [dbo].[A0_DMThanhVien] \n" +
                        "FOR INSERT \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,1) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // The member table gets the same three triggers. The table name written into SynInfo
            // is the literal 'A0_DMThanhVien', so renaming the table also means editing these
            // strings.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlInsertDMThanhVien);
            //Update
            var sqlUpdateDMThanhVien = "CREATE TRIGGER [dbo].[Trigger_Update_A0_DMThanhVien] \n" +
                        "ON [dbo].[A0_DMThanhVien] \n" +
                        "FOR UPDATE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,2) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // ChangeType 2 for updated members; the IDs come from Inserted.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlUpdateDMThanhVien);
            //Delete
            var sqlDeleteDMThanhVien = "CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMThanhVien] \n" +
                        "ON [dbo].[A0_DMThanhVien] \n" +
                        "FOR DELETE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Deleted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMThanhVien',@RecordID,3) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "		FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // ChangeType 3 for deleted members, with IDs taken from Deleted because Inserted is
            // empty on a delete.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlDeleteDMThanhVien);

            //A0_DMHangThe
            //Insert
            var sqlInsertDMHangThe = "CREATE TRIGGER [dbo].[Trigger_Insert_A0_DMHangThe] \n" +
                        "ON [dbo].[A0_DMHangThe] \n" +
                        "FOR INSERT \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMHangThe',@RecordID,1) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // The tier table's insert trigger, the last of the four trigger sets, writing
            // 'A0_DMHangThe' with ChangeType 1 per non-owner store.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlInsertDMHangThe);
            //Update
            var sqlUpdateDMHangThe = "CREATE TRIGGER [dbo].[Trigger_Update_A0_DMHangThe] \n" +
                        "ON [dbo].[A0_DMHangThe] \n" +
                        "FOR UPDATE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Inserted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMHangThe',@RecordID,2) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "			FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // ChangeType 2 for updated tiers; like the other update triggers it writes nothing
            // when the update touches no rows.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlUpdateDMHangThe);
            //Delete
            var sqlDeleteDMHangThe = "CREATE TRIGGER [dbo].[Trigger_Delete_A0_DMHangThe] \n" +
                        "ON [dbo].[A0_DMHangThe] \n" +
                        "FOR DELETE \n" +
                        "AS \n" +
                        "IF (SYSTEM_USER <> 'synchronizer') \n" +
                        "BEGIN \n" +
                        "	DECLARE @StoreID int \n" +
                        "	DECLARE @RecordID uniqueidentifier \n" +
                        "	 \n" +
                        "	DECLARE	Cursor_RecordID CURSOR FOR  \n" +
                        "	SELECT ID FROM Deleted \n" +
                        "	 \n" +
                        "	OPEN Cursor_RecordID \n" +
                        "	FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "	 \n" +
                        "	WHILE @@FETCH_STATUS = 0 \n" +
                        "	BEGIN \n" +
                        "		DECLARE	Cursor_StoreID CURSOR FOR  \n" +
                        "		SELECT StoreID FROM Store WHERE [Owner]!='True' OR [Owner] IS NULL \n" +
                        "		 \n" +
                        "		OPEN Cursor_StoreID \n" +
                        "		FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		WHILE @@FETCH_STATUS = 0 \n" +
                        "		BEGIN \n" +
                        "			INSERT INTO SynInfo([StoreID],[TableName],[RecordID],[ChangeType])  \n" +
                        "			VALUES (@StoreID,'A0_DMHangThe',@RecordID,3) \n" +
                        "			FETCH NEXT FROM Cursor_StoreID INTO @StoreID \n" +
                        "		END \n" +
                        "		FETCH NEXT FROM Cursor_RecordID INTO @RecordID \n" +
                        "		CLOSE Cursor_StoreID \n" +
                        "		DEALLOCATE Cursor_StoreID \n" +
                        "	END \n" +
                        "	 \n" +
                        "	CLOSE Cursor_RecordID \n" +
                        "	DEALLOCATE Cursor_RecordID \n" +
                        "END \n" +
                        "";
            // ChangeType 3 for deleted tiers. This is the last statement sent, so
            // ChuanHoaPhieuSaiThread below is reached only after every step above has gone to the
            // server.
            GeneralLibs.CommonLib.RunSQLNonQueryNoShowError(sqlDeleteDMHangThe);

            // ChuanHoaPhieu
            ChuanHoaPhieuSaiThread();
        }
    }
}
