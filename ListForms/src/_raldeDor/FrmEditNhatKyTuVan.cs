using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Editor of one entry of the consultation log: when, who (name, phone), through which
    /// booking channel, what they asked for, and when they registered to come.
    /// </summary>
    public class FrmEditNhatKyTuVan : FrmEditDanhMucTheoCot
    {
        /// <summary>
        /// A new entry's Ngay defaults to CommonLib.GetSystemDateTime(); the date editor is
        /// refreshed from that value in FillData.
        /// </summary>
        public FrmEditNhatKyTuVan(NhatKyTuVan nhatKy)
        {
            Init(nhatKy, DanhMucNhatKyTuVan.Instance, () => DanhMucNhatKyTuVan.Instance.NewDoiTuong(), "nhật ký tư vấn");
            AddDate("Ngay", "Ngày", true);
            AddText("HoTen", "Họ tên", true);
            AddText("SoDienThoai", "Số điện thoại", false);
            AddLookup("KenhDangKyKham1", "Kênh đăng ký khám", false, ((DanhMucDoiTuong)DanhMucKenhDangKyKham.Instance).DataView, "Ten", "Tên");
            AddText("KhachDinhHuongKham", "Khách định hướng khám", false);
            AddText("CuocGoiDen", "Cuộc gọi đến", false);
            AddText("MucDichKham", "Mục đích khám", false);
            AddText("DangKyGioKham", "Đăng ký giờ khám", false);
            AddDate("DangKyNgayDen", "Đăng ký ngày đến", false);
            AddDate("NgayDen", "Ngày đến", false);
            AddMemo("GhiChu", "Ghi chú");
            this.Name = "FrmEditNhatKyTuVan";
        }

        protected override void NewDefaults(DataRow row)
        {
            row["Ngay"] = CommonLib.GetSystemDateTime();
        }

        protected override void FillData()
        {
            base.FillData();
            // Only when creating: the date editor is set from the row again after base.FillData so
            // it shows the default from NewDefaults. If no DateEdit named txtNgay is found,
            // nothing changes.
            if (_EditState == EditState.CreatingNew)
            {
                System.Windows.Forms.Control date = this.Controls["txtNgay"];
                if (date is DevExpress.XtraEditors.DateEdit) (date as DevExpress.XtraEditors.DateEdit).EditValue = _DoiTuong.DataRow["Ngay"];
            }
        }

        /// <summary>The text column KenhDangKyKham keeps the chosen channel's name too.</summary>
        protected override void SetDoiTuongProperties()
        {
            base.SetDoiTuongProperties();
            DataRow row = _DoiTuong.DataRow;
            // Runs only when a channel ID is set. If the ID is not in the channel list,
            // KenhDangKyKham keeps its old text.
            if (row["KenhDangKyKham1"] is Guid)
            {
                KenhDangKyKham kenh = DanhMucKenhDangKyKham.Instance.GetByID((Guid)row["KenhDangKyKham1"]);
                if (kenh != null) row["KenhDangKyKham"] = CommonLib.ConvertToString(kenh.DataRow["Ten"]);
            }
        }
    }
}
