using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Windows.Forms;
using System.Drawing;
using System;
using Portal1.PhanHe;

namespace Portal1
{
    partial class FrmVelletixDoanh
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVelletixDoanh));
            GalleryItemGroup galleryItemGroup2 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            GalleryItemGroup galleryItemGroup3 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            GalleryItemGroup galleryItemGroup4 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            GalleryItemGroup galleryItemGroup5 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.iSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.iPaste = new DevExpress.XtraBars.BarButtonItem();
            this.iClear = new DevExpress.XtraBars.BarButtonItem();
            this.iFont = new DevExpress.XtraBars.BarButtonItem();
            this.beiFontSize = new DevExpress.XtraBars.BarEditItem();
            this.bbiFontColorPopup = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.ribbonControlMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barButtonItemMainMnuLoginLogout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMainMnuExit = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollectionRibbon = new DevExpress.Utils.ImageCollection(this.components);
            this.idNew = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.iPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExit = new DevExpress.XtraBars.BarButtonItem();
            this.btnNhapMaSanPham = new DevExpress.XtraBars.BarButtonItem();
            this.iFontColor = new DevExpress.XtraBars.BarButtonItem();
            this.siDocName = new DevExpress.XtraBars.BarStaticItem();
            this.bgFontStyle = new DevExpress.XtraBars.BarButtonGroup();
            this.bgAlign = new DevExpress.XtraBars.BarButtonGroup();
            this.bgFont = new DevExpress.XtraBars.BarButtonGroup();
            this.bgBullets = new DevExpress.XtraBars.BarButtonGroup();
            this.sbiSave = new DevExpress.XtraBars.BarSubItem();
            this.sbiPaste = new DevExpress.XtraBars.BarSubItem();
            this.iPasteSpecial = new DevExpress.XtraBars.BarButtonItem();
            this.iNew = new DevExpress.XtraBars.BarButtonItem();
            this.iLargeUndo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iTemplate = new DevExpress.XtraBars.BarButtonItem();
            this.iPaintStyle = new DevExpress.XtraBars.BarSubItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.rgbiFont = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.rgbiFontColor = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barButtonItemSoCaiMotTaiKhoan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSoTongHopChuT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBangCanDoiSoPhatSinh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBangSoDuCacTaiKhoan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBangKeKhaiVatDauVao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem22 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem23 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem24 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem26 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem27 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem28 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem25 = new DevExpress.XtraBars.BarButtonItem();
            this.iCreateDb = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoginLogout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem29 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem30 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem31 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem32 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem33 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup3 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem34 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem35 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem39 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemNgayKhoaSo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem41 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem42 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem43 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem44 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem45 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem46 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem47 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem49 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem50 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem51 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem52 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem53 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem54 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem55 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem56 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem57 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem58 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem59 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem40 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem61 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem62 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem63 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem64 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem65 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem66 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem67 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem68 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem71 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem73 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem75 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem77 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem78 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemCurrentUser = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemBangKeKhaiVatDauRa = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemToKhaiVat = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem60 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem80 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSoChiTietCongNo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBangKeCongNo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem81 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem83 = new DevExpress.XtraBars.BarButtonItem();
            this.btnSupAdmin = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem38 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem82 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem85 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem37 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup4 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem87 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem89 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem90 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCongCuDatHang = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem91 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup5 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup6 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup7 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup8 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup9 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup10 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup11 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup12 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem92 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem93 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem72 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup13 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup14 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup15 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonGroup16 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem88 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem94 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemThoiDiemKhoaSo = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemUserLogin = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem95 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem96 = new DevExpress.XtraBars.BarButtonItem();
            this.btnReindexForDB = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemThuTien = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonChitien = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemIP = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnBangKeMuaHang = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem36 = new DevExpress.XtraBars.BarButtonItem();
            this.btnTKKiemKeTheoNhom = new DevExpress.XtraBars.BarButtonItem();
            this.btnNhanLaiHangBanLe = new DevExpress.XtraBars.BarButtonItem();
            this.barHanSuDung = new DevExpress.XtraBars.BarButtonItem();
            this.barTinhLaiHanSuDung = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemVersion = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem69 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemLicense = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageSystem = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupThongTinChung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSaoLuuPhucHoi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageList = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupReload = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageVoucher = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupQuanLyKho = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMuaHang = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBanHang = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup14 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageHanSuDung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupQuanLyQuy = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTongHop = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup16 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageKhuyenMai = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup17 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ribbonStatusBarFormVelletixDoanh = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.pmMain = new DevExpress.XtraBars.PopupMenu(this.components);
            this.iCopy = new DevExpress.XtraBars.BarButtonItem();
            this.iCut = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.contextMenuStripSupAdmin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tạoFileZIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barButtonItem48 = new DevExpress.XtraBars.BarButtonItem();
            this.timerHanSuDung = new System.Windows.Forms.Timer(this.components);
            this.barButtonItem70 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.contextMenuStripSupAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // iSelectAll
            // 
            this.iSelectAll.Caption = "Select A&ll";
            this.iSelectAll.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iSelectAll.Description = "Selects all text in the active document.";
            this.iSelectAll.Hint = "Selects all text in the active document.";
            this.iSelectAll.Id = 13;
            this.iSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control))));
            this.iSelectAll.Name = "iSelectAll";
            // 
            // iPaste
            // 
            this.iPaste.Caption = "&Paste";
            this.iPaste.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iPaste.Description = "Inserts the contents of the Clipboard at the insertion point, and replaces any s" +
                "election. This command is available only if you have cut or copied a text.";
            this.iPaste.Hint = "Paste";
            this.iPaste.Id = 11;
            this.iPaste.ImageIndex = 8;
            this.iPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control))));
            this.iPaste.Name = "iPaste";
            // 
            // iClear
            // 
            this.iClear.Caption = "Cle&ar";
            this.iClear.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iClear.Description = "Deletes the selected text without putting it on the Clipboard. This command is " +
                "available only if a text is selected. ";
            this.iClear.Hint = "Clear";
            this.iClear.Id = 12;
            this.iClear.ImageIndex = 13;
            this.iClear.Name = "iClear";
            // 
            // iFont
            // 
            this.iFont.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iFont.Caption = "&Font...";
            this.iFont.CategoryGuid = new System.Guid("d3052f28-4b3e-4bae-b581-b3bb1c432258");
            this.iFont.Description = "Changes the font and character spacing formats of the selected text.";
            this.iFont.Hint = "Font Dialog";
            this.iFont.Id = 17;
            this.iFont.ImageIndex = 4;
            this.iFont.Name = "iFont";
            this.iFont.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // beiFontSize
            // 
            this.beiFontSize.Caption = "Font Size";
            this.beiFontSize.Edit = this.repositoryItemSpinEdit1;
            this.beiFontSize.Hint = "Font Size";
            this.beiFontSize.Id = 27;
            this.beiFontSize.Name = "beiFontSize";
            // 
            // bbiFontColorPopup
            // 
            this.bbiFontColorPopup.ActAsDropDown = true;
            this.bbiFontColorPopup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.bbiFontColorPopup.Caption = "Font Color";
            this.bbiFontColorPopup.Description = "Formats the selected text with the color you click";
            this.bbiFontColorPopup.DropDownControl = this.popupControlContainer1;
            this.bbiFontColorPopup.Hint = "Formats the selected text with the color you click";
            this.bbiFontColorPopup.Id = 36;
            this.bbiFontColorPopup.Name = "bbiFontColorPopup";
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Location = new System.Drawing.Point(0, 0);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(0, 0);
            this.popupControlContainer1.TabIndex = 6;
            this.popupControlContainer1.Visible = false;
            // 
            // ribbonControlMain
            // 
            this.ribbonControlMain.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbonControlMain.ApplicationIcon = null;
            this.ribbonControlMain.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1")),
            new DevExpress.XtraBars.BarManagerCategory("Format", new System.Guid("d3052f28-4b3e-4bae-b581-b3bb1c432258")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("e07a4c24-66ac-4de6-bbcb-c0b6cfa7798b")),
            new DevExpress.XtraBars.BarManagerCategory("Status", new System.Guid("77795bb7-9bc5-4dd2-a297-cc758682e23d"))});
            this.ribbonControlMain.Images = this.imageCollectionRibbon;
            this.ribbonControlMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.idNew,
            this.iSaveAs,
            this.iPrint,
            this.barButtonItemExit,
            this.iPaste,
            this.iClear,
            this.iSelectAll,
            this.btnNhapMaSanPham,
            this.iFont,
            this.iFontColor,
            this.siDocName,
            this.bgFontStyle,
            this.bgAlign,
            this.bgFont,
            this.bgBullets,
            this.sbiSave,
            this.sbiPaste,
            this.iPasteSpecial,
            this.iNew,
            this.iLargeUndo,
            this.iTemplate,
            this.iPaintStyle,
            this.rgbiSkins,
            this.beiFontSize,
            this.rgbiFont,
            this.bbiFontColorPopup,
            this.rgbiFontColor,
            this.barButtonItemSoCaiMotTaiKhoan,
            this.barButtonItemSoTongHopChuT,
            this.barButtonItemBangCanDoiSoPhatSinh,
            this.barButtonItemBangSoDuCacTaiKhoan,
            this.barButtonItemBangKeKhaiVatDauVao,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barSubItem2,
            this.barButtonItem16,
            this.barButtonItem12,
            this.barButtonItem17,
            this.barSubItem1,
            this.barButtonItem18,
            this.barButtonItem19,
            this.barButtonItem20,
            this.barButtonItem21,
            this.barSubItem3,
            this.barSubItem4,
            this.barButtonItem22,
            this.barButtonItem23,
            this.barButtonItem24,
            this.barSubItem5,
            this.barButtonItem26,
            this.barButtonItem27,
            this.barButtonItem28,
            this.barButtonItem25,
            this.iCreateDb,
            this.barButtonItemLoginLogout,
            this.barButtonItem29,
            this.barButtonItem30,
            this.barButtonGroup1,
            this.barButtonGroup2,
            this.barButtonItem31,
            this.barButtonItem32,
            this.barButtonItem33,
            this.barButtonGroup3,
            this.barButtonItem34,
            this.barButtonItem35,
            this.barButtonItem39,
            this.barStaticItemNgayKhoaSo,
            this.barButtonItem41,
            this.barButtonItem42,
            this.barButtonItem43,
            this.barButtonItem44,
            this.barButtonItem45,
            this.barButtonItem46,
            this.barButtonItem47,
            this.barButtonItem49,
            this.barButtonItem50,
            this.barButtonItem51,
            this.barButtonItem52,
            this.barButtonItem53,
            this.barButtonItem54,
            this.barButtonItem55,
            this.barButtonItem56,
            this.barButtonItem57,
            this.barButtonItem58,
            this.barButtonItem59,
            this.barButtonItem40,
            this.barButtonItem61,
            this.barButtonItem62,
            this.barButtonItem63,
            this.barButtonItem64,
            this.barButtonItem65,
            this.barButtonItem66,
            this.barButtonItem67,
            this.barButtonItem68,
            this.barButtonItem71,
            this.barButtonItem73,
            this.barButtonItem75,
            this.barButtonItem77,
            this.barButtonItem78,
            this.barButtonItemMainMnuLoginLogout,
            this.barButtonItemMainMnuExit,
            this.barStaticItemCurrentUser,
            this.barButtonItemBangKeKhaiVatDauRa,
            this.barButtonItemToKhaiVat,
            this.barButtonItemInfo,
            this.barButtonItem60,
            this.barButtonItem80,
            this.barButtonItemSoChiTietCongNo,
            this.barButtonItemBangKeCongNo,
            this.barButtonItem1,
            this.barButtonItem5,
            this.barButtonItem4,
            this.barButtonItem81,
            this.barButtonItem83,
            this.btnSupAdmin,
            this.barButtonItem38,
            this.barButtonItem82,
            this.barButtonItem85,
            this.barButtonItem37,
            this.barButtonGroup4,
            this.barButtonItem87,
            this.barButtonItem89,
            this.barButtonItem90,
            this.barButtonItemCongCuDatHang,
            this.barButtonItem91,
            this.barButtonGroup5,
            this.barButtonGroup6,
            this.barButtonGroup7,
            this.barButtonGroup8,
            this.barButtonGroup9,
            this.barButtonGroup10,
            this.barButtonGroup11,
            this.barButtonGroup12,
            this.barButtonItem92,
            this.barButtonItem93,
            this.barButtonItem72,
            this.barButtonGroup13,
            this.barButtonGroup14,
            this.barButtonGroup15,
            this.barButtonGroup16,
            this.barButtonItem88,
            this.barButtonItem94,
            this.barStaticItemThoiDiemKhoaSo,
            this.barStaticItemUserLogin,
            this.barButtonItem95,
            this.barButtonItem96,
            this.btnReindexForDB,
            this.barButtonItemThuTien,
            this.barButtonChitien,
            this.barStaticItemIP,
            this.barButtonItem6,
            this.barBtnBangKeMuaHang,
            this.barButtonItem7,
            this.barButtonItem36,
            this.btnTKKiemKeTheoNhom,
            this.btnNhanLaiHangBanLe,
            this.barHanSuDung,
            this.barTinhLaiHanSuDung,
            this.barStaticItemVersion,
            this.barButtonItem69,
            this.barStaticItemLicense,
            this.barButtonItem70});
            this.ribbonControlMain.LargeImages = this.imageCollectionRibbon;
            this.ribbonControlMain.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlMain.MaxItemId = 407;
            this.ribbonControlMain.Name = "ribbonControlMain";
            this.ribbonControlMain.PageCategoryAlignment = DevExpress.XtraBars.Ribbon.RibbonPageCategoryAlignment.Right;
            this.ribbonControlMain.PageHeaderItemLinks.Add(this.barStaticItemLicense);
            this.ribbonControlMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageSystem,
            this.ribbonPageList,
            this.ribbonPageVoucher,
            this.ribbonPage2,
            this.ribbonPage1,
            this.ribbonPageKhuyenMai});
            this.ribbonControlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.ribbonControlMain.SelectedPage = this.ribbonPageKhuyenMai;
            this.ribbonControlMain.Size = new System.Drawing.Size(1358, 143);
            this.ribbonControlMain.StatusBar = this.ribbonStatusBarFormVelletixDoanh;
            this.ribbonControlMain.Toolbar.ItemLinks.Add(this.iPaintStyle);
            this.ribbonControlMain.TransparentEditors = true;
            // 
            // applicationMenu
            // 
            this.applicationMenu.BottomPaneControlContainer = null;
            this.applicationMenu.ItemLinks.Add(this.barButtonItemMainMnuLoginLogout);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemMainMnuExit);
            this.applicationMenu.Name = "applicationMenu";
            this.applicationMenu.Ribbon = this.ribbonControlMain;
            this.applicationMenu.RightPaneControlContainer = null;
            // 
            // barButtonItemMainMnuLoginLogout
            // 
            this.barButtonItemMainMnuLoginLogout.Caption = "Đăng nhập";
            this.barButtonItemMainMnuLoginLogout.Id = 219;
            this.barButtonItemMainMnuLoginLogout.ImageIndex = 10;
            this.barButtonItemMainMnuLoginLogout.Name = "barButtonItemMainMnuLoginLogout";
            this.barButtonItemMainMnuLoginLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMainMnuLoginLogout_ItemClick);
            // 
            // barButtonItemMainMnuExit
            // 
            this.barButtonItemMainMnuExit.Caption = "Thoát";
            this.barButtonItemMainMnuExit.Id = 220;
            this.barButtonItemMainMnuExit.ImageIndex = 1;
            this.barButtonItemMainMnuExit.Name = "barButtonItemMainMnuExit";
            this.barButtonItemMainMnuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMainMnuExit_ItemClick);
            // 
            // imageCollectionRibbon
            // 
            this.imageCollectionRibbon.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollectionRibbon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionRibbon.ImageStream")));
            // 
            // idNew
            // 
            this.idNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.idNew.Caption = "New";
            this.idNew.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.idNew.Description = "Creates a new, blank file.";
            this.idNew.Hint = "Creates a new, blank file";
            this.idNew.Id = 0;
            this.idNew.ImageIndex = 6;
            this.idNew.LargeImageIndex = 0;
            this.idNew.Name = "idNew";
            // 
            // iSaveAs
            // 
            this.iSaveAs.Caption = "Save &As...";
            this.iSaveAs.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.iSaveAs.Description = "Saves the active document with a different file name.";
            this.iSaveAs.Hint = "Saves the active document with a different file name";
            this.iSaveAs.Id = 4;
            this.iSaveAs.ImageIndex = 21;
            this.iSaveAs.LargeImageIndex = 2;
            this.iSaveAs.Name = "iSaveAs";
            // 
            // iPrint
            // 
            this.iPrint.Caption = "&Print";
            this.iPrint.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.iPrint.Description = "Prints the active document.";
            this.iPrint.Hint = "Prints the active document";
            this.iPrint.Id = 5;
            this.iPrint.ImageIndex = 9;
            this.iPrint.LargeImageIndex = 6;
            this.iPrint.Name = "iPrint";
            this.iPrint.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // barButtonItemExit
            // 
            this.barButtonItemExit.Caption = "Thoát";
            this.barButtonItemExit.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.barButtonItemExit.Description = "Thoát khỏi chương trình";
            this.barButtonItemExit.Hint = "Thoát khỏi chương trình";
            this.barButtonItemExit.Id = 6;
            this.barButtonItemExit.ImageIndex = 22;
            this.barButtonItemExit.LargeImageIndex = 1;
            this.barButtonItemExit.Name = "barButtonItemExit";
            this.barButtonItemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
            // 
            // btnNhapMaSanPham
            // 
            this.btnNhapMaSanPham.Caption = "Nhập key";
            this.btnNhapMaSanPham.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.btnNhapMaSanPham.Description = "Searches for the specified text.";
            this.btnNhapMaSanPham.Glyph = ((System.Drawing.Image)(resources.GetObject("btnNhapMaSanPham.Glyph")));
            this.btnNhapMaSanPham.Hint = "Find";
            this.btnNhapMaSanPham.Id = 14;
            this.btnNhapMaSanPham.Name = "btnNhapMaSanPham";
            this.btnNhapMaSanPham.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.btnNhapMaSanPham.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iNhapMaSanPham_ItemClick);
            // 
            // iFontColor
            // 
            this.iFontColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iFontColor.Caption = "Font C&olor";
            this.iFontColor.CategoryGuid = new System.Guid("d3052f28-4b3e-4bae-b581-b3bb1c432258");
            this.iFontColor.Description = "Formats the selected text with the color you click.";
            this.iFontColor.Hint = "Font Color";
            this.iFontColor.Id = 30;
            this.iFontColor.ImageIndex = 5;
            this.iFontColor.Name = "iFontColor";
            // 
            // siDocName
            // 
            this.siDocName.CategoryGuid = new System.Guid("77795bb7-9bc5-4dd2-a297-cc758682e23d");
            this.siDocName.Id = 2;
            this.siDocName.Name = "siDocName";
            this.siDocName.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bgFontStyle
            // 
            this.bgFontStyle.Caption = "FontStyle";
            this.bgFontStyle.Id = 0;
            this.bgFontStyle.Name = "bgFontStyle";
            // 
            // bgAlign
            // 
            this.bgAlign.Caption = "Align";
            this.bgAlign.Id = 0;
            this.bgAlign.Name = "bgAlign";
            // 
            // bgFont
            // 
            this.bgFont.Caption = "Font";
            this.bgFont.Id = 0;
            this.bgFont.ItemLinks.Add(this.iFont);
            this.bgFont.ItemLinks.Add(this.iFontColor);
            this.bgFont.ItemLinks.Add(this.iFont);
            this.bgFont.ItemLinks.Add(this.iFontColor);
            this.bgFont.Name = "bgFont";
            // 
            // bgBullets
            // 
            this.bgBullets.Caption = "Bullets";
            this.bgBullets.Id = 1;
            this.bgBullets.Name = "bgBullets";
            // 
            // sbiSave
            // 
            this.sbiSave.Caption = "Save";
            this.sbiSave.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.sbiSave.Description = "Saves the active document";
            this.sbiSave.Hint = "Saves the active document";
            this.sbiSave.Id = 0;
            this.sbiSave.ImageIndex = 10;
            this.sbiSave.LargeImageIndex = 2;
            this.sbiSave.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAs)});
            this.sbiSave.Name = "sbiSave";
            // 
            // sbiPaste
            // 
            this.sbiPaste.Caption = "Paste";
            this.sbiPaste.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.sbiPaste.Description = "Inserts the contents of the Clipboard at the insertion point";
            this.sbiPaste.Hint = "Inserts the contents of the Clipboard at the insertion point";
            this.sbiPaste.Id = 1;
            this.sbiPaste.ImageIndex = 8;
            this.sbiPaste.LargeImageIndex = 3;
            this.sbiPaste.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.iPasteSpecial)});
            this.sbiPaste.Name = "sbiPaste";
            // 
            // iPasteSpecial
            // 
            this.iPasteSpecial.Caption = "Paste &Special...";
            this.iPasteSpecial.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iPasteSpecial.Description = "Opens the Paste Special dialog";
            this.iPasteSpecial.Enabled = false;
            this.iPasteSpecial.Hint = "Opens the Paste Special dialog";
            this.iPasteSpecial.Id = 3;
            this.iPasteSpecial.ImageIndex = 8;
            this.iPasteSpecial.Name = "iPasteSpecial";
            // 
            // iNew
            // 
            this.iNew.Caption = "&New";
            this.iNew.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.iNew.Description = "Creates a new, blank file.";
            this.iNew.Hint = "Creates a new, blank file";
            this.iNew.Id = 0;
            this.iNew.ImageIndex = 6;
            this.iNew.LargeImageIndex = 0;
            this.iNew.Name = "iNew";
            // 
            // iLargeUndo
            // 
            this.iLargeUndo.Caption = "&Undo";
            this.iLargeUndo.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iLargeUndo.Hint = "Undo";
            this.iLargeUndo.Id = 0;
            this.iLargeUndo.ImageIndex = 11;
            this.iLargeUndo.LargeImageIndex = 5;
            this.iLargeUndo.Name = "iLargeUndo";
            // 
            // iTemplate
            // 
            this.iTemplate.Caption = "Template...";
            this.iTemplate.CategoryGuid = new System.Guid("4b511317-d784-42ba-b4ed-0d2a746d6c1f");
            this.iTemplate.Description = "Creates a new template";
            this.iTemplate.Enabled = false;
            this.iTemplate.Hint = "Creates a new template";
            this.iTemplate.Id = 1;
            this.iTemplate.ImageIndex = 6;
            this.iTemplate.Name = "iTemplate";
            // 
            // iPaintStyle
            // 
            this.iPaintStyle.Caption = "Màu sắc giao diện";
            this.iPaintStyle.Description = "Chọn màu sắc giao diện";
            this.iPaintStyle.Hint = "Chọn màu sắc giao diện";
            this.iPaintStyle.Id = 7;
            this.iPaintStyle.ImageIndex = 13;
            this.iPaintStyle.Name = "iPaintStyle";
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "Skins";
            // 
            // 
            // 
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            galleryItemGroup2.Caption = "Main Skins";
            galleryItemGroup3.Caption = "Office Skins";
            this.rgbiSkins.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup2,
            galleryItemGroup3});
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Gallery.InitDropDownGallery += new DevExpress.XtraBars.Ribbon.InplaceGalleryEventHandler(this.rgbiSkins_Gallery_InitDropDownGallery);
            this.rgbiSkins.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.rgbiSkins_Gallery_ItemClick);
            this.rgbiSkins.Id = 13;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // rgbiFont
            // 
            this.rgbiFont.Caption = "Font";
            // 
            // 
            // 
            this.rgbiFont.Gallery.AllowHoverImages = true;
            galleryItemGroup4.Caption = "Main";
            this.rgbiFont.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup4});
            this.rgbiFont.Id = 29;
            this.rgbiFont.Name = "rgbiFont";
            // 
            // rgbiFontColor
            // 
            this.rgbiFontColor.Caption = "Color";
            // 
            // 
            // 
            this.rgbiFontColor.Gallery.ColumnCount = 10;
            galleryItemGroup5.Caption = "Main";
            this.rgbiFontColor.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup5});
            this.rgbiFontColor.Gallery.ImageSize = new System.Drawing.Size(10, 7);
            this.rgbiFontColor.Id = 37;
            this.rgbiFontColor.Name = "rgbiFontColor";
            // 
            // barButtonItemSoCaiMotTaiKhoan
            // 
            this.barButtonItemSoCaiMotTaiKhoan.Caption = "Sổ chi tiết các tài khoản";
            this.barButtonItemSoCaiMotTaiKhoan.Id = 105;
            this.barButtonItemSoCaiMotTaiKhoan.ImageIndex = 42;
            this.barButtonItemSoCaiMotTaiKhoan.Name = "barButtonItemSoCaiMotTaiKhoan";
            this.barButtonItemSoCaiMotTaiKhoan.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemSoCaiMotTaiKhoan.Tag = "FrmThamSoSoChiTietCacTaiKhoan";
            this.barButtonItemSoCaiMotTaiKhoan.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSoCaiMotTaiKhoan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSoCaiMotTaiKhoan_ItemClick);
            // 
            // barButtonItemSoTongHopChuT
            // 
            this.barButtonItemSoTongHopChuT.Caption = "Sổ tổng hợp chữ T của một tài khoản";
            this.barButtonItemSoTongHopChuT.Id = 106;
            this.barButtonItemSoTongHopChuT.ImageIndex = 42;
            this.barButtonItemSoTongHopChuT.Name = "barButtonItemSoTongHopChuT";
            this.barButtonItemSoTongHopChuT.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemSoTongHopChuT.Tag = "FrmThamSoSoTongHopChuT";
            this.barButtonItemSoTongHopChuT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSoTongHopChuT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSoTongHopChuT_ItemClick);
            // 
            // barButtonItemBangCanDoiSoPhatSinh
            // 
            this.barButtonItemBangCanDoiSoPhatSinh.Caption = "Bảng cân đối số phát sinh";
            this.barButtonItemBangCanDoiSoPhatSinh.Id = 107;
            this.barButtonItemBangCanDoiSoPhatSinh.ImageIndex = 46;
            this.barButtonItemBangCanDoiSoPhatSinh.Name = "barButtonItemBangCanDoiSoPhatSinh";
            this.barButtonItemBangCanDoiSoPhatSinh.Tag = "FrmThamSoBangCanDoiSoPhatSinh";
            this.barButtonItemBangCanDoiSoPhatSinh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemBangCanDoiSoPhatSinh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBangCanDoiSoPhatSinh_ItemClick);
            // 
            // barButtonItemBangSoDuCacTaiKhoan
            // 
            this.barButtonItemBangSoDuCacTaiKhoan.Caption = "Bảng số dư các tài khoản";
            this.barButtonItemBangSoDuCacTaiKhoan.Id = 108;
            this.barButtonItemBangSoDuCacTaiKhoan.ImageIndex = 46;
            this.barButtonItemBangSoDuCacTaiKhoan.Name = "barButtonItemBangSoDuCacTaiKhoan";
            this.barButtonItemBangSoDuCacTaiKhoan.Tag = "FrmThamSoBangSoDuCacTaiKhoan";
            this.barButtonItemBangSoDuCacTaiKhoan.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemBangSoDuCacTaiKhoan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBangSoDuCacTaiKhoan_ItemClick);
            // 
            // barButtonItemBangKeKhaiVatDauVao
            // 
            this.barButtonItemBangKeKhaiVatDauVao.Caption = "Bảng kê khai thuế GTGT đầu vào";
            this.barButtonItemBangKeKhaiVatDauVao.Id = 111;
            this.barButtonItemBangKeKhaiVatDauVao.ImageIndex = 27;
            this.barButtonItemBangKeKhaiVatDauVao.Name = "barButtonItemBangKeKhaiVatDauVao";
            this.barButtonItemBangKeKhaiVatDauVao.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemBangKeKhaiVatDauVao.Tag = "FrmThamSoKeKhaiVatDauVaoTT60";
            this.barButtonItemBangKeKhaiVatDauVao.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemBangKeKhaiVatDauVao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBangKeKhaiVatDauVao_ItemClick);
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "Bảng cân đối số phát sinh";
            this.barButtonItem8.Id = 112;
            this.barButtonItem8.Name = "barButtonItem8";
            this.barButtonItem8.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Báo cáo kết quả hoạt động velletix doanh";
            this.barButtonItem9.Id = 113;
            this.barButtonItem9.Name = "barButtonItem9";
            this.barButtonItem9.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "Báo cáo lưu chuyển tiền tệ (trực tiếp)";
            this.barButtonItem10.Id = 114;
            this.barButtonItem10.Name = "barButtonItem10";
            this.barButtonItem10.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Bảng cân đối số phát sinh";
            this.barButtonItem11.Id = 115;
            this.barButtonItem11.ImageIndex = 27;
            this.barButtonItem11.Name = "barButtonItem11";
            this.barButtonItem11.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "barButtonItem13";
            this.barButtonItem13.Id = 118;
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "barButtonItem14";
            this.barButtonItem14.Id = 119;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "barButtonItem15";
            this.barButtonItem15.Id = 120;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Báo cáo tiền";
            this.barSubItem2.Id = 122;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem16),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem17)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "Sổ quỹ tiền mặt";
            this.barButtonItem16.Id = 123;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Sổ kế toán chi tiết quỹ tiền mặt";
            this.barButtonItem12.Id = 124;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "Sổ tiền gửi ngân hàng";
            this.barButtonItem17.Id = 125;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Mua bán hàng";
            this.barSubItem1.Id = 127;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem18),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem19),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem21)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "Sổ chi tiết bán hàng";
            this.barButtonItem18.Id = 128;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "Sổ chi tiết thanh toán với người mua (bán)";
            this.barButtonItem19.Id = 129;
            this.barButtonItem19.Name = "barButtonItem19";
            // 
            // barButtonItem20
            // 
            this.barButtonItem20.Caption = "Sổ chi tiết thanh toán với người mua (bán) bằng ngoại tệ";
            this.barButtonItem20.Id = 130;
            this.barButtonItem20.Name = "barButtonItem20";
            // 
            // barButtonItem21
            // 
            this.barButtonItem21.Caption = "Sổ chi tiết tiền vay";
            this.barButtonItem21.Id = 131;
            this.barButtonItem21.Name = "barButtonItem21";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Tài sản cố định";
            this.barSubItem3.Id = 132;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Tài sản cố định";
            this.barSubItem4.Id = 134;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem23),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem24)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barButtonItem22
            // 
            this.barButtonItem22.Caption = "Sổ tài sản cố định";
            this.barButtonItem22.Id = 135;
            this.barButtonItem22.Name = "barButtonItem22";
            // 
            // barButtonItem23
            // 
            this.barButtonItem23.Caption = "Sổ theo dõi TSCĐ và công cụ dụng cụ tại nơi sử dụng";
            this.barButtonItem23.Id = 136;
            this.barButtonItem23.Name = "barButtonItem23";
            // 
            // barButtonItem24
            // 
            this.barButtonItem24.Caption = "Thẻ tài sản cố định";
            this.barButtonItem24.Id = 137;
            this.barButtonItem24.Name = "barButtonItem24";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Sản xuất - giá thành";
            this.barSubItem5.Id = 138;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem26),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem27)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barButtonItem26
            // 
            this.barButtonItem26.Caption = "Sổ chi phí sản xuất, velletix doanh";
            this.barButtonItem26.Id = 140;
            this.barButtonItem26.Name = "barButtonItem26";
            // 
            // barButtonItem27
            // 
            this.barButtonItem27.Caption = "Thẻ tính giá thành sản phầm, dịch vụ";
            this.barButtonItem27.Id = 141;
            this.barButtonItem27.Name = "barButtonItem27";
            // 
            // barButtonItem28
            // 
            this.barButtonItem28.Caption = "Sổ chi tiết các tài khoản";
            this.barButtonItem28.Id = 142;
            this.barButtonItem28.Name = "barButtonItem28";
            this.barButtonItem28.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // barButtonItem25
            // 
            this.barButtonItem25.Caption = "Thẻ kho (Sổ kho)";
            this.barButtonItem25.Id = 143;
            this.barButtonItem25.Name = "barButtonItem25";
            this.barButtonItem25.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // iCreateDb
            // 
            this.iCreateDb.Caption = "Tạo Cơ sở dữ liệu mới";
            this.iCreateDb.Id = 148;
            this.iCreateDb.ImageIndex = 57;
            this.iCreateDb.Name = "iCreateDb";
            this.iCreateDb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCreateDb_ItemClick);
            // 
            // barButtonItemLoginLogout
            // 
            this.barButtonItemLoginLogout.Caption = "Đăng nhập";
            this.barButtonItemLoginLogout.Id = 150;
            this.barButtonItemLoginLogout.ImageIndex = 10;
            this.barButtonItemLoginLogout.Name = "barButtonItemLoginLogout";
            this.barButtonItemLoginLogout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemLoginLogout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLoginLogout_ItemClick);
            // 
            // barButtonItem29
            // 
            this.barButtonItem29.Caption = "barButtonItem29";
            this.barButtonItem29.Id = 151;
            this.barButtonItem29.Name = "barButtonItem29";
            // 
            // barButtonItem30
            // 
            this.barButtonItem30.Caption = "barButtonItem30";
            this.barButtonItem30.Id = 154;
            this.barButtonItem30.Name = "barButtonItem30";
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 155;
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // barButtonGroup2
            // 
            this.barButtonGroup2.Caption = "barButtonGroup2";
            this.barButtonGroup2.Id = 156;
            this.barButtonGroup2.Name = "barButtonGroup2";
            // 
            // barButtonItem31
            // 
            this.barButtonItem31.Caption = "Tài khoản";
            this.barButtonItem31.Id = 158;
            this.barButtonItem31.ImageIndex = 38;
            this.barButtonItem31.Name = "barButtonItem31";
            this.barButtonItem31.Tag = "FrmDanhMucTaiKhoan";
            this.barButtonItem31.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem31_ItemClick);
            // 
            // barButtonItem32
            // 
            this.barButtonItem32.Caption = "Tiền tệ";
            this.barButtonItem32.Id = 159;
            this.barButtonItem32.ImageIndex = 59;
            this.barButtonItem32.Name = "barButtonItem32";
            this.barButtonItem32.Tag = "FrmDanhMucTienTe";
            this.barButtonItem32.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem32.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem32_ItemClick);
            // 
            // barButtonItem33
            // 
            this.barButtonItem33.Caption = "Đối tượng nghiệp vụ                   ";
            this.barButtonItem33.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem33.Glyph")));
            this.barButtonItem33.GroupIndex = 1;
            this.barButtonItem33.Id = 160;
            this.barButtonItem33.ImageIndex = 16;
            this.barButtonItem33.Name = "barButtonItem33";
            this.barButtonItem33.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem33.Tag = "FrmDanhMucDoiTuongNghiepVu";
            this.barButtonItem33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem33_ItemClick);
            // 
            // barButtonGroup3
            // 
            this.barButtonGroup3.Caption = "barButtonGroup3";
            this.barButtonGroup3.Id = 161;
            this.barButtonGroup3.ItemLinks.Add(this.barButtonItem34);
            this.barButtonGroup3.ItemLinks.Add(this.barButtonItem35);
            this.barButtonGroup3.ItemLinks.Add(this.barButtonItem34);
            this.barButtonGroup3.ItemLinks.Add(this.barButtonItem35);
            this.barButtonGroup3.Name = "barButtonGroup3";
            // 
            // barButtonItem34
            // 
            this.barButtonItem34.Caption = "barButtonItem34";
            this.barButtonItem34.Id = 162;
            this.barButtonItem34.Name = "barButtonItem34";
            // 
            // barButtonItem35
            // 
            this.barButtonItem35.Caption = "barButtonItem35";
            this.barButtonItem35.Id = 163;
            this.barButtonItem35.Name = "barButtonItem35";
            // 
            // barButtonItem39
            // 
            this.barButtonItem39.Caption = "     Hàng hóa                   ";
            this.barButtonItem39.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem39.Glyph")));
            this.barButtonItem39.Id = 167;
            this.barButtonItem39.Name = "barButtonItem39";
            this.barButtonItem39.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem39.Tag = "FrmDanhMucVatTuHangHoa";
            this.barButtonItem39.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem39_ItemClick);
            // 
            // barStaticItemNgayKhoaSo
            // 
            this.barStaticItemNgayKhoaSo.Caption = "Ngày khóa sổ gần nhất";
            this.barStaticItemNgayKhoaSo.Id = 172;
            this.barStaticItemNgayKhoaSo.Name = "barStaticItemNgayKhoaSo";
            this.barStaticItemNgayKhoaSo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem41
            // 
            this.barButtonItem41.Caption = "Nhật ký sử dụng";
            this.barButtonItem41.Id = 176;
            this.barButtonItem41.ImageIndex = 54;
            this.barButtonItem41.Name = "barButtonItem41";
            this.barButtonItem41.Tag = "FrmDsNhatKySuDung";
            this.barButtonItem41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem41_ItemClick);
            // 
            // barButtonItem42
            // 
            this.barButtonItem42.Caption = "Người dùng";
            this.barButtonItem42.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem42.Glyph")));
            this.barButtonItem42.Id = 177;
            this.barButtonItem42.ImageIndex = 43;
            this.barButtonItem42.Name = "barButtonItem42";
            this.barButtonItem42.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem42.Tag = "FrmDsUser";
            this.barButtonItem42.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem42_ItemClick);
            // 
            // barButtonItem43
            // 
            this.barButtonItem43.Caption = "Nhóm người dùng";
            this.barButtonItem43.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem43.Glyph")));
            this.barButtonItem43.Id = 178;
            this.barButtonItem43.ImageIndex = 44;
            this.barButtonItem43.Name = "barButtonItem43";
            this.barButtonItem43.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem43.Tag = "FrmDsRole";
            this.barButtonItem43.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem43_ItemClick);
            // 
            // barButtonItem44
            // 
            this.barButtonItem44.Caption = "Sao lưu dữ liệu";
            this.barButtonItem44.Id = 179;
            this.barButtonItem44.ImageIndex = 11;
            this.barButtonItem44.Name = "barButtonItem44";
            this.barButtonItem44.Tag = "FrmBackupDb";
            this.barButtonItem44.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem44_ItemClick);
            // 
            // barButtonItem45
            // 
            this.barButtonItem45.Caption = "Khôi phục dữ liệu";
            this.barButtonItem45.Id = 180;
            this.barButtonItem45.ImageIndex = 11;
            this.barButtonItem45.Name = "barButtonItem45";
            this.barButtonItem45.Tag = "FrmRestoreDb";
            this.barButtonItem45.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem45_ItemClick);
            // 
            // barButtonItem46
            // 
            this.barButtonItem46.Caption = "Thông tin doanh nghiệp";
            this.barButtonItem46.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem46.Glyph")));
            this.barButtonItem46.Id = 181;
            this.barButtonItem46.ImageIndex = 53;
            this.barButtonItem46.Name = "barButtonItem46";
            this.barButtonItem46.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem46.Tag = "FrmThongTinDoanhNghiep";
            this.barButtonItem46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem46_ItemClick);
            // 
            // barButtonItem47
            // 
            this.barButtonItem47.Caption = "Năm tài chính";
            this.barButtonItem47.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem47.Glyph")));
            this.barButtonItem47.Id = 182;
            this.barButtonItem47.ImageIndex = 24;
            this.barButtonItem47.Name = "barButtonItem47";
            this.barButtonItem47.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem47.Tag = "FrmNamTaiChinh";
            this.barButtonItem47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem47_ItemClick);
            // 
            // barButtonItem49
            // 
            this.barButtonItem49.Caption = "Sổ đầu kỳ";
            this.barButtonItem49.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem49.Glyph")));
            this.barButtonItem49.Id = 184;
            this.barButtonItem49.ImageIndex = 45;
            this.barButtonItem49.Name = "barButtonItem49";
            this.barButtonItem49.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem49.Tag = "FrmSoDuTonKhoKhoaSo";
            this.barButtonItem49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem49_ItemClick);
            // 
            // barButtonItem50
            // 
            this.barButtonItem50.Caption = "Thuế suất";
            this.barButtonItem50.Id = 185;
            this.barButtonItem50.ImageIndex = 59;
            this.barButtonItem50.Name = "barButtonItem50";
            this.barButtonItem50.Tag = "FrmDanhMucThueSuat";
            this.barButtonItem50.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem50_ItemClick);
            // 
            // barButtonItem51
            // 
            this.barButtonItem51.Caption = "   Kho - quầy                ";
            this.barButtonItem51.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem51.Glyph")));
            this.barButtonItem51.Id = 186;
            this.barButtonItem51.Name = "barButtonItem51";
            this.barButtonItem51.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem51.Tag = "FrmDanhMucKho";
            this.barButtonItem51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem51_ItemClick);
            // 
            // barButtonItem52
            // 
            this.barButtonItem52.Caption = "Dạng nhập kho";
            this.barButtonItem52.Id = 187;
            this.barButtonItem52.Name = "barButtonItem52";
            this.barButtonItem52.Tag = "FrmDanhMucDangNhap";
            this.barButtonItem52.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem52_ItemClick);
            // 
            // barButtonItem53
            // 
            this.barButtonItem53.Caption = "Dạng xuất kho";
            this.barButtonItem53.Id = 188;
            this.barButtonItem53.Name = "barButtonItem53";
            this.barButtonItem53.Tag = "FrmDanhMucDangXuat";
            this.barButtonItem53.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem53_ItemClick);
            // 
            // barButtonItem54
            // 
            this.barButtonItem54.Caption = "Loại tài sản cố định";
            this.barButtonItem54.Id = 190;
            this.barButtonItem54.Name = "barButtonItem54";
            this.barButtonItem54.Tag = "FrmDanhMucLoaiTaiSanCoDinh";
            this.barButtonItem54.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem54_ItemClick);
            // 
            // barButtonItem55
            // 
            this.barButtonItem55.Caption = "Lý do tăng tài sản cố dịnh";
            this.barButtonItem55.Id = 191;
            this.barButtonItem55.Name = "barButtonItem55";
            this.barButtonItem55.Tag = "FrmDanhMucLyDoTangTaiSanCoDinh";
            this.barButtonItem55.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem55_ItemClick);
            // 
            // barButtonItem56
            // 
            this.barButtonItem56.Caption = "Lý do giảm tài sản cố định";
            this.barButtonItem56.Id = 192;
            this.barButtonItem56.Name = "barButtonItem56";
            this.barButtonItem56.Tag = "FrmDanhMucLyDoGiamTaiSanCoDinh";
            this.barButtonItem56.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem56_ItemClick);
            // 
            // barButtonItem57
            // 
            this.barButtonItem57.Caption = "Loại công cụ dụng cụ";
            this.barButtonItem57.Id = 193;
            this.barButtonItem57.Name = "barButtonItem57";
            this.barButtonItem57.Tag = "FrmDanhMucLoaiCongCuDungCu";
            this.barButtonItem57.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem57_ItemClick);
            // 
            // barButtonItem58
            // 
            this.barButtonItem58.Caption = "Lý do tăng công cụ dụng cụ";
            this.barButtonItem58.Id = 194;
            this.barButtonItem58.Name = "barButtonItem58";
            this.barButtonItem58.Tag = "FrmDanhMucLyDoTangCongCuDungCu";
            this.barButtonItem58.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem58_ItemClick);
            // 
            // barButtonItem59
            // 
            this.barButtonItem59.Caption = "Lý do giảm công cụ dụng cụ";
            this.barButtonItem59.Id = 195;
            this.barButtonItem59.Name = "barButtonItem59";
            this.barButtonItem59.Tag = "FrmDanhMucLyDoGiamCongCuDungCu";
            this.barButtonItem59.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem59_ItemClick);
            // 
            // barButtonItem40
            // 
            this.barButtonItem40.Caption = "  Nhóm hàng hóa               ";
            this.barButtonItem40.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem40.Glyph")));
            this.barButtonItem40.Id = 197;
            this.barButtonItem40.Name = "barButtonItem40";
            this.barButtonItem40.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem40.Tag = "FrmDanhMucNhomVatTuHangHoa";
            this.barButtonItem40.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem40_ItemClick);
            // 
            // barButtonItem61
            // 
            this.barButtonItem61.Caption = "    Phiếu thu                  ";
            this.barButtonItem61.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem61.Glyph")));
            this.barButtonItem61.Id = 199;
            this.barButtonItem61.Name = "barButtonItem61";
            this.barButtonItem61.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem61.Tag = "FrmDanhSachPhieuThu";
            this.barButtonItem61.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem61_ItemClick);
            // 
            // barButtonItem62
            // 
            this.barButtonItem62.Caption = "    Phiếu chi                      ";
            this.barButtonItem62.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem62.Glyph")));
            this.barButtonItem62.Id = 200;
            this.barButtonItem62.Name = "barButtonItem62";
            this.barButtonItem62.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem62.Tag = "FrmDanhSachPhieuChi";
            this.barButtonItem62.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem62_ItemClick);
            // 
            // barButtonItem63
            // 
            this.barButtonItem63.Caption = "Giấy báo nợ";
            this.barButtonItem63.Id = 201;
            this.barButtonItem63.Name = "barButtonItem63";
            this.barButtonItem63.Tag = "FrmDanhSachGiayBaoNo";
            this.barButtonItem63.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem63_ItemClick);
            // 
            // barButtonItem64
            // 
            this.barButtonItem64.Caption = "Giấy báo có";
            this.barButtonItem64.Id = 202;
            this.barButtonItem64.Name = "barButtonItem64";
            this.barButtonItem64.Tag = "FrmDanhSachGiayBaoCo";
            this.barButtonItem64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem64_ItemClick);
            // 
            // barButtonItem65
            // 
            this.barButtonItem65.Caption = "Phiếu nhập kho";
            this.barButtonItem65.Id = 203;
            this.barButtonItem65.Name = "barButtonItem65";
            this.barButtonItem65.Tag = "FrmDanhSachPhieuNhapKho";
            this.barButtonItem65.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem65_ItemClick);
            // 
            // barButtonItem66
            // 
            this.barButtonItem66.Caption = "Phiếu xuất kho";
            this.barButtonItem66.Id = 204;
            this.barButtonItem66.Name = "barButtonItem66";
            this.barButtonItem66.Tag = "FrmDanhSachPhieuXuatKho";
            this.barButtonItem66.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem66_ItemClick);
            // 
            // barButtonItem67
            // 
            this.barButtonItem67.Caption = "Phiếu chuyển kho";
            this.barButtonItem67.Id = 205;
            this.barButtonItem67.Name = "barButtonItem67";
            this.barButtonItem67.Tag = "FrmDanhSachPhieuChuyenKho";
            this.barButtonItem67.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem67_ItemClick);
            // 
            // barButtonItem68
            // 
            this.barButtonItem68.Caption = "Hóa đơn mua hàng";
            this.barButtonItem68.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem68.Glyph")));
            this.barButtonItem68.Id = 206;
            this.barButtonItem68.Name = "barButtonItem68";
            this.barButtonItem68.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem68.Tag = "FrmDanhSachHoaDonMuaHang";
            this.barButtonItem68.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem68_ItemClick);
            // 
            // barButtonItem71
            // 
            this.barButtonItem71.Caption = "Trả lại hàng đã mua";
            this.barButtonItem71.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem71.Glyph")));
            this.barButtonItem71.Id = 209;
            this.barButtonItem71.Name = "barButtonItem71";
            this.barButtonItem71.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem71.Tag = "FrmDanhSachHangMuaTraLai";
            this.barButtonItem71.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem71_ItemClick);
            // 
            // barButtonItem73
            // 
            this.barButtonItem73.Caption = "Hóa đơn bán hàng";
            this.barButtonItem73.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem73.Glyph")));
            this.barButtonItem73.Id = 211;
            this.barButtonItem73.Name = "barButtonItem73";
            this.barButtonItem73.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem73.Tag = "FrmDanhSachHoaDonBanHang";
            this.barButtonItem73.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem73_ItemClick);
            // 
            // barButtonItem75
            // 
            this.barButtonItem75.Caption = "Nhận lại hàng đã bán";
            this.barButtonItem75.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem75.Glyph")));
            this.barButtonItem75.Id = 213;
            this.barButtonItem75.Name = "barButtonItem75";
            this.barButtonItem75.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem75.Tag = "FrmDanhSachHangBanTraLai";
            this.barButtonItem75.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem75_ItemClick);
            // 
            // barButtonItem77
            // 
            this.barButtonItem77.Caption = "   Phiếu kế toán                         ";
            this.barButtonItem77.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem77.Glyph")));
            this.barButtonItem77.Id = 215;
            this.barButtonItem77.Name = "barButtonItem77";
            this.barButtonItem77.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem77.Tag = "FrmDanhSachPhieuKeToan";
            this.barButtonItem77.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem77_ItemClick);
            // 
            // barButtonItem78
            // 
            this.barButtonItem78.Caption = "Phiếu kết chuyển";
            this.barButtonItem78.Id = 216;
            this.barButtonItem78.Name = "barButtonItem78";
            this.barButtonItem78.Tag = "FrmDanhSachPhieuKetChuyenTuDong";
            this.barButtonItem78.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem78_ItemClick);
            // 
            // barStaticItemCurrentUser
            // 
            this.barStaticItemCurrentUser.Id = 223;
            this.barStaticItemCurrentUser.Name = "barStaticItemCurrentUser";
            this.barStaticItemCurrentUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemBangKeKhaiVatDauRa
            // 
            this.barButtonItemBangKeKhaiVatDauRa.Caption = "Bảng kê khai thuế GTGT đầu ra";
            this.barButtonItemBangKeKhaiVatDauRa.Id = 237;
            this.barButtonItemBangKeKhaiVatDauRa.Name = "barButtonItemBangKeKhaiVatDauRa";
            this.barButtonItemBangKeKhaiVatDauRa.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemBangKeKhaiVatDauRa.Tag = "FrmThamSoKeKhaiVatDauRaTT60";
            this.barButtonItemBangKeKhaiVatDauRa.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemBangKeKhaiVatDauRa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBangKeKhaiVatDauRa_ItemClick);
            // 
            // barButtonItemToKhaiVat
            // 
            this.barButtonItemToKhaiVat.Caption = "Tờ khai thuế";
            this.barButtonItemToKhaiVat.Id = 238;
            this.barButtonItemToKhaiVat.Name = "barButtonItemToKhaiVat";
            this.barButtonItemToKhaiVat.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemToKhaiVat.Tag = "FrmToKhaiVatTT60";
            this.barButtonItemToKhaiVat.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemToKhaiVat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToKhaiVat_ItemClick);
            // 
            // barButtonItemInfo
            // 
            this.barButtonItemInfo.Caption = "Thông tin sản phẩm";
            this.barButtonItemInfo.Id = 244;
            this.barButtonItemInfo.ImageIndex = 21;
            this.barButtonItemInfo.Name = "barButtonItemInfo";
            this.barButtonItemInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInfo_ItemClick);
            // 
            // barButtonItem60
            // 
            this.barButtonItem60.Caption = "barButtonItem60";
            this.barButtonItem60.Id = 247;
            this.barButtonItem60.Name = "barButtonItem60";
            // 
            // barButtonItem80
            // 
            this.barButtonItem80.Caption = "barButtonItem80";
            this.barButtonItem80.Id = 248;
            this.barButtonItem80.Name = "barButtonItem80";
            // 
            // barButtonItemSoChiTietCongNo
            // 
            this.barButtonItemSoChiTietCongNo.Caption = "Sổ chi tiết công nợ ";
            this.barButtonItemSoChiTietCongNo.Hint = "Sổ chi tiết công nợ (theo đối tượng)";
            this.barButtonItemSoChiTietCongNo.Id = 249;
            this.barButtonItemSoChiTietCongNo.Name = "barButtonItemSoChiTietCongNo";
            this.barButtonItemSoChiTietCongNo.Tag = "FrmThamSoSoChiTietCongNo";
            this.barButtonItemSoChiTietCongNo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSoChiTietCongNo_ItemClick);
            // 
            // barButtonItemBangKeCongNo
            // 
            this.barButtonItemBangKeCongNo.Caption = "Bảng kê công nợ (theo TK)";
            this.barButtonItemBangKeCongNo.Id = 254;
            this.barButtonItemBangKeCongNo.Name = "barButtonItemBangKeCongNo";
            this.barButtonItemBangKeCongNo.Tag = "FrmThamSoBangKeCongNoTheoTaiKhoan";
            this.barButtonItemBangKeCongNo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBangKeCongNo_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Mặc định tài khoản";
            this.barButtonItem1.Id = 267;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.Tag = "FrmCauHinhTaiKhoanMacDinh";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Tính lại giá hàng       xuất kho     ";
            this.barButtonItem5.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem5.Glyph")));
            this.barButtonItem5.Id = 276;
            this.barButtonItem5.ImageIndex = 11;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem5.Tag = "FrmCapNhatGiaXuatKho";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "    Mặc định thông số quản trị";
            this.barButtonItem4.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem4.Glyph")));
            this.barButtonItem4.Hint = "Chỉ lưu tại máy người dùng hiện tại, không có tác dụng với máy tính khác";
            this.barButtonItem4.Id = 287;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem4.Tag = "FrmGeneralSettings";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4_ItemClick_1);
            // 
            // barButtonItem81
            // 
            this.barButtonItem81.Caption = "Hóa đơn bán lẻ";
            this.barButtonItem81.Id = 292;
            this.barButtonItem81.Name = "barButtonItem81";
            this.barButtonItem81.Tag = "FrmDanhSachHoaDonBanLe";
            this.barButtonItem81.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem81_ItemClick);
            // 
            // barButtonItem83
            // 
            this.barButtonItem83.Caption = "Tải lại";
            this.barButtonItem83.Id = 298;
            this.barButtonItem83.ImageIndex = 64;
            this.barButtonItem83.Name = "barButtonItem83";
            this.barButtonItem83.Tag = "ReloadAllDanhMuc";
            this.barButtonItem83.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem83_ItemClick);
            // 
            // btnSupAdmin
            // 
            this.btnSupAdmin.Caption = "     Tạo file nén";
            this.btnSupAdmin.Id = 302;
            this.btnSupAdmin.Name = "btnSupAdmin";
            this.btnSupAdmin.Tag = "";
            this.btnSupAdmin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupAdmin_ItemClick);
            // 
            // barButtonItem38
            // 
            this.barButtonItem38.Caption = "PTTT mua hàng";
            this.barButtonItem38.Id = 310;
            this.barButtonItem38.Name = "barButtonItem38";
            this.barButtonItem38.Tag = "FrmDanhMucPhuongThucThanhToanMuaHang";
            this.barButtonItem38.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem38_ItemClick_2);
            // 
            // barButtonItem82
            // 
            this.barButtonItem82.Caption = "PTTT bán hàng";
            this.barButtonItem82.Id = 311;
            this.barButtonItem82.Name = "barButtonItem82";
            this.barButtonItem82.Tag = "FrmDanhMucPhuongThucThanhToanBanHang";
            this.barButtonItem82.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem82_ItemClick_2);
            // 
            // barButtonItem85
            // 
            this.barButtonItem85.Caption = "Phiếu bù trừ công nợ";
            this.barButtonItem85.Id = 314;
            this.barButtonItem85.Name = "barButtonItem85";
            this.barButtonItem85.Tag = "FrmDanhSachPhieuBuTruCongNo";
            this.barButtonItem85.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem85_ItemClick);
            // 
            // barButtonItem37
            // 
            this.barButtonItem37.Caption = "barButtonItem37";
            this.barButtonItem37.Id = 323;
            this.barButtonItem37.Name = "barButtonItem37";
            // 
            // barButtonGroup4
            // 
            this.barButtonGroup4.Caption = "barButtonGroup4";
            this.barButtonGroup4.Id = 324;
            this.barButtonGroup4.Name = "barButtonGroup4";
            // 
            // barButtonItem87
            // 
            this.barButtonItem87.Caption = "Ghi sổ lại các chứng từ";
            this.barButtonItem87.Id = 328;
            this.barButtonItem87.Name = "barButtonItem87";
            this.barButtonItem87.Tag = "FrmGhiSoLaiCacChungTu";
            this.barButtonItem87.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem87_ItemClick);
            // 
            // barButtonItem89
            // 
            this.barButtonItem89.Caption = "Cấu hình thứ tự các máy tính";
            this.barButtonItem89.Id = 338;
            this.barButtonItem89.Name = "barButtonItem89";
            this.barButtonItem89.Tag = "FrmDanhMucMayTinh";
            this.barButtonItem89.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem89_ItemClick);
            // 
            // barButtonItem90
            // 
            this.barButtonItem90.Caption = "Phiếu đặt hàng";
            this.barButtonItem90.Id = 339;
            this.barButtonItem90.Name = "barButtonItem90";
            this.barButtonItem90.Tag = "FrmDanhSachPhieuDatHang ";
            this.barButtonItem90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem90_ItemClick);
            // 
            // barButtonItemCongCuDatHang
            // 
            this.barButtonItemCongCuDatHang.Caption = "Công cụ đặt hàng";
            this.barButtonItemCongCuDatHang.Id = 342;
            this.barButtonItemCongCuDatHang.Name = "barButtonItemCongCuDatHang";
            this.barButtonItemCongCuDatHang.Tag = "FrmCongCuDatHang";
            this.barButtonItemCongCuDatHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCongCuDatHang_ItemClick_1);
            // 
            // barButtonItem91
            // 
            this.barButtonItem91.Caption = "Cấu hình từng máy";
            this.barButtonItem91.Id = 344;
            this.barButtonItem91.Name = "barButtonItem91";
            this.barButtonItem91.Tag = "DefaultLocalSettings";
            this.barButtonItem91.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem91_ItemClick);
            // 
            // barButtonGroup5
            // 
            this.barButtonGroup5.Caption = "barButtonGroup5";
            this.barButtonGroup5.Id = 345;
            this.barButtonGroup5.Name = "barButtonGroup5";
            // 
            // barButtonGroup6
            // 
            this.barButtonGroup6.Caption = "barButtonGroup6";
            this.barButtonGroup6.Id = 346;
            this.barButtonGroup6.Name = "barButtonGroup6";
            // 
            // barButtonGroup7
            // 
            this.barButtonGroup7.Caption = "barButtonGroup7";
            this.barButtonGroup7.Id = 347;
            this.barButtonGroup7.Name = "barButtonGroup7";
            // 
            // barButtonGroup8
            // 
            this.barButtonGroup8.Caption = "barButtonGroup8";
            this.barButtonGroup8.Id = 348;
            this.barButtonGroup8.Name = "barButtonGroup8";
            // 
            // barButtonGroup9
            // 
            this.barButtonGroup9.Caption = "barButtonGroup9";
            this.barButtonGroup9.Id = 349;
            this.barButtonGroup9.Name = "barButtonGroup9";
            // 
            // barButtonGroup10
            // 
            this.barButtonGroup10.Caption = "barButtonGroup10";
            this.barButtonGroup10.Id = 350;
            this.barButtonGroup10.Name = "barButtonGroup10";
            // 
            // barButtonGroup11
            // 
            this.barButtonGroup11.Caption = "barButtonGroup11";
            this.barButtonGroup11.Id = 351;
            this.barButtonGroup11.Name = "barButtonGroup11";
            // 
            // barButtonGroup12
            // 
            this.barButtonGroup12.Caption = "barButtonGroup12";
            this.barButtonGroup12.Id = 352;
            this.barButtonGroup12.Name = "barButtonGroup12";
            // 
            // barButtonItem92
            // 
            this.barButtonItem92.Caption = "Phiếu kiểm kê";
            this.barButtonItem92.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem92.Glyph")));
            this.barButtonItem92.Id = 353;
            this.barButtonItem92.Name = "barButtonItem92";
            this.barButtonItem92.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem92.Tag = "FrmDanhSachPhieuKiemKe";
            this.barButtonItem92.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem92_ItemClick);
            // 
            // barButtonItem93
            // 
            this.barButtonItem93.Caption = "Thống kê kiểm kê";
            this.barButtonItem93.Id = 354;
            this.barButtonItem93.Name = "barButtonItem93";
            this.barButtonItem93.Tag = "FrmThongKeHangDaKiemKe";
            this.barButtonItem93.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem93_ItemClick);
            // 
            // barButtonItem72
            // 
            this.barButtonItem72.Caption = "Velletix doanh thông minh";
            this.barButtonItem72.Id = 355;
            this.barButtonItem72.ImageIndex = 52;
            this.barButtonItem72.Name = "barButtonItem72";
            this.barButtonItem72.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem72.Tag = "BIMainForm";
            this.barButtonItem72.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem72_ItemClick_1);
            // 
            // barButtonGroup13
            // 
            this.barButtonGroup13.Caption = "barButtonGroup13";
            this.barButtonGroup13.Id = 356;
            this.barButtonGroup13.Name = "barButtonGroup13";
            // 
            // barButtonGroup14
            // 
            this.barButtonGroup14.Caption = "barButtonGroup14";
            this.barButtonGroup14.Id = 357;
            this.barButtonGroup14.Name = "barButtonGroup14";
            // 
            // barButtonGroup15
            // 
            this.barButtonGroup15.Caption = "barButtonGroup15";
            this.barButtonGroup15.Id = 358;
            this.barButtonGroup15.Name = "barButtonGroup15";
            // 
            // barButtonGroup16
            // 
            this.barButtonGroup16.Caption = "barButtonGroup16";
            this.barButtonGroup16.Id = 359;
            this.barButtonGroup16.Name = "barButtonGroup16";
            // 
            // barButtonItem88
            // 
            this.barButtonItem88.Caption = "barButtonItem88";
            this.barButtonItem88.Id = 360;
            this.barButtonItem88.Name = "barButtonItem88";
            // 
            // barButtonItem94
            // 
            this.barButtonItem94.Caption = "Số liệu tổng hợp               ";
            this.barButtonItem94.Id = 361;
            this.barButtonItem94.ImageIndex = 52;
            this.barButtonItem94.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem94.LargeGlyph")));
            this.barButtonItem94.Name = "barButtonItem94";
            this.barButtonItem94.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem94.Tag = "BIMainForm";
            this.barButtonItem94.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem94_ItemClick);
            // 
            // barStaticItemThoiDiemKhoaSo
            // 
            this.barStaticItemThoiDiemKhoaSo.Caption = "thoiDiemKhoaSoGanNhat";
            this.barStaticItemThoiDiemKhoaSo.Id = 364;
            this.barStaticItemThoiDiemKhoaSo.Name = "barStaticItemThoiDiemKhoaSo";
            this.barStaticItemThoiDiemKhoaSo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemUserLogin
            // 
            this.barStaticItemUserLogin.Caption = "userLogin";
            this.barStaticItemUserLogin.Id = 368;
            this.barStaticItemUserLogin.Name = "barStaticItemUserLogin";
            this.barStaticItemUserLogin.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem95
            // 
            this.barButtonItem95.Caption = "Khuyến mại theo tổng tiền tích lũy";
            this.barButtonItem95.Id = 369;
            this.barButtonItem95.Name = "barButtonItem95";
            this.barButtonItem95.Tag = "FrmDanhSachChuongTrinhKhuyenMaiTheoTongTienTichLuy";
            this.barButtonItem95.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem95_ItemClick);
            // 
            // barButtonItem96
            // 
            this.barButtonItem96.Caption = "Hàng hóa theo thời gian";
            this.barButtonItem96.Id = 370;
            this.barButtonItem96.Name = "barButtonItem96";
            this.barButtonItem96.Tag = "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian";
            this.barButtonItem96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem96_ItemClick);
            // 
            // btnReindexForDB
            // 
            this.btnReindexForDB.Caption = "Đánh lại chỉ mục cho CSDL";
            this.btnReindexForDB.Id = 375;
            this.btnReindexForDB.Name = "btnReindexForDB";
            this.btnReindexForDB.Tag = "ReIndex";
            this.btnReindexForDB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem97_ItemClick);
            // 
            // barButtonItemThuTien
            // 
            this.barButtonItemThuTien.Caption = "Sổ nhật ký thu tiền";
            this.barButtonItemThuTien.Id = 377;
            this.barButtonItemThuTien.Name = "barButtonItemThuTien";
            this.barButtonItemThuTien.Tag = "FrmNhatKyThuTien";
            this.barButtonItemThuTien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemThuTien_ItemClick);
            // 
            // barButtonChitien
            // 
            this.barButtonChitien.Caption = "Sổ nhật ký chi tiền";
            this.barButtonChitien.Id = 378;
            this.barButtonChitien.Name = "barButtonChitien";
            this.barButtonChitien.Tag = "FrmNhatKyChiTien";
            this.barButtonChitien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonChitien_ItemClick);
            // 
            // barStaticItemIP
            // 
            this.barStaticItemIP.Caption = "barStaticItemIP";
            this.barStaticItemIP.Id = 386;
            this.barStaticItemIP.Name = "barStaticItemIP";
            this.barStaticItemIP.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Chi tiết theo hàng";
            this.barButtonItem6.Id = 387;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.Tag = "FrmTheKhoHangKiemKe";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick_2);
            // 
            // barBtnBangKeMuaHang
            // 
            this.barBtnBangKeMuaHang.Caption = "Bảng kê mua hàng";
            this.barBtnBangKeMuaHang.Glyph = ((System.Drawing.Image)(resources.GetObject("barBtnBangKeMuaHang.Glyph")));
            this.barBtnBangKeMuaHang.Id = 390;
            this.barBtnBangKeMuaHang.Name = "barBtnBangKeMuaHang";
            this.barBtnBangKeMuaHang.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barBtnBangKeMuaHang.Tag = "FrmDanhSachBangKeThuMua";
            this.barBtnBangKeMuaHang.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBangKeMuaHang_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "     Báo cáo kết quả      hoạt động velletix doanh";
            this.barButtonItem7.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem7.Glyph")));
            this.barButtonItem7.Id = 392;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem7.Tag = "FrmThamSoBaoCaoKetQuaHoatDongVelletixDoanh";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick_1);
            // 
            // barButtonItem36
            // 
            this.barButtonItem36.Caption = "Nhật ký xóa hàng bán lẻ";
            this.barButtonItem36.Id = 394;
            this.barButtonItem36.ImageIndex = 13;
            this.barButtonItem36.Name = "barButtonItem36";
            this.barButtonItem36.Tag = "FrmThongKeHangXoaBanLe";
            this.barButtonItem36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem36_ItemClick_2);
            // 
            // btnTKKiemKeTheoNhom
            // 
            this.btnTKKiemKeTheoNhom.Caption = "TK kiểm kê theo nhóm";
            this.btnTKKiemKeTheoNhom.Id = 395;
            this.btnTKKiemKeTheoNhom.Name = "btnTKKiemKeTheoNhom";
            this.btnTKKiemKeTheoNhom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTKKiemKeTheoNhom_ItemClick);
            // 
            // btnNhanLaiHangBanLe
            // 
            this.btnNhanLaiHangBanLe.Caption = "Nhận lại hàng bán lẻ";
            this.btnNhanLaiHangBanLe.Id = 398;
            this.btnNhanLaiHangBanLe.Name = "btnNhanLaiHangBanLe";
            this.btnNhanLaiHangBanLe.Tag = "FrmDanhSachHangBanTraLaiBanLe";
            this.btnNhanLaiHangBanLe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNhanLaiHangBanLe_ItemClick);
            // 
            // barHanSuDung
            // 
            this.barHanSuDung.Caption = "Cảnh báo hạn sử dụng";
            this.barHanSuDung.Id = 399;
            this.barHanSuDung.Name = "barHanSuDung";
            this.barHanSuDung.Tag = "FrmQuanLyHanSuDung";
            this.barHanSuDung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHanSuDung_ItemClick);
            // 
            // barTinhLaiHanSuDung
            // 
            this.barTinhLaiHanSuDung.Caption = "Tình lại hạn sử dụng";
            this.barTinhLaiHanSuDung.Id = 400;
            this.barTinhLaiHanSuDung.Name = "barTinhLaiHanSuDung";
            this.barTinhLaiHanSuDung.Tag = "FrmEditTinhLaiHanSuDung";
            this.barTinhLaiHanSuDung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barTinhLaiHanSuDung_ItemClick);
            // 
            // barStaticItemVersion
            // 
            this.barStaticItemVersion.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItemVersion.Caption = "barStaticItemVersion";
            this.barStaticItemVersion.Id = 403;
            this.barStaticItemVersion.Name = "barStaticItemVersion";
            this.barStaticItemVersion.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem69
            // 
            this.barButtonItem69.Caption = "Lãi lỗ chi tiết                  ";
            this.barButtonItem69.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem69.Glyph")));
            this.barButtonItem69.Id = 404;
            this.barButtonItem69.Name = "barButtonItem69";
            this.barButtonItem69.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem69.Tag = "FrmThamSoBaoCaoVelletixDoanhLaiLo";
            this.barButtonItem69.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem69_ItemClick_1);
            // 
            // barStaticItemLicense
            // 
            this.barStaticItemLicense.Caption = "License";
            this.barStaticItemLicense.Id = 405;
            this.barStaticItemLicense.Name = "barStaticItemLicense";
            this.barStaticItemLicense.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonPageSystem
            // 
            this.ribbonPageSystem.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupThongTinChung,
            this.ribbonPageGroup8,
            this.ribbonPageGroup5,
            this.ribbonPageGroupSaoLuuPhucHoi,
            this.ribbonPageGroup13});
            this.ribbonPageSystem.Name = "ribbonPageSystem";
            this.ribbonPageSystem.Text = "Hệ thống";
            // 
            // ribbonPageGroupThongTinChung
            // 
            this.ribbonPageGroupThongTinChung.ImageIndex = 26;
            this.ribbonPageGroupThongTinChung.ItemLinks.Add(this.btnNhapMaSanPham);
            this.ribbonPageGroupThongTinChung.ItemLinks.Add(this.barButtonItem46, true);
            this.ribbonPageGroupThongTinChung.ItemLinks.Add(this.barButtonItem47);
            this.ribbonPageGroupThongTinChung.ItemLinks.Add(this.barButtonItem49, true);
            this.ribbonPageGroupThongTinChung.Name = "ribbonPageGroupThongTinChung";
            this.ribbonPageGroupThongTinChung.ShowCaptionButton = false;
            this.ribbonPageGroupThongTinChung.Text = "Cấu hình - Số dư";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ImageIndex = 25;
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem41);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem36);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem42, true);
            this.ribbonPageGroup8.ItemLinks.Add(this.barButtonItem43);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "Ngươi dùng";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem91);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItem4, true);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Cấu hình mặc định";
            // 
            // ribbonPageGroupSaoLuuPhucHoi
            // 
            this.ribbonPageGroupSaoLuuPhucHoi.ItemLinks.Add(this.barButtonItem44);
            this.ribbonPageGroupSaoLuuPhucHoi.ItemLinks.Add(this.barButtonItem45);
            this.ribbonPageGroupSaoLuuPhucHoi.ItemLinks.Add(this.btnSupAdmin);
            this.ribbonPageGroupSaoLuuPhucHoi.Name = "ribbonPageGroupSaoLuuPhucHoi";
            this.ribbonPageGroupSaoLuuPhucHoi.Text = "Sao lưu phục hồi";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.ItemLinks.Add(this.barButtonItem87);
            this.ribbonPageGroup13.ItemLinks.Add(this.barButtonItem89);
            this.ribbonPageGroup13.ItemLinks.Add(this.btnReindexForDB);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.Text = "Công cụ";
            // 
            // ribbonPageList
            // 
            this.ribbonPageList.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup11,
            this.ribbonPageGroupReload});
            this.ribbonPageList.Name = "ribbonPageList";
            this.ribbonPageList.Text = "Danh mục";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem31);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem50);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem32);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem52, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem53);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem33, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem40, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem39, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem51, true);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Danh mục cho các nghiệp vụ thông thường";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonItem38);
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonItem82);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "Phương thức thanh toán";
            // 
            // ribbonPageGroupReload
            // 
            this.ribbonPageGroupReload.ItemLinks.Add(this.barButtonItem83);
            this.ribbonPageGroupReload.Name = "ribbonPageGroupReload";
            // 
            // ribbonPageVoucher
            // 
            this.ribbonPageVoucher.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupQuanLyKho,
            this.ribbonPageGroupMuaHang,
            this.ribbonPageGroupBanHang,
            this.ribbonPageGroup14,
            this.ribbonPageHanSuDung});
            this.ribbonPageVoucher.Name = "ribbonPageVoucher";
            this.ribbonPageVoucher.Text = "Nghiệp vụ";
            // 
            // ribbonPageGroupQuanLyKho
            // 
            this.ribbonPageGroupQuanLyKho.ItemLinks.Add(this.barButtonItem65);
            this.ribbonPageGroupQuanLyKho.ItemLinks.Add(this.barButtonItem66);
            this.ribbonPageGroupQuanLyKho.ItemLinks.Add(this.barButtonItem67);
            this.ribbonPageGroupQuanLyKho.Name = "ribbonPageGroupQuanLyKho";
            this.ribbonPageGroupQuanLyKho.Text = "Quản lý kho";
            // 
            // ribbonPageGroupMuaHang
            // 
            this.ribbonPageGroupMuaHang.ItemLinks.Add(this.barButtonItem68);
            this.ribbonPageGroupMuaHang.ItemLinks.Add(this.barButtonItem71);
            this.ribbonPageGroupMuaHang.ItemLinks.Add(this.barButtonItem90, true);
            this.ribbonPageGroupMuaHang.ItemLinks.Add(this.barButtonItemCongCuDatHang);
            this.ribbonPageGroupMuaHang.ItemLinks.Add(this.barBtnBangKeMuaHang, true);
            this.ribbonPageGroupMuaHang.Name = "ribbonPageGroupMuaHang";
            this.ribbonPageGroupMuaHang.Text = "Mua hàng";
            // 
            // ribbonPageGroupBanHang
            // 
            this.ribbonPageGroupBanHang.ItemLinks.Add(this.barButtonItem73);
            this.ribbonPageGroupBanHang.ItemLinks.Add(this.barButtonItem75);
            this.ribbonPageGroupBanHang.ItemLinks.Add(this.barButtonItem81, true);
            this.ribbonPageGroupBanHang.ItemLinks.Add(this.btnNhanLaiHangBanLe);
            this.ribbonPageGroupBanHang.Name = "ribbonPageGroupBanHang";
            this.ribbonPageGroupBanHang.Text = "Bán hàng";
            // 
            // ribbonPageGroup14
            // 
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem92);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem93, true);
            this.ribbonPageGroup14.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup14.ItemLinks.Add(this.btnTKKiemKeTheoNhom);
            this.ribbonPageGroup14.Name = "ribbonPageGroup14";
            this.ribbonPageGroup14.Text = "Kiểm kê";
            // 
            // ribbonPageHanSuDung
            // 
            this.ribbonPageHanSuDung.ItemLinks.Add(this.barHanSuDung);
            this.ribbonPageHanSuDung.ItemLinks.Add(this.barTinhLaiHanSuDung);
            this.ribbonPageHanSuDung.Name = "ribbonPageHanSuDung";
            this.ribbonPageHanSuDung.Text = "Hạn sử dụng";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupQuanLyQuy,
            this.ribbonPageGroupTongHop,
            this.ribbonPageGroup4});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Kế toán";
            // 
            // ribbonPageGroupQuanLyQuy
            // 
            this.ribbonPageGroupQuanLyQuy.ItemLinks.Add(this.barButtonItem61);
            this.ribbonPageGroupQuanLyQuy.ItemLinks.Add(this.barButtonItem62, true);
            this.ribbonPageGroupQuanLyQuy.ItemLinks.Add(this.barButtonItem63, true);
            this.ribbonPageGroupQuanLyQuy.ItemLinks.Add(this.barButtonItem64);
            this.ribbonPageGroupQuanLyQuy.Name = "ribbonPageGroupQuanLyQuy";
            this.ribbonPageGroupQuanLyQuy.Text = "Quản lý quỹ";
            // 
            // ribbonPageGroupTongHop
            // 
            this.ribbonPageGroupTongHop.ItemLinks.Add(this.barButtonItem77);
            this.ribbonPageGroupTongHop.ItemLinks.Add(this.barButtonItem85, true);
            this.ribbonPageGroupTongHop.ItemLinks.Add(this.barButtonItem78);
            this.ribbonPageGroupTongHop.Name = "ribbonPageGroupTongHop";
            this.ribbonPageGroupTongHop.Text = "Phiếu kế toán";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemThuTien);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonChitien);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Sổ quỹ tiền mặt";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup16});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Tag = "BIMainForm";
            this.ribbonPage1.Text = "Báo cáo tổng hợp";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Tính lại giá xuất kho";
            // 
            // ribbonPageGroup16
            // 
            this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem69);
            this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem94, true);
            this.ribbonPageGroup16.ItemLinks.Add(this.barButtonItem7, true);
            this.ribbonPageGroup16.Name = "ribbonPageGroup16";
            this.ribbonPageGroup16.Text = "Báo cáo tổng hợp";
            // 
            // ribbonPageKhuyenMai
            // 
            this.ribbonPageKhuyenMai.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup17});
            this.ribbonPageKhuyenMai.Name = "ribbonPageKhuyenMai";
            this.ribbonPageKhuyenMai.Text = "Chương trình khuyến mại";
            // 
            // ribbonPageGroup17
            // 
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem96);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem70);
            this.ribbonPageGroup17.ItemLinks.Add(this.barButtonItem95);
            this.ribbonPageGroup17.Name = "ribbonPageGroup17";
            this.ribbonPageGroup17.Text = "Quản lý chương trình khuyến mại";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.UseParentBackground = true;
            // 
            // ribbonStatusBarFormVelletixDoanh
            // 
            this.ribbonStatusBarFormVelletixDoanh.ItemLinks.Add(this.barStaticItemThoiDiemKhoaSo);
            this.ribbonStatusBarFormVelletixDoanh.ItemLinks.Add(this.barStaticItemUserLogin);
            this.ribbonStatusBarFormVelletixDoanh.ItemLinks.Add(this.barStaticItemIP);
            this.ribbonStatusBarFormVelletixDoanh.ItemLinks.Add(this.barStaticItemVersion);
            this.ribbonStatusBarFormVelletixDoanh.Location = new System.Drawing.Point(0, 558);
            this.ribbonStatusBarFormVelletixDoanh.Name = "ribbonStatusBarFormVelletixDoanh";
            this.ribbonStatusBarFormVelletixDoanh.Ribbon = this.ribbonControlMain;
            this.ribbonStatusBarFormVelletixDoanh.Size = new System.Drawing.Size(1358, 25);
            // 
            // pmMain
            // 
            this.pmMain.ItemLinks.Add(this.iPaste);
            this.pmMain.ItemLinks.Add(this.iClear);
            this.pmMain.ItemLinks.Add(this.iSelectAll);
            this.pmMain.ItemLinks.Add(this.iFont, true);
            this.pmMain.MenuCaption = "Edit Menu";
            this.pmMain.Name = "pmMain";
            this.pmMain.Ribbon = this.ribbonControlMain;
            this.pmMain.ShowCaption = true;
            // 
            // iCopy
            // 
            this.iCopy.Caption = "&Copy";
            this.iCopy.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iCopy.Description = "Copies the selection to the Clipboard.";
            this.iCopy.Hint = "Copy";
            this.iCopy.Id = 10;
            this.iCopy.ImageIndex = 1;
            this.iCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control))));
            this.iCopy.Name = "iCopy";
            // 
            // iCut
            // 
            this.iCut.Caption = "Cu&t";
            this.iCut.CategoryGuid = new System.Guid("7c2486e1-92ea-4293-ad55-b819f61ff7f1");
            this.iCut.Description = "Removes the selection from the active document and places it on the Clipboard.";
            this.iCut.Hint = "Cut";
            this.iCut.Id = 9;
            this.iCut.ImageIndex = 2;
            this.iCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control))));
            this.iCut.Name = "iCut";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Ngày khóa sổ gần nhất";
            this.barStaticItem1.Id = 172;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Mặc định tài khoản";
            this.barButtonItem2.Id = 267;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.Tag = "FrmCauHinhTaiKhoanMacDinh";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Mặc định tài khoản";
            this.barButtonItem3.Id = 267;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.Tag = "FrmCauHinhTaiKhoanMacDinh";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ImageIndex = 3;
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.ShowCaptionButton = false;
            this.ribbonPageGroup6.Text = "Bản quyền";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ImageIndex = 22;
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItemLoginLogout);
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItemExit);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            toolTipTitleItem3.Text = "Save File Dialog";
            toolTipItem6.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            toolTipItem6.Appearance.Options.UseImage = true;
            toolTipItem6.Image = ((System.Drawing.Image)(resources.GetObject("toolTipItem6.Image")));
            toolTipItem6.Text = "Show the Save file dialog box";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem6);
            this.ribbonPageGroup7.SuperTip = superToolTip3;
            this.ribbonPageGroup7.Text = "Xuất nhập thoát";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // contextMenuStripSupAdmin
            // 
            this.contextMenuStripSupAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tạoFileZIPToolStripMenuItem});
            this.contextMenuStripSupAdmin.Name = "contextMenuStripSupAdmin";
            this.contextMenuStripSupAdmin.Size = new System.Drawing.Size(129, 26);
            // 
            // tạoFileZIPToolStripMenuItem
            // 
            this.tạoFileZIPToolStripMenuItem.Name = "tạoFileZIPToolStripMenuItem";
            this.tạoFileZIPToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.tạoFileZIPToolStripMenuItem.Text = "Tạo file ZIP";
            this.tạoFileZIPToolStripMenuItem.Click += new System.EventHandler(this.tạoFileZIPToolStripMenuItem_Click);
            // 
            // barButtonItem48
            // 
            this.barButtonItem48.Caption = "Hóa đơn bán lẻ";
            this.barButtonItem48.Id = 292;
            this.barButtonItem48.Name = "barButtonItem48";
            this.barButtonItem48.Tag = "FrmDanhSachHoaDonBanLe";
            // 
            // timerHanSuDung
            // 
            this.timerHanSuDung.Interval = 360000;
            this.timerHanSuDung.Tick += new System.EventHandler(this.timerHanSuDung_Tick);
            // 
            // barButtonItem70
            // 
            this.barButtonItem70.Caption = "Nhóm hàng theo thời gian";
            this.barButtonItem70.Id = 406;
            this.barButtonItem70.Name = "barButtonItem70";
            this.barButtonItem70.Tag = "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian_NhomHang";
            this.barButtonItem70.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem70_ItemClick_1);
            // 
            // FrmVelletixDoanh
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(1358, 583);
            this.Controls.Add(this.ribbonStatusBarFormVelletixDoanh);
            this.Controls.Add(this.ribbonControlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "FrmVelletixDoanh";
            this.Ribbon = this.ribbonControlMain;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBarFormVelletixDoanh;
            this.Text = "Quản lý siêu thị";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVelletixDoanh_FormClosing_1);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.contextMenuStripSupAdmin.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Fields of the controls InitializeComponent creates
		UcWorkflow ucWorkflow;
		UcDangNhap ucDangNhap;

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
    }
}
