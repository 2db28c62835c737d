/*
 * Hosts a tile dashboard and many menu handlers that turn clicks into named-function requests for
 * the surrounding application. Each handler reads a string from the clicked item's Tag and hands
 * it to Call, which raises CallFunction so the subscriber decides what to open; the tile handlers
 * first rewrite their own Tag depending on whether Ctrl is held. On load, a recursive walk over
 * child controls enables or disables tagged controls and context-menu items by the current user's
 * View privilege. ShowHideFunction separately shows or hides tagged buttons in flow panels by
 * comparing right bit masks. Both privilege passes read the shared User.CurUser: the load pass
 * expects it set, while ShowHideFunction handles null.
 */
using System;
using System.Windows.Forms;
using CustomSecurity;

namespace Portal
{
    public partial class UcWorkflow : UserControl
    {

        /// <summary>
        /// Raised by Call with this control as caller and the clicked item's Tag string; the
        /// subscriber maps that string to a screen. With no subscriber attached, every forwarding
        /// click does nothing.
        /// </summary>
        public event CallFunctionHandler CallFunction;
        public delegate void CallFunctionHandler(object caller, string function);
        public event OnRequestLogoutHandler RequestLogout;
        public delegate void OnRequestLogoutHandler();

        public UcWorkflow()
        {
            InitializeComponent();
        }

        #region UCWorkflow

        /// <summary>
        /// Skipped in the designer, where no runtime user exists for the privilege checks. Only
        /// direct children are iterated here and SetEnableStateRecuirement recurses below each one,
        /// so this control itself is never passed in and its own Tag is never checked.
        /// </summary>
        private void UcWorkflow_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            foreach (Control control in Controls)
            {
                SetEnableStateRecuirement(control);
            }


            string ten = GeneralLibs.Config.TenDoanhNghiep.ToUpper();

        }

