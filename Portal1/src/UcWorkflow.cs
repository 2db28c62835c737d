/*
 * Turns clicks on a start page of tiles and pop-up report menus into form names, and hands each
 * name to the subscriber of CallFunction instead of opening most forms itself. Each tile keeps its
 * target form name in Tag: Load gives it the default edit form, MouseDown and Click rewrite it
 * from the mouse button and the Ctrl key, and Call raises the event with it. Report tiles pop up
 * context menus whose items hold their own form names in Tag and pass them on the same way. On
 * load, the current user's View privileges decide which tagged tiles and menu items are enabled,
 * with a blanket pass for administrator-style accounts. A few handlers open forms directly (retail
 * sale, barcode, two reports), and the logout tile raises RequestLogout.
 */
using System;
using System.Windows.Forms;
using CustomSecurity;
using GeneralLibs;

namespace Portal1
{
    public partial class UcWorkflow : UserControl
    {
        /// <summary>
        /// Raised by Call with this control as caller and a form name, usually the Tag of the
        /// clicked tile or menu item; the name is null when the item has no string Tag.
        /// </summary>
        public delegate void CallFunctionHandler(object caller, String function);
        public event CallFunctionHandler CallFunction;

        /// <summary>
        /// Raised with no arguments when the logout tile is clicked; nothing happens if nothing has
        /// subscribed.
        /// </summary>
        public delegate void OnRequestLogoutHandler();
        public event OnRequestLogoutHandler RequestLogout;

        public UcWorkflow()
        {
            // Builds the tiles and menus. Apart from the retail tile, the tiles get their Tag form
            // names only in UcWorkflow_Load, so the privilege checks and any call made before Load
            // find no Tag on them.
            InitializeComponent();
        }

        /// <summary>
        /// Scaled to the font, the tiles grow with it; on Windows the table's fixed middle cell that
        /// holds them grows too, Mono's TableLayoutPanel keeps its absolute sizes: there the cell is
        /// scaled here, or the right-hand tiles are cut off.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Mono.Runtime is a type that only the Mono runtime defines, so on the .NET Framework
            // the lookup returns null and the method stops after the base scaling.
            if (Type.GetType("Mono.Runtime") == null) return;
            // Only Absolute styles are scaled, because percent styles already share out whatever
            // space is left. Example: at a factor of 1.25 the 831-pixel middle column becomes
            // 1038.75 and the 587-pixel middle row becomes 733.75, while the two 50 percent
            // columns split the remaining width.
            foreach (ColumnStyle column in tableLayoutPanel1.ColumnStyles)
                if (column.SizeType == SizeType.Absolute) column.Width *= factor.Width;
            foreach (RowStyle row in tableLayoutPanel1.RowStyles)
                if (row.SizeType == SizeType.Absolute) row.Height *= factor.Height;
        }

        private void UcWorkflow_Load(object sender, EventArgs e)
        {
            // Skips the configuration, store and user lookups below while the control is hosted in
            // the designer.
            if (DesignMode)
                return;
            String storeName = Config.TenDoanhNghiep.ToUpper();

            Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);

