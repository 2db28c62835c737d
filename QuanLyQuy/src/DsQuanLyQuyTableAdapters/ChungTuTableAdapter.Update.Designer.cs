#pragma warning disable 1591

namespace QuanLyQuy.DsQuanLyQuyTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class ChungTuTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(System.Guid ChungTuID, System.Nullable<System.Guid> LoaiChungTuID,
                    string So, System.DateTime Ngay, System.Nullable<System.DateTime> NgayGhiSo,
                    System.Nullable<System.Guid> ChungTuLienQuanID, System.Nullable<System.Guid> ChungTuGocID,
                    string SoChungTuGoc, System.Nullable<System.DateTime> NgayChungTuGoc,
                    System.Nullable<System.Guid> DoiTuongNghiepVu1ID,
                    System.Nullable<System.Guid> DoiTuongNghiepVu2ID, string TenNguoiThucHien,
                    string DienGiai, System.Nullable<System.Guid> TienTeID, decimal TyGiaThucTe,
                    decimal SoTienNT, System.Nullable<decimal> SoTienQD, System.Nullable<bool> DinhKhoan,
                    System.Nullable<bool> GhiSo, System.Nullable<bool> HoaDonDaKiemTra, string Text1,
                    string Text2, System.Nullable<decimal> Value1, System.Nullable<decimal> Value2,
                    System.Nullable<decimal> Value3, System.Nullable<decimal> Value4,
                    System.Nullable<decimal> Value5, System.Nullable<decimal> Value6,
                    System.Nullable<decimal> Value7, System.Nullable<decimal> Value8,
                    System.Nullable<decimal> Value9, System.Nullable<decimal> Value10,
                    System.Nullable<decimal> Value11, System.Nullable<decimal> Value12,
                    System.Nullable<decimal> Value13, System.Nullable<System.Guid> ThueSuat1ID,
                    System.Nullable<System.Guid> TaiKhoan1ID, System.Nullable<System.Guid> TaiKhoan2ID,
                    System.Nullable<System.Guid> TaiKhoan3ID, System.Nullable<System.Guid> TaiKhoan4ID,
                    System.Nullable<System.Guid> Kho1ID, System.Nullable<System.Guid> Kho2ID,
                    System.Nullable<System.Guid> DangNhapID, System.Nullable<System.Guid> DangXuatID,
                    System.Nullable<bool> TrueFalse1, System.Nullable<System.DateTime> DateTime1,
                    System.Nullable<System.DateTime> DateTime2, System.Nullable<System.Guid> UserID,
                    System.Nullable<byte> State, System.Nullable<System.Guid> LastEditByUserID,
                    System.Nullable<System.DateTime> LastUpdated,
                    System.Nullable<System.Guid> PhuongThucThanhToanMuaBanHangID, string SoKhongKemSoMay,
                    System.Nullable<bool> NoiBo, System.Nullable<bool> DaThanhToan,
                    System.Nullable<System.Guid> ChungTuThanhToanID, System.Guid Original_ChungTuID,
                    System.Nullable<System.Guid> Original_LoaiChungTuID, string Original_So,
                    System.DateTime Original_Ngay, System.Nullable<System.DateTime> Original_NgayGhiSo,
                    System.Nullable<System.Guid> Original_ChungTuLienQuanID,
                    System.Nullable<System.Guid> Original_ChungTuGocID, string Original_SoChungTuGoc,
                    System.Nullable<System.DateTime> Original_NgayChungTuGoc,
                    System.Nullable<System.Guid> Original_DoiTuongNghiepVu1ID,
                    System.Nullable<System.Guid> Original_DoiTuongNghiepVu2ID,
                    string Original_TenNguoiThucHien, string Original_DienGiai,
                    System.Nullable<System.Guid> Original_TienTeID, decimal Original_TyGiaThucTe,
                    decimal Original_SoTienNT, System.Nullable<decimal> Original_SoTienQD,
                    System.Nullable<bool> Original_DinhKhoan, System.Nullable<bool> Original_GhiSo,
                    System.Nullable<bool> Original_HoaDonDaKiemTra, string Original_Text1,
                    string Original_Text2, System.Nullable<decimal> Original_Value1,
                    System.Nullable<decimal> Original_Value2, System.Nullable<decimal> Original_Value3,
                    System.Nullable<decimal> Original_Value4, System.Nullable<decimal> Original_Value5,
                    System.Nullable<decimal> Original_Value6, System.Nullable<decimal> Original_Value7,
                    System.Nullable<decimal> Original_Value8, System.Nullable<decimal> Original_Value9,
                    System.Nullable<decimal> Original_Value10, System.Nullable<decimal> Original_Value11,
                    System.Nullable<decimal> Original_Value12, System.Nullable<decimal> Original_Value13,
                    System.Nullable<System.Guid> Original_ThueSuat1ID, System.Nullable<System.Guid> Original_TaiKhoan1ID,
                    System.Nullable<System.Guid> Original_TaiKhoan2ID, System.Nullable<System.Guid> Original_TaiKhoan3ID,
                    System.Nullable<System.Guid> Original_TaiKhoan4ID, System.Nullable<System.Guid> Original_Kho1ID,
                    System.Nullable<System.Guid> Original_Kho2ID, System.Nullable<System.Guid> Original_DangNhapID,
                    System.Nullable<System.Guid> Original_DangXuatID, System.Nullable<bool> Original_TrueFalse1,
                    System.Nullable<System.DateTime> Original_DateTime1, System.Nullable<System.DateTime> Original_DateTime2,
                    System.Nullable<System.Guid> Original_UserID, System.Nullable<byte> Original_State,
                    System.Nullable<System.Guid> Original_LastEditByUserID, System.Nullable<System.DateTime> Original_LastUpdated,
                    System.Nullable<System.Guid> Original_PhuongThucThanhToanMuaBanHangID, string Original_SoKhongKemSoMay,
                    System.Nullable<bool> Original_NoiBo, System.Nullable<bool> Original_DaThanhToan,
                    System.Nullable<System.Guid> Original_ChungTuThanhToanID) {
            this.Adapter.UpdateCommand.Parameters[0].Value = ((object)(ChungTuID));
            if ((LoaiChungTuID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(LoaiChungTuID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((So == null)) {
                throw new global::System.ArgumentNullException("So");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(So));
            }
            this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(Ngay));
            if ((NgayGhiSo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(NgayGhiSo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ChungTuLienQuanID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(ChungTuLienQuanID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ChungTuGocID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(ChungTuGocID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((SoChungTuGoc == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(SoChungTuGoc));
            }
            if ((NgayChungTuGoc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(NgayChungTuGoc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((DoiTuongNghiepVu1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(DoiTuongNghiepVu1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((DoiTuongNghiepVu2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(DoiTuongNghiepVu2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((TenNguoiThucHien == null)) {
                throw new global::System.ArgumentNullException("TenNguoiThucHien");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(TenNguoiThucHien));
            }
            if ((DienGiai == null)) {
                throw new global::System.ArgumentNullException("DienGiai");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(DienGiai));
            }
            if ((TienTeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(TienTeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(TyGiaThucTe));
            this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(SoTienNT));
            if ((SoTienQD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(SoTienQD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((DinhKhoan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(DinhKhoan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((GhiSo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(GhiSo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((HoaDonDaKiemTra.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(HoaDonDaKiemTra.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Text1 == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(Text1));
            }
            if ((Text2 == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(Text2));
            }
            if ((Value1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(Value1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Value2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(Value2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Value3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(Value3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((Value4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(Value4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Value5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(Value5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((Value6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(Value6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Value7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(Value7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((Value8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(Value8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((Value9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(Value9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Value10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(Value10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Value11.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(Value11.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((Value12.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(Value12.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Value13.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(Value13.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((ThueSuat1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(ThueSuat1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((object)(TaiKhoan1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(TaiKhoan2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan3ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(TaiKhoan3ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan4ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(TaiKhoan4ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Kho1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(Kho1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((Kho2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(Kho2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((DangNhapID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(DangNhapID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((DangXuatID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(DangXuatID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((TrueFalse1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(TrueFalse1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((DateTime1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(DateTime1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((DateTime2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(DateTime2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((UserID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(UserID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((State.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(State.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((LastEditByUserID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(LastEditByUserID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((LastUpdated.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(LastUpdated.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((PhuongThucThanhToanMuaBanHangID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(PhuongThucThanhToanMuaBanHangID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((SoKhongKemSoMay == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(SoKhongKemSoMay));
            }
            if ((NoiBo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(NoiBo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((DaThanhToan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(DaThanhToan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((ChungTuThanhToanID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(ChungTuThanhToanID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(Original_ChungTuID));
            if ((Original_LoaiChungTuID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(Original_LoaiChungTuID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((Original_So == null)) {
                throw new global::System.ArgumentNullException("Original_So");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(Original_So));
            }
            this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(Original_Ngay));
            if ((Original_NgayGhiSo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(Original_NgayGhiSo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            if ((Original_ChungTuLienQuanID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(Original_ChungTuLienQuanID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            if ((Original_ChungTuGocID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(Original_ChungTuGocID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            if ((Original_SoChungTuGoc == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(Original_SoChungTuGoc));
            }
            if ((Original_NgayChungTuGoc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(Original_NgayChungTuGoc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            if ((Original_DoiTuongNghiepVu1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(Original_DoiTuongNghiepVu1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((Original_DoiTuongNghiepVu2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(Original_DoiTuongNghiepVu2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            if ((Original_TenNguoiThucHien == null)) {
                throw new global::System.ArgumentNullException("Original_TenNguoiThucHien");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(Original_TenNguoiThucHien));
            }
            if ((Original_DienGiai == null)) {
                throw new global::System.ArgumentNullException("Original_DienGiai");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(Original_DienGiai));
            }
            if ((Original_TienTeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(Original_TienTeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(Original_TyGiaThucTe));
            this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(Original_SoTienNT));
            if ((Original_SoTienQD.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(Original_SoTienQD.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((Original_DinhKhoan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(Original_DinhKhoan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Original_GhiSo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(Original_GhiSo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            if ((Original_HoaDonDaKiemTra.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(Original_HoaDonDaKiemTra.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((Original_Text1 == null)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(Original_Text1));
            }
            if ((Original_Text2 == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(Original_Text2));
            }
            if ((Original_Value1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(Original_Value1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_Value2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(Original_Value2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_Value3.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(Original_Value3.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_Value4.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(Original_Value4.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_Value5.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(Original_Value5.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_Value6.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(Original_Value6.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_Value7.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(Original_Value7.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_Value8.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((object)(Original_Value8.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            if ((Original_Value9.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((object)(Original_Value9.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((Original_Value10.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((object)(Original_Value10.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((Original_Value11.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((object)(Original_Value11.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_Value12.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((object)(Original_Value12.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_Value13.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((object)(Original_Value13.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_ThueSuat1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((object)(Original_ThueSuat1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_TaiKhoan1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((object)(Original_TaiKhoan1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_TaiKhoan2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((object)(Original_TaiKhoan2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_TaiKhoan3ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((object)(Original_TaiKhoan3ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            if ((Original_TaiKhoan4ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((object)(Original_TaiKhoan4ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            if ((Original_Kho1ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((object)(Original_Kho1ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_Kho2ID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(Original_Kho2ID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((Original_DangNhapID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(Original_DangNhapID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            if ((Original_DangXuatID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(Original_DangXuatID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            if ((Original_TrueFalse1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(Original_TrueFalse1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            if ((Original_DateTime1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(Original_DateTime1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            if ((Original_DateTime2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(Original_DateTime2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_UserID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(Original_UserID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            if ((Original_State.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(Original_State.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            if ((Original_LastEditByUserID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(Original_LastEditByUserID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            if ((Original_LastUpdated.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(Original_LastUpdated.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            if ((Original_PhuongThucThanhToanMuaBanHangID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(Original_PhuongThucThanhToanMuaBanHangID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            if ((Original_SoKhongKemSoMay == null)) {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(Original_SoKhongKemSoMay));
            }
            if ((Original_NoiBo.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(Original_NoiBo.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            if ((Original_DaThanhToan.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(Original_DaThanhToan.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = global::System.DBNull.Value;
            }
            if ((Original_ChungTuThanhToanID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(Original_ChungTuThanhToanID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
