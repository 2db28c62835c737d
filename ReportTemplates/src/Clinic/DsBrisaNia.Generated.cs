#pragma warning disable 1591

// The part of the typed DataSet DsBrisaNia that its Designer files do not hold:
// the DataSet class itself, the column fields and accessors, the row and row-change event classes.
namespace ReportTemplates.Clinic {

    public partial class DsBrisaNia {

        /// <summary>
        /// Typed reference to the Master_HoSo table; InitClass sets it when the table is created,
        /// and InitVars resets it from Tables by name after Clone, leaving it null if no table of
        /// that name exists then.
        /// </summary>
        private Master_HoSoDataTable tableMaster_HoSo;

        /// <summary>
        /// Same role for Master_HoSo2: set in InitClass, re-read by name in InitVars, and returned
        /// unchanged by the Master_HoSo2 property.
        /// </summary>
        private Master_HoSo2DataTable tableMaster_HoSo2;

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this constructor; the constructor
        /// builds the whole schema by running InitClass between BeginInit and EndInit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DsBrisaNia() {
            // Puts the DataSet into its ISupportInitialize state before any table is added, so the
            // table setup below counts as one initialization pass.
            this.BeginInit();
            // Creates and registers all tables listed in InitClass; without this call Tables stays
            // empty and both Master_HoSo and Master_HoSo2 return null.
            this.InitClass();
            // Closes the initialization opened by BeginInit; once it returns the DataSet holds its
            // full set of nine tables.
            this.EndInit();
        }

        /// <summary>
        /// Browsable(false) keeps this table out of designer property grids; code still reaches it
        /// here or as Tables["Master_HoSo"].
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public Master_HoSoDataTable Master_HoSo {
            // Returns the cached field rather than looking the table up, so it reflects Tables
            // only as of the last InitClass or InitVars call.
            get {
                return this.tableMaster_HoSo;
            }
        }

