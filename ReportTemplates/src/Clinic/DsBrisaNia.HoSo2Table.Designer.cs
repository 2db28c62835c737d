#pragma warning disable 1591

namespace ReportTemplates.Clinic {
    

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DsBrisaNia")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DsBrisaNia : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Master_HoSo2DataTable : global::System.Data.TypedTableBase<Master_HoSo2Row> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SoNan_UCucColumn {
                get {
                    return this.columnSoNan_UCuc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SoNan_NhietDoDaColumn {
                get {
                    return this.columnSoNan_NhietDoDa;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SoNan_PhanXaColumn {
                get {
                    return this.columnSoNan_PhanXa;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BatCuong_BieuLyColumn {
                get {
                    return this.columnBatCuong_BieuLy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BatCuong_HuThucColumn {
                get {
                    return this.columnBatCuong_HuThuc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BatCuong_HanNhietColumn {
                get {
                    return this.columnBatCuong_HanNhiet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn BatCuong_AmDuongColumn {
                get {
                    return this.columnBatCuong_AmDuong;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TangPhu_VelletixLacColumn {
                get {
                    return this.columnTangPhu_VelletixLac;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TangPhu_KhiHuyetColumn {
                get {
                    return this.columnTangPhu_KhiHuyet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TangPhu_NguyenNhanColumn {
                get {
                    return this.columnTangPhu_NguyenNhan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ChungDanh_DongYColumn {
                get {
                    return this.columnChungDanh_DongY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ChungDanh_XacDinhColumn {
                get {
                    return this.columnChungDanh_XacDinh;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ChungDanh_PhapTriColumn {
                get {
                    return this.columnChungDanh_PhapTri;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn KetLuan_DongYColumn {
                get {
                    return this.columnKetLuan_DongY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Master_HoSo2Row this[int index] {
                get {
                    return ((Master_HoSo2Row)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Master_HoSo2RowChangeEventHandler Master_HoSo2RowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Master_HoSo2RowChangeEventHandler Master_HoSo2RowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Master_HoSo2RowChangeEventHandler Master_HoSo2RowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event Master_HoSo2RowChangeEventHandler Master_HoSo2RowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddMaster_HoSo2Row(Master_HoSo2Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Master_HoSo2Row AddMaster_HoSo2Row(string SoHoSo, System.DateTime Ngay, string Ma, string VongChan_SacMat, string VongChan_ChatLuoi, string VongChan_ReuLuoi, string VongChan_ThanKhi, string VongChan_HinhThe, string VongChan_MongTay, string VongChan_Mat, string VanChan_TiengNoi, string VanChan_TiengHo, string VanChan_NhipTho, string VanChan_MuiCoThe, string VanChan_TiengBung, string VanChan2_HanNhiet, string VanChan2_MoHoi, string VanChan2_DauNhuc, string VanChan2_Nguc, string VanChan2_AnUong, string VanChan2_DaiTien, string VanChan2_TieuTien, string VanChan2_TaiMatMuiHong, string VanChan2_GiacNgu, string VanChan2_ChiThe, string VanChan2_VelletixNguyet, string VanChan2_TrieuChungKhac, string ThietChan_Ta_Thon, string ThietChan_Ta_Quan, string ThietChan_Ta_Xich, string ThietChan_Ta_TongHop, string ThietChan_Huu_Thon, string ThietChan_Huu_Quan, string ThietChan_Huu_Xich, string ThietChan_Huu_TongHop, string ThietChan_Ta_PhanDoanTangPhu, string ThietChan_Huu_PhanDoanTangPhu, string SoNan_DiemDau, string SoNan_CoCungCo, string SoNan_UCuc, string SoNan_NhietDoDa, string SoNan_PhanXa, string BatCuong_BieuLy, string BatCuong_HuThuc, string BatCuong_HanNhiet, string BatCuong_AmDuong, string TangPhu_VelletixLac, string TangPhu_KhiHuyet, string TangPhu_NguyenNhan, string ChungDanh_DongY, string ChungDanh_XacDinh, string ChungDanh_PhapTri, string KetLuan_DongY) {
                Master_HoSo2Row rowMaster_HoSo2Row = ((Master_HoSo2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SoHoSo,
                        Ngay,
                        Ma,
                        VongChan_SacMat,
                        VongChan_ChatLuoi,
                        VongChan_ReuLuoi,
                        VongChan_ThanKhi,
                        VongChan_HinhThe,
                        VongChan_MongTay,
                        VongChan_Mat,
                        VanChan_TiengNoi,
                        VanChan_TiengHo,
                        VanChan_NhipTho,
                        VanChan_MuiCoThe,
                        VanChan_TiengBung,
                        VanChan2_HanNhiet,
                        VanChan2_MoHoi,
                        VanChan2_DauNhuc,
                        VanChan2_Nguc,
                        VanChan2_AnUong,
                        VanChan2_DaiTien,
                        VanChan2_TieuTien,
                        VanChan2_TaiMatMuiHong,
                        VanChan2_GiacNgu,
                        VanChan2_ChiThe,
                        VanChan2_VelletixNguyet,
                        VanChan2_TrieuChungKhac,
                        ThietChan_Ta_Thon,
                        ThietChan_Ta_Quan,
                        ThietChan_Ta_Xich,
                        ThietChan_Ta_TongHop,
                        ThietChan_Huu_Thon,
                        ThietChan_Huu_Quan,
                        ThietChan_Huu_Xich,
                        ThietChan_Huu_TongHop,
                        ThietChan_Ta_PhanDoanTangPhu,
                        ThietChan_Huu_PhanDoanTangPhu,
                        SoNan_DiemDau,
                        SoNan_CoCungCo,
                        SoNan_UCuc,
                        SoNan_NhietDoDa,
                        SoNan_PhanXa,
                        BatCuong_BieuLy,
                        BatCuong_HuThuc,
                        BatCuong_HanNhiet,
                        BatCuong_AmDuong,
                        TangPhu_VelletixLac,
                        TangPhu_KhiHuyet,
                        TangPhu_NguyenNhan,
                        ChungDanh_DongY,
                        ChungDanh_XacDinh,
                        ChungDanh_PhapTri,
                        KetLuan_DongY};
                rowMaster_HoSo2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowMaster_HoSo2Row);
                return rowMaster_HoSo2Row;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                Master_HoSo2DataTable cln = ((Master_HoSo2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Master_HoSo2DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSoHoSo = base.Columns["SoHoSo"];
                this.columnNgay = base.Columns["Ngay"];
                this.columnMa = base.Columns["Ma"];
                this.columnVongChan_SacMat = base.Columns["VongChan_SacMat"];
                this.columnVongChan_ChatLuoi = base.Columns["VongChan_ChatLuoi"];
                this.columnVongChan_ReuLuoi = base.Columns["VongChan_ReuLuoi"];
                this.columnVongChan_ThanKhi = base.Columns["VongChan_ThanKhi"];
                this.columnVongChan_HinhThe = base.Columns["VongChan_HinhThe"];
                this.columnVongChan_MongTay = base.Columns["VongChan_MongTay"];
                this.columnVongChan_Mat = base.Columns["VongChan_Mat"];
                this.columnVanChan_TiengNoi = base.Columns["VanChan_TiengNoi"];
                this.columnVanChan_TiengHo = base.Columns["VanChan_TiengHo"];
                this.columnVanChan_NhipTho = base.Columns["VanChan_NhipTho"];
                this.columnVanChan_MuiCoThe = base.Columns["VanChan_MuiCoThe"];
                this.columnVanChan_TiengBung = base.Columns["VanChan_TiengBung"];
                this.columnVanChan2_HanNhiet = base.Columns["VanChan2_HanNhiet"];
                this.columnVanChan2_MoHoi = base.Columns["VanChan2_MoHoi"];
                this.columnVanChan2_DauNhuc = base.Columns["VanChan2_DauNhuc"];
                this.columnVanChan2_Nguc = base.Columns["VanChan2_Nguc"];
                this.columnVanChan2_AnUong = base.Columns["VanChan2_AnUong"];
                this.columnVanChan2_DaiTien = base.Columns["VanChan2_DaiTien"];
                this.columnVanChan2_TieuTien = base.Columns["VanChan2_TieuTien"];
                this.columnVanChan2_TaiMatMuiHong = base.Columns["VanChan2_TaiMatMuiHong"];
                this.columnVanChan2_GiacNgu = base.Columns["VanChan2_GiacNgu"];
                this.columnVanChan2_ChiThe = base.Columns["VanChan2_ChiThe"];
                this.columnVanChan2_VelletixNguyet = base.Columns["VanChan2_VelletixNguyet"];
                this.columnVanChan2_TrieuChungKhac = base.Columns["VanChan2_TrieuChungKhac"];
                this.columnThietChan_Ta_Thon = base.Columns["ThietChan_Ta_Thon"];
                this.columnThietChan_Ta_Quan = base.Columns["ThietChan_Ta_Quan"];
                this.columnThietChan_Ta_Xich = base.Columns["ThietChan_Ta_Xich"];
                this.columnThietChan_Ta_TongHop = base.Columns["ThietChan_Ta_TongHop"];
                this.columnThietChan_Huu_Thon = base.Columns["ThietChan_Huu_Thon"];
                this.columnThietChan_Huu_Quan = base.Columns["ThietChan_Huu_Quan"];
                this.columnThietChan_Huu_Xich = base.Columns["ThietChan_Huu_Xich"];
                this.columnThietChan_Huu_TongHop = base.Columns["ThietChan_Huu_TongHop"];
                this.columnThietChan_Ta_PhanDoanTangPhu = base.Columns["ThietChan_Ta_PhanDoanTangPhu"];
                this.columnThietChan_Huu_PhanDoanTangPhu = base.Columns["ThietChan_Huu_PhanDoanTangPhu"];
                this.columnSoNan_DiemDau = base.Columns["SoNan_DiemDau"];
                this.columnSoNan_CoCungCo = base.Columns["SoNan_CoCungCo"];
                this.columnSoNan_UCuc = base.Columns["SoNan_UCuc"];
                this.columnSoNan_NhietDoDa = base.Columns["SoNan_NhietDoDa"];
                this.columnSoNan_PhanXa = base.Columns["SoNan_PhanXa"];
                this.columnBatCuong_BieuLy = base.Columns["BatCuong_BieuLy"];
                this.columnBatCuong_HuThuc = base.Columns["BatCuong_HuThuc"];
                this.columnBatCuong_HanNhiet = base.Columns["BatCuong_HanNhiet"];
                this.columnBatCuong_AmDuong = base.Columns["BatCuong_AmDuong"];
                this.columnTangPhu_VelletixLac = base.Columns["TangPhu_VelletixLac"];
                this.columnTangPhu_KhiHuyet = base.Columns["TangPhu_KhiHuyet"];
                this.columnTangPhu_NguyenNhan = base.Columns["TangPhu_NguyenNhan"];
                this.columnChungDanh_DongY = base.Columns["ChungDanh_DongY"];
                this.columnChungDanh_XacDinh = base.Columns["ChungDanh_XacDinh"];
                this.columnChungDanh_PhapTri = base.Columns["ChungDanh_PhapTri"];
                this.columnKetLuan_DongY = base.Columns["KetLuan_DongY"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSoHoSo = new global::System.Data.DataColumn("SoHoSo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoHoSo);
                this.columnNgay = new global::System.Data.DataColumn("Ngay", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgay);
                this.columnMa = new global::System.Data.DataColumn("Ma", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMa);
                this.columnVongChan_SacMat = new global::System.Data.DataColumn("VongChan_SacMat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_SacMat);
                this.columnVongChan_ChatLuoi = new global::System.Data.DataColumn("VongChan_ChatLuoi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_ChatLuoi);
                this.columnVongChan_ReuLuoi = new global::System.Data.DataColumn("VongChan_ReuLuoi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_ReuLuoi);
                this.columnVongChan_ThanKhi = new global::System.Data.DataColumn("VongChan_ThanKhi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_ThanKhi);
                this.columnVongChan_HinhThe = new global::System.Data.DataColumn("VongChan_HinhThe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_HinhThe);
                this.columnVongChan_MongTay = new global::System.Data.DataColumn("VongChan_MongTay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_MongTay);
                this.columnVongChan_Mat = new global::System.Data.DataColumn("VongChan_Mat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVongChan_Mat);
                this.columnVanChan_TiengNoi = new global::System.Data.DataColumn("VanChan_TiengNoi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan_TiengNoi);
                this.columnVanChan_TiengHo = new global::System.Data.DataColumn("VanChan_TiengHo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan_TiengHo);
                this.columnVanChan_NhipTho = new global::System.Data.DataColumn("VanChan_NhipTho", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan_NhipTho);
                this.columnVanChan_MuiCoThe = new global::System.Data.DataColumn("VanChan_MuiCoThe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan_MuiCoThe);
                this.columnVanChan_TiengBung = new global::System.Data.DataColumn("VanChan_TiengBung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan_TiengBung);
                this.columnVanChan2_HanNhiet = new global::System.Data.DataColumn("VanChan2_HanNhiet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_HanNhiet);
                this.columnVanChan2_MoHoi = new global::System.Data.DataColumn("VanChan2_MoHoi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_MoHoi);
                this.columnVanChan2_DauNhuc = new global::System.Data.DataColumn("VanChan2_DauNhuc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_DauNhuc);
                this.columnVanChan2_Nguc = new global::System.Data.DataColumn("VanChan2_Nguc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_Nguc);
                this.columnVanChan2_AnUong = new global::System.Data.DataColumn("VanChan2_AnUong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_AnUong);
                this.columnVanChan2_DaiTien = new global::System.Data.DataColumn("VanChan2_DaiTien", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_DaiTien);
                this.columnVanChan2_TieuTien = new global::System.Data.DataColumn("VanChan2_TieuTien", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_TieuTien);
                this.columnVanChan2_TaiMatMuiHong = new global::System.Data.DataColumn("VanChan2_TaiMatMuiHong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_TaiMatMuiHong);
                this.columnVanChan2_GiacNgu = new global::System.Data.DataColumn("VanChan2_GiacNgu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_GiacNgu);
                this.columnVanChan2_ChiThe = new global::System.Data.DataColumn("VanChan2_ChiThe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_ChiThe);
                this.columnVanChan2_VelletixNguyet = new global::System.Data.DataColumn("VanChan2_VelletixNguyet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_VelletixNguyet);
                this.columnVanChan2_TrieuChungKhac = new global::System.Data.DataColumn("VanChan2_TrieuChungKhac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanChan2_TrieuChungKhac);
                this.columnThietChan_Ta_Thon = new global::System.Data.DataColumn("ThietChan_Ta_Thon", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Ta_Thon);
                this.columnThietChan_Ta_Quan = new global::System.Data.DataColumn("ThietChan_Ta_Quan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Ta_Quan);
                this.columnThietChan_Ta_Xich = new global::System.Data.DataColumn("ThietChan_Ta_Xich", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Ta_Xich);
                this.columnThietChan_Ta_TongHop = new global::System.Data.DataColumn("ThietChan_Ta_TongHop", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Ta_TongHop);
                this.columnThietChan_Huu_Thon = new global::System.Data.DataColumn("ThietChan_Huu_Thon", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Huu_Thon);
                this.columnThietChan_Huu_Quan = new global::System.Data.DataColumn("ThietChan_Huu_Quan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Huu_Quan);
                this.columnThietChan_Huu_Xich = new global::System.Data.DataColumn("ThietChan_Huu_Xich", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Huu_Xich);
                this.columnThietChan_Huu_TongHop = new global::System.Data.DataColumn("ThietChan_Huu_TongHop", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Huu_TongHop);
                this.columnThietChan_Ta_PhanDoanTangPhu = new global::System.Data.DataColumn("ThietChan_Ta_PhanDoanTangPhu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Ta_PhanDoanTangPhu);
                this.columnThietChan_Huu_PhanDoanTangPhu = new global::System.Data.DataColumn("ThietChan_Huu_PhanDoanTangPhu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThietChan_Huu_PhanDoanTangPhu);
                this.columnSoNan_DiemDau = new global::System.Data.DataColumn("SoNan_DiemDau", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoNan_DiemDau);
                this.columnSoNan_CoCungCo = new global::System.Data.DataColumn("SoNan_CoCungCo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoNan_CoCungCo);
                this.columnSoNan_UCuc = new global::System.Data.DataColumn("SoNan_UCuc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoNan_UCuc);
                this.columnSoNan_NhietDoDa = new global::System.Data.DataColumn("SoNan_NhietDoDa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoNan_NhietDoDa);
                this.columnSoNan_PhanXa = new global::System.Data.DataColumn("SoNan_PhanXa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoNan_PhanXa);
                this.columnBatCuong_BieuLy = new global::System.Data.DataColumn("BatCuong_BieuLy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatCuong_BieuLy);
                this.columnBatCuong_HuThuc = new global::System.Data.DataColumn("BatCuong_HuThuc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatCuong_HuThuc);
                this.columnBatCuong_HanNhiet = new global::System.Data.DataColumn("BatCuong_HanNhiet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatCuong_HanNhiet);
                this.columnBatCuong_AmDuong = new global::System.Data.DataColumn("BatCuong_AmDuong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatCuong_AmDuong);
                this.columnTangPhu_VelletixLac = new global::System.Data.DataColumn("TangPhu_VelletixLac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTangPhu_VelletixLac);
                this.columnTangPhu_KhiHuyet = new global::System.Data.DataColumn("TangPhu_KhiHuyet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTangPhu_KhiHuyet);
                this.columnTangPhu_NguyenNhan = new global::System.Data.DataColumn("TangPhu_NguyenNhan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTangPhu_NguyenNhan);
                this.columnChungDanh_DongY = new global::System.Data.DataColumn("ChungDanh_DongY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChungDanh_DongY);
                this.columnChungDanh_XacDinh = new global::System.Data.DataColumn("ChungDanh_XacDinh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChungDanh_XacDinh);
                this.columnChungDanh_PhapTri = new global::System.Data.DataColumn("ChungDanh_PhapTri", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChungDanh_PhapTri);
                this.columnKetLuan_DongY = new global::System.Data.DataColumn("KetLuan_DongY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKetLuan_DongY);
                this.columnSoHoSo.MaxLength = 50;
                this.columnVongChan_SacMat.MaxLength = 2147483647;
                this.columnVongChan_ChatLuoi.MaxLength = 2147483647;
                this.columnVongChan_ReuLuoi.MaxLength = 2147483647;
                this.columnVongChan_ThanKhi.MaxLength = 2147483647;
                this.columnVongChan_HinhThe.MaxLength = 2147483647;
                this.columnVongChan_MongTay.MaxLength = 2147483647;
                this.columnVongChan_Mat.MaxLength = 2147483647;
                this.columnVanChan_TiengNoi.MaxLength = 2147483647;
                this.columnVanChan_TiengHo.MaxLength = 2147483647;
                this.columnVanChan_NhipTho.MaxLength = 2147483647;
                this.columnVanChan_MuiCoThe.MaxLength = 2147483647;
                this.columnVanChan_TiengBung.MaxLength = 2147483647;
                this.columnVanChan2_HanNhiet.MaxLength = 2147483647;
                this.columnVanChan2_MoHoi.MaxLength = 2147483647;
                this.columnVanChan2_DauNhuc.MaxLength = 2147483647;
                this.columnVanChan2_Nguc.MaxLength = 2147483647;
                this.columnVanChan2_AnUong.MaxLength = 2147483647;
                this.columnVanChan2_DaiTien.MaxLength = 2147483647;
                this.columnVanChan2_TieuTien.MaxLength = 2147483647;
                this.columnVanChan2_TaiMatMuiHong.MaxLength = 2147483647;
                this.columnVanChan2_GiacNgu.MaxLength = 2147483647;
                this.columnVanChan2_ChiThe.MaxLength = 2147483647;
                this.columnVanChan2_VelletixNguyet.MaxLength = 2147483647;
                this.columnVanChan2_TrieuChungKhac.MaxLength = 2147483647;
                this.columnThietChan_Ta_Thon.MaxLength = 2147483647;
                this.columnThietChan_Ta_Quan.MaxLength = 2147483647;
                this.columnThietChan_Ta_Xich.MaxLength = 2147483647;
                this.columnThietChan_Ta_TongHop.MaxLength = 2147483647;
                this.columnThietChan_Huu_Thon.MaxLength = 2147483647;
                this.columnThietChan_Huu_Quan.MaxLength = 2147483647;
                this.columnThietChan_Huu_Xich.MaxLength = 2147483647;
                this.columnThietChan_Huu_TongHop.MaxLength = 2147483647;
                this.columnSoNan_DiemDau.MaxLength = 2147483647;
                this.columnSoNan_CoCungCo.MaxLength = 2147483647;
                this.columnSoNan_UCuc.MaxLength = 2147483647;
                this.columnSoNan_NhietDoDa.MaxLength = 2147483647;
                this.columnSoNan_PhanXa.MaxLength = 2147483647;
                this.columnBatCuong_BieuLy.MaxLength = 2147483647;
                this.columnBatCuong_HuThuc.MaxLength = 2147483647;
                this.columnBatCuong_HanNhiet.MaxLength = 2147483647;
                this.columnBatCuong_AmDuong.MaxLength = 2147483647;
                this.columnTangPhu_VelletixLac.MaxLength = 2147483647;
                this.columnTangPhu_KhiHuyet.MaxLength = 2147483647;
                this.columnTangPhu_NguyenNhan.MaxLength = 2147483647;
                this.columnChungDanh_DongY.MaxLength = 2147483647;
                this.columnChungDanh_XacDinh.MaxLength = 2147483647;
                this.columnChungDanh_PhapTri.MaxLength = 2147483647;
                this.columnKetLuan_DongY.MaxLength = 2147483647;
            }
        }
    }
}

#pragma warning restore 1591
