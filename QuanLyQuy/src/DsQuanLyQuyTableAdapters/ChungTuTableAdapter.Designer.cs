namespace QuanLyQuy.DsQuanLyQuyTableAdapters {
    public partial class ChungTuTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(System.Guid ChungTuID, System.Nullable<System.Guid> LoaiChungTuID, string So, System.DateTime Ngay, System.Nullable<System.DateTime> NgayGhiSo, System.Nullable<System.Guid> ChungTuLienQuanID, System.Nullable<System.Guid> ChungTuGocID, string SoChungTuGoc, System.Nullable<System.DateTime> NgayChungTuGoc, System.Nullable<System.Guid> DoiTuongNghiepVu1ID, System.Nullable<System.Guid> DoiTuongNghiepVu2ID, string TenNguoiThucHien, string DienGiai, System.Nullable<System.Guid> TienTeID, decimal TyGiaThucTe, decimal SoTienNT, System.Nullable<decimal> SoTienQD, System.Nullable<bool> DinhKhoan, System.Nullable<bool> GhiSo, System.Nullable<bool> HoaDonDaKiemTra, string Text1, string Text2, System.Nullable<decimal> Value1, System.Nullable<decimal> Value2, System.Nullable<decimal> Value3, System.Nullable<decimal> Value4, System.Nullable<decimal> Value5, System.Nullable<decimal> Value6, System.Nullable<decimal> Value7, System.Nullable<decimal> Value8, System.Nullable<decimal> Value9, System.Nullable<decimal> Value10, System.Nullable<decimal> Value11, System.Nullable<decimal> Value12, System.Nullable<decimal> Value13, System.Nullable<System.Guid> ThueSuat1ID, System.Nullable<System.Guid> TaiKhoan1ID, System.Nullable<System.Guid> TaiKhoan2ID, System.Nullable<System.Guid> TaiKhoan3ID, System.Nullable<System.Guid> TaiKhoan4ID, System.Nullable<System.Guid> Kho1ID, System.Nullable<System.Guid> Kho2ID, System.Nullable<System.Guid> DangNhapID, System.Nullable<System.Guid> DangXuatID, System.Nullable<bool> TrueFalse1, System.Nullable<System.DateTime> DateTime1, System.Nullable<System.DateTime> DateTime2, System.Nullable<System.Guid> UserID, System.Nullable<byte> State, System.Nullable<System.Guid> LastEditByUserID, System.Nullable<System.DateTime> LastUpdated, System.Nullable<System.Guid> PhuongThucThanhToanMuaBanHangID, string SoKhongKemSoMay, System.Nullable<bool> NoiBo, System.Nullable<bool> DaThanhToan, System.Nullable<System.Guid> ChungTuThanhToanID) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((System.Guid)(ChungTuID));
            if ((LoaiChungTuID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((System.Guid)(LoaiChungTuID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((So == null)) {
                throw new global::System.ArgumentNullException("So");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(So));
            }
            this.Adapter.InsertCommand.Parameters[3].Value = ((System.DateTime)(Ngay));
            if ((NgayGhiSo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((System.DateTime)(NgayGhiSo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ChungTuLienQuanID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((System.Guid)(ChungTuLienQuanID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ChungTuGocID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((System.Guid)(ChungTuGocID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((SoChungTuGoc == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(SoChungTuGoc));
            }
            if ((NgayChungTuGoc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((System.DateTime)(NgayChungTuGoc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((DoiTuongNghiepVu1ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((System.Guid)(DoiTuongNghiepVu1ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((DoiTuongNghiepVu2ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((System.Guid)(DoiTuongNghiepVu2ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((TenNguoiThucHien == null)) {
                throw new global::System.ArgumentNullException("TenNguoiThucHien");
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(TenNguoiThucHien));
            }
            if ((DienGiai == null)) {
                throw new global::System.ArgumentNullException("DienGiai");
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(DienGiai));
            }
            if ((TienTeID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((System.Guid)(TienTeID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(TyGiaThucTe));
            this.Adapter.InsertCommand.Parameters[15].Value = ((decimal)(SoTienNT));
            if ((SoTienQD.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(SoTienQD.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((DinhKhoan.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((bool)(DinhKhoan.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((GhiSo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((bool)(GhiSo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((HoaDonDaKiemTra.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((bool)(HoaDonDaKiemTra.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((Text1 == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(Text1));
            }
            if ((Text2 == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(Text2));
            }
            if ((Value1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((decimal)(Value1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((Value2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((decimal)(Value2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((Value3.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((decimal)(Value3.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((Value4.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((decimal)(Value4.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((Value5.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(Value5.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((Value6.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(Value6.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((Value7.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(Value7.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((Value8.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((decimal)(Value8.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((Value9.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((decimal)(Value9.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            if ((Value10.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((decimal)(Value10.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((Value11.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((decimal)(Value11.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((Value12.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(Value12.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((Value13.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((decimal)(Value13.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((ThueSuat1ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((System.Guid)(ThueSuat1ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan1ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((System.Guid)(TaiKhoan1ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan2ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((System.Guid)(TaiKhoan2ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan3ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((System.Guid)(TaiKhoan3ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((TaiKhoan4ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((System.Guid)(TaiKhoan4ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((Kho1ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((System.Guid)(Kho1ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((Kho2ID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((System.Guid)(Kho2ID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((DangNhapID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((System.Guid)(DangNhapID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((DangXuatID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((System.Guid)(DangXuatID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((TrueFalse1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((bool)(TrueFalse1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((DateTime1.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((System.DateTime)(DateTime1.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            if ((DateTime2.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((System.DateTime)(DateTime2.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((UserID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((System.Guid)(UserID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((State.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((byte)(State.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((LastEditByUserID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((System.Guid)(LastEditByUserID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((LastUpdated.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((System.DateTime)(LastUpdated.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((PhuongThucThanhToanMuaBanHangID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((System.Guid)(PhuongThucThanhToanMuaBanHangID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((SoKhongKemSoMay == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(SoKhongKemSoMay));
            }
            if ((NoiBo.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((bool)(NoiBo.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((DaThanhToan.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((bool)(DaThanhToan.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((ChungTuThanhToanID.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((System.Guid)(ChungTuThanhToanID.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
#pragma warning restore 1591
