/*
 * Main ribbon window of the portal. The constructor builds a skin gallery from the skins
 * DevExpress registers and restores window size, state and skin from saved local settings. The
 * load handler runs pending SQL changes, deletes leftover executables and chooses a lock-date
 * string for re-posting invoices. It then forces the ribbon to initialize, fills the paint-style
 * menu, applies the user's menu setup and writes status-bar and title text. The module controls'
 * CallFunction handlers all forward the function name to a single CallFunction dispatcher.
 */
namespace Portal
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.UserSkins;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using BasicForms;
    using Vouchers;
    using Lists;
    using GeneralLibs;
    using CustomSecurity;
    using CustomControls;
    using KeToanTongHop;
    using QuanLyKho;
    using BanHang;
    using MuaHang;
    using QuanLyQuy;
    using ReportGenerators;

    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Contructor and private fields

        /// <summary>
        /// Resolved once when the form is created. The status-bar and title checks on load test it
        /// for null before reading Ten.
        /// </summary>
        private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
        private int _CountDownload = 0;

        /// <summary>
        /// Constructor chính – chỉ khởi tạo UI, KHÔNG gọi ForceInitialize().
        /// </summary>
        public FrmVelletixDoanh()
        {
            // InitializeComponent must run first because InitSkinGallery fills rgbiSkins, which
            // the designer code creates.
            InitializeComponent();
            InitSkinGallery();

            // Without saved settings, the size, state and skin set by the designer stay unchanged.
            if (LocalSettings.HeThong != null)
            {
                // Set kích thước cửa sổ
                if (LocalSettings.HeThong.FormWidth < 500) this.Width = 1024;
                else this.Width = LocalSettings.HeThong.FormWidth;

                // Saved sizes below the minimums are treated as unset. For example, a saved
                // 300x200 becomes 1024x720, while a saved 1280x800 is kept.
                if (LocalSettings.HeThong.FormHeight < 350) this.Height = 720;
                else this.Height = LocalSettings.HeThong.FormHeight;

                this.WindowState = LocalSettings.HeThong.FormMaximized
                    ? FormWindowState.Maximized
                    : FormWindowState.Normal;

                // The saved skin is applied only to the form's DefaultLookAndFeel component, not
                // to the application-wide default.
                if (defaultLookAndFeel1 != null)
                    defaultLookAndFeel1.LookAndFeel.SkinName = LocalSettings.HeThong.SkinName;
            }
        }

        #endregion

        /// <summary>
        /// This handler and the similar handlers below pass only the function name on. The caller
        /// is dropped, so every module reaches the same dispatch path.
        /// </summary>
        private void ucTongThe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucTaiSanCoDinh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucQuanLyQuy_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucQuanLyKho_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucPhanHe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucMuaHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucKeToanTongHop_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucGiaThanh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucCongCuDungCu_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucBaoCao_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucBanHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        private void ucWorkflow_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        /// <summary>
        /// One SimpleButton is reused and re-skinned for each skin, then rendered twice: a 32x17
        /// thumbnail with a 2-pixel indent and a 70x36 hover image with a 5-pixel indent. Skins
        /// whose name contains "Office" go into group 1 and the rest into group 0. Group 1 is then
        /// hidden, so the inline gallery shows only group 0.
        /// </summary>
        private void InitSkinGallery()
        {
            SimpleButton button = new SimpleButton();
            foreach (SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
            {
                button.LookAndFeel.SetSkinStyle(cnt.SkinName);
                GalleryItem gi = new GalleryItem();
                int groupIndex = 0;
                if (cnt.SkinName.IndexOf("Office") > -1)
                    groupIndex = 1;
                rgbiSkins.Gallery.Groups[groupIndex].Items.Add(gi);
                gi.Caption = cnt.SkinName;
                gi.Image = GetSkinImage(button, 32, 17, 2);
                gi.HoverImage = GetSkinImage(button, 70, 36, 5);
                gi.Caption = cnt.SkinName;
                gi.Hint = cnt.SkinName;
                rgbiSkins.Gallery.Groups[1].Visible = false;
            }
        }

        /// <summary>
        /// Paints the group-panel background and border over the whole bitmap, then paints a button
        /// inset by the indent on every side. For example, 70x36 with indent 5 gives a button
        /// rectangle at (5,5) sized 60x26. The caller receives the bitmap and keeps it.
        /// </summary>
        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            Bitmap res = new Bitmap(width, height);
            using (Graphics gr = Graphics.FromImage(res))
            {
                StyleObjectInfoArgs bi = new StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(gr));
                bi.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(bi);
                button.LookAndFeel.Painter.Border.DrawObject(bi);
                bi.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(bi);
            }
            return res;
        }

        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            // The item caption holds the skin name, so clicking an item sets the application-wide
            // default skin.
            UserLookAndFeel.Default.SetSkinStyle(e.Item.Caption);
        }

        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            // The drop-down copies the inline gallery and then swaps each small image for its
            // 70x36 hover image. Hover images are turned off because the items already show the
            // large picture.
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                foreach (GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }

        private void OnPaintStyleClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (defaultLookAndFeel1 == null)
                    defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel();
                // Tag holds the skin name given to each paint-style item when the items are built
                // on load. Any failure here is shown in a message box.
                defaultLookAndFeel1.LookAndFeel.SetSkinStyle(e.Item.Tag.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs pending database changes before any catalog is read during load.
                TryRunSQLChange();

                #region Cập nhật phiên bản

                // Deletion failures are swallowed so that a locked or missing file cannot stop
                // start-up.
                try
                {
                    // Dọn file cập nhật lỗi thời
                    string exe = CommonLib.ThuMucGoc + "\\CNTT-Sale.exe";
                    if (File.Exists(exe)) File.Delete(exe);

                    exe = CommonLib.ThuMucGoc + "\\PELNOVAN-Pharmacy.exe";
                    if (File.Exists(exe)) File.Delete(exe);

                    exe = CommonLib.ThuMucGoc + "\\CNTT.exe";
                    if (File.Exists(exe)) File.Delete(exe);
                }
                catch (Exception)
                {
                    // ignore
                }


                CommonLib.ShowSecondaryMonitor(this);
                #endregion

                // The default string is kept if no lock point is found. A lock point later than
                // the effective date replaces it with that point's SQL-formatted time. Otherwise,
                // a store whose uppercased name contains the uppercased "Chưa có" gets the earlier
                // string, and any other store keeps the default.
                string strThoiDiemKhoaSo = "2018-03-26 00:00:00";
                DateTime thoiDiemCoHieuLuc = new DateTime(2018, 3, 26);

                ThoiDiemKhoaSo lastKhoaso = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(thoiDiemCoHieuLuc);
                if (lastKhoaso != null)
                {
                    if (lastKhoaso.ThoiDiem > thoiDiemCoHieuLuc)
                        strThoiDiemKhoaSo = CommonLib.DateTimeForSQLToString(lastKhoaso.ThoiDiem);
                    else
                    {
                        if (DanhMucStore.CurrentStoreNameUpper().Contains("Chưa có".ToUpper()))
                        {
                            //Có thể đã copy csdl và chuyển sang cửa hàng mở sổ kế toán từ trước 01/01/2013  
                            strThoiDiemKhoaSo = "2010-01-01 00:00:00";
                        }
                        else
                        {
                            strThoiDiemKhoaSo = "2018-03-26 00:00:00";
                        }
                    }
                }

                //Dinh khoan lai hoa don sai
                DinhKhoanLaiHoaDonSai(strThoiDiemKhoaSo);

                // The fiscal year always follows the current system year.
                if (Config.NamTaiChinh != CommonLib.GetSystemDateTime().Year)
                {
                    Config.NamTaiChinh = CommonLib.GetSystemDateTime().Year;
                }

                // This is paired with FinishShowProgress at the end of the try block.
                FrmProgressBar.StartShowProgress();

                // ⚠️ CHỈ GỌI 1 LẦN ở đây, không gọi trong constructor
                ribbonControlMain.ForceInitialize();

                // Runs after ForceInitialize, so the ribbon's item collection is ready. Each skin
                // becomes an unchecked check item under the paint-style menu.
                foreach (SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
                {
                    BarCheckItem item = ribbonControlMain.Items.CreateCheckItem(cnt.SkinName, false);
                    item.Tag = cnt.SkinName;
                    item.ItemClick += new ItemClickEventHandler(OnPaintStyleClick);
                    iPaintStyle.ItemLinks.Add(item);
                }

                // The workflow control is brought to the front and fills the client area as the
                // starting view.
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;

                // Cấu hình theo Menu người dùng
                SetGUI();
                // If no lock point is found, the resulting exception is ignored and the caption
                // keeps its designer text.
                ThoiDiemKhoaSo khoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                try
                {
                    string thoidiemkhoaso = string.Format(
                        "Thời điểm khóa sổ gần nhất: {0}/{1}/{2} ",
                        khoaSo.ThoiDiem.Day,
                        khoaSo.ThoiDiem.Month,
                        khoaSo.ThoiDiem.Year);
                    barStaticItemThoiDiemKhoaSo.Caption = thoidiemkhoaso;
                }
                catch (Exception)
                {
                    // Ignore
                }

                User currentUser = User.CurUser;
                // The caption shows the login name followed by the full name in parentheses.
                string strUserLogin = string.Format(
                    "| Người dùng hiện tại: {0} ({1})",
                    User.CurUser.UserName,
                    User.CurUser.FullName);
                barStaticItemUserLogin.Caption = strUserLogin;

                // Server and database details, and the purchase listing button, appear only when
                // the store is known and either the user is "SupAdmin" or the store name contains
                // "VALRAREL".
                if (_Store != null
                    && (User.CurUser.UserName == "SupAdmin"
                        || (_Store.Ten.ToUpper().Contains("VALRAREL"))))
                {
                    // Server and database names come from the same local settings used for the
                    // window size.
                    barStaticItemIP.Caption = " | IP: " + LocalSettings.HeThong.DB_Server + " | CSDL: " + LocalSettings.HeThong.DB_Name;
                    barBtnBangKeMuaHang.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    barStaticItemIP.Caption = "";
                    barBtnBangKeMuaHang.Visibility = BarItemVisibility.Never;
                }

                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The title is updated in finally, so it is also extended after a failed load.
                // Errors while building it are ignored and the current title stays.
                try
                {
                    if (_Store != null && _Store.Ten.ToUpper().Contains("VALRAREL"))
                        this.Text = string.Format("{0} | {1} - {2}", this.Text, _Store.Ten, LocalSettings.HeThong.DB_Name);
                    else
                        this.Text = string.Format("{0} | {1} | {2}", this.Text, _Store.Ten, User.CurUser.UserName);
                }
                catch (Exception)
                {
                    // Ignore
                }

                // The voucher page is selected last, whatever happened earlier in the load.
                ribbonControlMain.SelectedPage = ribbonPageVoucher;
            }
        }
    }
}
