using System;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;

namespace BasicForms
{
    /// <summary>
    /// Hộp thoại tìm chứng từ của danh sách chứng từ: số chứng từ, khoảng ngày, thứ tự. Khi bấm
    /// Đồng ý, GetDieuKienTimKiem ghi các giá trị vào điều kiện tìm kiếm của danh sách.
    /// </summary>
    public partial class FrmFindChungTu : FrmOKCancel
    {
        private DieuKienTimKiemChungTu _DieuKienTimKiem;

        public FrmFindChungTu()
            : this(new DieuKienTimKiemChungTu())
        {
        }

        public FrmFindChungTu(DieuKienTimKiemChungTu dieuKienTimKiem)
        {
            InitializeComponent();
            _DieuKienTimKiem = dieuKienTimKiem ?? new DieuKienTimKiemChungTu();
            txtSo.Text = _DieuKienTimKiem.So ?? "";
            if (_DieuKienTimKiem.TuNgay != null && !_DieuKienTimKiem.TuNgay.IsNull)
                dtTuNgay.DateTime = _DieuKienTimKiem.TuNgay.Date;
            if (_DieuKienTimKiem.DenNgay != null && !_DieuKienTimKiem.DenNgay.IsNull)
                dtDenNgay.DateTime = _DieuKienTimKiem.DenNgay.Date;
            chkTangDan.Checked = _DieuKienTimKiem.ASC;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (dtTuNgay.EditValue != null && dtDenNgay.EditValue != null && dtTuNgay.DateTime.Date > dtDenNgay.DateTime.Date)
            {
                FrmWarning.Show("Cảnh báo", "Từ ngày phải trước Đến ngày");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Ghi điều kiện người dùng nhập vào đối tượng điều kiện tìm kiếm và trả về nó.
        /// </summary>
        public DieuKienTimKiemChungTu GetDieuKienTimKiem()
        {
            _DieuKienTimKiem.So = txtSo.Text.Trim();
            _DieuKienTimKiem.TuNgay = dtTuNgay.EditValue == null ? new NullableDate()
                : new NullableDate(dtTuNgay.DateTime.Date);
            _DieuKienTimKiem.DenNgay = dtDenNgay.EditValue == null ? new NullableDate()
                : new NullableDate(dtDenNgay.DateTime.Date.AddDays(1).AddSeconds(-1));
            _DieuKienTimKiem.ASC = chkTangDan.Checked;
            return _DieuKienTimKiem;
        }
    }
}
