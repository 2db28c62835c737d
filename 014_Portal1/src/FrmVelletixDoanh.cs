/*
 * Builds the application's main ribbon window. The constructor applies the stored window size and
 * skin. After a successful login, LoadFormWhenLoginSuccessfully replaces the login control with a
 * docked workflow control, adds one paint-style entry per registered skin, and writes the user,
 * store, server and last closing time into the title and status bar. Requests from the workflow
 * control reach CallFunction through ucWorkflow_CallFunction, the only forwarding handler
 * subscribed here, while CheckConnection tests the configured SQL Server connection and, if that
 * fails, loads fallback connection values from a file, saves them and tests again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using GeneralLibs;
using Portal1.PhanHe;
using BasicForms;
using CustomSecurity;
using Lists;
using System.IO;
using System.Data;
using System.Threading;
using System.Data.SqlClient;

namespace Portal1
{
	public partial class FrmVelletixDoanh : RibbonForm
	{
        /// <summary>
        /// Starts at DateTime.MinValue, which is earlier than any real time value.
        /// </summary>
        DateTime _TimeReloadLatest = DateTime.MinValue;

		/// <summary>
		/// Created and docked to fill the form by LoadFormWhenLoginSuccessfully; stays null until a
		/// login has succeeded.
		/// </summary>
		UcWorkflow ucWorkflow;
		/// <summary>
		/// Only hidden here, never created; every use checks it for null first, because it may not
		/// exist.
		/// </summary>
		UcDangNhap ucDangNhap;
        static MethodInvoker CrossThreadInvoker;

        /// <summary>
        /// Ribbon pages, groups, commands and status-bar captions of the main window. Of these, the
        /// code below sets the user, IP and closing-time captions, the purchase-list button's
        /// visibility, the paint-style submenu, the skin gallery and the selected voucher page.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem idNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
        private DevExpress.XtraBars.BarButtonItem iPrint;
        private DevExpress.XtraBars.BarButtonItem iClear;
        private DevExpress.XtraBars.BarButtonItem iPaste;
        private DevExpress.XtraBars.BarButtonItem btnNhapMaSanPham;
        private DevExpress.XtraBars.BarButtonItem iSelectAll;
        private DevExpress.XtraBars.BarButtonItem iFont;
        private DevExpress.XtraBars.BarButtonItem iFontColor;
        private DevExpress.XtraBars.BarStaticItem siDocName;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private System.ComponentModel.IContainer components;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlMain;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSystem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupThongTinChung;
        private DevExpress.XtraBars.BarButtonGroup bgAlign;
        private DevExpress.XtraBars.BarButtonGroup bgFontStyle;
        private DevExpress.XtraBars.BarButtonGroup bgFont;
        private DevExpress.XtraBars.BarButtonGroup bgBullets;
        private DevExpress.XtraBars.BarSubItem sbiSave;
        private DevExpress.XtraBars.BarSubItem sbiPaste;
        private DevExpress.XtraBars.BarButtonItem iPasteSpecial;
        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarLargeButtonItem iLargeUndo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem iTemplate;
        private DevExpress.XtraBars.BarSubItem iPaintStyle;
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
        private DevExpress.XtraBars.BarButtonItem barButtonItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem21;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem23;
        private DevExpress.XtraBars.BarButtonItem barButtonItem24;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem26;
        private DevExpress.XtraBars.BarButtonItem barButtonItem27;
        private DevExpress.XtraBars.BarButtonItem barButtonItem28;
        private DevExpress.XtraBars.BarButtonItem barButtonItem25;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageList;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageVoucher;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupQuanLyQuy;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupQuanLyKho;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMuaHang;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBanHang;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTongHop;
        private DevExpress.XtraBars.BarButtonItem iCreateDb;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoginLogout;
        private DevExpress.XtraBars.BarButtonItem barButtonItem29;
        private DevExpress.XtraBars.PopupMenu pmMain;
        private DevExpress.Utils.ImageCollection imageCollectionRibbon;
        private DevExpress.XtraBars.BarButtonItem barButtonItem30;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem31;
        private DevExpress.XtraBars.BarButtonItem barButtonItem32;
        private DevExpress.XtraBars.BarButtonItem barButtonItem33;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem iCopy;
        private DevExpress.XtraBars.BarButtonItem iCut;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem34;
        private DevExpress.XtraBars.BarButtonItem barButtonItem35;
        private DevExpress.XtraBars.BarButtonItem barButtonItem39;
        private DevExpress.XtraBars.BarStaticItem barStaticItemNgayKhoaSo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem41;
        private DevExpress.XtraBars.BarButtonItem barButtonItem42;
        private DevExpress.XtraBars.BarButtonItem barButtonItem43;
        private DevExpress.XtraBars.BarButtonItem barButtonItem44;
        private DevExpress.XtraBars.BarButtonItem barButtonItem45;
        private DevExpress.XtraBars.BarButtonItem barButtonItem46;
        private DevExpress.XtraBars.BarButtonItem barButtonItem47;
        private DevExpress.XtraBars.BarButtonItem barButtonItem49;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSaoLuuPhucHoi;
        private DevExpress.XtraBars.BarButtonItem barButtonItem50;
        private DevExpress.XtraBars.BarButtonItem barButtonItem51;
        private DevExpress.XtraBars.BarButtonItem barButtonItem52;
        private DevExpress.XtraBars.BarButtonItem barButtonItem53;
        private DevExpress.XtraBars.BarButtonItem barButtonItem54;
        private DevExpress.XtraBars.BarButtonItem barButtonItem55;
        private DevExpress.XtraBars.BarButtonItem barButtonItem56;
        private DevExpress.XtraBars.BarButtonItem barButtonItem57;
        private DevExpress.XtraBars.BarButtonItem barButtonItem58;
        private DevExpress.XtraBars.BarButtonItem barButtonItem59;
        private DevExpress.XtraBars.BarButtonItem barButtonItem40;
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
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMainMnuLoginLogout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMainMnuExit;
        private DevExpress.XtraBars.BarStaticItem barStaticItemCurrentUser;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangKeKhaiVatDauRa;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToKhaiVat;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInfo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem60;
        private DevExpress.XtraBars.BarButtonItem barButtonItem80;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSoChiTietCongNo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBangKeCongNo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem81;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupReload;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.BarButtonItem btnSupAdmin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem85;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem87;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem89;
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
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem92;
        private DevExpress.XtraBars.BarButtonItem barButtonItem93;
        private DevExpress.XtraBars.BarButtonItem barButtonItem72;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup13;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup14;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup15;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem88;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem94;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBarFormVelletixDoanh;
        private DevExpress.XtraBars.BarStaticItem barStaticItemThoiDiemKhoaSo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemUserLogin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageKhuyenMai;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup17;
        private DevExpress.XtraBars.BarButtonItem btnReindexForDB;
        private DevExpress.XtraBars.BarButtonItem barButtonItemThuTien;
        private DevExpress.XtraBars.BarButtonItem barButtonChitien;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarStaticItem barStaticItemIP;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSupAdmin;
        private System.Windows.Forms.ToolStripMenuItem tạoFileZIPToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barBtnBangKeMuaHang;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
        private DevExpress.XtraBars.BarButtonItem btnTKKiemKeTheoNhom;
        private DevExpress.XtraBars.BarButtonItem btnNhanLaiHangBanLe;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem barHanSuDung;
        private DevExpress.XtraBars.BarButtonItem barTinhLaiHanSuDung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageHanSuDung;
        private DevExpress.XtraBars.BarStaticItem barStaticItemVersion;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private System.Windows.Forms.Timer timerHanSuDung;
        private DevExpress.XtraBars.BarStaticItem barStaticItemLicense;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;

		public FrmVelletixDoanh()
		{
			// The Blue skin is set before InitializeComponent so the controls are first built with
			// it; a saved skin name can replace it below.
			UserLookAndFeel.Default.SetSkinStyle("Blue");
			InitializeComponent();
            InitSkinGallery();
            // With no loaded system settings, the form keeps the size, skin and selected page it
            // got from InitializeComponent.
            if (LocalSettings.HeThong != null)
            {
                // Saved sizes below the minimum fall back to fixed defaults. A saved width of 400
                // gives 1024, and a saved width of 1280 is kept as is. The height rule works the
                // same way with a limit of 350 and a default of 720.
                if (LocalSettings.HeThong.FormWidth < 500) this.Width = 1024;
                else this.Width = LocalSettings.HeThong.FormWidth;
                if (LocalSettings.HeThong.FormHeight < 350) this.Height = 720;
                else this.Height = LocalSettings.HeThong.FormHeight;
                // Starts as a normal window; LoadFormWhenLoginSuccessfully maximizes it later
                // unless the login control is still showing.
                this.WindowState = FormWindowState.Normal;
                if (defaultLookAndFeel1 != null) defaultLookAndFeel1.LookAndFeel.SkinName = LocalSettings.HeThong.SkinName;
                // Opens on the voucher page, not on the first page.
                this.ribbonControlMain.SelectedPage = this.ribbonPageVoucher;
            }
		}

        #region CallFuncton Hotkey
        /// <summary>
        /// Each handler in this region ignores the caller and passes the function string unchanged
        /// to CallFunction. The result is the same whichever module control raised the request.
        /// </summary>
        void ucTongThe_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }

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
        /// <summary>
        /// Subscribed in LoadFormWhenLoginSuccessfully to the workflow control's CallFunction
        /// event.
        /// </summary>
        void ucWorkflow_CallFunction(object caller, string function)
        {
            CallFunction(function);
        }
        #endregion

        private void InitSkinGallery()
        {
        }
        /// <summary>
        /// Returns a new bitmap that the caller owns and must dispose. The group panel and border
        /// fill the whole width-by-height area, and the button is then drawn inset by indent on
        /// every side. For width 70, height 36 and indent 2, the button rectangle is (2, 2, 66,
        /// 32).
        /// </summary>
        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            Bitmap res = new Bitmap(width, height);
            // The Graphics object is disposed as the using block ends, before the bitmap is
            // returned, so every drawing call completes first.
            using (Graphics g = Graphics.FromImage(res))
            {
                StyleObjectInfoArgs args = new StyleObjectInfoArgs(new GraphicsCache(g));
                args.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(args);
                button.LookAndFeel.Painter.Border.DrawObject(args);
                // The indent is subtracted twice from each size, once for each side, so the inset
                // button stays centred.
                args.Bounds = new Rectangle(indent, indent, width - indent * 2, height - indent * 2);
                button.LookAndFeel.Painter.Button.DrawObject(args);
            }
            return res;
        }

        /// <summary>
        /// Applies the Blue skin whichever gallery item was clicked; nothing from e is read.
        /// </summary>
        void rgbiSkins_Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            UserLookAndFeel.Default.SetSkinStyle("Blue");
        }
        /// <summary>
        /// Builds the drop-down by copying the in-ribbon skin gallery, then changes only the
        /// popup's settings.
        /// </summary>
        void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            // With hover images turned off, the loop below makes the hover picture each item's
            // normal image, so the popup always shows that picture.
            e.PopupGallery.AllowHoverImages = false;
            foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in e.PopupGallery.Groups)
            {
                foreach (DevExpress.XtraBars.Ribbon.GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            // The popup shows two columns with 70×36 images.
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }

        /// <summary>
        /// Relies on the Tag set in LoadFormWhenLoginSuccessfully, which holds the skin name. An
        /// item without a Tag would throw when ToString is called on null.
        /// </summary>
        void OnPaintStyleClick(object sender, ItemClickEventArgs e)
        {
            UserLookAndFeel.Default.SetSkinStyle(e.Item.Tag.ToString());
        }
        
        /// <summary>
        /// Runs once the login has succeeded and User.CurUser is set, because the status caption
        /// reads it. Each call creates another workflow control and adds another full set of skin
        /// items to the paint-style menu.
        /// </summary>
        public void LoadFormWhenLoginSuccessfully()
        {
            // The login control is hidden, not removed, so it can be shown again later.
            if (ucDangNhap != null)
                ucDangNhap.Visible = false;

            ucWorkflow = new UcWorkflow();
            this.Controls.Add(ucWorkflow);
            // Both subscriptions are made before the control is shown, so no request or logout
            // raised after that point is missed.
            ucWorkflow.CallFunction += new UcWorkflow.CallFunctionHandler(ucWorkflow_CallFunction);
            ucWorkflow.RequestLogout += new UcWorkflow.OnRequestLogoutHandler(ucWorkflow_RequestLogout);

            // The fiscal year is moved to the year of the system time whenever they differ; a
            // stored year N-1 with a system year N gives year N.
            if (Config.NamTaiChinh != CommonLib.GetSystemDateTime().Year)
            {
                 Config.NamTaiChinh = CommonLib.GetSystemDateTime().Year;
            }

            FrmProgressBar.StartShowProgress();
           
            // Forces the ribbon to finish its setup before items are created through
            // ribbonControlMain.Items.
            this.ribbonControlMain.ForceInitialize();

            // Creates one unchecked item per registered skin, with the skin name as both caption
            // and Tag, so that OnPaintStyleClick can apply it.
            foreach (SkinContainer sk in SkinManager.Default.Skins) 
            {
                BarCheckItem item = this.ribbonControlMain.Items.CreateCheckItem(sk.SkinName, false);            
                item.Tag = sk.SkinName;
                item.ItemClick += new ItemClickEventHandler(OnPaintStyleClick);
                this.iPaintStyle.ItemLinks.Add(item);
            }

            if (ucWorkflow != null)
            {
                // Bringing the control to the front and filling the form makes it cover every
                // other child control, including the hidden login control.
                ucWorkflow.Visible = true;
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;
                ucWorkflow.Show();
            }

            SetGUI();
            // The window is maximized unless the login control exists and is still visible; since
            // it was hidden above, this normally maximizes.
            if (ucDangNhap == null || !ucDangNhap.Visible)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
          
            User user = User.CurUser;
            // The caption shows the current user's login name followed by the full name in
            // parentheses.
            var status = string.Format("| Người dùng hiện tại: {0} ({1})", User.CurUser.UserName, User.CurUser.FullName);
            barStaticItemUserLogin.Caption = status;
            // The store comes from the list by the configured store ID; its name decides which
            // title format is used below.
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            try
            {
                // When the upper-cased store name contains the fixed marker, the database name is
                // appended to the existing title. Otherwise the title is replaced by a fixed
                // product label and the store name. Any exception while reading the store or
                // settings leaves the title as it was.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    this.Text = String.Format("{0} | {1} - {2}", this.Text, store.Ten, LocalSettings.HeThong.DB_Name);                            
                else
                    this.Text = String.Format("{0} | {1}", "CNTT-Sale", store.Ten);
            }
            catch (Exception ex)
            {
              
            }

            try
            {
                // Only the account named exactly SupAdmin, compared case-sensitively, sees the
                // server and database in the status bar and the purchase-list button. Every other
                // user gets an empty caption and a hidden button.
                if (User.CurUser.UserName == "SupAdmin")
                {
                    barStaticItemIP.Caption = " | IP: " + LocalSettings.HeThong.DB_Server +
                        " | CSDL: " + LocalSettings.HeThong.DB_Name;
                    barBtnBangKeMuaHang.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    barStaticItemIP.Caption = "";
                    barBtnBangKeMuaHang.Visibility = BarItemVisibility.Never;
                }            
            }
            catch (Exception ex)
            {

            }

            // Takes the closing point the list returns for the current local time.
            ThoiDiemKhoaSo thoidiemkhoaso = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(System.DateTime.Now);
            try
            {
                // The date is written as day/month/year without zero padding, so the fifth of
                // March shows as 5/3 followed by the year. Any exception here, such as a missing
                // closing point, leaves the caption unchanged.
                string strkhoaso = string.Format("Thời điểm khóa sổ gần nhất: {0}/{1}/{2} ",
                                                 thoidiemkhoaso.ThoiDiem.Day, thoidiemkhoaso.ThoiDiem.Month,
                                                 thoidiemkhoaso.ThoiDiem.Year);
                barStaticItemThoiDiemKhoaSo.Caption = strkhoaso;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Returns true as soon as either a test open with the current settings or one with the
        /// values from the fallback file succeeds. The connection is closed right after the test,
        /// so it only proves the server can be reached.
        /// </summary>
        bool CheckConnection()
        {
            // The progress bar is started once here and finished in each finally block below, so
            // it can be finished twice on the fallback path.
            FrmProgressBar.StartShowProgress();
            bool allow = true;
            // A connect string with every field blank means no settings were ever entered; the
            // settings file is then deleted so it is not read again, and the first attempt is
            // skipped.
            if (LocalSettings.ConnectString == "SERVER = ; DATABASE = ; UID= ; PWD=")
            {
                allow = false;
                string path = CommonLib.ThuMucGoc + "\\Settings.dat";
                if (File.Exists(path)) File.Delete(path);
            }
            // The SqlConnection is only constructed here; nothing is opened until the check below
            // passes.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // A blank database name also skips the first attempt, even when the server, user
                // or password are set.
                if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                    allow = false;
                if (allow)
                {
                    cnn.Open();
                    // Returning inside try still runs the finally block, so the connection is
                    // closed and the progress bar finished before true reaches the caller.
                    return true;
                }
              
            }
            catch (Exception ex)
            {
                // A failed open is treated like blank settings and leads to the fallback attempt.
                allow = false;
            }
            finally
            {
                if (cnn.State == ConnectionState.Open)
                    cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
            
            // The fallback is tried only when the first attempt was skipped or failed.
            if (!allow)
            {
                try
                {
                    string filename = CommonLib.ThuMucGoc + "\\C.dat";
                    string format = LocalSettings.LoadFromFileDATToText(filename);
                    // The file text must split on '-' into exactly four parts, in the order
                    // server, database, user and password. A value that itself contains '-'
                    // changes the count and the fallback is skipped, so allow stays false.
                    string[] arrFormat = format.Split('-');
                    if (arrFormat.Length == 4)
                    {
                        LocalSettings.HeThong.DB_Server = arrFormat[0];
                        LocalSettings.HeThong.DB_Name = arrFormat[1];
                        LocalSettings.HeThong.DB_UID = arrFormat[2];
                        LocalSettings.HeThong.DB_PASS = arrFormat[3];
                        // Expert mode is turned off and the new values are saved before they are
                        // tested, so they remain in the settings even if the second open fails.
                        LocalSettings.HeThong.UseExpertMode = false;
                        LocalSettings.HeThong.Save2File();
                        // The connection is rebuilt from the updated settings; the earlier
                        // connection object is not reused.
                        cnn = new SqlConnection(LocalSettings.ConnectString);
                        allow = true;
                        try
                        {
                            if (LocalSettings.ConnectString.Contains("; DATABASE = ; UID="))
                                allow = false;
                            if (allow)
                            {
                                cnn.Open();
                                return true;
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failed second open leaves allow false, which is then returned.
                            allow = false;
                        }
                        finally
                        {
                            if (cnn.State == ConnectionState.Open)
                                cnn.Close();
                            FrmProgressBar.FinishShowProgress();
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            // Reached only when no test open succeeded, so allow is false here; any exception from
            // reading or saving the fallback file also ends here.
            return allow;
        }
	}
}
