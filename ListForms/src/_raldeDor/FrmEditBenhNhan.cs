/*
 * Edits a BenhNhan record through an embedded UcBenhNhanInfo control. FillData either creates a
 * new record (CreatingNew) or copies the given one into the control (Modifying).
 * SetDoiTuongProperties copies the control's values back, and CheckFullInfo leaves validation to
 * the control. A scanned insurance-card string is parsed into the same fields, and the _EditState
 * set by FillData decides how.
 */
using System;
using System.Windows.Forms;
using Lists;
using GeneralLibs;

namespace ListForms._raldeDor
{
    public partial class FrmEditBenhNhan : FrmBaseEditForm
    {
        /// <summary>
        /// Passing null makes FillData create a new record; otherwise the given record is edited in
        /// place.
        /// </summary>
        public FrmEditBenhNhan(BenhNhan BenhNhan)
        {
            InitializeComponent();
            _DoiTuong = BenhNhan;
            ucBenhNhanInfo1.chkBenhNhanCu.Visible = false;
            // Setting Checked to true and then false leaves the hidden checkbox unchecked and
            // ensures its value changes at least once, whatever it started as.
            ucBenhNhanInfo1.chkBenhNhanCu.Checked = true;
            ucBenhNhanInfo1.chkBenhNhanCu.Checked = false;
        }
        #region Ham tu viet
        protected override void FillData()
        {
            ucBenhNhanInfo1.txtMa.Select();
            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới bệnh nhân";
                // SinhSo is called on the control after the new record exists; each branch sets
                // _EditState last, and the scan handler reads it.
                _DoiTuong = DanhMucBenhNhan.NewDoiTuong();
                ucBenhNhanInfo1.SinhSo();
                this._EditState = EditState.CreatingNew;                
            }
            else
            {
                this.Text = "Sửa thông tin bệnh nhân";
                ucBenhNhanInfo1.BenhNhanIDXemCRM = (_DoiTuong as BenhNhan).ID;
                ucBenhNhanInfo1.txtMa.Text = (_DoiTuong as BenhNhan).Ma;
                ucBenhNhanInfo1.txtTen.Text = (_DoiTuong as BenhNhan).Ten;
                ucBenhNhanInfo1.cmbCoQuan.EditValue = (_DoiTuong as BenhNhan).CoQuanID;
                ucBenhNhanInfo1.cmbGioiTinh.EditValue = (_DoiTuong as BenhNhan).GioiTinh;
                ucBenhNhanInfo1.cmbrDanToc.EditValue = (_DoiTuong as BenhNhan).DanToc;
                // A null birth date leaves both date inputs untouched; otherwise the static
                // NhapNgaySinhDayDu chooses between the full date and only its year, e.g. "1990".
                if (!(_DoiTuong as BenhNhan).NgaySinh.IsNull)
                {
                    if (UcBenhNhanInfo.NhapNgaySinhDayDu)
                        ucBenhNhanInfo1.dateNgaySinh.EditValue = (_DoiTuong as BenhNhan).NgaySinh.Date;
                    else
                        ucBenhNhanInfo1.nmrNamSinh.Text = (_DoiTuong as BenhNhan).NgaySinh.Date.Year.ToString();
                }                    
                ucBenhNhanInfo1.nmrTuoi.Text = (_DoiTuong as BenhNhan).Tuoi.ToString();
                ucBenhNhanInfo1.txtDienTHoai.Text = (_DoiTuong as BenhNhan).DienThoai;
                ucBenhNhanInfo1.txtEmail.Text = (_DoiTuong as BenhNhan).Email;
                ucBenhNhanInfo1.cmbrNgheNghiep.EditValue = (_DoiTuong as BenhNhan).NgheNghiep;
                ucBenhNhanInfo1.cmbrNoiLamViec.EditValue = (_DoiTuong as BenhNhan).NoiLamViec;
                ucBenhNhanInfo1.txtNguoiThan.EditValue = (_DoiTuong as BenhNhan).NguoiThan;
                ucBenhNhanInfo1.txtDiaChi.Text = (_DoiTuong as BenhNhan).DiaChi;
                ucBenhNhanInfo1.txtSoCMND.Text = (_DoiTuong as BenhNhan).SoCMND;
                ucBenhNhanInfo1.txtMaSoThue.Text = (_DoiTuong as BenhNhan).MaSoThue;                
                ucBenhNhanInfo1.txtSoTheBHYT.Text = (_DoiTuong as BenhNhan).SoTheBHYT;
                this._EditState = EditState.Modifying;
            }
        }

        protected override Boolean CheckFullInfo() { return ucBenhNhanInfo1.CheckFullinfo(); }

        /// <summary>
        /// Text fields are trimmed; GioiTinh takes the combo's EditValue cast to String, while
        /// DanToc, NgheNghiep and NoiLamViec take the displayed Text.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as BenhNhan).Ma = ucBenhNhanInfo1.txtMa.Text.Trim();
            (_DoiTuong as BenhNhan).Ten = ucBenhNhanInfo1.txtTen.Text.Trim();
            (_DoiTuong as BenhNhan).GioiTinh = (String)ucBenhNhanInfo1.cmbGioiTinh.EditValue;
            (_DoiTuong as BenhNhan).DanToc = ucBenhNhanInfo1.cmbrDanToc.Text.Trim();
            // Exceptions here are swallowed and the record keeps its previous value; e.g. an empty
            // age box makes Convert.ToInt32 throw, so Tuoi is left as it was.
            try { (_DoiTuong as BenhNhan).NgaySinh = ucBenhNhanInfo1.LayNgaySinh(); }
            catch (Exception) { }
            
