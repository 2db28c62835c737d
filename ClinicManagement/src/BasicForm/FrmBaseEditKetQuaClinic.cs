/*
 * Base dialog for a clinic result ticket; derived forms override its hooks for validating, copying
 * values, editing and printing. Shortcut keys and button clicks reach Save, Edit and Print through
 * ProcessCmdKey and the click handlers, which choose what to do from the shared _EditState.
 * SetEditState relabels the save button and turns printing on or off. SinhPhieu opens a
 * sales-invoice form for issuing supplies and stores the ticket and reason so that later add-new
 * requests from that form reuse them. It reports the result through DaXuatVatTu.
 * LogXoaKhoanMucDonThuoc writes a "Xóa" entry to the usage log for a grid row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lists;
using GeneralLibs;
using CustomSecurity;

using DevExpress.XtraEditors;
using BasicForms;

namespace ClinicManagement.BasicForm
{
    public partial class FrmBaseEditKetQuaClinic : FrmSupportPrintableComponents
    {
        public FrmBaseEditKetQuaClinic()
        {
            InitializeComponent();

            // This runs inside the base constructor, so it sees only the controls that exist at
            // that point. Controls added afterwards by a derived constructor are not visited.
            foreach (Control ctr in this.Controls)
            {
                FormatTextCode(ctr);
            }
        }


        #region Báo sự kiện

        public delegate void OnRequestAddNew();
        /// <summary>
        /// Sự kiện RequestAddNew
        /// </summary>
        public event OnRequestAddNew RequestAddNew;

        #endregion


        #region Abstract members

        protected EditState _EditState = default(EditState);
        protected LoaiPhieu _LoaiPhieu = null;
        protected PhieuCanLamSang _PhieuCanLamSang = null;
        protected HoSoKhamBenh _HoSoKhamBenh = null;
        protected HoSoKhamBenh2 _HoSoKhamBenh_2 = null;
        /// <summary>
        /// These two fields are set by SinhPhieu and read again by frm_RequestAddNew, so every
        /// invoice form opened by an add-new request gets the same ticket and reason as the first
        /// one.
        /// </summary>
        private string _LyDo_Clinic = null;
        private PhieuCanLamSang _PhieuCanLamSang_Clinic = null;
        public delegate void OnDaThanhToan(bool daXuatVatTu, string soPhieu);
        /// <summary>
        /// Raised after the invoice dialog from SinhPhieu closes: true and the voucher number when
        /// it closed with OK, otherwise false and "".
        /// </summary>
        public event OnDaThanhToan DaXuatVatTu;

        protected virtual void SetEditState(EditState editState)
        {
            base.SetEditState(editState);

            // Any other state, such as Modifying, leaves both buttons as they were.
            switch (editState)
            {
                case EditState.CreatingNew:
                    btnPrint.Enabled = false;
                    btnSave.Text = "&Lưu";
                    break;
                case EditState.Saved:
                    btnPrint.Enabled = true;
                    btnSave.Text = "&Sửa";
                    break;
            }
        }

        private void FormatTextCode(Control ctr)
        {
            // The code format is applied only to TextEdit controls named exactly "txtMa".
            if (ctr is TextEdit && ctr.Name == "txtMa")
            {
                FrmBase.FormatTextEdit(ctr as TextEdit, TextFormatType.Code);
            }
            else if (ctr is ContainerControl)
            {
                foreach (Control ctrChild in (ctr as ContainerControl).Controls)
                {
                    FormatTextCode(ctrChild);
                }
            }
        }

        #endregion


        #region xử lý phím tắt


        /// <summary>
        /// F4 and F6 act in every state. Ctrl+S saves only in Add or Copy, but the key is swallowed
        /// either way. Enter on the save button saves while editing and otherwise clicks it, once,
        /// and is swallowed; after closing it is still passed on, so the focused button's normal
        /// handling also runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F4:
                    this.Edit();
                    return true;
                case Keys.F6:
                    this.Save();
                    return true;
                case Keys.Control | Keys.S:
                    if (_EditState == EditState.CreatingNew)
                        this.Save();
                    return true;
                case Keys.Enter:
                    // btnSave_Click does nothing in Modifying, so Enter must call Save directly in
                    // that state; in other states it goes through the normal click routing.
                    if (btnSave.Focused)
                    {
                        // While editing, the button's own click does not save, so Enter saves here.
                        if (_EditState == EditState.Modifying)
                            this.Save();
                        else
                            btnSave.PerformClick();
                        return true;
                    }
                    if (btnClose.Focused) this.Close();
                    return base.ProcessCmdKey(ref msg, keyData);
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        #region event, msg

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndAddNew();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion


        #region Lưu và thêm mới, lưu và thoát

        protected virtual void SaveAndClose()
        {
            try
            {
                // Close runs only if Save does not throw, so a failed check keeps the form open.
                this.Save();
                this.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion


        #region Thao tác cơ bản/ Save/Edit

        protected virtual void Save()
        {
            try
            {
                // Validation runs first, then entered values are copied onto the edited objects.
                // If either step throws, DialogResult is not set.
                this.CheckFullInfo();
                this.SetDoiTuongProperties();
                // On a form opened with ShowDialog, assigning DialogResult ends the dialog, so the
                // caller sees OK as soon as Save succeeds.
                this.DialogResult = DialogResult.OK; //QUAN TRỌNG
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// F4 and btnSave in the Saved state come here. The base does nothing, so derived forms put
        /// the switch into editing mode here.
        /// </summary>
        protected virtual void Edit()
        {
            try
            {
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Controls event

        protected virtual string GetMa()
        {
            return "";
        }

        protected virtual void GenNewBarCode(bool isNull)
        {

        }

        /// <summary>
        /// The order matters: RequestAddNew is raised while this form is still open, and the form
        /// closes with OK only afterwards. If Save throws, neither the event nor the close happens.
        /// </summary>
        protected virtual void SaveAndAddNew()
        {
            try
            {
                this.Save();

                if (RequestAddNew != null)
                    RequestAddNew();

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual bool CheckFullInfo()
        {
            return true;
        }
        #endregion

        #region Thao tác trên control

        protected virtual void SetDoiTuongProperties()
        {

        }

        protected virtual void FillTongCong()
        {

        }

        protected virtual void DoPrint()
        {
            try{}
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected virtual void Print()
        {
            try
            {
                // Printing proceeds only for a saved ticket, and only if the current user holds
                // the PRINT right under this form's Name.
                if (this._EditState == EditState.Saved && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.PRINT))
                {
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        /// <summary>
        /// Errors here are shown and logged rather than rethrown, so callers cannot tell a failure
        /// from a cancelled dialog unless DaXuatVatTu is handled.
        /// </summary>
        protected virtual void SinhPhieu(Lists.PhieuCanLamSang phieuCanLamSang_Clinic, string lyDo_Clinic)
        {
            try
            {
                Vouchers.DieuKienTimKiemChungTu dkTimKiem = new Vouchers.DieuKienTimKiemChungTu();
                Vouchers.DanhSachChungTu dsChungTu = new Vouchers.DanhSachChungTu();

                // A search limited to the "HoaDonBanHang" voucher type from today is loaded first;
                // CreateNew then starts a new voucher of that type, which is passed to the invoice
                // form.
                Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang");
                dkTimKiem.LoaiChungTu = loaiChungTu;
                dkTimKiem.TuNgay = new NullableDate(DateTime.Now);
                dkTimKiem.TuNgay = new NullableDate(DateTime.Now);
                dsChungTu.LoadFromDB(dkTimKiem.BuildSqlStatement(5000, 1));

                _PhieuCanLamSang_Clinic = phieuCanLamSang_Clinic;
                _LyDo_Clinic = lyDo_Clinic;
                BanHang.FrmEditHoaDonBanHangClinic frmEditChungTu = new BanHang.FrmEditHoaDonBanHangClinic(dsChungTu.CreateNew(dkTimKiem.LoaiChungTu), _PhieuCanLamSang_Clinic, _LyDo_Clinic);
                // Subscribing frm_RequestAddNew lets a "save and add new" in the invoice form open
                // another invoice form with the same ticket and reason.
                frmEditChungTu.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                // The form is modal, so DialogResult and _ChungTu are read only after it has
                // closed.
                frmEditChungTu.ShowDialog();
                if (DaXuatVatTu != null)
                {
                    if (frmEditChungTu.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        DaXuatVatTu.Invoke(true, frmEditChungTu._ChungTu.So);
                    }
                    else
                        DaXuatVatTu.Invoke(false, "");
                }
                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmBaseEditForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.DesignMode) return;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnLuuThem_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndAddNew();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // CreatingNew saves and Saved switches to editing. Modifying does nothing here;
                // ProcessCmdKey covers Enter in that state.
                if (_EditState == EditState.CreatingNew)
                    this.Save();
                else if (_EditState == EditState.Saved)
                    this.Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.Print();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSinhPhieu_Click(object sender, EventArgs e)
        {
            try
            {
                // Passing null and "" overwrites the stored ticket and reason, so later add-new
                // requests also get null and "".
                this.SinhPhieu(null, "");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rebuilds the same new invoice as SinhPhieu, but shows it without blocking and does not
        /// raise DaXuatVatTu. It subscribes itself again, so each add-new can start another form.
        /// </summary>
        void frm_RequestAddNew()
        {
            try
            {
                Vouchers.DieuKienTimKiemChungTu dkTimKiem = new Vouchers.DieuKienTimKiemChungTu();
                Vouchers.DanhSachChungTu dsChungTu = new Vouchers.DanhSachChungTu();

                Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang");
                dkTimKiem.LoaiChungTu = loaiChungTu;
                dkTimKiem.TuNgay = new NullableDate(DateTime.Now);
                dkTimKiem.TuNgay = new NullableDate(DateTime.Now);
                dsChungTu.LoadFromDB(dkTimKiem.BuildSqlStatement(5000, 1));

                BanHang.FrmEditHoaDonBanHangClinic frmEditChungTu = new BanHang.FrmEditHoaDonBanHangClinic(dsChungTu.CreateNew(dkTimKiem.LoaiChungTu), _PhieuCanLamSang_Clinic, _LyDo_Clinic);
                frmEditChungTu.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                frmEditChungTu.Show();

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Xử lý nhật ký sửa xóa phiếu

        public void LogXoaKhoanMucDonThuoc(System.Data.DataRow row, string soPhieu)
        {
            try
            {
                // ghi nhat ky 
                string noiDung = "";
                Lists.VatTuHangHoa vthh = null;
                // The item is looked up only when the cell holds a non-empty Guid. A DBNull or any
                // other value leaves vthh null.
                if (row["VatTuHangHoa1ID"] is Guid && (Guid)row["VatTuHangHoa1ID"] != Guid.Empty)
                    vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                // With no item found, noiDung stays "" and an entry with empty content is still
                // written.
                if(vthh != null)
                {
                    // Convert.ToInt32 rounds to the nearest even number, so a SoLuong of 2.6 logs
                    // 3 and 2.5 logs 2. A DBNull SoLuong throws, and the last catch wraps that
                    // error.
                    noiDung = string.Format("Thuốc: {0} mà chưa lưu, SL: {1}, trong sổ khám {2}",
                                                        vthh.Ma,
                                                        Convert.ToInt32(row["SoLuong"]),
                                                        soPhieu);
                }
                Lists.NhatKySuDung.Insert2DB("Xóa", noiDung);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the message from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;

                // Other errors are rethrown as a plain Exception with only the message; the
                // original type and inner exception are not kept.
                throw new Exception(ex.Message);
            }
        }

        #endregion
    }
}
