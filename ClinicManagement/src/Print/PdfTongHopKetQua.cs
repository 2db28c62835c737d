using DevExpress.Pdf;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using GeneralLibs;
using Spire.Doc;

namespace ClinicManagement.Print
{
    // Ghép SỔ KHÁM + mọi phiếu kết quả + file đính kèm thành MỘT file PDF.
    public static class PdfTongHopKetQua
    {
        // Chiều rộng vùng in của trang A4 (lề 50).
        private const float ChieuRongTrang = 727f;

        // Ảnh / Word phải đưa về PDF trước khi ghép.
        private static readonly string[] DuoiAnh = { ".jpg", ".jpeg", ".png", ".bmp" };
        /// <summary>
        /// Word files try DevExpress first and fall back to Spire.
        /// </summary>
        private static readonly string[] DuoiWord = { ".doc", ".docx", ".rtf" };

        // Không đưa video vào file ghép: chỉ in 1 trang thông báo.
        private static readonly string[] DuoiVideo = { ".mp4", ".avi", ".mov", ".wmv", ".mkv", ".flv", ".mpg", ".mpeg" };

        // Ghép sổ khám + phiếu trong NGÀY KHÁM + file đính kèm vào 1 file.
        // Ghi đè chính pathSoKham - điểm gọi giữ nguyên pathSoKham, không phải rẽ nhánh.
        public static void GhepVaoFile(Guid hoSoKhamBenhID, string pathSoKham)
        {
            try
            {
                DataTable dtKetQua = LayPhieuKetQua(hoSoKhamBenhID);
                // If this query finds no row, only the result forms are added after the exam
                // record.
                DataTable dtKetQuaFileSoKham = CommonLib.GetDataBySql(@"SELECT Ma, PathFile1, PathFile2, PathFile3 
FROM Clinic_HoSoKhamBenh WHERE ID = '" + hoSoKhamBenhID + "'");

                // Thư mục tạm riêng, xoá đi hết sau đó.
                string thuMucTam = Path.Combine(Path.GetTempPath(), "PELNOVAN_" + Guid.NewGuid().ToString("N"));
                // The name is unique per call, so concurrent prints never share files.
                Directory.CreateDirectory(thuMucTam);

                try
                {
                    // [0] luôn là pathSoKham (file sổ khám vừa lưu).
                    List<string> cacPhan = new List<string> { pathSoKham };

                    // 1. File đính kèm trên sổ khám.
                    if (dtKetQuaFileSoKham.Rows.Count > 0)
                    {
                        // Order: the exam record, its attachments, then each result form followed
                        // by its own attachments.
                        foreach (string muc in new string[] { "PathFile1", "PathFile2", "PathFile3" })
                        {
                            string duongDanFile = CommonLib.ConvertToString(dtKetQuaFileSoKham.Rows[0][muc]).Trim();
                            if (duongDanFile == "") continue;
                            // A missing file comes back as "", which becomes a notice page rather
                            // than an error.
                            cacPhan.Add(FileDinhKemSangPdf(TimFileDinhKem(duongDanFile),
                                Path.GetFileName(duongDanFile), CommonLib.ConvertToString(dtKetQuaFileSoKham.Rows[0]["Ma"]), thuMucTam, "Sổ khám"));
                        }
                    }

                    // 2. Từng phiếu kết quả: xuất PDF từ dữ liệu đã lưu.
                    foreach (DataRow dr in dtKetQua.Rows)
                    {
                        // Each result gets its own random name, so forms with the same code cannot
                        // overwrite each other.
                        string duongDan = Path.Combine(thuMucTam, Guid.NewGuid().ToString("N") + ".pdf");
                        PrintClinic.XuatPhieuKetQuaPdf((Guid)dr["ID"], LayThongSo((Guid)dr["ID"]), duongDan);
                        cacPhan.Add(duongDan);

                        // Phiếu CLS thường có file đính kèm riêng (X-quang, siêu âm...).
                        foreach (string cot in new string[] { "PathFile1", "PathFile2" })
                        {
                            string fileKem = CommonLib.ConvertToString(dr[cot]).Trim();
                            if (fileKem == "") continue;
                            cacPhan.Add(FileDinhKemSangPdf(TimFileDinhKem(fileKem),
                                Path.GetFileName(fileKem), CommonLib.ConvertToString(dr["Ma"]), thuMucTam));
                        }
                    }

                    // CHỈ có sổ khám -> không cần ghép.
                    if (cacPhan.Count == 1) return;

                    string pathTam = Path.Combine(thuMucTam, "TongHop.pdf");
                    // Merging into a temporary file keeps pathSoKham untouched if merging fails.
                    // It is overwritten only afterwards. With only the exam record, it is never
                    // touched, and the finally still removes the folder.
                    Ghep(cacPhan, pathTam);

                    // Ghép ra file TẠM rồi mới chép đè lên file sổ khám.
                    File.Copy(pathTam, pathSoKham, true);
                }
                finally
                {
                    // Dọn TOÀN BỘ thư mục tạm, không sót file nào.
                    try { Directory.Delete(thuMucTam, true); } catch (Exception) { }
                }
            }
            catch (Exception) { throw; }
        }

        // Phiếu CLS gắn bằng PhieuDangKiID, KHÔNG qua HoSoKhamBenhID.
        // Lấy phiếu của cùng bệnh nhân có ngày phiếu (hoặc ngày phiếu cha) trùng ngày sổ khám.
        private static DataTable LayPhieuKetQua(Guid hoSoKhamBenhID)
        {
            try
            {
                // The patient comes from this record's registration. Results on any registration
                // of that patient whose own date, or whose parent's date, equals the record date
                // are included. ORDER BY sets their page order.
                return CommonLib.GetDataBySql(@"SELECT K.ID, K.Ma, K.Ngay, K.KetLuan, K.CanDan, K.PathFile1, K.PathFile2, G.Ten PhongBan, U.FullName BacSi 
FROM Clinic_HoSoKhamBenh H INNER JOIN Clinic_Phieu HP ON HP.ID = H.PhieuDangKiID 
   INNER JOIN Clinic_Phieu P ON P.BenhNhanID = HP.BenhNhanID 
   LEFT JOIN Clinic_Phieu PC ON PC.ID = P.PhieuChaID 
   INNER JOIN Clinic_PhieuCanLamSang K ON K.PhieuDangKiID = P.ID 
   LEFT JOIN DoiTuongNghiepVu G ON G.ID = K.PhongBanID 
   LEFT JOIN [User] U ON U.ID = K.BacSiThucHienID 
WHERE H.ID = '" + hoSoKhamBenhID + @"' AND (CAST(P.Ngay AS DATE) = CAST(H.Ngay AS DATE) OR CAST(PC.Ngay AS DATE) = CAST(H.Ngay AS DATE)) 
ORDER BY K.Ngay, K.Ma");
            }
            catch (Exception) { throw; }
        }

        // Thông số đã lưu trên phiếu; tên và chỉ số thông thường trống thì lấy từ danh mục dịch vụ.
        private static DataTable LayThongSo(Guid phieuKetQuaID)
        {
            try
            {
                // NULLIF turns "" into NULL, so both empty and null values fall back to the
                // service catalogue.
                return CommonLib.GetDataBySql(@"SELECT ISNULL(NULLIF(C.TenDichVu, N''), D.Ten) Ten, C.KetQua, C.DonViTinh, ISNULL(NULLIF(C.ChiSoThongThuong, N''), D.ChiSoThongThuong) ChiSoThongThuong, C.GhiChu 
FROM Clinic_KhoanMucCanLamSang C LEFT JOIN Clinic_DichVu D ON D.ID = C.DichVuID 
WHERE C.PhieuCanLamSangID = '" + phieuKetQuaID + @"' 
ORDER BY C.ThuTuHienThi");
            }
            catch (Exception) { throw; }
        }

        // Đường dẫn lưu trên máy (của máy phát sinh phiếu) có thể KHÔNG tồn tại
        // trên máy đang IN.
        // Tìm theo thứ tự: đúng đường dẫn -> thư mục KetQua trong thư mục gốc -> tải từ FTP.
        private static string TimFileDinhKem(string duongDan)
        {
            try
            {
                if (File.Exists(duongDan)) return duongDan;

                // Only the file name is kept, so different folders holding the same name resolve
                // to one file under KetQua.
                string ten = Path.GetFileName(duongDan);
                string thuMuc = CommonLib.ThuMucGoc + "\\KetQua\\";
                string pathTam = thuMuc + ten;
                if (File.Exists(pathTam)) return pathTam;

                try
                {
                    if (!Directory.Exists(thuMuc)) Directory.CreateDirectory(thuMuc);
                    if (BasicForms.FtpLib.DownloadFileFTP(pathTam, LocalSettings.FtpURL + ten, LocalSettings.FtpUserName, LocalSettings.FtpPassword)
                        || BasicForms.FtpLib.DownloadFileFTP(pathTam, LocalSettings.FtpURL2 + ten, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                        return pathTam;
                }
                catch (Exception) { }
                return "";
            }
            catch (Exception) { throw; }
        }

        // Đưa 1 file đính kèm về PDF. Hỏng/không hỗ trợ -> vẫn cho 1 trang thông báo,
        // để không làm hỏng cả file sổ khám.
        public static string FileDinhKemSangPdf(string duongDan, string tenHienThi, string maPhieu, string thuMucTam, string loaiPhieu = "Phiếu")
        {
            try
            {
                // Argument order is {2} type, {0} code, {1} name, e.g. "Phiếu CLS01 - File đính
                // kèm: a.jpg".
                string tieuDeThongBao = string.Format("{2} {0} - File đính kèm: {1}", maPhieu, tenHienThi, loaiPhieu);
                string tieuDeAnh = string.Format("Hình ảnh kết quả - {1} {0}", maPhieu, loaiPhieu);
                if (duongDan == "") return TaoTrangThongBao(tieuDeThongBao, "Không tìm thấy file này. Vui lòng liên hệ phòng khám.", thuMucTam);

                string pathTam = Path.Combine(thuMucTam, Guid.NewGuid().ToString("N") + ".pdf");
                string duoi = Path.GetExtension(duongDan).ToLowerInvariant();

                // Video is rejected before any reading is attempted.
                if (Array.IndexOf(DuoiVideo, duoi) >= 0)
                    return TaoTrangThongBao(tieuDeThongBao, "Đây là file video, không xem được trong tài liệu này. Vui lòng liên hệ phòng khám.", thuMucTam);

                try
                {
                    if (duoi == ".pdf")
                    {
                        File.Copy(duongDan, pathTam, true);
                        using (PdfDocumentProcessor kiemTra = new PdfDocumentProcessor())
                        {
                            // Loading checks that the copy is a readable PDF. A broken one throws
                            // here and becomes a notice page instead of failing the whole merge.
                            kiemTra.LoadDocument(pathTam);
                        }
                        return pathTam;
                    }

                    if (Array.IndexOf(DuoiWord, duoi) >= 0)
                    {
                        // 1. Word có nội dung -> xuất PDF bằng DocumentServer.
                        using (DevExpress.XtraRichEdit.RichEditDocumentServer wordDx = new DevExpress.XtraRichEdit.RichEditDocumentServer())
                        {
                            // A length of 1 or less is treated as empty and falls through to
                            // Spire.
                            if (wordDx.LoadDocument(duongDan) && wordDx.Document.Length > 1)
                            {
                                wordDx.ExportToPdf(pathTam);
                                return pathTam;
                            }
                        }

                        // 2. DocumentServer đọc ra rỗng -> dùng Spire để xuất PDF.
                        Document spireWord = new Document();
                        // If Spire also throws, the catch below gives a notice page.
                        spireWord.LoadFromFile(duongDan);
                        spireWord.SaveToFile(pathTam, FileFormat.PDF);
                        return pathTam;
                    }

                    if (Array.IndexOf(DuoiAnh, duoi) >= 0)
                        return TaoTrangAnh(tieuDeAnh, duongDan, pathTam);
                }
                catch (Exception)
                {
                    return TaoTrangThongBao(tieuDeThongBao, "File này không đọc được. Vui lòng liên hệ phòng khám.", thuMucTam);
                }

                return TaoTrangThongBao(tieuDeThongBao, "Loại file này không xem được trực tiếp. Vui lòng liên hệ phòng khám.", thuMucTam);
            }
            catch (Exception) { throw; }
        }

        // Đưa ẢNH thành 1 trang A4: tiêu đề phía trên, ảnh co giãn giữ tỉ lệ cho vừa khung.
        private static string TaoTrangAnh(string tieuDe, string duongDan, string pathPdf)
        {
            try
            {
                // The image stays open until ExportToPdf has finished, because the picture box
                // draws from it.
                using (Image hinh = Image.FromFile(duongDan))
                using (XtraReport bao = TaoReportTrang())
                {
                    DetailBand trang = (DetailBand)bao.Bands[BandKind.Detail];
                    float viTriY = ThemNhan(trang, tieuDe, 0, 10f, true, 24);

                    XRPictureBox anh = new XRPictureBox();
                    anh.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(hinh);
                    anh.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
                    anh.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.TopCenter;
                    anh.LocationF = new PointF(0, viTriY);
                    // 727 × 960 starting at y 24 ends at 984, inside A4's 1169 minus 100 of
                    // margins. ZoomImage keeps the aspect ratio.
                    anh.SizeF = new SizeF(ChieuRongTrang, 960);
                    trang.Controls.Add(anh);

                    bao.ExportToPdf(pathPdf);
                    return pathPdf;
                }
            }
            catch (Exception) { throw; }
        }

        // Trang thông báo để bệnh nhân BIẾT rõ vì sao không thấy kết quả
        // thay vì 1 trang trắng.
        private static string TaoTrangThongBao(string tieuDe, string noiDung, string thuMucTam)
        {
            try
            {
                using (XtraReport bao = TaoReportTrang())
                {
                    DetailBand trang = (DetailBand)bao.Bands[BandKind.Detail];
                    float viTriY = ThemNhan(trang, tieuDe, 0, 10f, true, 24);
                    // The message starts 6 units below the title.
                    ThemNhan(trang, noiDung, viTriY + 6, 10f, false, 22);

                    string pathPdf = Path.Combine(thuMucTam, Guid.NewGuid().ToString("N") + ".pdf");
                    bao.ExportToPdf(pathPdf);
                    return pathPdf;
                }
            }
            catch (Exception) { throw; }
        }

        // Ghép các file PDF theo đúng thứ tự truyền vào.
        public static void Ghep(List<string> cacPhan, string pathRa)
        {
            try
            {
                using (PdfDocumentProcessor ban = new PdfDocumentProcessor())
                {
                    ban.CreateEmptyDocument(pathRa);
                    // Parts are appended in list order. The file is only complete once the
                    // processor is disposed, which happens before this method returns.
                    foreach (string khuc in cacPhan) ban.AppendDocument(khuc);
                }
            }
            catch (Exception) { throw; }
        }

        private static XtraReport TaoReportTrang()
        {
            try
            {
                XtraReport bao = new XtraReport();
                bao.PaperKind = PaperKind.A4;
                // A4 is 827 wide in hundredths of an inch. 50 + 50 margins leave 727, which is
                // ChieuRongTrang.
                bao.Margins = new Margins(50, 50, 50, 50);

                bao.Bands.Add(new DetailBand());
                bao.Bands.Add(new TopMarginBand { HeightF = 50 });
                bao.Bands.Add(new BottomMarginBand { HeightF = 50 });
                // Stops the margin warning from showing for controls that reach the full 727
                // width.
                bao.PrintingSystem.ShowMarginsWarning = false;
                return bao;
            }
            catch (Exception) { throw; }
        }

        // Thêm 1 nhãn chữ dài, tự xuống hàng trong đúng khổ trang.
        // Trả về vị trí y ngay dưới nhãn.
        private static float ThemNhan(DetailBand trang, string noiDung, float y, float coChu, bool dam, float chieuCao)
        {
            try
            {
                XRLabel nhan = new XRLabel();
                nhan.Text = noiDung;
                nhan.Multiline = true;
                nhan.WordWrap = true;
                nhan.CanGrow = true;
                nhan.Font = new Font("Arial", coChu, dam ? FontStyle.Bold : FontStyle.Regular);
                nhan.LocationF = new PointF(0, y);
                nhan.SizeF = new SizeF(ChieuRongTrang, chieuCao);
                trang.Controls.Add(nhan);
                // The returned y uses the set height, not the height after CanGrow.
                return y + chieuCao;
            }
            catch (Exception) { throw; }
        }
    }
}