            // The default targets are the edit forms. These are the names the privilege pass below
            // tests, and MouseDown or Click may later switch a tile to its list form.
            // btnHangBanTraLai and btnMaVach also get their names here.
            btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
            btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
            btnChiTien.Tag = "FrmEditPhieuChi";
            btnNhapKho.Tag = "FrmEditPhieuNhapKho";
            btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
            btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
            btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
            btnBanHang.Tag = "FrmEditHoaDonBanHang";
            btnBanLe.Tag = "FrmEditHoaDonBanLe";
            btnMaVach.Tag = "FrmBarCode";
            // Runs after the Tag assignments above, so those buttons are checked too.
            foreach (Control control in Controls)
            {
                // Starts at the direct children. The method recurses through tableLayoutPanel1 and
                // panel1 to reach every tile and the ContextMenuStrip of each tile.
                SetEnableStateRecuirement(control);
            }
            // The cash and ledger menus are shown from code and belong to no control.
            SetMenuEnableState(contextMenuQuy);
            SetMenuEnableState(contextMenuSoCai);
        }

        /// <summary>
        /// Sets Enabled on each item of one menu. Items without a string Tag, such as separators,
        /// are left in their designer state.
        /// </summary>
        private void SetMenuEnableState(ContextMenuStrip menu)
        {
            // Full access applies when the user name equals the fixed SupAdmin name exactly, when
            // the role list has an Admin key, or when the upper-cased user name contains QUANLY.
            // For example, a user named quanly2 becomes QUANLY2 and passes.
            // SetEnableStateRecuirement repeats the same test.
            bool all = User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY");
            foreach (ToolStripItem item in menu.Items)
            {
                // With full access every tagged item is enabled; otherwise an item is enabled only
                // when CheckPrivilege grants View on the form name in its Tag.
                if (item.Tag is string)
                    item.Enabled = all || User.CurUser.CheckPrivilege(item.Tag as string, CustomSecurity.Right.View);
            }
        }

        /// <summary>
        /// Walks a control tree depth-first, children before the control itself. When the control
        /// has a ContextMenuStrip, the items of that menu are gated by View privilege; when it has
        /// none, the control itself is gated if its Tag is a string.
        /// </summary>
        private void SetEnableStateRecuirement(Control control)
        {
            // Full-access branch: everything it reaches with a string Tag is enabled. It uses the
            // same test as SetMenuEnableState.
            if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
            {
                foreach (Control control1 in control.Controls)
                {
                    SetEnableStateRecuirement(control1);
                }
                // A control that has a ContextMenuStrip is never enabled or disabled here itself,
                // even when tagged, so a report tile stays clickable and only its menu items are
                // gated.
                if (control.ContextMenuStrip != null)
                {
                    foreach (ToolStripItem item in control.ContextMenuStrip.Items)
                    {
                        if (item.Tag is string)
                        {
                            item.Enabled = true;
                        }
                    }
                }
                else
                    if (control.Tag is string)
                    {
                        control.Enabled = true;
                    }
            }
            else
            {
                // Restricted branch: same walk as above, but each tagged item or control is
                // decided by CheckPrivilege.
                foreach (Control control1 in control.Controls)
                {
                    SetEnableStateRecuirement(control1);
                }
                if (control.ContextMenuStrip != null)
                {
                    foreach (ToolStripItem item in control.ContextMenuStrip.Items)
                    {
                        if (item.Tag is string)
                        {
                            // Example: a user with View on FrmThongKeMuaHang but not on
                            // FrmThongKeHangMuaLechBaoGiaHangNgay sees the first item of the
                            // purchase report menu enabled and the second greyed out.
                            item.Enabled = User.CurUser.CheckPrivilege(item.Tag as string, CustomSecurity.Right.View);
                        }
                    }
                }
                else
                    if (control.Tag is string)
                    {
                        // The check uses the Tag set in Load. A tile without View on its edit form
                        // is therefore disabled as a whole, which also blocks its list form, and
                        // the check is not redone when MouseDown later changes the Tag.
                        control.Enabled = User.CurUser.CheckPrivilege(control.Tag as string, CustomSecurity.Right.View);
                    }
            }

        }


        /// <summary>
        /// Single exit point for form requests. The name is passed on unchanged, null included, and
        /// dropped silently when no handler is attached to CallFunction.
        /// </summary>
        protected void Call(String function)
        {
            if (CallFunction != null)
            {
                CallFunction(this, function);
            }
        }

        public virtual void ShowHideFunction()
        {
            // With no logged-in user the whole control, and with it every tile and menu, is
            // disabled.
            if (User.CurUser == null)
            {
                Enabled = false;
                return;
            }
            else
                Enabled = true;

            // Reused for each button looked up in the loop below.
            Function func;
            // Looks only at direct children that are FlowLayoutPanel, and inside them only at
            // Button children with a string Tag.
            foreach (Control control in Controls)
            {
                if (control is FlowLayoutPanel)
                {
                    foreach (Control btn in (control as FlowLayoutPanel).Controls)
                    {
                        if ((btn is Button) && (btn.Tag is string))
                        {
                            func = FunctionList.GetByName(btn.Tag as string);
                            // A Tag that FunctionList does not know leaves that button's
                            // visibility as it was.
                            if (func == null)
                                continue;
                            // The button is shown when the rights the function allows and the
                            // rights the user holds share at least one bit. With PosibleRight 5
                            // and a user right of 4, the AND is 4 and the button shows; with a
                            // user right of 2, the AND is 0 and the button is hidden.
                            btn.Visible = (func.PosibleRight & User.CurUser.GetRight(func.ID)) > 0;
                        }
                    }
                }
            }
        }

        #region ycns

        /// <summary>
        /// A middle click, or a left click with only Ctrl held, selects the list form. A plain left
        /// click selects the edit form and leaves the call to the Click that follows. Any other
        /// button, such as right, keeps the previous Tag and calls with it. Control.ModifierKeys
        /// must equal Keys.Control exactly, so Ctrl+Shift counts as a plain click.
        /// </summary>
        private void btnMuaHang_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // Modifier state is read when the mouse goes down. The Click handler reads it
                    // again and has the last word for left clicks.
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
                    }
                    else
                        btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
                }
            // The Tag stays set after the handler returns. So a middle click followed later by a
            // right click sends the list form name both times, and only a plain left click sets
            // the edit form back.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme as btnMuaHang_MouseDown, choosing between FrmDanhSachHoaDonBanHang and
        /// FrmEditHoaDonBanHang.
        /// </summary>
        private void btnBanHang_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
                    }
                    else
                        btnBanHang.Tag = "FrmEditHoaDonBanHang";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the purchase-return tile: FrmDanhSachHangMuaTraLai or
        /// FrmEditHangMuaTraLai.
        /// </summary>
        private void btnHangMuaTraLai_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
                    }
                    else
                        btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the sales-return tile. Its left clicks finish in btnMaVach_Click, which
        /// the designer wires to this tile.
        /// </summary>
        private void btnHangBanTraLai_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
                    }
                    else
                        btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the stock-receipt tile: FrmDanhSachPhieuNhapKho or FrmEditPhieuNhapKho.
        /// </summary>
        private void btnNhapKho_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
                    }
                    else
                        btnNhapKho.Tag = "FrmEditPhieuNhapKho";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the goods-issue tile: FrmDanhSachPhieuXuatKho or FrmEditPhieuXuatKho.
        /// </summary>
        private void btnFrmDanhSachPhieuXuatKho_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
                    }
                    else
                        btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the payment tile: FrmDanhSachPhieuChi or FrmEditPhieuChi.
        /// </summary>
        private void btnChiTien_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnChiTien.Tag = "FrmDanhSachPhieuChi";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnChiTien.Tag = "FrmDanhSachPhieuChi";
                    }
                    else
                        btnChiTien.Tag = "FrmEditPhieuChi";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same scheme for the receipt tile: FrmDanhSachPhieuThu or FrmEditPhieuThu.
        /// </summary>
        private void btnFrmDanhSachPhieuThu_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
            }
            else
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
                    }
                    else
                        btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
                }
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                Call((sender as Button).Tag as string);
        }

        private void btnTraLaiHangBan_Click(object sender, EventArgs e)
        {
        }

        private void btnBanHang_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Click handler of the goods-issue tile. It checks Ctrl again at click time, so its choice
        /// replaces whatever MouseDown set, and then sends the Tag of the clicked tile.
        /// </summary>
        private void FrmDanhSachPhieuXuatKho_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmDanhSachPhieuXuatKho";
            }
            else
                btnFrmDanhSachPhieuXuatKho.Tag = "FrmEditPhieuXuatKho";
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Same as FrmDanhSachPhieuXuatKho_Click for the receipt tile: Ctrl sends
        /// FrmDanhSachPhieuThu, otherwise FrmEditPhieuThu is sent.
        /// </summary>
        private void btnFrmDanhSachPhieuThu_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnFrmDanhSachPhieuThu.Tag = "FrmDanhSachPhieuThu";
            }
            else
                btnFrmDanhSachPhieuThu.Tag = "FrmEditPhieuThu";
            
            Call((sender as Button).Tag as string);

        }

        /// <summary>
        /// Payment tile: Ctrl sends FrmDanhSachPhieuChi, a plain click sends FrmEditPhieuChi.
        /// </summary>
        private void btnChiTien_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnChiTien.Tag = "FrmDanhSachPhieuChi";
            }
            else
                btnChiTien.Tag = "FrmEditPhieuChi";
            Call((sender as Button).Tag as string);

        }

        /// <summary>
        /// Example: Ctrl+left click on the stock-receipt tile sends FrmDanhSachPhieuNhapKho;
        /// without Ctrl it sends FrmEditPhieuNhapKho.
        /// </summary>
        private void btnNhapKho_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnNhapKho.Tag = "FrmDanhSachPhieuNhapKho";
            }
            else
                btnNhapKho.Tag = "FrmEditPhieuNhapKho";
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Purchase-return tile: the list or edit form name is chosen by Ctrl, then sent.
        /// </summary>
        private void btnHangMuaTraLai_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnHangMuaTraLai.Tag = "FrmDanhSachHangMuaTraLai";
            }
            else
                btnHangMuaTraLai.Tag = "FrmEditHangMuaTraLai";
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Purchase invoice tile: the list or edit form name is chosen by Ctrl, then sent.
        /// </summary>
        private void btnMuaHang_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnMuaHang.Tag = "FrmDanhSachHoaDonMuaHang";
            }
            else
                btnMuaHang.Tag = "FrmEditHoaDonMuaHang";
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// The designer wires this to btnHangBanTraLai's Click, not to the barcode tile. It sets
        /// that tile's Tag and sends the sender's Tag, and the two are the same object because the
        /// sender is btnHangBanTraLai.
        /// </summary>
        private void btnMaVach_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnHangBanTraLai.Tag = "FrmDanhSachHangBanTraLai";
            }
            else
                btnHangBanTraLai.Tag = "FrmEditHangBanTraLai";
            Call((sender as Button).Tag as string);
        }


        /// <summary>
        /// Sales invoice tile: the list or edit form name is chosen by Ctrl, then sent.
        /// </summary>
        private void btnBanHang_Click(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                btnBanHang.Tag = "FrmDanhSachHoaDonBanHang";
            }
            else
                btnBanHang.Tag = "FrmEditHoaDonBanHang";
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Opens the retail-sale forms modally here instead of going through Call; the retail
        /// tile's Tag only serves the enable check in Load.
        /// </summary>
        private void btnBanLe_Click(object sender, EventArgs e)
        {
            try
            {
                // Ctrl+click opens the retail invoice list; a plain click hides the host form and
                // opens the retail edit form.
                if (Control.ModifierKeys == Keys.Control)
                {
                    BanLe.FrmDanhSachHoaDonBanLe frm = new BanLe.FrmDanhSachHoaDonBanLe();
                    frm.ShowDialog();
                    // When the list dialog closes with newSale set, a second list form opens with
                    // the host form disabled and passed as window. This method does not re-enable
                    // the host after that dialog.
                    if (frm.newSale)
                    {
                        frm = new BanLe.FrmDanhSachHoaDonBanLe();
                        Parent.FindForm().Enabled = false;
                        frm.window = Parent.FindForm();
                        frm.ShowDialog();
                    }
                }
                else
                {
                    BanLe.FrmEditHoaDonBanLe frm = new BanLe.FrmEditHoaDonBanLe();
                    // The host form stays hidden while the edit dialog is open, because ShowDialog
                    // blocks until it closes.
                    Parent.FindForm().Hide();
                    frm.ShowDialog();
                    // If newSale is set after closing, one more edit form opens with the host
                    // disabled and passed as window; otherwise the host is shown again.
                    if (frm.newSale)
                    {
                        Parent.FindForm().Enabled = false;
                        frm = new BanLe.FrmEditHoaDonBanLe();
                        frm.window = Parent.FindForm();
                        frm.ShowDialog();
                    }
                    else Parent.FindForm().Show();
                }
            }
            catch (Exception ex)
            {
                // An exception from either path is reported by its message, and the host form is
                // shown again, since the plain-click path may have hidden it.
                MessageBox.Show(ex.Message);
                Parent.FindForm().Show();
            }
        }
        #endregion

        #region

        private void btnMaVach_Click_1(object sender, EventArgs e)
        {
            // Opens the barcode form modelessly, with no Call; each click creates another
            // instance. The tile's FrmBarCode Tag only decides in Load whether the tile is
            // enabled.
            BarCode.FrmBarCode frmbc = new BarCode.FrmBarCode();
            frmbc.Show();
        }
        #endregion


        private void btnLogout_Click(object sender, EventArgs e)
        {
            // The control does not log out by itself; it only raises RequestLogout for the host to
            // act on.
            if (RequestLogout != null)
            {
                RequestLogout();
            }
        }

        /// <summary>
        /// Left click on the sales report tile. For the user KT, in any letter case because of
        /// ToUpper, nothing happens; otherwise the menu opens at the tile's top-left corner, since
        /// the point is relative to the tile. A right click opens the same menu through the tile's
        /// ContextMenuStrip, without this check.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuBaoCaoBanHang.Show(this.btnShowContextBaoCaoBanHang, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// The debt report tile has no ContextMenuStrip, so this left click is its only way to open
        /// contextMenuCongNo.
        /// </summary>
        private void customButton2_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuCongNo.Show(this.btnShowContextBaoCaoCongNo, new System.Drawing.Point(0, 0));

        }

        /// <summary>
        /// Purchase report tile: same user check; a right click opens the same menu through
        /// ContextMenuStrip.
        /// </summary>
        private void customButton3_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuBaoCaoMuaHang.Show(this.btnShowContextBaoCaoMuHang, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Stock report tile: same user check; a right click opens the same menu through
        /// ContextMenuStrip.
        /// </summary>
        private void customButton4_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuBaoCaoKho.Show(this.btnShowContextBaoCaoKho, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// The ledger tile has no ContextMenuStrip, so its menu items get their enabled state only
        /// from SetMenuEnableState in Load.
        /// </summary>
        private void customButton5_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuSoCai.Show(this.btnShowContextBaoCaoSoCai, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// A left click on the cash tile opens contextMenuQuy. The tile's ContextMenuStrip is
        /// contextMenuCongNo, so a right click opens the debt menu instead.
        /// </summary>
        private void customButton6_Click(object sender, EventArgs e)
        {
            if (User.CurUser.UserName.ToUpper() != "KT")
                contextMenuQuy.Show(this.btnShowContextBaoCaoQuy, new System.Drawing.Point(0, 0));
        }
        #region toolstrip menu

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Menu handlers pass on the clicked item's Tag. The cast works for ToolStripMenuItem
        /// senders because that class derives from ToolStripDropDownItem, and an item without a
        /// string Tag sends null.
        /// </summary>
        private void tồnKhoTheoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tìnhHìnhTiêuThụMặtHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tồnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void muaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void muaHàngTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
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

        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void tờKhaiVATToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Cash journal items of contextMenuQuy. Their Enabled state comes from SetMenuEnableState
        /// at load, not from the tree walk.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThamSoSoQuyTienMat from the cash menu.
        /// </summary>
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
        #endregion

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

        /// <summary>
        /// Its menu item is hidden in the designer, so this runs only once the item is made
        /// visible.
        /// </summary>
        private void báoCáoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoTổngHợpHàngKýGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void báoCáoTổngHợpHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeMuaHang, the first item of the purchase report menu.
        /// </summary>
        private void thốngKêTraCứuMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeBanHang, the first item of the sales report menu.
        /// </summary>
        private void thốngKêTraCứuBánHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeNhapXuatTon from the stock report menu.
        /// </summary>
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

        /// <summary>
        /// Sends FrmChiTietCongNoKetHop from the debt menu.
        /// </summary>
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

        /// <summary>
        /// Sends FrmThongKeChuyenKho from the stock report menu.
        /// </summary>
        private void thốngKêHàngChuyểnKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        /// <summary>
        /// Sends FrmTongHopCongNoKetHop from the debt menu.
        /// </summary>
        private void sổTổngHợpCôngNợKếtHợpPhảiThuPhảiTrảToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        /// <summary>
        /// Privileges play no part here. The form name is sent only for four exact user names,
        /// compared case-sensitively with no ToUpper, and any other user gets no response even
        /// though the item is enabled.
        /// </summary>
        private void velletixDoanhThôngMinhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (User.CurUser.UserName)
            { 
                case "user01":
                case "user02":
                case "user03":
                case "SupAdmin":
                    Call((sender as ToolStripDropDownItem).Tag as String);
                    break;
            }
        }

        /// <summary>
        /// Sends FrmThongKeChiTietNhapXuatKho from the stock report menu.
        /// </summary>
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

        private void btnBanLe_Click_1(object sender, EventArgs e)
        {

        }

        private void thốngKêtraCứuNhậpXuấtTồnTheoNhàCungCâpBưuCụcHNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        /// <summary>
        /// Opens the cash book form directly, with no Call and no privilege check.
        /// </summary>
        private void sổChiTiềnDạngFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportGenerators.QuanLyQuy.FrmSoQuyTienMat frm = new ReportGenerators.QuanLyQuy.FrmSoQuyTienMat();
            frm.Show();
        }

        private void thốngKêNgườiMuaHàngLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void báoCáoToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void thốngKêChiTiếtTheoTàiKhoảnToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void thốngKêBánLẻTheoBácSỹKêĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void kêKhaiNhânSựLàmCôngTácChuyênMônToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổTheoDõiADRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổMuaBánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void bảngThôngBáoThuốcBịThuHồiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổTheoDõiThuốcBịĐìnhChỉLưuHànhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổHàngThuHồiTạiNhàThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void sổTheoDõiCácKhiếuNạiCủaBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổTheoDõiCácNhàPhânPhốiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổNhậpThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void sổKiểmSoátChấtLượngThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void phiếuTheoDõiNhiệtĐộĐộẨmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTraCứuThuốcKýGửiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void thốngKêTraCứuMuaThuốcTheoNCCToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void bảngĐánhGiáTìnhHìnhThanhToánToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void thốngKêDoanhSốMuaBánTheoĐốiTácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêGiáMuaGầnNhấtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêCácThuốcTồnÂmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeCacMatHangKhongBanDuoc from the sales report menu.
        /// </summary>
        private void thốngKêHàngKhôngBánĐượcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêTổngHợpTiềnHàngTheoNhàCungCấpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        /// <summary>
        /// Sends FrmThongKeNhapXuatTonLietKeToanBoCacKho from the stock report menu.
        /// </summary>
        private void thốngKêNhậpXuấtTồnLiệtKêTấtCảCácKhoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void bảngTổngHợpDoanhThuChoTừngBộPhậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Its menu item is hidden in the designer, so this runs only once the item is made
        /// visible.
        /// </summary>
        private void bảngĐánhGiáTìnhHìnhThanhToánCủaKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void toolStripMenuItem5_Click_1(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeDoanhSoBanHangTheoNCC from the sales report menu.
        /// </summary>
        private void thốngKêDoanhSốBánHàngTheoNCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeHangBanChay from the sales report menu.
        /// </summary>
        private void thốngKêHàngBánChạyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Opens the delivery-note report form directly. Its menu item has no Tag, so the privilege
        /// pass never disables it and Call would have no name to send.
        /// </summary>
        private void thốngKêHàngCầnNhậpTừPhiếuGiaoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportGenerators.BanHang.FrmThongKeTongHopHangCanMuaTuPhieuGiaoHang frm = new ReportGenerators.BanHang.FrmThongKeTongHopHangCanMuaTuPhieuGiaoHang();
            frm.Show();
        }

        /// <summary>
        /// Sends the item's Tag from the debt menu. That item is not coloured like its neighbours,
        /// but it is still gated by its Tag.
        /// </summary>
        private void sổChiTiếtCôngNợTheoHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void thốngKêHàngMuaLệchVớiBáoGiáHàngNgàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeTheoCaNCCDeIn from the purchase report menu.
        /// </summary>
        private void inPhiếuXuấtKhoTheoNCCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// Sends FrmThongKeGiaVonTBTheoThang, the second item of the purchase report menu.
        /// </summary>
        private void thốngKêGiáVốnTBTheoThángToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

    }
}
