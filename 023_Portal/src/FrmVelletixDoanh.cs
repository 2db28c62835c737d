/*
 * Main ribbon window of the accounting portal, which takes the program from startup to a working
 * session. FrmMain_Load runs the startup steps in order. It stamps the version, reindexes the
 * database when due, and validates the connection through CheckConnection, which can fall back to
 * settings stored in C.dat. It then makes sure a store and this machine are registered, and
 * finally shows either the login panel or, through LoadFormWhenLoginSuccessfully, the full
 * workflow panel. The two panels share the form through the ucWorkflow and ucDangNhap fields, and
 * the process-wide LocalSettings.HeThong and GeneralLibs.Config hold the settings they use.
 * Commands raised by the workflow and the other module panels all go to the single CallFunction
 * dispatcher.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using CustomSecurity;
using ListForms;
using Lists;
using ReportGenerators;
using Vouchers;
using GeneralLibs;
using BasicForms;
using KeToanTongHop;
using Portal.PhanHe;

namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Main working panel, created by LoadFormWhenLoginSuccessfully; its CallFunction and
        /// RequestLogout events are wired to this form there.
        /// </summary>
        UcWorkflow ucWorkflow;
        /// <summary>
        /// Login panel, created by FrmMain_Load only when no user is logged in; it stays null
        /// otherwise, so every use checks for null first.
        /// </summary>
        private UcDangNhap ucDangNhap;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.PopupMenu pmMain;
        private DevExpress.Utils.ImageCollection imageCollectionRibbon;
        private DevExpress.XtraBars.BarButtonItem iCopy;
        private DevExpress.XtraBars.BarButtonItem iCut;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBarFormVelletixDoanh;
        /// <summary>
        /// Ribbon that hosts the pages; LoadFormWhenLoginSuccessfully calls ForceInitialize on it
        /// before creating the skin check items in its item collection.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlMain;
        private DevExpress.XtraBars.BarButtonItem idNew;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem iPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
        private DevExpress.XtraBars.BarButtonItem iPaste;
        private DevExpress.XtraBars.BarButtonItem iClear;
        private DevExpress.XtraBars.BarButtonItem iSelectAll;
        private DevExpress.XtraBars.BarButtonItem iNhapMaSanPham;
        private DevExpress.XtraBars.BarButtonItem iFont;
        private DevExpress.XtraBars.BarButtonItem iFontColor;
        private DevExpress.XtraBars.BarStaticItem siDocName;
        private DevExpress.XtraBars.BarButtonGroup bgFontStyle;
        private DevExpress.XtraBars.BarButtonGroup bgAlign;
        private DevExpress.XtraBars.BarButtonGroup bgFont;
        private DevExpress.XtraBars.BarButtonGroup bgBullets;
        private DevExpress.XtraBars.BarSubItem sbiSave;
        private DevExpress.XtraBars.BarSubItem sbiPaste;
        private DevExpress.XtraBars.BarButtonItem iPasteSpecial;
        private DevExpress.XtraBars.BarSubItem barButtonItemLicense;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInfo;
        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarLargeButtonItem iLargeUndo;
        private DevExpress.XtraBars.BarButtonItem iTemplate;
        /// <summary>
        /// Submenu that LoadFormWhenLoginSuccessfully fills with one check item per registered
        /// skin; each item's Tag carries the skin name read by OnPaintStyleClick.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem iPaintStyle;
        /// <summary>
        /// In-ribbon skin gallery; rgbiSkins_Gallery_InitDropDownGallery copies it into the popup
        /// when the dropdown opens.
        /// </summary>
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.BarEditItem beiFontSize;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiFont;
        private DevExpress.XtraBars.BarButtonItem bbiFontColorPopup;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiFontColor;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSoCaiMotTaiKhoan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSoTongHopChuT;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangCanDoiSoPhatSinh;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangSoDuCacTaiKhoan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangKeKhaiVatDauVao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoginLogout;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarStaticItem barStaticItemNgayKhoaSo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem61;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.BarButtonItem barButtonItem63;
        private DevExpress.XtraBars.BarButtonItem barButtonItem64;
        private DevExpress.XtraBars.BarButtonItem barButtonItem65;
        private DevExpress.XtraBars.BarButtonItem barButtonItem66;
        private DevExpress.XtraBars.BarButtonItem barButtonItem67;
        private DevExpress.XtraBars.BarButtonItem barButtonItem68;
        private DevExpress.XtraBars.BarButtonItem barButtonItem71;
        private DevExpress.XtraBars.BarButtonItem barButtonItem73;
        private DevExpress.XtraBars.BarButtonItem barButtonItem75;
        private DevExpress.XtraBars.BarButtonItem barButtonItem77;
        private DevExpress.XtraBars.BarButtonItem barButtonItem78;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMainMnuLoginLogout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMainMnuExit;
        private DevExpress.XtraBars.BarStaticItem barStaticItemCurrentUser;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangKeKhaiVatDauRa;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToKhaiVat;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.BarButtonItem barButtonItem80;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSoChiTietCongNo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangKeCongNo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem79;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem81;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem85;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem86;
        private DevExpress.XtraBars.BarButtonItem barButtonItem90;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCongCuDatHang;
        private DevExpress.XtraBars.BarButtonItem barButtonItem91;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup5;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup6;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup7;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup8;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup9;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup10;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup11;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem92;
        private DevExpress.XtraBars.BarButtonItem barButtonItem93;
        private DevExpress.XtraBars.BarButtonItem barButtonItem72;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup13;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup14;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup15;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem88;
        /// <summary>
        /// Status bar caption set to the current user's name and full name after login.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemUserLogin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.BarButtonItem btnReindexForDB;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem btnHanSuDung;
        private DevExpress.XtraBars.BarButtonItem btnThongKeHDBanLe;
        private DevExpress.XtraBars.BarButtonItem btnThongKeKHBanLe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;
        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        private DevExpress.XtraBars.BarButtonItem barButtonItem100;
        private DevExpress.XtraBars.BarButtonItem barButtonItem101;
        private DevExpress.XtraBars.BarButtonItem barButtonItem102;
        private DevExpress.XtraBars.BarButtonItem barButtonItem103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem104;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem107;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;
        /// <summary>
        /// Status bar caption that FrmMain_Load fills with the executing assembly's version number.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemVersion;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSystem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupThongTinChung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSaoLuuPhucHoi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageNghiepVu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupQuanLyQuy;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTongHop;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBaoCaoThongKe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCanDoiKeToan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCanDoiTaiKhoan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBCDoanhTHu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

        public FrmVelletixDoanh()
        {
            // The default skin is set before InitializeComponent so the controls are created with
            // it already in place.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2007 Blue");
            InitializeComponent();
            InitSkinGallery();
            // The saved window size, skin and starting page are applied only when local settings
            // are loaded; otherwise the designer defaults remain.
            if (LocalSettings.HeThong != null)
            {
                this.Width = 800;
                this.Height = 650;
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                // The saved SkinName goes to the form's DefaultLookAndFeel component, on top of
                // the default skin set above.
                if (defaultLookAndFeel1 != null)
                    defaultLookAndFeel1.LookAndFeel.SkinName = LocalSettings.HeThong.SkinName;
                // Opens on the business-operations page rather than on the system page.
                ribbonControlMain.SelectedPage = ribbonPageNghiepVu;
            }
        }

        /// <summary>
        /// Each module panel's CallFunction handler drops the caller and passes only the function
        /// string on, so all panels share one command dispatcher.
        /// </summary>
        void ucTongThe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        #region [call from UserControl]
        /// <summary>
        /// Same forwarding as the handler above, for the fixed-asset panel; the handlers below
        /// differ only in which panel's event they serve.
        /// </summary>
        void ucTaiSanCoDinh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucQuanLyQuy_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucQuanLyKho_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucPhanHe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucMuaHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucKeToanTongHop_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucGiaThanh_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucCongCuDungCu_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucBaoCao_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucBanHang_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

        void ucWorkflow_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        #endregion

        #region createskingallery
        private void InitSkinGallery()
        {
        }

        /// <summary>
        /// Draws a skin preview bitmap: the group panel background and border fill the whole area,
        /// and a button is painted inset by indent on every side. For example, width 70, height 36
        /// and indent 4 give a button rectangle at (4,4) of size 62x28. The width and height must
        /// exceed twice the indent for the inner rectangle to have positive size.
        /// </summary>
        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            Bitmap img = new Bitmap(width, height);
            // The Graphics object is disposed when the block ends; the bitmap itself is returned
            // to the caller, who then owns it.
            using (Graphics gr = Graphics.FromImage(img))
            {
                DevExpress.Utils.Drawing.StyleObjectInfoArgs info = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new DevExpress.Utils.Drawing.GraphicsCache(gr));
                info.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(info);
                button.LookAndFeel.Painter.Border.DrawObject(info);
                info.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(info);
            }
            return img;
        }
        #endregion

        #region galleryskinstyle
        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2007 Blue");
        }

        /// <summary>
        /// Builds the dropdown from the ribbon gallery's own groups and items, so both show the
        /// same skins.
        /// </summary>
        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            // With hover images turned off, each item's image is replaced by its hover image, so
            // the popup shows at rest what the in-ribbon gallery shows on hover.
            e.PopupGallery.AllowHoverImages = false;
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                foreach (GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            // The popup lays items out in two columns with 70x36 thumbnails.
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }
        #endregion

        private void OnPaintStyleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The skin name comes from the item's Tag, so every item routed here must carry one,
            // as the items built in LoadFormWhenLoginSuccessfully do.
            UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag.ToString());
        }

        /// <summary>
        /// ucDangNhap is hidden first when it exists. Callers create it on the login path.
        /// </summary>
        public void LoadFormWhenLoginSuccessfully()
        {
            // Hides the login panel so the workflow panel added next has the form to itself.
            if (ucDangNhap != null)
                ucDangNhap.Visible = false;

            ucWorkflow = new UcWorkflow();
            Controls.Add(ucWorkflow);
            // Wiring both events here makes commands and logout requests from the workflow reach
            // CallFunction and Logout.
            ucWorkflow.CallFunction += new UcWorkflow.CallFunctionHandler(ucWorkflow_CallFunction);
            ucWorkflow.RequestLogout += new UcWorkflow.OnRequestLogoutHandler(ucWorkflow_RequestLogout);

            // A stored fiscal year that differs from the year of the system date returned by
            // CommonLib is overwritten with that year on every login.
            if (GeneralLibs.Config.NamTaiChinh != CommonLib.GetSystemDateTime().Year)
            {
                GeneralLibs.Config.NamTaiChinh = CommonLib.GetSystemDateTime().Year;
            }
            // Starts the progress display; FrmMain_Load closes it with FinishShowProgress after
            // this method returns.
            FrmProgressBarDev.StartShowProgress();
            // Forces the ribbon to finish building its items before new check items are created in
            // its collection.
            ribbonControlMain.ForceInitialize();

            SkinContainerCollection allSkins = SkinManager.Default.Skins;
            for (int i = 0; i < allSkins.Count; i++)
            {
                // Each check item is captioned and tagged with its skin name; OnPaintStyleClick
                // reads the Tag to switch skins.
                DevExpress.XtraBars.BarCheckItem skinItem = ribbonControlMain.Items.CreateCheckItem(allSkins[i].SkinName, false);
                skinItem.Tag = allSkins[i].SkinName;
                skinItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnPaintStyleClick);
                iPaintStyle.ItemLinks.Add(skinItem);
            }


            // Docking with Fill and bringing the panel to the front places it over any other child
            // control, including a hidden login panel.
            if (ucWorkflow != null)
            {
                ucWorkflow.Visible = true;
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;
                ucWorkflow.Show();
            }

            SetGUI();
            // Returns the window to the 800x650 size used by the constructor, replacing the
            // 352x555 size set while the login panel was shown.
            if (ucDangNhap == null || !ucDangNhap.Visible)
            {
                this.Width = 800;
                this.Height = 650;
            }

            User curUser = User.CurUser;
            // Needs User.CurUser to be set; for a user admin with full name Administrator the
            // caption ends in "admin (Administrator)".
            string loggedUser = string.Format("| Người dùng hiện tại: {0} ({1})", User.CurUser.UserName, User.CurUser.FullName);
            barStaticItemUserLogin.Caption = loggedUser;

            // thay đổi title bar
            Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
            // The title is the fixed product text followed by a dash and the company name from
            // Config.TenDoanhNghiep.
            string daiLy = "- " + GeneralLibs.Config.TenDoanhNghiep;
            this.Text = string.Format("Phần mềm kế toán {0}", daiLy);
        }

        /// <summary>
        /// Startup sequence. It runs the version stamp, the periodic reindex, the connection check,
        /// store setup and machine registration, then the login or workflow panel, and finally the
        /// voucher correction pass. Any database failure from opening the connection onward is
        /// caught by the outer handler, which offers the database configuration dialog.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            FirstInstall();
            // The version comes from the executing assembly's metadata, formatted as four
            // dot-separated numbers.
            barStaticItemVersion.Caption = "Phiên bản: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            try
            {
                // Reindexing runs when the last recorded reindex is more than 60 days old, or when
                // none is recorded. Only the second case records a new timestamp here.
                if (GeneralLibs.Config.ThoiDiemReIndexGanNhat != null)
                {
                    // Example: a reindex recorded 61 days ago gives 61 > 60, so ReIndexDB runs;
                    // exactly 60 days does not.
                    if ((DateTime.Now - GeneralLibs.Config.ThoiDiemReIndexGanNhat.Date).TotalDays > 60)
                        ReIndexDB();
                }
                else
                {
                    // Errors from reindexing or recording the time are swallowed so startup
                    // continues without them.
                    ReIndexDB();
                    GeneralLibs.Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // When no working connection can be found, the configuration dialog is shown and
                // the rest of startup is skipped: no store check, no login panel.
                if (!CheckConnection())
                {
                    FrmCauHinhCoSoDuLieu frm = new FrmCauHinhCoSoDuLieu();
                    frm.ShowDialog();
                    return;
                }
                else
                {
                    // After a successful check, C.dat is created if it is absent; it is the file
                    // CheckConnection falls back to on a later failure.
                    string filepath = CommonLib.ThuMucGoc + @"\C.dat";
                    if (!System.IO.File.Exists(filepath))
                        LocalSettings.CreateConnectionFile();
                }

            }
            catch (Exception ex)
            {
                #region log
                FrmExceptionNotifier.ShowAndLog(ex);
                #endregion
            }

            // A second connection is opened here. Any exception from this point on, including ones
            // from store lookup, machine registration or the correction pass, ends in the catch
            // that reports a database error.
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();

                Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // Without a store matching Config.StoreID the program cannot run. The store dialog
                // is shown, and cancelling it exits the application.
                if (store == null)
                {
                    FrmWarning.Show("Thông báo", "Phần mềm chưa được cấu hình thông tin cửa hàng (Store). Hãy nhập thông số cửa hàng để phần mềm có thể hoạt động");
                    FrmSetStoreID frmss = new FrmSetStoreID();
                    if (frmss.ShowDialog() != DialogResult.OK)
                    {
                        FrmWarning.Show("Thông báo", "Phần mềm không thể hoạt động nếu không có cấu hình thông số cửa hàng");
                        Application.Exit();
                        return;
                    }
                }
                // The store is read again so any change the dialog made is picked up. If it is
                // still missing, store.Ten throws into the outer catch.
                store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

                // The form's Tag holds "FrmPortal," followed by the store name.
                this.Tag = "FrmPortal," + store.Ten;

                // cài đặt thông tin máy tính
                LocalSettings.HeThong.HardwareID = CommonLib.GetMacAddressID();
                // The machine is identified by an ID built from its MAC address. A machine not yet
                // in the database gets a new record named after the Windows account, with a number
                // generated from the database.
                Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                if (mt == null)
                {
                    mt = Lists.DanhMucMayTinh.Instance.NewDoiTuong();
                    mt.HardwareID = LocalSettings.HeThong.HardwareID;
                    mt.Ten = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    mt.GenSoMayBaseOnDB();
                    mt.InsertToDB();
                }
                // The machine number is written to the local settings file so it is kept across
                // runs.
                LocalSettings.HeThong.SoMay = mt.GetSoMay();
                LocalSettings.HeThong.Save2File();


                try
                {
                    // An existing current user skips the login panel and goes straight to the
                    // workflow.
                    if (User.CurUser != null)
                    {
                        LoadFormWhenLoginSuccessfully();
                    }
                    else
                    {
                        if (ucWorkflow != null)
                            ucWorkflow.Visible = false;
                        ucDangNhap = new UcDangNhap();
                        this.Controls.Add(ucDangNhap);
                        // The login panel sits 25 pixels below the top edge and is sized 10 and 28
                        // pixels smaller than the form. Anchoring on all four sides makes it
                        // resize with the window.
                        ucDangNhap.Location = new System.Drawing.Point(0, 25);
                        ucDangNhap.Size = new System.Drawing.Size(this.Size.Width - 10, this.Size.Height - 28);
                        ucDangNhap.BringToFront();
                        ucDangNhap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
                        ucDangNhap.AcceptLoginSuccess += new UcDangNhap.OnAcceptLoginSuccessHandler(ucDangNhap_AcceptLoginSuccess);

                        // Auto-login runs only when it is enabled and a stored user name is
                        // non-empty. If User.Login yields no user, the user-name line in
                        // LoadFormWhenLoginSuccessfully throws, and the catch below shows the
                        // login panel again.
                        if (LocalSettings.HeThong.AutoLogin && LocalSettings.HeThong.TenTruyCap != "")
                        {
                            User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCap, LocalSettings.HeThong.Password);
                            LoadFormWhenLoginSuccessfully();
                        }
                        else
                        {
                            // Manual login shrinks the window to the compact 352x555 login size in
                            // the normal state, since a maximized window would ignore the size.
                            ucDangNhap.Visible = true;
                            ucDangNhap.Show();
                            if (ucDangNhap.Visible)
                            {
                                if (this.WindowState != FormWindowState.Normal)
                                    this.WindowState = FormWindowState.Normal;
                                this.Width = 352;
                                this.Height = 555;
                            }
                        }
                    }
                    // Closes the progress display opened in LoadFormWhenLoginSuccessfully. The
                    // fixed skin set next replaces the saved skin that the constructor applied.
                    FrmProgressBarDev.FinishShowProgress();
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2007 Blue");
                }
                catch (Exception ex)
                {
                    #region log
                    FrmExceptionNotifier.ShowAndLog(ex);
                    #endregion

                    // After a failure in the login flow, the login panel, if created, is shown
                    // again in its small window.
                    if (ucDangNhap != null)
                    {
                        ucDangNhap.Visible = true;
                        ucDangNhap.Show();
                    }
                    if (ucDangNhap != null && ucDangNhap.Visible)
                    {
                        if (this.WindowState != FormWindowState.Normal)
                            this.WindowState = FormWindowState.Normal;
                        this.Width = 352;
                        this.Height = 555;
                    }
                }

                // fix các chứng từ hạch toán sai
                var frmGhiSoLaiCacCT = new KeToanTongHop.FrmGhiSoLaiCacChungTu();
                // The voucher correction pass runs after the login step whether or not a user is
                // logged in yet. Its exceptions fall to the outer catch.
                frmGhiSoLaiCacCT.ChuanHoaLaiCacChungTuDinhKhoanSai();
            }
            catch (Exception)
            {
                // Every failure in the block above is reported as a connection error. Cancelling
                // the configuration dialog then closes the application.
                MessageBox.Show("Không thể kết nối đến cơ sở dữ liệu", "Lỗi đăng nhập");

                FrmCauHinhCoSoDuLieu frm = new FrmCauHinhCoSoDuLieu();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Tests the current connection settings and, on failure, retries with settings read from
        /// C.dat. It returns true only when a connection opens and the connection string has a
        /// database name.
        /// </summary>
        private bool CheckConnection()
        {
            // One progress display is started. Each finally block below finishes it, so the retry
            // path calls FinishShowProgress a second time.
            FrmProgressBarDev.StartShowProgress();
            bool co = true;
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                // A connection that opens without a database name is still treated as a failure.
                // The match depends on the exact spacing of this text in
                // LocalSettings.ConnectString.
                if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    co = false;
            }
            catch (Exception)
            {
                co = false;
            }
            finally
            {
                // The connection is closed only when it reached the Open state; one that failed to
                // open needs no close.
                if (cnn.State == System.Data.ConnectionState.Open)
                    cnn.Close();
                FrmProgressBarDev.FinishShowProgress();
            }
            // nếu không được
            if (!co)
            {
                try
                {
                    string filepath = CommonLib.ThuMucGoc + @"\C.dat";

                    string _0_ConnStr = LocalSettings.LoadFromFileDATToText(filepath);
                    // The file must split on '-' into exactly four fields: server, database, user
                    // ID and password. A value that itself contains '-' gives more than four
                    // parts, and the retry is skipped with co still false.
                    var Params = _0_ConnStr.Split('-');
                    if (Params.Length == 4)
                    {
                        LocalSettings.HeThong.DB_Server = Params[0];
                        LocalSettings.HeThong.DB_Name = Params[1];
                        LocalSettings.HeThong.DB_UID = Params[2];
                        LocalSettings.HeThong.DB_PASS = Params[3];
                        // These settings are saved to file, and ConnectString is read again only
                        // after the assignments, so the retry uses the values just loaded.
                        LocalSettings.HeThong.UseExpertMode = false;
                        LocalSettings.HeThong.Save2File();

                        cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
                        try
                        {
                            cnn.Open();
                            co = true;
                            // Applies the same empty-database rule as the first attempt, after
                            // setting co to true on a successful open.
                            if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                co = false;
                        }
                        catch (Exception)
                        {
                            co = false;
                        }
                        finally
                        {
                            if (cnn.State == System.Data.ConnectionState.Open)
                                cnn.Close();
                            FrmProgressBarDev.FinishShowProgress();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return co;
        }

        /// <summary>
        /// Wired to the workflow panel's RequestLogout event in LoadFormWhenLoginSuccessfully; it
        /// passes the request on to Logout.
        /// </summary>
        private void ucWorkflow_RequestLogout()
        {
            Logout();
        }
    }
}
