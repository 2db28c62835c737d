-- Stored procedures the program calls, written from their callers: the parameters they are
-- called with and the columns the callers and the report templates read.
-- Voucher layout used throughout: an invoice (HoaDon*, Hang*TraLai) heads a warehouse slip
-- (PhieuNhapKho / PhieuXuatKho) whose ChungTuGocID points back to it; the item lines
-- (KhoanMucChungTu) hang on the slip, and ChungTuLienQuanID on a line names the invoice.
-- Header: Text1 = invoice series, So = number, DoiTuongNghiepVu1ID = customer/supplier,
-- Kho1ID/Kho2ID = warehouse out/in, Value1/Value2 = goods amount NT/QD, Value5/Value6 = VAT NT/QD,
-- Value13 = amount before discount, SoTienNT/SoTienQD = total. Lines: Value1 = quantity,
-- Value2/Value3 = price/amount, Value5 = amount before VAT, Value6/Value7 = price/amount paid,
-- Value8 = discount, Value12/Value13 = list price/amount. Postings: ButToan with GhiNo/GhiCo
-- holding the debit/credit account and every parent account.

---------------------------------------------------------------------------------------------
-- Company header
---------------------------------------------------------------------------------------------
CREATE PROC [dbo].[Select_ThongTinDoanhNghiep]
AS
SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*, Email.*, Fax.*, SoTaiKhoan.*, TenNganHang.*,
       N'' AS KyBaoCao, N'' AS TenNhaCungCap
FROM (SELECT ISNULL(MAX(GiaTri), N'') AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep,
     (SELECT ISNULL(MAX(GiaTri), N'') AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi,
     (SELECT ISNULL(MAX(GiaTri), N'') AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai,
     (SELECT ISNULL(MAX(GiaTri), N'') AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue,
     (SELECT ISNULL(MAX(GiaTri), N'') AS Email FROM Config WHERE Ma = N'Email') Email,
     (SELECT ISNULL(MAX(GiaTri), N'') AS Fax FROM Config WHERE Ma = N'Fax') Fax,
     (SELECT ISNULL(MAX(GiaTri), N'') AS SoTaiKhoan FROM Config WHERE Ma = N'SoTaiKhoan') SoTaiKhoan,
     (SELECT ISNULL(MAX(GiaTri), N'') AS TenNganHang FROM Config WHERE Ma = N'TenNganHang') TenNganHang
GO
CREATE PROC [dbo].[Select_ThongTinDoanhNghiep2]
AS
SELECT TenDoanhNghiep.*, DiaChi.*, DienThoai.*, MaSoThue.*
FROM (SELECT ISNULL(MAX(GiaTri), N'') AS TenDoanhNghiep FROM Config WHERE Ma = N'TenDoanhNghiep') TenDoanhNghiep,
     (SELECT ISNULL(MAX(GiaTri), N'') AS DiaChi FROM Config WHERE Ma = N'DiaChi') DiaChi,
     (SELECT ISNULL(MAX(GiaTri), N'') AS DienThoai FROM Config WHERE Ma = N'DienThoai') DienThoai,
     (SELECT ISNULL(MAX(GiaTri), N'') AS MaSoThue FROM Config WHERE Ma = N'MaSoThue') MaSoThue
GO
-- Who made a voucher (the "User" table of the printed forms).
CREATE PROC [dbo].[Select_UserCreateChungTu]
    @ChungTuID uniqueidentifier
AS
SELECT A.ChungTuID, A.So, A.Ngay, ISNULL(U.UserName, N'') AS UserName, ISNULL(U.FullName, N'') AS NguoiLapPhieu,
       ISNULL(U.FullName, N'') AS FullName, ISNULL(UD.FullName, N'') AS NguoiDuyet
FROM ChungTu A
     LEFT JOIN [User] U ON U.ID = ISNULL(A.UserID, A.LastEditByUserID)
     LEFT JOIN [User] UD ON UD.ID = A.UserDuyetID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_ThuocTinhKho]
    @ID uniqueidentifier
AS
SELECT ID, Ma, Ten, DiaChi, ISNULL(ThuocTinh, 0) AS ThuocTinhKho FROM Kho WHERE ID = @ID
GO

---------------------------------------------------------------------------------------------
-- Retail receipt
---------------------------------------------------------------------------------------------
CREATE PROC [dbo].[Select_Master_HoaDonBanLe]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(A.HoTenBenhNhan, B.Ten) AS TenKhachHang, A.HoTenBacSy AS TenBacSy, C.Ma AS MaKho,
       ISNULL(A.SoTienNT, 0) AS TongSoTien, CAST(N'' AS nvarchar(500)) AS SoTienBangChu,
       A.Value13 AS TongGiaBia, A.Value2 AS SoTienKhachDua, A.Value3 AS SoTienConLai, A.Value8 AS TienChietKhau,
       A.TuoiBenhNhan AS TuoiBN, A.DiaChi_DienThoaiBenhNhan AS DiaChiSDTBN, A.GioiTinh, A.GhiChu, A.SoTienTruTichLuy
FROM ChungTu A
     LEFT JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID
     LEFT JOIN Kho C ON A.Kho1ID = C.ID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_Detail_HoaDonBanLe]
    @ChungTuID uniqueidentifier
AS
SELECT B.Ma AS MaHangHoa, B.Ten AS TenHang, B.DonViTinh, A.Value1 AS SoLuong, A.Value12 AS GiaBia,
       A.Value8 AS ChietKhau, A.Value6 AS DonGia, A.Value7 AS ThanhTien, A.CachDung
FROM KhoanMucChungTu A
     INNER JOIN VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID
WHERE A.ChungTuLienQuanID = @ChungTuID
   OR A.ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ChungTuID)
ORDER BY A.ThuTuKhoanMucTrongChungTu
GO
-- Retail sales of a cashier / workstation in a period, one row per line.
CREATE PROC [dbo].[Select_Detail_KhoanMucThongKeBanLe]
    @UserID uniqueidentifier,
    @MayTinhID uniqueidentifier,
    @ThoiDiemDau datetime,
    @ThoiDiemCuoi datetime
AS
SELECT ROW_NUMBER() OVER (ORDER BY A.Ngay, A.So, C.ThuTuKhoanMucTrongChungTu) AS STT,
       A.So, A.Ngay, D.Ma AS MaHangHoa, D.Ten AS TenHangHoa, E.Ten AS TenNhomHangHoa, F.Ten AS TenNhomCha,
       C.Value1 AS SoLuong, C.Value12 AS GiaBia, C.Value13 AS ThanhTienGiaBia,
       ISNULL(C.Value13, 0) - ISNULL(C.Value7, 0) AS ChietKhau,
       ISNULL(C.Value7, 0) - ISNULL(C.Value5, ISNULL(C.Value7, 0)) AS VAT,
       C.Value6 AS GiaThanhToan, C.Value7 AS ThanhTien
FROM LoaiChungTu LCT
     INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID
     INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID
     INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID
     INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID
     LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID
     LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID
WHERE LCT.Ma = 'HoaDonBanLe'
  AND (@UserID IS NULL OR A.UserID = @UserID)
  AND (@MayTinhID IS NULL OR A.MayTinhID = @MayTinhID)
  AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi
ORDER BY A.Ngay, A.So
GO

---------------------------------------------------------------------------------------------
-- Invoices
---------------------------------------------------------------------------------------------
-- Sales invoice header (the program's own definition, with LEFT joins so an invoice without a
-- customer, tax rate or slip still prints).
CREATE PROC [dbo].[Select_ChiTietHoaDonBanHang]
    @ChungTuID uniqueidentifier
AS
SELECT TOP 1 A.Text1 AS KyHieuHoaDon, A.So AS SoHieuHoaDon, A.Ngay, ISNULL(A.TenNguoiThucHien, B.Ten) AS TenKH, E.Ten AS Kho,
       B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH,
       ISNULL(C.Ma, N'VND') AS MaTienTe, A.TyGiaThucTe AS TyGia, A.DienGiai,
       D.MucThueSuat * 100 AS MucThueSuat, A.Value1 AS TienHangNT, A.Value2 AS TienHangQD, A.Value5 AS TienVatNT,
       CAST(A.Value6 AS nvarchar(50)) AS TienVatQD,
       ISNULL(A.SoTienNT, 0) AS TongTienThanhToanNT, CAST(A.SoTienQD AS nvarchar(50)) AS TongTienThanhToanQD,
       A.Value13 - A.SoTienNT AS TongTienChietKhau,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID
     LEFT JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID
     LEFT JOIN TienTe C ON A.TienTeID = C.ID
     LEFT JOIN ThueSuat D ON A.ThueSuat1ID = D.ID
     LEFT JOIN Kho E ON E.ID = ISNULL(CT.Kho1ID, A.Kho1ID)
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietHoaDonMuaHang]
    @ChungTuID uniqueidentifier