            try { (_DoiTuong as BenhNhan).Tuoi = Convert.ToInt32(ucBenhNhanInfo1.nmrTuoi.Text); }
            catch (Exception) { }
            try
            {
                // If the combo value cannot be cast to Guid, the cast throws and the catch leaves
                // CoQuanID unchanged.
                if (ucBenhNhanInfo1.cmbCoQuan.EditValue != null || (Guid)ucBenhNhanInfo1.cmbCoQuan.EditValue != Guid.Empty)
                    (_DoiTuong as BenhNhan).CoQuanID = (Guid)ucBenhNhanInfo1.cmbCoQuan.EditValue;
            }
            catch (Exception) { }

            (_DoiTuong as BenhNhan).DienThoai = ucBenhNhanInfo1.txtDienTHoai.Text.Trim();
            (_DoiTuong as BenhNhan).Email = ucBenhNhanInfo1.txtEmail.Text.Trim();
            (_DoiTuong as BenhNhan).NgheNghiep = ucBenhNhanInfo1.cmbrNgheNghiep.Text.Trim();
            (_DoiTuong as BenhNhan).NoiLamViec = ucBenhNhanInfo1.cmbrNoiLamViec.Text.Trim();
            (_DoiTuong as BenhNhan).NguoiThan = ucBenhNhanInfo1.txtNguoiThan.Text.Trim();
            (_DoiTuong as BenhNhan).DiaChi = ucBenhNhanInfo1.txtDiaChi.Text.Trim();
            (_DoiTuong as BenhNhan).SoCMND = ucBenhNhanInfo1.txtSoCMND.Text.Trim();
            (_DoiTuong as BenhNhan).MaSoThue = ucBenhNhanInfo1.txtMaSoThue.Text.Trim();
            (_DoiTuong as BenhNhan).SoTheBHYT = ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim();
        }
        #endregion

        /// <summary>
        /// Runs on every edit of the scan box, so partial input is ignored until the text ends with
        /// "|$".
        /// </summary>
        private void txtQRCodeBHYT_EditValueChanged(object sender, EventArgs e)
        {
            String listMaHoaThe = txtQRCodeBHYT.Text;
            String SoBHYT = "";
            String HoTen = "";
            String NgaySinh = "";
            String GioiTinh = "";
            String DiaChi = "";

            try
            {
                if (listMaHoaThe.Trim().EndsWith("|$"))
                {
                    // Parts are 0 card number, 1 hex-encoded name, 2 raw birth date for
                    // DatNgaySinhTuThe, 3 gender code, 4 hex-encoded address; the trailing "$"
                    // becomes an unused extra part.
                    String[] NoiDungThe = listMaHoaThe.Split('|');
                    SoBHYT = NoiDungThe[0];
                    HoTen = CommonLib.HextoString(NoiDungThe[1]);
                    NgaySinh = NoiDungThe[2];

                    GioiTinh = NoiDungThe[3];
                    // Code 1 maps to Nam and 2 to Nữ; any other value is kept as scanned.
                    if (GioiTinh.Trim() == "1") GioiTinh = "Nam";
                    else if (GioiTinh.Trim() == "2") GioiTinh = "Nữ";

                    DiaChi = CommonLib.HextoString(NoiDungThe[4]);

                    // A new record is filled directly; a record being modified gets the same five
                    // fields only after the user answers Yes; in any other state nothing is
                    // written.
                    if (this._EditState == EditState.CreatingNew)
                    {
                        ucBenhNhanInfo1.txtTen.Text = HoTen;
                        ucBenhNhanInfo1.DatNgaySinhTuThe(NgaySinh);
                        ucBenhNhanInfo1.cmbGioiTinh.EditValue = GioiTinh;
                        ucBenhNhanInfo1.txtDiaChi.Text = DiaChi;
                        ucBenhNhanInfo1.txtSoTheBHYT.Text = SoBHYT;
                    }
                    else if (this._EditState == EditState.Modifying)
                    {
                        if (MessageBox.Show
                            ("Bệnh nhân này đang ở trạng thái sửa." +
                            "\nBạn có muốn cập nhật lại: họ tên, tuổi, năm sinh, địa chỉ của bệnh nhân theo thông tin BHYT không?",
                            "Thông báo",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ucBenhNhanInfo1.txtTen.Text = HoTen;
                            ucBenhNhanInfo1.DatNgaySinhTuThe(NgaySinh);
                            ucBenhNhanInfo1.cmbGioiTinh.EditValue = GioiTinh;
                            ucBenhNhanInfo1.txtDiaChi.Text = DiaChi;
                            ucBenhNhanInfo1.txtSoTheBHYT.Text = SoBHYT;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached when there are fewer than five parts or any call in the block throws;
                // fields already written before the failure stay changed.
                MessageBox.Show("Lỗi khi đọc thẻ: không dịch được thông tin thẻ!");
            }
        }
    }
}
