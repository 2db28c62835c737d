/*
 * Lists the SOP book types from DanhMucLoaiSoSOP in a window captioned with the current user's
 * name, and opens a book form when an entry is double-clicked or the button is pressed. MoSo takes
 * the selected type, reloads DanhMucMainSOP when it was loaded before and no FrmSOPBase form is
 * open, then asks TaoSo for a form by the type's Ma code. TaoSo maps each known code to one form
 * class and returns null for any other code.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lists.SOP;
using SOP;

namespace SOPStandard
{
    /// <summary>
    /// Danh sách các loại sổ SOP (DanhMucLoaiSoSOP); chọn một loại thì mở sổ FrmSOP* tương ứng (LoaiSoSOP.Ma = tên form).
    /// </summary>
    public class FrmChonSoSOP : Form
    {
        private readonly ListBox lstLoaiSoSOP = new ListBox();
        private readonly Button btnMoSo = new Button();

        public FrmChonSoSOP()
        {
            Text = "Sổ SOP - " + CustomSecurity.User.CurUser.UserName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 330);

            lstLoaiSoSOP.Name = "lstLoaiSoSOP";
            lstLoaiSoSOP.SetBounds(12, 12, 396, 270);
            lstLoaiSoSOP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The list holds the LoaiSoSOP objects and only displays their DienGiai, so MoSo can
            // cast SelectedItem straight back to LoaiSoSOP.
            lstLoaiSoSOP.DisplayMember = "DienGiai";
            foreach (LoaiSoSOP loaiSoSOP in DanhMucLoaiSoSOP.Instance)
                lstLoaiSoSOP.Items.Add(loaiSoSOP);
            lstLoaiSoSOP.DoubleClick += (s, e) => MoSo();

            btnMoSo.Name = "btnMoSo";
            btnMoSo.Text = "Mở sổ";
            btnMoSo.SetBounds(318, 292, 90, 25);
            btnMoSo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnMoSo.Click += (s, e) => MoSo();

            Controls.Add(lstLoaiSoSOP);
            Controls.Add(btnMoSo);
            // Pressing Enter clicks btnMoSo, which runs MoSo the same way a double-click does.
            AcceptButton = btnMoSo;
        }

        private void MoSo()
        {
            LoaiSoSOP loaiSoSOP = lstLoaiSoSOP.SelectedItem as LoaiSoSOP;
            // With no selection, nothing happens and no message is shown.
            if (loaiSoSOP == null) return;
            try
            {
                // Các sổ lấy sổ chính (MainSOP) từ danh mục đã nạp (nạp ở lần dùng đầu); khi chưa có sổ
                // nào đang mở thì nạp lại để sổ mở ra có cả những sổ vừa lưu.
                if (DanhMucMainSOP.Instance._DataSet != null && !Application.OpenForms.OfType<FrmSOPBase>().Any())
                    DanhMucMainSOP.Instance.LoadFromDB();
                FrmSOPBase frm = TaoSo(loaiSoSOP);
                if (frm == null)
                {
                    MessageBox.Show("Chưa có sổ cho loại " + loaiSoSOP.Ma, "Sổ SOP");
                    return;
                }
                // Show is modeless, so several books can stay open beside the chooser.
                frm.Show();
                frm.Activate();
            }
            catch (Exception ex)
            {
                // A failed reload or form creation is shown and logged, and the chooser stays
                // open.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sổ FrmSOP* của loại sổ (LoaiSoSOP.Ma là tên lớp form).
        /// </summary>
        public static FrmSOPBase TaoSo(LoaiSoSOP loaiSoSOP)
        {
            // The match is exact and case-sensitive, so a new book form opens only once its Ma has
            // a case here. Two codes go through InstanceSingleTon, and the others build a new form
            // on every call.
            switch (loaiSoSOP.Ma)
            {
                case "FrmSOPSoNhapThuoc": return new FrmSOPSoNhapThuoc(loaiSoSOP);
                case "FrmSOPSoMuaBanTuVanThuocKhongKeDon": return FrmSOPSoMuaBanTuVanThuocKhongKeDon.InstanceSingleTon(loaiSoSOP);
                case "FrmSOPSoTheoDoiBenhNhan": return new FrmSOPSoTheoDoiBenhNhan(loaiSoSOP);
                case "FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan": return new FrmSOPSoTheoDoiKhieuNaiCuaBenhNhan(loaiSoSOP);
                case "FrmSOPSoTheoDoiThuocDinhChiLuuHanh": return new FrmSOPSoTheoDoiThuocDinhChiLuuHanh(loaiSoSOP);
                case "FrmSOPTheoDoiNhietDo": return FrmSOPTheoDoiNhietDo.InstanceSingleTon(loaiSoSOP);
                case "FrmSOPSoTheoDoiADR": return new FrmSOPSoTheoDoiADR(loaiSoSOP);
                case "FrmSOPSoTheoDoiCacNhaCungCap": return new FrmSOPSoTheoDoiCacNhaCungCap(loaiSoSOP);
                case "FrmSOPSoKiemSoatChatLuongThuoc": return new FrmSOPSoKiemSoatChatLuongThuoc(loaiSoSOP);
                case "FrmSOPBangThuocBiThuHoi": return new FrmSOPBangThuocBiThuHoi(loaiSoSOP);
                case "FrmSOPHangThuHoiTaiNhaThuoc": return new FrmSOPHangThuHoiTaiNhaThuoc(loaiSoSOP);
                // A null result makes MoSo report that no book exists for this type.
                default: return null;
            }
        }
    }
}
