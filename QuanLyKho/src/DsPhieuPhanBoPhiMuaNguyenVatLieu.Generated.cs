/*
 * Holds a single typed table, ChungTu, in the DataSet and gives code typed access to its rows. The
 * DataSet constructor builds the table and caches it in tableChungTu. Clone and InitVars re-read
 * that cache from the Tables collection, so a copy points at its own table. Rows are created
 * through NewRowFromBuilder as ChungTuRow objects, which cache their table and read or write each
 * cell through the table's DataColumn objects. The table's row-change overrides pass each base
 * event on as a ChungTuRowChangeEvent that carries the typed row and its DataRowAction.
 */
#pragma warning disable 1591

// Typed DataSet DsPhieuPhanBoPhiMuaNguyenVatLieu, beside the column accessors in its Designer file:
// the DataSet class itself, the column fields and accessors, the row and row-change event classes.
namespace QuanLyKho {

    public partial class DsPhieuPhanBoPhiMuaNguyenVatLieu {

        /// <summary>
        /// Cached reference to the ChungTu table in Tables, returned by the ChungTu property
        /// without a lookup. InitClass assigns it for a new DataSet and InitVars re-reads it by
        /// name. It must point at a table held by this same instance, or typed access would reach
        /// another DataSet's data.
        /// </summary>
        private ChungTuDataTable tableChungTu;

        /// <summary>
        /// BeginInit and EndInit bracket the schema building in InitClass. Creating a DataSet
        /// therefore yields an empty ChungTu table, ready for an adapter Fill or for rows made with
        /// NewRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsPhieuPhanBoPhiMuaNguyenVatLieu() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) hides the property from the designer's property grid. It returns the
        /// cached field, so on a copy it shows the copy's own table only because Clone calls
        /// InitVars.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public ChungTuDataTable ChungTu {
            get {
                return this.tableChungTu;
            }
        }

        /// <summary>
        /// DataSet.Clone copies the schema (tables, columns and constraints) but no rows. The cast
        /// relies on it returning an instance of this derived type. The copy's tableChungTu is then
        /// refreshed so that its ChungTu property returns the copy's table and not one of this
        /// DataSet.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            DsPhieuPhanBoPhiMuaNguyenVatLieu cln = ((DsPhieuPhanBoPhiMuaNguyenVatLieu)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds the cached field by table name after the Tables collection has been replaced, as
        /// in Clone. It is internal, so other code of the assembly can call it too. If no table
        /// named ChungTu exists, the field becomes null and the ChungTu property returns null.
        /// </summary>
        internal void InitVars() {
            this.tableChungTu = ((ChungTuDataTable)(base.Tables["ChungTu"]));
            // Indexing Tables by a name that is not present returns null rather than throwing,
            // hence this check before the table's own InitVars is called.
            if ((this.tableChungTu != null)) {
                this.tableChungTu.InitVars();
            }
        }

