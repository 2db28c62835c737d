-- Views over the vouchers (ChungTu / KhoanMucChungTu).
-- NhatKyNhapKho, NhatKyXuatKho and NhatKyKho carry the columns of the definitions the program
-- itself sends with ALTER VIEW; the others are the ledgers named by the code's queries.
-- Voucher lines: Value1 = quantity, Value2 = unit price, Value3 = amount, Value6/Value7 = payment
-- price/amount, Value12/Value13 = cover price/amount; a warehouse slip points to the invoice it
-- was made from through ChungTuGocID. Receipts are the goods receipts and the purchase list's slips
-- (PhieuBangKeMuaHang, the goods bought from individuals).
CREATE VIEW [dbo].[NhatKyNhapKho]
AS
SELECT A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, A.DateExpire, A.SoLo,
       B.Kho1ID AS KhoID, B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,
       A.Value2 * ISNULL(B.TyGiaThucTe, 1) AS DonGiaQD, A.Value1 * A.Value2 * ISNULL(B.TyGiaThucTe, 1) AS ThanhTienQD,
       A.Value6 AS GiaThanhToan, A.Value7 AS ThanhTienThanhToan, D.MucThueSuat,
       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,
       B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID,
       B.LastUpdated AS LastUpdatedPhieu, A.LastUpdated AS LastUpdatedKhoanMuc
FROM dbo.KhoanMucChungTu AS A
     INNER JOIN dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID
     LEFT OUTER JOIN dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID
     LEFT OUTER JOIN dbo.ThueSuat AS D ON D.ID = C.ThueSuat1ID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('PhieuNhapKho', 'PhieuBangKeMuaHang'))
GO
CREATE VIEW [dbo].[NhatKyXuatKho]
AS
SELECT A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, A.VatTuHangHoa1ID AS VatTuHangHoaID, B.Kho1ID AS KhoID,
       B.DoiTuongNghiepVu1ID, A.Value1 AS SoLuong,
       A.Value2 * ISNULL(B.TyGiaThucTe, 1) AS DonGiaQD, A.Value1 * A.Value2 * ISNULL(B.TyGiaThucTe, 1) AS ThanhTienQD,
       A.Value6 AS GiaThanhToan, A.Value7 AS ThanhTienThanhToan,
       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai,
       B.LoaiChungTuID, C.LoaiChungTuID AS LoaiChungTuGocID, C.GhiSo AS GhiSoPhieu, B.GhiSo,
       B.LastUpdated AS LastUpdatedPhieu, A.LastUpdated AS LastUpdatedKhoanMuc
FROM dbo.KhoanMucChungTu AS A
     INNER JOIN dbo.ChungTu AS B ON A.ChungTuID = B.ChungTuID
     LEFT OUTER JOIN dbo.ChungTu AS C ON B.ChungTuGocID = C.ChungTuID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma = 'PhieuXuatKho')
GO
CREATE VIEW [dbo].[NhatKyKho]
AS
SELECT A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, CAST(1 AS bit) AS NhapKho, A.VatTuHangHoa1ID AS VatTuHangHoaID,
       B.Kho1ID AS KhoID, A.Value1 AS SoLuong, A.Value2 * ISNULL(B.TyGiaThucTe, 1) AS DonGiaQD,
       A.Value3 * ISNULL(B.TyGiaThucTe, 1) AS ThanhTienQD, A.Value6 AS GiaThanhToan, A.Value7 AS ThanhTienThanhToan,
       A.Value12 AS GiaBia, A.Value13 AS ThanhTienGiaBia, A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai
FROM dbo.KhoanMucChungTu A
     INNER JOIN dbo.ChungTu B ON A.ChungTuID = B.ChungTuID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('PhieuNhapKho', 'PhieuBangKeMuaHang'))
UNION
SELECT A.ChungTuID, A.KhoanMucChungTuID, B.Ngay, CAST(0 AS bit) AS NhapKho, A.VatTuHangHoa1ID AS VatTuHangHoaID,
       B.Kho1ID AS KhoID, A.Value1 AS SoLuong, A.Value2 AS DonGiaQD, A.Value3 AS ThanhTienQD,
       A.Value6 AS GiaThanhToan, A.Value7 AS ThanhTienThanhToan, A.Value12 AS GiaBia, A.Value13 AS ThanhTienGiaBia,
       A.TaiKhoan1ID AS TaiKhoanNoID, A.TaiKhoan2ID AS TaiKhoanCoID, B.DienGiai
FROM dbo.KhoanMucChungTu A
     INNER JOIN dbo.ChungTu B ON A.ChungTuID = B.ChungTuID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma = 'PhieuXuatKho')
GO
-- Receipts and issues without the internal ones: slips made from a warehouse transfer or an
-- internal sale/purchase, and vouchers flagged NoiBo.
CREATE VIEW [dbo].[NhatKyNhapKhoKhongTinhNoiBo]
AS
SELECT N.ChungTuID, N.KhoanMucChungTuID, N.Ngay, N.VatTuHangHoaID, N.KhoID, N.DoiTuongNghiepVu1ID,
       N.SoLuong, N.DonGiaQD, N.ThanhTienQD
