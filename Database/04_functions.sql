-- Scalar functions the code's SQL calls.
-- GetNumberFromString: the digits of a text (the program creates it with the same body when missing).
CREATE FUNCTION [dbo].[GetNumberFromString]
(
    @strAlphaNumeric varchar(256)
)
RETURNS varchar(256)
AS
BEGIN
    DECLARE @intAlpha int
    SET @intAlpha = PATINDEX('%[^0-9]%', @strAlphaNumeric)
    BEGIN
        WHILE @intAlpha > 0
        BEGIN
            SET @strAlphaNumeric = STUFF(@strAlphaNumeric, @intAlpha, 1, '')
            SET @intAlpha = PATINDEX('%[^0-9]%', @strAlphaNumeric)
        END
    END
    RETURN ISNULL(@strAlphaNumeric, 0)
END
GO
-- GetGiaMuaTheoBaoGia: the purchase price quoted by a supplier for an item on a date.
-- A daily quote (A0_ChiTietBaoGiaHangNgay) whose period holds the date wins over a supplier
-- price list (A0_ChiTietBaoGiaNhaCungCap); among several, the one that started last. With no
-- quote the price already on the line (@value4) is kept.
CREATE FUNCTION [dbo].[GetGiaMuaTheoBaoGia]
(
    @dtnvID uniqueidentifier,
    @vthhID uniqueidentifier,
    @ngay datetime,
    @value4 money
)
RETURNS money
AS
BEGIN
    DECLARE @gia money
    SELECT TOP 1 @gia = E.Gia
    FROM A0_ChiTietBaoGiaHangNgay E INNER JOIN A0_BaoGia F ON E.BaoGiaID = F.ID
    WHERE E.DoiTuongNghiepVuID = @dtnvID AND E.VatTuHanghoaID = @vthhID
      AND F.NgayBatDau <= @ngay AND @ngay <= F.NgayKetThuc AND E.Gia IS NOT NULL
    ORDER BY F.NgayBatDau DESC
    IF @gia IS NULL
        SELECT TOP 1 @gia = E.Gia
        FROM A0_ChiTietBaoGiaNhaCungCap E INNER JOIN A0_BaoGia F ON E.BaoGiaID = F.ID
        WHERE E.DoiTuongNghiepVuID = @dtnvID AND E.VatTuHanghoaID = @vthhID
          AND F.NgayBatDau <= @ngay AND @ngay <= F.NgayKetThuc AND E.Gia IS NOT NULL
        ORDER BY F.NgayBatDau DESC
    RETURN ISNULL(@gia, @value4)
END
GO