        /// <summary>
        /// Walks depth first: children are evaluated before the control itself. A control with a
        /// ContextMenuStrip has only its top-level menu items checked, not nested drop-down items,
        /// and its own Tag is ignored; a control without one is gated by its own Tag. Controls and
        /// items whose Tag is not a string keep their current Enabled state.
        /// </summary>
        private void SetEnableStateRecuirement(Control control)
        {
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
                        // Enabled is assigned in both directions, so an item disabled earlier is
                        // enabled again if the user now holds View on the tagged name.
                        item.Enabled = User.CurUser.CheckPrivilege(item.Tag as string, CustomSecurity.Right.View);
                    }
                }
            }
            else if (control.Tag is string)
            {
                // Setting Enabled false on a parent also disables its children at runtime in
                // WinForms, even those the recursion above just enabled, so the parent's privilege
                // wins.
                control.Enabled = User.CurUser.CheckPrivilege(control.Tag as string, CustomSecurity.Right.View);
            }
        }

        #endregion UCWorkflow

        /// <summary>
        /// Central dispatch for every forwarding handler below. A null function string, from an
        /// item whose Tag is not a string, is passed on unchanged, so the subscriber receives it as
        /// is.
        /// </summary>
        protected void Call(string function)
        {
            if (CallFunction != null)
            {
                CallFunction(this, function);
            }
        }

        /// <summary>
        /// Virtual so derived controls can apply their own rules. With no current user the whole
        /// control is disabled, which also disables every child. Otherwise only Buttons sitting
        /// directly inside a top-level FlowLayoutPanel are touched; buttons nested deeper or placed
        /// outside flow panels keep their visibility.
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
                        foreach (Control child in ((FlowLayoutPanel) control).Controls)
                        {
                            if (child is Button && child.Tag is string)
                            {
                                Function function = FunctionList.GetByName(child.Tag as string);
                                // Tags matching no registered function are skipped, so those
                                // buttons keep whatever visibility they had instead of being
                                // hidden.
                                if (function == null) continue;

                                // Visible when the user holds at least one right the function
                                // supports. Example: PosibleRight 6 (bits 2 and 4) with user right
                                // 2 gives 6 & 2 = 2, so the button is shown; user right 1 gives 6
                                // & 1 = 0, so it is hidden.
                                child.Visible = (function.PosibleRight & User.CurUser.GetRight(function.ID)) > 0;
                            }
                        }
                    }
                }
            }
        }

        private void customButton1_Click(object sender, EventArgs e)
        {

        }

        private void customButton2_Click(object sender, EventArgs e)
        {

        }

        private void customButton3_Click(object sender, EventArgs e)
        {

        }

        private void customButton4_Click(object sender, EventArgs e)
        {

        }

        private void customButton5_Click(object sender, EventArgs e)
        {

        }

        private void customButton6_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Expects the sender to be a ToolStripDropDownItem; its designer-set Tag names the
            // function to request. A Tag that is not a string reaches Call as null.
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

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
            // The handler name plays no part in routing; only the item's Tag decides what the host
            // opens, so renaming the item changes nothing while editing its Tag does.
            Call((sender as ToolStripDropDownItem).Tag as string);

        }

        private void muaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
            // Same forwarding rule: several menu items could share one handler, since the Tag
            // rather than the method identifies the target.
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

        /// <summary>
        /// Forwards the Tag like its neighbours; the requested function is whatever string the
        /// designer stored on this item.
        /// </summary>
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

        private void sổChiTiềnDạngFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike its neighbours, this item builds and shows the form directly and non-modally
            // instead of raising CallFunction, so the host neither sees nor routes this request.
            ReportGenerators.QuanLyQuy.ChiTien.FrmNhatKyChiTien frm = new ReportGenerators.QuanLyQuy.ChiTien.FrmNhatKyChiTien();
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

        /// <summary>
        /// Last of the Tag-forwarding menu handlers; any new menu entry following this pattern only
        /// needs its Tag set to a name the CallFunction subscriber understands.
        /// </summary>
        private void thốngKêBánLẻTheoBácSỹKêĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void tileSoDauKy_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // This tile's Tag is fixed in the designer and never rewritten, so the same target is
            // requested whether or not Ctrl is held.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tilePhieuThu_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // The comparison is exact: Ctrl alone selects the list form, while Ctrl+Shift,
            // Ctrl+Alt or no modifier falls to the edit form. The Tag is written first because
            // Call reads it back through sender, which is this same tile since the handler is
            // wired only to it.
            if (Control.ModifierKeys == Keys.Control)
            {
                tilePhieuThu.Tag = "FrmDanhSachPhieuThu";
            }
            else
            {
                tilePhieuThu.Tag = "FrmEditPhieuThu";
            }
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tilePhieuChi_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tilePhieuChi.Tag = "FrmDanhSachPhieuChi";
            }
            else
            {
                tilePhieuChi.Tag = "FrmEditPhieuChi";
            }
            // The rewritten Tag persists after the click, so between clicks it holds the form
            // chosen by the latest click.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tilePhieuKeToan_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tilePhieuKeToan.Tag = "FrmDanhSachPhieuKeToan";
            }
            else
            {
                tilePhieuKeToan.Tag = "FrmEditPhieuKeToan";
            }
            // Same Ctrl rule as the other voucher tiles: exactly Ctrl requests
            // FrmDanhSachPhieuKeToan, any other modifier state requests FrmEditPhieuKeToan.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tileGBNo_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tileGBNo.Tag = "FrmDanhSachGiayBaoNo";
            }
            else
            {
                tileGBNo.Tag = "FrmEditGiayBaoNo";
            }
            // Example: holding Ctrl alone and clicking sends FrmDanhSachGiayBaoNo to the host; a
            // plain click sends FrmEditGiayBaoNo.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tileGBCo_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tileGBCo.Tag = "FrmDanhSachGiayBaoCo";
            }
            else
            {
                tileGBCo.Tag = "FrmEditGiayBaoCo";
            }
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tilePhieuKetChuyen_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tilePhieuKetChuyen.Tag = "FrmDanhSachPhieuKetChuyenTuDong";
            }
            else
            {
                tilePhieuKetChuyen.Tag = "FrmEditPhieuKetChuyenTuDong";
            }
            // Both targets here end in TuDong; the choice still depends only on whether exactly
            // Ctrl is held at the moment of the click.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void tilePhieuBuTru_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
                tilePhieuBuTru.Tag = "FrmDanhSachPhieuBuTruCongNo";
            }
            else
            {
                tilePhieuBuTru.Tag = "FrmEditPhieuBuTruCongNo";
            }
            // Follows the same Ctrl rule and requests one of the two BuTruCongNo forms through the
            // CallFunction subscriber.
            Call((sender as DevExpress.XtraEditors.TileItem).Tag as string);
        }

        private void kêKhaiNhânSựLàmCôngTácChuyênMônToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổTheoDõiBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổTheoDõiADRToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổMuaBánToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bảngThôngBáoThuốcBịThuHồiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổTheoDõiThuốcBịĐìnhChỉLưuHànhToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổHàngThuHồiTạiNhàThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổTheoDõiCácKhiếuNạiCủaBệnhNhânToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổTheoDõiCácNhàPhânPhốiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổNhậpThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void sổKiểmSoátChấtLượngThuốcToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void phiếuTheoDõiNhiệtĐộĐộẨmToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