AS
SELECT TOP 1 A.Text1 AS KyHieuHoaDon, A.So AS SoHieuHoaDon, A.Ngay, ISNULL(A.TenNguoiThucHien, B.Ten) AS TenKH,
       E.Ma AS Kho, E.Ten AS TenKho, B.Ma AS MaKH, B.DiaChi AS DiaChiKH, B.MaSoThue AS MaSoThueKH,
       ISNULL(C.Ma, N'VND') AS MaTienTe, A.TyGiaThucTe AS TyGia, A.DienGiai,
       D.MucThueSuat * 100 AS MucThueSuat, A.Value1 AS TienHangNT, A.Value2 AS TienHangQD,
       A.Value5 AS TienVatNT, A.Value6 AS TienVatQD,
       ISNULL(A.SoTienNT, 0) AS TongTienThanhToanNT, ISNULL(A.SoTienQD, 0) AS TongTienThanhToanQD,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID
     LEFT JOIN DoiTuongNghiepVu B ON A.DoiTuongNghiepVu1ID = B.ID
     LEFT JOIN TienTe C ON A.TienTeID = C.ID
     LEFT JOIN ThueSuat D ON A.ThueSuat1ID = D.ID
     LEFT JOIN Kho E ON E.ID = ISNULL(CT.Kho1ID, A.Kho1ID)
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietHoaDonHangBanTraLai]
    @ChungTuID uniqueidentifier
AS
EXEC Select_ChiTietHoaDonMuaHang @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietHoaDonHangMuaTraLai]
    @ChungTuID uniqueidentifier
AS
EXEC Select_ChiTietHoaDonMuaHang @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietHoaDonBanDichVu]
    @ChungTuID uniqueidentifier
AS
EXEC Select_ChiTietHoaDonMuaHang @ChungTuID
GO
-- Lines of an invoice: those of its slip, or those posted directly on it.
CREATE PROC [dbo].[Select_KhoanMucHoaDonHangBanTraLai]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten, V.DonViTinh, K.Value1 AS SoLuong,
       K.Value2 AS DonGia, K.Value3 AS ThanhTien, K.Value6 AS GiaThanhToan, K.Value7 AS ThanhTienThanhToan, K.Text1 AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
   OR K.ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ChungTuID)
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_KhoanMucHoaDonHangMuaTraLai]
    @ChungTuID uniqueidentifier
AS
EXEC Select_KhoanMucHoaDonHangBanTraLai @ChungTuID
GO
CREATE PROC [dbo].[Select_KhoanMucHoaDonBanDichVu]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten AS TenVatTuHangHoa, V.DonViTinh, K.Value1 AS SoLuong,
       K.Value6 AS DonGia, K.Value7 AS ThanhTien, ISNULL(C.SoTienNT, 0) AS TongTienThanhToanNT,
       ISNULL(T.Ma, N'VND') AS MaTienTe, CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu C
     INNER JOIN KhoanMucChungTu K ON K.ChungTuID = C.ChungTuID
        OR K.ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = C.ChungTuID)
     LEFT JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
     LEFT JOIN TienTe T ON T.ID = C.TienTeID
WHERE C.ChungTuID = @ChungTuID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO

---------------------------------------------------------------------------------------------
-- Warehouse slips
---------------------------------------------------------------------------------------------
CREATE PROC [dbo].[Select_ChiTietPhieuNhapKho]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(G.So, A.SoChungTuGoc) AS SoChungTuGoc, ISNULL(G.Ngay, A.NgayChungTuGoc) AS NgayChungTuGoc,
       ISNULL(A.DienGiai, N'') AS LyDo, A.DienGiai,
       D.Ma AS MaDoiTuongNghiepVu, ISNULL(A.TenNguoiThucHien, D.Ten) AS TenDoiTuongGiao, D.Ten AS TenDoiTuong,
       KN.Ma AS MaKhoNhap, KN.Ten AS TenKhoNhap, KX.Ten AS TenKhoXuat, KX.DiaChi AS DiaChiKhoXuat,
       (SELECT TOP 1 TN.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TN ON TN.ID = K.TaiKhoan1ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanNo,
       (SELECT TOP 1 TC.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TC ON TC.ID = K.TaiKhoan2ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanCo,
       ISNULL((SELECT SUM(K.Value3) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS SoTienQD,
       ISNULL((SELECT SUM(K.Value7) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS ThanhTienThanhToan,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN ChungTu G ON G.ChungTuID = A.ChungTuGocID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = ISNULL(A.DoiTuongNghiepVu1ID, G.DoiTuongNghiepVu1ID)
     LEFT JOIN Kho KN ON KN.ID = A.Kho1ID
     LEFT JOIN Kho KX ON KX.ID = A.Kho2ID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietPhieuXuatKho]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(G.So, A.SoChungTuGoc) AS SoChungTuGoc, ISNULL(G.Ngay, A.NgayChungTuGoc) AS NgayChungTuGoc,
       A.DienGiai, ISNULL(A.DienGiai, N'') AS LyDo,
       D.Ma AS MaDoiTuongNghiepVu, ISNULL(A.TenNguoiThucHien, D.Ten) AS TenDoiTuong,
       KX.Ma AS MaKho, KX.Ten AS TenKho, KX.DiaChi AS DiaChiKho, KX.Ten AS TenKhoXuat, KX.DiaChi AS DiaChiKhoXuat,
       KN.Ma AS MaKhoNhap, KN.Ten AS TenKhoNhap,
       T.MucThueSuat * 100 AS MucThueSuat,
       (SELECT TOP 1 TN.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TN ON TN.ID = K.TaiKhoan1ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanNo,
       (SELECT TOP 1 TC.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TC ON TC.ID = K.TaiKhoan2ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanCo,
       ISNULL((SELECT SUM(K.Value1 * K.Value2) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS SoTienQD,
       ISNULL((SELECT SUM(K.Value7) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS ThanhTienThanhToan,
       ISNULL(G.Value1, (SELECT SUM(K.Value5) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID)) AS TienHangNT,
       ISNULL(G.Value5, 0) AS SoTienVatNT,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN ChungTu G ON G.ChungTuID = A.ChungTuGocID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = ISNULL(A.DoiTuongNghiepVu1ID, G.DoiTuongNghiepVu1ID)
     LEFT JOIN Kho KX ON KX.ID = A.Kho1ID
     LEFT JOIN Kho KN ON KN.ID = A.Kho2ID
     LEFT JOIN ThueSuat T ON T.ID = G.ThueSuat1ID
WHERE A.ChungTuID = @ChungTuID
GO
-- The second layout of the issue slip reads ThanhTien (amount at the selling price).
CREATE PROC [dbo].[Select_ChiTietPhieuXuatKho_MauPhu]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(G.So, A.SoChungTuGoc) AS SoChungTuGoc, ISNULL(G.Ngay, A.NgayChungTuGoc) AS NgayChungTuGoc,
       A.DienGiai, D.Ma AS MaDoiTuongNghiepVu, ISNULL(A.TenNguoiThucHien, D.Ten) AS TenDoiTuong,
       KX.Ma AS MaKho, KX.Ten AS TenKho, KX.DiaChi AS DiaChiKho, KX.Ten AS TenKhoXuat, KX.DiaChi AS DiaChiKhoXuat,
       KN.Ma AS MaKhoNhap, KN.Ten AS TenKhoNhap, T.MucThueSuat * 100 AS MucThueSuat,
       (SELECT TOP 1 TN.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TN ON TN.ID = K.TaiKhoan1ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanNo,
       (SELECT TOP 1 TC.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TC ON TC.ID = K.TaiKhoan2ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanCo,
       ISNULL((SELECT SUM(K.Value1 * K.Value2) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS SoTienQD,
       ISNULL((SELECT SUM(K.Value7) FROM KhoanMucChungTu K WHERE K.ChungTuID = A.ChungTuID), 0) AS ThanhTien,
       ISNULL(G.Value1, 0) AS TienHangNT, ISNULL(G.Value5, 0) AS SoTienVatNT,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN ChungTu G ON G.ChungTuID = A.ChungTuGocID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = ISNULL(A.DoiTuongNghiepVu1ID, G.DoiTuongNghiepVu1ID)
     LEFT JOIN Kho KX ON KX.ID = A.Kho1ID
     LEFT JOIN Kho KN ON KN.ID = A.Kho2ID
     LEFT JOIN ThueSuat T ON T.ID = G.ThueSuat1ID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_KhoanMucPhieuNhapKho]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten, V.DonViTinh, K.Value1 AS SoLuong, K.Value2 AS DonGia,
       K.Value3 AS ThanhTien, K.Value6 AS GiaThanhToan, K.Value7 AS ThanhTienThanhToan, K.SoLo, K.DateExpire, K.Text1 AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_KhoanMucPhieuXuatKho]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten, V.DonViTinh, K.Value1 AS SoLuong, K.Value2 AS DonGia,
       K.Value1 * K.Value2 AS ThanhTien, K.Value6 AS GiaThanhToan, K.Value7 AS ThanhTienThanhToan,
       K.Value12 AS GiaBia, K.Value13 AS ThanhTienGiaBia, K.Text1 AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_KhoanMucPhieuXuatKho_MauPhu]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten, V.DonViTinh, K.Value1 AS SoLuong, K.Value6 AS DonGia,
       K.Value7 AS ThanhTien, K.Text1 AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_ChiTietPhieuChuyenKho]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, A.DienGiai, ISNULL(A.TenNguoiThucHien, N'') AS NguoiThucHien,
       KX.Ten AS TenKhoXuat, KN.Ten AS TenKhoNhap,
       (SELECT TOP 1 TN.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TN ON TN.ID = K.TaiKhoan1ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanNo,
       (SELECT TOP 1 TC.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan TC ON TC.ID = K.TaiKhoan2ID WHERE K.ChungTuID = A.ChungTuID) AS TaiKhoanCo,
       ISNULL(A.SoTienNT, 0) AS SoTienNT, ISNULL(A.SoTienQD, 0) AS SoTienQD, CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
     LEFT JOIN Kho KX ON KX.ID = A.Kho1ID
     LEFT JOIN Kho KN ON KN.ID = A.Kho2ID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_KhoanMucPhieuChuyenKho_PELROREN]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma AS MaVTHH, V.Ten AS TenVTHH, V.DonViTinh, K.Value1 AS SoLuong,
       K.Value2 AS DonGia, K.Value3 AS ThanhTien, ISNULL(K.Value12, 0) AS DonGiaBia,
       ISNULL(K.Value13, ISNULL(K.Value1 * K.Value12, 0)) AS ThanhTienTheoGiaBia, ISNULL(K.Text1, N'') AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
   OR K.ChungTuID IN (SELECT ChungTuID FROM ChungTu WHERE ChungTuGocID = @ChungTuID)
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_ChiTietPhieuKiemKe]
    @ChungTuID uniqueidentifier
AS
SELECT A.So AS SoHieuHoaDon, A.Text1 AS KyHieuHoaDon, A.Ngay, A.DienGiai, K.Ma AS MaKho, K.Ten AS TenKho,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A LEFT JOIN Kho K ON K.ID = A.Kho1ID
WHERE A.ChungTuID = @ChungTuID
GO
-- Stock-take lines: Value1 = counted, Value2 = on the books.
CREATE PROC [dbo].[Select_KhoanMucPhieuKiemKe]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma AS MaVatTuHangHoa, V.Ten AS TenVatTuHangHoa, V.DonViTinh,
       K.Value1 AS SoLuongThucTe, K.Value2 AS SoLuongSoSach, ISNULL(K.Value1, 0) - ISNULL(K.Value2, 0) AS ChenhLech,
       K.Text1 AS GhiChu
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.ChungTuID = @ChungTuID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
CREATE PROC [dbo].[Select_ChiTietPhieuDatHang]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, A.DienGiai, D.Ma AS MaDoiTuongNghiepVu, ISNULL(NULLIF(A.TenNguoiThucHien, N''), D.Ten) AS TenDoiTuong,
       D.DiaChi AS DiaChiDoiTuong, ISNULL(A.SoTienQD, 0) AS SoTienQD, CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_KhoanMucPhieuDatHang]
    @ChungTuID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, V.Ma, V.Ten, V.DonViTinh, N.Ten AS TenNhom,
       K.Value1 AS SoLuong, K.Value8 AS ChietKhau, K.Value6 AS DonGia, K.Value7 AS ThanhTienThanhToan
FROM KhoanMucChungTu K
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa N ON N.ID = V.NhomVatTuHangHoaID
WHERE K.ChungTuID = @ChungTuID
ORDER BY N.Ten, K.ThuTuKhoanMucTrongChungTu
GO

---------------------------------------------------------------------------------------------
-- Cash and bank vouchers
---------------------------------------------------------------------------------------------
-- Receipt: the header account (TaiKhoan1ID) is debited, the line accounts are credited.
CREATE PROC [dbo].[Select_ChiTietPhieuThu]
    @ChungTuID uniqueidentifier
AS
SELECT A.ChungTuID, A.So, A.Ngay, ISNULL(A.SoChungTuGoc, N'') AS SoHieuChungTuGoc, N'' AS TongSoChungTuGoc,
       ISNULL(TN.SoHieu, N'') AS SoHieuTaiKhoanGhiNo,
       ISNULL((SELECT TOP 1 T.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan T ON T.ID = K.TaiKhoan1ID
               WHERE K.ChungTuID = A.ChungTuID ORDER BY K.ThuTuKhoanMucTrongChungTu), ISNULL(TC.SoHieu, N'')) AS SoHieuTaiKhoanGhiCo,
       D.Ma AS MaDoiTuong, ISNULL(A.TenNguoiThucHien, D.Ten) AS TenNguoiNopTien, D.DiaChi AS DiaChiDoiTuong,
       ISNULL(A.Text2, N'') AS PhongBan, ISNULL(A.DienGiai, N'') AS LyDo,
       ISNULL(A.SoTienNT, 0) AS SoTienNT, ISNULL(A.SoTienQD, 0) AS SoTienQD, ISNULL(TT.Ma, N'VND') AS MaTienTe,
       ISNULL(A.TyGiaThucTe, 1) AS TyGia, N'' AS TenCongTy, CAST(N'' AS nvarchar(500)) AS SoTienBangChu
FROM ChungTu A
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoan1ID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoan2ID
     LEFT JOIN TienTe TT ON TT.ID = A.TienTeID
WHERE A.ChungTuID = @ChungTuID
GO
-- Payment: the header account (TaiKhoan1ID) is credited, the line accounts are debited.
CREATE PROC [dbo].[Select_ChiTietPhieuChi]
    @ChungTuID uniqueidentifier
AS
SELECT A.ChungTuID, A.So, A.Ngay, ISNULL(A.SoChungTuGoc, N'') AS SoHieuChungTuGoc, N'' AS TongSoChungTuGoc,
       ISNULL(TC.SoHieu, N'') AS SoHieuTaiKhoanGhiCo,
       ISNULL((SELECT TOP 1 T.SoHieu FROM KhoanMucChungTu K INNER JOIN TaiKhoan T ON T.ID = K.TaiKhoan1ID
               WHERE K.ChungTuID = A.ChungTuID ORDER BY K.ThuTuKhoanMucTrongChungTu), ISNULL(TN.SoHieu, N'')) AS SoHieuTaiKhoanGhiNo,
       N'' AS ChiTietGhiNo,
       D.Ma AS MaDoiTuong, ISNULL(A.TenNguoiThucHien, D.Ten) AS TenNguoiNhanTien, D.DiaChi AS DiaChiDoiTuong,
       ISNULL(A.DienGiai, N'') AS LyDo,
       ISNULL(A.SoTienNT, 0) AS SoTienNT, ISNULL(A.SoTienQD, 0) AS SoTienQD, ISNULL(TT.Ma, N'VND') AS MaTienTe,
       ISNULL(A.TyGiaThucTe, 1) AS TyGia, N'' AS TenCongTy, CAST(N'' AS nvarchar(500)) AS SoTienBangChu
FROM ChungTu A
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoan1ID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoan2ID
     LEFT JOIN TienTe TT ON TT.ID = A.TienTeID
WHERE A.ChungTuID = @ChungTuID
GO
-- Payment order (bank debit note): the payer is the company, the payee the voucher's party,
-- DoiTuongNghiepVu2ID the company's bank.
CREATE PROC [dbo].[Select_ChiTietGiayUyNhiemChi]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(A.DienGiai, N'') AS DienGiai, ISNULL(TT.Ma, N'VND') AS MaTienTe, ISNULL(TT.Ten, N'') AS DienGiaiTienTe,
       ISNULL(A.SoTienNT, 0) AS SoTienNT, ISNULL(A.SoTienQD, 0) AS SoTienQD, CAST(N'' AS nvarchar(500)) AS SoTienBangChu,
       (SELECT ISNULL(MAX(GiaTri), N'') FROM Config WHERE Ma = N'TenDoanhNghiep') AS TenDonViTraTien,
       ISNULL(NH.SoTaiKhoan, (SELECT ISNULL(MAX(GiaTri), N'') FROM Config WHERE Ma = N'SoTaiKhoan')) AS SoTaiKhoanDonViTraTien,
       ISNULL(NH.Ten, (SELECT ISNULL(MAX(GiaTri), N'') FROM Config WHERE Ma = N'TenNganHang')) AS TenNganHangDonViTraTien,
       ISNULL(NH.TinhThanh, (SELECT ISNULL(MAX(GiaTri), N'') FROM Config WHERE Ma = N'TinhThanh')) AS TinhThanhNHDonViTraTien,
       ISNULL(A.TenNguoiThucHien, D.Ten) AS TenDonViNhanTien, D.SoTaiKhoan AS SoTaiKhoanDonViNhanTien,
       NHN.Ten AS TenNganHangDonViNhanTien, ISNULL(NHN.TinhThanh, D.TinhThanh) AS TinhThanhNHDonViNhanTien
FROM ChungTu A
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = A.DoiTuongNghiepVu1ID
     LEFT JOIN DoiTuongNghiepVu NHN ON NHN.ID = D.NganHangID
     LEFT JOIN DoiTuongNghiepVu NH ON NH.ID = A.DoiTuongNghiepVu2ID
     LEFT JOIN TienTe TT ON TT.ID = A.TienTeID
WHERE A.ChungTuID = @ChungTuID
GO
CREATE PROC [dbo].[Select_ChiTietPhieuKeToan]
    @ChungTuID uniqueidentifier
AS
SELECT A.So, A.Ngay, ISNULL(A.DienGiai, N'') AS GiaiThich, ISNULL(A.SoTienQD, 0) AS SoTienQD,
       CAST(N'' AS nvarchar(500)) AS TongSoTienBangChu
FROM ChungTu A
WHERE A.ChungTuID = @ChungTuID
GO
-- The postings of an accounting voucher.
CREATE PROC [dbo].[Select_KhoanMucPhieuKeToan]
    @ChungTuID uniqueidentifier
AS
SELECT C.So, B.DienGiai, TN.SoHieu AS TaiKhoanNo, TC.SoHieu AS TaiKhoanCo,
       ISNULL(B.GiaTriQuyDoi, B.GiaTri) AS SoTien, DN.Ma AS MaDoiTuongNo, DC.Ma AS MaDoiTuongCo
FROM ButToan B
     INNER JOIN ChungTu C ON C.ChungTuID = B.ChungTuID
     LEFT JOIN TaiKhoan TN ON TN.ID = B.TaiKhoanNoID
     LEFT JOIN TaiKhoan TC ON TC.ID = B.TaiKhoanCoID
     LEFT JOIN DoiTuongNghiepVu DN ON DN.ID = B.DoiTuongNghiepVuNoID
     LEFT JOIN DoiTuongNghiepVu DC ON DC.ID = B.DoiTuongNghiepVuCoID
WHERE B.ChungTuID = @ChungTuID
ORDER BY B.Ngay
GO

---------------------------------------------------------------------------------------------
-- Account balances. The opening balance is the one saved at the latest closing time at or
-- before the date; the movement is summed from the postings after it (GhiNo/GhiCo also list
-- every parent account, so a parent's balance covers its sub-accounts).
---------------------------------------------------------------------------------------------
CREATE PROC [dbo].[Select_SoDuTaiKhoan]
    @ThoiDiem datetime,
    @TaiKhoanID uniqueidentifier
AS
DECLARE @DuNoDauKy decimal(19, 4), @DuCoDauKy decimal(19, 4)
DECLARE @PhatSinhNo decimal(19, 4), @PhatSinhCo decimal(19, 4)
DECLARE @ThoiDiemKhoaSo datetime
SELECT @ThoiDiemKhoaSo = MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem <= @ThoiDiem
IF @ThoiDiemKhoaSo IS NULL
    SET @ThoiDiemKhoaSo = '19000101'
ELSE
    SELECT @DuNoDauKy = SUM(A.DuNo), @DuCoDauKy = SUM(A.DuCo)
    FROM SoDuTaiKhoan A INNER JOIN ThoiDiemKhoaSo B ON A.ThoiDiemKhoaSoID = B.ID
    WHERE A.TaiKhoanID = @TaiKhoanID AND B.ThoiDiem = @ThoiDiemKhoaSo
SELECT @PhatSinhNo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND @ThoiDiemKhoaSo < A.Ngay AND A.Ngay <= @ThoiDiem
SELECT @PhatSinhCo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND @ThoiDiemKhoaSo < A.Ngay AND A.Ngay <= @ThoiDiem
SELECT ISNULL(@DuNoDauKy, 0) + ISNULL(@PhatSinhNo, 0) AS DuNo, ISNULL(@DuCoDauKy, 0) + ISNULL(@PhatSinhCo, 0) AS DuCo
GO
CREATE PROC [dbo].[Select_PhatSinhTaiKhoanTrongKy]
    @ThoiDiemDau datetime,
    @ThoiDiemCuoi datetime,
    @TaiKhoanID uniqueidentifier
AS
DECLARE @PhatSinhNo decimal(19, 4), @PhatSinhCo decimal(19, 4)
SELECT @PhatSinhNo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi
SELECT @PhatSinhCo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi
SELECT ISNULL(@PhatSinhNo, 0) AS DuNo, ISNULL(@PhatSinhCo, 0) AS DuCo
GO
-- Balance of an account for one party (the program's own definition, latest closing taken
-- with MAX).
CREATE PROC [dbo].[Select_SoDuTaiKhoanTheoDoiTuong]
    @TaiKhoanID uniqueidentifier,
    @DoiTuongNghiepVuID uniqueidentifier,
    @ThoiDiem datetime
AS
DECLARE @DuCoDauKy decimal(19, 4), @DuNoDauKy decimal(19, 4)
DECLARE @PhatSinhCoTrongKy decimal(19, 4), @PhatSinhNoTrongKy decimal(19, 4)
DECLARE @ThoiDiemKhoaSoGanNhat datetime
SELECT @ThoiDiemKhoaSoGanNhat = MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem <= @ThoiDiem
IF @ThoiDiemKhoaSoGanNhat IS NULL
    SET @ThoiDiemKhoaSoGanNhat = '19000101'
ELSE
    SELECT @DuNoDauKy = SUM(A.DuNo), @DuCoDauKy = SUM(A.DuCo)
    FROM SoDuTheoDoiTuong A INNER JOIN ThoiDiemKhoaSo B ON A.ThoiDiemKhoaSoID = B.ID
    WHERE A.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuID = @DoiTuongNghiepVuID AND B.ThoiDiem = @ThoiDiemKhoaSoGanNhat
SELECT @PhatSinhNoTrongKy = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID
  AND @ThoiDiemKhoaSoGanNhat < A.Ngay AND A.Ngay <= @ThoiDiem
SELECT @PhatSinhCoTrongKy = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID
  AND @ThoiDiemKhoaSoGanNhat < A.Ngay AND A.Ngay <= @ThoiDiem
SELECT ISNULL(@DuCoDauKy, 0) + ISNULL(@PhatSinhCoTrongKy, 0) AS DuCo, ISNULL(@DuNoDauKy, 0) + ISNULL(@PhatSinhNoTrongKy, 0) AS DuNo
GO

---------------------------------------------------------------------------------------------
-- Stock
---------------------------------------------------------------------------------------------
-- Receipts and issues of an item between the latest closing and a time (the program's own
-- definitions; an empty warehouse ID means every warehouse).
CREATE PROC [dbo].[Select_Ton_TinhPhatSinhTang]
    @KhoID uniqueidentifier, @VatTuHangHoaID uniqueidentifier, @ThoiDiemKhoaSoGanNhat datetime, @ThoiDiem datetime
AS
SELECT SUM(SoLuong) AS SoLuong, SUM(ThanhTienQD) AS ThanhTien FROM NhatKyNhapKho A
WHERE (@KhoID = '00000000-0000-0000-0000-000000000000' OR KhoID = @KhoID)
  AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem
GO
CREATE PROC [dbo].[Select_Ton_TinhPhatSinhGiam]
    @KhoID uniqueidentifier, @VatTuHangHoaID uniqueidentifier, @ThoiDiemKhoaSoGanNhat datetime, @ThoiDiem datetime
AS
SELECT SUM(SoLuong) AS SoLuong, SUM(ThanhTienQD) AS ThanhTien FROM NhatKyXuatKho A
WHERE (@KhoID = '00000000-0000-0000-0000-000000000000' OR KhoID = @KhoID)
  AND VatTuHangHoaID = @VatTuHangHoaID AND @ThoiDiemKhoaSoGanNhat <= A.Ngay AND A.Ngay <= @ThoiDiem
GO
-- First-in first-out cost of issuing @SoLuong units at @ThoiDiemXuat: the stock layers are the
-- balance saved at the latest closing followed by each receipt after it, oldest first; the
-- quantity already issued since the closing uses up the oldest layers, and the issue is priced
-- from the layers that follow. An empty warehouse ID means every warehouse.
CREATE PROC [dbo].[Select_GiaVonHangXuat_FIFO]
    @VatTuHangHoaID uniqueidentifier,
    @KhoID uniqueidentifier,
    @ThoiDiemXuat datetime,
    @SoLuong decimal(19, 4),
    @DonGiaXuat money OUTPUT
AS
DECLARE @TatCaKho bit
SET @TatCaKho = 0
IF @KhoID IS NULL OR @KhoID = '00000000-0000-0000-0000-000000000000' SET @TatCaKho = 1
DECLARE @ThoiDiemKhoaSoID uniqueidentifier, @ThoiDiemKhoaSo datetime
SELECT TOP 1 @ThoiDiemKhoaSoID = ID, @ThoiDiemKhoaSo = ThoiDiem FROM ThoiDiemKhoaSo
WHERE ThoiDiem <= @ThoiDiemXuat ORDER BY ThoiDiem DESC
IF @ThoiDiemKhoaSo IS NULL SET @ThoiDiemKhoaSo = '19000101'
CREATE TABLE #Lop (STT int IDENTITY(1, 1), SoLuong decimal(19, 4), DonGia decimal(19, 4))
INSERT INTO #Lop (SoLuong, DonGia)
SELECT SUM(SoLuong), CASE WHEN SUM(SoLuong) <> 0 THEN SUM(ThanhTien) / SUM(SoLuong) ELSE 0 END
FROM TonKho
WHERE ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID AND VatTuHangHoaID = @VatTuHangHoaID
  AND (@TatCaKho = 1 OR KhoID = @KhoID)
HAVING SUM(SoLuong) > 0
INSERT INTO #Lop (SoLuong, DonGia)
SELECT SoLuong, CASE WHEN SoLuong <> 0 THEN ThanhTienQD / SoLuong ELSE DonGiaQD END
FROM NhatKyNhapKho
WHERE VatTuHangHoaID = @VatTuHangHoaID AND (@TatCaKho = 1 OR KhoID = @KhoID)
  AND @ThoiDiemKhoaSo < Ngay AND Ngay < @ThoiDiemXuat AND SoLuong > 0
ORDER BY Ngay
DECLARE @DaXuat decimal(19, 4)
SELECT @DaXuat = ISNULL(SUM(SoLuong), 0) FROM NhatKyXuatKho
WHERE VatTuHangHoaID = @VatTuHangHoaID AND (@TatCaKho = 1 OR KhoID = @KhoID)
  AND @ThoiDiemKhoaSo < Ngay AND Ngay < @ThoiDiemXuat
DECLARE @ConLai decimal(19, 4), @ThanhTien decimal(19, 4), @DaLay decimal(19, 4), @GiaCuoi decimal(19, 4)
SET @ConLai = @SoLuong
SET @ThanhTien = 0
SET @DaLay = 0
DECLARE @SL decimal(19, 4), @DG decimal(19, 4), @Lay decimal(19, 4)
DECLARE Cursor_Lop CURSOR FOR SELECT SoLuong, DonGia FROM #Lop ORDER BY STT
OPEN Cursor_Lop
FETCH NEXT FROM Cursor_Lop INTO @SL, @DG
WHILE @@FETCH_STATUS = 0 AND @ConLai > 0
BEGIN
    SET @GiaCuoi = @DG
    IF @DaXuat >= @SL
        SET @DaXuat = @DaXuat - @SL
    ELSE
    BEGIN
        SET @SL = @SL - @DaXuat
        SET @DaXuat = 0
        SET @Lay = CASE WHEN @SL < @ConLai THEN @SL ELSE @ConLai END
        SET @ThanhTien = @ThanhTien + @Lay * @DG
        SET @DaLay = @DaLay + @Lay
        SET @ConLai = @ConLai - @Lay
    END
    FETCH NEXT FROM Cursor_Lop INTO @SL, @DG
END
CLOSE Cursor_Lop
DEALLOCATE Cursor_Lop
DROP TABLE #Lop
-- Stock short of the issue: the missing units take the last known price.
IF @ConLai > 0 AND @GiaCuoi IS NOT NULL
BEGIN
    SET @ThanhTien = @ThanhTien + @ConLai * @GiaCuoi
    SET @DaLay = @DaLay + @ConLai
END
IF @DaLay > 0
    SET @DonGiaXuat = @ThanhTien / @DaLay
ELSE
    SET @DonGiaXuat = ISNULL(@GiaCuoi, 0)
GO
-- Stock card of one item in one warehouse: every receipt and issue in the period.
CREATE PROC [dbo].[Select_KhoanMucTheKho]
    @KhoID uniqueidentifier,
    @VatTuHangHoaID uniqueidentifier,
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
SELECT B.Ngay, B.Ngay AS NgayChungTu, B.So AS SoPhieu,
       CASE WHEN LCT.Ma = 'PhieuNhapKho' THEN B.So ELSE N'' END AS SoHieuPhieuNhap,
       CASE WHEN LCT.Ma = 'PhieuXuatKho' THEN B.So ELSE N'' END AS SoHieuPhieuXuat,
       ISNULL(B.DienGiai, N'') AS DienGiai,
       CAST(CASE WHEN LCT.Ma = 'PhieuNhapKho' THEN 1 ELSE 0 END AS bit) AS NhapKho,
       CASE WHEN LCT.Ma = 'PhieuNhapKho' THEN ISNULL(A.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS SoLuongNhap,
       CASE WHEN LCT.Ma = 'PhieuXuatKho' THEN ISNULL(A.Value1, 0) ELSE CAST(0 AS decimal(19, 4)) END AS SoLuongXuat,
       CAST(0 AS decimal(19, 4)) AS SoLuongTon,
       A.Value2 AS DonGiaVon, A.Value6 AS GiaThanhToan, A.Value12 AS GiaBia,
       LCT.Ma AS MaLoaiChungTu, LG.Ma AS MaLoaiChungTuGoc,
       V.Ma AS MaVTHH, V.Ten AS TenVTHH, V.DonViTinh,
       @NgayBatDau AS TuNgay, @NgayKetThuc AS DenNgay, N'' AS KyBaoCao, CAST(0 AS decimal(19, 4)) AS TongTonCuoi
FROM KhoanMucChungTu A
     INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID
     INNER JOIN LoaiChungTu LCT ON LCT.ID = B.LoaiChungTuID AND LCT.Ma IN ('PhieuNhapKho', 'PhieuXuatKho')
     LEFT JOIN ChungTu G ON G.ChungTuID = B.ChungTuGocID
     LEFT JOIN LoaiChungTu LG ON LG.ID = G.LoaiChungTuID
     LEFT JOIN VatTuHangHoa V ON V.ID = A.VatTuHangHoa1ID
WHERE A.VatTuHangHoa1ID = @VatTuHangHoaID
  AND (@KhoID IS NULL OR @KhoID = '00000000-0000-0000-0000-000000000000' OR B.Kho1ID = @KhoID)
  AND @NgayBatDau <= B.Ngay AND B.Ngay <= @NgayKetThuc
ORDER BY B.Ngay, CASE WHEN LCT.Ma = 'PhieuNhapKho' THEN 0 ELSE 1 END, B.So
GO

---------------------------------------------------------------------------------------------
-- Books and ledgers
---------------------------------------------------------------------------------------------
-- Cash book: every posting to or from the cash account in the period; the caller adds the
-- running balance (Ton).
CREATE PROC [dbo].[Select_KhoanMucSoQuyTienMat]
    @TaiKhoanID uniqueidentifier,
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
SELECT C.ChungTuID, A.Ngay, C.Ngay AS NgayChungTu,
       CASE WHEN N.ButToanID IS NOT NULL THEN C.So ELSE N'' END AS SoHieuChungTuThu,
       CASE WHEN N.ButToanID IS NULL THEN C.So ELSE N'' END AS SoHieuChungTuChi,
       ISNULL(A.DienGiai, C.DienGiai) AS DienGiai,
       CASE WHEN N.ButToanID IS NOT NULL THEN TC.SoHieu ELSE TN.SoHieu END AS SoHieuTaiKhoanDoiUng,
       CASE WHEN N.ButToanID IS NOT NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS [No],
       CASE WHEN N.ButToanID IS NULL THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS Co,
       CAST(0 AS decimal(19, 4)) AS Ton
FROM ButToan A
     INNER JOIN ChungTu C ON C.ChungTuID = A.ChungTuID
     LEFT JOIN GhiNo N ON N.ButToanID = A.ID AND N.TaiKhoanID = @TaiKhoanID
     LEFT JOIN GhiCo K ON K.ButToanID = A.ID AND K.TaiKhoanID = @TaiKhoanID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoanCoID
WHERE (N.ButToanID IS NOT NULL OR K.ButToanID IS NOT NULL)
  AND NOT (N.ButToanID IS NOT NULL AND K.ButToanID IS NOT NULL)
  AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
ORDER BY A.Ngay, C.So
GO
-- Postings of an account with one party in a period (debtors' / creditors' ledger).
CREATE PROC [dbo].[Select_KhoanMucSoChiTietCongNo]
    @TaiKhoanID uniqueidentifier,
    @DoiTuongNghiepVuID uniqueidentifier,
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
SELECT C.ChungTuID, D.Ten AS TenDoiTuongNghiepVu, D.Ma AS MaDoiTuongNghiepVu, A.NgayGhiSo, A.Ngay, C.So AS SoHieuChungTu,
       ISNULL(A.DienGiai, C.DienGiai) AS DienGiai,
       CASE WHEN N.ButToanID IS NOT NULL THEN TC.SoHieu ELSE TN.SoHieu END AS TaiKhoanDoiUng,
       CASE WHEN N.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS SoPhatSinhNo,
       CASE WHEN K.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID THEN ISNULL(A.GiaTriQuyDoi, A.GiaTri) ELSE CAST(0 AS decimal(19, 4)) END AS SoPhatSinhCo,
       CAST(0 AS decimal(19, 4)) AS SoDuNo, CAST(0 AS decimal(19, 4)) AS SoDuCo
FROM ButToan A
     INNER JOIN ChungTu C ON C.ChungTuID = A.ChungTuID
     LEFT JOIN GhiNo N ON N.ButToanID = A.ID AND N.TaiKhoanID = @TaiKhoanID
     LEFT JOIN GhiCo K ON K.ButToanID = A.ID AND K.TaiKhoanID = @TaiKhoanID
     LEFT JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
     LEFT JOIN TaiKhoan TC ON TC.ID = A.TaiKhoanCoID
     LEFT JOIN DoiTuongNghiepVu D ON D.ID = @DoiTuongNghiepVuID
WHERE ((N.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuNoID = @DoiTuongNghiepVuID)
    OR (K.ButToanID IS NOT NULL AND A.DoiTuongNghiepVuCoID = @DoiTuongNghiepVuID))
  AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
ORDER BY A.Ngay, C.So
GO
CREATE PROC [dbo].[Select_KhoanMucSoThanhToan]
    @TaiKhoanID uniqueidentifier,
    @DoiTuongNghiepVuID uniqueidentifier,
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
EXEC Select_KhoanMucSoChiTietCongNo @TaiKhoanID, @DoiTuongNghiepVuID, @NgayBatDau, @NgayKetThuc
GO
-- Header of the payment ledger: opening balance, movement and closing balance of an account
-- with one party.
CREATE PROC [dbo].[Select_ChiTietSoThanhToan]
    @TaiKhoanID uniqueidentifier,
    @doiTuongNghiepVuID uniqueidentifier,
    @ThoiGianDinhKy nvarchar(200),
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
DECLARE @DuNo decimal(19, 4), @DuCo decimal(19, 4), @PSNo decimal(19, 4), @PSCo decimal(19, 4)
DECLARE @ThoiDiemKhoaSo datetime
SELECT @ThoiDiemKhoaSo = MAX(ThoiDiem) FROM ThoiDiemKhoaSo WHERE ThoiDiem < @NgayBatDau
IF @ThoiDiemKhoaSo IS NULL
    SET @ThoiDiemKhoaSo = '19000101'
ELSE
    SELECT @DuNo = SUM(A.DuNo), @DuCo = SUM(A.DuCo)
    FROM SoDuTheoDoiTuong A INNER JOIN ThoiDiemKhoaSo B ON A.ThoiDiemKhoaSoID = B.ID
    WHERE A.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuID = @doiTuongNghiepVuID AND B.ThoiDiem = @ThoiDiemKhoaSo
SET @DuNo = ISNULL(@DuNo, 0) + ISNULL((SELECT SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
    FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
    WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuNoID = @doiTuongNghiepVuID
      AND @ThoiDiemKhoaSo < A.Ngay AND A.Ngay < @NgayBatDau), 0)
SET @DuCo = ISNULL(@DuCo, 0) + ISNULL((SELECT SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
    FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
    WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuCoID = @doiTuongNghiepVuID
      AND @ThoiDiemKhoaSo < A.Ngay AND A.Ngay < @NgayBatDau), 0)
SELECT @PSNo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiNo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuNoID = @doiTuongNghiepVuID AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
SELECT @PSCo = SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri))
FROM ButToan A INNER JOIN GhiCo B ON A.ID = B.ButToanID
WHERE B.TaiKhoanID = @TaiKhoanID AND A.DoiTuongNghiepVuCoID = @doiTuongNghiepVuID AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
SET @DuNo = ISNULL(@DuNo, 0) - ISNULL(@DuCo, 0)
SET @DuCo = 0
IF @DuNo < 0 BEGIN SET @DuCo = -@DuNo SET @DuNo = 0 END
SET @PSNo = ISNULL(@PSNo, 0)
SET @PSCo = ISNULL(@PSCo, 0)
DECLARE @Cuoi decimal(19, 4)
SET @Cuoi = @DuNo - @DuCo + @PSNo - @PSCo
SELECT ISNULL(@ThoiGianDinhKy, N'') AS KhoangThoiGian, T.SoHieu AS SoHieuTaiKhoan, D.Ten, D.Ma,
       @DuNo AS DuNoDauKy, @DuCo AS DuCoDauKy, @PSNo AS SoPhatSinhNoTrongKy, @PSCo AS SoPhatSinhCoTrongKy,
       @PSNo AS TongSoPhatSinhNo, @PSCo AS TongSoPhatSinhCo,
       CASE WHEN @Cuoi > 0 THEN @Cuoi ELSE 0 END AS DuNoCuoiKy, CASE WHEN @Cuoi < 0 THEN -@Cuoi ELSE 0 END AS DuCoCuoiKy
FROM TaiKhoan T LEFT JOIN DoiTuongNghiepVu D ON D.ID = @doiTuongNghiepVuID
WHERE T.ID = @TaiKhoanID
GO
-- Journal-voucher no. 2: credits to the bank account, one row per debited account.
CREATE PROC [dbo].[Select_KhoanMucNhatKyChungTuSo2]
    @TaiKhoanID uniqueidentifier,
    @NgayBatDau datetime,
    @NgayKetThuc datetime
AS
SELECT C.ChungTuID, C.So, C.Ngay, C.DienGiai, TN.SoHieu AS TaiKhoanNo,
       SUM(ISNULL(A.GiaTriQuyDoi, A.GiaTri)) AS GiaTri, CAST(0 AS decimal(19, 4)) AS Tong
FROM ButToan A
     INNER JOIN GhiCo K ON K.ButToanID = A.ID AND K.TaiKhoanID = @TaiKhoanID
     INNER JOIN ChungTu C ON C.ChungTuID = A.ChungTuID
     INNER JOIN TaiKhoan TN ON TN.ID = A.TaiKhoanNoID
WHERE @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc
GROUP BY C.ChungTuID, C.So, C.Ngay, C.DienGiai, TN.SoHieu
ORDER BY C.Ngay, C.So
GO
-- Purchases from a supplier and sales of each item bought from it, in a period (quantities and amounts).
CREATE PROC [dbo].[Select_KhoanMucThongKeBanMuaHang]
    @NgayBatDau datetime,
    @NgayKetThuc datetime,
    @NhaCungCapID uniqueidentifier
AS
SELECT V.ID AS VatTuHangHoaID, V.Ma, V.Ten, V.Ma AS MaHang, V.Ten AS TenHang, V.DonViTinh, N.Ten AS TenNhom,
       SUM(CASE WHEN L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo') AND G.DoiTuongNghiepVu1ID = @NhaCungCapID THEN ISNULL(K.Value1, 0) ELSE 0 END) AS SoLuongMua,
       SUM(CASE WHEN L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo') AND G.DoiTuongNghiepVu1ID = @NhaCungCapID THEN ISNULL(K.Value3, 0) ELSE 0 END) AS TienMua,
       SUM(CASE WHEN L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo') THEN ISNULL(K.Value1, 0) ELSE 0 END) AS SoLuongBan,
       SUM(CASE WHEN L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo') THEN ISNULL(K.Value7, 0) ELSE 0 END) AS TienBan
FROM ChungTu G
     INNER JOIN LoaiChungTu L ON L.ID = G.LoaiChungTuID
     INNER JOIN ChungTu B ON B.ChungTuGocID = G.ChungTuID
     INNER JOIN KhoanMucChungTu K ON K.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
     LEFT JOIN NhomVatTuHangHoa N ON N.ID = V.NhomVatTuHangHoaID
WHERE @NgayBatDau <= G.Ngay AND G.Ngay <= @NgayKetThuc
  AND L.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo', 'HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline', 'PhieuBanNoiBo')
  AND V.ID IN (SELECT K2.VatTuHangHoa1ID
               FROM ChungTu G2
                    INNER JOIN LoaiChungTu L2 ON L2.ID = G2.LoaiChungTuID
                    INNER JOIN ChungTu B2 ON B2.ChungTuGocID = G2.ChungTuID
                    INNER JOIN KhoanMucChungTu K2 ON K2.ChungTuID = B2.ChungTuID
               WHERE L2.Ma IN ('HoaDonMuaHang', 'PhieuMuaNoiBo') AND G2.DoiTuongNghiepVu1ID = @NhaCungCapID)
GROUP BY V.ID, V.Ma, V.Ten, V.DonViTinh, N.Ten
ORDER BY V.Ma
GO
-- VAT return of a month, six result sets: [11] deductible VAT carried from the previous
-- month's return, [14]/[15] domestic purchases and their VAT, [16]/[17] imports, [29] sales at
-- 0%, [30]/[31] sales at 5% and VAT, [32]/[33] sales at 10% and VAT.
CREATE PROC [dbo].[Select_TongHopToKhaiVat]
    @Thang int,
    @Nam int
AS
DECLARE @ThangTruoc int, @NamTruoc int
SET @ThangTruoc = CASE WHEN @Thang = 1 THEN 12 ELSE @Thang - 1 END
SET @NamTruoc = CASE WHEN @Thang = 1 THEN @Nam - 1 ELSE @Nam END
SELECT CAST(ISNULL((SELECT TOP 1 ChiTieu43 FROM ToKhaiVat WHERE Thang = @ThangTruoc AND Nam = @NamTruoc ORDER BY ID DESC), 0) AS decimal(19, 4)) AS ChiTieu11
SELECT CAST(ISNULL(SUM(A.Value2), 0) AS decimal(19, 4)) AS ChiTieu14, CAST(ISNULL(SUM(A.Value6), 0) AS decimal(19, 4)) AS ChiTieu15
FROM ChungTu A INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID
WHERE L.Ma IN ('HoaDonMuaHang', 'BangKeMuaHang', 'PhieuBangKeMuaHang') AND MONTH(A.Ngay) = @Thang AND YEAR(A.Ngay) = @Nam
SELECT CAST(0 AS decimal(19, 4)) AS ChiTieu16, CAST(0 AS decimal(19, 4)) AS ChiTieu17
CREATE TABLE #Ban (MucThueSuat decimal(19, 4), TienHang decimal(19, 4), TienThue decimal(19, 4))
INSERT INTO #Ban (MucThueSuat, TienHang, TienThue)
SELECT T.MucThueSuat,
       CASE WHEN L.Ma = 'HoaDonBanLe' THEN ISNULL(A.Value6, 0) ELSE ISNULL(A.Value2, A.Value1) END,
       CASE WHEN L.Ma = 'HoaDonBanLe' THEN ISNULL(A.Value5, 0) ELSE ISNULL(A.Value6, A.Value5) END
FROM ChungTu A
     INNER JOIN LoaiChungTu L ON L.ID = A.LoaiChungTuID
     INNER JOIN ThueSuat T ON T.ID = A.ThueSuat1ID
WHERE L.Ma IN ('HoaDonBanHang', 'HoaDonBanLe', 'HoaDonBanOnline') AND MONTH(A.Ngay) = @Thang AND YEAR(A.Ngay) = @Nam
  AND T.Ma <> 'KCT'
SELECT CAST(ISNULL(SUM(TienHang), 0) AS decimal(19, 4)) AS ChiTieu29 FROM #Ban WHERE MucThueSuat = 0
SELECT CAST(ISNULL(SUM(TienHang), 0) AS decimal(19, 4)) AS ChiTieu30, CAST(ISNULL(SUM(TienThue), 0) AS decimal(19, 4)) AS ChiTieu31
FROM #Ban WHERE MucThueSuat > 0 AND MucThueSuat < 0.075
SELECT CAST(ISNULL(SUM(TienHang), 0) AS decimal(19, 4)) AS ChiTieu32, CAST(ISNULL(SUM(TienThue), 0) AS decimal(19, 4)) AS ChiTieu33
FROM #Ban WHERE MucThueSuat >= 0.075
DROP TABLE #Ban
GO

---------------------------------------------------------------------------------------------
-- Clinic
---------------------------------------------------------------------------------------------
-- Marks registration slips paid when a receipt or retail invoice refers to them.
CREATE PROC [dbo].[ChuanHoaDaThuTienByChungTu]
    @Ngay datetime
AS
UPDATE Clinic_Phieu SET DaThuTien = 1
WHERE Ngay >= @Ngay AND ISNULL(DaThuTien, 0) = 0
  AND ID IN (SELECT Clinic_PhieuID FROM ChungTu WHERE Clinic_PhieuID IS NOT NULL)
GO
-- Lines of a service order, with the room that carries each one out.
CREATE PROC [dbo].[Select_ChiTietKhoanMucPhieuChiDinh2021]
    @PhieuChiDinhID uniqueidentifier
AS
SELECT K.ID, K.ThuTuKhoanMucTrongChungTu AS STT, DV.Ma AS MaDV, DV.Ten AS TenDV, DV.DonViTinh, NDV.Ma AS MaNhomDV, NDV.Ten AS TenNhomDV,
       K.SoLuong, K.GiaBan AS DonGia, K.ThanhTien, ISNULL(DV.GiaDichVu, K.GiaBan) * ISNULL(K.SoLuong, 0) AS ThanhTienBanLe,
       K.ChietKhau, ISNULL(DV.GuiXNNgoai, 0) AS GuiXNNgoai, K.GhiChu,
       ISNULL(PB.Ten, N'') AS TenPhongBan, PB.Ma AS KyHieuPhong, 0 AS STTPhong,
       ISNULL(BS.FullName, N'') AS BacSi, N'Bác sĩ chỉ định' AS TitleBacSi, ISNULL(TN.FullName, N'') AS NguoiThuTien,
       N'' AS Title, P.Ngay
FROM Clinic_KhoanMucPhieu K
     INNER JOIN Clinic_Phieu P ON P.ID = K.PhieuID
     LEFT JOIN Clinic_DichVu DV ON DV.ID = K.DichVuID
     LEFT JOIN Clinic_NhomDichVu NDV ON NDV.ID = DV.NhomDichVuID
     LEFT JOIN DoiTuongNghiepVu PB ON PB.ID = ISNULL(K.PhongBanXuLyID, NDV.PhongBanID)
     LEFT JOIN [User] BS ON BS.ID = P.BacSiID
     LEFT JOIN [User] TN ON TN.ID = P.ThuNganID
WHERE K.PhieuID = @PhieuChiDinhID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
-- Receipt of a registration slip (clinic layout).
CREATE PROC [dbo].[Select_ChiTietPhieuThu_Clinic_CoBHYT]
    @Clinic_PhieuID uniqueidentifier
AS
SELECT ISNULL(C.So, P.Ma) AS So, ISNULL(C.Ngay, P.Ngay) AS Ngay, P.Ma AS SoPhieuDK, P.Ma AS BarcodeSo,
       BN.Ma AS MaDoiTuong, BN.Ten AS TenNguoiNopTien, BN.DiaChi AS DiaChiDoiTuong, BN.DienThoai AS SDTBenhNhan,
       BN.GioiTinh, YEAR(BN.NgaySinh) AS NamSinh, BN.SoCMND, P.SoTheBHYT,
       ISNULL(C.DienGiai, P.TinhTrangBenh) AS LyDo, ISNULL(PB.Ten, N'') AS PhongBan,
       ISNULL(BS.FullName, N'') AS BacSi, ISNULL(NL.FullName, N'') AS NguoiLamPhieu,
       P.TienGiaLe, P.TienChietKhau, ISNULL(P.TienThanhToan, 0) AS SoTienNT, ISNULL(P.TienThanhToan, 0) AS SoTienQD,
       TN.SoHieu AS SoHieuTaiKhoanGhiNo, TC.SoHieu AS SoHieuTaiKhoanGhiCo, CAST(N'' AS nvarchar(500)) AS SoTienBangChu
FROM Clinic_Phieu P
     LEFT JOIN ChungTu C ON C.ChungTuID = (SELECT TOP 1 X.ChungTuID FROM ChungTu X WHERE X.Clinic_PhieuID = P.ID ORDER BY X.Ngay DESC)
     LEFT JOIN Clinic_BenhNhan BN ON BN.ID = P.BenhNhanID
     LEFT JOIN DoiTuongNghiepVu PB ON PB.ID = P.PhongBanID
     LEFT JOIN [User] BS ON BS.ID = P.BacSiID
     LEFT JOIN [User] NL ON NL.ID = ISNULL(C.UserID, P.ThuNganID)
     LEFT JOIN TaiKhoan TN ON TN.ID = C.TaiKhoan1ID
     LEFT JOIN TaiKhoan TC ON TC.ID = C.TaiKhoan2ID
WHERE P.ID = @Clinic_PhieuID
GO
-- Prescription header of an examination record.
CREATE PROC [dbo].[Select_Master_DonThuoc]
    @HoSoKhamBenhID uniqueidentifier
AS
SELECT H.Ma AS SoHoSo, P.Ma AS SoPhieuDK, H.Ngay, BN.Ma AS MaBenhNhan, BN.Ten AS TenBenhNhan, BN.GioiTinh,
       YEAR(BN.NgaySinh) AS NamSinh, BN.Tuoi, BN.DiaChi, BN.DienThoai AS SDTBenhNhan, P.SoTheBHYT, BN.SoCMND,
       ISNULL(BS.FullName, N'') AS BacSi, BS.DienThoai AS DienThoaiBacSy, ISNULL(PB.Ten, N'') AS PhongBan,
       P.TinhTrangBenh, H.KetLuan, H.DiUngThuoc, H.NgayHenKhamLai, H.NgayKhamLai, H.LoaiDonThuoc, H2.LoiDan, H2.TieuDeDonThuoc AS TieuDe
FROM Clinic_HoSoKhamBenh H
     LEFT JOIN Clinic_HoSoKhamBenh2 H2 ON H2.ID = H.ID
     LEFT JOIN Clinic_Phieu P ON P.ID = H.PhieuDangKiID
     LEFT JOIN Clinic_BenhNhan BN ON BN.ID = P.BenhNhanID
     LEFT JOIN [User] BS ON BS.ID = H.BacSiKhamID
     LEFT JOIN DoiTuongNghiepVu PB ON PB.ID = H.PhongBanID
WHERE H.ID = @HoSoKhamBenhID
GO
CREATE PROC [dbo].[Select_KhoanMucDonThuoc]
    @HoSoKhamBenhID uniqueidentifier
AS
SELECT K.ThuTuKhoanMucTrongChungTu AS STT, ISNULL(V.Ten, K.TenThuoc) AS TenThuoc, V.Ma AS MaThuoc, V.HoatChat, V.HamLuong,
       ISNULL(K.DonViTinh, V.DonViTinh) AS DonViTinh, K.SoLuong, K.GiaBan, K.ThanhTien,
       ISNULL(K.HuongDanSuDung, V.HuongDanSuDung) AS HuongDanSuDung, K.GhiChu
FROM Clinic_KhoanMucHoSoKhamBenh K
     LEFT JOIN VatTuHangHoa V ON V.ID = K.VatTuHangHoa1ID
WHERE K.HoSoKhamBenhID = @HoSoKhamBenhID
ORDER BY K.ThuTuKhoanMucTrongChungTu
GO
