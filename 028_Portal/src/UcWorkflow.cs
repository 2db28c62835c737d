/*
 * Serves as a workflow launcher screen whose buttons and menu items hold a function name in their
 * Tag. Clicking one passes that name to Call, which raises CallFunction so that the hosting code
 * can open the function. The back and logout buttons raise RequestBack and RequestLogout. On Load,
 * SetEnableStateRecuirement walks the control tree and enables each tagged control or menu item
 * according to the current user's privileges; admin-like users bypass the check. All three events
 * keep their handlers in private delegate fields, added and removed through compare-and-swap
 * loops, and Call and the click handlers invoke those fields directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lists;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using ListForms;

namespace Portal
{
    public partial class UcWorkflow : UserControl
    {
        /// <summary>
        /// The caller argument is the control raising the request, and function is the Tag string
        /// of the clicked item; a handler must map that string to a screen or action itself.
        /// </summary>
        public delegate void CallFunctionHandler(object caller, string function);
        public delegate void OnRequestLogoutHandler();
        public delegate void OnRequestBackHandler();
        /// <summary>
        /// These backing fields hold the combined invocation lists of the three events; each is
        /// null while nobody is subscribed, which is why every raise site checks for null first.
        /// </summary>
        private OnRequestLogoutHandler BeforeRequestLogout;
        private OnRequestBackHandler BeforeRequestBack;
        private CallFunctionHandler BeforeCallFunction;
        /// <summary>
        /// The add and remove accessors are hand-written in place of field-like events; they let
        /// the class raise the event by invoking BeforeRequestLogout directly.
        /// </summary>
        public event OnRequestLogoutHandler RequestLogout
        {
            add
            {
                // Take a snapshot of the current list; the loop below retries from whatever value
                // the field actually held if another thread changed it between the read and the
                // swap.
                OnRequestLogoutHandler eventHandler = this.BeforeRequestLogout;
                OnRequestLogoutHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    // Delegate.Combine builds a new multicast delegate and leaves the snapshot
                    // untouched; combining with a null snapshot just yields value.
                    OnRequestLogoutHandler handler3 = (OnRequestLogoutHandler)Delegate.Combine(handler2, value);
                    // CompareExchange writes handler3 only if the field still equals handler2 and
                    // always returns the field's prior value; a return value equal to handler2
                    // means the write succeeded and the loop ends, otherwise the new value is
                    // retried.
                    eventHandler = System.Threading.Interlocked.CompareExchange<OnRequestLogoutHandler>(ref this.BeforeRequestLogout, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
            // Removal follows the same retry pattern. Delegate.Remove drops the last occurrence of
            // value, returns the list unchanged when value is not subscribed, and returns null
            // when the last handler is removed, so the null checks at raise sites keep working.
            remove
            {
                OnRequestLogoutHandler eventHandler = this.BeforeRequestLogout;
                OnRequestLogoutHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    // With a snapshot of A+B+A, removing A leaves A+B, because the last matching
                    // entry is the one taken out.
                    OnRequestLogoutHandler handler3 = (OnRequestLogoutHandler)Delegate.Remove(handler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<OnRequestLogoutHandler>(ref this.BeforeRequestLogout, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
        }

        /// <summary>
        /// This is the same lock-free subscribe and unsubscribe scheme as RequestLogout, applied to
        /// BeforeRequestBack, which btnQuayLai_Click raises.
        /// </summary>
        public event OnRequestBackHandler RequestBack
        {
            add
            {
                OnRequestBackHandler eventHandler = this.BeforeRequestBack;
                OnRequestBackHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    OnRequestBackHandler handler3 = (OnRequestBackHandler)Delegate.Combine(handler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<OnRequestBackHandler>(ref this.BeforeRequestBack, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
            remove
            {
                OnRequestBackHandler eventHandler = this.BeforeRequestBack;
                OnRequestBackHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    OnRequestBackHandler handler3 = (OnRequestBackHandler)Delegate.Remove(handler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<OnRequestBackHandler>(ref this.BeforeRequestBack, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
        }
        /// <summary>
        /// InitializeComponent builds the layout and attaches the Load handler and the click
        /// handlers of btnSuKienAll, btnQuayLai and btnDangXuat, so no handler fires before
        /// construction ends.
        /// </summary>
        public UcWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CallFunction is the main output of the control: each function request from a button or
        /// menu item arrives here through Call.
        /// </summary>
        public event CallFunctionHandler CallFunction
        {
            add
            {
                CallFunctionHandler eventHandler = this.BeforeCallFunction;
                CallFunctionHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    CallFunctionHandler handler3 = (CallFunctionHandler)Delegate.Combine(handler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<CallFunctionHandler>(ref this.BeforeCallFunction, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
            remove
            {
                CallFunctionHandler eventHandler = this.BeforeCallFunction;
                CallFunctionHandler handler2;
                do
                {
                    handler2 = eventHandler;
                    CallFunctionHandler handler3 = (CallFunctionHandler)Delegate.Remove(handler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<CallFunctionHandler>(ref this.BeforeCallFunction, handler3, handler2);
                }
                while (eventHandler != handler2);
            }
        }

        /// <summary>
        /// Runs once when the control first loads and applies the privilege-based enabled state
        /// before the user can click anything.
        /// </summary>
        private void UcWorkflow_Load(object sender, EventArgs e)
        {
            // Skips the user and configuration lookups while the control is being shown in the
            // Visual Studio designer.
            if (DesignMode) return;
            // Only top-level controls are iterated here (the table layout panel);
            // SetEnableStateRecuirement recurses from there to reach panel1 and its buttons.
            foreach (Control control in Controls)
            {
                SetEnableStateRecuirement(control);
            }
            string tenDoanhNghiep = CommonLib.ConvertToString(Config.TenDoanhNghiep).ToUpper();
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);    
        }

        /// <summary>
        /// Recurses depth-first, handling children before the control itself. For each control, if
        /// it has a ContextMenuStrip, that strip's top-level items with a string Tag are handled;
        /// otherwise the control's own string Tag is. Controls without a string Tag keep their
        /// current state. Nested drop-down items inside a menu strip are not visited by this loop.
        /// </summary>
        void SetEnableStateRecuirement(Control control)
        {
            // Three conditions select the privileged branch: the exact user name SupAdmin, a role
            // key Admin, or a user name containing QUANLY in any letter case. For example,
            // quanly01 upper-cases to QUANLY01 and qualifies.
            if (User.CurUser.UserName == "SupAdmin"                
                || User.CurUser.RoleList.ContainsKey("Admin")
                || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
            {
                // Recursion runs in both branches so that every nested container is reached
                // whichever branch the user falls into.
                foreach (Control child in control.Controls)
                {
                    SetEnableStateRecuirement(child);
                }
                // A control with a context menu has its menu items handled instead of its own Tag,
                // because of the else-if below.
                if (control.ContextMenuStrip != null)
                {
                    foreach (ToolStripItem child in control.ContextMenuStrip.Items)
                    {
                        // Only items whose Tag is a string are touched; separators and untagged
                        // items keep their current state.
                        if (child.Tag is string)
                        {
                            child.Enabled = true;
                        }
                    }
                }
                else if (control.Tag is string)
                {
                    // The privileged branch only ever sets Enabled to true; it never disables
                    // anything, so a control's state from the designer or from earlier code stays
                    // unless it is tagged.
                    control.Enabled = true;
                }
            }
            else
            {
                // The ordinary-user branch uses the same traversal, but here each tagged element's
                // state is decided by CheckPrivilege.
                foreach (Control child in control.Controls)
                {
                    SetEnableStateRecuirement(child);
                }
                if (control.ContextMenuStrip != null)
                {
                    foreach (ToolStripItem child in control.ContextMenuStrip.Items)
                    {
                        if (child.Tag is string)
                        {
                            // A menu item is enabled only if the user holds the Execute right on
                            // the function named by its Tag; without it the item is disabled.
                            child.Enabled = User.CurUser.CheckPrivilege(child.Tag as string, CustomSecurity.Right.Execute);
                        }
                    }
                }
                else if (control.Tag is string)
                {
                    // For btnSuKienAll, whose Tag is FrmDanhMucSuKien, Enabled becomes the result
                    // of CheckPrivilege with that name and Right.Execute, so the same name drives
                    // both access and the request sent by Call.
                    control.Enabled = User.CurUser.CheckPrivilege(control.Tag as string, CustomSecurity.Right.Execute);
                }
            }
        }
        /// <summary>
        /// Raises CallFunction with this control as caller. With no subscribers nothing happens; a
        /// null function string, produced when Tag is not a string, is passed through as it is.
        /// </summary>
        protected void Call(string function)
        {
            // Checking for null first avoids invoking an empty event.
            if (BeforeCallFunction != null)
            {
                BeforeCallFunction(this, function);
            }
        }

        /// <summary>
        /// This is a visibility pass that differs from the Load-time enable pass: it hides or shows
        /// buttons rather than disabling them, and subclasses may replace it since it is virtual.
        /// </summary>
        public virtual void ShowHideFunction()
        {
            // With no logged-in user the whole control is disabled and no per-button work is done.
            if (User.CurUser == null)
            {
                Enabled = false;
                return;
            }
            // Re-enables the control, which undoes an earlier call that found no user.
            Enabled = true;
            foreach (Control control in Controls)
            {
                // Only FlowLayoutPanels that are direct children of this control are scanned, and
                // only their direct child buttons; controls nested deeper are not reached by this
                // method.
                if (control is FlowLayoutPanel)
                {
                    foreach (Control child in (control as FlowLayoutPanel).Controls)
                    {
                        // A button qualifies only when its Tag is a string naming a function.
                        if (child is Button && child.Tag is string)
                        {
                            Function function = FunctionList.GetByName(child.Tag as string);
                            // A name not found in FunctionList leaves that button's visibility
                            // unchanged.
                            if (function == null) continue;
                            // The button stays visible when the function's possible rights and the
                            // user's rights share a bit. With PosibleRight 6 (binary 110) and a
                            // user right of 4 (binary 100), the AND is 4, so it is visible; with a
                            // user right of 1 the AND is 0, so it is hidden.
                            child.Visible = (((function.PosibleRight & User.CurUser.GetRight(function.ID)) > 0));                            
                        }
                    }
                }
            }
           
        }

     
        /// <summary>
        /// Raises RequestLogout in the same way as btnDangXuat_Click, doing nothing when no handler
        /// is attached.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (BeforeRequestLogout != null) BeforeRequestLogout();
        }

        /// <summary>
        /// Every menu handler from here on does the same thing: it treats sender as a
        /// ToolStripDropDownItem and forwards its Tag to Call. Each item's Tag must therefore hold
        /// the function name the host expects, and the same Tag is what SetEnableStateRecuirement
        /// checks for the Execute right.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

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
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        private void côngNợBánVàMuaHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }

        /// <summary>
        /// As in the other menu handlers, a Tag that is not a string reaches Call as null, and the
        /// host receives a null function name.
        /// </summary>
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

        private void bảngKêLuânChuyểnHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Call((sender as ToolStripDropDownItem).Tag as string);
        }
        /// <summary>
        /// The designer sets this button's Tag to FrmDanhMucSuKien, so a click raises CallFunction
        /// with that exact string; renaming the Tag changes both the request and the privilege
        /// checked on load.
        /// </summary>
        private void btnSuKienAll_Click(object sender, EventArgs e)
        {
            Call((sender as Button).Tag as string);
        }

        /// <summary>
        /// Raises RequestBack with no arguments; the host decides where to navigate back to, and
        /// nothing happens if no one subscribed.
        /// </summary>
        private void btnQuayLai_Click(object sender, EventArgs e)
        {
            if (BeforeRequestBack != null) BeforeRequestBack();
        }

        /// <summary>
        /// Raises RequestLogout; the logout itself is left entirely to the subscribers.
        /// </summary>
        private void btnDangXuat_Click(object sender, EventArgs e)
        {
            if (BeforeRequestLogout != null) BeforeRequestLogout();
        }
    }
}
