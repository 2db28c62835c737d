/*
 * Shows a workflow picture with image buttons and round buttons over it, and turns each press or
 * menu pick into a function name that it raises to whoever hosts the control. Every button and
 * menu item carries that name in its Tag, and every path ends in Call, which raises CallFunction.
 * On Load the control walks its child tree and enables each tagged control or menu item from the
 * current user's Modify privilege. It then shows or hides two menu items from configuration
 * values. The image buttons rewrite their own Tag on each press before forwarding it, picking the
 * FrmDanhSach… or FrmEdit… name from the mouse button and the Ctrl key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using CustomSecurity;
using GeneralLibs;
using Portal.Properties;
using ReportGenerators.BanHang;

namespace Portal
{
    /// <summary>
    /// Holds no business data of its own. Everything it can do reaches the outside only as a string
    /// passed through CallFunction, with one exception: toolStripMenuItem1 opens its form directly.
    /// </summary>
    public class UcWorkflow : UserControl
    {
        /// <summary>
        /// Outer 3x3 grid whose fixed middle cell holds panel1. This keeps the picture and the
        /// buttons placed on it at a constant size, centred horizontally when the control is
        /// resized.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Background picture that fills panel1. It has no Tag, so the privilege pass leaves it as
        /// it is.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The round buttons only open a context menu. Because each has ContextMenuStrip set, the
        /// privilege pass checks the Tags of the menu's items instead of the button's own Tag.
        /// </summary>
        private CustomControls.CustomButton btnShowContextBaoCaoQuy;
        private CustomControls.CustomButton btnShowContextBaoCaoCongNo;
        private CustomControls.CustomButton btnShowContextBaoCaoKho;
        private CustomControls.CustomButton btnShowContextBaoCaoMuHang;
        private CustomControls.CustomButton btnShowContextBaoCaoSoCai;
        private CustomControls.CustomButton btnShowContextBaoCaoBanHang;
        /// <summary>
        /// Image buttons placed over the picture. Each starts with a FrmEdit… name in Tag, and the
        /// MouseDown and Click handlers overwrite that value before every dispatch.
        /// </summary>
        private System.Windows.Forms.Button btnHangBanTraLai;
        private System.Windows.Forms.Button btnBanHang;
        private System.Windows.Forms.Button btnChiTien;
        private System.Windows.Forms.Button btnMuaHang;
        private System.Windows.Forms.Button btnHangMuaTraLai;
        private System.Windows.Forms.Button btnNhapKho;
        private System.Windows.Forms.Button btnFrmDanhSachPhieuThu;
        private System.Windows.Forms.Button btnFrmDanhSachPhieuXuatKho;
        /// <summary>
        /// Each item's Tag serves two purposes: it is the privilege name checked at Load and the
        /// function name sent through Call. Separators get no Tag, so the privilege pass skips
        /// them.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoBanHang;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoKho;
        private System.Windows.Forms.ToolStripMenuItem tồnKhoTheoHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tồnKhoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuBaoCaoMuaHang;
        private System.Windows.Forms.ToolStripMenuItem muaHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem muaHàngTheoKháchHàngToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuThue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tờKhaiVATToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuQuy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem sổQuỹTiềnMặtToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuSoCai;
        private System.Windows.Forms.ContextMenuStrip contextMenuCongNo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem báoCáoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem báoCáoTổngHợpHàngKýGửiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTraCứuMuaHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTraCứuBánHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngTồnToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngMớiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêBánLẻToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngChuyểnKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem velletixDoanhThôngMinhToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngMớiTheoKháchHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngBánKhuyếnMạiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTồnTheoNhàCungCấpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngKhôngBánĐượcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêHàngBánChạyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemThongKeBanNoiBo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem thốngKêTraCứuBánNộiBộToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Owns the context menus created in InitializeComponent and is disposed together with the
        /// control in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with this control and a function name whenever a button or menu item asks for
        /// something. The name is the only payload, so the subscriber alone decides what it maps
        /// to.
        /// </summary>
        public event CallFunctionHandler CallFunction;

        /// <summary>
        /// caller is always this control. function is the sender's Tag read with an "as string"
        /// cast, so it is null if the Tag is not a string.
        /// </summary>
        public delegate void CallFunctionHandler(object caller, string function);

        /// <summary>
        /// Builds only the designer layout. Privilege and visibility rules are applied later by the
        /// Load handler, once a user and the configuration are available.
        /// </summary>
        public UcWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads. In design mode it returns before touching User or
        /// Config, so the designer shows every control as laid out.
        /// </summary>
        private void UcWorkflow_Load(object sender, EventArgs e)
        {
            // Các control sẽ chỉ enable đưới đây phụ thuộc vào quyền tương ứng 
            if (DesignMode) return;
            // The only direct child here is tableLayoutPanel1. The recursion reaches panel1, its
            // buttons and their menus from there.
            foreach (Control ctrl in Controls)
            {
                // The privilege pass runs before the two visibility rules below. Those rules touch
                // Visible only, so they do not undo any Enabled value set here.
                SetEnableStateRecuirement(ctrl);
            }
            // The match upper-cases the configured name before searching for the fixed text, so
            // letter case in the configuration does not matter. Any other name hides the item,
            // overriding the designer default.
            if (Config.TenDoanhNghiep.ToUpper().Contains("BƯU ĐIỆN TRUNG TÂM")) thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Visible = true;
            else thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Visible = false;
            // The item is visible only while Config.KiemTraMaHangTheoNCC equals KhongKiemTra, and
            // hidden for every other value.
            if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongKiemTra) thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Visible = true;
            else thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Visible = false;
        }


        /// <summary>
        /// Walks the tree depth first, handling children before the control itself. A control that
        /// has a ContextMenuStrip has each top-level item with a string Tag enabled or disabled by
        /// the user's Modify right on that name, and the control's own Tag is ignored. Any other
        /// control with a string Tag is enabled the same way. Controls and items without a string
        /// Tag keep their current state, and submenu items below the top level are not visited.
        /// </summary>
        private void SetEnableStateRecuirement(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                SetEnableStateRecuirement(ctrl);
            }

            if (control.ContextMenuStrip != null)
            {
                // Only the strip's top-level Items are walked. Separators, with a null Tag, fail
                // the string test and stay as they are.
                foreach (ToolStripItem item in control.ContextMenuStrip.Items)
                {
                    if (item.Tag is string)
                    {
                        // Enabled is assigned outright from the check in both directions. Running
                        // the pass a second time after a user change would re-enable items the new
                        // user may use.
                        item.Enabled = User.CurUser.CheckPrivilege(item.Tag as string, CustomSecurity.Right.Modify);
                    }
                }
            }
            else if (control.Tag is string)
            {
                // Reached only for controls without a menu, such as the eight image buttons. The
                // check uses the FrmEdit… name they hold at load time; the FrmDanhSach… name the
                // mouse handlers write later is never checked here. btnShowContextBaoCaoKho's
                // empty Tag never reaches this branch, because that button has a menu.
                control.Enabled = User.CurUser.CheckPrivilege(control.Tag as string, CustomSecurity.Right.Modify);  
            }
        }

        /// <summary>
        /// Every action funnels through here. A null or unknown name is passed on unchanged, and
        /// with no subscriber attached nothing happens.
        /// </summary>
        protected void Call(string function)
        {
            if (CallFunction != null)
            {
                CallFunction(this, function);
            }
        }

        /// <summary>
        /// Disables the whole control, and with it every child, when there is no current user.
        /// Otherwise it looks only at direct children that are FlowLayoutPanels. For each Button
        /// inside one that has a string Tag, it looks the name up in FunctionList.
        /// </summary>
        public virtual void ShowHideFunction()
        {
            if (User.CurUser == null)
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
                foreach (Control control in Controls)
                {
                    if (control is FlowLayoutPanel)
                    {
                        foreach (Control ctrl in (control as FlowLayoutPanel).Controls)
                        {
                            if (ctrl is Button && ctrl.Tag is string)
                            {
                                Function function = CustomSecurity.FunctionList.GetByName(ctrl.Tag as string);
                                // A name that FunctionList does not know leaves the button's
                                // Visible value untouched instead of hiding it.
                                if (function == null)
                                {
                                    continue;
                                }
                                // The button is visible when the rights the function allows and
                                // the rights the user holds share at least one bit. For example,
                                // PosibleRight 6 (binary 110) with a user right of 2 (010) gives
                                // 2, so the button shows; a user right of 1 (001) gives 0 and
                                // hides it.
                                ctrl.Visible = (function.PosibleRight & User.CurUser.GetRight(function.ID)) > 0;
                            }
                        }
                    }
                }
            }
        }

        #region Buton click
        // Mua hàng



        private void btnMuaHang_MouseDown(object sender, MouseEventArgs e)
        {

            // The seven image-button MouseDown handlers follow the same scheme. A middle press
            // always picks the FrmDanhSach… name. A left press picks it only when Ctrl alone is
            // held, because ModifierKeys must equal Keys.Control exactly, so Ctrl+Shift still
            // gives the FrmEdit… name. A left press does not dispatch here; Click follows and
            // sends the Tag.
            if (e.Button == MouseButtons.Middle)
            {
                btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
                }
                else
                {
                    btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
                }
            }

            // Any press other than left dispatches at once. A right press writes nothing, so it
            // resends the last name stored: after a middle press the Tag holds the FrmDanhSach…
            // name, and a following right press sends that same name again.
            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        // Ban Hang

        private void btnBanHang_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme as the purchase button. The Tag written here stays on the button until
            // the next press changes it.
            if (e.Button == MouseButtons.Middle)
            {
                btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
                }
                else
                {
                    btnBanHang.Tag = "FrmEditHoaDonBanHang";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        // Hàng mua trả lại

        private void btnHangMuaTraLai_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme. The middle-button branch and the Ctrl branch write the same
            // FrmDanhSach… name, so both presses open the same target.
            if (e.Button == MouseButtons.Middle)
            {
                btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
                }
                else
                {
                    btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        // Hàng bán trả lại

        private void btnHangBanTraLai_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme for btnHangBanTraLai. Its Click side is handled by btnMaVach_Click.
            if (e.Button == MouseButtons.Middle)
            {
                btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
                }
                else
                {
                    btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        // Nhập kho

        private void btnNhapKho_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme. The default FrmEdit… name restored by a plain left press matches the
            // Tag the designer set.
            if (e.Button == MouseButtons.Middle)
            {
                btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
                }
                else
                {
                    btnNhapKho.Tag = "FrmEditPhieuNhapKho";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        // Xuất kho

        private void btnFrmDanhSachPhieuXuatKho_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme. This button's Click is wired to FrmDanhSachPhieuXuatKho_Click, which
            // rewrites the Tag itself.
            if (e.Button == MouseButtons.Middle)
            {
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
                }
                else
                {
                    btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }


        // Chi tiền

        private void btnChiTien_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme as the other image buttons, written with braces around the dispatch.
            if (e.Button == MouseButtons.Middle)
            {
                btnChiTien.Tag = "FrmDanhSachPhieuChi";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnChiTien.Tag = "FrmDanhSachPhieuChi";
                }
                else
                {
                    btnChiTien.Tag = "FrmEditPhieuChi";
                }
            }

            // A left press is forwarded by the Click handler.
            if (e.Button != MouseButtons.Left)
            {
                Call((sender as Button).Tag as string);
            }

        }

        // Thu tiền

        private void btnFrmDanhSachPhieuThu_MouseDown(object sender, MouseEventArgs e)
        {

            // Same scheme. Despite the button's field name, a plain left press selects the
            // FrmEdit… name.
            if (e.Button == MouseButtons.Middle)
            {
                btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
                }
                else
                {
                    btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
                }
            }

            if (e.Button != MouseButtons.Left)
                Call((sender as Button).Tag as string);

        }

        #endregion

        /// <summary>
        /// Forwards whatever Tag the sending Button holds at that moment, with no Ctrl check and no
        /// rewrite.
        /// </summary>
        private void btnTraLaiHangBan_Click(object sender, EventArgs e)
        {
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Like the handler above, it reads the sender's current Tag without recomputing it.
        /// </summary>
        private void btnBanHang_Click_1(object sender, EventArgs e)
        {
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Click follows MouseDown for a left press, and it also fires on keyboard activation,
        /// which raises no MouseDown. Setting the Tag here from the Ctrl state means both paths
        /// choose the target the same way.
        /// </summary>
        private void FrmDanhSachPhieuXuatKho_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
            }
            else
            {
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
            }
            // sender is btnFrmDanhSachPhieuXuatKho itself, so this reads the value just written
            // above.
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same Ctrl rule for btnFrmDanhSachPhieuThu. Without this rewrite, a keyboard-activated
        /// Click would send whatever name the last mouse press had left behind.
        /// </summary>
        private void btnFrmDanhSachPhieuThu_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
            }
            else
            {
                btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
            }
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Ctrl rule for btnChiTien. This is the dispatch its MouseDown handler leaves to the Click
        /// event for a left press.
        /// </summary>
        private void btnChiTien_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnChiTien.Tag = "FrmDanhSachPhieuChi";
            }
            else
            {
                btnChiTien.Tag = "FrmEditPhieuChi";
            }
            Call((sender as Button).Tag as string);
        }



        /// <summary>
        /// Ctrl rule for btnNhapKho, applied again at Click time. Ctrl is therefore read as it
        /// stands on release, not only as it stood on press.
        /// </summary>
        private void btnNhapKho_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
            }
            else
            {
                btnNhapKho.Tag = "FrmEditPhieuNhapKho";
            }

            Call((sender as Button).Tag as string);

        }

        /// <summary>
        /// Ctrl rule for btnHangMuaTraLai, applied the same way.
        /// </summary>
        private void btnHangMuaTraLai_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
            }
            else
            {
                btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
            }

            Call((sender as Button).Tag as string);

        }

        /// <summary>
        /// Ctrl rule for btnMuaHang, applied the same way.
        /// </summary>
        private void btnMuaHang_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
            }
            else
            {
                btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
            }

            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Wired to btnHangBanTraLai's Click in InitializeComponent. It writes that button's Tag,
        /// then reads it back through sender.
        /// </summary>
        private void btnMaVach_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
            }
            else
            {
                btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
            }
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Ctrl rule for btnBanHang. This is the Click handler actually attached to that button,
        /// not btnBanHang_Click_1.
        /// </summary>
        private void btnBanHang_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
            }
            else
            {
                btnBanHang.Tag = "FrmEditHoaDonBanHang";
            }


           Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// A left click on a round button opens its menu at the button's own top-left corner,
        /// offset (0,0), instead of at the cursor. A right click opens the same menu through the
        /// ContextMenuStrip property.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            contextMenuBaoCaoBanHang.Show(btnShowContextBaoCaoBanHang,new Point(0,0));
        }

        /// <summary>
        /// Opens contextMenuSoCai over btnShowContextBaoCaoSoCai.
        /// </summary>
        private void customButton2_Click(object sender, EventArgs e)
        {
            contextMenuSoCai.Show(btnShowContextBaoCaoSoCai, new Point(0, 0));
        }

        /// <summary>
        /// Opens contextMenuBaoCaoMuaHang over btnShowContextBaoCaoMuHang.
        /// </summary>
        private void customButton3_Click(object sender, EventArgs e)
        {
            contextMenuBaoCaoMuaHang.Show(btnShowContextBaoCaoMuHang, new Point(0, 0));
        }

        /// <summary>
        /// Opens contextMenuBaoCaoKho over btnShowContextBaoCaoKho.
        /// </summary>
        private void customButton4_Click(object sender, EventArgs e)
        {
            contextMenuBaoCaoKho.Show(btnShowContextBaoCaoKho, new Point(0, 0));
        }

        /// <summary>
        /// Opens contextMenuCongNo over btnShowContextBaoCaoCongNo.
        /// </summary>
        private void customButton5_Click(object sender, EventArgs e)
        {
            contextMenuCongNo.Show(btnShowContextBaoCaoCongNo, new Point(0, 0));
        }

        /// <summary>
        /// Opens contextMenuQuy over btnShowContextBaoCaoQuy.
        /// </summary>
        private void customButton6_Click(object sender, EventArgs e)
        {
            contextMenuQuy.Show(btnShowContextBaoCaoQuy, new Point(0, 0));
        }

        /// <summary>
        /// Unlike every other menu item, this one builds and shows its form directly instead of
        /// raising CallFunction, so the host never sees the request. The item's Tag is still used
        /// for its enabled state at Load.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
                       FrmThongKeTongHopHangXuatBan frm = new FrmThongKeTongHopHangXuatBan();
                       CommonLib.ShowToFront(frm);
        }

        /// <summary>
        /// The menu handlers cast sender to ToolStripDropDownItem, which ToolStripMenuItem derives
        /// from, and forward its Tag. That Tag is set once in InitializeComponent and never
        /// rewritten.
        /// </summary>
        private void tồnKhoTheoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tìnhHìnhTiêuThụMặtHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// tồnKhoToolStripMenuItem is hidden by the designer and nothing here shows it again, so
        /// this handler can run only if something outside this class makes the item visible.
        /// </summary>
        private void tồnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void muaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // muaHàngToolStripMenuItem also starts hidden; when it is visible, its Tag is
            // forwarded like the others.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void muaHàngTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tồnMặtHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bánHàngChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void nhậtKýBánHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánHàngLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tổngHợpHàngXuấtBánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tờKhaiVATToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổQuỹTiềnMặtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổCáiChứngTừGhiSổToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổCàiNKCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }




        private void sổChiTiếtCácTàiKhoảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổĐăngKýChứngTừGhiSổToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổNhậtKýChungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string); 
        }

        private void sổTổngHợpChữTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // toolStripMenuItem2 is hidden by the designer, like several other sales and purchase
            // items.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void côngNợBánVàMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }


        private void bánHàngNhanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánHàngTheoHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem21_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem22_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngTồnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpHàngKýGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuBánHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngTồnToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngMớiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêBánLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngĐãKiểmKêToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêtraCứuNhậpXuấtTồnNhanhsốLiệuCóThểChưaChínhXácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngChuyểnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void velletixDoanhThôngMinhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards the Tag BIMainForm unchanged. To Call it is a name like any other; what it
            // opens is up to the subscriber.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngMớiTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngBánKhuyếnMạiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTồnTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêNhậpXuấtTồnNhanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngBánChạyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Before dispatch, gives every warehouse whose STT is 0 the value from
        /// DanhMucKho.GetNextSTT, saves each one, then reloads the list from the database. Any
        /// exception from numbering, saving or reloading is swallowed. A failure partway leaves the
        /// warehouses already handled saved and skips the reload.
        /// </summary>
        private void thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Nếu trong DS Kho có kho nào STT=0 thì gáng giá trị STT mới và cập nhật CSDL
                foreach (Kho kho in DanhMucKho.Instance)
                {
                    if (kho.STT == 0)
                    {
                        kho.STT = DanhMucKho.GetNextSTT();
                        kho.UpdateToDB();
                    }
                }
                // Nạp lại DS kho từ CSDL
                DanhMucKho.Instance.LoadFromDB();
            }
            catch { }
            // Sits outside the try, so the request is sent whether or not the renumbering
            // succeeded.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// This _1 handler, not toolStripMenuItem5_Click, is the one attached to toolStripMenuItem5
        /// in InitializeComponent.
        /// </summary>
        private void toolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Forwards the internal-sales item's Tag from the sales menu.
        /// </summary>
        private void toolStripMenuItemThongKeBanNoiBo_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Attached to the item placed in the purchase menu, and forwards that item's Tag.
        /// </summary>
        private void thốngKêTraCứuBánNộiBộToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// On explicit disposal, frees the component container and with it the context menus it
        /// owns. base.Dispose then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is a 3x3 table with a fixed 831-pixel middle column and a fixed 480-pixel
        /// middle row holding panel1. Leftover width splits 50/50 and leftover height splits 1:2
        /// between the top and bottom rows. At the design size of 847 by 506 that gives 8 pixels on
        /// each side, about 9 above and about 17 below. Every Tag, Click and MouseDown wiring and
        /// initial Visible value used by the handlers above is set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcWorkflow));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnChiTien = new System.Windows.Forms.Button();
            this.btnMuaHang = new System.Windows.Forms.Button();
            this.btnHangMuaTraLai = new System.Windows.Forms.Button();
            this.btnNhapKho = new System.Windows.Forms.Button();
            this.btnFrmDanhSachPhieuThu = new System.Windows.Forms.Button();
            this.btnFrmDanhSachPhieuXuatKho = new System.Windows.Forms.Button();
            this.btnBanHang = new System.Windows.Forms.Button();
            this.btnHangBanTraLai = new System.Windows.Forms.Button();
            this.btnShowContextBaoCaoQuy = new CustomControls.CustomButton();
            this.contextMenuQuy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.sổQuỹTiềnMặtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoCongNo = new CustomControls.CustomButton();
            this.contextMenuCongNo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoKho = new CustomControls.CustomButton();
            this.contextMenuBaoCaoKho = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tồnKhoTheoHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tồnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngTồnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngChuyểnKhoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoMuHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoMuaHang = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.muaHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.muaHàngTheoKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTraCứuMuaHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMớiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoSoCai = new CustomControls.CustomButton();
            this.contextMenuSoCai = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.báoCáoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.velletixDoanhThôngMinhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowContextBaoCaoBanHang = new CustomControls.CustomButton();
            this.contextMenuBaoCaoBanHang = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTraCứuBánHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemThongKeBanNoiBo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêBánLẻToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngBánChạyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuThue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tờKhaiVATToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuQuy.SuspendLayout();
            this.contextMenuCongNo.SuspendLayout();
            this.contextMenuBaoCaoKho.SuspendLayout();
            this.contextMenuBaoCaoMuaHang.SuspendLayout();
            this.contextMenuSoCai.SuspendLayout();
            this.contextMenuBaoCaoBanHang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuThue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 831F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 480F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(847, 506);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnChiTien);
            this.panel1.Controls.Add(this.btnMuaHang);
            this.panel1.Controls.Add(this.btnHangMuaTraLai);
            this.panel1.Controls.Add(this.btnNhapKho);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuThu);
            this.panel1.Controls.Add(this.btnFrmDanhSachPhieuXuatKho);
            this.panel1.Controls.Add(this.btnBanHang);
            this.panel1.Controls.Add(this.btnHangBanTraLai);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoQuy);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoCongNo);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoKho);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoMuHang);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoSoCai);
            this.panel1.Controls.Add(this.btnShowContextBaoCaoBanHang);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(11, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 474);
            this.panel1.TabIndex = 0;
            // 
            // btnChiTien
            // 
            this.btnChiTien.BackColor = System.Drawing.Color.Transparent;
            this.btnChiTien.FlatAppearance.BorderSize = 0;
            this.btnChiTien.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChiTien.Image = global::Portal.Properties.Resources._6;
            this.btnChiTien.Location = new System.Drawing.Point(203, 248);
            this.btnChiTien.Name = "btnChiTien";
            this.btnChiTien.Size = new System.Drawing.Size(99, 96);
            this.btnChiTien.TabIndex = 29;
            this.btnChiTien.Tag = "FrmEditPhieuChi";
            this.btnChiTien.UseVisualStyleBackColor = false;
            this.btnChiTien.Click += new System.EventHandler(this.btnChiTien_Click);
            this.btnChiTien.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnChiTien_MouseDown);
            // 
            // btnMuaHang
            // 
            this.btnMuaHang.BackColor = System.Drawing.Color.Transparent;
            this.btnMuaHang.FlatAppearance.BorderSize = 0;
            this.btnMuaHang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMuaHang.Image = global::Portal.Properties.Resources._8;
            this.btnMuaHang.Location = new System.Drawing.Point(192, 368);
            this.btnMuaHang.Name = "btnMuaHang";
            this.btnMuaHang.Size = new System.Drawing.Size(167, 102);
            this.btnMuaHang.TabIndex = 28;
            this.btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
            this.btnMuaHang.UseVisualStyleBackColor = false;
            this.btnMuaHang.Click += new System.EventHandler(this.btnMuaHang_Click);
            this.btnMuaHang.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMuaHang_MouseDown);
            // 
            // btnHangMuaTraLai
            // 
            this.btnHangMuaTraLai.BackColor = System.Drawing.Color.Transparent;
            this.btnHangMuaTraLai.FlatAppearance.BorderSize = 0;
            this.btnHangMuaTraLai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHangMuaTraLai.Image = global::Portal.Properties.Resources._71;
            this.btnHangMuaTraLai.Location = new System.Drawing.Point(2, 364);
            this.btnHangMuaTraLai.Name = "btnHangMuaTraLai";
            this.btnHangMuaTraLai.Size = new System.Drawing.Size(99, 106);
            this.btnHangMuaTraLai.TabIndex = 27;
            this.btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
            this.btnHangMuaTraLai.UseVisualStyleBackColor = false;
            this.btnHangMuaTraLai.Click += new System.EventHandler(this.btnHangMuaTraLai_Click);
            this.btnHangMuaTraLai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHangMuaTraLai_MouseDown);
            // 
            // btnNhapKho
            // 
            this.btnNhapKho.BackColor = System.Drawing.Color.Transparent;
            this.btnNhapKho.FlatAppearance.BorderSize = 0;
            this.btnNhapKho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNhapKho.Image = global::Portal.Properties.Resources._5;
            this.btnNhapKho.Location = new System.Drawing.Point(47, 250);
            this.btnNhapKho.Name = "btnNhapKho";
            this.btnNhapKho.Size = new System.Drawing.Size(103, 102);
            this.btnNhapKho.TabIndex = 26;
            this.btnNhapKho.Tag = "FrmEditPhieuNhapKho";
            this.btnNhapKho.UseVisualStyleBackColor = false;
            this.btnNhapKho.Click += new System.EventHandler(this.btnNhapKho_Click);
            this.btnNhapKho.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNhapKho_MouseDown);
            // 
            // btnFrmDanhSachPhieuThu
            // 
            this.btnFrmDanhSachPhieuThu.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmDanhSachPhieuThu.FlatAppearance.BorderSize = 0;
            this.btnFrmDanhSachPhieuThu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmDanhSachPhieuThu.Image = global::Portal.Properties.Resources._4;
            this.btnFrmDanhSachPhieuThu.Location = new System.Drawing.Point(186, 143);
            this.btnFrmDanhSachPhieuThu.Name = "btnFrmDanhSachPhieuThu";
            this.btnFrmDanhSachPhieuThu.Size = new System.Drawing.Size(110, 101);
            this.btnFrmDanhSachPhieuThu.TabIndex = 25;
            this.btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
            this.btnFrmDanhSachPhieuThu.UseVisualStyleBackColor = false;
            this.btnFrmDanhSachPhieuThu.Click += new System.EventHandler(this.btnFrmDanhSachPhieuThu_Click);
            this.btnFrmDanhSachPhieuThu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFrmDanhSachPhieuThu_MouseDown);
            // 
            // btnFrmDanhSachPhieuXuatKho
            // 
            this.btnFrmDanhSachPhieuXuatKho.BackColor = System.Drawing.Color.Transparent;
            this.btnFrmDanhSachPhieuXuatKho.FlatAppearance.BorderSize = 0;
            this.btnFrmDanhSachPhieuXuatKho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrmDanhSachPhieuXuatKho.Image = global::Portal.Properties.Resources._3;
            this.btnFrmDanhSachPhieuXuatKho.Location = new System.Drawing.Point(13, 124);
            this.btnFrmDanhSachPhieuXuatKho.Name = "btnFrmDanhSachPhieuXuatKho";
            this.btnFrmDanhSachPhieuXuatKho.Size = new System.Drawing.Size(97, 98);
            this.btnFrmDanhSachPhieuXuatKho.TabIndex = 24;
            this.btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
            this.btnFrmDanhSachPhieuXuatKho.UseVisualStyleBackColor = false;
            this.btnFrmDanhSachPhieuXuatKho.Click += new System.EventHandler(this.FrmDanhSachPhieuXuatKho_Click);
            this.btnFrmDanhSachPhieuXuatKho.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFrmDanhSachPhieuXuatKho_MouseDown);
            // 
            // btnBanHang
            // 
            this.btnBanHang.BackColor = System.Drawing.Color.Transparent;
            this.btnBanHang.FlatAppearance.BorderSize = 0;
            this.btnBanHang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBanHang.Image = global::Portal.Properties.Resources._1;
            this.btnBanHang.Location = new System.Drawing.Point(169, 8);
            this.btnBanHang.Name = "btnBanHang";
            this.btnBanHang.Size = new System.Drawing.Size(176, 100);
            this.btnBanHang.TabIndex = 23;
            this.btnBanHang.Tag = "FrmEditHoaDonBanHang";
            this.btnBanHang.UseVisualStyleBackColor = false;
            this.btnBanHang.Click += new System.EventHandler(this.btnBanHang_Click);
            this.btnBanHang.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnBanHang_MouseDown);
            // 
            // btnHangBanTraLai
            // 
            this.btnHangBanTraLai.BackColor = System.Drawing.Color.Transparent;
            this.btnHangBanTraLai.FlatAppearance.BorderSize = 0;
            this.btnHangBanTraLai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHangBanTraLai.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnHangBanTraLai.Image = global::Portal.Properties.Resources._21;
            this.btnHangBanTraLai.Location = new System.Drawing.Point(10, 6);
            this.btnHangBanTraLai.Name = "btnHangBanTraLai";
            this.btnHangBanTraLai.Size = new System.Drawing.Size(99, 96);
            this.btnHangBanTraLai.TabIndex = 22;
            this.btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
            this.btnHangBanTraLai.UseVisualStyleBackColor = false;
            this.btnHangBanTraLai.Click += new System.EventHandler(this.btnMaVach_Click);
            this.btnHangBanTraLai.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnHangBanTraLai_MouseDown);
            // 
            // btnShowContextBaoCaoQuy
            // 
            this.btnShowContextBaoCaoQuy.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoQuy.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoQuy.ContextMenuStrip = this.contextMenuQuy;
            this.btnShowContextBaoCaoQuy.Location = new System.Drawing.Point(736, 244);
            this.btnShowContextBaoCaoQuy.Name = "btnShowContextBaoCaoQuy";
            this.btnShowContextBaoCaoQuy.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoQuy.ShowBorder = true;
            this.btnShowContextBaoCaoQuy.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoQuy.TabIndex = 6;
            this.btnShowContextBaoCaoQuy.Text = "Quản lý quỹ";
            this.btnShowContextBaoCaoQuy.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoQuy.Click += new System.EventHandler(this.customButton6_Click);
            // 
            // contextMenuQuy
            // 
            this.contextMenuQuy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.sổQuỹTiềnMặtToolStripMenuItem});
            this.contextMenuQuy.Name = "contextMenuBaoCaoKho";
            this.contextMenuQuy.Size = new System.Drawing.Size(174, 70);
            this.contextMenuQuy.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem6.Tag = "FrmThamSoSoNhatKyChiTien";
            this.toolStripMenuItem6.Text = "Sổ nhật ký chi tiền";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem7.Tag = "FrmThamSoSoNhatKyThuTien";
            this.toolStripMenuItem7.Text = "Sổ nhật ký thu tiền";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // sổQuỹTiềnMặtToolStripMenuItem
            // 
            this.sổQuỹTiềnMặtToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.sổQuỹTiềnMặtToolStripMenuItem.Name = "sổQuỹTiềnMặtToolStripMenuItem";
            this.sổQuỹTiềnMặtToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.sổQuỹTiềnMặtToolStripMenuItem.Tag = "FrmThamSoSoQuyTienMat";
            this.sổQuỹTiềnMặtToolStripMenuItem.Text = "Sổ quỹ tiền mặt";
            this.sổQuỹTiềnMặtToolStripMenuItem.Click += new System.EventHandler(this.sổQuỹTiềnMặtToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoCongNo
            // 
            this.btnShowContextBaoCaoCongNo.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoCongNo.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoCongNo.ContextMenuStrip = this.contextMenuCongNo;
            this.btnShowContextBaoCaoCongNo.Location = new System.Drawing.Point(651, 293);
            this.btnShowContextBaoCaoCongNo.Name = "btnShowContextBaoCaoCongNo";
            this.btnShowContextBaoCaoCongNo.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoCongNo.ShowBorder = true;
            this.btnShowContextBaoCaoCongNo.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoCongNo.TabIndex = 5;
            this.btnShowContextBaoCaoCongNo.Text = "Công nợ";
            this.btnShowContextBaoCaoCongNo.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoCongNo.Click += new System.EventHandler(this.customButton5_Click);
            // 
            // contextMenuCongNo
            // 
            this.contextMenuCongNo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem,
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem});
            this.contextMenuCongNo.Name = "contextMenuBaoCaoKho";
            this.contextMenuCongNo.Size = new System.Drawing.Size(351, 136);
            this.contextMenuCongNo.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(350, 22);
            this.toolStripMenuItem21.Tag = "FrmThamSoSoChiTietCongNo";
            this.toolStripMenuItem21.Text = "Sổ chi tiết công nợ";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(350, 22);
            this.toolStripMenuItem22.Tag = "FrmThamSoBangKeCongNoTheoTaiKhoan";
            this.toolStripMenuItem22.Text = "Bảng kê công nợ theo tài khoản";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            // 
            // sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmChiTietCongNoKetHop";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ chi tiết công nợ kết hợp phải thu phải trả";
            this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổChiTiếtCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmTongHopCongNoKetHop";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Sổ tổng hợp công nợ kết hợp phải thu phải trả";
            this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem
            // 
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem.Name = "bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem";
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem.Tag = "FrmTongHopCongNoKetHopTachRiengNoCo";
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem.Text = "Bảng tổng hợp công nợ Đầu kỳ - Phát sinh - Cuối kỳ";
            this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem.Click += new System.EventHandler(this.bảngTổngHợpPhảiThuPhảiTrảToolStripMenuItem_Click);
            // 
            // bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem
            // 
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Name = "bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(350, 22);
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Tag = "FrmBangDanhGiaTinhHinhCongNo";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Text = "Bảng đánh giá tình hình thanh toán";
            this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoKho
            // 
            this.btnShowContextBaoCaoKho.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoKho.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoKho.ContextMenuStrip = this.contextMenuBaoCaoKho;
            this.btnShowContextBaoCaoKho.Location = new System.Drawing.Point(565, 244);
            this.btnShowContextBaoCaoKho.Name = "btnShowContextBaoCaoKho";
            this.btnShowContextBaoCaoKho.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoKho.ShowBorder = true;
            this.btnShowContextBaoCaoKho.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoKho.TabIndex = 4;
            this.btnShowContextBaoCaoKho.Tag = "";
            this.btnShowContextBaoCaoKho.Text = "Quản lý kho";
            this.btnShowContextBaoCaoKho.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoKho.Click += new System.EventHandler(this.customButton4_Click);
            // 
            // contextMenuBaoCaoKho
            // 
            this.contextMenuBaoCaoKho.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tồnKhoTheoHàngToolStripMenuItem,
            this.toolStripSeparator5,
            this.tồnKhoToolStripMenuItem,
            this.toolStripSeparator6,
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem,
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem,
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem,
            this.toolStripSeparator8,
            this.thốngKêHàngTồnToolStripMenuItem1,
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem,
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem,
            this.toolStripSeparator4,
            this.thốngKêHàngChuyểnKhoToolStripMenuItem});
            this.contextMenuBaoCaoKho.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoKho.Size = new System.Drawing.Size(426, 226);
            this.contextMenuBaoCaoKho.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // tồnKhoTheoHàngToolStripMenuItem
            // 
            this.tồnKhoTheoHàngToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.tồnKhoTheoHàngToolStripMenuItem.Name = "tồnKhoTheoHàngToolStripMenuItem";
            this.tồnKhoTheoHàngToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.tồnKhoTheoHàngToolStripMenuItem.Tag = "FrmThamSoTheKho";
            this.tồnKhoTheoHàngToolStripMenuItem.Text = "Thẻ kho";
            this.tồnKhoTheoHàngToolStripMenuItem.Click += new System.EventHandler(this.tồnKhoTheoHàngToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(422, 6);
            this.toolStripSeparator5.Visible = false;
            // 
            // tồnKhoToolStripMenuItem
            // 
            this.tồnKhoToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.tồnKhoToolStripMenuItem.Name = "tồnKhoToolStripMenuItem";
            this.tồnKhoToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.tồnKhoToolStripMenuItem.Tag = "FrmThamSoTongHopNhapXuatTon";
            this.tồnKhoToolStripMenuItem.Text = "Tổng hợp nhập xuất tồn (có thể xem theo từng kho từng hàng)";
            this.tồnKhoToolStripMenuItem.Visible = false;
            this.tồnKhoToolStripMenuItem.Click += new System.EventHandler(this.tồnKhoToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(422, 6);
            // 
            // thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem
            // 
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Name = "thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem";
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Tag = "FrmThongKeNhapXuatTonTheoNCC_BuuCuc";
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Text = "Thống kê (tra cứu) nhập xuất tồn theo nhà cung cấp (Bưu cục HN)";
            this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem.Click += new System.EventHandler(this.thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem_Click);
            // 
            // thốngKêTồnTheoNhàCungCấpToolStripMenuItem
            // 
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Name = "thốngKêTồnTheoNhàCungCấpToolStripMenuItem";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Tag = "FrmThongKeTonTheoNhaCungCap";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Text = "Thống kê chi tiết tồn theo nhà cung cấp";
            this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTồnTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem
            // 
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Name = "thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Tag = "FrmTongHopTienHangTheoNhaCungCap";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Text = "Thống kê tổng hợp tiền hàng theo Nhà cung cấp";
            this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(422, 6);
            // 
            // thốngKêHàngTồnToolStripMenuItem1
            // 
            this.thốngKêHàngTồnToolStripMenuItem1.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngTồnToolStripMenuItem1.Name = "thốngKêHàngTồnToolStripMenuItem1";
            this.thốngKêHàngTồnToolStripMenuItem1.Size = new System.Drawing.Size(425, 22);
            this.thốngKêHàngTồnToolStripMenuItem1.Tag = "FrmThongKeNhapXuatTon";
            this.thốngKêHàngTồnToolStripMenuItem1.Text = "Thống kê tổng hợp nhập xuất kho (tồn kho)";
            this.thốngKêHàngTồnToolStripMenuItem1.Click += new System.EventHandler(this.thốngKêHàngTồnToolStripMenuItem1_Click);
            // 
            // thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem
            // 
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Name = "thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Tag = "FrmThongKeNhapXuatTonLietKeToanBoCacKho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Text = "Thống kê hàng tồn - liệt kê tất cả các kho";
            this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click);
            // 
            // thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem
            // 
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Name = "thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Tag = "FrmThongKeChiTietNhapXuatKho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Text = "Thống kê chi tiết nhập xuất kho";
            this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtNhậpXuấtKhoToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(422, 6);
            // 
            // thốngKêHàngChuyểnKhoToolStripMenuItem
            // 
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Name = "thốngKêHàngChuyểnKhoToolStripMenuItem";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Size = new System.Drawing.Size(425, 22);
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Tag = "FrmThongKeChuyenKho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Text = "Thống kê hàng chuyển kho";
            this.thốngKêHàngChuyểnKhoToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngChuyểnKhoToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoMuHang
            // 
            this.btnShowContextBaoCaoMuHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoMuHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoMuHang.ContextMenuStrip = this.contextMenuBaoCaoMuaHang;
            this.btnShowContextBaoCaoMuHang.Location = new System.Drawing.Point(736, 146);
            this.btnShowContextBaoCaoMuHang.Name = "btnShowContextBaoCaoMuHang";
            this.btnShowContextBaoCaoMuHang.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoMuHang.ShowBorder = true;
            this.btnShowContextBaoCaoMuHang.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoMuHang.TabIndex = 3;
            this.btnShowContextBaoCaoMuHang.Text = "Mua hàng";
            this.btnShowContextBaoCaoMuHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoMuHang.Click += new System.EventHandler(this.customButton3_Click);
            // 
            // contextMenuBaoCaoMuaHang
            // 
            this.contextMenuBaoCaoMuaHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.muaHàngToolStripMenuItem,
            this.muaHàngTheoKháchHàngToolStripMenuItem,
            this.thốngKêTraCứuMuaHàngToolStripMenuItem,
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem,
            this.toolStripSeparator9,
            this.thốngKêHàngMớiToolStripMenuItem,
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem});
            this.contextMenuBaoCaoMuaHang.Name = "contextMenuBaoCaoKho";
            this.contextMenuBaoCaoMuaHang.Size = new System.Drawing.Size(281, 164);
            this.contextMenuBaoCaoMuaHang.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // muaHàngToolStripMenuItem
            // 
            this.muaHàngToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.muaHàngToolStripMenuItem.Name = "muaHàngToolStripMenuItem";
            this.muaHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.muaHàngToolStripMenuItem.Tag = "FrmThamSoSoNhatKyMuaHang";
            this.muaHàngToolStripMenuItem.Text = "Mua hàng";
            this.muaHàngToolStripMenuItem.Visible = false;
            this.muaHàngToolStripMenuItem.Click += new System.EventHandler(this.muaHàngToolStripMenuItem_Click);
            // 
            // muaHàngTheoKháchHàngToolStripMenuItem
            // 
            this.muaHàngTheoKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.muaHàngTheoKháchHàngToolStripMenuItem.Name = "muaHàngTheoKháchHàngToolStripMenuItem";
            this.muaHàngTheoKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.muaHàngTheoKháchHàngToolStripMenuItem.Tag = "FrmThamSoTongHopHangNhapMua";
            this.muaHàngTheoKháchHàngToolStripMenuItem.Text = "Mua hàng theo nhà cung cấp";
            this.muaHàngTheoKháchHàngToolStripMenuItem.Visible = false;
            this.muaHàngTheoKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.muaHàngTheoKháchHàngToolStripMenuItem_Click);
            // 
            // thốngKêTraCứuMuaHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Name = "thốngKêTraCứuMuaHàngToolStripMenuItem";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Tag = "FrmThongKeMuaHang";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Text = "Thống kê - tra cứu Mua hàng";
            this.thốngKêTraCứuMuaHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuMuaHàngToolStripMenuItem_Click);
            // 
            // thốngKêHàngMớiToolStripMenuItem
            // 
            this.thốngKêHàngMớiToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiToolStripMenuItem.Name = "thốngKêHàngMớiToolStripMenuItem";
            this.thốngKêHàngMớiToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêHàngMớiToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoNhaCungCap";
            this.thốngKêHàngMớiToolStripMenuItem.Text = "Thống kê hàng mới theo nhà cung cấp";
            this.thốngKêHàngMớiToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiToolStripMenuItem_Click);
            // 
            // thốngKêHàngMớiTheoKháchHàngToolStripMenuItem
            // 
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Name = "thốngKêHàngMớiTheoKháchHàngToolStripMenuItem";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Tag = "FrmThongKeHangMoiTheoKhachHang";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Text = "Thống kê hàng mới theo khách hàng";
            this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngMớiTheoKháchHàngToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoSoCai
            // 
            this.btnShowContextBaoCaoSoCai.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoSoCai.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoSoCai.ContextMenuStrip = this.contextMenuSoCai;
            this.btnShowContextBaoCaoSoCai.Location = new System.Drawing.Point(652, 96);
            this.btnShowContextBaoCaoSoCai.Name = "btnShowContextBaoCaoSoCai";
            this.btnShowContextBaoCaoSoCai.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoSoCai.ShowBorder = true;
            this.btnShowContextBaoCaoSoCai.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoSoCai.TabIndex = 2;
            this.btnShowContextBaoCaoSoCai.Text = "Sổ cái - Báo cáo velletix doanh";
            this.btnShowContextBaoCaoSoCai.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoSoCai.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // contextMenuSoCai
            // 
            this.contextMenuSoCai.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.báoCáoToolStripMenuItem,
            this.velletixDoanhThôngMinhToolStripMenuItem,
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem,
            this.toolStripSeparator2,
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem,
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem,
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem});
            this.contextMenuSoCai.Name = "contextMenuBaoCaoKho";
            this.contextMenuSoCai.Size = new System.Drawing.Size(324, 142);
            this.contextMenuSoCai.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // báoCáoToolStripMenuItem
            // 
            this.báoCáoToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
            this.báoCáoToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoToolStripMenuItem.Tag = "FrmThamSoBaoCaoVelletixDoanhLaiLo";
            this.báoCáoToolStripMenuItem.Text = "Báo cáo mua bán lãi lỗ chi tiết";
            this.báoCáoToolStripMenuItem.Click += new System.EventHandler(this.báoCáoToolStripMenuItem_Click);
            // 
            // velletixDoanhThôngMinhToolStripMenuItem
            // 
            this.velletixDoanhThôngMinhToolStripMenuItem.Name = "velletixDoanhThôngMinhToolStripMenuItem";
            this.velletixDoanhThôngMinhToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.velletixDoanhThôngMinhToolStripMenuItem.Tag = "BIMainForm";
            this.velletixDoanhThôngMinhToolStripMenuItem.Text = "Velletix doanh thông minh";
            this.velletixDoanhThôngMinhToolStripMenuItem.Click += new System.EventHandler(this.velletixDoanhThôngMinhToolStripMenuItem_Click);
            // 
            // báoCáoTổngHợpHàngKýGửiToolStripMenuItem
            // 
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Name = "báoCáoTổngHợpHàngKýGửiToolStripMenuItem";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Tag = "FrmThamSoBaoCaoTongHopHangKyGui";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Text = "Báo cáo tổng hợp hàng ký gửi (nhóm ký gửi)";
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Visible = false;
            this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem.Click += new System.EventHandler(this.báoCáoTổngHợpHàngKýGửiToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(320, 6);
            // 
            // báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem
            // 
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Name = "báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Tag = "FrmTongHopTienHangTheoNhaCungCap";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Text = "Báo cáo tổng hợp tiền hàng theo nhà cung cấp";
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Visible = false;
            this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem.Click += new System.EventHandler(this.báoCáoTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click);
            // 
            // thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem
            // 
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Name = "thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Tag = "FrmThongKeChiTietTheoTaiKhoan";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Text = "Thống kê chi tiết theo tài khoản";
            this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem.Click += new System.EventHandler(this.thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click);
            // 
            // bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem
            // 
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Name = "bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Tag = "FrmBangTongHopDoanhThuChoTungBoPhan";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Text = "Bảng tổng hợp doanh thu cho từng bộ phận";
            this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem.Click += new System.EventHandler(this.bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click);
            // 
            // btnShowContextBaoCaoBanHang
            // 
            this.btnShowContextBaoCaoBanHang.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnShowContextBaoCaoBanHang.ColorSchema = CustomControls.emunType.ColorSchema.Default;
            this.btnShowContextBaoCaoBanHang.ContextMenuStrip = this.contextMenuBaoCaoBanHang;
            this.btnShowContextBaoCaoBanHang.Location = new System.Drawing.Point(567, 146);
            this.btnShowContextBaoCaoBanHang.Name = "btnShowContextBaoCaoBanHang";
            this.btnShowContextBaoCaoBanHang.Shape = CustomControls.emunType.Shape.Circle;
            this.btnShowContextBaoCaoBanHang.ShowBorder = true;
            this.btnShowContextBaoCaoBanHang.Size = new System.Drawing.Size(76, 76);
            this.btnShowContextBaoCaoBanHang.TabIndex = 1;
            this.btnShowContextBaoCaoBanHang.Text = "Bán hàng";
            this.btnShowContextBaoCaoBanHang.UseVisualStyleBackColor = true;
            this.btnShowContextBaoCaoBanHang.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // contextMenuBaoCaoBanHang
            // 
            this.contextMenuBaoCaoBanHang.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.thốngKêTraCứuBánHàngToolStripMenuItem,
            this.toolStripMenuItemThongKeBanNoiBo,
            this.toolStripSeparator1,
            this.thốngKêBánLẻToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripSeparator3,
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem,
            this.thốngKêHàngBánChạyToolStripMenuItem,
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem,
            this.toolStripSeparator7,
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem});
            this.contextMenuBaoCaoBanHang.Name = "contextMenuBaoCaoBanHang";
            this.contextMenuBaoCaoBanHang.Size = new System.Drawing.Size(285, 242);
            this.contextMenuBaoCaoBanHang.Tag = "FrmThamSoSoChiTietBanHang";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItem1.Tag = "FrmThamSoTongHopHangXuatBan";
            this.toolStripMenuItem1.Text = "Tổng hợp hàng xuất bán";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Black;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItem2.Tag = "FrmThamSoSoNhatKyBanHang";
            this.toolStripMenuItem2.Text = "Nhật ký bán buôn (Bán hàng)";
            this.toolStripMenuItem2.Visible = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // thốngKêTraCứuBánHàngToolStripMenuItem
            // 
            this.thốngKêTraCứuBánHàngToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Name = "thốngKêTraCứuBánHàngToolStripMenuItem";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Tag = "FrmThongKeBanHang";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Text = "Thống kê - tra cứu Bán hàng";
            this.thốngKêTraCứuBánHàngToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuBánHàngToolStripMenuItem_Click);
            // 
            // toolStripMenuItemThongKeBanNoiBo
            // 
            this.toolStripMenuItemThongKeBanNoiBo.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripMenuItemThongKeBanNoiBo.Name = "toolStripMenuItemThongKeBanNoiBo";
            this.toolStripMenuItemThongKeBanNoiBo.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItemThongKeBanNoiBo.Tag = "FrmThongKeBanHang_NoiBo";
            this.toolStripMenuItemThongKeBanNoiBo.Text = "Thống kê - tra cứu Bán nội bộ";
            this.toolStripMenuItemThongKeBanNoiBo.Click += new System.EventHandler(this.toolStripMenuItemThongKeBanNoiBo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(281, 6);
            // 
            // thốngKêBánLẻToolStripMenuItem
            // 
            this.thốngKêBánLẻToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêBánLẻToolStripMenuItem.Name = "thốngKêBánLẻToolStripMenuItem";
            this.thốngKêBánLẻToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêBánLẻToolStripMenuItem.Tag = "FrmThongKeBanLeTongHop";
            this.thốngKêBánLẻToolStripMenuItem.Text = "Thống kê bán lẻ - tổng hợp";
            this.thốngKêBánLẻToolStripMenuItem.Click += new System.EventHandler(this.thốngKêBánLẻToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.ForeColor = System.Drawing.Color.MediumBlue;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(284, 22);
            this.toolStripMenuItem5.Tag = "FrmThongKeBanLe";
            this.toolStripMenuItem5.Text = "Thống kê bán lẻ - chi tiết";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(281, 6);
            // 
            // thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem
            // 
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Name = "thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Tag = "FrmThongKeDoanhSoBanHangTheoNCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Text = "Thống kê doanh số bán hàng theo NCC";
            this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem.Click += new System.EventHandler(this.thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click);
            // 
            // thốngKêHàngBánChạyToolStripMenuItem
            // 
            this.thốngKêHàngBánChạyToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngBánChạyToolStripMenuItem.Name = "thốngKêHàngBánChạyToolStripMenuItem";
            this.thốngKêHàngBánChạyToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngBánChạyToolStripMenuItem.Tag = "FrmThongKeHangBanChay";
            this.thốngKêHàngBánChạyToolStripMenuItem.Text = "Thống kê hàng bán chạy theo số lượng";
            this.thốngKêHàngBánChạyToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngBánChạyToolStripMenuItem_Click);
            // 
            // thốngKêHàngKhôngBánĐượcToolStripMenuItem
            // 
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Name = "thốngKêHàngKhôngBánĐượcToolStripMenuItem";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Tag = "FrmThongKeCacMatHangKhongBanDuoc";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Text = "Thống kê hàng không bán được";
            this.thốngKêHàngKhôngBánĐượcToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(281, 6);
            // 
            // thốngKêHàngBánKhuyếnMạiToolStripMenuItem
            // 
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Name = "thốngKêHàngBánKhuyếnMạiToolStripMenuItem";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Tag = "FrmThongKeHangKhuyenMai";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Text = "Thống kê hàng bán khuyến mại";
            this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem.Click += new System.EventHandler(this.thốngKêHàngBánKhuyếnMạiToolStripMenuItem_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::Portal.Properties.Resources.wf_kinhdoanh;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(825, 474);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuThue
            // 
            this.contextMenuThue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.tờKhaiVATToolStripMenuItem});
            this.contextMenuThue.Name = "contextMenuBaoCaoKho";
            this.contextMenuThue.Size = new System.Drawing.Size(181, 70);
            this.contextMenuThue.Tag = "FrmThamSoBaoCaoTinhHinhTieuThuMatHang";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem3.Tag = "FrmThamSokeKhaiVatDauVaoTT60";
            this.toolStripMenuItem3.Text = "Kê khai VAT đầu vào";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem4.Tag = "FrmThamSokeKhaiVatDauRaTT60";
            this.toolStripMenuItem4.Text = "Kê khai VAT đầu ra";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // tờKhaiVATToolStripMenuItem
            // 
            this.tờKhaiVATToolStripMenuItem.Name = "tờKhaiVATToolStripMenuItem";
            this.tờKhaiVATToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.tờKhaiVATToolStripMenuItem.Tag = "FrmToKhaiVatTT60";
            this.tờKhaiVATToolStripMenuItem.Text = "Tờ khai VAT";
            this.tờKhaiVATToolStripMenuItem.Click += new System.EventHandler(this.tờKhaiVATToolStripMenuItem_Click);
            // 
            // thốngKêTraCứuBánNộiBộToolStripMenuItem
            // 
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.ForeColor = System.Drawing.Color.MediumBlue;
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.Name = "thốngKêTraCứuBánNộiBộToolStripMenuItem";
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.Tag = "FrmThongKeMuaHang_NoiBo";
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.Text = "Thống kê - tra cứu Mua  nội bộ";
            this.thốngKêTraCứuBánNộiBộToolStripMenuItem.Click += new System.EventHandler(this.thốngKêTraCứuBánNộiBộToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(277, 6);
            // 
            // UcWorkflow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcWorkflow";
            this.Size = new System.Drawing.Size(847, 506);
            this.Load += new System.EventHandler(this.UcWorkflow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.contextMenuQuy.ResumeLayout(false);
            this.contextMenuCongNo.ResumeLayout(false);
            this.contextMenuBaoCaoKho.ResumeLayout(false);
            this.contextMenuBaoCaoMuaHang.ResumeLayout(false);
            this.contextMenuSoCai.ResumeLayout(false);
            this.contextMenuBaoCaoBanHang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuThue.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
