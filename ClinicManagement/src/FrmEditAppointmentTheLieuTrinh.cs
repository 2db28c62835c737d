/*
 * Edit form for one treatment-session item belonging to a medical record. FillData either prepares
 * a new item with a default date and 30 minutes, or loads an existing item into the editors.
 * CheckFullInfo rejects a missing date, position or technician and a non-positive duration.
 * SetDoiTuongProperties copies the editor values back onto the item and stamps it with the record
 * ID given at construction.
 */
using GeneralLibs;
using Lists;
using System;

namespace ClinicManagement
{
    public partial class FrmEditAppointmentTheLieuTrinh : ListForms.FrmBaseEditForm
    {
        /// <summary>
        /// Written onto the item in SetDoiTuongProperties, whether the item is new or existing.
        /// </summary>
        private readonly Guid _HoSoKhamBenhID;
        /// <summary>
        /// Used only to prefill the date of a new item.
        /// </summary>
        private readonly DateTime _NgayMacDinh;

        public FrmEditAppointmentTheLieuTrinh(KhoanMucHoSoKhamBenhTheLieuTrinh khoanMuc, Guid hoSoKhamBenhID, DateTime ngayMacDinh)
        {
            InitializeComponent();
            // khoanMuc may be null; FillData then creates a fresh item.
            this._DoiTuong = khoanMuc;
            this._HoSoKhamBenhID = hoSoKhamBenhID;
            this._NgayMacDinh = ngayMacDinh;
        }

        protected override void FillData()
        {
            try
            {
                deNgay.Select();

                // Computed before the null replacement below, so a null item counts as new, as
                // does one whose row is Detached and not yet in a table.
                var isNew = this._DoiTuong == null || this._DoiTuong.DataRow.RowState == System.Data.DataRowState.Detached;
                if (this._DoiTuong == null)
                    this._DoiTuong = DanhMucKhoanMucHoSoKhamBenhTheLieuTrinh.Instance.NewDoiTuong();

                if (isNew)
                {
                    this.Text = "Thêm mới lượt trị liệu";
                    deNgay.EditValue = this._NgayMacDinh;
                    seSoPhut.Value = 30;
                    _EditState = GeneralLibs.EditState.CreatingNew;
                }
                else
                {
                    try
                    {
                        this.Text = "Sửa lượt trị liệu";
                        var kmTheLieuTrinh = this._DoiTuong as KhoanMucHoSoKhamBenhTheLieuTrinh;
                        deNgay.EditValue = kmTheLieuTrinh.Ngay;
                        txtViTri.Text = kmTheLieuTrinh.ViTri;
                        txtKtv.Text = kmTheLieuTrinh.KTV;
                        meGhiChu.Text = kmTheLieuTrinh.GhiChu;
                        // A stored duration of zero or less shows as 30, which keeps it within the
                        // editor's range of 1 to 1440.
                        seSoPhut.Value = kmTheLieuTrinh.SoPhut <= 0 ? 30 : kmTheLieuTrinh.SoPhut;
                        seMucBaoHo1.Value = kmTheLieuTrinh.MucBaoHo1;
                        seMucBaoHo2.Value = kmTheLieuTrinh.MucBaoHo2;
                        seCsch.Value = kmTheLieuTrinh.CSCH;
                        seCsct.Value = kmTheLieuTrinh.CSCT;
                        _EditState = GeneralLibs.EditState.Modifying;
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        // A CustomException passes through unchanged; any other exception is
                        // rewrapped with only its message.
                        if (ex is CustomException)
                            throw ex;
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here, so FillData itself does not throw.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override bool CheckFullInfo()
        {
            // Each check throws at the first failing field instead of returning false, so the
            // method only ever returns true.
            if (deNgay.EditValue == null)
                throw new CustomException("Chưa chọn ngày thực hiện", ExceptionType.LackOfInputInfo);
            // Whitespace-only text counts as empty, matching the Trim applied when saving.
            if (txtViTri.Text.Trim() == "")
                throw new CustomException("Chưa điền vị trí điều trị", ExceptionType.LackOfInputInfo);
            if (txtKtv.Text.Trim() == "")
                throw new CustomException("Chưa điền KTV thực hiện", ExceptionType.LackOfInputInfo);
            if (seSoPhut.Value <= 0)
                throw new CustomException("Thời gian trị liệu phải lớn hơn 0 phút", ExceptionType.LackOfInputInfo);

            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            var kmTheLieuTrinh = this._DoiTuong as KhoanMucHoSoKhamBenhTheLieuTrinh;
            kmTheLieuTrinh.HoSoKhamBenhID = this._HoSoKhamBenhID;
            // DateTime is read rather than EditValue; the null check in CheckFullInfo covers the
            // empty case.
            kmTheLieuTrinh.Ngay = deNgay.DateTime;
            kmTheLieuTrinh.ViTri = txtViTri.Text.Trim();
            kmTheLieuTrinh.KTV = txtKtv.Text.Trim();
            // Notes are optional, so an empty memo is saved as an empty string.
            kmTheLieuTrinh.GhiChu = meGhiChu.Text.Trim();
            kmTheLieuTrinh.SoPhut = seSoPhut.Value;
            kmTheLieuTrinh.MucBaoHo1 = seMucBaoHo1.Value;
            kmTheLieuTrinh.MucBaoHo2 = seMucBaoHo2.Value;
            kmTheLieuTrinh.CSCH = seCsch.Value;
            kmTheLieuTrinh.CSCT = seCsct.Value;
            kmTheLieuTrinh.Ngay = deNgay.DateTime;
        }

        private void FrmEditAppointmentTheLieuTrinh_Load(object sender, EventArgs e)
        {

        }
    }
}