        /// <summary>
        /// Sets the DataSet's name and constraint mode, then creates and adds the single table. It
        /// runs from the constructor, inside BeginInit/EndInit.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written or read as
            // XML, so XML produced under another name will not match.
            this.DataSetName = "DsPhieuPhanBoPhiMuaNguyenVatLieu";
            // With EnforceConstraints true, unique, primary key and foreign key constraints are
            // checked as rows are added or changed. A violating change throws a
            // ConstraintException instead of being stored.
            this.EnforceConstraints = true;
            // The new table is kept in the field and added to Tables under its TableName, the name
            // by which InitVars later finds it again.
            this.tableChungTu = new ChungTuDataTable();
            base.Tables.Add(this.tableChungTu);
        }

        public partial class ChungTuDataTable {

            /// <summary>
            /// Each field holds one DataColumn of the table. The column properties return these
            /// fields, and every ChungTuRow accessor indexes its row with them, so cells are
            /// addressed by column object, not by column name.
            /// </summary>
            private global::System.Data.DataColumn columnChungTuID;
            private global::System.Data.DataColumn columnLoaiChungTuID;
            private global::System.Data.DataColumn columnSo;
            private global::System.Data.DataColumn columnNgay;
            private global::System.Data.DataColumn columnNgayGhiSo;
            private global::System.Data.DataColumn columnChungTuGocID;
            private global::System.Data.DataColumn columnSoChungTuGoc;
            private global::System.Data.DataColumn columnNgayChungTuGoc;
            private global::System.Data.DataColumn columnDoiTuongNghiepVu1ID;
            private global::System.Data.DataColumn columnDoiTuongNghiepVu2ID;
            private global::System.Data.DataColumn columnTenNguoiThucHien;
            private global::System.Data.DataColumn columnDienGiai;
            private global::System.Data.DataColumn columnTienTeID;
            private global::System.Data.DataColumn columnTyGiaThucTe;
            private global::System.Data.DataColumn columnSoTienNT;
            private global::System.Data.DataColumn columnSoTienQD;
            private global::System.Data.DataColumn columnDinhKhoan;
            private global::System.Data.DataColumn columnGhiSo;
            private global::System.Data.DataColumn columnText1;
            private global::System.Data.DataColumn columnText2;
            private global::System.Data.DataColumn columnValue1;
            private global::System.Data.DataColumn columnValue2;
            private global::System.Data.DataColumn columnValue3;
            private global::System.Data.DataColumn columnValue4;
            private global::System.Data.DataColumn columnValue5;
            private global::System.Data.DataColumn columnValue6;
            private global::System.Data.DataColumn columnThueSuat1ID;
            private global::System.Data.DataColumn columnTaiKhoan1ID;
            private global::System.Data.DataColumn columnTaiKhoan2ID;
            private global::System.Data.DataColumn columnTaiKhoan3ID;
            private global::System.Data.DataColumn columnTaiKhoan4ID;
            private global::System.Data.DataColumn columnKho1ID;
            private global::System.Data.DataColumn columnKho2ID;
            private global::System.Data.DataColumn columnVuViec1ID;
            private global::System.Data.DataColumn columnDangNhapID;
            private global::System.Data.DataColumn columnDangXuatID;
            private global::System.Data.DataColumn columnTrueFalse1;
            private global::System.Data.DataColumn columnLyDoTangTaiSanCoDinhID;
            private global::System.Data.DataColumn columnLyDoGiamTaiSanCoDinhID;
            private global::System.Data.DataColumn columnLyDoTangCongCuDungCuID;
            private global::System.Data.DataColumn columnLyDoGiamCongCuDungCuID;
            private global::System.Data.DataColumn columnTaiSanCoDinhID;
            private global::System.Data.DataColumn columnCongCuDungCuID;
            private global::System.Data.DataColumn columnDateTime1;
            private global::System.Data.DataColumn columnDateTime2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ChungTuDataTable() {
                // TableName is set first. It is the key the DataSet's InitVars uses in
                // Tables["ChungTu"], and it is also the element name for the table's rows in XML.
                this.TableName = "ChungTu";
                // The same BeginInit/InitClass/EndInit bracket as in the DataSet constructor, this
                // time around the table's own schema building.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the cached DataColumn, the same object on every call. ChungTuRow.ChungTuID
            /// reads and writes its cell through it, and the column's DataType decides what the row
            /// getter's cast accepts.
            /// </summary>
            public global::System.Data.DataColumn ChungTuIDColumn {
                get {
                    return this.columnChungTuID;
                }
            }

            public global::System.Data.DataColumn LoaiChungTuIDColumn {
                get {
                    return this.columnLoaiChungTuID;
                }
            }

            public global::System.Data.DataColumn SoColumn {
                get {
                    return this.columnSo;
                }
            }

            public global::System.Data.DataColumn NgayColumn {
                get {
                    return this.columnNgay;
                }
            }

            public global::System.Data.DataColumn NgayGhiSoColumn {
                get {
                    return this.columnNgayGhiSo;
                }
            }

            public global::System.Data.DataColumn ChungTuGocIDColumn {
                get {
                    return this.columnChungTuGocID;
                }
            }

            public global::System.Data.DataColumn SoChungTuGocColumn {
                get {
                    return this.columnSoChungTuGoc;
                }
            }

            public global::System.Data.DataColumn NgayChungTuGocColumn {
                get {
                    return this.columnNgayChungTuGoc;
                }
            }

            public global::System.Data.DataColumn DoiTuongNghiepVu1IDColumn {
                get {
                    return this.columnDoiTuongNghiepVu1ID;
                }
            }

            public global::System.Data.DataColumn DoiTuongNghiepVu2IDColumn {
                get {
                    return this.columnDoiTuongNghiepVu2ID;
                }
            }

            public global::System.Data.DataColumn TenNguoiThucHienColumn {
                get {
                    return this.columnTenNguoiThucHien;
                }
            }

            public global::System.Data.DataColumn DienGiaiColumn {
                get {
                    return this.columnDienGiai;
                }
            }

            /// <summary>
            /// The int ID columns, TienTeID among them, are read by row getters that unbox to int.
            /// Such a column must keep the Int32 DataType: a boxed long or short cell would make
            /// the getter throw even when the cell holds a value.
            /// </summary>
            public global::System.Data.DataColumn TienTeIDColumn {
                get {
                    return this.columnTienTeID;
                }
            }

            public global::System.Data.DataColumn TyGiaThucTeColumn {
                get {
                    return this.columnTyGiaThucTe;
                }
            }

            public global::System.Data.DataColumn SoTienNTColumn {
                get {
                    return this.columnSoTienNT;
                }
            }

            public global::System.Data.DataColumn SoTienQDColumn {
                get {
                    return this.columnSoTienQD;
                }
            }

            public global::System.Data.DataColumn DinhKhoanColumn {
                get {
                    return this.columnDinhKhoan;
                }
            }

            public global::System.Data.DataColumn GhiSoColumn {
                get {
                    return this.columnGhiSo;
                }
            }

            public global::System.Data.DataColumn Text1Column {
                get {
                    return this.columnText1;
                }
            }

            public global::System.Data.DataColumn Text2Column {
                get {
                    return this.columnText2;
                }
            }

            /// <summary>
            /// Value1 to Value6 are read by row getters that unbox to decimal. Their columns must
            /// hold boxed decimal values, since a double or int cell throws on that cast even when
            /// it is not null.
            /// </summary>
            public global::System.Data.DataColumn Value1Column {
                get {
                    return this.columnValue1;
                }
            }

            public global::System.Data.DataColumn Value2Column {
                get {
                    return this.columnValue2;
                }
            }

            public global::System.Data.DataColumn Value3Column {
                get {
                    return this.columnValue3;
                }
            }

            public global::System.Data.DataColumn Value4Column {
                get {
                    return this.columnValue4;
                }
            }

            public global::System.Data.DataColumn Value5Column {
                get {
                    return this.columnValue5;
                }
            }

            public global::System.Data.DataColumn Value6Column {
                get {
                    return this.columnValue6;
                }
            }

            public global::System.Data.DataColumn ThueSuat1IDColumn {
                get {
                    return this.columnThueSuat1ID;
                }
            }

            public global::System.Data.DataColumn TaiKhoan1IDColumn {
                get {
                    return this.columnTaiKhoan1ID;
                }
            }

            public global::System.Data.DataColumn TaiKhoan2IDColumn {
                get {
                    return this.columnTaiKhoan2ID;
                }
            }

            public global::System.Data.DataColumn TaiKhoan3IDColumn {
                get {
                    return this.columnTaiKhoan3ID;
                }
            }

            public global::System.Data.DataColumn TaiKhoan4IDColumn {
                get {
                    return this.columnTaiKhoan4ID;
                }
            }

            public global::System.Data.DataColumn Kho1IDColumn {
                get {
                    return this.columnKho1ID;
                }
            }

            public global::System.Data.DataColumn Kho2IDColumn {
                get {
                    return this.columnKho2ID;
                }
            }

            /// <summary>
            /// Last of the column properties. Like the others, it hands out the column object
            /// itself, so changing its properties (caption, default value, AllowDBNull) changes the
            /// table's schema for every row.
            /// </summary>
            public global::System.Data.DataColumn VuViec1IDColumn {
                get {
                    return this.columnVuViec1ID;
                }
            }

            /// <summary>
            /// The DataTable calls this whenever it creates a row object, so rows from NewRow, Fill
            /// or LoadDataRow are all ChungTuRow. The casts in the OnRow overrides and in typed
            /// code rely on this.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChungTuRow(builder);
            }

            /// <summary>
            /// Tells the base DataTable which row type to use when it builds row arrays. For
            /// example, the array returned by Select on this table can be cast to ChungTuRow[].
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ChungTuRow);
            }

            /// <summary>
            /// Calls the base first, which raises the untyped RowChanged event, then raises the
            /// typed event with the same row and action. With no typed handler attached, only the
            /// base work is done. Example: setting So on a row already in the table raises
            /// RowChanging and then RowChanged, each with Action Change.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ChungTuRowChanged != null)) {
                    this.ChungTuRowChanged(this, new ChungTuRowChangeEvent(((ChungTuRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Runs before the proposed change is committed. An exception thrown by a handler of
            /// the untyped or the typed event comes out of the call that made the change, such as a
            /// setter or Rows.Add.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ChungTuRowChanging != null)) {
                    this.ChungTuRowChanging(this, new ChungTuRowChangeEvent(((ChungTuRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after Delete has marked the row Deleted. At that point the row's typed
            /// properties read the current version, which a deleted row no longer has, so they
            /// throw DeletedRowInaccessibleException.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ChungTuRowDeleted != null)) {
                    this.ChungTuRowDeleted(this, new ChungTuRowChangeEvent(((ChungTuRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised by Delete before the row is marked, while its values can still be read
            /// through the typed properties. Handlers that need the row's data should use this
            /// event rather than RowDeleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ChungTuRowDeleting != null)) {
                    this.ChungTuRowDeleting(this, new ChungTuRowChangeEvent(((ChungTuRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove takes the row out of the table at once, like Delete followed by
            /// AcceptChanges. A data adapter Update therefore sees no deletion for it. Call Delete
            /// on the row instead when the removal must reach the database.
            /// </summary>
            public void RemoveChungTuRow(ChungTuRow row) {
                this.Rows.Remove(row);
            }

        }

        public partial class ChungTuRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cast once in the constructor. Every accessor reaches its column
            /// through this field without casting Table again. The row keeps this reference even
            /// while it is detached.
            /// </summary>
            private ChungTuDataTable tableChungTu;

            /// <summary>
            /// The constructor is internal, so code outside this assembly gets rows from the
            /// table's NewRow instead of building them. The builder ties the row to its table
            /// before the body runs.
            /// </summary>
            internal ChungTuRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already set Table from the builder. Since rows come
                // from ChungTuDataTable.NewRowFromBuilder, the cast sees a table of that type.
                this.tableChungTu = ((ChungTuDataTable)(this.Table));
            }

            /// <summary>
            /// Non-nullable getter: the cell is unboxed straight to int, so a DBNull cell throws
            /// InvalidCastException. Call IsChungTuIDNull first on a row that may not have the
            /// value yet, for example a NewRow row whose column has no default value.
            /// </summary>
            public int ChungTuID {
                get {
                    return ((int)(this[this.tableChungTu.ChungTuIDColumn]));
                }
                // The setter writes through the DataRow indexer, which converts the value to the
                // column's DataType. For a row in the table, outside BeginEdit/EndEdit, it raises
                // the change events straight away.
                set {
                    this[this.tableChungTu.ChungTuIDColumn] = value;
                }
            }

            /// <summary>
            /// Same unboxing rule as ChungTuID. An int property cannot take null, so
            /// SetLoaiChungTuIDNull is used to clear the cell.
            /// </summary>
            public int LoaiChungTuID {
                get {
                    return ((int)(this[this.tableChungTu.LoaiChungTuIDColumn]));
                }
                set {
                    this[this.tableChungTu.LoaiChungTuIDColumn] = value;
                }
            }

            /// <summary>
            /// String getters turn DBNull into string.Empty, so the getter alone cannot tell a null
            /// So from an empty one. A DBNull cell returns "" with IsSoNull true; after So = "" it
            /// still returns "", but IsSoNull is false.
            /// </summary>
            public string So {
                get {
                    if (this.IsSoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.SoColumn]));
                }
                set {
                    this[this.tableChungTu.SoColumn] = value;
                }
            }

            /// <summary>
            /// DateTime cells are unboxed directly. A DBNull date throws InvalidCastException
            /// rather than giving DateTime.MinValue, so test IsNgayNull when the date may be
            /// absent.
            /// </summary>
            public System.DateTime Ngay {
                get {
                    return ((System.DateTime)(this[this.tableChungTu.NgayColumn]));
                }
                set {
                    this[this.tableChungTu.NgayColumn] = value;
                }
            }

            public System.DateTime NgayGhiSo {
                get {
                    return ((System.DateTime)(this[this.tableChungTu.NgayGhiSoColumn]));
                }
                set {
                    this[this.tableChungTu.NgayGhiSoColumn] = value;
                }
            }

            /// <summary>
            /// When this cell is DBNull the getter throws. IsChungTuGocIDNull is the only way to
            /// tell that case apart from a stored value, because the int property has no value that
            /// stands for null.
            /// </summary>
            public int ChungTuGocID {
                get {
                    return ((int)(this[this.tableChungTu.ChungTuGocIDColumn]));
                }
                set {
                    this[this.tableChungTu.ChungTuGocIDColumn] = value;
                }
            }

            /// <summary>
            /// Reads DBNull as "", like So. IsSoChungTuGocNull gives the real null state.
            /// </summary>
            public string SoChungTuGoc {
                get {
                    if (this.IsSoChungTuGocNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.SoChungTuGocColumn]));
                }
                set {
                    this[this.tableChungTu.SoChungTuGocColumn] = value;
                }
            }

            public System.DateTime NgayChungTuGoc {
                get {
                    return ((System.DateTime)(this[this.tableChungTu.NgayChungTuGocColumn]));
                }
                set {
                    this[this.tableChungTu.NgayChungTuGocColumn] = value;
                }
            }

            public int DoiTuongNghiepVu1ID {
                get {
                    return ((int)(this[this.tableChungTu.DoiTuongNghiepVu1IDColumn]));
                }
                set {
                    this[this.tableChungTu.DoiTuongNghiepVu1IDColumn] = value;
                }
            }

            public int DoiTuongNghiepVu2ID {
                get {
                    return ((int)(this[this.tableChungTu.DoiTuongNghiepVu2IDColumn]));
                }
                set {
                    this[this.tableChungTu.DoiTuongNghiepVu2IDColumn] = value;
                }
            }

            public string TenNguoiThucHien {
                get {
                    if (this.IsTenNguoiThucHienNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.TenNguoiThucHienColumn]));
                }
                set {
                    this[this.tableChungTu.TenNguoiThucHienColumn] = value;
                }
            }

            /// <summary>
            /// A null DienGiai reads as "". Code that reads it and writes the same value back
            /// stores an empty string where DBNull was, so IsDienGiaiNull turns from true to false.
            /// </summary>
            public string DienGiai {
                get {
                    if (this.IsDienGiaiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.DienGiaiColumn]));
                }
                set {
                    this[this.tableChungTu.DienGiaiColumn] = value;
                }
            }

            public int TienTeID {
                get {
                    return ((int)(this[this.tableChungTu.TienTeIDColumn]));
                }
                set {
                    this[this.tableChungTu.TienTeIDColumn] = value;
                }
            }

            /// <summary>
            /// Decimal unboxing needs the cell to hold a boxed decimal. A DBNull rate throws, so
            /// the getter never returns 0 for a missing rate.
            /// </summary>
            public decimal TyGiaThucTe {
                get {
                    return ((decimal)(this[this.tableChungTu.TyGiaThucTeColumn]));
                }
                set {
                    this[this.tableChungTu.TyGiaThucTeColumn] = value;
                }
            }

            public decimal SoTienNT {
                get {
                    return ((decimal)(this[this.tableChungTu.SoTienNTColumn]));
                }
                set {
                    this[this.tableChungTu.SoTienNTColumn] = value;
                }
            }

            public decimal SoTienQD {
                get {
                    return ((decimal)(this[this.tableChungTu.SoTienQDColumn]));
                }
                set {
                    this[this.tableChungTu.SoTienQDColumn] = value;
                }
            }

            /// <summary>
            /// Bool flags have no fallback here either. An unset cell is DBNull unless the column
            /// supplies a default, and reading it throws InvalidCastException instead of returning
            /// false.
            /// </summary>
            public bool DinhKhoan {
                get {
                    return ((bool)(this[this.tableChungTu.DinhKhoanColumn]));
                }
                set {
                    this[this.tableChungTu.DinhKhoanColumn] = value;
                }
            }

            public bool GhiSo {
                get {
                    return ((bool)(this[this.tableChungTu.GhiSoColumn]));
                }
                set {
                    this[this.tableChungTu.GhiSoColumn] = value;
                }
            }

            public string Text1 {
                get {
                    if (this.IsText1Null()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.Text1Column]));
                }
                set {
                    this[this.tableChungTu.Text1Column] = value;
                }
            }

            public string Text2 {
                get {
                    if (this.IsText2Null()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableChungTu.Text2Column]));
                }
                set {
                    this[this.tableChungTu.Text2Column] = value;
                }
            }

            /// <summary>
            /// Like every decimal property, Value1 throws on DBNull. Code that adds the Value
            /// columns across rows must test IsValue1Null and the others first, or supply 0 itself.
            /// </summary>
            public decimal Value1 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value1Column]));
                }
                set {
                    this[this.tableChungTu.Value1Column] = value;
                }
            }

            public decimal Value2 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value2Column]));
                }
                set {
                    this[this.tableChungTu.Value2Column] = value;
                }
            }

            public decimal Value3 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value3Column]));
                }
                set {
                    this[this.tableChungTu.Value3Column] = value;
                }
            }

            public decimal Value4 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value4Column]));
                }
                set {
                    this[this.tableChungTu.Value4Column] = value;
                }
            }

            public decimal Value5 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value5Column]));
                }
                set {
                    this[this.tableChungTu.Value5Column] = value;
                }
            }

            public decimal Value6 {
                get {
                    return ((decimal)(this[this.tableChungTu.Value6Column]));
                }
                set {
                    this[this.tableChungTu.Value6Column] = value;
                }
            }

            public int ThueSuat1ID {
                get {
                    return ((int)(this[this.tableChungTu.ThueSuat1IDColumn]));
                }
                set {
                    this[this.tableChungTu.ThueSuat1IDColumn] = value;
                }
            }

            public int TaiKhoan1ID {
                get {
                    return ((int)(this[this.tableChungTu.TaiKhoan1IDColumn]));
                }
                set {
                    this[this.tableChungTu.TaiKhoan1IDColumn] = value;
                }
            }

            public int TaiKhoan2ID {
                get {
                    return ((int)(this[this.tableChungTu.TaiKhoan2IDColumn]));
                }
                set {
                    this[this.tableChungTu.TaiKhoan2IDColumn] = value;
                }
            }

            public int TaiKhoan3ID {
                get {
                    return ((int)(this[this.tableChungTu.TaiKhoan3IDColumn]));
                }
                set {
                    this[this.tableChungTu.TaiKhoan3IDColumn] = value;
                }
            }

            public int TaiKhoan4ID {
                get {
                    return ((int)(this[this.tableChungTu.TaiKhoan4IDColumn]));
                }
                set {
                    this[this.tableChungTu.TaiKhoan4IDColumn] = value;
                }
            }

            public int Kho1ID {
                get {
                    return ((int)(this[this.tableChungTu.Kho1IDColumn]));
                }
                set {
                    this[this.tableChungTu.Kho1IDColumn] = value;
                }
            }

            public int Kho2ID {
                get {
                    return ((int)(this[this.tableChungTu.Kho2IDColumn]));
                }
                set {
                    this[this.tableChungTu.Kho2IDColumn] = value;
                }
            }

            public int VuViec1ID {
                get {
                    return ((int)(this[this.tableChungTu.VuViec1IDColumn]));
                }
                set {
                    this[this.tableChungTu.VuViec1IDColumn] = value;
                }
            }

            /// <summary>
            /// Same unboxing rule as the other int IDs. The getter and setter go through the
            /// table's DangNhapIDColumn like the columns listed earlier.
            /// </summary>
            public int DangNhapID {
                get {
                    return ((int)(this[this.tableChungTu.DangNhapIDColumn]));
                }
                set {
                    this[this.tableChungTu.DangNhapIDColumn] = value;
                }
            }

            public int DangXuatID {
                get {
                    return ((int)(this[this.tableChungTu.DangXuatIDColumn]));
                }
                set {
                    this[this.tableChungTu.DangXuatIDColumn] = value;
                }
            }

            /// <summary>
            /// Second bool flag, read and written like DinhKhoan and GhiSo: DBNull throws on read,
            /// and SetTrueFalse1Null is the way to clear it.
            /// </summary>
            public bool TrueFalse1 {
                get {
                    return ((bool)(this[this.tableChungTu.TrueFalse1Column]));
                }
                set {
                    this[this.tableChungTu.TrueFalse1Column] = value;
                }
            }

            public int LyDoTangTaiSanCoDinhID {
                get {
                    return ((int)(this[this.tableChungTu.LyDoTangTaiSanCoDinhIDColumn]));
                }
                set {
                    this[this.tableChungTu.LyDoTangTaiSanCoDinhIDColumn] = value;
                }
            }

            public int LyDoGiamTaiSanCoDinhID {
                get {
                    return ((int)(this[this.tableChungTu.LyDoGiamTaiSanCoDinhIDColumn]));
                }
                set {
                    this[this.tableChungTu.LyDoGiamTaiSanCoDinhIDColumn] = value;
                }
            }

            public int LyDoTangCongCuDungCuID {
                get {
                    return ((int)(this[this.tableChungTu.LyDoTangCongCuDungCuIDColumn]));
                }
                set {
                    this[this.tableChungTu.LyDoTangCongCuDungCuIDColumn] = value;
                }
            }

            public int LyDoGiamCongCuDungCuID {
                get {
                    return ((int)(this[this.tableChungTu.LyDoGiamCongCuDungCuIDColumn]));
                }
                set {
                    this[this.tableChungTu.LyDoGiamCongCuDungCuIDColumn] = value;
                }
            }

            public int TaiSanCoDinhID {
                get {
                    return ((int)(this[this.tableChungTu.TaiSanCoDinhIDColumn]));
                }
                set {
                    this[this.tableChungTu.TaiSanCoDinhIDColumn] = value;
                }
            }

            public int CongCuDungCuID {
                get {
                    return ((int)(this[this.tableChungTu.CongCuDungCuIDColumn]));
                }
                set {
                    this[this.tableChungTu.CongCuDungCuIDColumn] = value;
                }
            }

            /// <summary>
            /// DateTime1 and DateTime2 follow the same rule as Ngay. Check IsDateTime1Null before
            /// reading a row in which the date was never set.
            /// </summary>
            public System.DateTime DateTime1 {
                get {
                    return ((System.DateTime)(this[this.tableChungTu.DateTime1Column]));
                }
                set {
                    this[this.tableChungTu.DateTime1Column] = value;
                }
            }

            public System.DateTime DateTime2 {
                get {
                    return ((System.DateTime)(this[this.tableChungTu.DateTime2Column]));
                }
                set {
                    this[this.tableChungTu.DateTime2Column] = value;
                }
            }

            /// <summary>
            /// Pairs with a getter that throws on DBNull. It returns true exactly when that getter
            /// would fail for lack of a value, and false for any stored value, including 0.
            /// </summary>
            public bool IsChungTuIDNull() {
                return this.IsNull(this.tableChungTu.ChungTuIDColumn);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it goes through the same indexer as the
            /// setters, so it raises the same change events. It can fail with
            /// NoNullAllowedException if the column has AllowDBNull set to false.
            /// </summary>
            public void SetChungTuIDNull() {
                this[this.tableChungTu.ChungTuIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsLoaiChungTuIDNull() {
                return this.IsNull(this.tableChungTu.LoaiChungTuIDColumn);
            }

            public void SetLoaiChungTuIDNull() {
                this[this.tableChungTu.LoaiChungTuIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The check to use for So, since the So getter maps DBNull to "" and hides the null
            /// state.
            /// </summary>
            public bool IsSoNull() {
                return this.IsNull(this.tableChungTu.SoColumn);
            }

            /// <summary>
            /// Stores a real null, where So = "" keeps an empty string as a value. Code that later
            /// tests IsSoNull sees the difference.
            /// </summary>
            public void SetSoNull() {
                this[this.tableChungTu.SoColumn] = global::System.Convert.DBNull;
            }

            public bool IsNgayNull() {
                return this.IsNull(this.tableChungTu.NgayColumn);
            }

            public void SetNgayNull() {
                this[this.tableChungTu.NgayColumn] = global::System.Convert.DBNull;
            }

            public bool IsNgayGhiSoNull() {
                return this.IsNull(this.tableChungTu.NgayGhiSoColumn);
            }

            public void SetNgayGhiSoNull() {
                this[this.tableChungTu.NgayGhiSoColumn] = global::System.Convert.DBNull;
            }

            public bool IsChungTuGocIDNull() {
                return this.IsNull(this.tableChungTu.ChungTuGocIDColumn);
            }

            public void SetChungTuGocIDNull() {
                this[this.tableChungTu.ChungTuGocIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsSoChungTuGocNull() {
                return this.IsNull(this.tableChungTu.SoChungTuGocColumn);
            }

            public void SetSoChungTuGocNull() {
                this[this.tableChungTu.SoChungTuGocColumn] = global::System.Convert.DBNull;
            }

            public bool IsNgayChungTuGocNull() {
                return this.IsNull(this.tableChungTu.NgayChungTuGocColumn);
            }

            public void SetNgayChungTuGocNull() {
                this[this.tableChungTu.NgayChungTuGocColumn] = global::System.Convert.DBNull;
            }

            public bool IsDoiTuongNghiepVu1IDNull() {
                return this.IsNull(this.tableChungTu.DoiTuongNghiepVu1IDColumn);
            }

            public void SetDoiTuongNghiepVu1IDNull() {
                this[this.tableChungTu.DoiTuongNghiepVu1IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsDoiTuongNghiepVu2IDNull() {
                return this.IsNull(this.tableChungTu.DoiTuongNghiepVu2IDColumn);
            }

            public void SetDoiTuongNghiepVu2IDNull() {
                this[this.tableChungTu.DoiTuongNghiepVu2IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTenNguoiThucHienNull() {
                return this.IsNull(this.tableChungTu.TenNguoiThucHienColumn);
            }

            public void SetTenNguoiThucHienNull() {
                this[this.tableChungTu.TenNguoiThucHienColumn] = global::System.Convert.DBNull;
            }

            public bool IsDienGiaiNull() {
                return this.IsNull(this.tableChungTu.DienGiaiColumn);
            }

            public void SetDienGiaiNull() {
                this[this.tableChungTu.DienGiaiColumn] = global::System.Convert.DBNull;
            }

            public bool IsTienTeIDNull() {
                return this.IsNull(this.tableChungTu.TienTeIDColumn);
            }

            public void SetTienTeIDNull() {
                this[this.tableChungTu.TienTeIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTyGiaThucTeNull() {
                return this.IsNull(this.tableChungTu.TyGiaThucTeColumn);
            }

            public void SetTyGiaThucTeNull() {
                this[this.tableChungTu.TyGiaThucTeColumn] = global::System.Convert.DBNull;
            }

            public bool IsSoTienNTNull() {
                return this.IsNull(this.tableChungTu.SoTienNTColumn);
            }

            public void SetSoTienNTNull() {
                this[this.tableChungTu.SoTienNTColumn] = global::System.Convert.DBNull;
            }

            public bool IsSoTienQDNull() {
                return this.IsNull(this.tableChungTu.SoTienQDColumn);
            }

            public void SetSoTienQDNull() {
                this[this.tableChungTu.SoTienQDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Needed before reading DinhKhoan on rows whose flag may be unset, since the bool
            /// getter has no default to fall back on.
            /// </summary>
            public bool IsDinhKhoanNull() {
                return this.IsNull(this.tableChungTu.DinhKhoanColumn);
            }

            public void SetDinhKhoanNull() {
                this[this.tableChungTu.DinhKhoanColumn] = global::System.Convert.DBNull;
            }

            public bool IsGhiSoNull() {
                return this.IsNull(this.tableChungTu.GhiSoColumn);
            }

            public void SetGhiSoNull() {
                this[this.tableChungTu.GhiSoColumn] = global::System.Convert.DBNull;
            }

            public bool IsText1Null() {
                return this.IsNull(this.tableChungTu.Text1Column);
            }

            public void SetText1Null() {
                this[this.tableChungTu.Text1Column] = global::System.Convert.DBNull;
            }

            public bool IsText2Null() {
                return this.IsNull(this.tableChungTu.Text2Column);
            }

            public void SetText2Null() {
                this[this.tableChungTu.Text2Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// A true result means Value1 would throw InvalidCastException if read. Summing code
            /// can treat this case as 0 on its own.
            /// </summary>
            public bool IsValue1Null() {
                return this.IsNull(this.tableChungTu.Value1Column);
            }

            public void SetValue1Null() {
                this[this.tableChungTu.Value1Column] = global::System.Convert.DBNull;
            }

            public bool IsValue2Null() {
                return this.IsNull(this.tableChungTu.Value2Column);
            }

            public void SetValue2Null() {
                this[this.tableChungTu.Value2Column] = global::System.Convert.DBNull;
            }

            public bool IsValue3Null() {
                return this.IsNull(this.tableChungTu.Value3Column);
            }

            public void SetValue3Null() {
                this[this.tableChungTu.Value3Column] = global::System.Convert.DBNull;
            }

            public bool IsValue4Null() {
                return this.IsNull(this.tableChungTu.Value4Column);
            }

            public void SetValue4Null() {
                this[this.tableChungTu.Value4Column] = global::System.Convert.DBNull;
            }

            public bool IsValue5Null() {
                return this.IsNull(this.tableChungTu.Value5Column);
            }

            public void SetValue5Null() {
                this[this.tableChungTu.Value5Column] = global::System.Convert.DBNull;
            }

            public bool IsValue6Null() {
                return this.IsNull(this.tableChungTu.Value6Column);
            }

            public void SetValue6Null() {
                this[this.tableChungTu.Value6Column] = global::System.Convert.DBNull;
            }

            public bool IsThueSuat1IDNull() {
                return this.IsNull(this.tableChungTu.ThueSuat1IDColumn);
            }

            public void SetThueSuat1IDNull() {
                this[this.tableChungTu.ThueSuat1IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTaiKhoan1IDNull() {
                return this.IsNull(this.tableChungTu.TaiKhoan1IDColumn);
            }

            public void SetTaiKhoan1IDNull() {
                this[this.tableChungTu.TaiKhoan1IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTaiKhoan2IDNull() {
                return this.IsNull(this.tableChungTu.TaiKhoan2IDColumn);
            }

            public void SetTaiKhoan2IDNull() {
                this[this.tableChungTu.TaiKhoan2IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTaiKhoan3IDNull() {
                return this.IsNull(this.tableChungTu.TaiKhoan3IDColumn);
            }

            public void SetTaiKhoan3IDNull() {
                this[this.tableChungTu.TaiKhoan3IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTaiKhoan4IDNull() {
                return this.IsNull(this.tableChungTu.TaiKhoan4IDColumn);
            }

            public void SetTaiKhoan4IDNull() {
                this[this.tableChungTu.TaiKhoan4IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsKho1IDNull() {
                return this.IsNull(this.tableChungTu.Kho1IDColumn);
            }

            public void SetKho1IDNull() {
                this[this.tableChungTu.Kho1IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsKho2IDNull() {
                return this.IsNull(this.tableChungTu.Kho2IDColumn);
            }

            public void SetKho2IDNull() {
                this[this.tableChungTu.Kho2IDColumn] = global::System.Convert.DBNull;
            }

            public bool IsVuViec1IDNull() {
                return this.IsNull(this.tableChungTu.VuViec1IDColumn);
            }

            public void SetVuViec1IDNull() {
                this[this.tableChungTu.VuViec1IDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// As with the other int IDs, this tells a missing DangNhapID apart from a stored one,
            /// which the int getter cannot do.
            /// </summary>
            public bool IsDangNhapIDNull() {
                return this.IsNull(this.tableChungTu.DangNhapIDColumn);
            }

            public void SetDangNhapIDNull() {
                this[this.tableChungTu.DangNhapIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsDangXuatIDNull() {
                return this.IsNull(this.tableChungTu.DangXuatIDColumn);
            }

            public void SetDangXuatIDNull() {
                this[this.tableChungTu.DangXuatIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when TrueFalse1 holds DBNull. In that case TrueFalse1 neither returns
            /// false nor true but throws.
            /// </summary>
            public bool IsTrueFalse1Null() {
                return this.IsNull(this.tableChungTu.TrueFalse1Column);
            }

            public void SetTrueFalse1Null() {
                this[this.tableChungTu.TrueFalse1Column] = global::System.Convert.DBNull;
            }

            public bool IsLyDoTangTaiSanCoDinhIDNull() {
                return this.IsNull(this.tableChungTu.LyDoTangTaiSanCoDinhIDColumn);
            }

            public void SetLyDoTangTaiSanCoDinhIDNull() {
                this[this.tableChungTu.LyDoTangTaiSanCoDinhIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsLyDoGiamTaiSanCoDinhIDNull() {
                return this.IsNull(this.tableChungTu.LyDoGiamTaiSanCoDinhIDColumn);
            }

            public void SetLyDoGiamTaiSanCoDinhIDNull() {
                this[this.tableChungTu.LyDoGiamTaiSanCoDinhIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsLyDoTangCongCuDungCuIDNull() {
                return this.IsNull(this.tableChungTu.LyDoTangCongCuDungCuIDColumn);
            }

            public void SetLyDoTangCongCuDungCuIDNull() {
                this[this.tableChungTu.LyDoTangCongCuDungCuIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsLyDoGiamCongCuDungCuIDNull() {
                return this.IsNull(this.tableChungTu.LyDoGiamCongCuDungCuIDColumn);
            }

            public void SetLyDoGiamCongCuDungCuIDNull() {
                this[this.tableChungTu.LyDoGiamCongCuDungCuIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsTaiSanCoDinhIDNull() {
                return this.IsNull(this.tableChungTu.TaiSanCoDinhIDColumn);
            }

            public void SetTaiSanCoDinhIDNull() {
                this[this.tableChungTu.TaiSanCoDinhIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsCongCuDungCuIDNull() {
                return this.IsNull(this.tableChungTu.CongCuDungCuIDColumn);
            }

            public void SetCongCuDungCuIDNull() {
                this[this.tableChungTu.CongCuDungCuIDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True when DateTime1 is unset. The getter would then throw instead of returning a
            /// default date.
            /// </summary>
            public bool IsDateTime1Null() {
                return this.IsNull(this.tableChungTu.DateTime1Column);
            }

            public void SetDateTime1Null() {
                this[this.tableChungTu.DateTime1Column] = global::System.Convert.DBNull;
            }

            public bool IsDateTime2Null() {
                return this.IsNull(this.tableChungTu.DateTime2Column);
            }

            /// <summary>
            /// Last of the null setters. Like the others, it writes DBNull through the indexer and
            /// raises the same row events as a normal assignment.
            /// </summary>
            public void SetDateTime2Null() {
                this[this.tableChungTu.DateTime2Column] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Signature of the table's typed row events. The sender is the ChungTuDataTable that
        /// raised the event, and the event data carries the typed row.
        /// </summary>
        public delegate void ChungTuRowChangeEventHandler(object sender, ChungTuRowChangeEvent e);

        /// <summary>
        /// Event data created anew for each raise by the OnRow overrides. It holds the typed row
        /// and the action, and neither can be changed after construction.
        /// </summary>
        public class ChungTuRowChangeEvent : global::System.EventArgs {

            private ChungTuRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row as given. The overrides pass e.Row cast to ChungTuRow, which is valid
            /// because every row of the table is built by NewRowFromBuilder.
            /// </summary>
            public ChungTuRowChangeEvent(ChungTuRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// For RowDeleted this row is already marked Deleted, so its typed properties throw.
            /// Handlers can still read RowState or the Original version through the DataRow
            /// indexer.
            /// </summary>
            public ChungTuRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The kind of change, copied from the base event: for example Add when a row joins the
            /// table, Change after a setter, Delete on Delete and Commit on AcceptChanges.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}

#pragma warning restore 1591
