// Job: the program's start (Portal1). The main window is run as Program.cs runs it, the administrator logs
// in through the login panel, then every ribbon item with a handler and every home-panel tile (and each item
// of the menus the tiles open) is clicked as a user does. Each must open its screen (a window, modal or not)
// or do its action (log out, ask before exiting, refuse a missing licence key, re-index), with no error
// shown; what a click opened is closed before the next one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomSecurity;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using GeneralLibs;
using Portal1;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        enum Expected { Screen, Action, Logout, Exit, Licence }

        // Ribbon handlers that do an action instead of opening a screen: re-index the database, recompute the
        // expiry dates, change the skin.
        static readonly string[] Actions = { "barButtonItem97_ItemClick", "barTinhLaiHanSuDung_ItemClick", "btnTinhLaiHanSuDung_ItemClick", "OnPaintStyleClick" };

        // The developer's update archive (ZipFileRun) copies the program to D:\LatestFood and opens explorer.exe:
        // Windows only, not clicked here (README).
        static readonly string[] WindowsOnly = { "btnSupAdmin_ItemClick", "barBtnTaoFileNenChoUpdate_ItemClick" };

        // Home-panel menu items whose code opens nothing for the administrator: the revenue summary opens only for
        // the user names user01-user03 and SupAdmin; Portal1's handler of the consignment report is empty.
        static readonly string[] NoScreenForAdmin = { "velletixDoanhThôngMinhToolStripMenuItem", "báoCáoTổngHợpHàngKýGửiToolStripMenuItem" };

        Form main;
        List<ContextMenuStrip> menus = new List<ContextMenuStrip>();
        readonly List<string> seen = new List<string>(); // dialogs and modal screens of the current click
        readonly List<string> failed = new List<string>();
        DialogResult answer;

        [Fact]
        public void EveryRibbonItemAndHomePanelTileOpensItsScreen()
        {
            Program.UseStandIn();
            LocalSettings.HeThong.AutoLogin = false;
            User.CurUser = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate { AnswerDialogs(); };
            timer.Start();
            try
            {
                main = new FrmVelletixDoanh();
                main.Show();
                LogIn();
                Assert.True(main.Width >= 1024 && main.Height >= 700, "main window " + main.Size);

                RibbonControl ribbon = main.Controls.OfType<RibbonControl>().Single();
                var links = ribbon.Pages.Cast<RibbonPage>().SelectMany(p => p.Groups.Cast<RibbonPageGroup>().Select(g => g.ItemLinks))
                    .Concat(new[] { ((PopupMenu)ribbon.ApplicationButtonDropDownControl).ItemLinks, ribbon.PageHeaderItemLinks, ribbon.Toolbar.ItemLinks });
                foreach (BarItem item in links.SelectMany(Items).Distinct().ToList())
                {
                    var handler = (Delegate)typeof(BarItem).GetField("ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
                    if (handler == null || item.Visibility == BarItemVisibility.Never) continue; // a label, a sub-menu title, a hidden item
                    string method = handler.GetInvocationList()[0].Method.Name;
                    if (WindowsOnly.Contains(method)) continue;
                    Check(item.Caption.Trim() + " (" + item.Name + ", " + method + ") [" + item.Tag + "]", item.PerformClick, item.Enabled,
                        method.Contains("Logout") ? Expected.Logout : method.Contains("Exit") ? Expected.Exit : method == "iNhapMaSanPham_ItemClick" ? Expected.Licence
                        : Actions.Contains(method) || "ReloadAllDanhMuc".Equals(item.Tag) ? Expected.Action : Expected.Screen);
                }
                using (var cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open(); // the re-index item saves when it last ran
                    if (new SqlCommand("SELECT GiaTri FROM Config WHERE Ma = N'ThoiDiemReIndexGanNhat'", cn).ExecuteScalar() == null)
                        failed.Add("ReIndex: the time of the re-index was not saved");
                }

                UcWorkflow home = main.Controls.OfType<UcWorkflow>().Single();
                menus = home.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.GetValue(home)).OfType<ContextMenuStrip>().ToList();
                foreach (Button tile in Controls(home).OfType<Button>().Where(b => b.Name != "btnLogout").ToList())
                {
                    Check("home " + tile.Name + " [" + tile.Tag + "]", tile.PerformClick, tile.Enabled, Expected.Screen);
                    ContextMenuStrip menu = menus.FirstOrDefault(m => m.Visible);
                    if (menu == null) continue;
                    menu.Close();
                    foreach (ToolStripMenuItem mi in menu.Items.OfType<ToolStripMenuItem>().ToList())
                        Check("home " + tile.Name + " > " + mi.Text + " [" + mi.Tag + "]", () => { tile.PerformClick(); menu.Close(); mi.PerformClick(); }, mi.Enabled,
                            NoScreenForAdmin.Contains(mi.Name) ? Expected.Action : Expected.Screen);
                }
                Check("home btnLogout", Ui.Find<Button>(home, "btnLogout").PerformClick, true, Expected.Logout);
            }
            finally
            {
                timer.Dispose();
                if (main != null) main.Dispose();
            }
            Assert.True(failed.Count == 0, failed.Count + " items failed:\n" + string.Join("\n", failed));
        }

        // Clicks, then records what opened (new windows, the dialogs answered meanwhile), closes it and judges it.
        void Check(string what, Action click, bool enabled, Expected expected)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            string key = Config.HanSuDung;
            seen.Clear();
            answer = DialogResult.Yes;
            string error = enabled ? null : "disabled for the administrator";
            try { if (enabled) { click(); Application.DoEvents(); } }
            catch (Exception ex) { error = ex.GetType().Name + ": " + ex.Message; }
            var opened = Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.GetType().Name != "FrmProgressBar").ToList();
            var result = opened.Select(f => "opened " + f.GetType().FullName).Concat(seen).ToList();
            if (menus.Any(m => m.Visible)) result.Add("opened menu");
            answer = DialogResult.No; // closing: nothing is saved
            foreach (Form f in opened) { f.Close(); f.Dispose(); }
            Application.DoEvents();
            Console.WriteLine(what + " => " + error + string.Join(" | ", result));
            if (error == null && result.Any(r => r.StartsWith("ERROR"))) error = string.Join(" | ", result);
            if (error == null && expected == Expected.Screen && !result.Any(r => r.StartsWith("opened"))) error = "nothing opened " + string.Join(" | ", result);
            if (error == null && expected == Expected.Licence && (Config.HanSuDung != key || !seen.Any(s => s.Contains("chưa gia hạn")))) error = "licence: " + string.Join(" | ", result);
            if (error == null && expected == Expected.Exit && (main.IsDisposed || !seen.Any(s => s.Contains("thoát")))) error = "exit not asked: " + string.Join(" | ", result);
            if (error == null && expected == Expected.Logout)
            {
                if (User.CurUser != null) error = "still logged in";
                else LogIn();
            }
            if (error != null) failed.Add(what + ": " + error);
        }

        void LogIn()
        {
            Ui.Type(main, "txtUserName", "admin");
            Ui.Type(main, "txtPassword", "admin");
            Ui.Find<Button>(main, "btnLoginLogout").PerformClick();
            Application.DoEvents();
            Assert.Equal("admin", User.CurUser.UserName);
        }

        // Answers the dialogs open over the current click: message boxes with the current answer (the exit
        // question with No), modal screens are recorded and closed, the error notifier is recorded as an error.
        void AnswerDialogs()
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (!f.Modal || f == main || f.IsDisposed) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    seen.Add("message: " + text.GetValue(f));
                    f.DialogResult = ((string)text.GetValue(f)).Contains("thoát") ? DialogResult.No : answer;
                }
                else if (f is BasicForms.FrmExceptionNotifier) { seen.Add("ERROR " + string.Join(" ", Controls(f).Where(c => !(c is Button)).Select(c => c.Text))); f.DialogResult = DialogResult.OK; }
                else { seen.Add("opened " + f.GetType().FullName + " (modal)"); f.DialogResult = DialogResult.Cancel; }
            }
        }

        static IEnumerable<BarItem> Items(BarItemLinkCollection links)
        {
            foreach (BarItemLink link in links)
            {
                yield return link.Item;
                if (link.Item is BarSubItem)
                    foreach (BarItem sub in Items(((BarSubItem)link.Item).ItemLinks)) yield return sub;
            }
        }

        static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Controls(child)) yield return d;
            }
        }

        // Logging out while a screen stays open (as a voucher editor does when its save on closing fails): the logout
        // ends and asks that screen once. The screen here gives in after 20 requests, so a logout that keeps asking ends.
        [Fact]
        public void LogoutAsksAScreenThatStaysOpenOnce()
        {
            Program.UseStandIn();
            LocalSettings.HeThong.AutoLogin = false;
            User.CurUser = null;
            int asked = 0;
            var screen = new Form();
            screen.FormClosing += (s, e) => e.Cancel = ++asked < 20;
            main = new FrmVelletixDoanh();
            try
            {
                main.Show();
                LogIn();
                screen.Show();
                Ui.Press(main, "btnLogout");
                Assert.Null(User.CurUser);
                Assert.Equal(1, asked);
            }
            finally
            {
                screen.Dispose();
                main.Dispose();
            }
        }

        // A left click on the home panel's purchase tile (mouse press, then click) opens one purchase invoice.
        [Fact]
        public void LeftClickOnAHomeTileOpensOneScreen()
        {
            Assert.Equal(1, ScreensOpenedBy<MuaHang.FrmEditHoaDonMuaHang>(() =>
            {
                Button tile = Ui.Find<Button>(main, "btnMuaHang");
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tile, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                tile.PerformClick();
            }));
        }

        // Clicking the warehouse catalog's ribbon item again while its screen is open brings that screen forward: one copy.
        [Fact]
        public void RibbonItemClickedAgainReusesItsOpenScreen()
        {
            Assert.Equal(1, ScreensOpenedBy<ListForms.FrmDanhMucKho>(() =>
            {
                BarItem item = main.Controls.OfType<RibbonControl>().Single().Items.Cast<BarItem>().First(i => "FrmDanhMucKho".Equals(i.Tag));
                item.PerformClick();
                Application.DoEvents();
                item.PerformClick();
            }));
        }

        /// <summary>How many screens of type T the action opens in a freshly logged-in main window; closes them all after.</summary>
        int ScreensOpenedBy<T>(Action act) where T : Form
        {
            Program.UseStandIn();
            LocalSettings.HeThong.AutoLogin = false;
            User.CurUser = null;
            main = new FrmVelletixDoanh();
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            try
            {
                main.Show();
                LogIn();
                act();
                Application.DoEvents();
                return Application.OpenForms.Cast<Form>().Count(f => !before.Contains(f) && f is T);
            }
            finally
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f != main).ToList())
                    Ui.Answer(() => { f.Close(); f.Dispose(); }, DialogResult.No);
                main.Dispose();
            }
        }
    }
}