FROM dbo.NhatKyNhapKho N
     INNER JOIN dbo.ChungTu B ON B.ChungTuID = N.ChungTuID
WHERE ISNULL(B.NoiBo, 0) = 0
  AND (N.LoaiChungTuGocID IS NULL OR N.LoaiChungTuGocID NOT IN
       (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('PhieuChuyenKho', 'PhieuMuaNoiBo', 'PhieuBanNoiBo')))
GO
CREATE VIEW [dbo].[NhatKyXuatKhoKhongTinhNoiBo]
AS
SELECT X.ChungTuID, X.KhoanMucChungTuID, X.Ngay, X.VatTuHangHoaID, X.KhoID, X.DoiTuongNghiepVu1ID,
       X.SoLuong, X.DonGiaQD, X.ThanhTienQD
FROM dbo.NhatKyXuatKho X
     INNER JOIN dbo.ChungTu B ON B.ChungTuID = X.ChungTuID
WHERE ISNULL(B.NoiBo, 0) = 0
  AND (X.LoaiChungTuGocID IS NULL OR X.LoaiChungTuGocID NOT IN
       (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('PhieuChuyenKho', 'PhieuMuaNoiBo', 'PhieuBanNoiBo')))
GO
-- Goods received from a purchase invoice or a sales return, with the supplier/customer.
CREATE VIEW [dbo].[NhatKyMuaHangVaHangBanTraLai]
AS
SELECT N.ChungTuID, N.KhoanMucChungTuID, N.Ngay, N.VatTuHangHoaID, N.KhoID,
       ISNULL(G.DoiTuongNghiepVu1ID, N.DoiTuongNghiepVu1ID) AS DoiTuongNghiepVuID,
       N.SoLuong, N.DonGiaQD AS DonGia, N.ThanhTienQD AS ThanhTien
FROM dbo.NhatKyNhapKho N
     INNER JOIN dbo.ChungTu B ON B.ChungTuID = N.ChungTuID
     INNER JOIN dbo.ChungTu G ON G.ChungTuID = B.ChungTuGocID
WHERE G.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('HoaDonMuaHang', 'HangBanTraLai'))
GO
-- Goods issued for a sale (wholesale, retail, online) or a purchase return: quantities only.
CREATE VIEW [dbo].[NhatKyBanHangVaHangMuaTraLaiChiCoSoLuong]
AS
SELECT X.Ngay, X.VatTuHangHoaID, X.KhoID, X.SoLuong
FROM dbo.NhatKyXuatKho X
     INNER JOIN dbo.ChungTu B ON B.ChungTuID = X.ChungTuID
     INNER JOIN dbo.ChungTu G ON G.ChungTuID = B.ChungTuGocID
WHERE G.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'HangMuaTraLai'))
GO
CREATE VIEW [dbo].[NhatKyKhoChiCoSoLuong]
AS
SELECT A.KhoanMucChungTuID, B.Ngay, B.Kho1ID AS KhoID, A.VatTuHangHoa1ID AS VatTuHangHoaID,
       A.Value1 AS SoLuongNhap, CAST(0 AS decimal(19, 4)) AS SoLuongXuat
FROM dbo.KhoanMucChungTu A
     INNER JOIN dbo.ChungTu B ON A.ChungTuID = B.ChungTuID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma IN ('PhieuNhapKho', 'PhieuBangKeMuaHang'))
UNION ALL
SELECT A.KhoanMucChungTuID, B.Ngay, B.Kho1ID AS KhoID, A.VatTuHangHoa1ID AS VatTuHangHoaID,
       CAST(0 AS decimal(19, 4)) AS SoLuongNhap, A.Value1 AS SoLuongXuat
FROM dbo.KhoanMucChungTu A
     INNER JOIN dbo.ChungTu B ON A.ChungTuID = B.ChungTuID
WHERE B.LoaiChungTuID IN (SELECT ID FROM dbo.LoaiChungTu WHERE Ma = 'PhieuXuatKho')
GO
-- Every warehouse and every account, ignoring the per-store lists (Store_TaiKhoan).
CREATE VIEW [dbo].[KhoAll]
AS
SELECT ID, Ma, Ten, DiaChi, ThuocTinh, Disable FROM dbo.Kho
GO
CREATE VIEW [dbo].[TaiKhoanAll]
AS
SELECT ID, SoHieu, Ten, TenTiengAnh, TaiKhoanChaID, TinhChatTaiKhoanID, LaTaiKhoanCongNo FROM dbo.TaiKhoan
GO
-- The quotation list counts rows of BaoGia: the quotations are kept in A0_BaoGia.
CREATE VIEW [dbo].[BaoGia]
AS
SELECT ID, DienGiai, LoaiBaoGia, NgayBatDau, NgayKetThuc, NgayTao, LastUpdated FROM dbo.A0_BaoGia
GO
