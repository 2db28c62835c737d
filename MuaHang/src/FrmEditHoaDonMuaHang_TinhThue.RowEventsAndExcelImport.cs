/*
 * Handles editing of a voucher's line-item grid, importing line items from Excel, adding items by
 * code from a combo box, numbering vouchers per warehouse and showing stock information. Edits
 * flow through the DataTable events. DataTable_ColumnChanged recomputes related Value columns, and
 * each write it makes raises the event again until the values match. Row events then refresh
 * totals through FillTongCong. The field _RowNeedDelete links the two handlers: the column handler
 * marks a row and the next row event removes it. A customer in cmbDoiTuong must be chosen before
 * items are entered or imported.
 */
using GeneralLibs;
using Lists;
using System;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_TinhThue : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Runs after a row is committed. It removes any row marked earlier by the column handler,
        /// stores the remembered price for the chosen customer and item when the voucher type asks
        /// for it, and refreshes totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            System.Data.DataRow rowEdit = e.Row;
            try
            {
                // The removal is done here rather than inside DataTable_ColumnChanged, which only
                // marks the row. The field is cleared so the same row is not removed twice.
                if (_RowNeedDelete != null)
                {
                    if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
                        (this.customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }

                // Deleted and detached rows have no usable current values, so the price memory
                // step only runs for rows still in the table.
                if (rowEdit.RowState != System.Data.DataRowState.Deleted && rowEdit.RowState != System.Data.DataRowState.Detached)
                {
                    // All four conditions must hold: a Guid customer, a Guid item on the row, a
                    // focused grid row (handle 0 or more) and the NhoGiaMuaBanNhapXuat flag on the
                    // voucher type. If Value8 is DBNull, the cast below throws. The empty catch
                    // then hides the error, and FillTongCong is skipped for that event.
                    if (cmbDoiTuong.EditValue is System.Guid &&
                        rowEdit["VatTuHangHoa1ID"] is System.Guid &&
                        customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0 &&
                        Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                    {
                        Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((System.Guid)cmbDoiTuong.EditValue,
                            (System.Guid)rowEdit["VatTuHangHoa1ID"], true, (decimal)rowEdit["Value8"]);
                    }
                }
                // Errors here are swallowed silently, while DataTable_RowDeleted shows them
                // through FrmExceptionNotifier.
                FillTongCong();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Refreshes totals after a row is deleted and reports any failure to the user.
        /// </summary>
        private void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Dispatches on DataColumn.Caption, which returns ColumnName when no caption is set, so a
        /// column whose caption differs from these strings falls to default. Every value written
        /// below raises this event again for that column. The inequality checks in each case keep
        /// the chain from rewriting columns that already agree. Any exception in the chain is
        /// swallowed, which leaves the remaining columns as they are.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            try
            {
                System.Data.DataRow rowEdit = e.Row;

                switch (e.Column.Caption)
                {
                    // An item was picked. The code fills in prices and a default quantity, or
                    // marks the row for removal when the customer check fails.
                    case "VatTuHangHoa1ID":
                        if (rowEdit["VatTuHangHoa1ID"] is System.Guid)
                        {
                            // When CheckNeedInfoForNhoGia returns false, the row is only marked in
                            // _RowNeedDelete. A Down key is sent to the focused control, and
                            // DataTable_RowChanged later removes the row.
                            if (!CheckNeedInfoForNhoGia())
                            {
                                BasicForms.FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng");
                                _RowNeedDelete = e.Row;
                                System.Windows.Forms.SendKeys.Send("{DOWN}");
                                return;
                            }

                            Decimal _newGiaNhap = 0;
                            VatTuHangHoa _vthh = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)rowEdit["VatTuHangHoa1ID"]);
                            // GetChietKhauMua writes its result into _newGiaNhap through ref. The
                            // value is used below only for vouchers being created. If GetByID
                            // returns null, the property reads that follow throw and the catch
                            // ends the handler.
                            this.GetChietKhauMua(_vthh, ref _newGiaNhap);

                            //Lấy giá bán
                            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                            {
                                // When the upper-cased store name contains the marker text,
                                // Value12 takes GiaBanHienTai; otherwise it takes GiaBia. Value9
                                // gets GiaBia in both branches.
                                rowEdit["Value12"] = _vthh.GiaBanHienTai;
                                rowEdit["Value9"] = _vthh.GiaBia;
                            }
                            else
                            {
                                rowEdit["Value12"] = _vthh.GiaBia;
                                rowEdit["Value9"] = _vthh.GiaBia;
                            }

                            // A row with no decimal Value1 gets 1, so later products such as
                            // Value13 = Value1 × Value12 have a factor to use.
                            if (!(rowEdit["Value1"] is System.Decimal)) rowEdit["Value1"] = 1;

                            // New vouchers take Value8 from the item's purchase terms. Saved
                            // vouchers reload Value12 and Value8 from the stored line for the same
                            // item and voucher, which replaces the Value12 written just above.
                            if (_EditState == EditState.CreatingNew)
                                rowEdit["Value8"] = _newGiaNhap;
                            else
                            {
                                // The filter matches on both the item ID and this voucher's
                                // ChungTuID, so the line is read from the current voucher only.
                                string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'", _vthh.ID, this._ChungTu.ChungTuID);
                                Vouchers.KhoanMucChungTu kmct = Vouchers.DanhMucKhoanMucChungTu.Filter(filter);
                                // Value12 is written before Value8. Its case therefore recomputes
                                // Value4 with whatever Value8 the row holds at that moment, and
                                // the Value8 write then recomputes Value4 again.
                                rowEdit["Value12"] = kmct.Value12;
                                rowEdit["Value8"] = kmct.Value8;
                            }
                        }
                        break;
                    // A quantity change either rolls back to Value3 / Value2, after the stock
                    // check fails, or spreads to the four product columns.
                    case "Value1":
                        // Starts true, so new vouchers and rows lacking a decimal quantity or a
                        // Guid item always take the recompute branch.
                        bool hiden_info = true;
                        // The negative stock check runs only for vouchers that are already saved.
                        // When it finds negative issues and the config forbids negative stock,
                        // hiden_info turns false; otherwise totals are recomputed as usual.
                        if (_EditState != EditState.CreatingNew && rowEdit["Value1"] is System.Decimal && rowEdit["VatTuHangHoa1ID"] is System.Guid &&
                            Lists.TonKho.CheckCoXuatAmTrongLichSuMuaBan(this.dateNgay.DateTime, (System.Guid)rowEdit["VatTuHangHoa1ID"], (System.Decimal)rowEdit["Value1"]))
                        {
                            hiden_info = GeneralLibs.Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep;
                        }

                        if (!hiden_info)
                        {
                            // When negative stock is not allowed, a changed quantity is reset to
                            // Value3 / Value2, which undoes the user's edit after the warning is
                            // shown.
                            if (rowEdit["Value2"] is decimal && rowEdit["Value3"] is decimal &&
                                (decimal)rowEdit["Value1"] != GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value3"]) / GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value2"]))
                            {
                                BasicForms.FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất âm cho một số hóa đơn khác.");
                                // Example: with Value3 = 10000 and Value2 = 5000, Value1 is put
                                // back to 2. That write enters this case again.
                                rowEdit["Value1"] = (System.Decimal)rowEdit["Value3"] / (System.Decimal)rowEdit["Value2"];
                            }
                        }
                        else if (rowEdit["Value1"] is decimal)
                        {
                            // Each product is written only when its unit column is a decimal.
                            // Example: Value1 = 3 and Value2 = 5000 give Value3 = 15000. The
                            // Value3 case then finds Value2 = 15000 / 3 = 5000, already equal, and
                            // stops.
                            if (rowEdit["Value12"] is System.Decimal) rowEdit["Value13"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value12"];
                            if (rowEdit["Value2"] is System.Decimal) rowEdit["Value3"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value2"];
                            if (rowEdit["Value6"] is System.Decimal) rowEdit["Value7"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value6"];
                            if (rowEdit["Value4"] is System.Decimal) rowEdit["Value5"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value4"];
                        }
                        break;
                    // Keeps Value3 = Value1 × Value2. Nothing is written when Value2 is zero or
                    // negative, or when Value1 is not a decimal.
                    case "Value2":
                        {
                            // A Value2 that is DBNull fails the cast here and the catch ends the
                            // handler.
                            if (rowEdit["Value1"] is System.Decimal && (System.Decimal)rowEdit["Value2"] > 0)
                            {
                                if (!(rowEdit["Value3"] is System.Decimal) || (System.Decimal)rowEdit["Value3"] != (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value2"])
                                    rowEdit["Value3"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value2"];
                            }
                            break;
                        }
                    // The inverse of the Value2 case: Value2 = Value3 / Value1, applied only when
                    // Value1 is above zero, which avoids division by zero.
                    case "Value3":
                        {
                            if (rowEdit["Value1"] is System.Decimal && (System.Decimal)rowEdit["Value1"] > 0)
                            {
                                if (!(rowEdit["Value2"] is System.Decimal) || (System.Decimal)rowEdit["Value2"] != (System.Decimal)rowEdit["Value3"] / (System.Decimal)rowEdit["Value1"])
                                    rowEdit["Value2"] = (System.Decimal)rowEdit["Value3"] / (System.Decimal)rowEdit["Value1"];
                            }
                            break;
                        }
                    // p is Value10 taken as a percentage. Example: Value6 = 100000 and Value10 =
                    // 10 give p = 0.1 and Value4 = 110000. The Value4 case then finds Value6 =
                    // 110000 / 1.1 = 100000 and leaves it unchanged.
                    case "Value6":
                        {
                            System.Decimal p = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value10"]) / 100;
                            if (!(rowEdit["Value4"] is System.Decimal) || (System.Decimal)rowEdit["Value4"] != (System.Decimal)rowEdit["Value6"] * (1 + p))
                                rowEdit["Value4"] = (System.Decimal)rowEdit["Value6"] * (1 + p);

                            if (rowEdit["Value1"] is System.Decimal && rowEdit["Value6"] is System.Decimal)
                                rowEdit["Value7"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value6"];

                            // Value2 is overwritten with Value6 on every Value6 change, and the
                            // Value2 case then recomputes Value3.
                            rowEdit["Value2"] = (System.Decimal)rowEdit["Value6"];
                            break;
                        }

                    // Derives Value6 = Value7 / Value1. Example: Value7 = 300000 and Value1 = 3
                    // give Value6 = 100000, which in turn triggers the Value6 case.
                    case "Value7":
                        {
                            if (!(rowEdit["Value6"] is System.Decimal) || (System.Decimal)rowEdit["Value6"] != (System.Decimal)rowEdit["Value7"] / (System.Decimal)rowEdit["Value1"])
                                rowEdit["Value6"] = (System.Decimal)rowEdit["Value7"] / (System.Decimal)rowEdit["Value1"];
                            break;
                        }
                    // Value4 drives three columns: Value6 by removing the Value10 percentage,
                    // Value5 as Value1 × Value4, and Value8 relative to Value12.
                    case "Value4":
                        {
                            System.Decimal tax = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value10"]) / 100;

                            // With Value10 empty or zero, ConvertToDecimal gives 0, so Value6
                            // simply equals Value4.
                            if (tax > 0)
                            {
                                if (!(rowEdit["Value6"] is System.Decimal) || (System.Decimal)rowEdit["Value6"] != (System.Decimal)rowEdit["Value4"] / (1 + tax))
                                    rowEdit["Value6"] = (System.Decimal)rowEdit["Value4"] / (1 + tax);
                            }
                            else
                            {
                                rowEdit["Value6"] = (System.Decimal)rowEdit["Value4"];
                            }

                            // The comparison uses converted copies, so a DBNull Value5 counts as 0
                            // and is then filled in.
                            if (rowEdit["Value1"] is System.Decimal && rowEdit["Value4"] is System.Decimal)
                            {
                                decimal value5 = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value5"]);
                                decimal value4 = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value4"]);
                                decimal value1 = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value1"]);
                                if (value5 != value4 * value1)
                                    rowEdit["Value5"] = (System.Decimal)rowEdit["Value1"] * (System.Decimal)rowEdit["Value4"];
                            }

                            // Value8 is the percentage Value4 lies below Value12. Example: Value12
                            // = 150000 and Value4 = 120000 give 120000 × 100 / 150000 = 80, so
                            // Value8 = 20. When Value12 is zero or empty, this step is skipped to
                            // avoid dividing by zero.
                            decimal giaBan100 = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value12"]);
                            if (giaBan100 != 0)
                            {
                                if (!(rowEdit["Value12"] is System.Decimal) || !(rowEdit["Value4"] is System.Decimal) || (System.Decimal)rowEdit["Value8"] != 100 - (System.Decimal)rowEdit["Value4"] * 100 / (System.Decimal)rowEdit["Value12"])
                                {
                                    rowEdit["Value8"] = 100 - (System.Decimal)rowEdit["Value4"] * 100 / (System.Decimal)rowEdit["Value12"];
                                }
                            }
                            break;
                        }
                    // Derives Value4 = Value5 / Value1 when Value1 is not zero. Example: Value5 =
                    // 240000 and Value1 = 2 give Value4 = 120000.
                    case "Value5":
                        {
                            if (rowEdit["Value1"] is System.Decimal && rowEdit["Value5"] is System.Decimal)
                            {
                                decimal giaBan1 = GeneralLibs.CommonLib.ConvertToDecimal(rowEdit["Value1"]);
                                if (giaBan1 != 0)
                                {
                                    if ((System.Decimal)rowEdit["Value4"] != (System.Decimal)rowEdit["Value5"] / (System.Decimal)rowEdit["Value1"])
                                        rowEdit["Value4"] = (System.Decimal)rowEdit["Value5"] / (System.Decimal)rowEdit["Value1"];
                                }
                            }

                            // Only this case refreshes totals directly. When the voucher type has
                            // AutoSave set, SaveAutomatically runs after each Value5 change,
                            // including changes made by the chain from other columns.
                            FillTongCong();
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                                this.SaveAutomatically();
                            break;
                        }
                    // The inverse of the Value8 step in the Value4 case: Value4 = Value12 × (100 −
                    // Value8) / 100.
                    case "Value8":
                        {
                            if ((rowEdit["Value12"] != DBNull.Value && rowEdit["Value8"] != DBNull.Value) ||
                                (System.Decimal)rowEdit["Value4"] != (System.Decimal)rowEdit["Value12"] * (100 - (System.Decimal)rowEdit["Value8"]) / 100)
                            {
                                // Example: Value12 = 150000 and Value8 = 20 give 150000 × 80 / 100
                                // = 120000.
                                rowEdit["Value4"] = (System.Decimal)rowEdit["Value12"] * (100 - (System.Decimal)rowEdit["Value8"]) / 100;
                            }
                            break;
                        }
                    // Reapplies Value8 to the new Value12 to get Value4, then keeps Value13 =
                    // Value1 × Value12.
                    case "Value12":
                        {
                            if (rowEdit["Value12"] != DBNull.Value && rowEdit["Value8"] != DBNull.Value)
                                rowEdit["Value4"] = (System.Decimal)rowEdit["Value12"] * (100 - (System.Decimal)rowEdit["Value8"]) / 100;

                            // A DBNull Value13 fails the decimal cast, and the catch then leaves
                            // Value13 unset.
                            if (rowEdit["Value12"] != DBNull.Value && rowEdit["Value1"] != DBNull.Value && (decimal)e.Row["Value13"] != (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"])
                            {
                                e.Row["Value13"] = (System.Decimal)e.Row["Value1"] * (System.Decimal)e.Row["Value12"];
                            }
                            break;
                        }
                    // A Value10 change by itself recomputes nothing. The percentage only takes
                    // effect on the next Value6 or Value4 change.
                    case "Value10":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Builds an empty table with five typed columns: a String, two Decimals, an Int32 and a
        /// DateTime. Rows are not filled here.
        /// </summary>
        private System.Data.DataTable PreparingTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable() { Columns = { { ("Mã"), typeof(System.String) }, 
                                                                      { ("Số lượng"), typeof(System.Decimal) }, 
                                                                      { ("Giá nhập"), typeof(System.Decimal) }, 
                                                                      { ("Chiết khấu"), typeof(System.Int32) }, 
                                                                      { ("Hạn sử dụng"), typeof(System.DateTime) }  
                                                                    }};
            return dt;
        }

        /// <summary>
        /// Imports voucher header data and line items from an Excel sheet. Header values go into
        /// the form controls, and new lines go into _PhieuNhapKho.DanhSachKhoanMuc.DataTable.
        /// </summary>
        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object result = this.cmbDoiTuong.EditValue;
            // The import stops at once unless a non-empty Guid customer is selected, because line
            // items need it for price memory.
            if (!(result is Guid) || (Guid)result == Guid.Empty)
            {
                BasicForms.FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }


            bool _addedSalePriceToDanhMuc = false;

            System.Data.DataTable _dt = PreparingTable();
            try
            {
                // Everything from here on is inside the try, so the finally block runs even on the
                // early return for an empty sheet.
                System.Data.DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                #region Kiểm tra xem excel có dữ liệu không?
                if (dt == null || dt.Rows.Count <= 0)
                {
                    System.Windows.Forms.MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                #endregion

                // Sheets with fewer than four columns import nothing and show no message.
                if (dt.Columns.Count >= 4)
                {
                    #region Nhập thông tin hóa đơn mua hàng

                    // All header parsing shares one try with an empty catch. A failure in any
                    // field skips the remaining header fields, but line items are still imported.
                    try
                    {
                        #region Đọc ngày tháng về hóa đơn

                        #region Get hóa đơn
                        // The header is read from column 0 of the fourth and fifth sheet rows
                        // (indexes 3 and 4). A sheet with fewer rows throws here and skips the
                        // header.
                        string strNgay = GeneralLibs.CommonLib.ConvertToString(dt.Rows[3][0]).Trim();
                        string strInfo2 = GeneralLibs.CommonLib.ConvertToString(dt.Rows[4][0]).Trim();
                        #endregion

                        #region Các thông tin liên quan đến hóa đơn
                        string _soHoaDon = "";
                        string _ngayHoaDon = "";
                        string _tenNhaCungUng = "";
                        string _mst = "";
                        string _tenPhuongThucThanhToan = "";
                        string _lyDoXuatKho = "";

                        int ngay = 0;
                        int thang = 0;
                        int nam = 0;
                        DateTime dateNow = DateTime.Now;
                        #endregion

                        #region Lay the cac truong du lieu lam ngay thang
                        // The fourth row must hold at least four fields separated by " || ", in
                        // this order: number, date, payment method and reason.
                        string[] cacTruongDuLieu1 = strNgay.Split(new string[] { " || " }, StringSplitOptions.None);
                        if (cacTruongDuLieu1.Length >= 4)
                        {
                            // Each field must have the form label:value. Split(':')[1] keeps only
                            // the text between the first and second colon, and a field without a
                            // colon throws.
                            _soHoaDon = cacTruongDuLieu1[0].ToString().Split(':')[1].Trim();
                            _ngayHoaDon = cacTruongDuLieu1[1].ToString().Split(':')[1].Trim();
                            _tenPhuongThucThanhToan = cacTruongDuLieu1[2].ToString().Split(':')[1].Trim();
                            _lyDoXuatKho = cacTruongDuLieu1[3].ToString().Split(':')[1].Trim();

                            // The date is read as day/month/year split on '/'. With fewer than
                            // three parts, ngay, thang and nam stay 0.
                            string[] dlNgayThang = _ngayHoaDon.Split('/');
                            if (dlNgayThang.Length > 2)
                            {
                                ngay = GeneralLibs.CommonLib.convertInt(dlNgayThang[0]);
                                thang  = GeneralLibs.CommonLib.convertInt(dlNgayThang[1]);
                                nam = GeneralLibs.CommonLib.convertInt(dlNgayThang[2]);
                            }
                        }

                        string[] cacTruongDuLieu2 = strInfo2.Split(new string[] { " || " }, StringSplitOptions.None);
                        // The fifth row gives the supplier name in its first field and _mst in its
                        // second.
                        if (cacTruongDuLieu2.Length >= 2)
                        {
                            _tenNhaCungUng = cacTruongDuLieu2[0].ToString().Split(':')[1].Trim();
                            _mst = cacTruongDuLieu2[1].ToString().Split(':')[1].Trim();
                        }
                        #endregion

                        #region Cập nhật trên màn hình
                        
                        // The supplier is looked up first by MaSoThue when _mst is not empty, then
                        // by name. If neither matches, the chosen customer is kept.
                        DoiTuongNghiepVu doiTuong = null;
                        if (_mst != "")
                            doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByProperty("MaSoThue", _mst);
                        if(doiTuong == null)
                            doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByTen(_tenNhaCungUng); 
                        if (doiTuong != null)
                            this.cmbDoiTuong.EditValue = doiTuong.ID;

                        // The payment method is matched on its Ten property. If nothing matches,
                        // the combo is left unchanged.
                        PhuongThucThanhToanMuaHang pttt = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("Ten", _tenPhuongThucThanhToan);
                        if (pttt != null)
                            this.cmbPhuongThucThanhToan.EditValue = pttt.ID;                                            

                        this.txtSo.EditValue = _soHoaDon;
                                          
                        this.txtLyDo.EditValue = _lyDoXuatKho;

                        // Uses the parsed date with the current time of day. If any date part is
                        // still 0, the DateTime constructor throws. The catch then skips only this
                        // last assignment, since the other fields are already set.
                        this.dateNgay.EditValue = new DateTime(nam, thang, ngay, dateNow.Hour, dateNow.Minute, dateNow.Second);
                        #endregion
                        #endregion
                    }
                    catch (Exception ex)
                    {
                    }

                    #endregion

                    System.Collections.Hashtable ht_log_trung_ma_sl = new System.Collections.Hashtable();

                    #region Duyệt qua các dòng để đưa vào danh sách chi tiết khoản mục hóa đơn
                    // Every sheet row is scanned, header rows included. Rows whose name column
                    // matches no catalogue item are skipped.
                    for (int index = 0; index < dt.Rows.Count; index++)
                    {
                        try
                        {
                            #region Get thông tin hàng hóa mua bán

                            #region Điền dữ liệu
                            string maHang = "";
                            string tenHang = "";
                            string donViTinh = "";
                            Decimal soLuong = 0;
                            Decimal giaNhapChuaVAT = 0;
                            Decimal vatnhap = 0;
                            Decimal chietKhauNhapHang = 0;
                            string soLo = "";
                            string soDangKy = "";
                            DateTime? hanSuDung = null;
                            VatTuHangHoa vatTu = null;
                            int i = 1;
                            // The i++ runs before the indexer, so each field keeps its fixed
                            // column even when an earlier read fails. Columns 1 to 10 hold maHang,
                            // tenHang, donViTinh, soLuong, vatnhap, giaNhapChuaVAT,
                            // chietKhauNhapHang, the expiry date, soLo and soDangKy. Column 0 is
                            // not read.
                            try { maHang = dt.Rows[index][i++].ToString().Trim(); }
                            catch (Exception ex) { }

                            try { tenHang = GeneralLibs.CommonLib.ConvertToString(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { donViTinh = GeneralLibs.CommonLib.ConvertToString(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { soLuong = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { vatnhap = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { giaNhapChuaVAT = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { chietKhauNhapHang = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            // An expiry text that Convert.ToDateTime cannot parse leaves hanSuDung
                            // null, and DateExpire is then not set.
                            try
                            {
                                string strHanDung = dt.Rows[index][i++].ToString().Trim();
                                hanSuDung = System.Convert.ToDateTime(strHanDung);
                            }
                            catch (Exception ex) { }

                            try { soLo = GeneralLibs.CommonLib.ConvertToString(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }

                            try { soDangKy = GeneralLibs.CommonLib.ConvertToString(dt.Rows[index][i++].ToString().Trim()); }
                            catch (Exception ex) { }
                            #endregion

                            // The item is matched by its Ten against the name column. maHang only
                            // has to be non-empty and is not used for the match.
                            vatTu = DanhMucVatTuHangHoa.Instance.GetByProperty("Ten", tenHang);
                            if (maHang != "" && vatTu != null)
                            {
                                #region Duyệt qua và kiểm tra đã có trong danh mục chưa? Nếu có thì thôi. Nếu chưa thì mới insert!
                                // Select also sees lines added earlier in this loop, so a second
                                // sheet row for the same item is dropped, not merged.
                                System.Data.DataRow[] _arrs = this._PhieuNhapKho.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTu.ID));
                                if (_arrs.Length == 0)
                                {
                                    System.Data.DataRow row = this._PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    #region Datarow
                                    row["VatTuHangHoa1ID"] = vatTu.ID;
                                    // The new line takes Value12 from GiaBia, the sheet quantity
                                    // as Value1, vatnhap as Value10 and the pre-tax price as
                                    // Value6.
                                    row["Value12"] = vatTu.GiaBia;
                                    
                                    row["Value1"] = soLuong;
                                    row["Value10"] = vatnhap;
                                    row["Value6"] = giaNhapChuaVAT;
                                    row["SoLo"] = soLo;
                                    row["SoDangKy"] = soDangKy;
                                    if(hanSuDung != null)
                                        row["DateExpire"] = hanSuDung;

                                    // Adding the row commits it to the table, which raises the
                                    // table's row events.
                                    this._PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                    #endregion
                                }
                                #endregion
                          }

                            #endregion
                        }
                        catch (System.Data.SqlClient.SqlException sqlEx)
                        {
                            // An error while adding a line ends the loop. Lines already added
                            // stay, and the outer catch shows the error.
                            throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
                        }
                        catch (Exception ex)
                        {
                            if (ex is GeneralLibs.CustomException) throw ex;
                            else throw new System.Exception(ex.Message);
                        }
                    }

                    // Totals are recomputed once after all lines are in.
                    FillTongCong();
                    BasicForms.FrmProgressBar.FinishShowProgress();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress display on every path, including the early returns and
                // errors.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Handles a rejected value in the item column: unknown codes can be created on the spot
        /// and put into the focused row.
        /// </summary>
        private void customGridKhoanMuc_ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if ((sender as DevExpress.XtraGrid.Views.Grid.GridView).FocusedColumn.FieldName == "VatTuHangHoa1ID")
                {
                    if (!e.Valid)
                    {
                        // The editor's display text is treated as an item code and looked up by
                        // Ma.
                        string tenhang = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedDisplayText();
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", tenhang);
                        if (vthh == null)
                        {
                            // The item editor is opened with the typed text in both constructor
                            // arguments.
                            ListForms.FrmEditHangHoa_Thuoc frmEditVTHH = new ListForms.FrmEditHangHoa_Thuoc(tenhang, tenhang);
                            if (frmEditVTHH.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                VatTuHangHoa _vthh = (VatTuHangHoa)frmEditVTHH.DoiTuong;
                                // The row is added only when it is not already in the table.
                                int index = (customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Count;
                                System.Data.DataRow row = (sender as DevExpress.XtraGrid.Views.Grid.GridView).GetFocusedDataRow();
                                row["VatTuHangHoa1ID"] = _vthh.ID;
                                // A new grid row may still be detached, and is added here. A row
                                // already in the table is only updated by the assignment above.
                                if (row.RowState == System.Data.DataRowState.Detached)
                                    (customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Add(row);
                            }
                        }
                        else
                        {
                            // The code exists in the catalogue, yet the editor rejected it, so a
                            // message is shown saying the item is marked as not in use.
                            System.Windows.Forms.MessageBox.Show("Thuốc này đã có trong danh mục nhưng ở trạng thái không dùng");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the same work as the validate handler, but receives the view and the typed text
        /// directly. It writes the new ID through SetFocusedValue.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(DevExpress.XtraGrid.Views.Grid.GridView gridView, string inputText)
        {
            try
            {
                if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID")
                {
                    // Empty input is ignored, so no item editor opens when the cell is cleared.
                    if (inputText == "") return;
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", inputText);
                    if (vthh == null)
                    {
                        ListForms.FrmEditHangHoa_Thuoc frmEditVatTuHangHoa = new ListForms.FrmEditHangHoa_Thuoc(inputText, inputText);
                        // When the dialog is cancelled, a Tab key is sent so that focus leaves the
                        // cell.
                        if (frmEditVatTuHangHoa.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            VatTuHangHoa tt = (VatTuHangHoa)frmEditVatTuHangHoa.DoiTuong;
                            gridView.SetFocusedValue(tt.ID);
                        }
                        else System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Thuốc này đã có trong danh mục nhưng ở trạng thái không dùng");
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Delegates to CallFormSuaHangHoa.
        /// </summary>
        private void customGridKhoanMuc_RequireEditHangHoa(object sender)
        {
            this.CallFormSuaHangHoa();
        }

        /// <summary>
        /// Lowers by one the quantity of the line whose item has the code typed in cmbMaHang. The
        /// search covers the lines of the first dependent voucher.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa _vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.cmbMaHang.Text);
            if (_vatTu != null)
            {
                // Only the first matching line is touched, and the method returns even when no
                // decrement was made.
                foreach (Vouchers.KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (item.VatTuHangHoa1ID == _vatTu.ID)
                    {
                        // The quantity never goes below 1: a line at 1 stays at 1.
                        if (item.Value1 > 1)
                        {
                            item.Value1 = --item.Value1;
                            // The label text gets a minus marker. Example: "SL+ | x" becomes "SL-
                            // | x", and a text with no "SL" becomes "SL- | " plus the old text.
                            if (this.lblThongTinTonKho.Text.Contains("SL"))
                                this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!this.lblThongTinTonKho.Text.Contains("SL-"))
                                this.lblThongTinTonKho.Text = string.Format("SL- | {0}", this.lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, the typed code either raises an existing line's quantity by one, adds a new
        /// line with quantity 1, or offers to create the item.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Only the Enter key, '\r', triggers the lookup.
                if (e.KeyChar == '\r')
                {
                    VatTuHangHoa _vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.cmbMaHang.Text);
                    if (_vatTu != null)
                    {
                        // Like TruSoLuongBangPhimTat, this walks the first dependent voucher's
                        // lines and stops at the first match.
                        foreach (Vouchers.KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (item.VatTuHangHoa1ID == _vatTu.ID)
                            {
                                // The label gets a plus marker in the same way
                                // TruSoLuongBangPhimTat sets the minus marker.
                                item.Value1 = ++item.Value1;
                                if (this.lblThongTinTonKho.Text.Contains("SL"))
                                    this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!this.lblThongTinTonKho.Text.Contains("SL+"))
                                    this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                                return;
                            }
                        }

                        //Chưa có trong khoản mục
                        Vouchers.KhoanMucChungTu km = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        // The line is created from the first dependent voucher's list and added to
                        // _PhieuNhapKho.DanhSachKhoanMuc.
                        km.VatTuHangHoa1ID = _vatTu.ID;
                        km.Value1 = 1;
                        _PhieuNhapKho.DanhSachKhoanMuc.Add(km);
                    }
                    else
                    {
                        // No item in use has this code. If no item with the code exists at all,
                        // the item editor opens; otherwise a message says it is not in use.
                        VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", this.cmbMaHang.Text);
                        if (vatTu == null)
                        {
                            string mahang = this.cmbMaHang.Text;
                            ListForms.FrmEditHangHoa_Thuoc frm = new ListForms.FrmEditHangHoa_Thuoc(mahang, mahang);
                            // On OK the new item's ID is put into cmbMaHang. No line is added
                            // until Enter is pressed again.
                            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                VatTuHangHoa vth = (VatTuHangHoa)frm.DoiTuong;
                                cmbMaHang.EditValue = (vth).ID;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Thuốc này đã có trong danh mục nhưng ở trạng thái không dùng");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Regenerates voucher numbers from the selected warehouse's Ma whenever the warehouse
        /// changes.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any failure, such as a non-Guid value or an unknown warehouse, leaves the
                // existing numbers unchanged.
                if (this.cmbKho.EditValue == null) return;
                Lists.Kho kho = DanhMucKho.Instance.GetByID((System.Guid)this.cmbKho.EditValue);
                if (kho == null) return;

                // The store is resolved from Config.StoreID, and its upper-cased name decides
                // which numbering pattern is used.
                Lists.Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // When the name matches, both txtSoPhieu and txtSo get numbers, using Ma plus
                    // "PN" and Ma plus "HĐM" with width argument 4. Otherwise only txtSoPhieu is
                    // set, from "NM/" plus Ma with 7.
                    this.txtSoPhieu.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, kho.Ma + "PN", 4, true);
                    this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, kho.Ma + "HĐM", 4, true);
                }
                else this.txtSoPhieu.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "NM/" + kho.Ma, 7, true);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Shows stock information for the given item in lblThongTinTonKho, using the selected
        /// warehouse and the voucher date.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Nothing is shown until a non-empty warehouse Guid is selected.
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
            {
                try
                {
                    // The form's size and the label are passed along with the warehouse, item and
                    // date.
                    this.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime,
                      this.Width, this.Height, lblThongTinTonKho, 0);

                    this.lblThongTinTonKho.Visible = true;
                }
                catch (Exception ex)
                {
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
           
        }

        /// <summary>
        /// Hides the stock label. Its text, including any SL marker, is kept.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }
    }
}
