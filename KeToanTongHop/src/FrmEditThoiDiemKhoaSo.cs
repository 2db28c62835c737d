/*
 * Works in two modes, chosen by whether the constructor received a ThoiDiemKhoaSo: null means add,
 * anything else means edit that object. Load fills in the date and note for editing, or proposes
 * the end of today when adding. OK requires a date and rejects a moment already used by another
 * closing point. It then inserts a new item or updates the given one, and writes a usage-log entry
 * in either case.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace KeToanTongHop
{
    /// <summary>
    /// Adds a closing point (a lock date: vouchers dated on or before it can no longer be posted
    /// or deleted) or changes the date and note of an existing one. Balances are not frozen here;
    /// FrmKhoaSoVaChotSoDu closes and freezes balances in one step.
    /// </summary>
    public partial class FrmEditThoiDiemKhoaSo : BasicForms.FrmOKCancel
    {
        ThoiDiemKhoaSo _ThoiDiemKhoaSo = null;

        public FrmEditThoiDiemKhoaSo(ThoiDiemKhoaSo thoiDiemKhoaSo)
        {
            InitializeComponent();
            _ThoiDiemKhoaSo = thoiDiemKhoaSo;
        }

        private void FrmEditThoiDiemKhoaSo_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            if (_ThoiDiemKhoaSo != null)
            {
                this.Text = "Sửa thời điểm khóa sổ";
                dateThoiDiem.DateTime = _ThoiDiemKhoaSo.ThoiDiem;
                txtDienGiai.Text = _ThoiDiemKhoaSo.DienGiai;
            }
            else
            {
                this.Text = "Thêm thời điểm khóa sổ";
                DateTime now = CommonLib.GetSystemDateTime();
                // The time is 23:59:59 so that every voucher dated today falls on or before the
                // proposed lock.
                dateThoiDiem.DateTime = new DateTime(now.Year, now.Month, now.Day, 23, 59, 59);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing value and blank editor text both count as no date.
                if (dateThoiDiem.EditValue == null || dateThoiDiem.Text.Trim() == "")
                    throw new CustomException("Hãy nhập thời điểm khóa sổ", ExceptionType.LackOfInputInfo);

                DateTime thoiDiem = dateThoiDiem.DateTime;
                // Moments must match to the second to clash. In edit mode the item's own ID is
                // skipped, so saving an unchanged date passes, while adding a point at the same
                // second as an existing one is refused.
                foreach (ThoiDiemKhoaSo trung in DanhMucThoiDiemKhoaSo.Instance)
                    if (trung.ThoiDiem == thoiDiem && (_ThoiDiemKhoaSo == null || trung.ID != _ThoiDiemKhoaSo.ID))
                        throw new CustomException(string.Format("Đã có thời điểm khóa sổ {0:dd/MM/yyyy HH:mm:ss}", thoiDiem), ExceptionType.InvalidInputInfo);

                if (_ThoiDiemKhoaSo == null)
                {
                    ThoiDiemKhoaSo item = DanhMucThoiDiemKhoaSo.Instance.NewDoiTuong();
                    item.ThoiDiem = thoiDiem;
                    item.ThucHienChotSoDu = false;
                    item.DienGiai = txtDienGiai.Text;
                    item.InsertToDB();
                    NhatKySuDung.Insert2DB("Thêm", string.Format("Thời điểm khóa sổ: {0}", item.ThoiDiem));
                }
                else
                {
                    // The old moment is kept before it is overwritten, so the log can show the
                    // change from old to new.
                    DateTime cu = _ThoiDiemKhoaSo.ThoiDiem;
                    _ThoiDiemKhoaSo.ThoiDiem = thoiDiem;
                    _ThoiDiemKhoaSo.DienGiai = txtDienGiai.Text;
                    _ThoiDiemKhoaSo.UpdateToDB();
                    NhatKySuDung.Insert2DB("Sửa", string.Format("Thời điểm khóa sổ: {0} thành {1}", cu, thoiDiem));
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
