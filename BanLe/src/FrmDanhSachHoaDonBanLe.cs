/*
 * Lists retail sale invoices on top of the shared voucher list form and opens a FrmEditHoaDonBanLe
 * editor for a new invoice or for each selected one. Every editor is wired to frm_RequestAddNew,
 * so it can ask this list for another blank invoice. When invoice login details are configured,
 * the constructor hands off to FrmDanhSachHoaDonBanLe_Invoice instead.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;
using BasicForms;
using System.Collections;
using System.Security.Principal;
using Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmDanhSachHoaDonBanLe : FrmDanhSachChungTu
    {
        public FrmDanhSachHoaDonBanLe()
        {
            
            // With both invoice credentials non-empty, the details are copied to LocalSettings,
            // the other list form is shown and this one is closed without InitializeComponent ever
            // running.
            if (Config.UserNameInvoice != "" && Config.PasswordInvoice!="")
            {
                LocalSettings.UserNameInvoice = Config.UserNameInvoice;
                LocalSettings.PasswordInvoice = Config.PasswordInvoice;
                FrmDanhSachHoaDonBanLe_Invoice frmInvoice = new FrmDanhSachHoaDonBanLe_Invoice();
                CommonLib.ShowToFront(frmInvoice);
                Close();

            }
            else
            {
                

                    InitializeComponent();
                    // Restricts the list and new documents to the document type with code
                    // "HoaDonBanLe".
                    _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");

            }
                
        }
        private void frm_RequestAddNew()
        {
            try
            {
                FrmEditHoaDonBanLe frm = new FrmEditHoaDonBanLe(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                // The handler opens another editor wired the same way, so requests for new
                // invoices can keep chaining from editor to editor.
                frm.RequestAddNew += new FrmEditHoaDonBanLe.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        public override void CreateNew()
        {
            try
            {
                // Opened as a dialog from the home panel: the home panel opens a fresh list once
                // this one closes.
                if (this.Modal) newSale = true;
                FrmEditHoaDonBanLe frm = new FrmEditHoaDonBanLe(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                frm.RequestAddNew += new FrmEditHoaDonBanLe.OnRequestAddNew(frm_RequestAddNew);
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                base.Edit();
                // When _ChungTuOpend is set after the base edit, no editors are opened here.
                if (_ChungTuOpend) return;
                ArrayList selectedChungTus = new ArrayList();
                // Each selected grid row is resolved to its document and gets its own editor.
                foreach (int i in gridViewDsChungTu.GetSelectedRows())
                {
                    selectedChungTus.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(i)));
                }
                foreach (var item in selectedChungTus)
                {
                    FrmEditHoaDonBanLe frm = new FrmEditHoaDonBanLe((ChungTu)item);
                    frm.RequestAddNew += new FrmEditHoaDonBanLe.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                // An exception with exactly this disposed-editor message is dropped silently; any
                // other is shown and logged.
                if (ex.Message != "Cannot access a disposed object.\r\nObject name: 'FrmEditHoaDonBanLe'.") FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        private void FrmDanhSachHoaDonBanLe_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            // Outside the designer, the New and Open toolbar buttons start disabled.
            barButtonItemNew.Enabled = false;
            barButtonItemOpen.Enabled = false;
        }

    }
}
