/*
 * Main ribbon window of the portal. It applies a default skin, sizes itself from saved settings,
 * and after a successful login replaces the login control with a workflow control that fills the
 * window. The constructor sets the default skin before the designer builds the controls, then
 * applies the stored size, skin and start page when local settings exist.
 * LoadFormWhenLoginSuccessfully runs after login: it creates the workflow control, wires its
 * CallFunction and RequestLogout events, and fills the paint-style submenu with one check item per
 * registered skin. It also sets the window title and the visibility of the admin tools from the
 * current store and user. Each per-module CallFunction handler forwards only the function string
 * to CallFunction, so all modules share one dispatch path.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using System.Drawing.Drawing2D;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.Ribbon;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.Utils.Drawing;

using GeneralLibs;
using BasicForms;

using CustomSecurity;
using DevExpress.Data;
using DevExpress.XtraBars.Ribbon.Gallery;

namespace Portal
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Created fresh in LoadFormWhenLoginSuccessfully, then docked to fill the form; it stays
        /// null until that method runs.
        /// </summary>
        private UcWorkflow ucWorkflow;
        /// <summary>
        /// Login control. When it is present it is hidden once login succeeds, and its visibility
        /// decides whether the form is maximized.
        /// </summary>
        private Portal.PhanHe.UcDangNhap ucDangNhap;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem idNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
        private DevExpress.XtraBars.BarButtonItem iPrint;
        private DevExpress.XtraBars.BarButtonItem iClear;
        private DevExpress.XtraBars.BarButtonItem iPaste;
        private DevExpress.XtraBars.BarButtonItem iNhapMaSanPham;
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
        private DevExpress.XtraBars.BarSubItem barButtonItemLicense;
        private DevExpress.XtraBars.BarButtonItem iPasteSpecial;
        private DevExpress.XtraBars.BarButtonItem iNew;
        private DevExpress.XtraBars.BarLargeButtonItem iLargeUndo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.BarButtonItem iTemplate;
        /// <summary>
        /// Submenu filled at login with one check item per registered skin; each item's click is
        /// handled by OnPaintStyleClick.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem iPaintStyle;
        /// <summary>
        /// Ribbon skin gallery. Its items are copied into the drop-down popup by
        /// rgbiSkins_Gallery_InitDropDownGallery each time the popup opens.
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
        private DevExpress.XtraBars.BarButtonItem barButtonItem36;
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
        private DevExpress.XtraBars.BarButtonItem barButtonItem79;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem81;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupReload;
        private DevExpress.XtraBars.BarButtonItem btnReload;
        private DevExpress.XtraBars.BarButtonItem barButtonItem38;
        private DevExpress.XtraBars.BarButtonItem barButtonItem82;
        private DevExpress.XtraBars.BarButtonItem barButtonItem85;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem37;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem86;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem87;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCongCu;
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
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup16;
        private DevExpress.XtraBars.BarButtonItem barButtonItem94;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBarFormVelletixDoanh;
        private DevExpress.XtraBars.BarStaticItem barStaticItemUserLogin;
        private DevExpress.XtraBars.BarButtonItem barButtonItem95;
        private DevExpress.XtraBars.BarButtonItem barButtonItem96;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageKhuyenMai;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup17;
        private DevExpress.XtraBars.BarButtonItem btnReindexForDB;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem62;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.BarButtonItem btnHanSuDung;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHanSuDung;
        private DevExpress.XtraBars.BarButtonItem btnlaiLoChiTiet;
        private DevExpress.XtraBars.BarButtonItem btnThongKeKHBanLe;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageBaoCaoThongKe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem69;
        private DevExpress.XtraBars.BarButtonItem barButtonItem70;
        private DevExpress.XtraBars.BarButtonItem barButtonItem74;
        private DevExpress.XtraBars.BarButtonItem barButtonItem76;
        private DevExpress.XtraBars.BarButtonItem barButtonItem97;
        private DevExpress.XtraBars.BarButtonItem barButtonItem99;
        private DevExpress.XtraBars.BarButtonItem barButtonItem100;
        private DevExpress.XtraBars.BarButtonItem barButtonItem101;
        private DevExpress.XtraBars.BarButtonItem barButtonItem102;
        private DevExpress.XtraBars.BarButtonItem barButtonItem103;
        private DevExpress.XtraBars.BarButtonItem barButtonItem104;
        private DevExpress.XtraBars.BarButtonItem barButtonItem105;
        private DevExpress.XtraBars.BarButtonItem barButtonItem106;
        private DevExpress.XtraBars.BarButtonItem barButtonItem107;
        private DevExpress.XtraBars.BarButtonItem barButtonItem108;
        private DevExpress.XtraBars.BarButtonItem barButtonItem84;
        private DevExpress.XtraBars.BarStaticItem barStaticItemVersion;
        private DevExpress.XtraBars.BarButtonItem barBtnTaoFileNenChoUpdate;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private System.Windows.Forms.Timer timerAutoBackup;
        private DevExpress.XtraBars.BarButtonItem barButtonItem48;
        private DevExpress.XtraBars.BarButtonItem btnDsNhaCungUng;
        private DevExpress.XtraBars.BarButtonItem btnTinhLaiHanSuDung;
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraBars.BarButtonItem barTinhGiaVon;
        private DevExpress.XtraBars.BarButtonItem barbtnNhapKey;
        private System.Windows.Forms.Timer timerHanSuDung;
        private DevExpress.XtraBars.BarStaticItem barStaticItemThoiDienKhoaSo;
        private DevExpress.XtraBars.BarButtonItem btnDSKHTichDiem;
        private DevExpress.XtraBars.BarButtonItem btnCatDuLieu;
        private DevExpress.XtraBars.BarButtonItem barButtonItem83;
        private DevExpress.XtraBars.BarButtonItem btnCapNhat;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup17;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDiaChiKH;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup18;
        private DevExpress.XtraBars.BarButtonItem btnHangThe;
        private DevExpress.XtraBars.BarButtonItem btnKHThanThiet;
        /// <summary>
        /// Skin set on the application-wide default look and feel before any control is built, and
        /// again when a gallery item is clicked. A skin name from saved settings can later override
        /// it on defaultLookAndFeel1.
        /// </summary>
        private string _SkinName = "Office 2007 Blue";
        private DateTime _TimeReloadLatest = default(DateTime);
        private int _CountDownload = 0;


        /// <summary>
        /// Order matters here. The default skin is set before InitializeComponent so the
        /// designer-built controls start with it. Size, skin and start page are read from
        /// LocalSettings.HeThong only when it is non-null; otherwise the designer's values stay.
        /// </summary>
        public FrmVelletixDoanh()
        {
            // skin default
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(_SkinName);
            InitializeComponent();
            InitSkinGallery();
            // Without saved settings the whole block is skipped, so width, height, window state
            // and selected page keep their designer values.
            if (LocalSettings.HeThong != null)
            {
                // Saved sizes below a floor are treated as unusable. A stored width of 400 gives
                // 1024, while a stored 1280 is kept.
                if (LocalSettings.HeThong.FormWidth < 500)
                    this.Width = 1024;
                else
                    this.Width = LocalSettings.HeThong.FormWidth;

                // Same rule for height: anything under 350 falls back to 720, so a stored 300
                // becomes 720 and a stored 800 stays 800.
                if (LocalSettings.HeThong.FormHeight < 350)
                    this.Height = 720;
                else
                    this.Height = LocalSettings.HeThong.FormHeight;

                // Normal state lets the width and height set above take effect; the login step
                // later maximizes the window.
                this.WindowState = FormWindowState.Normal;
                // Replaces the default skin with the one saved in settings, guarded in case the
                // designer component is absent.
                if (defaultLookAndFeel1 != null)
                    defaultLookAndFeel1.LookAndFeel.SkinName = LocalSettings.HeThong.SkinName;

                // Opens on the voucher page rather than whichever page the designer lists first.
                ribbonControlMain.SelectedPage = ribbonPageVoucher;
            }
        }


        //event 
        private void ucTongThe_CallFunction(object caller, string function)
        {
            // Each module handler ignores the caller and forwards only the function string, so all
            // modules share the same dispatch path.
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
            // Subscribed when the workflow control is created at login, so function requests from
            // that control arrive here.
            CallFunction(function);
        }

        //ribbon skin

        private void InitSkinGallery()
        {
        }

        /// <summary>
        /// Renders a skin preview. The group-panel background and border fill the whole bitmap,
        /// then a button is drawn inset by indent on every side. With width 70, height 36 and
        /// indent 4, the button occupies (4, 4, 62, 28). The Graphics is disposed here; the
        /// returned bitmap belongs to the caller.
        /// </summary>
        private System.Drawing.Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(bitmap))
            {
                // Wrapping the bitmap's Graphics in a GraphicsCache lets the look-and-feel
                // painters draw onto the bitmap instead of onto a control.
                DevExpress.Utils.Drawing.StyleObjectInfoArgs style = new DevExpress.Utils.Drawing.StyleObjectInfoArgs(new GraphicsCache(gr));
                style.Bounds = new Rectangle(0, 0, width, height);
                button.LookAndFeel.Painter.GroupPanel.DrawObject(style);
                button.LookAndFeel.Painter.Border.DrawObject(style);
                // The inset rectangle shrinks by indent on each side, hence the 2 * indent. An
                // indent of half the width or height or more leaves the button a non-positive
                // size.
                style.Bounds = new Rectangle(indent, indent, width - 2 * indent, height - 2 * indent);
                button.LookAndFeel.Painter.Button.DrawObject(style);
            }
            return bitmap;
        }

        /// <summary>
        /// Applies the skin held in _SkinName through the application-wide default look and feel.
        /// </summary>
        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(_SkinName);
        }
        
        /// <summary>
        /// Builds the drop-down from the in-ribbon gallery each time it opens, then changes display
        /// settings on the popup copy only.
        /// </summary>
        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e)
        {
            // CreateFrom copies the groups and items of the ribbon gallery, so the popup always
            // mirrors its current contents.
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;
            foreach (GalleryItemGroup group in e.PopupGallery.Groups)
            {
                // Hover images are switched off above, so each item's hover picture is made its
                // regular image; the popup then shows that picture at all times.
                foreach (GalleryItem item in group.Items)
                    item.Image = item.HoverImage;
            }
            // Lays the popup out in two columns with 70 by 36 images, the same size a preview from
            // GetSkinImage would have at those arguments.
            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        } 

        /// <summary>
        /// The Tag was set to the skin name when the item was created at login. A Tag that is not a
        /// string would throw InvalidCastException on the cast.
        /// </summary>
        private void OnPaintStyleClick(object sender, ItemClickEventArgs e)
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(((string)e.Item.Tag));
        }
        
        /// <summary>
        /// Must run after a successful login. Each call creates and adds another workflow control
        /// with its own event subscriptions, and the skin loop below appends another full set of
        /// items to the paint-style submenu.
        /// </summary>
        public void LoadFormWhenLoginSuccessfully()
        {
            // Looked up first because the branch caption and the window title below both read
            // store.Ten; the lookup key is the configured store ID.
            Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                           

            // The login control may never have been created, hence the null check before hiding
            // it.
            if (ucDangNhap != null)
                ucDangNhap.Visible = false;
            ucWorkflow = new UcWorkflow();
            this.Controls.Add(ucWorkflow);
            // Wires the workflow control's requests into this form: function calls go to
            // ucWorkflow_CallFunction, and logout requests go to ucWorkflow_RequestLogout.
            ucWorkflow.CallFunction += new UcWorkflow.CallFunctionHandler(ucWorkflow_CallFunction);
            ucWorkflow.RequestLogout += new UcWorkflow.OnRequestLogoutHandler(ucWorkflow_RequestLogout);

            // Keeps the configured fiscal year in line with the system clock. A stored year one
            // behind the clock's year is replaced by the clock's year, and a matching year is left
            // alone.
            if (GeneralLibs.Config.NamTaiChinh != CommonLib.GetSystemDateTime().Year)
            {
                GeneralLibs.Config.NamTaiChinh = GeneralLibs.CommonLib.GetSystemDateTime().Year;
            }
            // The progress display starts before the ribbon and skin setup below.
            FrmProgressBar.StartShowProgress();

            // Forces the ribbon to build its item collection now, so new check items can be
            // created in it.
            ribbonControlMain.ForceInitialize();
            DevExpress.XtraBars.BarCheckItem item;
            // Creates one unchecked check item per registered skin, captioned and tagged with the
            // skin name; OnPaintStyleClick later reads that tag to switch skins.
            foreach (DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins)
            {
                item = ribbonControlMain.Items.CreateCheckItem(cnt.SkinName, false);
                item.Tag = cnt.SkinName;
                item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnPaintStyleClick);

                iPaintStyle.ItemLinks.Add(item);
            }

            // Shown, brought to front and docked to fill, so the workflow control covers the area
            // the login control used.
            if (ucWorkflow != null)
            {
                ucWorkflow.Visible = true;
                ucWorkflow.BringToFront();
                ucWorkflow.Dock = DockStyle.Fill;
                ucWorkflow.Show();

                // For the matching store name, the branch caption with the store's name replaces
                // the product picture; otherwise the caption is cleared and the picture is shown.
                // store must be non-null here, since store.Ten is read outside any try.
                if (Lists.DanhMucStore.CheckStoreName("WELLEREN"))
                {
                    ucWorkflow.labelChiNhanh.Text = "Cơ sở: " + store.Ten;
                    ucWorkflow.labelChiNhanh.Visible = true;
                    ucWorkflow.pictureBoxNameProduct.Visible = false;
                }
                else
                {
                    ucWorkflow.labelChiNhanh.Text = "";
                    ucWorkflow.labelChiNhanh.Visible = false;
                    ucWorkflow.pictureBoxNameProduct.Visible = true;
                }
            }

            // Called once the workflow control is docked and the skin items exist.
            SetGUI();

            // The window is maximized unless the login control exists and is still visible, in
            // which case it stays in normal state.
            if (this.ucDangNhap == null || this.ucDangNhap.Visible == false)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            try
            {
                // A null current user makes the caption line throw. The empty catch then leaves
                // the status caption and the tool visibility as they were.
                User permission = User.CurUser;

                // The caption is appended to the status bar text as " | " followed by a label, the
                // user name, and the full name in parentheses.
                string userlog = string.Format(" | Người dùng hiện tại: {0} ({1})",
                    User.CurUser.UserName,
                    User.CurUser.FullName);

                barStaticItemUserLogin.Caption = userlog;

                // Only the exact, case-sensitive user name SupAdmin sees the tools group and the
                // cost-price button; every other user gets both hidden.
                if (permission != null && permission.UserName == "SupAdmin")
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
            catch (Exception err1)
            {

            }

            // A null store, or missing settings in the first branch, throws before the title is
            // assigned and is swallowed, leaving the title unchanged.
            try
            {
                // Title rules. A store name containing the first marker, compared after ToUpper so
                // lower-case names also match, gets the store name and database name appended to
                // the existing title. Any other store gets a fixed product title followed by the
                // store name.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    this.Text = string.Format("{0} | {1} - {2}", this.Text, store.Ten, LocalSettings.HeThong.DB_Name);
                else
                    this.Text = string.Format("{0} | {1}", "PELNOVAN-Pharmacy", store.Ten);

                // Checked after the branch above, so an exact match of the upper-cased store name
                // on this marker replaces whatever title was just set with its own fixed title.
                if (store.Ten.ToUpper().Equals("EVDERA"))
                {
                    this.Text = "EVDERA-Pharmacy";
                }
            }
            catch(Exception err2)
            {

            }
        }


    }
}
