/*
 * Main ribbon window of the portal. The constructor applies a fixed skin and restores the saved
 * window size from LocalSettings.HeThong. After a login, LoadFormWhenLoginSuccessfully docks an
 * event-calendar user control, enables every ribbon page, fills the paint-style menu with the
 * installed skins, shows the user and version in the status bar, and opens a warning dialog for
 * events whose warning date is today. Every CallFunction handler forwards its string to
 * CallFunction, and CheckConnection tests the stored connection string, rebuilding the database
 * settings from C.dat and retrying when that fails.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using ListForms;
using Lists;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using GroupObject = DevExpress.XtraBars.Ribbon.GalleryItemGroup;
using GroupItem = DevExpress.XtraBars.Ribbon.GalleryItem;
using System.IO;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using CustomControls;
namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        /// <summary>
        /// Event-calendar control created by LoadFormWhenLoginSuccessfully; it stays null until
        /// that method runs, then fills the client area.
        /// </summary>
        private UcDanhMucSuKienCalendar ucWorkflow;
        /// <summary>
        /// When set, this login control is hidden after login, and its visibility decides whether
        /// the window is maximized or left normal.
        /// </summary>
        private PhanHe.UcDangNhap ucDangNhap;
        private BarButtonItem iSaveAs;
        private BarButtonItem idNew;
        private BarButtonItem barButtonItemExit;
        private BarButtonItem iPrint;
        private BarButtonItem iClear;
        private BarButtonItem iPaste;
        private BarButtonItem iNhapMaSanPham;
        private BarButtonItem iSelectAll;
        private BarButtonItem iFont;
        private BarButtonItem iFontColor;
        private BarStaticItem siDocName;
        private PopupControlContainer popupControlContainer1;
        private IContainer components;
        DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private RibbonControl ribbonControlMain;
        private RibbonPage ribbonPageHeThong;
        private BarButtonGroup bgAlign;
        private BarButtonGroup bgFontStyle;
        private BarButtonGroup bgFont;
        private BarButtonGroup bgBullets;
        private BarSubItem sbiSave;
        private BarSubItem sbiPaste;
        private BarSubItem barButtonItemLicense;
        private BarButtonItem iPasteSpecial;
        private BarButtonItem iNew;
        private BarLargeButtonItem iLargeUndo;
        private RibbonPageGroup ribbonPageGroup8;
        private BarButtonItem iTemplate;
        /// <summary>
        /// Sub-menu that LoadFormWhenLoginSuccessfully fills with one check item per registered
        /// skin, each wired to OnPaintStyleClick.
        /// </summary>
        private BarSubItem iPaintStyle;
        /// <summary>
        /// Skin gallery whose drop-down is built as a copy of its own gallery in
        /// rgbiSkins_Gallery_InitDropDownGallery.
        /// </summary>
        private RibbonGalleryBarItem rgbiSkins;
        private BarEditItem beiFontSize;
        private RibbonGalleryBarItem rgbiFont;
        private BarButtonItem bbiFontColorPopup;
        private RibbonGalleryBarItem rgbiFontColor;
        private BarButtonItem barButtonItemSoCaiMotTaiKhoan;
        private BarButtonItem barButtonItemSoTongHopChuT;
        private BarButtonItem barButtonItemBangCanDoiSoPhatSinh;
        private BarButtonItem barButtonItemBangSoDuCacTaiKhoan;
        private BarButtonItem barButtonItemBangKeKhaiVatDauVao;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarSubItem barSubItem2;
        private BarButtonItem barButtonItem16;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem17;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private BarSubItem barSubItem3;
        private BarSubItem barSubItem4;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private BarSubItem barSubItem5;
        private BarButtonItem barButtonItem26;
        private BarButtonItem barButtonItem27;
        private BarButtonItem barButtonItem28;
        private BarButtonItem barButtonItem25;
        private RibbonPage ribbonPageDanhMuc;
        private BarButtonItem barButtonItemLoginLogout;
        private BarButtonItem barButtonItem29;
        private PopupMenu pmMain;
        private ImageCollection imageCollectionRibbon;
        private BarButtonItem barButtonItem30;
        private BarButtonGroup barButtonGroup1;
        private BarButtonGroup barButtonGroup2;
        private BarButtonItem barButtonItem31;
        private BarButtonItem barButtonItem32;
        private BarButtonItem barButtonItem33;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem iCopy;
        private BarButtonItem iCut;
        private BarButtonGroup barButtonGroup3;
        private BarButtonItem barButtonItem34;
        private BarButtonItem barButtonItem35;
        private BarButtonItem barButtonItem36;
        private BarStaticItem barStaticItemNgayKhoaSo;
        private BarButtonItem barButtonItem41;
        private BarButtonItem barButtonItem42;
        private BarButtonItem barButtonItem43;
        private BarButtonItem barButtonItem44;
        private BarButtonItem barButtonItem45;
        private BarButtonItem barButtonItem46;
        private BarButtonItem barButtonItem47;
        private BarButtonItem barButtonItem49;
        private BarButtonItem barButtonItem50;
        private BarButtonItem barButtonItem51;
        private BarButtonItem barButtonItem52;
        private BarButtonItem barButtonItem53;
        private BarButtonItem barButtonItem54;
        private BarButtonItem barButtonItem55;
        private BarButtonItem barButtonItem56;
        private BarButtonItem barButtonItem57;
        private BarButtonItem barButtonItem58;
        private BarButtonItem barButtonItem59;
        private BarButtonItem barButtonItem40;
        private BarButtonItem barButtonItem61;
        private BarButtonItem barButtonItem63;
        private BarButtonItem barButtonItem64;
        private BarButtonItem barButtonItem65;
        private BarButtonItem barButtonItem66;
        private BarButtonItem barButtonItem67;
        private BarButtonItem barButtonItem68;
        private BarButtonItem barButtonItem71;
        private BarButtonItem barButtonItem73;
        private BarButtonItem barButtonItem75;
        private BarButtonItem barButtonItem77;
        private BarButtonItem barButtonItem78;
        private ApplicationMenu applicationMenu;
        private BarButtonItem barButtonItemMainMnuLoginLogout;
        private BarButtonItem barButtonItemMainMnuExit;
        private BarStaticItem barStaticItemCurrentUser;
        private BarStaticItem barStaticItem1;
        private BarButtonItem barButtonItemBangKeKhaiVatDauRa;
        private BarButtonItem barButtonItemToKhaiVat;
        private BarButtonItem barButtonItemInfo;
        private BarButtonItem barButtonItem60;
        private BarButtonItem barButtonItem80;
        private BarButtonItem barButtonItemSoChiTietCongNo;
        private BarButtonItem barButtonItemBangKeCongNo;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem79;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem81;
        private RibbonPageGroup ribbonPageGroupReload;
        private BarButtonItem btnReload;
        private BarButtonItem barButtonItem38;
        private BarButtonItem barButtonItem82;
        private BarButtonItem barButtonItem85;
        private RibbonPageGroup ribbonPageGroup6;
        private BarButtonItem barButtonItem37;
        private RibbonPageGroup ribbonPageGroup7;
        private ImageCollection imageCollection1;
        private BarButtonGroup barButtonGroup4;
        private BarButtonItem barButtonItem86;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private BarButtonItem barButtonItem87;
        /// <summary>
        /// Tools group shown only when the current user name is exactly SupAdmin, and hidden for
        /// everyone else.
        /// </summary>
        private RibbonPageGroup ribbonPageGroupCongCu;
        private BarButtonItem barButtonItem90;
        private BarButtonItem barButtonItemCongCuDatHang;
        private BarButtonItem barButtonItem91;
        private BarButtonGroup barButtonGroup5;
        private BarButtonGroup barButtonGroup6;
        private BarButtonGroup barButtonGroup7;
        private BarButtonGroup barButtonGroup8;
        private BarButtonGroup barButtonGroup9;
        private BarButtonGroup barButtonGroup10;
        private BarButtonGroup barButtonGroup11;
        private BarButtonGroup barButtonGroup12;
        private BarButtonItem barButtonItem92;
        private BarButtonItem barButtonItem93;
        private BarButtonItem barButtonItem72;
        private BarButtonGroup barButtonGroup13;
        private BarButtonGroup barButtonGroup14;
        private BarButtonGroup barButtonGroup15;
        private BarButtonGroup barButtonGroup16;
        private BarButtonItem barButtonItem88;
        private BarButtonItem barButtonItem94;
        private RibbonStatusBar ribbonStatusBarFormVelletixDoanh;
        /// <summary>
        /// Status-bar caption filled after login with the current user's name and full name.
        /// </summary>
        private BarStaticItem barStaticItemUserLogin;
        private BarButtonItem barButtonItem95;
        private BarButtonItem barButtonItem96;
        private BarButtonItem btnReindexForDB;
        private BarButtonItem barButtonItem62;
        private BarButtonItem barButtonItem6;
        private RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private BarButtonItem btnHanSuDung;
        private BarButtonItem btnlaiLoChiTiet;
        private BarButtonItem btnThongKeKHBanLe;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem69;
        private BarButtonItem barButtonItem70;
        private BarButtonItem barButtonItem74;
        private BarButtonItem barButtonItem76;
        private BarButtonItem barButtonItem97;
        private BarButtonItem barButtonItem99;
        private BarButtonItem barButtonItem100;
        private BarButtonItem barButtonItem101;
        private BarButtonItem barButtonItem102;
        private BarButtonItem barButtonItem103;
        private BarButtonItem barButtonItem104;
        private BarButtonItem barButtonItem105;
        private BarButtonItem barButtonItem106;
        private BarButtonItem barButtonItem107;
        private BarButtonItem barButtonItem108;
        private BarButtonItem barButtonItem84;
        /// <summary>
        /// Status-bar caption filled after login with the executing assembly's version.
        /// </summary>
        private BarStaticItem barStaticItemVersion;
        private BarButtonItem barBtnTaoFileNenChoUpdate;
        private BarButtonItem barButtonItem48;
        private BarButtonItem btnDsNhaCungUng;
        private BarButtonItem btnTinhLaiHanSuDung;
        /// <summary>
        /// Button shown or hidden together with ribbonPageGroupCongCu, following the same SupAdmin
        /// check.
        /// </summary>
        private BarButtonItem barTinhGiaVon;
        private BarButtonItem barbtnNhapKey;
        private BarStaticItem barStaticItemThoiDienKhoaSo;
        private BarButtonItem barButtonItem83;
        /// <summary>
        /// Ribbon page selected right after the calendar control is docked at login.
        /// </summary>
        private RibbonPage ribbonPageKiemSoat;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem barButtonItem109;
        private BarButtonItem barButtonItem110;
        private RibbonPage ribbonPageNhanSu;
        private RibbonPageGroup ribbonPageGroup9;
        private BarButtonItem barButtonItem111;
        private RibbonPageGroup ribbonPageGroup10;
        private BarButtonItem barButtonItem112;
        private BarButtonItem barButtonItem113;
        private BarButtonItem barButtonItem39;
        private BarButtonItem btnNhanLuc;
        private BarButtonItem btnBaoCaoTongHopPurchasing;
        private BarButtonItem btnBCNhanSuPhanCong;
        private BarButtonItem btnBCChuaHoanThanh;
        private RibbonPage ribbonPageDaoTao;
        private RibbonPage ribbonPageThongTinSuKien;
        private BarButtonItem btnXemSuKien;
        private BarButtonItem btnXemFinalSetup;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem btnTaoSuKien;
        private BarButtonItem btnTinhTP;
        private RibbonPageGroup ribbonPageGroup5;
        private RibbonPageGroup ribbonPageGroup11;
        private RibbonPageGroup ribbonPageGroup12;
        private BarButtonItem btnKiemTraChungTu;
        private BarButtonItem btnDongSuKien;
        private BarButtonItem btnVanDeGiaiPhap;
        private BarButtonItem barButtonItem120;
        private BarButtonItem btnXemLichMaybay;
        private BarButtonItem btnXemLichXe;
        private BarButtonItem btnXemLichKS;
        private BarButtonItem btnXemTaiChinh;
        private BarButtonItem btnTrangThietBi;
        private BarButtonItem btnBCSapToiHan;
        private RibbonPageGroup ribbonPageGroup13;
        private BarButtonItem btnUploadFile;
        private RibbonPageGroup ribbonPageGroup14;
        private BarButtonItem btnTongHopSLSuKien;
        private BarButtonItem btnCompareCongViec;
        /// <summary>
        /// Sets up the window before login: skin first, then designer components, then the saved
        /// size and skin from LocalSettings.HeThong when those settings exist.
        /// </summary>
        public FrmVelletixDoanh()
        {
            // The default look-and-feel is set before InitializeComponent, so the controls it
            // creates start under the Caramel skin.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Caramel");
            InitializeComponent();
            InitSkinGallery();
         
            // With no HeThong settings loaded, the size and skin from the designer are kept
            // unchanged.
            if (LocalSettings.HeThong != null)
            {
                // Saved widths below 500 fall back to 1024. For example, a saved width of 300
                // gives 1024, while 1280 is used as is.
                if (LocalSettings.HeThong.FormWidth < 500)
                    Width = 1024;
                else
                    Width = LocalSettings.HeThong.FormWidth;
                // Saved heights below 350 fall back to 720, which guards against a window restored
                // too small to use.
                if (LocalSettings.HeThong.FormHeight < 350)
                    Height = 720;
                else
                    Height = LocalSettings.HeThong.FormHeight;
                // The state is forced to Normal so the width and height just set take effect.
                // Login later maximizes the window.
                WindowState = FormWindowState.Normal;

                // When the designer created a DefaultLookAndFeel, its skin name is replaced by the
                // saved one, overriding the Caramel skin set above.
                if (defaultLookAndFeel1 != null)
                    defaultLookAndFeel1.LookAndFeel.SkinName = LocalSettings.HeThong.SkinName;
            }
        }

        #region ribbonControl

        #region CallFunctionEvent
        /// <summary>
        /// Each CallFunction handler in this region ignores the caller and passes the function
        /// string unchanged to CallFunction, so every sub-control routes its requests through one
        /// dispatcher.
        /// </summary>
        void ucTongThe_CallFunction(object caller, string function)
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
        #endregion CallFunctionEvent

        private void InitSkinGallery()
        {
        }

        /// <summary>
        /// Paints a skin preview into a new bitmap that the caller owns. The group panel and border
        /// cover the whole area, then a button is drawn inset by indent on every side. For example,
        /// a 70x36 image with indent 4 gets a button at (4,4) sized 62x28.
        /// </summary>
        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            Bitmap res = new Bitmap(width, height);
            // The Graphics is disposed when the block ends, while the bitmap it drew into is kept
            // and returned.
            using (Graphics g = Graphics.FromImage(res))
            {
                StyleObjectInfoArgs e = new StyleObjectInfoArgs(new GraphicsCache(g));

                e.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(e);
                button.LookAndFeel.Painter.Border.DrawObject(e);
                // The inset rectangle shrinks both width and height by twice the indent, so an
                // indent of at least half the width or height leaves no positive size for the
                // button.
                e.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(e);
            }
            return res;
        }

        /// <summary>
        /// Whichever gallery item is clicked, the same Caramel skin is applied.
        /// </summary>
        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Caramel");
        }

        /// <summary>
        /// Builds the drop-down gallery as a copy of rgbiSkins.Gallery, then sets its own display
        /// options.
        /// </summary>
        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            (e.PopupGallery as StandaloneGallery).CreateFrom(rgbiSkins.Gallery);
            (e.PopupGallery as StandaloneGallery).AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            // Hover images are switched off on the popup, so each item's normal image is replaced
            // by its hover image. The popup then shows the hover picture all the time.
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                foreach (GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            // The popup lays items out in two columns of 70x36 images, which matches the size
            // GetSkinImage can produce.
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }

        /// <summary>
        /// Each item wired here must carry a Tag holding a skin name; the login loop sets the tag
        /// to SkinContainer.SkinName. A null Tag would throw on ToString.
        /// </summary>
        private void OnPaintStyleClick(object sender, ItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag.ToString());
        }
        #endregion ribbonControl
        #region FormMethod
        /// <summary>
        /// Runs after a login succeeds. It mounts the calendar control, unlocks the ribbon, adds
        /// the skin menu, sizes the window, syncs the financial year, sets the status captions and
        /// tool visibility, and finally shows any warnings due today.
        /// </summary>
        public void LoadFormWhenLoginSuccessfully()
        {
            #region START UC FormVelletixDoanh

            // A new calendar control is created and added on every call to this method.
            ucWorkflow = new UcDanhMucSuKienCalendar();
            Controls.Add(ucWorkflow);

            if (ucDangNhap != null)
                ucDangNhap.Visible = false;
            // The ribbon and all its pages are enabled and shown here, which suggests they are
            // kept hidden or disabled until login.
            this.ribbonControlMain.Enabled = true;
            foreach (RibbonPage item in this.ribbonControlMain.Pages)
            {
                item.Visible = true;
            }

            // Forces the ribbon to finish initializing before new items are created in its Items
            // collection and linked into iPaintStyle.
            ribbonControlMain.ForceInitialize();


            // Adds one unchecked BarCheckItem per skin known to SkinManager, with the skin name in
            // both caption and Tag, so OnPaintStyleClick can apply it.
            foreach (SkinContainer cnt in SkinManager.Default.Skins)
            {
                BarCheckItem item = ribbonControlMain.Items.CreateCheckItem(cnt.SkinName, false);
                item.Tag = cnt.SkinName;
                item.ItemClick += new ItemClickEventHandler(OnPaintStyleClick);
                iPaintStyle.ItemLinks.Add(item);
            }

           
            // ucWorkflow was assigned just above, so this branch always runs.
            if (ucWorkflow != null)
            {
                ucWorkflow.Visible = true;
                // BringToFront with DockStyle.Fill puts the calendar over any other child controls
                // and sizes it to the client area left by the ribbon.
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;
                ucWorkflow.Show();
               this.FormBorderStyle = FormBorderStyle.Sizable;
               ribbonControlMain.SelectedPage = ribbonPageKiemSoat;

            }
            #endregion START UC FormVelletixDoanh
         



            SetGUI();

            // The window is maximized when there is no login control or it is hidden; otherwise it
            // stays Normal.
            if (ucDangNhap == null || !ucDangNhap.Visible)
            {
                WindowState = FormWindowState.Maximized;
              
            }
            else
            {
                WindowState = FormWindowState.Normal;
            

            }


            // Keeps Config.NamTaiChinh equal to the year of CommonLib.GetSystemDateTime. A stored
            // year one behind the system clock is replaced by the current year; a matching one is
            // left alone.
            if (Config.NamTaiChinh != CommonLib.GetSystemDateTime().Year)
            {
                Config.NamTaiChinh = CommonLib.GetSystemDateTime().Year;
            }
            // The progress form opened here is closed before the modal warning dialog appears, and
            // in every case once the warning check ends.
            FrmProgressBar.StartShowProgress();
            // Exceptions in this block are swallowed, so a failure here leaves the captions or
            // tool visibility unset but does not stop the warning check below.
            try
            {
                User curUser = User.CurUser;

                // User.CurUser is dereferenced here before the null check below. A null user
                // therefore jumps to the catch, skipping the captions and the visibility changes.
                string s = string.Format(" | Người dùng hiện tại: {0} ({1})", User.CurUser.UserName, User.CurUser.FullName);
                barStaticItemUserLogin.Caption = s;
                // The version text comes from the executing assembly's version, in its four-part
                // form.
                barStaticItemVersion.Caption = "Phiên bản: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();


                // The comparison is exact and case-sensitive, so only the user name SupAdmin gets
                // the tools group and barTinhGiaVon.
                if (curUser != null && curUser.UserName == "SupAdmin")
                {
                    ribbonPageGroupCongCu.Visible = true;
                    barTinhGiaVon.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    ribbonPageGroupCongCu.Visible = false;
                    barTinhGiaVon.Visibility = BarItemVisibility.Never;
                }
            }
            catch (Exception ex)
            {
 
            }
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            try
            {
                // Selects events whose NgayCanhBao falls on the database server's current date.
                // Day, month and year are compared separately, so the time of day is ignored.
                string sql = string.Format(@"SELECT * FROM SuKien WHERE DAY(NgayCanhBao) = DAY(GETDATE()) AND MONTH(NgayCanhBao) = MONTH(GETDATE()) AND YEAR(NgayCanhBao) = YEAR(GETDATE()) ");
                DataTable dt = CommonLib.GetDataBySql(sql);
                
                // A null table or one with no rows shows no dialog. Any exception from the query
                // is swallowed, and the finally block still closes the progress form.
                if (dt != null && dt.Rows.Count > 0)
                {
                    FrmProgressBar.FinishShowProgress();
                    FrmCanhBao frm = new FrmCanhBao(dt);
                    // ShowDialog blocks until the user closes the warning form, so login finishes
                    // only after that.
                    frm.ShowDialog();
                }
            }
            catch (Exception ex1)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion FormMethod

        /// <summary>
        /// Returns true as soon as a connection opens. It first tries LocalSettings.ConnectString.
        /// If that fails, it reads four dash-separated values from C.dat, saves them as the
        /// database settings, and tries once more. It returns false if both attempts fail.
        /// </summary>
        private bool CheckConnection()
        {
            // The progress form started here is closed in the finally blocks below, including on
            // the early returns.
            FrmProgressBar.StartShowProgress();
            bool flag = true;

            // When server, database, user and password are all blank, the check fails at once and
            // Settings.dat in CommonLib.ThuMucGoc is deleted if present.
            if (LocalSettings.ConnectString == "SERVER = ; DATABASE = ; UID= ; PWD=")
            {
                flag = false;
                string fileSetting = CommonLib.ThuMucGoc + @"\Settings.dat";
                if (File.Exists(fileSetting))
                    File.Delete(fileSetting);
            }

            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // A blank database name followed by a user field also counts as failure, even when
                // a server is given.
                if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    flag = false;

                if (flag)
                {
                    // Returning from inside try still runs the finally block, so the test
                    // connection is closed and the progress form finished before true reaches the
                    // caller.
                    conn.Open();
                    return true;
                }

            }
       
            catch (Exception ex)
            {
                // Any error while opening marks the first attempt as failed, which sends control
                // to the C.dat fallback below.
                flag = false;
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
            if (!flag)
            {
                try
                {

                    // The fallback reads C.dat from the same root folder through
                    // LocalSettings.LoadFromFileDATToText.
                    string fileSetting = CommonLib.ThuMucGoc + @"\C.dat";
                    var result = LocalSettings.LoadFromFileDATToText(fileSetting);
                  
                    // Concatenating with an empty string turns a null result into an empty string,
                    // so Split below never runs on null.
                    var convertresul = result + "";
                    var array = convertresul.Split('-');
                    // Exactly four parts are required. For example, "srv-db-user-pw" gives four
                    // parts, while any value containing an extra dash gives five and is ignored,
                    // leaving the flag false.
                    if (array.Length == 4)
                    {
                        LocalSettings.HeThong.DB_Server = array[0];
                        LocalSettings.HeThong.DB_Name = array[1];
                        LocalSettings.HeThong.DB_UID = array[2];
                        LocalSettings.HeThong.DB_PASS = array[3];
                        // The four parts fill server, database, user and password in that order,
                        // and expert mode is turned off before the settings are saved.
                        LocalSettings.HeThong.UseExpertMode = false;

                        // The new settings are written to file before the retry, so they persist
                        // even when the retry fails.
                        LocalSettings.HeThong.Save2File();
                        flag = true;
                        // LocalSettings.ConnectString is read again after the save, so the retry
                        // uses the string built from the values just loaded.
                        conn = new SqlConnection(LocalSettings.ConnectString);
                        try
                        {
                            if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                flag = false;

                            if (flag)
                            {
                                conn.Open();
                                return true;
                            }

                        }

                        catch (Exception ex)
                        {
                            flag = false;
                        }
                        finally
                        {
                            if (conn.State == ConnectionState.Open) conn.Close();
                            FrmProgressBar.FinishShowProgress();
                        }

                    }




                }
                catch (Exception e) { }
            }
            // False here means the first attempt failed and C.dat did not yield a working
            // connection: the file was missing or unreadable, did not split into four parts, or
            // the retry could not open.
            return flag;

        }


        private DateTime _TimeReloadLatest = DateTime.MinValue;
       
    }

}
