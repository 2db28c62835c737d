using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;

namespace KeToanTongHop
{
    /// <summary>
    /// Automatic period-end closing voucher: the closing-entry voucher (FrmEditPhieuKetChuyen)
    /// whose lines are worked out from the closing rules (KetChuyen, in SoTT order). For each chosen
    /// rule, the "from" account and every account under it are closed into the "to" account with
    /// what is posted on each itself at the voucher date: a debit balance gives Nợ TK đến / Có TK
    /// đi, a credit balance Nợ TK đi / Có TK đến; lines already made count towards later rules.
    /// The lines are in the booking currency. A new voucher is filled when it opens; "Tính kết
    /// chuyển" fills it again for the date shown.
    /// </summary>
    public partial class FrmEditPhieuKetChuyenTuDong : FrmEditPhieuKetChuyen
    {
        private ChungTu _ChungTuNguonCopy = null;

        public FrmEditPhieuKetChuyenTuDong(ChungTu chungTu) : base(chungTu)
        {
            InitializeComponentTuDong();
        }

        public FrmEditPhieuKetChuyenTuDong(ChungTu chungTuGocCopy, ChungTu chungTuNew) : base(chungTuNew)
        {
            InitializeComponentTuDong();
            _IsCopy = true;
            _ChungTuGocCopy = chungTuGocCopy;
            _ChungTuNguonCopy = chungTuGocCopy;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode) return;
            try
            {
                this.Text = "Phiếu kết chuyển tự động";
                btnTinhKetChuyen.Enabled = _EditState == EditState.CreatingNew || _EditState == EditState.Modifying;
                if (_ChungTu.ChungTuID == Guid.Empty && _EditState == EditState.CreatingNew)
                {
                    if (_ChungTuNguonCopy != null)
                        txtLyDo.EditValue = _ChungTuNguonCopy.DienGiai;
                    else
                        txtLyDo.EditValue = string.Format("Kết chuyển cuối kỳ đến ngày {0:dd/MM/yyyy}", dateNgay.DateTime);
                    TinhKetChuyen();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void SetEditState(EditState editState)
        {
            base.SetEditState(editState);
            if (btnTinhKetChuyen != null)
                btnTinhKetChuyen.Enabled = editState == EditState.CreatingNew || editState == EditState.Modifying;
        }

        private void btnTinhKetChuyen_Click(object sender, EventArgs e)
        {
            try
            {
                TinhKetChuyen();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Replaces the voucher lines with the closing entries at the end of the voucher's day.
        /// </summary>
        private void TinhKetChuyen()
        {
            DateTime thoiDiem = dateNgay.DateTime.Date.AddDays(1).AddSeconds(-1);
            List<KetChuyen> rules = new List<KetChuyen>();
            foreach (KetChuyen kc in DanhMucKetChuyen.Instance)
            {
                if (kc.DataRow["Chon"] is bool && !(bool)kc.DataRow["Chon"]) continue;
                if (kc.TaiKhoanDi == null || kc.TaiKhoanDen == null) continue;
                rules.Add(kc);
            }
            rules.Sort((a, b) => (a.DataRow["SoTT"] is int ? (int)a.DataRow["SoTT"] : 0).CompareTo(b.DataRow["SoTT"] is int ? (int)b.DataRow["SoTT"] : 0));

            radio1No1Co.Checked = true;
            _ChungTu.DanhSachKhoanMuc.Clear();
            // Debit-minus-credit of the lines made so far, per account, so that a later rule
            // (e.g. 911 into 421) closes the balance left by the earlier ones (511, 632 into 911).
            Dictionary<Guid, decimal> phatSinhPhieu = new Dictionary<Guid, decimal>();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                foreach (KetChuyen kc in rules)
                {
                    foreach (TaiKhoan tk in DanhMucTaiKhoan.Instance)
                    {
                        // The account and every account under it, on any level: the program posts
                        // on parents too (cost of goods on 632, which has 6321). An account's
                        // balance takes in its children's postings, so what sits on the account
                        // itself is its balance less theirs.
                        if (!ThuocTaiKhoan(tk, kc.TaiKhoanDi.ID)) continue;
                        decimal chenhLech = ChenhLech(cmd, thoiDiem, tk.ID);
                        foreach (TaiKhoan con in DanhMucTaiKhoan.GetByParent(tk.ID))
                            chenhLech -= ChenhLech(cmd, thoiDiem, con.ID);
                        if (phatSinhPhieu.ContainsKey(tk.ID)) chenhLech += phatSinhPhieu[tk.ID];
                        if (chenhLech == 0) continue;

                        KhoanMucChungTu km = _ChungTu.DanhSachKhoanMuc.CreateNew();
                        km.ChungTuID = _ChungTu.ChungTuID;
                        if (chenhLech > 0)
                        {
                            km.TaiKhoan1ID = kc.TaiKhoanDen.ID;
                            km.TaiKhoan2ID = tk.ID;
                        }
                        else
                        {
                            km.TaiKhoan1ID = tk.ID;
                            km.TaiKhoan2ID = kc.TaiKhoanDen.ID;
                        }
                        km.Value1 = Math.Abs(chenhLech);
                        km.Value2 = Math.Abs(chenhLech);
                        km.Text1 = kc.DataRow["DienGiai"] as string ?? string.Format("Kết chuyển {0} sang {1}", tk.SoHieu, kc.TaiKhoanDen.SoHieu);
                        _ChungTu.DanhSachKhoanMuc.Add(km);
                        CongPhatSinh(phatSinhPhieu, km.TaiKhoan1ID, Math.Abs(chenhLech));
                        CongPhatSinh(phatSinhPhieu, km.TaiKhoan2ID, -Math.Abs(chenhLech));
                    }
                }
            }
            if (_ChungTu.DanhSachKhoanMuc.DataTable.Rows.Count == 0)
                FrmWarning.Show("Thông báo", "Không có số dư nào cần kết chuyển đến ngày này");
        }

        private static decimal ChenhLech(SqlCommand cmd, DateTime thoiDiem, Guid taiKhoanID)
        {
            SoDuTaiKhoan sd = SoDuTaiKhoan.CalculateSoDuTheoTungTaiKhoanSauBuTru(cmd, thoiDiem, taiKhoanID);
            return sd.DuNo - sd.DuCo;
        }

        private static bool ThuocTaiKhoan(TaiKhoan tk, Guid taiKhoanID)
        {
            for (; tk != null; tk = tk.TaiKhoanCha)
                if (tk.ID == taiKhoanID) return true;
            return false;
        }

        /// <summary>
        /// The lines are in the booking currency (Value2 = Value1): the voucher carries that
        /// currency and its rate, which the postings are converted by.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();
            TienTe tienHoachToan = DanhMucTienTe.Instance.GetTienHoachToan();
            _ChungTu.TienTeID = tienHoachToan.ID;
            _ChungTu.TyGiaThucTe = tienHoachToan.TyGia;
        }

        private static void CongPhatSinh(Dictionary<Guid, decimal> phatSinh, Guid taiKhoanID, decimal soTien)
        {
            phatSinh[taiKhoanID] = (phatSinh.ContainsKey(taiKhoanID) ? phatSinh[taiKhoanID] : 0) + soTien;
        }
    }
}