        /// <summary>
        /// Hidden from property grids like Master_HoSo; this is the typed route to the Master_HoSo2
        /// table, which has no other accessor on the DataSet.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public Master_HoSo2DataTable Master_HoSo2 {
            // Returns the field InitVars refreshes; if Tables changed without InitVars running,
            // this would still return the table stored earlier.
            get {
                return this.tableMaster_HoSo2;
            }
        }

        /// <summary>
        /// Returns a copy of the schema with no rows, typed as DsBrisaNia, with its cached table
        /// fields rebound to the copy's own tables.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // base.Clone builds the copy from this object's runtime type and copies tables,
            // relations and constraints without rows, so the cast to DsBrisaNia holds for this
            // class.
            DsBrisaNia cln = ((DsBrisaNia)(base.Clone()));
            // Rebinds the copy's table fields by name to the tables in the copy's Tables
            // collection, and through each typed table's InitVars its column fields too; skipping
            // it could leave the copy's typed properties pointing elsewhere.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Resets both table fields from Tables by name and, for each table found, asks it to
        /// rebind its own column fields; internal, so only code in this assembly such as Clone
        /// calls it.
        /// </summary>
        internal void InitVars() {
            // Tables[name] returns null when no table has that name, and the cast throws
            // InvalidCastException if a table of that name exists but is a plain DataTable rather
            // than Master_HoSoDataTable.
            this.tableMaster_HoSo = ((Master_HoSoDataTable)(base.Tables["Master_HoSo"]));
            // A missing table leaves the field null and is skipped here instead of raising
            // NullReferenceException on the call below.
            if ((this.tableMaster_HoSo != null)) {
                // Refreshes the column fields of Master_HoSoDataTable so Master_HoSoRow properties
                // index the columns this table instance now holds.
                this.tableMaster_HoSo.InitVars();
            }
            // Same lookup for Master_HoSo2, with the same null result when absent and the same
            // cast failure when the table under that name is untyped.
            this.tableMaster_HoSo2 = ((Master_HoSo2DataTable)(base.Tables["Master_HoSo2"]));
            if ((this.tableMaster_HoSo2 != null)) {
                this.tableMaster_HoSo2.InitVars();
            }
        }

        /// <summary>
        /// Defines the schema in a fixed order: name and constraint setting first, then the two
        /// typed tables, five untyped tables without columns, the result table with five columns,
        /// and finally Logo, nine tables in all at Tables indices 0 to 8.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written as XML and
            // read back.
            this.DataSetName = "DsBrisaNia";
            // With constraints enforced, adding or changing a row that breaks a unique or
            // foreign-key constraint on these tables throws ConstraintException at that moment
            // instead of being deferred.
            this.EnforceConstraints = true;
            // Master_HoSoDataTable's constructor sets its TableName to Master_HoSo, the same name
            // InitVars later looks up; this table lands at Tables index 0.
            this.tableMaster_HoSo = new Master_HoSoDataTable();
            // Adding a table whose name is already in Tables throws DuplicateNameException, so
            // every name added in this method has to be distinct.
            base.Tables.Add(this.tableMaster_HoSo);
            // Master_HoSo2DataTable names itself Master_HoSo2 in its constructor, which InitVars
            // relies on.
            this.tableMaster_HoSo2 = new Master_HoSo2DataTable();
            // Master_HoSo2 is Tables index 1; the five untyped KhoanMuc tables added next take
            // indices 2 to 6 and start with no columns, so whoever fills them must add columns
            // first.
            base.Tables.Add(this.tableMaster_HoSo2);
            // The other tables the exam-book print (PrintClinic.PrintSoKhamBenh_V2_Full) fills.
            foreach (string ten in new string[] { "KhoanMuc_DonThuoc", "KhoanMuc_DonThuocDongY", "KhoanMuc_DonThuocThuyCham", "KhoanMuc_TheLieuTrinh", "KhoanMuc_PhieuChiDinh" })
                base.Tables.Add(ten);
            // Tables.Add(string) creates an empty DataTable under that name, adds it at index 7
            // and returns it, so the columns below go straight into the registered table.
            global::System.Data.DataTable ketQua = base.Tables.Add("KhoanMuc_PhieuKetQua");
            // STT is ordinal 0 and typed Int32; a value assigned to it is converted to int, and a
            // value that cannot be converted, such as the text "abc", makes the assignment throw.
            ketQua.Columns.Add("STT", typeof(int));
            // Ten, ChiSoThongThuong, KetQua and GhiChu follow as string columns at ordinals 1 to
            // 4, so an object array passed to Rows.Add is read in the order STT, Ten,
            // ChiSoThongThuong, KetQua, GhiChu.
            foreach (string cot in new string[] { "Ten", "ChiSoThongThuong", "KetQua", "GhiChu" })
                ketQua.Columns.Add(cot, typeof(string));
            // Logo, at Tables index 8, gets one byte[] column AnhLogo; no field keeps it, so it is
            // reached as Tables["Logo"] and its cells hold raw bytes as given.
            base.Tables.Add("Logo").Columns.Add("AnhLogo", typeof(byte[]));
        }

        public partial class Master_HoSoDataTable {

            /// <summary>
            /// Cached column objects for Master_HoSo, one per column name; InitVars fills each from
            /// Columns by name and the XxxColumn properties hand them to Master_HoSoRow, which
            /// indexes cells with them.
            /// </summary>
            private global::System.Data.DataColumn columnSoHoSo;
            /// <summary>
            /// Ngay is read by Master_HoSoRow as DateTime with no null check, unlike the text
            /// columns around it.
            /// </summary>
            private global::System.Data.DataColumn columnNgay;
            private global::System.Data.DataColumn columnBacSiKham;
            /// <summary>
            /// LoaiKham is read as int and LoaiKhamText as string; they are separate cells and
            /// nothing in this class keeps them consistent.
            /// </summary>
            private global::System.Data.DataColumn columnLoaiKham;
            private global::System.Data.DataColumn columnLoaiKhamText;
            /// <summary>
            /// TenBN, MaBN and GioiTinh are read as strings that fall back to empty when the cell
            /// is null.
            /// </summary>
            private global::System.Data.DataColumn columnTenBN;
            private global::System.Data.DataColumn columnMaBN;
            private global::System.Data.DataColumn columnGioiTinh;
            /// <summary>
            /// NgaySinh is read as DateTime and Tuoi as int, neither with a null check in its
            /// getter.
            /// </summary>
            private global::System.Data.DataColumn columnNgaySinh;
            private global::System.Data.DataColumn columnTuoi;
            private global::System.Data.DataColumn columnNhomMau;
            /// <summary>
            /// SoTheBHYT through NguonDen are text cells read through the null-to-empty getters.
            /// </summary>
            private global::System.Data.DataColumn columnSoTheBHYT;
            private global::System.Data.DataColumn columnDiaChi;
            private global::System.Data.DataColumn columnDienThoai;
            private global::System.Data.DataColumn columnSoCMND;
            private global::System.Data.DataColumn columnZalo;
            private global::System.Data.DataColumn columnEmail;
            private global::System.Data.DataColumn columnNgheNghiep;
            private global::System.Data.DataColumn columnDanToc;
            private global::System.Data.DataColumn columnTonGiao;
            private global::System.Data.DataColumn columnNguoiThan;
            private global::System.Data.DataColumn columnDienThoaiNguoiThan;
            private global::System.Data.DataColumn columnNguoiGioiThieu;
            private global::System.Data.DataColumn columnNguonDen;
            /// <summary>
            /// CanNang, ChieuCao and BMI are read as strings, not numbers; the row getters cast
            /// them to string.
            /// </summary>
            private global::System.Data.DataColumn columnCanNang;
            private global::System.Data.DataColumn columnChieuCao;
            private global::System.Data.DataColumn columnBMI;
            /// <summary>
            /// MoNoiTang, TLNuoc, KcalDay, BeoPhi and Protein are string cells as well.
            /// </summary>
            private global::System.Data.DataColumn columnMoNoiTang;
            private global::System.Data.DataColumn columnTLNuoc;
            private global::System.Data.DataColumn columnKcalDay;
            private global::System.Data.DataColumn columnBeoPhi;
            private global::System.Data.DataColumn columnProtein;
            /// <summary>
            /// LyDoKham and TrieuChungBenh are text; DiemVAS after them is an int cell read without
            /// a null check.
            /// </summary>
            private global::System.Data.DataColumn columnLyDoKham;
            private global::System.Data.DataColumn columnTrieuChungBenh;
            private global::System.Data.DataColumn columnDiemVAS;
            /// <summary>
            /// ViTriDau through TienSuGiaDinh are string cells, each with its own null flag.
            /// </summary>
            private global::System.Data.DataColumn columnViTriDau;
            private global::System.Data.DataColumn columnTienSuBenhLy;
            private global::System.Data.DataColumn columnNoiDieuTriTruoc;
            private global::System.Data.DataColumn columnThuocDraveTix;
            private global::System.Data.DataColumn columnDiUng;
            private global::System.Data.DataColumn columnHutThuocLa;
            private global::System.Data.DataColumn columnRuouBia;
            private global::System.Data.DataColumn columnChatKichThichKhac;
            private global::System.Data.DataColumn columnCheDoAnUong;
            private global::System.Data.DataColumn columnVanDongTheDuc;
            private global::System.Data.DataColumn columnGiacNgu;
            private global::System.Data.DataColumn columnCangThangStress;
            private global::System.Data.DataColumn columnSinhLyNu;
            private global::System.Data.DataColumn columnMoiTruongLamViec;
            private global::System.Data.DataColumn columnTienSuGiaDinh;
            /// <summary>
            /// Val/Note pairs start here: Mach_Val is read as int, and each _Note column as a
            /// string with the empty-string fallback.
            /// </summary>
            private global::System.Data.DataColumn columnMach_Val;
            private global::System.Data.DataColumn columnMach_Note;
            /// <summary>
            /// HuyetAp_Val is the one string Val of the six pairs, so its getter returns empty on
            /// null instead of throwing.
            /// </summary>
            private global::System.Data.DataColumn columnHuyetAp_Val;
            private global::System.Data.DataColumn columnHuyetAp_Note;
            /// <summary>
            /// NhietDo_Val is read as decimal, so a value such as 37.5 keeps its fraction exactly.
            /// </summary>
            private global::System.Data.DataColumn columnNhietDo_Val;
            private global::System.Data.DataColumn columnNhietDo_Note;
            /// <summary>
            /// NhipTho_Val and SpO2_Val are read as int, like Mach_Val.
            /// </summary>
            private global::System.Data.DataColumn columnNhipTho_Val;
            private global::System.Data.DataColumn columnNhipTho_Note;
            private global::System.Data.DataColumn columnSpO2_Val;
            private global::System.Data.DataColumn columnSpO2_Note;
            /// <summary>
            /// DuongHuyet_Val is the second decimal Val; the getters of both decimal columns skip
            /// the null check.
            /// </summary>
            private global::System.Data.DataColumn columnDuongHuyet_Val;
            private global::System.Data.DataColumn columnDuongHuyet_Note;
            /// <summary>
            /// The Kham columns run through KhamTaiMuiHongMat; each is a string cell.
            /// </summary>
            private global::System.Data.DataColumn columnKhamTongTrang;
            private global::System.Data.DataColumn columnKhamTimMach;
            private global::System.Data.DataColumn columnKhamHoHap;
            private global::System.Data.DataColumn columnKhamTieuHoa;
            private global::System.Data.DataColumn columnKhamTietNieu;
            private global::System.Data.DataColumn columnKhamThanVelletix;
            private global::System.Data.DataColumn columnKhamCoXuongKhop;
            private global::System.Data.DataColumn columnKhamNoiTiet;
            private global::System.Data.DataColumn columnKhamTaiMuiHongMat;
            /// <summary>
            /// ChanDoanTayY_ through PhacDoDieuTri_TichHop are string cells.
            /// </summary>
            private global::System.Data.DataColumn columnChanDoanTayY_MaICD10;
            private global::System.Data.DataColumn columnChanDoanTayY_PhanBiet;
            private global::System.Data.DataColumn columnChanDoanDongY_TheLamSang;
            private global::System.Data.DataColumn columnChanDoanDongY_TienLuong;
            private global::System.Data.DataColumn columnPhacDoDieuTri_TichHop;
            /// <summary>
            /// The VLTL_, KH_, DD_, SH_, TK_ and TV_ prefixed groups that follow are string cells
            /// read through null-to-empty getters.
            /// </summary>
            private global::System.Data.DataColumn columnVLTL_DenHongNgoai;
            private global::System.Data.DataColumn columnVLTL_SongTerahertz;
            private global::System.Data.DataColumn columnVLTL_XoaBopBamHuyet;
            private global::System.Data.DataColumn columnVLTL_GiacHoiNgaiCuu;
            private global::System.Data.DataColumn columnVLTL_ThuThuatKhac;
            /// <summary>
            /// KH_SoBuoiDieuTri is read as a string, not an int, so any number in it is text to the
            /// row.
            /// </summary>
            private global::System.Data.DataColumn columnKH_SoBuoiDieuTri;
            private global::System.Data.DataColumn columnKH_TanSuatDieuTri;
            private global::System.Data.DataColumn columnKH_MucTieuCuoiLieuTrinh;
            private global::System.Data.DataColumn columnKH_TieuChiDanhGiaCaiThien;
            private global::System.Data.DataColumn columnKH_LuuYChongChiDinh;
            private global::System.Data.DataColumn columnKH_KetQuaDieuTri;
            private global::System.Data.DataColumn columnDD_ThucPhamNenDung;
            private global::System.Data.DataColumn columnDD_ThucPhamKieng;
            private global::System.Data.DataColumn columnSH_LuyenTapTheChat;
            private global::System.Data.DataColumn columnSH_GiacNguNghiNgoi;
            private global::System.Data.DataColumn columnSH_QuanLyCangThang;
            private global::System.Data.DataColumn columnSH_KiengKyDacBiet;
            private global::System.Data.DataColumn columnSH_LuuYKhac;
            private global::System.Data.DataColumn columnTK_GioHenBacSyPhuTrach;
            private global::System.Data.DataColumn columnTK_LuuYTruocKhiTaiKham;
            private global::System.Data.DataColumn columnTK_TieuChiTheoDoiTaiNha;
            private global::System.Data.DataColumn columnTK_SoDienThoaiKhanCap;
            /// <summary>
            /// NgayHenKhamLai is read as a string, unlike Ngay and NgaySinh, so the row takes
            /// whatever text the caller stores and does not check it as a date.
            /// </summary>
            private global::System.Data.DataColumn columnNgayHenKhamLai;
            private global::System.Data.DataColumn columnTV_TuVanChuyenKhoa;
            private global::System.Data.DataColumn columnTV_HoiChanNoiBo;
            private global::System.Data.DataColumn columnTV_ChuyenVien;
            /// <summary>
            /// TV_KhamLaiDinhKy is the last cached column; InitVars binds it last as well.
            /// </summary>
            private global::System.Data.DataColumn columnTV_KhamLaiDinhKy;

            /// <summary>
            /// Builds an empty Master_HoSo table: the name is set first, then InitClass runs
            /// between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Master_HoSoDataTable() {
                // DsBrisaNia.InitVars finds this table by this exact name, so renaming it here
                // leaves DsBrisaNia.Master_HoSo null after a Clone.
                this.TableName = "Master_HoSo";
                // BeginInit and EndInit bracket the table's setup as one ISupportInitialize pass.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Returns the cached SoHoSo column, not a lookup; Master_HoSoRow indexes cells with
            /// it, and callers can pass it to row[...] or DataRow.IsNull as well.
            /// </summary>
            public global::System.Data.DataColumn SoHoSoColumn {
                get {
                    return this.columnSoHoSo;
                }
            }

            /// <summary>
            /// Ngay's column object; pass it to DataRow.IsNull before reading the Ngay property,
            /// whose getter has no null check.
            /// </summary>
            public global::System.Data.DataColumn NgayColumn {
                get {
                    return this.columnNgay;
                }
            }

            public global::System.Data.DataColumn BacSiKhamColumn {
                get {
                    return this.columnBacSiKham;
                }
            }

            /// <summary>
            /// LoaiKham's column; the row reads it as int.
            /// </summary>
            public global::System.Data.DataColumn LoaiKhamColumn {
                get {
                    return this.columnLoaiKham;
                }
            }

            public global::System.Data.DataColumn LoaiKhamTextColumn {
                get {
                    return this.columnLoaiKhamText;
                }
            }

            /// <summary>
            /// TenBN's column; the row property maps a null cell to empty through IsTenBNNull.
            /// </summary>
            public global::System.Data.DataColumn TenBNColumn {
                get {
                    return this.columnTenBN;
                }
            }

            public global::System.Data.DataColumn MaBNColumn {
                get {
                    return this.columnMaBN;
                }
            }

            public global::System.Data.DataColumn GioiTinhColumn {
                get {
                    return this.columnGioiTinh;
                }
            }

            /// <summary>
            /// NgaySinh's column; like Ngay, the row getter casts without checking for DBNull.
            /// </summary>
            public global::System.Data.DataColumn NgaySinhColumn {
                get {
                    return this.columnNgaySinh;
                }
            }

            /// <summary>
            /// Tuoi's column, read as int by the row with no null guard.
            /// </summary>
            public global::System.Data.DataColumn TuoiColumn {
                get {
                    return this.columnTuoi;
                }
            }

            public global::System.Data.DataColumn NhomMauColumn {
                get {
                    return this.columnNhomMau;
                }
            }

            public global::System.Data.DataColumn SoTheBHYTColumn {
                get {
                    return this.columnSoTheBHYT;
                }
            }

            public global::System.Data.DataColumn DiaChiColumn {
                get {
                    return this.columnDiaChi;
                }
            }

            public global::System.Data.DataColumn DienThoaiColumn {
                get {
                    return this.columnDienThoai;
                }
            }

            public global::System.Data.DataColumn SoCMNDColumn {
                get {
                    return this.columnSoCMND;
                }
            }

            public global::System.Data.DataColumn ZaloColumn {
                get {
                    return this.columnZalo;
                }
            }

            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }

            public global::System.Data.DataColumn NgheNghiepColumn {
                get {
                    return this.columnNgheNghiep;
                }
            }

            public global::System.Data.DataColumn DanTocColumn {
                get {
                    return this.columnDanToc;
                }
            }

            public global::System.Data.DataColumn TonGiaoColumn {
                get {
                    return this.columnTonGiao;
                }
            }

            public global::System.Data.DataColumn NguoiThanColumn {
                get {
                    return this.columnNguoiThan;
                }
            }

            public global::System.Data.DataColumn DienThoaiNguoiThanColumn {
                get {
                    return this.columnDienThoaiNguoiThan;
                }
            }

            public global::System.Data.DataColumn NguoiGioiThieuColumn {
                get {
                    return this.columnNguoiGioiThieu;
                }
            }

            public global::System.Data.DataColumn NguonDenColumn {
                get {
                    return this.columnNguonDen;
                }
            }

            /// <summary>
            /// CanNang's column; its cells come back as strings.
            /// </summary>
            public global::System.Data.DataColumn CanNangColumn {
                get {
                    return this.columnCanNang;
                }
            }

            public global::System.Data.DataColumn ChieuCaoColumn {
                get {
                    return this.columnChieuCao;
                }
            }

            /// <summary>
            /// BMI's column; nothing here computes it from CanNang and ChieuCao, the row only
            /// stores and returns the string it was given.
            /// </summary>
            public global::System.Data.DataColumn BMIColumn {
                get {
                    return this.columnBMI;
                }
            }

            public global::System.Data.DataColumn MoNoiTangColumn {
                get {
                    return this.columnMoNoiTang;
                }
            }

            public global::System.Data.DataColumn TLNuocColumn {
                get {
                    return this.columnTLNuoc;
                }
            }

            public global::System.Data.DataColumn KcalDayColumn {
                get {
                    return this.columnKcalDay;
                }
            }

            public global::System.Data.DataColumn BeoPhiColumn {
                get {
                    return this.columnBeoPhi;
                }
            }

            public global::System.Data.DataColumn ProteinColumn {
                get {
                    return this.columnProtein;
                }
            }

            public global::System.Data.DataColumn LyDoKhamColumn {
                get {
                    return this.columnLyDoKham;
                }
            }

            public global::System.Data.DataColumn TrieuChungBenhColumn {
                get {
                    return this.columnTrieuChungBenh;
                }
            }

            /// <summary>
            /// DiemVAS's column, read as int without a null check.
            /// </summary>
            public global::System.Data.DataColumn DiemVASColumn {
                get {
                    return this.columnDiemVAS;
                }
            }

            public global::System.Data.DataColumn ViTriDauColumn {
                get {
                    return this.columnViTriDau;
                }
            }

            public global::System.Data.DataColumn TienSuBenhLyColumn {
                get {
                    return this.columnTienSuBenhLy;
                }
            }

            public global::System.Data.DataColumn NoiDieuTriTruocColumn {
                get {
                    return this.columnNoiDieuTriTruoc;
                }
            }

            public global::System.Data.DataColumn ThuocDraveTixColumn {
                get {
                    return this.columnThuocDraveTix;
                }
            }

            public global::System.Data.DataColumn DiUngColumn {
                get {
                    return this.columnDiUng;
                }
            }

            public global::System.Data.DataColumn HutThuocLaColumn {
                get {
                    return this.columnHutThuocLa;
                }
            }

            public global::System.Data.DataColumn RuouBiaColumn {
                get {
                    return this.columnRuouBia;
                }
            }

            public global::System.Data.DataColumn ChatKichThichKhacColumn {
                get {
                    return this.columnChatKichThichKhac;
                }
            }

            public global::System.Data.DataColumn CheDoAnUongColumn {
                get {
                    return this.columnCheDoAnUong;
                }
            }

            public global::System.Data.DataColumn VanDongTheDucColumn {
                get {
                    return this.columnVanDongTheDuc;
                }
            }

            public global::System.Data.DataColumn GiacNguColumn {
                get {
                    return this.columnGiacNgu;
                }
            }

            public global::System.Data.DataColumn CangThangStressColumn {
                get {
                    return this.columnCangThangStress;
                }
            }

            public global::System.Data.DataColumn SinhLyNuColumn {
                get {
                    return this.columnSinhLyNu;
                }
            }

            public global::System.Data.DataColumn MoiTruongLamViecColumn {
                get {
                    return this.columnMoiTruongLamViec;
                }
            }

            public global::System.Data.DataColumn TienSuGiaDinhColumn {
                get {
                    return this.columnTienSuGiaDinh;
                }
            }

            /// <summary>
            /// Mach_Val's column; it pairs with Mach_NoteColumn below.
            /// </summary>
            public global::System.Data.DataColumn Mach_ValColumn {
                get {
                    return this.columnMach_Val;
                }
            }

            public global::System.Data.DataColumn Mach_NoteColumn {
                get {
                    return this.columnMach_Note;
                }
            }

            /// <summary>
            /// HuyetAp_Val's column; unlike the other Val columns its cells are read as strings.
            /// </summary>
            public global::System.Data.DataColumn HuyetAp_ValColumn {
                get {
                    return this.columnHuyetAp_Val;
                }
            }

            public global::System.Data.DataColumn HuyetAp_NoteColumn {
                get {
                    return this.columnHuyetAp_Note;
                }
            }

            /// <summary>
            /// NhietDo_Val's column; the row casts its cells to decimal.
            /// </summary>
            public global::System.Data.DataColumn NhietDo_ValColumn {
                get {
                    return this.columnNhietDo_Val;
                }
            }

            public global::System.Data.DataColumn NhietDo_NoteColumn {
                get {
                    return this.columnNhietDo_Note;
                }
            }

            public global::System.Data.DataColumn NhipTho_ValColumn {
                get {
                    return this.columnNhipTho_Val;
                }
            }

            public global::System.Data.DataColumn NhipTho_NoteColumn {
                get {
                    return this.columnNhipTho_Note;
                }
            }

            public global::System.Data.DataColumn SpO2_ValColumn {
                get {
                    return this.columnSpO2_Val;
                }
            }

            public global::System.Data.DataColumn SpO2_NoteColumn {
                get {
                    return this.columnSpO2_Note;
                }
            }

            /// <summary>
            /// DuongHuyet_Val's column, read as decimal.
            /// </summary>
            public global::System.Data.DataColumn DuongHuyet_ValColumn {
                get {
                    return this.columnDuongHuyet_Val;
                }
            }

            public global::System.Data.DataColumn DuongHuyet_NoteColumn {
                get {
                    return this.columnDuongHuyet_Note;
                }
            }

            public global::System.Data.DataColumn KhamTongTrangColumn {
                get {
                    return this.columnKhamTongTrang;
                }
            }

            public global::System.Data.DataColumn KhamTimMachColumn {
                get {
                    return this.columnKhamTimMach;
                }
            }

            public global::System.Data.DataColumn KhamHoHapColumn {
                get {
                    return this.columnKhamHoHap;
                }
            }

            public global::System.Data.DataColumn KhamTieuHoaColumn {
                get {
                    return this.columnKhamTieuHoa;
                }
            }

            public global::System.Data.DataColumn KhamTietNieuColumn {
                get {
                    return this.columnKhamTietNieu;
                }
            }

            public global::System.Data.DataColumn KhamThanVelletixColumn {
                get {
                    return this.columnKhamThanVelletix;
                }
            }

            public global::System.Data.DataColumn KhamCoXuongKhopColumn {
                get {
                    return this.columnKhamCoXuongKhop;
                }
            }

            public global::System.Data.DataColumn KhamNoiTietColumn {
                get {
                    return this.columnKhamNoiTiet;
                }
            }

            public global::System.Data.DataColumn KhamTaiMuiHongMatColumn {
                get {
                    return this.columnKhamTaiMuiHongMat;
                }
            }

            /// <summary>
            /// ChanDoanTayY_MaICD10's column; its cells are read as strings.
            /// </summary>
            public global::System.Data.DataColumn ChanDoanTayY_MaICD10Column {
                get {
                    return this.columnChanDoanTayY_MaICD10;
                }
            }

            public global::System.Data.DataColumn ChanDoanTayY_PhanBietColumn {
                get {
                    return this.columnChanDoanTayY_PhanBiet;
                }
            }

            public global::System.Data.DataColumn ChanDoanDongY_TheLamSangColumn {
                get {
                    return this.columnChanDoanDongY_TheLamSang;
                }
            }

            public global::System.Data.DataColumn ChanDoanDongY_TienLuongColumn {
                get {
                    return this.columnChanDoanDongY_TienLuong;
                }
            }

            public global::System.Data.DataColumn PhacDoDieuTri_TichHopColumn {
                get {
                    return this.columnPhacDoDieuTri_TichHop;
                }
            }

            public global::System.Data.DataColumn VLTL_DenHongNgoaiColumn {
                get {
                    return this.columnVLTL_DenHongNgoai;
                }
            }

            public global::System.Data.DataColumn VLTL_SongTerahertzColumn {
                get {
                    return this.columnVLTL_SongTerahertz;
                }
            }

            public global::System.Data.DataColumn VLTL_XoaBopBamHuyetColumn {
                get {
                    return this.columnVLTL_XoaBopBamHuyet;
                }
            }

            public global::System.Data.DataColumn VLTL_GiacHoiNgaiCuuColumn {
                get {
                    return this.columnVLTL_GiacHoiNgaiCuu;
                }
            }

            public global::System.Data.DataColumn VLTL_ThuThuatKhacColumn {
                get {
                    return this.columnVLTL_ThuThuatKhac;
                }
            }

            /// <summary>
            /// KH_SoBuoiDieuTri's column, read as a string.
            /// </summary>
            public global::System.Data.DataColumn KH_SoBuoiDieuTriColumn {
                get {
                    return this.columnKH_SoBuoiDieuTri;
                }
            }

            public global::System.Data.DataColumn KH_TanSuatDieuTriColumn {
                get {
                    return this.columnKH_TanSuatDieuTri;
                }
            }

            public global::System.Data.DataColumn KH_MucTieuCuoiLieuTrinhColumn {
                get {
                    return this.columnKH_MucTieuCuoiLieuTrinh;
                }
            }

            public global::System.Data.DataColumn KH_TieuChiDanhGiaCaiThienColumn {
                get {
                    return this.columnKH_TieuChiDanhGiaCaiThien;
                }
            }

            public global::System.Data.DataColumn KH_LuuYChongChiDinhColumn {
                get {
                    return this.columnKH_LuuYChongChiDinh;
                }
            }

            public global::System.Data.DataColumn KH_KetQuaDieuTriColumn {
                get {
                    return this.columnKH_KetQuaDieuTri;
                }
            }

            public global::System.Data.DataColumn DD_ThucPhamNenDungColumn {
                get {
                    return this.columnDD_ThucPhamNenDung;
                }
            }

            public global::System.Data.DataColumn DD_ThucPhamKiengColumn {
                get {
                    return this.columnDD_ThucPhamKieng;
                }
            }

            public global::System.Data.DataColumn SH_LuyenTapTheChatColumn {
                get {
                    return this.columnSH_LuyenTapTheChat;
                }
            }

            public global::System.Data.DataColumn SH_GiacNguNghiNgoiColumn {
                get {
                    return this.columnSH_GiacNguNghiNgoi;
                }
            }

            public global::System.Data.DataColumn SH_QuanLyCangThangColumn {
                get {
                    return this.columnSH_QuanLyCangThang;
                }
            }

            public global::System.Data.DataColumn SH_KiengKyDacBietColumn {
                get {
                    return this.columnSH_KiengKyDacBiet;
                }
            }

            public global::System.Data.DataColumn SH_LuuYKhacColumn {
                get {
                    return this.columnSH_LuuYKhac;
                }
            }

            public global::System.Data.DataColumn TK_GioHenBacSyPhuTrachColumn {
                get {
                    return this.columnTK_GioHenBacSyPhuTrach;
                }
            }

            public global::System.Data.DataColumn TK_LuuYTruocKhiTaiKhamColumn {
                get {
                    return this.columnTK_LuuYTruocKhiTaiKham;
                }
            }

            public global::System.Data.DataColumn TK_TieuChiTheoDoiTaiNhaColumn {
                get {
                    return this.columnTK_TieuChiTheoDoiTaiNha;
                }
            }

            public global::System.Data.DataColumn TK_SoDienThoaiKhanCapColumn {
                get {
                    return this.columnTK_SoDienThoaiKhanCap;
                }
            }

            /// <summary>
            /// NgayHenKhamLai's column; string cells, not DateTime.
            /// </summary>
            public global::System.Data.DataColumn NgayHenKhamLaiColumn {
                get {
                    return this.columnNgayHenKhamLai;
                }
            }

            public global::System.Data.DataColumn TV_TuVanChuyenKhoaColumn {
                get {
                    return this.columnTV_TuVanChuyenKhoa;
                }
            }

            public global::System.Data.DataColumn TV_HoiChanNoiBoColumn {
                get {
                    return this.columnTV_HoiChanNoiBo;
                }
            }

            public global::System.Data.DataColumn TV_ChuyenVienColumn {
                get {
                    return this.columnTV_ChuyenVien;
                }
            }

            /// <summary>
            /// Last column accessor; these properties follow the same order as the fields and as
            /// InitVars.
            /// </summary>
            public global::System.Data.DataColumn TV_KhamLaiDinhKyColumn {
                get {
                    return this.columnTV_KhamLaiDinhKy;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that AcceptChanges has not
            /// yet removed: with three accepted rows, one then deleted and not yet accepted, Count
            /// stays 3.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed indexer over Rows; the index must be 0 to Count-1, otherwise DataRowCollection
            /// throws IndexOutOfRangeException, and a row marked Deleted is returned but its
            /// current cells cannot be read.
            /// </summary>
            public Master_HoSoRow this[int index] {
                get {
                    // The cast assumes the row was created as Master_HoSoRow; any other DataRow
                    // type in Rows would make it throw InvalidCastException.
                    return ((Master_HoSoRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterparts of RowChanging, RowChanged, RowDeleting and RowDeleted; handlers
            /// receive a Master_HoSoRowChangeEvent carrying the row and its DataRowAction.
            /// </summary>
            public event Master_HoSoRowChangeEventHandler Master_HoSoRowChanging;

            public event Master_HoSoRowChangeEventHandler Master_HoSoRowChanged;

            public event Master_HoSoRowChangeEventHandler Master_HoSoRowDeleting;

            public event Master_HoSoRowChangeEventHandler Master_HoSoRowDeleted;

            /// <summary>
            /// Adds an already built row to Rows; Rows.Add throws ArgumentException if the row
            /// already belongs to this or another table, and with EnforceConstraints on a
            /// constraint break throws ConstraintException.
            /// </summary>
            public void AddMaster_HoSoRow(Master_HoSoRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Clones the table schema without rows and rebinds the copy's column fields to the
            /// copy's own columns through InitVars.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                // base.Clone creates the new table through CreateInstance below, which is why this
                // cast to Master_HoSoDataTable succeeds.
                Master_HoSoDataTable cln = ((Master_HoSoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and Copy call this to make the new instance, so overriding it keeps
            /// copies typed as Master_HoSoDataTable instead of plain DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new Master_HoSoDataTable();
            }

            /// <summary>
            /// Rebinds every cached column field by name; called from Clone and from
            /// DsBrisaNia.InitVars so row accessors keep pointing at columns of this table
            /// instance.
            /// </summary>
            internal void InitVars() {
                // Columns[name] returns null when the name is missing; the field then holds null
                // and the matching row property would index the row with a null column.
                this.columnSoHoSo = base.Columns["SoHoSo"];
                // Lookups are by name string, so renaming a column also needs the matching string
                // here changed.
                this.columnNgay = base.Columns["Ngay"];
                this.columnBacSiKham = base.Columns["BacSiKham"];
                this.columnLoaiKham = base.Columns["LoaiKham"];
                this.columnLoaiKhamText = base.Columns["LoaiKhamText"];
                this.columnTenBN = base.Columns["TenBN"];
                this.columnMaBN = base.Columns["MaBN"];
                this.columnGioiTinh = base.Columns["GioiTinh"];
                this.columnNgaySinh = base.Columns["NgaySinh"];
                this.columnTuoi = base.Columns["Tuoi"];
                this.columnNhomMau = base.Columns["NhomMau"];
                this.columnSoTheBHYT = base.Columns["SoTheBHYT"];
                this.columnDiaChi = base.Columns["DiaChi"];
                this.columnDienThoai = base.Columns["DienThoai"];
                this.columnSoCMND = base.Columns["SoCMND"];
                this.columnZalo = base.Columns["Zalo"];
                this.columnEmail = base.Columns["Email"];
                this.columnNgheNghiep = base.Columns["NgheNghiep"];
                this.columnDanToc = base.Columns["DanToc"];
                this.columnTonGiao = base.Columns["TonGiao"];
                this.columnNguoiThan = base.Columns["NguoiThan"];
                this.columnDienThoaiNguoiThan = base.Columns["DienThoaiNguoiThan"];
                this.columnNguoiGioiThieu = base.Columns["NguoiGioiThieu"];
                this.columnNguonDen = base.Columns["NguonDen"];
                // CanNang, ChieuCao and BMI rebind here like the other string columns.
                this.columnCanNang = base.Columns["CanNang"];
                this.columnChieuCao = base.Columns["ChieuCao"];
                this.columnBMI = base.Columns["BMI"];
                this.columnMoNoiTang = base.Columns["MoNoiTang"];
                this.columnTLNuoc = base.Columns["TLNuoc"];
                this.columnKcalDay = base.Columns["KcalDay"];
                this.columnBeoPhi = base.Columns["BeoPhi"];
                this.columnProtein = base.Columns["Protein"];
                this.columnLyDoKham = base.Columns["LyDoKham"];
                this.columnTrieuChungBenh = base.Columns["TrieuChungBenh"];
                this.columnDiemVAS = base.Columns["DiemVAS"];
                this.columnViTriDau = base.Columns["ViTriDau"];
                this.columnTienSuBenhLy = base.Columns["TienSuBenhLy"];
                this.columnNoiDieuTriTruoc = base.Columns["NoiDieuTriTruoc"];
                this.columnThuocDraveTix = base.Columns["ThuocDraveTix"];
                this.columnDiUng = base.Columns["DiUng"];
                this.columnHutThuocLa = base.Columns["HutThuocLa"];
                this.columnRuouBia = base.Columns["RuouBia"];
                this.columnChatKichThichKhac = base.Columns["ChatKichThichKhac"];
                this.columnCheDoAnUong = base.Columns["CheDoAnUong"];
                this.columnVanDongTheDuc = base.Columns["VanDongTheDuc"];
                this.columnGiacNgu = base.Columns["GiacNgu"];
                this.columnCangThangStress = base.Columns["CangThangStress"];
                this.columnSinhLyNu = base.Columns["SinhLyNu"];
                this.columnMoiTruongLamViec = base.Columns["MoiTruongLamViec"];
                this.columnTienSuGiaDinh = base.Columns["TienSuGiaDinh"];
                // The six Val/Note pairs rebind in the same Val-then-Note order as their fields.
                this.columnMach_Val = base.Columns["Mach_Val"];
                this.columnMach_Note = base.Columns["Mach_Note"];
                this.columnHuyetAp_Val = base.Columns["HuyetAp_Val"];
                this.columnHuyetAp_Note = base.Columns["HuyetAp_Note"];
                this.columnNhietDo_Val = base.Columns["NhietDo_Val"];
                this.columnNhietDo_Note = base.Columns["NhietDo_Note"];
                this.columnNhipTho_Val = base.Columns["NhipTho_Val"];
                this.columnNhipTho_Note = base.Columns["NhipTho_Note"];
                this.columnSpO2_Val = base.Columns["SpO2_Val"];
                this.columnSpO2_Note = base.Columns["SpO2_Note"];
                this.columnDuongHuyet_Val = base.Columns["DuongHuyet_Val"];
                this.columnDuongHuyet_Note = base.Columns["DuongHuyet_Note"];
                this.columnKhamTongTrang = base.Columns["KhamTongTrang"];
                this.columnKhamTimMach = base.Columns["KhamTimMach"];
                this.columnKhamHoHap = base.Columns["KhamHoHap"];
                this.columnKhamTieuHoa = base.Columns["KhamTieuHoa"];
                this.columnKhamTietNieu = base.Columns["KhamTietNieu"];
                this.columnKhamThanVelletix = base.Columns["KhamThanVelletix"];
                this.columnKhamCoXuongKhop = base.Columns["KhamCoXuongKhop"];
                this.columnKhamNoiTiet = base.Columns["KhamNoiTiet"];
                this.columnKhamTaiMuiHongMat = base.Columns["KhamTaiMuiHongMat"];
                // ChanDoanTayY_MaICD10 rebinds here; a typo in any of these strings raises no
                // error at this point, it only leaves a null field.
                this.columnChanDoanTayY_MaICD10 = base.Columns["ChanDoanTayY_MaICD10"];
                this.columnChanDoanTayY_PhanBiet = base.Columns["ChanDoanTayY_PhanBiet"];
                this.columnChanDoanDongY_TheLamSang = base.Columns["ChanDoanDongY_TheLamSang"];
                this.columnChanDoanDongY_TienLuong = base.Columns["ChanDoanDongY_TienLuong"];
                this.columnPhacDoDieuTri_TichHop = base.Columns["PhacDoDieuTri_TichHop"];
                this.columnVLTL_DenHongNgoai = base.Columns["VLTL_DenHongNgoai"];
                this.columnVLTL_SongTerahertz = base.Columns["VLTL_SongTerahertz"];
                this.columnVLTL_XoaBopBamHuyet = base.Columns["VLTL_XoaBopBamHuyet"];
                this.columnVLTL_GiacHoiNgaiCuu = base.Columns["VLTL_GiacHoiNgaiCuu"];
                this.columnVLTL_ThuThuatKhac = base.Columns["VLTL_ThuThuatKhac"];
                this.columnKH_SoBuoiDieuTri = base.Columns["KH_SoBuoiDieuTri"];
                this.columnKH_TanSuatDieuTri = base.Columns["KH_TanSuatDieuTri"];
                this.columnKH_MucTieuCuoiLieuTrinh = base.Columns["KH_MucTieuCuoiLieuTrinh"];
                this.columnKH_TieuChiDanhGiaCaiThien = base.Columns["KH_TieuChiDanhGiaCaiThien"];
                this.columnKH_LuuYChongChiDinh = base.Columns["KH_LuuYChongChiDinh"];
                this.columnKH_KetQuaDieuTri = base.Columns["KH_KetQuaDieuTri"];
                this.columnDD_ThucPhamNenDung = base.Columns["DD_ThucPhamNenDung"];
                this.columnDD_ThucPhamKieng = base.Columns["DD_ThucPhamKieng"];
                this.columnSH_LuyenTapTheChat = base.Columns["SH_LuyenTapTheChat"];
                this.columnSH_GiacNguNghiNgoi = base.Columns["SH_GiacNguNghiNgoi"];
                this.columnSH_QuanLyCangThang = base.Columns["SH_QuanLyCangThang"];
                this.columnSH_KiengKyDacBiet = base.Columns["SH_KiengKyDacBiet"];
                this.columnSH_LuuYKhac = base.Columns["SH_LuuYKhac"];
                this.columnTK_GioHenBacSyPhuTrach = base.Columns["TK_GioHenBacSyPhuTrach"];
                this.columnTK_LuuYTruocKhiTaiKham = base.Columns["TK_LuuYTruocKhiTaiKham"];
                this.columnTK_TieuChiTheoDoiTaiNha = base.Columns["TK_TieuChiTheoDoiTaiNha"];
                this.columnTK_SoDienThoaiKhanCap = base.Columns["TK_SoDienThoaiKhanCap"];
                // NgayHenKhamLai sits between the TK_ and TV_ groups in this list, as it does
                // among the fields.
                this.columnNgayHenKhamLai = base.Columns["NgayHenKhamLai"];
                this.columnTV_TuVanChuyenKhoa = base.Columns["TV_TuVanChuyenKhoa"];
                this.columnTV_HoiChanNoiBo = base.Columns["TV_HoiChanNoiBo"];
                this.columnTV_ChuyenVien = base.Columns["TV_ChuyenVien"];
                // Last rebind; after this the XxxColumn properties return the columns of this
                // instance.
                this.columnTV_KhamLaiDinhKy = base.Columns["TV_KhamLaiDinhKy"];
            }

        }

        public partial class Master_HoSoRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed view of the row's own table, cached once so each property reaches its column
            /// through a typed accessor without re-casting Table.
            /// </summary>
            private Master_HoSoDataTable tableMaster_HoSo;

            /// <summary>
            /// Internal, so only code in this assembly can construct rows this way; the table
            /// passes a DataRowBuilder when it creates rows.
            /// </summary>
            internal Master_HoSoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // this.Table is set by base(rb), so the cast here assumes the builder came from a
                // Master_HoSoDataTable.
                this.tableMaster_HoSo = ((Master_HoSoDataTable)(this.Table));
            }

            /// <summary>
            /// Reads SoHoSo as a string: a DBNull cell gives string.Empty, so an empty string and a
            /// null cell look the same here; IsSoHoSoNull tells them apart (false for "", true for
            /// null).
            /// </summary>
            public string SoHoSo {
                get {
                    // Null check first, because casting DBNull.Value to string would throw
                    // InvalidCastException.
                    if (this.IsSoHoSoNull()) {
                        return string.Empty;
                    }
                    // The cast assumes the column stores string values.
                    return ((string)(this[this.tableMaster_HoSo.SoHoSoColumn]));
                }
                set {
                    // On a row that belongs to a table, writing a cell raises the table's column
                    // and row change events; SetSoHoSoNull is the way to store null.
                    this[this.tableMaster_HoSo.SoHoSoColumn] = value;
                }
            }

            /// <summary>
            /// Ngay has no null check: when the cell holds DBNull the unboxing cast throws
            /// InvalidCastException, so callers check IsNgayNull first.
            /// </summary>
            public System.DateTime Ngay {
                get {
                    return ((System.DateTime)(this[this.tableMaster_HoSo.NgayColumn]));
                }
                set {
                    // The DateTime is boxed and stored in the cell; the column's DataType governs
                    // any conversion.
                    this[this.tableMaster_HoSo.NgayColumn] = value;
                }
            }

            /// <summary>
            /// BacSiKham: string read with the same null-to-empty rule as SoHoSo.
            /// </summary>
            public string BacSiKham {
                get {
                    if (this.IsBacSiKhamNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.BacSiKhamColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.BacSiKhamColumn] = value;
                }
            }

            /// <summary>
            /// LoaiKham casts the cell straight to int: a DBNull cell throws InvalidCastException,
            /// and the cell must hold an Int32, since unboxing a boxed long or short to int also
            /// fails.
            /// </summary>
            public int LoaiKham {
                get {
                    return ((int)(this[this.tableMaster_HoSo.LoaiKhamColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.LoaiKhamColumn] = value;
                }
            }

            /// <summary>
            /// LoaiKhamText: empty on null, otherwise the stored text; nothing here derives it from
            /// LoaiKham.
            /// </summary>
            public string LoaiKhamText {
                get {
                    if (this.IsLoaiKhamTextNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.LoaiKhamTextColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.LoaiKhamTextColumn] = value;
                }
            }

            /// <summary>
            /// TenBN returns "" for a null cell, so callers can concatenate it without a null
            /// check.
            /// </summary>
            public string TenBN {
                get {
                    if (this.IsTenBNNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TenBNColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TenBNColumn] = value;
                }
            }

            /// <summary>
            /// MaBN: null-to-empty string getter with a plain setter.
            /// </summary>
            public string MaBN {
                get {
                    if (this.IsMaBNNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.MaBNColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.MaBNColumn] = value;
                }
            }

            /// <summary>
            /// GioiTinh is kept as free text; nothing here restricts its values.
            /// </summary>
            public string GioiTinh {
                get {
                    if (this.IsGioiTinhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.GioiTinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.GioiTinhColumn] = value;
                }
            }

            /// <summary>
            /// NgaySinh casts without a null check, so a row with no value here must be tested with
            /// IsNgaySinhNull before this is read.
            /// </summary>
            public System.DateTime NgaySinh {
                get {
                    return ((System.DateTime)(this[this.tableMaster_HoSo.NgaySinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NgaySinhColumn] = value;
                }
            }

            /// <summary>
            /// Tuoi is stored independently of NgaySinh; nothing in this class derives one from the
            /// other, and a DBNull cell makes the int cast throw.
            /// </summary>
            public int Tuoi {
                get {
                    return ((int)(this[this.tableMaster_HoSo.TuoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TuoiColumn] = value;
                }
            }

            /// <summary>
            /// NhomMau: string, empty when the cell is null.
            /// </summary>
            public string NhomMau {
                get {
                    if (this.IsNhomMauNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NhomMauColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NhomMauColumn] = value;
                }
            }

            /// <summary>
            /// SoTheBHYT: the setter stores the string as given, with no format check here.
            /// </summary>
            public string SoTheBHYT {
                get {
                    if (this.IsSoTheBHYTNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SoTheBHYTColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SoTheBHYTColumn] = value;
                }
            }

            /// <summary>
            /// DiaChi: empty on null; a stored "" and a null cell both return "".
            /// </summary>
            public string DiaChi {
                get {
                    if (this.IsDiaChiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DiaChiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DiaChiColumn] = value;
                }
            }

            /// <summary>
            /// DienThoai is a text cell, so leading zeros and separators survive as entered.
            /// </summary>
            public string DienThoai {
                get {
                    if (this.IsDienThoaiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DienThoaiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DienThoaiColumn] = value;
                }
            }

            /// <summary>
            /// SoCMND is text too, so values such as "001..." keep their leading zeros.
            /// </summary>
            public string SoCMND {
                get {
                    if (this.IsSoCMNDNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SoCMNDColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SoCMNDColumn] = value;
                }
            }

            /// <summary>
            /// Zalo follows the same null-to-empty string pattern.
            /// </summary>
            public string Zalo {
                get {
                    if (this.IsZaloNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ZaloColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ZaloColumn] = value;
                }
            }

            /// <summary>
            /// Email: text, empty when null; nothing here validates its form.
            /// </summary>
            public string Email {
                get {
                    if (this.IsEmailNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.EmailColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.EmailColumn] = value;
                }
            }

            /// <summary>
            /// NgheNghiep: string with the IsNgheNghiepNull guard.
            /// </summary>
            public string NgheNghiep {
                get {
                    if (this.IsNgheNghiepNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NgheNghiepColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NgheNghiepColumn] = value;
                }
            }

            /// <summary>
            /// DanToc: string, empty when null.
            /// </summary>
            public string DanToc {
                get {
                    if (this.IsDanTocNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DanTocColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DanTocColumn] = value;
                }
            }

            /// <summary>
            /// TonGiao: string, empty when null.
            /// </summary>
            public string TonGiao {
                get {
                    if (this.IsTonGiaoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TonGiaoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TonGiaoColumn] = value;
                }
            }

            /// <summary>
            /// NguoiThan pairs with DienThoaiNguoiThan below; each cell is null-checked on its own.
            /// </summary>
            public string NguoiThan {
                get {
                    if (this.IsNguoiThanNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NguoiThanColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NguoiThanColumn] = value;
                }
            }

            /// <summary>
            /// DienThoaiNguoiThan: text, so its digits are kept exactly as stored.
            /// </summary>
            public string DienThoaiNguoiThan {
                get {
                    if (this.IsDienThoaiNguoiThanNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DienThoaiNguoiThanColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DienThoaiNguoiThanColumn] = value;
                }
            }

            /// <summary>
            /// NguoiGioiThieu: string with the empty fallback.
            /// </summary>
            public string NguoiGioiThieu {
                get {
                    if (this.IsNguoiGioiThieuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NguoiGioiThieuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NguoiGioiThieuColumn] = value;
                }
            }

            /// <summary>
            /// NguonDen: string with the empty fallback.
            /// </summary>
            public string NguonDen {
                get {
                    if (this.IsNguonDenNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NguonDenColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NguonDenColumn] = value;
                }
            }

            /// <summary>
            /// CanNang is read as a string, so arithmetic needs the caller to parse it, e.g.
            /// decimal.Parse("65.5") gives 65.5.
            /// </summary>
            public string CanNang {
                get {
                    if (this.IsCanNangNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.CanNangColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.CanNangColumn] = value;
                }
            }

            /// <summary>
            /// ChieuCao: string like CanNang; an empty return may mean null or a stored empty
            /// string.
            /// </summary>
            public string ChieuCao {
                get {
                    if (this.IsChieuCaoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChieuCaoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ChieuCaoColumn] = value;
                }
            }

            /// <summary>
            /// BMI returns whatever string was stored; the row does not compute it.
            /// </summary>
            public string BMI {
                get {
                    if (this.IsBMINull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.BMIColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.BMIColumn] = value;
                }
            }

            /// <summary>
            /// MoNoiTang: string, empty on null.
            /// </summary>
            public string MoNoiTang {
                get {
                    if (this.IsMoNoiTangNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.MoNoiTangColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.MoNoiTangColumn] = value;
                }
            }

            /// <summary>
            /// TLNuoc: string, empty on null.
            /// </summary>
            public string TLNuoc {
                get {
                    if (this.IsTLNuocNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TLNuocColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TLNuocColumn] = value;
                }
            }

            /// <summary>
            /// KcalDay: string cell with the empty fallback, parsed by the caller if a number is
            /// needed.
            /// </summary>
            public string KcalDay {
                get {
                    if (this.IsKcalDayNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KcalDayColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KcalDayColumn] = value;
                }
            }

            /// <summary>
            /// BeoPhi: string, empty on null.
            /// </summary>
            public string BeoPhi {
                get {
                    if (this.IsBeoPhiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.BeoPhiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.BeoPhiColumn] = value;
                }
            }

            /// <summary>
            /// Protein: string, empty on null.
            /// </summary>
            public string Protein {
                get {
                    if (this.IsProteinNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ProteinColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ProteinColumn] = value;
                }
            }

            /// <summary>
            /// LyDoKham: text, empty when null.
            /// </summary>
            public string LyDoKham {
                get {
                    if (this.IsLyDoKhamNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.LyDoKhamColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.LyDoKhamColumn] = value;
                }
            }

            /// <summary>
            /// TrieuChungBenh: text, empty when null.
            /// </summary>
            public string TrieuChungBenh {
                get {
                    if (this.IsTrieuChungBenhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TrieuChungBenhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TrieuChungBenhColumn] = value;
                }
            }

            /// <summary>
            /// DiemVAS is an int with no null check: DBNull throws InvalidCastException, and the
            /// row does not limit the range of values written.
            /// </summary>
            public int DiemVAS {
                get {
                    return ((int)(this[this.tableMaster_HoSo.DiemVASColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DiemVASColumn] = value;
                }
            }

            /// <summary>
            /// ViTriDau: string getter with the IsViTriDauNull guard.
            /// </summary>
            public string ViTriDau {
                get {
                    if (this.IsViTriDauNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ViTriDauColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ViTriDauColumn] = value;
                }
            }

            /// <summary>
            /// TienSuBenhLy: text with the empty fallback.
            /// </summary>
            public string TienSuBenhLy {
                get {
                    if (this.IsTienSuBenhLyNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TienSuBenhLyColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TienSuBenhLyColumn] = value;
                }
            }

            /// <summary>
            /// NoiDieuTriTruoc: text with the empty fallback.
            /// </summary>
            public string NoiDieuTriTruoc {
                get {
                    if (this.IsNoiDieuTriTruocNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NoiDieuTriTruocColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NoiDieuTriTruocColumn] = value;
                }
            }

            /// <summary>
            /// ThuocDraveTix: null-to-empty string like its neighbours.
            /// </summary>
            public string ThuocDraveTix {
                get {
                    if (this.IsThuocDraveTixNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ThuocDraveTixColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ThuocDraveTixColumn] = value;
                }
            }

            /// <summary>
            /// DiUng: an empty return can mean a null cell or empty text; check IsDiUngNull when
            /// the difference matters.
            /// </summary>
            public string DiUng {
                get {
                    if (this.IsDiUngNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DiUngColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DiUngColumn] = value;
                }
            }

            /// <summary>
            /// HutThuocLa: kept as text, so any yes/no or amount is whatever string was stored.
            /// </summary>
            public string HutThuocLa {
                get {
                    if (this.IsHutThuocLaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.HutThuocLaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.HutThuocLaColumn] = value;
                }
            }

            /// <summary>
            /// RuouBia: string, empty on null.
            /// </summary>
            public string RuouBia {
                get {
                    if (this.IsRuouBiaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.RuouBiaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.RuouBiaColumn] = value;
                }
            }

            /// <summary>
            /// ChatKichThichKhac: string, empty on null.
            /// </summary>
            public string ChatKichThichKhac {
                get {
                    if (this.IsChatKichThichKhacNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChatKichThichKhacColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ChatKichThichKhacColumn] = value;
                }
            }

            /// <summary>
            /// CheDoAnUong: string, empty on null.
            /// </summary>
            public string CheDoAnUong {
                get {
                    if (this.IsCheDoAnUongNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.CheDoAnUongColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.CheDoAnUongColumn] = value;
                }
            }

            /// <summary>
            /// VanDongTheDuc: string, empty on null.
            /// </summary>
            public string VanDongTheDuc {
                get {
                    if (this.IsVanDongTheDucNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VanDongTheDucColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VanDongTheDucColumn] = value;
                }
            }

            /// <summary>
            /// GiacNgu: string, empty on null.
            /// </summary>
            public string GiacNgu {
                get {
                    if (this.IsGiacNguNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.GiacNguColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.GiacNguColumn] = value;
                }
            }

            /// <summary>
            /// CangThangStress: string with the empty fallback.
            /// </summary>
            public string CangThangStress {
                get {
                    if (this.IsCangThangStressNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.CangThangStressColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.CangThangStressColumn] = value;
                }
            }

            /// <summary>
            /// SinhLyNu: string, empty on null.
            /// </summary>
            public string SinhLyNu {
                get {
                    if (this.IsSinhLyNuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SinhLyNuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SinhLyNuColumn] = value;
                }
            }

            /// <summary>
            /// MoiTruongLamViec: string, empty on null.
            /// </summary>
            public string MoiTruongLamViec {
                get {
                    if (this.IsMoiTruongLamViecNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.MoiTruongLamViecColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.MoiTruongLamViecColumn] = value;
                }
            }

            /// <summary>
            /// TienSuGiaDinh: last of the text history cells before the Val/Note pairs.
            /// </summary>
            public string TienSuGiaDinh {
                get {
                    if (this.IsTienSuGiaDinhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TienSuGiaDinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TienSuGiaDinhColumn] = value;
                }
            }

            /// <summary>
            /// Mach_Val casts straight to int, so a DBNull cell throws InvalidCastException; check
            /// IsMach_ValNull first, e.g. to print a blank instead of failing.
            /// </summary>
            public int Mach_Val {
                get {
                    return ((int)(this[this.tableMaster_HoSo.Mach_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.Mach_ValColumn] = value;
                }
            }

            /// <summary>
            /// Mach_Note is guarded and returns "" when null, unlike Mach_Val above.
            /// </summary>
            public string Mach_Note {
                get {
                    if (this.IsMach_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.Mach_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.Mach_NoteColumn] = value;
                }
            }

            /// <summary>
            /// HuyetAp_Val is the only Val of the six read as a string, so it returns "" for null
            /// and can hold text such as "120/80".
            /// </summary>
            public string HuyetAp_Val {
                get {
                    if (this.IsHuyetAp_ValNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.HuyetAp_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.HuyetAp_ValColumn] = value;
                }
            }

            /// <summary>
            /// HuyetAp_Note: string, empty on null.
            /// </summary>
            public string HuyetAp_Note {
                get {
                    if (this.IsHuyetAp_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.HuyetAp_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.HuyetAp_NoteColumn] = value;
                }
            }

            /// <summary>
            /// NhietDo_Val unboxes to decimal without a null check; a stored 37.5m comes back as
            /// 37.5m, a DBNull cell throws InvalidCastException.
            /// </summary>
            public decimal NhietDo_Val {
                get {
                    return ((decimal)(this[this.tableMaster_HoSo.NhietDo_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NhietDo_ValColumn] = value;
                }
            }

            /// <summary>
            /// NhietDo_Note: string, empty on null, independent of NhietDo_Val's null state.
            /// </summary>
            public string NhietDo_Note {
                get {
                    if (this.IsNhietDo_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NhietDo_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NhietDo_NoteColumn] = value;
                }
            }

            /// <summary>
            /// NhipTho_Val: int, no null check, same rule as Mach_Val.
            /// </summary>
            public int NhipTho_Val {
                get {
                    return ((int)(this[this.tableMaster_HoSo.NhipTho_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NhipTho_ValColumn] = value;
                }
            }

            /// <summary>
            /// NhipTho_Note: string, empty on null.
            /// </summary>
            public string NhipTho_Note {
                get {
                    if (this.IsNhipTho_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NhipTho_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NhipTho_NoteColumn] = value;
                }
            }

            /// <summary>
            /// SpO2_Val: int read without a null guard; the row stores any int given, e.g. 98 or
            /// 105 alike.
            /// </summary>
            public int SpO2_Val {
                get {
                    return ((int)(this[this.tableMaster_HoSo.SpO2_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SpO2_ValColumn] = value;
                }
            }

            /// <summary>
            /// SpO2_Note: string, empty on null.
            /// </summary>
            public string SpO2_Note {
                get {
                    if (this.IsSpO2_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SpO2_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SpO2_NoteColumn] = value;
                }
            }

            /// <summary>
            /// DuongHuyet_Val: decimal, unguarded like NhietDo_Val; the cell must hold a decimal,
            /// since unboxing a boxed double to decimal throws.
            /// </summary>
            public decimal DuongHuyet_Val {
                get {
                    return ((decimal)(this[this.tableMaster_HoSo.DuongHuyet_ValColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DuongHuyet_ValColumn] = value;
                }
            }

            /// <summary>
            /// DuongHuyet_Note closes the six Val/Note pairs.
            /// </summary>
            public string DuongHuyet_Note {
                get {
                    if (this.IsDuongHuyet_NoteNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DuongHuyet_NoteColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DuongHuyet_NoteColumn] = value;
                }
            }

            /// <summary>
            /// KhamTongTrang: first of the Kham text getters, each guarded by its IsXNull method.
            /// </summary>
            public string KhamTongTrang {
                get {
                    if (this.IsKhamTongTrangNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamTongTrangColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamTongTrangColumn] = value;
                }
            }

            /// <summary>
            /// KhamTimMach: string, empty on null.
            /// </summary>
            public string KhamTimMach {
                get {
                    if (this.IsKhamTimMachNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamTimMachColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamTimMachColumn] = value;
                }
            }

            /// <summary>
            /// KhamHoHap: string, empty on null.
            /// </summary>
            public string KhamHoHap {
                get {
                    if (this.IsKhamHoHapNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamHoHapColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamHoHapColumn] = value;
                }
            }

            /// <summary>
            /// KhamTieuHoa: string, empty on null.
            /// </summary>
            public string KhamTieuHoa {
                get {
                    if (this.IsKhamTieuHoaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamTieuHoaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamTieuHoaColumn] = value;
                }
            }

            /// <summary>
            /// KhamTietNieu: string, empty on null.
            /// </summary>
            public string KhamTietNieu {
                get {
                    if (this.IsKhamTietNieuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamTietNieuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamTietNieuColumn] = value;
                }
            }

            /// <summary>
            /// KhamThanVelletix: string, empty when null.
            /// </summary>
            public string KhamThanVelletix {
                get {
                    if (this.IsKhamThanVelletixNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamThanVelletixColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamThanVelletixColumn] = value;
                }
            }

            /// <summary>
            /// KhamCoXuongKhop: string, empty on null.
            /// </summary>
            public string KhamCoXuongKhop {
                get {
                    if (this.IsKhamCoXuongKhopNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamCoXuongKhopColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamCoXuongKhopColumn] = value;
                }
            }

            /// <summary>
            /// KhamNoiTiet: string, empty on null.
            /// </summary>
            public string KhamNoiTiet {
                get {
                    if (this.IsKhamNoiTietNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamNoiTietColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamNoiTietColumn] = value;
                }
            }

            /// <summary>
            /// KhamTaiMuiHongMat: last of the Kham getters.
            /// </summary>
            public string KhamTaiMuiHongMat {
                get {
                    if (this.IsKhamTaiMuiHongMatNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KhamTaiMuiHongMatColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KhamTaiMuiHongMatColumn] = value;
                }
            }

            /// <summary>
            /// ChanDoanTayY_MaICD10 is stored as text, so a code is kept exactly as typed,
            /// including letters and dots.
            /// </summary>
            public string ChanDoanTayY_MaICD10 {
                get {
                    if (this.IsChanDoanTayY_MaICD10Null()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChanDoanTayY_MaICD10Column]));
                }
                set {
                    this[this.tableMaster_HoSo.ChanDoanTayY_MaICD10Column] = value;
                }
            }

            /// <summary>
            /// ChanDoanTayY_PhanBiet: text, empty on null.
            /// </summary>
            public string ChanDoanTayY_PhanBiet {
                get {
                    if (this.IsChanDoanTayY_PhanBietNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChanDoanTayY_PhanBietColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ChanDoanTayY_PhanBietColumn] = value;
                }
            }

            /// <summary>
            /// ChanDoanDongY_TheLamSang: text, empty on null.
            /// </summary>
            public string ChanDoanDongY_TheLamSang {
                get {
                    if (this.IsChanDoanDongY_TheLamSangNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChanDoanDongY_TheLamSangColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ChanDoanDongY_TheLamSangColumn] = value;
                }
            }

            /// <summary>
            /// ChanDoanDongY_TienLuong: text, empty on null.
            /// </summary>
            public string ChanDoanDongY_TienLuong {
                get {
                    if (this.IsChanDoanDongY_TienLuongNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.ChanDoanDongY_TienLuongColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.ChanDoanDongY_TienLuongColumn] = value;
                }
            }

            /// <summary>
            /// PhacDoDieuTri_TichHop: text, empty on null.
            /// </summary>
            public string PhacDoDieuTri_TichHop {
                get {
                    if (this.IsPhacDoDieuTri_TichHopNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.PhacDoDieuTri_TichHopColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.PhacDoDieuTri_TichHopColumn] = value;
                }
            }

            /// <summary>
            /// VLTL_DenHongNgoai: first of five VLTL_ string getters.
            /// </summary>
            public string VLTL_DenHongNgoai {
                get {
                    if (this.IsVLTL_DenHongNgoaiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VLTL_DenHongNgoaiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VLTL_DenHongNgoaiColumn] = value;
                }
            }

            /// <summary>
            /// VLTL_SongTerahertz: string, empty on null.
            /// </summary>
            public string VLTL_SongTerahertz {
                get {
                    if (this.IsVLTL_SongTerahertzNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VLTL_SongTerahertzColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VLTL_SongTerahertzColumn] = value;
                }
            }

            /// <summary>
            /// VLTL_XoaBopBamHuyet: string, empty on null.
            /// </summary>
            public string VLTL_XoaBopBamHuyet {
                get {
                    if (this.IsVLTL_XoaBopBamHuyetNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VLTL_XoaBopBamHuyetColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VLTL_XoaBopBamHuyetColumn] = value;
                }
            }

            /// <summary>
            /// VLTL_GiacHoiNgaiCuu: string, empty on null.
            /// </summary>
            public string VLTL_GiacHoiNgaiCuu {
                get {
                    if (this.IsVLTL_GiacHoiNgaiCuuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VLTL_GiacHoiNgaiCuuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VLTL_GiacHoiNgaiCuuColumn] = value;
                }
            }

            /// <summary>
            /// VLTL_ThuThuatKhac: last VLTL_ getter.
            /// </summary>
            public string VLTL_ThuThuatKhac {
                get {
                    if (this.IsVLTL_ThuThuatKhacNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.VLTL_ThuThuatKhacColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.VLTL_ThuThuatKhacColumn] = value;
                }
            }

            /// <summary>
            /// KH_SoBuoiDieuTri is a string, so a value like "10" has to be parsed by the caller
            /// before it is used as a count.
            /// </summary>
            public string KH_SoBuoiDieuTri {
                get {
                    if (this.IsKH_SoBuoiDieuTriNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_SoBuoiDieuTriColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_SoBuoiDieuTriColumn] = value;
                }
            }

            /// <summary>
            /// KH_TanSuatDieuTri: text, empty on null.
            /// </summary>
            public string KH_TanSuatDieuTri {
                get {
                    if (this.IsKH_TanSuatDieuTriNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_TanSuatDieuTriColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_TanSuatDieuTriColumn] = value;
                }
            }

            /// <summary>
            /// KH_MucTieuCuoiLieuTrinh: text, empty on null.
            /// </summary>
            public string KH_MucTieuCuoiLieuTrinh {
                get {
                    if (this.IsKH_MucTieuCuoiLieuTrinhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_MucTieuCuoiLieuTrinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_MucTieuCuoiLieuTrinhColumn] = value;
                }
            }

            /// <summary>
            /// KH_TieuChiDanhGiaCaiThien: text, empty on null.
            /// </summary>
            public string KH_TieuChiDanhGiaCaiThien {
                get {
                    if (this.IsKH_TieuChiDanhGiaCaiThienNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_TieuChiDanhGiaCaiThienColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_TieuChiDanhGiaCaiThienColumn] = value;
                }
            }

            /// <summary>
            /// KH_LuuYChongChiDinh: text, empty on null.
            /// </summary>
            public string KH_LuuYChongChiDinh {
                get {
                    if (this.IsKH_LuuYChongChiDinhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_LuuYChongChiDinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_LuuYChongChiDinhColumn] = value;
                }
            }

            /// <summary>
            /// KH_KetQuaDieuTri: last KH_ getter, empty on null.
            /// </summary>
            public string KH_KetQuaDieuTri {
                get {
                    if (this.IsKH_KetQuaDieuTriNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.KH_KetQuaDieuTriColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.KH_KetQuaDieuTriColumn] = value;
                }
            }

            /// <summary>
            /// DD_ThucPhamNenDung and DD_ThucPhamKieng are two separate string cells with separate
            /// null flags.
            /// </summary>
            public string DD_ThucPhamNenDung {
                get {
                    if (this.IsDD_ThucPhamNenDungNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DD_ThucPhamNenDungColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DD_ThucPhamNenDungColumn] = value;
                }
            }

            /// <summary>
            /// DD_ThucPhamKieng: string, empty on null.
            /// </summary>
            public string DD_ThucPhamKieng {
                get {
                    if (this.IsDD_ThucPhamKiengNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.DD_ThucPhamKiengColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.DD_ThucPhamKiengColumn] = value;
                }
            }

            /// <summary>
            /// SH_LuyenTapTheChat: first of five SH_ text getters.
            /// </summary>
            public string SH_LuyenTapTheChat {
                get {
                    if (this.IsSH_LuyenTapTheChatNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SH_LuyenTapTheChatColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SH_LuyenTapTheChatColumn] = value;
                }
            }

            /// <summary>
            /// SH_GiacNguNghiNgoi: string, empty on null.
            /// </summary>
            public string SH_GiacNguNghiNgoi {
                get {
                    if (this.IsSH_GiacNguNghiNgoiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SH_GiacNguNghiNgoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SH_GiacNguNghiNgoiColumn] = value;
                }
            }

            /// <summary>
            /// SH_QuanLyCangThang: string, empty on null.
            /// </summary>
            public string SH_QuanLyCangThang {
                get {
                    if (this.IsSH_QuanLyCangThangNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SH_QuanLyCangThangColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SH_QuanLyCangThangColumn] = value;
                }
            }

            /// <summary>
            /// SH_KiengKyDacBiet: string, empty on null.
            /// </summary>
            public string SH_KiengKyDacBiet {
                get {
                    if (this.IsSH_KiengKyDacBietNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SH_KiengKyDacBietColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SH_KiengKyDacBietColumn] = value;
                }
            }

            /// <summary>
            /// SH_LuuYKhac: last SH_ getter.
            /// </summary>
            public string SH_LuuYKhac {
                get {
                    if (this.IsSH_LuuYKhacNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.SH_LuuYKhacColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.SH_LuuYKhacColumn] = value;
                }
            }

            /// <summary>
            /// TK_GioHenBacSyPhuTrach: string, so any time it holds is plain text and is not
            /// checked.
            /// </summary>
            public string TK_GioHenBacSyPhuTrach {
                get {
                    if (this.IsTK_GioHenBacSyPhuTrachNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TK_GioHenBacSyPhuTrachColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TK_GioHenBacSyPhuTrachColumn] = value;
                }
            }

            /// <summary>
            /// TK_LuuYTruocKhiTaiKham: text, empty on null.
            /// </summary>
            public string TK_LuuYTruocKhiTaiKham {
                get {
                    if (this.IsTK_LuuYTruocKhiTaiKhamNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TK_LuuYTruocKhiTaiKhamColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TK_LuuYTruocKhiTaiKhamColumn] = value;
                }
            }

            /// <summary>
            /// TK_TieuChiTheoDoiTaiNha: text, empty on null.
            /// </summary>
            public string TK_TieuChiTheoDoiTaiNha {
                get {
                    if (this.IsTK_TieuChiTheoDoiTaiNhaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TK_TieuChiTheoDoiTaiNhaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TK_TieuChiTheoDoiTaiNhaColumn] = value;
                }
            }

            /// <summary>
            /// TK_SoDienThoaiKhanCap: text cell; digits and spacing are kept as stored.
            /// </summary>
            public string TK_SoDienThoaiKhanCap {
                get {
                    if (this.IsTK_SoDienThoaiKhanCapNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TK_SoDienThoaiKhanCapColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TK_SoDienThoaiKhanCapColumn] = value;
                }
            }

            /// <summary>
            /// NgayHenKhamLai returns a string, not a DateTime, and "" when null; code that needs a
            /// date must parse it.
            /// </summary>
            public string NgayHenKhamLai {
                get {
                    if (this.IsNgayHenKhamLaiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.NgayHenKhamLaiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.NgayHenKhamLaiColumn] = value;
                }
            }

            /// <summary>
            /// TV_TuVanChuyenKhoa: first of four TV_ string getters.
            /// </summary>
            public string TV_TuVanChuyenKhoa {
                get {
                    if (this.IsTV_TuVanChuyenKhoaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TV_TuVanChuyenKhoaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TV_TuVanChuyenKhoaColumn] = value;
                }
            }

            /// <summary>
            /// TV_HoiChanNoiBo: string, empty on null.
            /// </summary>
            public string TV_HoiChanNoiBo {
                get {
                    if (this.IsTV_HoiChanNoiBoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TV_HoiChanNoiBoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TV_HoiChanNoiBoColumn] = value;
                }
            }

            /// <summary>
            /// TV_ChuyenVien: string, empty on null.
            /// </summary>
            public string TV_ChuyenVien {
                get {
                    if (this.IsTV_ChuyenVienNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TV_ChuyenVienColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TV_ChuyenVienColumn] = value;
                }
            }

            /// <summary>
            /// TV_KhamLaiDinhKy is the last property; its null check follows the same pattern as
            /// the other string getters of this row.
            /// </summary>
            public string TV_KhamLaiDinhKy {
                get {
                    if (this.IsTV_KhamLaiDinhKyNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo.TV_KhamLaiDinhKyColumn]));
                }
                set {
                    this[this.tableMaster_HoSo.TV_KhamLaiDinhKyColumn] = value;
                }
            }

            /// <summary>
            /// True when the SoHoSo cell is DBNull and false for a stored ""; on a row marked
            /// Deleted the call throws, since there is no current value to test.
            /// </summary>
            public bool IsSoHoSoNull() {
                return this.IsNull(this.tableMaster_HoSo.SoHoSoColumn);
            }

            /// <summary>
            /// Stores DBNull.Value (Convert.DBNull); afterwards the getter returns "" and
            /// IsSoHoSoNull returns true. Throws NoNullAllowedException if the column disallows
            /// nulls.
            /// </summary>
            public void SetSoHoSoNull() {
                this[this.tableMaster_HoSo.SoHoSoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The guard to call before reading Ngay, whose getter throws on DBNull.
            /// </summary>
            public bool IsNgayNull() {
                return this.IsNull(this.tableMaster_HoSo.NgayColumn);
            }

            /// <summary>
            /// After SetNgayNull, reading Ngay throws until a date is written again.
            /// </summary>
            public void SetNgayNull() {
                this[this.tableMaster_HoSo.NgayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BacSiKham from an empty string; the getter returns "" for both.
            /// </summary>
            public bool IsBacSiKhamNull() {
                return this.IsNull(this.tableMaster_HoSo.BacSiKhamColumn);
            }

            public void SetBacSiKhamNull() {
                this[this.tableMaster_HoSo.BacSiKhamColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Check before reading LoaiKham; a true result means the int getter would throw.
            /// </summary>
            public bool IsLoaiKhamNull() {
                return this.IsNull(this.tableMaster_HoSo.LoaiKhamColumn);
            }

            /// <summary>
            /// After this, LoaiKham throws on read; LoaiKhamText keeps its own value.
            /// </summary>
            public void SetLoaiKhamNull() {
                this[this.tableMaster_HoSo.LoaiKhamColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null LoaiKhamText from "".
            /// </summary>
            public bool IsLoaiKhamTextNull() {
                return this.IsNull(this.tableMaster_HoSo.LoaiKhamTextColumn);
            }

            public void SetLoaiKhamTextNull() {
                this[this.tableMaster_HoSo.LoaiKhamTextColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TenBN from "".
            /// </summary>
            public bool IsTenBNNull() {
                return this.IsNull(this.tableMaster_HoSo.TenBNColumn);
            }

            public void SetTenBNNull() {
                this[this.tableMaster_HoSo.TenBNColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null MaBN from "".
            /// </summary>
            public bool IsMaBNNull() {
                return this.IsNull(this.tableMaster_HoSo.MaBNColumn);
            }

            public void SetMaBNNull() {
                this[this.tableMaster_HoSo.MaBNColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null GioiTinh from "".
            /// </summary>
            public bool IsGioiTinhNull() {
                return this.IsNull(this.tableMaster_HoSo.GioiTinhColumn);
            }

            public void SetGioiTinhNull() {
                this[this.tableMaster_HoSo.GioiTinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for NgaySinh; false means the cell holds a value the DateTime cast can read.
            /// </summary>
            public bool IsNgaySinhNull() {
                return this.IsNull(this.tableMaster_HoSo.NgaySinhColumn);
            }

            public void SetNgaySinhNull() {
                this[this.tableMaster_HoSo.NgaySinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for Tuoi's int getter.
            /// </summary>
            public bool IsTuoiNull() {
                return this.IsNull(this.tableMaster_HoSo.TuoiColumn);
            }

            /// <summary>
            /// After SetTuoiNull, Tuoi throws on read until a number is stored.
            /// </summary>
            public void SetTuoiNull() {
                this[this.tableMaster_HoSo.TuoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NhomMau from "".
            /// </summary>
            public bool IsNhomMauNull() {
                return this.IsNull(this.tableMaster_HoSo.NhomMauColumn);
            }

            public void SetNhomMauNull() {
                this[this.tableMaster_HoSo.NhomMauColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoTheBHYT from "".
            /// </summary>
            public bool IsSoTheBHYTNull() {
                return this.IsNull(this.tableMaster_HoSo.SoTheBHYTColumn);
            }

            public void SetSoTheBHYTNull() {
                this[this.tableMaster_HoSo.SoTheBHYTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DiaChi from "".
            /// </summary>
            public bool IsDiaChiNull() {
                return this.IsNull(this.tableMaster_HoSo.DiaChiColumn);
            }

            public void SetDiaChiNull() {
                this[this.tableMaster_HoSo.DiaChiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DienThoai from "".
            /// </summary>
            public bool IsDienThoaiNull() {
                return this.IsNull(this.tableMaster_HoSo.DienThoaiColumn);
            }

            public void SetDienThoaiNull() {
                this[this.tableMaster_HoSo.DienThoaiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoCMND from "".
            /// </summary>
            public bool IsSoCMNDNull() {
                return this.IsNull(this.tableMaster_HoSo.SoCMNDColumn);
            }

            public void SetSoCMNDNull() {
                this[this.tableMaster_HoSo.SoCMNDColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null Zalo from "".
            /// </summary>
            public bool IsZaloNull() {
                return this.IsNull(this.tableMaster_HoSo.ZaloColumn);
            }

            public void SetZaloNull() {
                this[this.tableMaster_HoSo.ZaloColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null Email from "".
            /// </summary>
            public bool IsEmailNull() {
                return this.IsNull(this.tableMaster_HoSo.EmailColumn);
            }

            public void SetEmailNull() {
                this[this.tableMaster_HoSo.EmailColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NgheNghiep from "".
            /// </summary>
            public bool IsNgheNghiepNull() {
                return this.IsNull(this.tableMaster_HoSo.NgheNghiepColumn);
            }

            public void SetNgheNghiepNull() {
                this[this.tableMaster_HoSo.NgheNghiepColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DanToc from "".
            /// </summary>
            public bool IsDanTocNull() {
                return this.IsNull(this.tableMaster_HoSo.DanTocColumn);
            }

            public void SetDanTocNull() {
                this[this.tableMaster_HoSo.DanTocColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TonGiao from "".
            /// </summary>
            public bool IsTonGiaoNull() {
                return this.IsNull(this.tableMaster_HoSo.TonGiaoColumn);
            }

            public void SetTonGiaoNull() {
                this[this.tableMaster_HoSo.TonGiaoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NguoiThan from ""; DienThoaiNguoiThan has its own flag.
            /// </summary>
            public bool IsNguoiThanNull() {
                return this.IsNull(this.tableMaster_HoSo.NguoiThanColumn);
            }

            public void SetNguoiThanNull() {
                this[this.tableMaster_HoSo.NguoiThanColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DienThoaiNguoiThan from "".
            /// </summary>
            public bool IsDienThoaiNguoiThanNull() {
                return this.IsNull(this.tableMaster_HoSo.DienThoaiNguoiThanColumn);
            }

            public void SetDienThoaiNguoiThanNull() {
                this[this.tableMaster_HoSo.DienThoaiNguoiThanColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NguoiGioiThieu from "".
            /// </summary>
            public bool IsNguoiGioiThieuNull() {
                return this.IsNull(this.tableMaster_HoSo.NguoiGioiThieuColumn);
            }

            public void SetNguoiGioiThieuNull() {
                this[this.tableMaster_HoSo.NguoiGioiThieuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NguonDen from "".
            /// </summary>
            public bool IsNguonDenNull() {
                return this.IsNull(this.tableMaster_HoSo.NguonDenColumn);
            }

            public void SetNguonDenNull() {
                this[this.tableMaster_HoSo.NguonDenColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The only way to tell a null CanNang from one set to "", since the CanNang getter
            /// returns "" for both.
            /// </summary>
            public bool IsCanNangNull() {
                return this.IsNull(this.tableMaster_HoSo.CanNangColumn);
            }

            public void SetCanNangNull() {
                this[this.tableMaster_HoSo.CanNangColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChieuCao from "".
            /// </summary>
            public bool IsChieuCaoNull() {
                return this.IsNull(this.tableMaster_HoSo.ChieuCaoColumn);
            }

            public void SetChieuCaoNull() {
                this[this.tableMaster_HoSo.ChieuCaoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BMI from "".
            /// </summary>
            public bool IsBMINull() {
                return this.IsNull(this.tableMaster_HoSo.BMIColumn);
            }

            public void SetBMINull() {
                this[this.tableMaster_HoSo.BMIColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null MoNoiTang from "".
            /// </summary>
            public bool IsMoNoiTangNull() {
                return this.IsNull(this.tableMaster_HoSo.MoNoiTangColumn);
            }

            public void SetMoNoiTangNull() {
                this[this.tableMaster_HoSo.MoNoiTangColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TLNuoc from "".
            /// </summary>
            public bool IsTLNuocNull() {
                return this.IsNull(this.tableMaster_HoSo.TLNuocColumn);
            }

            public void SetTLNuocNull() {
                this[this.tableMaster_HoSo.TLNuocColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KcalDay from "".
            /// </summary>
            public bool IsKcalDayNull() {
                return this.IsNull(this.tableMaster_HoSo.KcalDayColumn);
            }

            public void SetKcalDayNull() {
                this[this.tableMaster_HoSo.KcalDayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BeoPhi from "".
            /// </summary>
            public bool IsBeoPhiNull() {
                return this.IsNull(this.tableMaster_HoSo.BeoPhiColumn);
            }

            public void SetBeoPhiNull() {
                this[this.tableMaster_HoSo.BeoPhiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null Protein from "".
            /// </summary>
            public bool IsProteinNull() {
                return this.IsNull(this.tableMaster_HoSo.ProteinColumn);
            }

            public void SetProteinNull() {
                this[this.tableMaster_HoSo.ProteinColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null LyDoKham from "".
            /// </summary>
            public bool IsLyDoKhamNull() {
                return this.IsNull(this.tableMaster_HoSo.LyDoKhamColumn);
            }

            public void SetLyDoKhamNull() {
                this[this.tableMaster_HoSo.LyDoKhamColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TrieuChungBenh from "".
            /// </summary>
            public bool IsTrieuChungBenhNull() {
                return this.IsNull(this.tableMaster_HoSo.TrieuChungBenhColumn);
            }

            public void SetTrieuChungBenhNull() {
                this[this.tableMaster_HoSo.TrieuChungBenhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for DiemVAS; true means its int getter would throw InvalidCastException.
            /// </summary>
            public bool IsDiemVASNull() {
                return this.IsNull(this.tableMaster_HoSo.DiemVASColumn);
            }

            /// <summary>
            /// Clearing DiemVAS makes its getter throw until a value is set again.
            /// </summary>
            public void SetDiemVASNull() {
                this[this.tableMaster_HoSo.DiemVASColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ViTriDau from "".
            /// </summary>
            public bool IsViTriDauNull() {
                return this.IsNull(this.tableMaster_HoSo.ViTriDauColumn);
            }

            public void SetViTriDauNull() {
                this[this.tableMaster_HoSo.ViTriDauColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TienSuBenhLy from "".
            /// </summary>
            public bool IsTienSuBenhLyNull() {
                return this.IsNull(this.tableMaster_HoSo.TienSuBenhLyColumn);
            }

            public void SetTienSuBenhLyNull() {
                this[this.tableMaster_HoSo.TienSuBenhLyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NoiDieuTriTruoc from "".
            /// </summary>
            public bool IsNoiDieuTriTruocNull() {
                return this.IsNull(this.tableMaster_HoSo.NoiDieuTriTruocColumn);
            }

            public void SetNoiDieuTriTruocNull() {
                this[this.tableMaster_HoSo.NoiDieuTriTruocColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThuocDraveTix from "".
            /// </summary>
            public bool IsThuocDraveTixNull() {
                return this.IsNull(this.tableMaster_HoSo.ThuocDraveTixColumn);
            }

            public void SetThuocDraveTixNull() {
                this[this.tableMaster_HoSo.ThuocDraveTixColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DiUng from "".
            /// </summary>
            public bool IsDiUngNull() {
                return this.IsNull(this.tableMaster_HoSo.DiUngColumn);
            }

            public void SetDiUngNull() {
                this[this.tableMaster_HoSo.DiUngColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null HutThuocLa from "".
            /// </summary>
            public bool IsHutThuocLaNull() {
                return this.IsNull(this.tableMaster_HoSo.HutThuocLaColumn);
            }

            public void SetHutThuocLaNull() {
                this[this.tableMaster_HoSo.HutThuocLaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null RuouBia from "".
            /// </summary>
            public bool IsRuouBiaNull() {
                return this.IsNull(this.tableMaster_HoSo.RuouBiaColumn);
            }

            public void SetRuouBiaNull() {
                this[this.tableMaster_HoSo.RuouBiaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChatKichThichKhac from "".
            /// </summary>
            public bool IsChatKichThichKhacNull() {
                return this.IsNull(this.tableMaster_HoSo.ChatKichThichKhacColumn);
            }

            public void SetChatKichThichKhacNull() {
                this[this.tableMaster_HoSo.ChatKichThichKhacColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null CheDoAnUong from "".
            /// </summary>
            public bool IsCheDoAnUongNull() {
                return this.IsNull(this.tableMaster_HoSo.CheDoAnUongColumn);
            }

            public void SetCheDoAnUongNull() {
                this[this.tableMaster_HoSo.CheDoAnUongColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanDongTheDuc from "".
            /// </summary>
            public bool IsVanDongTheDucNull() {
                return this.IsNull(this.tableMaster_HoSo.VanDongTheDucColumn);
            }

            public void SetVanDongTheDucNull() {
                this[this.tableMaster_HoSo.VanDongTheDucColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null GiacNgu from "".
            /// </summary>
            public bool IsGiacNguNull() {
                return this.IsNull(this.tableMaster_HoSo.GiacNguColumn);
            }

            public void SetGiacNguNull() {
                this[this.tableMaster_HoSo.GiacNguColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null CangThangStress from "".
            /// </summary>
            public bool IsCangThangStressNull() {
                return this.IsNull(this.tableMaster_HoSo.CangThangStressColumn);
            }

            public void SetCangThangStressNull() {
                this[this.tableMaster_HoSo.CangThangStressColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SinhLyNu from "".
            /// </summary>
            public bool IsSinhLyNuNull() {
                return this.IsNull(this.tableMaster_HoSo.SinhLyNuColumn);
            }

            public void SetSinhLyNuNull() {
                this[this.tableMaster_HoSo.SinhLyNuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null MoiTruongLamViec from "".
            /// </summary>
            public bool IsMoiTruongLamViecNull() {
                return this.IsNull(this.tableMaster_HoSo.MoiTruongLamViecColumn);
            }

            public void SetMoiTruongLamViecNull() {
                this[this.tableMaster_HoSo.MoiTruongLamViecColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TienSuGiaDinh from "".
            /// </summary>
            public bool IsTienSuGiaDinhNull() {
                return this.IsNull(this.tableMaster_HoSo.TienSuGiaDinhColumn);
            }

            public void SetTienSuGiaDinhNull() {
                this[this.tableMaster_HoSo.TienSuGiaDinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for Mach_Val, the first unguarded getter of the Val/Note pairs.
            /// </summary>
            public bool IsMach_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.Mach_ValColumn);
            }

            /// <summary>
            /// After this, Mach_Val throws on read while Mach_Note still reads normally.
            /// </summary>
            public void SetMach_ValNull() {
                this[this.tableMaster_HoSo.Mach_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null Mach_Note from "".
            /// </summary>
            public bool IsMach_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.Mach_NoteColumn);
            }

            public void SetMach_NoteNull() {
                this[this.tableMaster_HoSo.Mach_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// HuyetAp_Val's getter already maps null to ""; this test is only needed to tell null
            /// from empty text.
            /// </summary>
            public bool IsHuyetAp_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.HuyetAp_ValColumn);
            }

            public void SetHuyetAp_ValNull() {
                this[this.tableMaster_HoSo.HuyetAp_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null HuyetAp_Note from "".
            /// </summary>
            public bool IsHuyetAp_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.HuyetAp_NoteColumn);
            }

            public void SetHuyetAp_NoteNull() {
                this[this.tableMaster_HoSo.HuyetAp_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for NhietDo_Val's decimal getter.
            /// </summary>
            public bool IsNhietDo_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.NhietDo_ValColumn);
            }

            /// <summary>
            /// After this, NhietDo_Val throws on read until a decimal is stored.
            /// </summary>
            public void SetNhietDo_ValNull() {
                this[this.tableMaster_HoSo.NhietDo_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NhietDo_Note from "".
            /// </summary>
            public bool IsNhietDo_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.NhietDo_NoteColumn);
            }

            public void SetNhietDo_NoteNull() {
                this[this.tableMaster_HoSo.NhietDo_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for NhipTho_Val's int getter, which has no null check of its own.
            /// </summary>
            public bool IsNhipTho_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.NhipTho_ValColumn);
            }

            public void SetNhipTho_ValNull() {
                this[this.tableMaster_HoSo.NhipTho_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NhipTho_Note from "".
            /// </summary>
            public bool IsNhipTho_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.NhipTho_NoteColumn);
            }

            public void SetNhipTho_NoteNull() {
                this[this.tableMaster_HoSo.NhipTho_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for SpO2_Val's int getter.
            /// </summary>
            public bool IsSpO2_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.SpO2_ValColumn);
            }

            public void SetSpO2_ValNull() {
                this[this.tableMaster_HoSo.SpO2_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SpO2_Note from "".
            /// </summary>
            public bool IsSpO2_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.SpO2_NoteColumn);
            }

            public void SetSpO2_NoteNull() {
                this[this.tableMaster_HoSo.SpO2_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Guard for DuongHuyet_Val's decimal getter.
            /// </summary>
            public bool IsDuongHuyet_ValNull() {
                return this.IsNull(this.tableMaster_HoSo.DuongHuyet_ValColumn);
            }

            /// <summary>
            /// After this, DuongHuyet_Val throws on read; DuongHuyet_Note is unaffected, since each
            /// cell has its own null state.
            /// </summary>
            public void SetDuongHuyet_ValNull() {
                this[this.tableMaster_HoSo.DuongHuyet_ValColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DuongHuyet_Note from "".
            /// </summary>
            public bool IsDuongHuyet_NoteNull() {
                return this.IsNull(this.tableMaster_HoSo.DuongHuyet_NoteColumn);
            }

            public void SetDuongHuyet_NoteNull() {
                this[this.tableMaster_HoSo.DuongHuyet_NoteColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamTongTrang from "".
            /// </summary>
            public bool IsKhamTongTrangNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamTongTrangColumn);
            }

            public void SetKhamTongTrangNull() {
                this[this.tableMaster_HoSo.KhamTongTrangColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamTimMach from "".
            /// </summary>
            public bool IsKhamTimMachNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamTimMachColumn);
            }

            public void SetKhamTimMachNull() {
                this[this.tableMaster_HoSo.KhamTimMachColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamHoHap from "".
            /// </summary>
            public bool IsKhamHoHapNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamHoHapColumn);
            }

            public void SetKhamHoHapNull() {
                this[this.tableMaster_HoSo.KhamHoHapColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamTieuHoa from "".
            /// </summary>
            public bool IsKhamTieuHoaNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamTieuHoaColumn);
            }

            public void SetKhamTieuHoaNull() {
                this[this.tableMaster_HoSo.KhamTieuHoaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamTietNieu from "".
            /// </summary>
            public bool IsKhamTietNieuNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamTietNieuColumn);
            }

            public void SetKhamTietNieuNull() {
                this[this.tableMaster_HoSo.KhamTietNieuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamThanVelletix from "".
            /// </summary>
            public bool IsKhamThanVelletixNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamThanVelletixColumn);
            }

            public void SetKhamThanVelletixNull() {
                this[this.tableMaster_HoSo.KhamThanVelletixColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamCoXuongKhop from "".
            /// </summary>
            public bool IsKhamCoXuongKhopNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamCoXuongKhopColumn);
            }

            public void SetKhamCoXuongKhopNull() {
                this[this.tableMaster_HoSo.KhamCoXuongKhopColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamNoiTiet from "".
            /// </summary>
            public bool IsKhamNoiTietNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamNoiTietColumn);
            }

            public void SetKhamNoiTietNull() {
                this[this.tableMaster_HoSo.KhamNoiTietColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KhamTaiMuiHongMat from "".
            /// </summary>
            public bool IsKhamTaiMuiHongMatNull() {
                return this.IsNull(this.tableMaster_HoSo.KhamTaiMuiHongMatColumn);
            }

            public void SetKhamTaiMuiHongMatNull() {
                this[this.tableMaster_HoSo.KhamTaiMuiHongMatColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// True only when ChanDoanTayY_MaICD10 is DBNull; a stored "" gives false.
            /// </summary>
            public bool IsChanDoanTayY_MaICD10Null() {
                return this.IsNull(this.tableMaster_HoSo.ChanDoanTayY_MaICD10Column);
            }

            public void SetChanDoanTayY_MaICD10Null() {
                this[this.tableMaster_HoSo.ChanDoanTayY_MaICD10Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChanDoanTayY_PhanBiet from "".
            /// </summary>
            public bool IsChanDoanTayY_PhanBietNull() {
                return this.IsNull(this.tableMaster_HoSo.ChanDoanTayY_PhanBietColumn);
            }

            public void SetChanDoanTayY_PhanBietNull() {
                this[this.tableMaster_HoSo.ChanDoanTayY_PhanBietColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChanDoanDongY_TheLamSang from "".
            /// </summary>
            public bool IsChanDoanDongY_TheLamSangNull() {
                return this.IsNull(this.tableMaster_HoSo.ChanDoanDongY_TheLamSangColumn);
            }

            public void SetChanDoanDongY_TheLamSangNull() {
                this[this.tableMaster_HoSo.ChanDoanDongY_TheLamSangColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChanDoanDongY_TienLuong from "".
            /// </summary>
            public bool IsChanDoanDongY_TienLuongNull() {
                return this.IsNull(this.tableMaster_HoSo.ChanDoanDongY_TienLuongColumn);
            }

            public void SetChanDoanDongY_TienLuongNull() {
                this[this.tableMaster_HoSo.ChanDoanDongY_TienLuongColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null PhacDoDieuTri_TichHop from "".
            /// </summary>
            public bool IsPhacDoDieuTri_TichHopNull() {
                return this.IsNull(this.tableMaster_HoSo.PhacDoDieuTri_TichHopColumn);
            }

            public void SetPhacDoDieuTri_TichHopNull() {
                this[this.tableMaster_HoSo.PhacDoDieuTri_TichHopColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VLTL_DenHongNgoai from "".
            /// </summary>
            public bool IsVLTL_DenHongNgoaiNull() {
                return this.IsNull(this.tableMaster_HoSo.VLTL_DenHongNgoaiColumn);
            }

            public void SetVLTL_DenHongNgoaiNull() {
                this[this.tableMaster_HoSo.VLTL_DenHongNgoaiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VLTL_SongTerahertz from "".
            /// </summary>
            public bool IsVLTL_SongTerahertzNull() {
                return this.IsNull(this.tableMaster_HoSo.VLTL_SongTerahertzColumn);
            }

            public void SetVLTL_SongTerahertzNull() {
                this[this.tableMaster_HoSo.VLTL_SongTerahertzColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VLTL_XoaBopBamHuyet from "".
            /// </summary>
            public bool IsVLTL_XoaBopBamHuyetNull() {
                return this.IsNull(this.tableMaster_HoSo.VLTL_XoaBopBamHuyetColumn);
            }

            public void SetVLTL_XoaBopBamHuyetNull() {
                this[this.tableMaster_HoSo.VLTL_XoaBopBamHuyetColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VLTL_GiacHoiNgaiCuu from "".
            /// </summary>
            public bool IsVLTL_GiacHoiNgaiCuuNull() {
                return this.IsNull(this.tableMaster_HoSo.VLTL_GiacHoiNgaiCuuColumn);
            }

            public void SetVLTL_GiacHoiNgaiCuuNull() {
                this[this.tableMaster_HoSo.VLTL_GiacHoiNgaiCuuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VLTL_ThuThuatKhac from "".
            /// </summary>
            public bool IsVLTL_ThuThuatKhacNull() {
                return this.IsNull(this.tableMaster_HoSo.VLTL_ThuThuatKhacColumn);
            }

            public void SetVLTL_ThuThuatKhacNull() {
                this[this.tableMaster_HoSo.VLTL_ThuThuatKhacColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_SoBuoiDieuTri from "", which matters before parsing it as a number.
            /// </summary>
            public bool IsKH_SoBuoiDieuTriNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_SoBuoiDieuTriColumn);
            }

            public void SetKH_SoBuoiDieuTriNull() {
                this[this.tableMaster_HoSo.KH_SoBuoiDieuTriColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_TanSuatDieuTri from "".
            /// </summary>
            public bool IsKH_TanSuatDieuTriNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_TanSuatDieuTriColumn);
            }

            public void SetKH_TanSuatDieuTriNull() {
                this[this.tableMaster_HoSo.KH_TanSuatDieuTriColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_MucTieuCuoiLieuTrinh from "".
            /// </summary>
            public bool IsKH_MucTieuCuoiLieuTrinhNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_MucTieuCuoiLieuTrinhColumn);
            }

            public void SetKH_MucTieuCuoiLieuTrinhNull() {
                this[this.tableMaster_HoSo.KH_MucTieuCuoiLieuTrinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_TieuChiDanhGiaCaiThien from "".
            /// </summary>
            public bool IsKH_TieuChiDanhGiaCaiThienNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_TieuChiDanhGiaCaiThienColumn);
            }

            public void SetKH_TieuChiDanhGiaCaiThienNull() {
                this[this.tableMaster_HoSo.KH_TieuChiDanhGiaCaiThienColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_LuuYChongChiDinh from "".
            /// </summary>
            public bool IsKH_LuuYChongChiDinhNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_LuuYChongChiDinhColumn);
            }

            public void SetKH_LuuYChongChiDinhNull() {
                this[this.tableMaster_HoSo.KH_LuuYChongChiDinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null KH_KetQuaDieuTri from "".
            /// </summary>
            public bool IsKH_KetQuaDieuTriNull() {
                return this.IsNull(this.tableMaster_HoSo.KH_KetQuaDieuTriColumn);
            }

            public void SetKH_KetQuaDieuTriNull() {
                this[this.tableMaster_HoSo.KH_KetQuaDieuTriColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DD_ThucPhamNenDung from "".
            /// </summary>
            public bool IsDD_ThucPhamNenDungNull() {
                return this.IsNull(this.tableMaster_HoSo.DD_ThucPhamNenDungColumn);
            }

            public void SetDD_ThucPhamNenDungNull() {
                this[this.tableMaster_HoSo.DD_ThucPhamNenDungColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null DD_ThucPhamKieng from "".
            /// </summary>
            public bool IsDD_ThucPhamKiengNull() {
                return this.IsNull(this.tableMaster_HoSo.DD_ThucPhamKiengColumn);
            }

            public void SetDD_ThucPhamKiengNull() {
                this[this.tableMaster_HoSo.DD_ThucPhamKiengColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SH_LuyenTapTheChat from "".
            /// </summary>
            public bool IsSH_LuyenTapTheChatNull() {
                return this.IsNull(this.tableMaster_HoSo.SH_LuyenTapTheChatColumn);
            }

            public void SetSH_LuyenTapTheChatNull() {
                this[this.tableMaster_HoSo.SH_LuyenTapTheChatColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SH_GiacNguNghiNgoi from "".
            /// </summary>
            public bool IsSH_GiacNguNghiNgoiNull() {
                return this.IsNull(this.tableMaster_HoSo.SH_GiacNguNghiNgoiColumn);
            }

            public void SetSH_GiacNguNghiNgoiNull() {
                this[this.tableMaster_HoSo.SH_GiacNguNghiNgoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SH_QuanLyCangThang from "".
            /// </summary>
            public bool IsSH_QuanLyCangThangNull() {
                return this.IsNull(this.tableMaster_HoSo.SH_QuanLyCangThangColumn);
            }

            public void SetSH_QuanLyCangThangNull() {
                this[this.tableMaster_HoSo.SH_QuanLyCangThangColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SH_KiengKyDacBiet from "".
            /// </summary>
            public bool IsSH_KiengKyDacBietNull() {
                return this.IsNull(this.tableMaster_HoSo.SH_KiengKyDacBietColumn);
            }

            public void SetSH_KiengKyDacBietNull() {
                this[this.tableMaster_HoSo.SH_KiengKyDacBietColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SH_LuuYKhac from "".
            /// </summary>
            public bool IsSH_LuuYKhacNull() {
                return this.IsNull(this.tableMaster_HoSo.SH_LuuYKhacColumn);
            }

            public void SetSH_LuuYKhacNull() {
                this[this.tableMaster_HoSo.SH_LuuYKhacColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TK_GioHenBacSyPhuTrach from "".
            /// </summary>
            public bool IsTK_GioHenBacSyPhuTrachNull() {
                return this.IsNull(this.tableMaster_HoSo.TK_GioHenBacSyPhuTrachColumn);
            }

            public void SetTK_GioHenBacSyPhuTrachNull() {
                this[this.tableMaster_HoSo.TK_GioHenBacSyPhuTrachColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TK_LuuYTruocKhiTaiKham from "".
            /// </summary>
            public bool IsTK_LuuYTruocKhiTaiKhamNull() {
                return this.IsNull(this.tableMaster_HoSo.TK_LuuYTruocKhiTaiKhamColumn);
            }

            public void SetTK_LuuYTruocKhiTaiKhamNull() {
                this[this.tableMaster_HoSo.TK_LuuYTruocKhiTaiKhamColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TK_TieuChiTheoDoiTaiNha from "".
            /// </summary>
            public bool IsTK_TieuChiTheoDoiTaiNhaNull() {
                return this.IsNull(this.tableMaster_HoSo.TK_TieuChiTheoDoiTaiNhaColumn);
            }

            public void SetTK_TieuChiTheoDoiTaiNhaNull() {
                this[this.tableMaster_HoSo.TK_TieuChiTheoDoiTaiNhaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TK_SoDienThoaiKhanCap from "".
            /// </summary>
            public bool IsTK_SoDienThoaiKhanCapNull() {
                return this.IsNull(this.tableMaster_HoSo.TK_SoDienThoaiKhanCapColumn);
            }

            public void SetTK_SoDienThoaiKhanCapNull() {
                this[this.tableMaster_HoSo.TK_SoDienThoaiKhanCapColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null NgayHenKhamLai from an empty string, which its getter returns alike.
            /// </summary>
            public bool IsNgayHenKhamLaiNull() {
                return this.IsNull(this.tableMaster_HoSo.NgayHenKhamLaiColumn);
            }

            public void SetNgayHenKhamLaiNull() {
                this[this.tableMaster_HoSo.NgayHenKhamLaiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TV_TuVanChuyenKhoa from "".
            /// </summary>
            public bool IsTV_TuVanChuyenKhoaNull() {
                return this.IsNull(this.tableMaster_HoSo.TV_TuVanChuyenKhoaColumn);
            }

            public void SetTV_TuVanChuyenKhoaNull() {
                this[this.tableMaster_HoSo.TV_TuVanChuyenKhoaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TV_HoiChanNoiBo from "".
            /// </summary>
            public bool IsTV_HoiChanNoiBoNull() {
                return this.IsNull(this.tableMaster_HoSo.TV_HoiChanNoiBoColumn);
            }

            public void SetTV_HoiChanNoiBoNull() {
                this[this.tableMaster_HoSo.TV_HoiChanNoiBoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TV_ChuyenVien from "".
            /// </summary>
            public bool IsTV_ChuyenVienNull() {
                return this.IsNull(this.tableMaster_HoSo.TV_ChuyenVienColumn);
            }

            public void SetTV_ChuyenVienNull() {
                this[this.tableMaster_HoSo.TV_ChuyenVienColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TV_KhamLaiDinhKy from "".
            /// </summary>
            public bool IsTV_KhamLaiDinhKyNull() {
                return this.IsNull(this.tableMaster_HoSo.TV_KhamLaiDinhKyColumn);
            }

            /// <summary>
            /// Last null setter of Master_HoSoRow; like the others, on a row in a table it raises
            /// the table's change events.
            /// </summary>
            public void SetTV_KhamLaiDinhKyNull() {
                this[this.tableMaster_HoSo.TV_KhamLaiDinhKyColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Handler signature for Master_HoSoDataTable's typed row events.
        /// </summary>
        public delegate void Master_HoSoRowChangeEventHandler(object sender, Master_HoSoRowChangeEvent e);

        /// <summary>
        /// Event data fixed at construction: the row and the DataRowAction are exposed only through
        /// getters.
        /// </summary>
        public class Master_HoSoRowChangeEvent : global::System.EventArgs {

            private Master_HoSoRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the affected row and action without validation, so whatever row is passed
            /// reaches the handlers as is.
            /// </summary>
            public Master_HoSoRowChangeEvent(Master_HoSoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The row being changed or deleted; after a deletion its current cells can no longer
            /// be read.
            /// </summary>
            public Master_HoSoRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// What happened to the row, e.g. Add, Change, Delete or Commit.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public partial class Master_HoSo2DataTable {

            /// <summary>
            /// Cached columns for Master_HoSo2; SoHoSo and Ngay share names with Master_HoSo's
            /// columns but belong to this table, so they are separate DataColumn objects.
            /// </summary>
            private global::System.Data.DataColumn columnSoHoSo;
            private global::System.Data.DataColumn columnNgay;
            /// <summary>
            /// Ma is a string cell with the empty fallback.
            /// </summary>
            private global::System.Data.DataColumn columnMa;
            /// <summary>
            /// VongChan_ columns run through VongChan_Mat; all seven are string cells.
            /// </summary>
            private global::System.Data.DataColumn columnVongChan_SacMat;
            private global::System.Data.DataColumn columnVongChan_ChatLuoi;
            private global::System.Data.DataColumn columnVongChan_ReuLuoi;
            private global::System.Data.DataColumn columnVongChan_ThanKhi;
            private global::System.Data.DataColumn columnVongChan_HinhThe;
            private global::System.Data.DataColumn columnVongChan_MongTay;
            private global::System.Data.DataColumn columnVongChan_Mat;
            /// <summary>
            /// VanChan_ then VanChan2_ groups follow, also string cells.
            /// </summary>
            private global::System.Data.DataColumn columnVanChan_TiengNoi;
            private global::System.Data.DataColumn columnVanChan_TiengHo;
            private global::System.Data.DataColumn columnVanChan_NhipTho;
            private global::System.Data.DataColumn columnVanChan_MuiCoThe;
            private global::System.Data.DataColumn columnVanChan_TiengBung;
            private global::System.Data.DataColumn columnVanChan2_HanNhiet;
            private global::System.Data.DataColumn columnVanChan2_MoHoi;
            private global::System.Data.DataColumn columnVanChan2_DauNhuc;
            private global::System.Data.DataColumn columnVanChan2_Nguc;
            private global::System.Data.DataColumn columnVanChan2_AnUong;
            private global::System.Data.DataColumn columnVanChan2_DaiTien;
            private global::System.Data.DataColumn columnVanChan2_TieuTien;
            private global::System.Data.DataColumn columnVanChan2_TaiMatMuiHong;
            private global::System.Data.DataColumn columnVanChan2_GiacNgu;
            private global::System.Data.DataColumn columnVanChan2_ChiThe;
            private global::System.Data.DataColumn columnVanChan2_VelletixNguyet;
            private global::System.Data.DataColumn columnVanChan2_TrieuChungKhac;
            /// <summary>
            /// ThietChan_ columns come in Ta and Huu sets of Thon, Quan, Xich and TongHop, with a
            /// PhanDoanTangPhu cell for each side after them.
            /// </summary>
            private global::System.Data.DataColumn columnThietChan_Ta_Thon;
            private global::System.Data.DataColumn columnThietChan_Ta_Quan;
            private global::System.Data.DataColumn columnThietChan_Ta_Xich;
            private global::System.Data.DataColumn columnThietChan_Ta_TongHop;
            private global::System.Data.DataColumn columnThietChan_Huu_Thon;
            private global::System.Data.DataColumn columnThietChan_Huu_Quan;
            private global::System.Data.DataColumn columnThietChan_Huu_Xich;
            private global::System.Data.DataColumn columnThietChan_Huu_TongHop;
            private global::System.Data.DataColumn columnThietChan_Ta_PhanDoanTangPhu;
            private global::System.Data.DataColumn columnThietChan_Huu_PhanDoanTangPhu;
            /// <summary>
            /// SoNan_, BatCuong_, TangPhu_, ChungDanh_ and KetLuan_DongY close the list; all are
            /// read as strings.
            /// </summary>
            private global::System.Data.DataColumn columnSoNan_DiemDau;
            private global::System.Data.DataColumn columnSoNan_CoCungCo;
            private global::System.Data.DataColumn columnSoNan_UCuc;
            private global::System.Data.DataColumn columnSoNan_NhietDoDa;
            private global::System.Data.DataColumn columnSoNan_PhanXa;
            private global::System.Data.DataColumn columnBatCuong_BieuLy;
            private global::System.Data.DataColumn columnBatCuong_HuThuc;
            private global::System.Data.DataColumn columnBatCuong_HanNhiet;
            private global::System.Data.DataColumn columnBatCuong_AmDuong;
            private global::System.Data.DataColumn columnTangPhu_VelletixLac;
            private global::System.Data.DataColumn columnTangPhu_KhiHuyet;
            private global::System.Data.DataColumn columnTangPhu_NguyenNhan;
            private global::System.Data.DataColumn columnChungDanh_DongY;
            private global::System.Data.DataColumn columnChungDanh_XacDinh;
            private global::System.Data.DataColumn columnChungDanh_PhapTri;
            /// <summary>
            /// KetLuan_DongY is the last column field of this table.
            /// </summary>
            private global::System.Data.DataColumn columnKetLuan_DongY;

            /// <summary>
            /// Same construction as Master_HoSoDataTable: name first, then InitClass inside
            /// BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Master_HoSo2DataTable() {
                // Must match the name DsBrisaNia.InitVars looks up, or DsBrisaNia.Master_HoSo2
                // comes back null after Clone.
                this.TableName = "Master_HoSo2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Cached SoHoSo column of this table, distinct from Master_HoSo's SoHoSo column even
            /// though the names match.
            /// </summary>
            public global::System.Data.DataColumn SoHoSoColumn {
                get {
                    return this.columnSoHoSo;
                }
            }

            /// <summary>
            /// Ngay's column; Master_HoSo2Row reads it as DateTime without a null check.
            /// </summary>
            public global::System.Data.DataColumn NgayColumn {
                get {
                    return this.columnNgay;
                }
            }

            /// <summary>
            /// Ma's column, read as string.
            /// </summary>
            public global::System.Data.DataColumn MaColumn {
                get {
                    return this.columnMa;
                }
            }

            /// <summary>
            /// VongChan_SacMat's column; the accessors below expose the other VongChan_ cells the
            /// same way.
            /// </summary>
            public global::System.Data.DataColumn VongChan_SacMatColumn {
                get {
                    return this.columnVongChan_SacMat;
                }
            }

            public global::System.Data.DataColumn VongChan_ChatLuoiColumn {
                get {
                    return this.columnVongChan_ChatLuoi;
                }
            }

            public global::System.Data.DataColumn VongChan_ReuLuoiColumn {
                get {
                    return this.columnVongChan_ReuLuoi;
                }
            }

            public global::System.Data.DataColumn VongChan_ThanKhiColumn {
                get {
                    return this.columnVongChan_ThanKhi;
                }
            }

            public global::System.Data.DataColumn VongChan_HinhTheColumn {
                get {
                    return this.columnVongChan_HinhThe;
                }
            }

            public global::System.Data.DataColumn VongChan_MongTayColumn {
                get {
                    return this.columnVongChan_MongTay;
                }
            }

            public global::System.Data.DataColumn VongChan_MatColumn {
                get {
                    return this.columnVongChan_Mat;
                }
            }

            /// <summary>
            /// First of the VanChan_ column accessors; each returns its cached field.
            /// </summary>
            public global::System.Data.DataColumn VanChan_TiengNoiColumn {
                get {
                    return this.columnVanChan_TiengNoi;
                }
            }

            public global::System.Data.DataColumn VanChan_TiengHoColumn {
                get {
                    return this.columnVanChan_TiengHo;
                }
            }

            public global::System.Data.DataColumn VanChan_NhipThoColumn {
                get {
                    return this.columnVanChan_NhipTho;
                }
            }

            public global::System.Data.DataColumn VanChan_MuiCoTheColumn {
                get {
                    return this.columnVanChan_MuiCoThe;
                }
            }

            public global::System.Data.DataColumn VanChan_TiengBungColumn {
                get {
                    return this.columnVanChan_TiengBung;
                }
            }

            /// <summary>
            /// VanChan2_HanNhiet's column, start of the VanChan2_ accessors.
            /// </summary>
            public global::System.Data.DataColumn VanChan2_HanNhietColumn {
                get {
                    return this.columnVanChan2_HanNhiet;
                }
            }

            public global::System.Data.DataColumn VanChan2_MoHoiColumn {
                get {
                    return this.columnVanChan2_MoHoi;
                }
            }

            public global::System.Data.DataColumn VanChan2_DauNhucColumn {
                get {
                    return this.columnVanChan2_DauNhuc;
                }
            }

            public global::System.Data.DataColumn VanChan2_NgucColumn {
                get {
                    return this.columnVanChan2_Nguc;
                }
            }

            public global::System.Data.DataColumn VanChan2_AnUongColumn {
                get {
                    return this.columnVanChan2_AnUong;
                }
            }

            public global::System.Data.DataColumn VanChan2_DaiTienColumn {
                get {
                    return this.columnVanChan2_DaiTien;
                }
            }

            public global::System.Data.DataColumn VanChan2_TieuTienColumn {
                get {
                    return this.columnVanChan2_TieuTien;
                }
            }

            public global::System.Data.DataColumn VanChan2_TaiMatMuiHongColumn {
                get {
                    return this.columnVanChan2_TaiMatMuiHong;
                }
            }

            public global::System.Data.DataColumn VanChan2_GiacNguColumn {
                get {
                    return this.columnVanChan2_GiacNgu;
                }
            }

            public global::System.Data.DataColumn VanChan2_ChiTheColumn {
                get {
                    return this.columnVanChan2_ChiThe;
                }
            }

            public global::System.Data.DataColumn VanChan2_VelletixNguyetColumn {
                get {
                    return this.columnVanChan2_VelletixNguyet;
                }
            }

            public global::System.Data.DataColumn VanChan2_TrieuChungKhacColumn {
                get {
                    return this.columnVanChan2_TrieuChungKhac;
                }
            }

            /// <summary>
            /// ThietChan_Ta_Thon's column, first of the Ta side accessors.
            /// </summary>
            public global::System.Data.DataColumn ThietChan_Ta_ThonColumn {
                get {
                    return this.columnThietChan_Ta_Thon;
                }
            }

            public global::System.Data.DataColumn ThietChan_Ta_QuanColumn {
                get {
                    return this.columnThietChan_Ta_Quan;
                }
            }

            public global::System.Data.DataColumn ThietChan_Ta_XichColumn {
                get {
                    return this.columnThietChan_Ta_Xich;
                }
            }

            public global::System.Data.DataColumn ThietChan_Ta_TongHopColumn {
                get {
                    return this.columnThietChan_Ta_TongHop;
                }
            }

            /// <summary>
            /// ThietChan_Huu_Thon's column, first of the Huu side accessors.
            /// </summary>
            public global::System.Data.DataColumn ThietChan_Huu_ThonColumn {
                get {
                    return this.columnThietChan_Huu_Thon;
                }
            }

            public global::System.Data.DataColumn ThietChan_Huu_QuanColumn {
                get {
                    return this.columnThietChan_Huu_Quan;
                }
            }

            public global::System.Data.DataColumn ThietChan_Huu_XichColumn {
                get {
                    return this.columnThietChan_Huu_Xich;
                }
            }

            public global::System.Data.DataColumn ThietChan_Huu_TongHopColumn {
                get {
                    return this.columnThietChan_Huu_TongHop;
                }
            }

            public global::System.Data.DataColumn ThietChan_Ta_PhanDoanTangPhuColumn {
                get {
                    return this.columnThietChan_Ta_PhanDoanTangPhu;
                }
            }

            public global::System.Data.DataColumn ThietChan_Huu_PhanDoanTangPhuColumn {
                get {
                    return this.columnThietChan_Huu_PhanDoanTangPhu;
                }
            }

            /// <summary>
            /// SoNan_DiemDau and SoNan_CoCungCo accessors follow the same cached-field pattern.
            /// </summary>
            public global::System.Data.DataColumn SoNan_DiemDauColumn {
                get {
                    return this.columnSoNan_DiemDau;
                }
            }

            public global::System.Data.DataColumn SoNan_CoCungCoColumn {
                get {
                    return this.columnSoNan_CoCungCo;
                }
            }

            /// <summary>
            /// Creates a detached row with the table's schema and column defaults; it joins the
            /// table only once added to Rows.
            /// </summary>
            public Master_HoSo2Row NewMaster_HoSo2Row() {
                // NewRow builds the row through NewRowFromBuilder below, which is why this cast to
                // Master_HoSo2Row holds.
                return ((Master_HoSo2Row)(this.NewRow()));
            }

            /// <summary>
            /// The table's factory hook: rows the table creates, through NewRow or while loading
            /// data, are built here as Master_HoSo2Row.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Master_HoSo2Row(builder);
            }

            /// <summary>
            /// Tells DataTable which row type this table produces, so row arrays it creates are
            /// typed as Master_HoSo2Row.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Master_HoSo2Row);
            }

            /// <summary>
            /// Raises the untyped RowChanged first, then Master_HoSo2RowChanged if anyone
            /// subscribed; the typed handler gets the row cast to Master_HoSo2Row and the same
            /// DataRowAction.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // Base first, so handlers on the DataTable's own RowChanged run before the typed
                // handlers.
                base.OnRowChanged(e);
                // With no subscribers the event field is null; the check skips the call instead of
                // throwing NullReferenceException.
                if ((this.Master_HoSo2RowChanged != null)) {
                    this.Master_HoSo2RowChanged(this, new Master_HoSo2RowChangeEvent(((Master_HoSo2Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Same forwarding for RowChanging, raised before the change is applied; an exception
            /// from a handler propagates out of the edit that caused it.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Master_HoSo2RowChanging != null)) {
                    this.Master_HoSo2RowChanging(this, new Master_HoSo2RowChangeEvent(((Master_HoSo2Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Forwards RowDeleted; by now the row is in the Deleted state, so handlers can read
            /// its original values but not current ones.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Master_HoSo2RowDeleted != null)) {
                    this.Master_HoSo2RowDeleted(this, new Master_HoSo2RowChangeEvent(((Master_HoSo2Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Forwards RowDeleting, raised before the row is marked Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Master_HoSo2RowDeleting != null)) {
                    this.Master_HoSo2RowDeleting(this, new Master_HoSo2RowChangeEvent(((Master_HoSo2Row)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from Rows outright: Rows.Remove deletes it and accepts the deletion,
            /// so it ends Detached with no Deleted state kept for a later update.
            /// </summary>
            public void RemoveMaster_HoSo2Row(Master_HoSo2Row row) {
                // This raises RowDeleting and RowDeleted, which the overrides above forward to the
                // typed events.
                this.Rows.Remove(row);
            }

        }

        public partial class Master_HoSo2Row : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, cached in the constructor so each property uses
            /// its typed XxxColumn.
            /// </summary>
            private Master_HoSo2DataTable tableMaster_HoSo2;

            /// <summary>
            /// Internal constructor reached when the table builds rows through NewRowFromBuilder.
            /// </summary>
            internal Master_HoSo2Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The builder comes from Master_HoSo2DataTable.NewRowFromBuilder, so Table is that
                // type here.
                this.tableMaster_HoSo2 = ((Master_HoSo2DataTable)(this.Table));
            }

            /// <summary>
            /// SoHoSo of a Master_HoSo2 row: "" when null, else the stored string; no relation in
            /// this code ties it to Master_HoSo's SoHoSo.
            /// </summary>
            public string SoHoSo {
                get {
                    if (this.IsSoHoSoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoHoSoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoHoSoColumn] = value;
                }
            }

            /// <summary>
            /// Ngay casts straight to DateTime, so a DBNull cell throws InvalidCastException; check
            /// IsNgayNull first.
            /// </summary>
            public System.DateTime Ngay {
                get {
                    return ((System.DateTime)(this[this.tableMaster_HoSo2.NgayColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.NgayColumn] = value;
                }
            }

            /// <summary>
            /// Ma: string with the empty fallback.
            /// </summary>
            public string Ma {
                get {
                    if (this.IsMaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.MaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.MaColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_SacMat: first of seven VongChan_ string getters, each returning "" for a
            /// null cell.
            /// </summary>
            public string VongChan_SacMat {
                get {
                    // Same guard pattern as Master_HoSoRow: test for DBNull before the string
                    // cast, which would throw on it.
                    if (this.IsVongChan_SacMatNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_SacMatColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_SacMatColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_ChatLuoi: string, empty on null.
            /// </summary>
            public string VongChan_ChatLuoi {
                get {
                    if (this.IsVongChan_ChatLuoiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_ChatLuoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_ChatLuoiColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_ReuLuoi: string, empty on null.
            /// </summary>
            public string VongChan_ReuLuoi {
                get {
                    if (this.IsVongChan_ReuLuoiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_ReuLuoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_ReuLuoiColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_ThanKhi: string, empty on null.
            /// </summary>
            public string VongChan_ThanKhi {
                get {
                    if (this.IsVongChan_ThanKhiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_ThanKhiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_ThanKhiColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_HinhThe: string, empty on null.
            /// </summary>
            public string VongChan_HinhThe {
                get {
                    if (this.IsVongChan_HinhTheNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_HinhTheColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_HinhTheColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_MongTay: string, empty on null.
            /// </summary>
            public string VongChan_MongTay {
                get {
                    if (this.IsVongChan_MongTayNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_MongTayColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_MongTayColumn] = value;
                }
            }

            /// <summary>
            /// VongChan_Mat closes the VongChan_ group.
            /// </summary>
            public string VongChan_Mat {
                get {
                    if (this.IsVongChan_MatNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VongChan_MatColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VongChan_MatColumn] = value;
                }
            }

            /// <summary>
            /// VanChan_TiengNoi: first of five VanChan_ getters.
            /// </summary>
            public string VanChan_TiengNoi {
                get {
                    if (this.IsVanChan_TiengNoiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan_TiengNoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan_TiengNoiColumn] = value;
                }
            }

            /// <summary>
            /// VanChan_TiengHo: string, empty on null.
            /// </summary>
            public string VanChan_TiengHo {
                get {
                    if (this.IsVanChan_TiengHoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan_TiengHoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan_TiengHoColumn] = value;
                }
            }

            /// <summary>
            /// VanChan_NhipTho here is a string, unlike Master_HoSo's NhipTho_Val int; the two are
            /// unrelated cells.
            /// </summary>
            public string VanChan_NhipTho {
                get {
                    if (this.IsVanChan_NhipThoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan_NhipThoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan_NhipThoColumn] = value;
                }
            }

            /// <summary>
            /// VanChan_MuiCoThe: string, empty on null.
            /// </summary>
            public string VanChan_MuiCoThe {
                get {
                    if (this.IsVanChan_MuiCoTheNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan_MuiCoTheColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan_MuiCoTheColumn] = value;
                }
            }

            /// <summary>
            /// VanChan_TiengBung closes the VanChan_ group.
            /// </summary>
            public string VanChan_TiengBung {
                get {
                    if (this.IsVanChan_TiengBungNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan_TiengBungColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan_TiengBungColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_HanNhiet: start of the twelve VanChan2_ getters.
            /// </summary>
            public string VanChan2_HanNhiet {
                get {
                    if (this.IsVanChan2_HanNhietNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_HanNhietColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_HanNhietColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_MoHoi: string, empty on null.
            /// </summary>
            public string VanChan2_MoHoi {
                get {
                    if (this.IsVanChan2_MoHoiNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_MoHoiColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_MoHoiColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_DauNhuc: string, empty on null.
            /// </summary>
            public string VanChan2_DauNhuc {
                get {
                    if (this.IsVanChan2_DauNhucNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_DauNhucColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_DauNhucColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_Nguc: string, empty on null.
            /// </summary>
            public string VanChan2_Nguc {
                get {
                    if (this.IsVanChan2_NgucNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_NgucColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_NgucColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_AnUong: string, empty on null.
            /// </summary>
            public string VanChan2_AnUong {
                get {
                    if (this.IsVanChan2_AnUongNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_AnUongColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_AnUongColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_DaiTien: string, empty on null.
            /// </summary>
            public string VanChan2_DaiTien {
                get {
                    if (this.IsVanChan2_DaiTienNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_DaiTienColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_DaiTienColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_TieuTien: string, empty on null.
            /// </summary>
            public string VanChan2_TieuTien {
                get {
                    if (this.IsVanChan2_TieuTienNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_TieuTienColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_TieuTienColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_TaiMatMuiHong: string, empty on null.
            /// </summary>
            public string VanChan2_TaiMatMuiHong {
                get {
                    if (this.IsVanChan2_TaiMatMuiHongNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_TaiMatMuiHongColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_TaiMatMuiHongColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_GiacNgu is separate from the GiacNgu cell in Master_HoSo; nothing here
            /// keeps them in step.
            /// </summary>
            public string VanChan2_GiacNgu {
                get {
                    if (this.IsVanChan2_GiacNguNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_GiacNguColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_GiacNguColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_ChiThe: string, empty on null.
            /// </summary>
            public string VanChan2_ChiThe {
                get {
                    if (this.IsVanChan2_ChiTheNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_ChiTheColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_ChiTheColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_VelletixNguyet: string, empty on null.
            /// </summary>
            public string VanChan2_VelletixNguyet {
                get {
                    if (this.IsVanChan2_VelletixNguyetNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_VelletixNguyetColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_VelletixNguyetColumn] = value;
                }
            }

            /// <summary>
            /// VanChan2_TrieuChungKhac ends the VanChan2_ group.
            /// </summary>
            public string VanChan2_TrieuChungKhac {
                get {
                    if (this.IsVanChan2_TrieuChungKhacNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.VanChan2_TrieuChungKhacColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.VanChan2_TrieuChungKhacColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Ta_Thon: first of the four Ta_ cells; the Huu_ set below mirrors it name
            /// for name.
            /// </summary>
            public string ThietChan_Ta_Thon {
                get {
                    if (this.IsThietChan_Ta_ThonNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Ta_ThonColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Ta_ThonColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Ta_Quan: string, empty on null.
            /// </summary>
            public string ThietChan_Ta_Quan {
                get {
                    if (this.IsThietChan_Ta_QuanNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Ta_QuanColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Ta_QuanColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Ta_Xich: string, empty on null.
            /// </summary>
            public string ThietChan_Ta_Xich {
                get {
                    if (this.IsThietChan_Ta_XichNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Ta_XichColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Ta_XichColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Ta_TongHop is stored as its own string; nothing here builds it from Thon,
            /// Quan and Xich.
            /// </summary>
            public string ThietChan_Ta_TongHop {
                get {
                    if (this.IsThietChan_Ta_TongHopNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Ta_TongHopColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Ta_TongHopColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Huu_Thon starts the Huu_ set, read the same way as the Ta_ set.
            /// </summary>
            public string ThietChan_Huu_Thon {
                get {
                    if (this.IsThietChan_Huu_ThonNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Huu_ThonColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Huu_ThonColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Huu_Quan: string, empty on null.
            /// </summary>
            public string ThietChan_Huu_Quan {
                get {
                    if (this.IsThietChan_Huu_QuanNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Huu_QuanColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Huu_QuanColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Huu_Xich: string, empty on null.
            /// </summary>
            public string ThietChan_Huu_Xich {
                get {
                    if (this.IsThietChan_Huu_XichNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Huu_XichColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Huu_XichColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Huu_TongHop, like the Ta_ one, is stored, not derived.
            /// </summary>
            public string ThietChan_Huu_TongHop {
                get {
                    if (this.IsThietChan_Huu_TongHopNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Huu_TongHopColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Huu_TongHopColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Ta_PhanDoanTangPhu and the Huu_ one after it are separate string cells.
            /// </summary>
            public string ThietChan_Ta_PhanDoanTangPhu {
                get {
                    if (this.IsThietChan_Ta_PhanDoanTangPhuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Ta_PhanDoanTangPhuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Ta_PhanDoanTangPhuColumn] = value;
                }
            }

            /// <summary>
            /// ThietChan_Huu_PhanDoanTangPhu: string, empty on null.
            /// </summary>
            public string ThietChan_Huu_PhanDoanTangPhu {
                get {
                    if (this.IsThietChan_Huu_PhanDoanTangPhuNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ThietChan_Huu_PhanDoanTangPhuColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ThietChan_Huu_PhanDoanTangPhuColumn] = value;
                }
            }

            /// <summary>
            /// SoNan_DiemDau: first of five SoNan_ string getters.
            /// </summary>
            public string SoNan_DiemDau {
                get {
                    if (this.IsSoNan_DiemDauNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoNan_DiemDauColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoNan_DiemDauColumn] = value;
                }
            }

            /// <summary>
            /// SoNan_CoCungCo: string, empty on null.
            /// </summary>
            public string SoNan_CoCungCo {
                get {
                    if (this.IsSoNan_CoCungCoNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoNan_CoCungCoColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoNan_CoCungCoColumn] = value;
                }
            }

            /// <summary>
            /// SoNan_UCuc: string, empty on null.
            /// </summary>
            public string SoNan_UCuc {
                get {
                    if (this.IsSoNan_UCucNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoNan_UCucColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoNan_UCucColumn] = value;
                }
            }

            /// <summary>
            /// SoNan_NhietDoDa is text, unlike Master_HoSo's decimal NhietDo_Val.
            /// </summary>
            public string SoNan_NhietDoDa {
                get {
                    if (this.IsSoNan_NhietDoDaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoNan_NhietDoDaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoNan_NhietDoDaColumn] = value;
                }
            }

            /// <summary>
            /// SoNan_PhanXa closes the SoNan_ group.
            /// </summary>
            public string SoNan_PhanXa {
                get {
                    if (this.IsSoNan_PhanXaNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.SoNan_PhanXaColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.SoNan_PhanXaColumn] = value;
                }
            }

            /// <summary>
            /// BatCuong_BieuLy: first of four BatCuong_ getters.
            /// </summary>
            public string BatCuong_BieuLy {
                get {
                    if (this.IsBatCuong_BieuLyNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.BatCuong_BieuLyColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.BatCuong_BieuLyColumn] = value;
                }
            }

            /// <summary>
            /// BatCuong_HuThuc: string, empty on null.
            /// </summary>
            public string BatCuong_HuThuc {
                get {
                    if (this.IsBatCuong_HuThucNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.BatCuong_HuThucColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.BatCuong_HuThucColumn] = value;
                }
            }

            /// <summary>
            /// BatCuong_HanNhiet: string, empty on null.
            /// </summary>
            public string BatCuong_HanNhiet {
                get {
                    if (this.IsBatCuong_HanNhietNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.BatCuong_HanNhietColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.BatCuong_HanNhietColumn] = value;
                }
            }

            /// <summary>
            /// BatCuong_AmDuong closes the BatCuong_ group.
            /// </summary>
            public string BatCuong_AmDuong {
                get {
                    if (this.IsBatCuong_AmDuongNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.BatCuong_AmDuongColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.BatCuong_AmDuongColumn] = value;
                }
            }

            /// <summary>
            /// TangPhu_VelletixLac: first of three TangPhu_ getters.
            /// </summary>
            public string TangPhu_VelletixLac {
                get {
                    if (this.IsTangPhu_VelletixLacNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.TangPhu_VelletixLacColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.TangPhu_VelletixLacColumn] = value;
                }
            }

            /// <summary>
            /// TangPhu_KhiHuyet: string, empty on null.
            /// </summary>
            public string TangPhu_KhiHuyet {
                get {
                    if (this.IsTangPhu_KhiHuyetNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.TangPhu_KhiHuyetColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.TangPhu_KhiHuyetColumn] = value;
                }
            }

            /// <summary>
            /// TangPhu_NguyenNhan: string, empty on null.
            /// </summary>
            public string TangPhu_NguyenNhan {
                get {
                    if (this.IsTangPhu_NguyenNhanNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.TangPhu_NguyenNhanColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.TangPhu_NguyenNhanColumn] = value;
                }
            }

            /// <summary>
            /// ChungDanh_DongY, ChungDanh_XacDinh and ChungDanh_PhapTri are three independent
            /// string cells.
            /// </summary>
            public string ChungDanh_DongY {
                get {
                    if (this.IsChungDanh_DongYNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ChungDanh_DongYColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ChungDanh_DongYColumn] = value;
                }
            }

            /// <summary>
            /// ChungDanh_XacDinh: string, empty on null.
            /// </summary>
            public string ChungDanh_XacDinh {
                get {
                    if (this.IsChungDanh_XacDinhNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ChungDanh_XacDinhColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ChungDanh_XacDinhColumn] = value;
                }
            }

            /// <summary>
            /// ChungDanh_PhapTri: string, empty on null.
            /// </summary>
            public string ChungDanh_PhapTri {
                get {
                    if (this.IsChungDanh_PhapTriNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.ChungDanh_PhapTriColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.ChungDanh_PhapTriColumn] = value;
                }
            }

            /// <summary>
            /// KetLuan_DongY is the last property of Master_HoSo2Row and follows the same
            /// null-to-empty rule.
            /// </summary>
            public string KetLuan_DongY {
                get {
                    if (this.IsKetLuan_DongYNull()) {
                        return string.Empty;
                    }
                    return ((string)(this[this.tableMaster_HoSo2.KetLuan_DongYColumn]));
                }
                set {
                    this[this.tableMaster_HoSo2.KetLuan_DongYColumn] = value;
                }
            }

            /// <summary>
            /// True when this table's SoHoSo cell is DBNull; same meaning as
            /// Master_HoSoRow.IsSoHoSoNull but on a different column.
            /// </summary>
            public bool IsSoHoSoNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoHoSoColumn);
            }

            /// <summary>
            /// Stores DBNull; throws NoNullAllowedException if the column disallows nulls, and on
            /// an attached row raises Master_HoSo2RowChanging and Master_HoSo2RowChanged through
            /// the overrides above with Action Change.
            /// </summary>
            public void SetSoHoSoNull() {
                this[this.tableMaster_HoSo2.SoHoSoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The guard to call before reading Ngay, whose getter throws on DBNull.
            /// </summary>
            public bool IsNgayNull() {
                return this.IsNull(this.tableMaster_HoSo2.NgayColumn);
            }

            /// <summary>
            /// After this, reading Ngay throws until a date is stored.
            /// </summary>
            public void SetNgayNull() {
                this[this.tableMaster_HoSo2.NgayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null Ma from an empty string.
            /// </summary>
            public bool IsMaNull() {
                return this.IsNull(this.tableMaster_HoSo2.MaColumn);
            }

            public void SetMaNull() {
                this[this.tableMaster_HoSo2.MaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// From here on each VongChan_, VanChan_ and VanChan2_ column has an Is/Set pair; its
            /// getter needs them only to tell null from "".
            /// </summary>
            public bool IsVongChan_SacMatNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_SacMatColumn);
            }

            public void SetVongChan_SacMatNull() {
                this[this.tableMaster_HoSo2.VongChan_SacMatColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_ChatLuoi from "".
            /// </summary>
            public bool IsVongChan_ChatLuoiNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_ChatLuoiColumn);
            }

            public void SetVongChan_ChatLuoiNull() {
                this[this.tableMaster_HoSo2.VongChan_ChatLuoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_ReuLuoi from "".
            /// </summary>
            public bool IsVongChan_ReuLuoiNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_ReuLuoiColumn);
            }

            public void SetVongChan_ReuLuoiNull() {
                this[this.tableMaster_HoSo2.VongChan_ReuLuoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_ThanKhi from "".
            /// </summary>
            public bool IsVongChan_ThanKhiNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_ThanKhiColumn);
            }

            public void SetVongChan_ThanKhiNull() {
                this[this.tableMaster_HoSo2.VongChan_ThanKhiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_HinhThe from "".
            /// </summary>
            public bool IsVongChan_HinhTheNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_HinhTheColumn);
            }

            public void SetVongChan_HinhTheNull() {
                this[this.tableMaster_HoSo2.VongChan_HinhTheColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_MongTay from "".
            /// </summary>
            public bool IsVongChan_MongTayNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_MongTayColumn);
            }

            public void SetVongChan_MongTayNull() {
                this[this.tableMaster_HoSo2.VongChan_MongTayColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VongChan_Mat from "".
            /// </summary>
            public bool IsVongChan_MatNull() {
                return this.IsNull(this.tableMaster_HoSo2.VongChan_MatColumn);
            }

            public void SetVongChan_MatNull() {
                this[this.tableMaster_HoSo2.VongChan_MatColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan_TiengNoi from "".
            /// </summary>
            public bool IsVanChan_TiengNoiNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan_TiengNoiColumn);
            }

            public void SetVanChan_TiengNoiNull() {
                this[this.tableMaster_HoSo2.VanChan_TiengNoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan_TiengHo from "".
            /// </summary>
            public bool IsVanChan_TiengHoNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan_TiengHoColumn);
            }

            public void SetVanChan_TiengHoNull() {
                this[this.tableMaster_HoSo2.VanChan_TiengHoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan_NhipTho from "".
            /// </summary>
            public bool IsVanChan_NhipThoNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan_NhipThoColumn);
            }

            public void SetVanChan_NhipThoNull() {
                this[this.tableMaster_HoSo2.VanChan_NhipThoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan_MuiCoThe from "".
            /// </summary>
            public bool IsVanChan_MuiCoTheNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan_MuiCoTheColumn);
            }

            public void SetVanChan_MuiCoTheNull() {
                this[this.tableMaster_HoSo2.VanChan_MuiCoTheColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan_TiengBung from "".
            /// </summary>
            public bool IsVanChan_TiengBungNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan_TiengBungColumn);
            }

            public void SetVanChan_TiengBungNull() {
                this[this.tableMaster_HoSo2.VanChan_TiengBungColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for VanChan2_HanNhiet, first of the VanChan2_ pairs.
            /// </summary>
            public bool IsVanChan2_HanNhietNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_HanNhietColumn);
            }

            public void SetVanChan2_HanNhietNull() {
                this[this.tableMaster_HoSo2.VanChan2_HanNhietColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_MoHoi from "".
            /// </summary>
            public bool IsVanChan2_MoHoiNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_MoHoiColumn);
            }

            public void SetVanChan2_MoHoiNull() {
                this[this.tableMaster_HoSo2.VanChan2_MoHoiColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_DauNhuc from "".
            /// </summary>
            public bool IsVanChan2_DauNhucNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_DauNhucColumn);
            }

            public void SetVanChan2_DauNhucNull() {
                this[this.tableMaster_HoSo2.VanChan2_DauNhucColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_Nguc from "".
            /// </summary>
            public bool IsVanChan2_NgucNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_NgucColumn);
            }

            public void SetVanChan2_NgucNull() {
                this[this.tableMaster_HoSo2.VanChan2_NgucColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_AnUong from "".
            /// </summary>
            public bool IsVanChan2_AnUongNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_AnUongColumn);
            }

            public void SetVanChan2_AnUongNull() {
                this[this.tableMaster_HoSo2.VanChan2_AnUongColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_DaiTien from "".
            /// </summary>
            public bool IsVanChan2_DaiTienNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_DaiTienColumn);
            }

            public void SetVanChan2_DaiTienNull() {
                this[this.tableMaster_HoSo2.VanChan2_DaiTienColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_TieuTien from "".
            /// </summary>
            public bool IsVanChan2_TieuTienNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_TieuTienColumn);
            }

            public void SetVanChan2_TieuTienNull() {
                this[this.tableMaster_HoSo2.VanChan2_TieuTienColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_TaiMatMuiHong from "".
            /// </summary>
            public bool IsVanChan2_TaiMatMuiHongNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_TaiMatMuiHongColumn);
            }

            public void SetVanChan2_TaiMatMuiHongNull() {
                this[this.tableMaster_HoSo2.VanChan2_TaiMatMuiHongColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_GiacNgu from "".
            /// </summary>
            public bool IsVanChan2_GiacNguNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_GiacNguColumn);
            }

            public void SetVanChan2_GiacNguNull() {
                this[this.tableMaster_HoSo2.VanChan2_GiacNguColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_ChiThe from "".
            /// </summary>
            public bool IsVanChan2_ChiTheNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_ChiTheColumn);
            }

            public void SetVanChan2_ChiTheNull() {
                this[this.tableMaster_HoSo2.VanChan2_ChiTheColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_VelletixNguyet from "".
            /// </summary>
            public bool IsVanChan2_VelletixNguyetNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_VelletixNguyetColumn);
            }

            public void SetVanChan2_VelletixNguyetNull() {
                this[this.tableMaster_HoSo2.VanChan2_VelletixNguyetColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null VanChan2_TrieuChungKhac from "".
            /// </summary>
            public bool IsVanChan2_TrieuChungKhacNull() {
                return this.IsNull(this.tableMaster_HoSo2.VanChan2_TrieuChungKhacColumn);
            }

            public void SetVanChan2_TrieuChungKhacNull() {
                this[this.tableMaster_HoSo2.VanChan2_TrieuChungKhacColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for ThietChan_Ta_Thon; Ta_ and Huu_ cells are nulled independently.
            /// </summary>
            public bool IsThietChan_Ta_ThonNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Ta_ThonColumn);
            }

            public void SetThietChan_Ta_ThonNull() {
                this[this.tableMaster_HoSo2.ThietChan_Ta_ThonColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Ta_Quan from "".
            /// </summary>
            public bool IsThietChan_Ta_QuanNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Ta_QuanColumn);
            }

            public void SetThietChan_Ta_QuanNull() {
                this[this.tableMaster_HoSo2.ThietChan_Ta_QuanColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Ta_Xich from "".
            /// </summary>
            public bool IsThietChan_Ta_XichNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Ta_XichColumn);
            }

            public void SetThietChan_Ta_XichNull() {
                this[this.tableMaster_HoSo2.ThietChan_Ta_XichColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Ta_TongHop from "".
            /// </summary>
            public bool IsThietChan_Ta_TongHopNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Ta_TongHopColumn);
            }

            /// <summary>
            /// Clearing ThietChan_Ta_TongHop leaves Thon, Quan and Xich untouched.
            /// </summary>
            public void SetThietChan_Ta_TongHopNull() {
                this[this.tableMaster_HoSo2.ThietChan_Ta_TongHopColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Huu_Thon from "".
            /// </summary>
            public bool IsThietChan_Huu_ThonNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Huu_ThonColumn);
            }

            public void SetThietChan_Huu_ThonNull() {
                this[this.tableMaster_HoSo2.ThietChan_Huu_ThonColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Huu_Quan from "".
            /// </summary>
            public bool IsThietChan_Huu_QuanNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Huu_QuanColumn);
            }

            public void SetThietChan_Huu_QuanNull() {
                this[this.tableMaster_HoSo2.ThietChan_Huu_QuanColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Huu_Xich from "".
            /// </summary>
            public bool IsThietChan_Huu_XichNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Huu_XichColumn);
            }

            public void SetThietChan_Huu_XichNull() {
                this[this.tableMaster_HoSo2.ThietChan_Huu_XichColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Huu_TongHop from "".
            /// </summary>
            public bool IsThietChan_Huu_TongHopNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Huu_TongHopColumn);
            }

            public void SetThietChan_Huu_TongHopNull() {
                this[this.tableMaster_HoSo2.ThietChan_Huu_TongHopColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null tests for the two PhanDoanTangPhu cells follow the four-per-side groups.
            /// </summary>
            public bool IsThietChan_Ta_PhanDoanTangPhuNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Ta_PhanDoanTangPhuColumn);
            }

            public void SetThietChan_Ta_PhanDoanTangPhuNull() {
                this[this.tableMaster_HoSo2.ThietChan_Ta_PhanDoanTangPhuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ThietChan_Huu_PhanDoanTangPhu from "".
            /// </summary>
            public bool IsThietChan_Huu_PhanDoanTangPhuNull() {
                return this.IsNull(this.tableMaster_HoSo2.ThietChan_Huu_PhanDoanTangPhuColumn);
            }

            public void SetThietChan_Huu_PhanDoanTangPhuNull() {
                this[this.tableMaster_HoSo2.ThietChan_Huu_PhanDoanTangPhuColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for SoNan_DiemDau, first of the SoNan_ pairs.
            /// </summary>
            public bool IsSoNan_DiemDauNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoNan_DiemDauColumn);
            }

            public void SetSoNan_DiemDauNull() {
                this[this.tableMaster_HoSo2.SoNan_DiemDauColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoNan_CoCungCo from "".
            /// </summary>
            public bool IsSoNan_CoCungCoNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoNan_CoCungCoColumn);
            }

            public void SetSoNan_CoCungCoNull() {
                this[this.tableMaster_HoSo2.SoNan_CoCungCoColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoNan_UCuc from "".
            /// </summary>
            public bool IsSoNan_UCucNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoNan_UCucColumn);
            }

            public void SetSoNan_UCucNull() {
                this[this.tableMaster_HoSo2.SoNan_UCucColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoNan_NhietDoDa from "".
            /// </summary>
            public bool IsSoNan_NhietDoDaNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoNan_NhietDoDaColumn);
            }

            public void SetSoNan_NhietDoDaNull() {
                this[this.tableMaster_HoSo2.SoNan_NhietDoDaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null SoNan_PhanXa from "".
            /// </summary>
            public bool IsSoNan_PhanXaNull() {
                return this.IsNull(this.tableMaster_HoSo2.SoNan_PhanXaColumn);
            }

            public void SetSoNan_PhanXaNull() {
                this[this.tableMaster_HoSo2.SoNan_PhanXaColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for BatCuong_BieuLy, first of the BatCuong_ pairs.
            /// </summary>
            public bool IsBatCuong_BieuLyNull() {
                return this.IsNull(this.tableMaster_HoSo2.BatCuong_BieuLyColumn);
            }

            public void SetBatCuong_BieuLyNull() {
                this[this.tableMaster_HoSo2.BatCuong_BieuLyColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BatCuong_HuThuc from "".
            /// </summary>
            public bool IsBatCuong_HuThucNull() {
                return this.IsNull(this.tableMaster_HoSo2.BatCuong_HuThucColumn);
            }

            public void SetBatCuong_HuThucNull() {
                this[this.tableMaster_HoSo2.BatCuong_HuThucColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BatCuong_HanNhiet from "".
            /// </summary>
            public bool IsBatCuong_HanNhietNull() {
                return this.IsNull(this.tableMaster_HoSo2.BatCuong_HanNhietColumn);
            }

            public void SetBatCuong_HanNhietNull() {
                this[this.tableMaster_HoSo2.BatCuong_HanNhietColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null BatCuong_AmDuong from "".
            /// </summary>
            public bool IsBatCuong_AmDuongNull() {
                return this.IsNull(this.tableMaster_HoSo2.BatCuong_AmDuongColumn);
            }

            public void SetBatCuong_AmDuongNull() {
                this[this.tableMaster_HoSo2.BatCuong_AmDuongColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for TangPhu_VelletixLac, first of the TangPhu_ pairs.
            /// </summary>
            public bool IsTangPhu_VelletixLacNull() {
                return this.IsNull(this.tableMaster_HoSo2.TangPhu_VelletixLacColumn);
            }

            public void SetTangPhu_VelletixLacNull() {
                this[this.tableMaster_HoSo2.TangPhu_VelletixLacColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TangPhu_KhiHuyet from "".
            /// </summary>
            public bool IsTangPhu_KhiHuyetNull() {
                return this.IsNull(this.tableMaster_HoSo2.TangPhu_KhiHuyetColumn);
            }

            public void SetTangPhu_KhiHuyetNull() {
                this[this.tableMaster_HoSo2.TangPhu_KhiHuyetColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null TangPhu_NguyenNhan from "".
            /// </summary>
            public bool IsTangPhu_NguyenNhanNull() {
                return this.IsNull(this.tableMaster_HoSo2.TangPhu_NguyenNhanColumn);
            }

            public void SetTangPhu_NguyenNhanNull() {
                this[this.tableMaster_HoSo2.TangPhu_NguyenNhanColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for ChungDanh_DongY; the getter alone returns "" for both null and empty.
            /// </summary>
            public bool IsChungDanh_DongYNull() {
                return this.IsNull(this.tableMaster_HoSo2.ChungDanh_DongYColumn);
            }

            public void SetChungDanh_DongYNull() {
                this[this.tableMaster_HoSo2.ChungDanh_DongYColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChungDanh_XacDinh from "".
            /// </summary>
            public bool IsChungDanh_XacDinhNull() {
                return this.IsNull(this.tableMaster_HoSo2.ChungDanh_XacDinhColumn);
            }

            public void SetChungDanh_XacDinhNull() {
                this[this.tableMaster_HoSo2.ChungDanh_XacDinhColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a null ChungDanh_PhapTri from "".
            /// </summary>
            public bool IsChungDanh_PhapTriNull() {
                return this.IsNull(this.tableMaster_HoSo2.ChungDanh_PhapTriColumn);
            }

            public void SetChungDanh_PhapTriNull() {
                this[this.tableMaster_HoSo2.ChungDanh_PhapTriColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for KetLuan_DongY, the last column.
            /// </summary>
            public bool IsKetLuan_DongYNull() {
                return this.IsNull(this.tableMaster_HoSo2.KetLuan_DongYColumn);
            }

            /// <summary>
            /// Last null setter; on an attached row it fires the typed change events through
            /// OnRowChanging and OnRowChanged.
            /// </summary>
            public void SetKetLuan_DongYNull() {
                this[this.tableMaster_HoSo2.KetLuan_DongYColumn] = global::System.Convert.DBNull;
            }

        }

        /// <summary>
        /// Handler signature for Master_HoSo2DataTable's typed events; the overrides above pass the
        /// table as sender.
        /// </summary>
        public delegate void Master_HoSo2RowChangeEventHandler(object sender, Master_HoSo2RowChangeEvent e);

        /// <summary>
        /// Event data for those events: the row cast to Master_HoSo2Row and the DataRowAction
        /// copied from DataRowChangeEventArgs.
        /// </summary>
        public class Master_HoSo2RowChangeEvent : global::System.EventArgs {

            private Master_HoSo2Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values unchecked; the overrides build one new instance per raised event.
            /// </summary>
            public Master_HoSo2RowChangeEvent(Master_HoSo2Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// The affected row; in Master_HoSo2RowDeleted its current values cannot be read.
            /// </summary>
            public Master_HoSo2Row Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// The DataRowAction from the base event, e.g. Change for a cell edit or Delete for a
            /// removal.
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
