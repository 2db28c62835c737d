namespace QuanLyKho {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsPhieuPhanBoPhiMuaNguyenVatLieu : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ChungTuDataTable : global::System.Data.TypedTableBase<ChungTuRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DangNhapIDColumn {
                get {
                    return this.columnDangNhapID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DangXuatIDColumn {
                get {
                    return this.columnDangXuatID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TrueFalse1Column {
                get {
                    return this.columnTrueFalse1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LyDoTangTaiSanCoDinhIDColumn {
                get {
                    return this.columnLyDoTangTaiSanCoDinhID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LyDoGiamTaiSanCoDinhIDColumn {
                get {
                    return this.columnLyDoGiamTaiSanCoDinhID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LyDoTangCongCuDungCuIDColumn {
                get {
                    return this.columnLyDoTangCongCuDungCuID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn LyDoGiamCongCuDungCuIDColumn {
                get {
                    return this.columnLyDoGiamCongCuDungCuID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn TaiSanCoDinhIDColumn {
                get {
                    return this.columnTaiSanCoDinhID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn CongCuDungCuIDColumn {
                get {
                    return this.columnCongCuDungCuID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DateTime1Column {
                get {
                    return this.columnDateTime1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataColumn DateTime2Column {
                get {
                    return this.columnDateTime2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ChungTuRow this[int index] {
                get {
                    return ((ChungTuRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ChungTuRowChangeEventHandler ChungTuRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ChungTuRowChangeEventHandler ChungTuRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ChungTuRowChangeEventHandler ChungTuRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event ChungTuRowChangeEventHandler ChungTuRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void AddChungTuRow(ChungTuRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ChungTuRow AddChungTuRow(int LoaiChungTuID, string So, System.DateTime Ngay, System.DateTime NgayGhiSo, ChungTuRow parentChungTuRowByFK_ChungTu_ChungTu, string SoChungTuGoc, System.DateTime NgayChungTuGoc, int DoiTuongNghiepVu1ID, int DoiTuongNghiepVu2ID, string TenNguoiThucHien, string DienGiai, int TienTeID, decimal TyGiaThucTe, decimal SoTienNT, decimal SoTienQD, bool DinhKhoan, bool GhiSo, string Text1, string Text2, decimal Value1, decimal Value2, decimal Value3, decimal Value4, decimal Value5, decimal Value6, int ThueSuat1ID, int TaiKhoan1ID, int TaiKhoan2ID, int TaiKhoan3ID, int TaiKhoan4ID, int Kho1ID, int Kho2ID, int VuViec1ID, int DangNhapID, int DangXuatID, bool TrueFalse1, int LyDoTangTaiSanCoDinhID, int LyDoGiamTaiSanCoDinhID, int LyDoTangCongCuDungCuID, int LyDoGiamCongCuDungCuID, int TaiSanCoDinhID, int CongCuDungCuID, System.DateTime DateTime1, System.DateTime DateTime2) {
                ChungTuRow rowChungTuRow = ((ChungTuRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        LoaiChungTuID,
                        So,
                        Ngay,
                        NgayGhiSo,
                        null,
                        SoChungTuGoc,
                        NgayChungTuGoc,
                        DoiTuongNghiepVu1ID,
                        DoiTuongNghiepVu2ID,
                        TenNguoiThucHien,
                        DienGiai,
                        TienTeID,
                        TyGiaThucTe,
                        SoTienNT,
                        SoTienQD,
                        DinhKhoan,
                        GhiSo,
                        Text1,
                        Text2,
                        Value1,
                        Value2,
                        Value3,
                        Value4,
                        Value5,
                        Value6,
                        ThueSuat1ID,
                        TaiKhoan1ID,
                        TaiKhoan2ID,
                        TaiKhoan3ID,
                        TaiKhoan4ID,
                        Kho1ID,
                        Kho2ID,
                        VuViec1ID,
                        DangNhapID,
                        DangXuatID,
                        TrueFalse1,
                        LyDoTangTaiSanCoDinhID,
                        LyDoGiamTaiSanCoDinhID,
                        LyDoTangCongCuDungCuID,
                        LyDoGiamCongCuDungCuID,
                        TaiSanCoDinhID,
                        CongCuDungCuID,
                        DateTime1,
                        DateTime2};
                if ((parentChungTuRowByFK_ChungTu_ChungTu != null)) {
                    columnValuesArray[5] = parentChungTuRowByFK_ChungTu_ChungTu[0];
                }
                rowChungTuRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowChungTuRow);
                return rowChungTuRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ChungTuRow FindByChungTuID(int ChungTuID) {
                return ((ChungTuRow)(this.Rows.Find(new object[] {
                            ChungTuID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ChungTuDataTable cln = ((ChungTuDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ChungTuDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnChungTuID = base.Columns["ChungTuID"];
                this.columnLoaiChungTuID = base.Columns["LoaiChungTuID"];
                this.columnSo = base.Columns["So"];
                this.columnNgay = base.Columns["Ngay"];
                this.columnNgayGhiSo = base.Columns["NgayGhiSo"];
                this.columnChungTuGocID = base.Columns["ChungTuGocID"];
                this.columnSoChungTuGoc = base.Columns["SoChungTuGoc"];
                this.columnNgayChungTuGoc = base.Columns["NgayChungTuGoc"];
                this.columnDoiTuongNghiepVu1ID = base.Columns["DoiTuongNghiepVu1ID"];
                this.columnDoiTuongNghiepVu2ID = base.Columns["DoiTuongNghiepVu2ID"];
                this.columnTenNguoiThucHien = base.Columns["TenNguoiThucHien"];
                this.columnDienGiai = base.Columns["DienGiai"];
                this.columnTienTeID = base.Columns["TienTeID"];
                this.columnTyGiaThucTe = base.Columns["TyGiaThucTe"];
                this.columnSoTienNT = base.Columns["SoTienNT"];
                this.columnSoTienQD = base.Columns["SoTienQD"];
                this.columnDinhKhoan = base.Columns["DinhKhoan"];
                this.columnGhiSo = base.Columns["GhiSo"];
                this.columnText1 = base.Columns["Text1"];
                this.columnText2 = base.Columns["Text2"];
                this.columnValue1 = base.Columns["Value1"];
                this.columnValue2 = base.Columns["Value2"];
                this.columnValue3 = base.Columns["Value3"];
                this.columnValue4 = base.Columns["Value4"];
                this.columnValue5 = base.Columns["Value5"];
                this.columnValue6 = base.Columns["Value6"];
                this.columnThueSuat1ID = base.Columns["ThueSuat1ID"];
                this.columnTaiKhoan1ID = base.Columns["TaiKhoan1ID"];
                this.columnTaiKhoan2ID = base.Columns["TaiKhoan2ID"];
                this.columnTaiKhoan3ID = base.Columns["TaiKhoan3ID"];
                this.columnTaiKhoan4ID = base.Columns["TaiKhoan4ID"];
                this.columnKho1ID = base.Columns["Kho1ID"];
                this.columnKho2ID = base.Columns["Kho2ID"];
                this.columnVuViec1ID = base.Columns["VuViec1ID"];
                this.columnDangNhapID = base.Columns["DangNhapID"];
                this.columnDangXuatID = base.Columns["DangXuatID"];
                this.columnTrueFalse1 = base.Columns["TrueFalse1"];
                this.columnLyDoTangTaiSanCoDinhID = base.Columns["LyDoTangTaiSanCoDinhID"];
                this.columnLyDoGiamTaiSanCoDinhID = base.Columns["LyDoGiamTaiSanCoDinhID"];
                this.columnLyDoTangCongCuDungCuID = base.Columns["LyDoTangCongCuDungCuID"];
                this.columnLyDoGiamCongCuDungCuID = base.Columns["LyDoGiamCongCuDungCuID"];
                this.columnTaiSanCoDinhID = base.Columns["TaiSanCoDinhID"];
                this.columnCongCuDungCuID = base.Columns["CongCuDungCuID"];
                this.columnDateTime1 = base.Columns["DateTime1"];
                this.columnDateTime2 = base.Columns["DateTime2"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnChungTuID = new global::System.Data.DataColumn("ChungTuID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChungTuID);
                this.columnLoaiChungTuID = new global::System.Data.DataColumn("LoaiChungTuID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoaiChungTuID);
                this.columnSo = new global::System.Data.DataColumn("So", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSo);
                this.columnNgay = new global::System.Data.DataColumn("Ngay", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgay);
                this.columnNgayGhiSo = new global::System.Data.DataColumn("NgayGhiSo", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgayGhiSo);
                this.columnChungTuGocID = new global::System.Data.DataColumn("ChungTuGocID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChungTuGocID);
                this.columnSoChungTuGoc = new global::System.Data.DataColumn("SoChungTuGoc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoChungTuGoc);
                this.columnNgayChungTuGoc = new global::System.Data.DataColumn("NgayChungTuGoc", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgayChungTuGoc);
                this.columnDoiTuongNghiepVu1ID = new global::System.Data.DataColumn("DoiTuongNghiepVu1ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoiTuongNghiepVu1ID);
                this.columnDoiTuongNghiepVu2ID = new global::System.Data.DataColumn("DoiTuongNghiepVu2ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDoiTuongNghiepVu2ID);
                this.columnTenNguoiThucHien = new global::System.Data.DataColumn("TenNguoiThucHien", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTenNguoiThucHien);
                this.columnDienGiai = new global::System.Data.DataColumn("DienGiai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDienGiai);
                this.columnTienTeID = new global::System.Data.DataColumn("TienTeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTienTeID);
                this.columnTyGiaThucTe = new global::System.Data.DataColumn("TyGiaThucTe", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTyGiaThucTe);
                this.columnSoTienNT = new global::System.Data.DataColumn("SoTienNT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoTienNT);
                this.columnSoTienQD = new global::System.Data.DataColumn("SoTienQD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoTienQD);
                this.columnDinhKhoan = new global::System.Data.DataColumn("DinhKhoan", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDinhKhoan);
                this.columnGhiSo = new global::System.Data.DataColumn("GhiSo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGhiSo);
                this.columnText1 = new global::System.Data.DataColumn("Text1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText1);
                this.columnText2 = new global::System.Data.DataColumn("Text2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText2);
                this.columnValue1 = new global::System.Data.DataColumn("Value1", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue1);
                this.columnValue2 = new global::System.Data.DataColumn("Value2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue2);
                this.columnValue3 = new global::System.Data.DataColumn("Value3", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue3);
                this.columnValue4 = new global::System.Data.DataColumn("Value4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue4);
                this.columnValue5 = new global::System.Data.DataColumn("Value5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue5);
                this.columnValue6 = new global::System.Data.DataColumn("Value6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue6);
                this.columnThueSuat1ID = new global::System.Data.DataColumn("ThueSuat1ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThueSuat1ID);
                this.columnTaiKhoan1ID = new global::System.Data.DataColumn("TaiKhoan1ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaiKhoan1ID);
                this.columnTaiKhoan2ID = new global::System.Data.DataColumn("TaiKhoan2ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaiKhoan2ID);
                this.columnTaiKhoan3ID = new global::System.Data.DataColumn("TaiKhoan3ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaiKhoan3ID);
                this.columnTaiKhoan4ID = new global::System.Data.DataColumn("TaiKhoan4ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaiKhoan4ID);
                this.columnKho1ID = new global::System.Data.DataColumn("Kho1ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKho1ID);
                this.columnKho2ID = new global::System.Data.DataColumn("Kho2ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKho2ID);
                this.columnVuViec1ID = new global::System.Data.DataColumn("VuViec1ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVuViec1ID);
                this.columnDangNhapID = new global::System.Data.DataColumn("DangNhapID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDangNhapID);
                this.columnDangXuatID = new global::System.Data.DataColumn("DangXuatID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDangXuatID);
                this.columnTrueFalse1 = new global::System.Data.DataColumn("TrueFalse1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrueFalse1);
                this.columnLyDoTangTaiSanCoDinhID = new global::System.Data.DataColumn("LyDoTangTaiSanCoDinhID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLyDoTangTaiSanCoDinhID);
                this.columnLyDoGiamTaiSanCoDinhID = new global::System.Data.DataColumn("LyDoGiamTaiSanCoDinhID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLyDoGiamTaiSanCoDinhID);
                this.columnLyDoTangCongCuDungCuID = new global::System.Data.DataColumn("LyDoTangCongCuDungCuID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLyDoTangCongCuDungCuID);
                this.columnLyDoGiamCongCuDungCuID = new global::System.Data.DataColumn("LyDoGiamCongCuDungCuID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLyDoGiamCongCuDungCuID);
                this.columnTaiSanCoDinhID = new global::System.Data.DataColumn("TaiSanCoDinhID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaiSanCoDinhID);
                this.columnCongCuDungCuID = new global::System.Data.DataColumn("CongCuDungCuID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCongCuDungCuID);
                this.columnDateTime1 = new global::System.Data.DataColumn("DateTime1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime1);
                this.columnDateTime2 = new global::System.Data.DataColumn("DateTime2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnChungTuID}, true));
                this.columnChungTuID.AutoIncrement = true;
                this.columnChungTuID.AllowDBNull = false;
                this.columnChungTuID.ReadOnly = true;
                this.columnChungTuID.Unique = true;
                this.columnLoaiChungTuID.AllowDBNull = false;
                this.columnSo.AllowDBNull = false;
                this.columnSo.MaxLength = 20;
                this.columnNgay.AllowDBNull = false;
                this.columnSoChungTuGoc.MaxLength = 20;
                this.columnTenNguoiThucHien.AllowDBNull = false;
                this.columnTenNguoiThucHien.MaxLength = 50;
                this.columnDienGiai.AllowDBNull = false;
                this.columnDienGiai.MaxLength = 200;
                this.columnTienTeID.AllowDBNull = false;
                this.columnTyGiaThucTe.AllowDBNull = false;
                this.columnSoTienNT.AllowDBNull = false;
                this.columnText1.MaxLength = 100;
                this.columnText2.MaxLength = 100;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public ChungTuRow NewChungTuRow() {
                return ((ChungTuRow)(this.NewRow()));
            }
        }
    }
}
