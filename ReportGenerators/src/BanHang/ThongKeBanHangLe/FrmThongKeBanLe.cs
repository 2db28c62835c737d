/*
 * Builds a retail sales report on a grid and lets the user print it, open the invoices behind it,
 * or rewrite stored VAT amounts. On load the form fills the employee and till drop-downs and picks
 * a default period, whose change handler sets both date boxes. The detail button and the merged
 * button each check the filters, run one parameterised SQL query into a fresh typed dataset,
 * append parent group names, optionally work out stock per row, then rebind the grid. Both loads
 * write the discount caption and the per-invoice column visibility, so the last load of either
 * kind decides them. Preview and double-click act on the grid's current rows, and the VAT
 * recalculation acts on the date boxes, so each depends on what was last loaded or chosen.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;

#endregion

namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    /// <summary>
    /// Retail sales report form. It lists retail invoice lines, or totals per product, for a
    /// period. It can filter by employee or till, add walk-in customer returns as negative rows,
    /// and add a stock column.
    /// </summary>
    public class FrmThongKeBanLe : BasicForms.FrmSupportPrintableComponents
    {
        protected System.Windows.Forms.Label label4;
        protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
        protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
        protected System.Windows.Forms.Label label2;
        /// <summary>
        /// Item order matters: the Load handler selects an item by index, and both load buttons
        /// compare the selected text with two of the items.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Starts bound to a BindingSource over the form's own dataset. Each load replaces
        /// DataSource with a table from a new dataset.
        /// </summary>
        protected DevExpress.XtraGrid.GridControl gridControlThongKeBanLe;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewThongKeBanLe;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private CustomControls.MultiSearchDropDown cmbMayTinh;
        /// <summary>
        /// Only the check state decides whether the till filter applies. The drop-down's visibility
        /// and value do not.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkLocTheoMay;
        private DevExpress.XtraEditors.CheckEdit chkLocTheoNhanVien;
        private CustomControls.MultiSearchDropDown cmbNhanVien;
        private System.Windows.Forms.BindingSource selectDetailKhoanMucThongKeBanLeBindingSource;
        /// <summary>
        /// Design-time dataset. The loads fill a new DsThongKeBanLe instead, so this one serves the
        /// empty starting grid, the preview's column fallback and the preview's print table.
        /// </summary>
        private DsThongKeBanLe dsThongKeBanLe;
        private DevExpress.XtraGrid.Columns.GridColumn colSo;
        private DevExpress.XtraGrid.Columns.GridColumn colNgay;
        private DevExpress.XtraGrid.Columns.GridColumn colTenHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        /// <summary>
        /// Each load rewrites this column's caption to say whether it holds a discount amount or a
        /// percentage.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colChietKhau;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTien;
        private DevExpress.XtraGrid.Columns.GridColumn colTenNhomHangHoa;
        private DevExpress.XtraGrid.Columns.GridColumn colTongTienTungHoaDon;
        private DevExpress.XtraEditors.CheckEdit chkShowThongTinTonKho;
        /// <summary>
        /// Has no Visible setting in InitializeComponent, so it starts hidden. A load with stock
        /// turned on shows it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTonKho;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTienGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToan;
        private DevExpress.XtraGrid.Columns.GridColumn colMaHang;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhToanQuaThe;
        private DevExpress.XtraGrid.Columns.GridColumn colVAT;
        /// <summary>
        /// Starts hidden. It carries 0 on sale rows and the negated line total on return rows, and
        /// its footer sums them.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTienTraLai;
        public DevExpress.XtraEditors.LabelControl lblTitle;
        protected DevExpress.XtraEditors.SimpleButton btnTinhLaiThue;
        private DevExpress.XtraGrid.Columns.GridColumn colNguoiTao;
        /// <summary>
        /// Ticked in InitializeComponent, so return rows are included unless the user clears it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkHienHangTraLaiBanLe;
        protected DevExpress.XtraEditors.SimpleButton btnTongSLCacHangTrungNhau;
        /// <summary>
        /// SetVisibleColumnForGopHang sets this column's visibility from the store name on every
        /// load, not from its argument.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colHangKhongThue;


        /// <summary>
        /// Looked up once, when the form is created, from the configured store ID. Only the preview
        /// reads it, while the loads ask DanhMucStore for the current store each time.
        /// </summary>
        private Lists.Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

        /// <summary>
        /// Container for designer components that need disposal, such as the binding source.
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public FrmThongKeBanLe()
        {
            // Builds every control and wires the events. The drop-downs stay empty until the Load
            // event runs.
            InitializeComponent();
           
        }

        /// <summary>
        /// Prepares the filters before the first load. It fills both drop-downs, picks a period and
        /// pre-selects the current user and this machine. Any failure is logged and the form still
        /// opens.
        /// </summary>
        private void FrmThongKeBanLe_Load(object sender, EventArgs e)
        {
            try 
            {
                // Skips loading the lists in the designer, where the data sources are not
                // available.
                if (this.DesignMode) return;
              
                // The Guid type of ID matters: the drop-down's EditValue then holds a Guid, which
                // is passed unchanged as the @UserID parameter.
                DataTable dt = new DataTable();

                dt.Columns.Add("ID", typeof(Guid));
                dt.Columns.Add("UserName", typeof(string));
                dt.Columns.Add("FullName", typeof(string));

                // Each row is added empty and then filled through dt.Rows[index], so index must
                // rise in step with the rows added.
                int index = 0;
                // Builds an ID/UserName/FullName table so that the drop-down can show both names
                // and return the user's Guid.
                foreach (User user in UserList.Instance.Values)
                {
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[index]["ID"] = user.ID;
                    dt.Rows[index]["UserName"] = user.UserName;
                    dt.Rows[index]["FullName"] = user.FullName;

                    index++;
                }

                // Binding the DefaultView lets the drop-down search and sort the table without
                // copying it.
                cmbNhanVien.DataSource = dt.DefaultView;
                cmbNhanVien.DisplayColumn = "FullName";
                cmbNhanVien.ValueColumn = "ID";
                cmbNhanVien.AddVisibleColumn("UserName", "UserName");
                cmbNhanVien.AddVisibleColumn("FullName", "Tên đầy đủ");


                // Binds the shared till list directly. Its ID column supplies the value later used
                // for @MayTinhID.
                cmbMayTinh.DataSource = DanhMucMayTinh.Instance.DataView;
                cmbMayTinh.DisplayColumn = "Ten";
                cmbMayTinh.ValueColumn = "ID";
                cmbMayTinh.AddVisibleColumn("ID", "ID của máy");
                cmbMayTinh.AddVisibleColumn("Ten", "Tên");

                // Index 17 is "Hôm nay". Setting it raises SelectedIndexChanged, which fills both
                // date boxes.
                cmbKyBaoCao.SelectedIndex = 17;

                // Pre-selecting the current user changes nothing in a query until the employee
                // check box is ticked.
                if (User.CurUser != null)
                    cmbNhanVien.EditValue = User.CurUser.ID;

                // Selects the till record matching this machine's hardware ID. If no record
                // matches, the cast or the .ID access throws, and the catch only logs the error,
                // leaving the till box empty.
                cmbMayTinh.EditValue = ((DoiTuong)DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID)).ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Utils

        /// <summary>
        /// Rewrites the stored VAT split of sale lines in the given period, using the tax rate of
        /// the purchase invoices for the same product. It changes data in the database, not only
        /// what this screen shows.
        /// </summary>
        private void UpdateThue(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // One connection and one command serve every query and update below. The finally block
            // closes the connection on every path.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                /// Chi phí đầu vào - mua vào có hóa đơn nào có thuế thì mới tính thuế

                cnn.Open();

                SqlCommand cmd = cnn.CreateCommand();
                // Config.TimeOut applies to the product query and to every later query and update,
                // because the same command is reused throughout.
                cmd.CommandTimeout = Config.TimeOut;
                    // Picks the products sold on sale or retail invoices inside the period whose
                    // lines show no VAT (Value7 - Value5 <= 0), but only if the same product was
                    // bought at least once on a purchase invoice with a rate above zero. Products
                    // never bought with tax are left out, so their lines are never touched.
                    cmd.CommandText = string.Format(@"
	SELECT DISTINCT E.ID    
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
		INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma IN ('HoaDonBanHang', 'HoaDonBanLe') 
		INNER JOIN KhoanMucChungTu D ON B.ChungTuID = D.ChungTuID 
		INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID 
	WHERE (D.Value7 - D.Value5) <= 0 AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
		AND E.ID IN 
		( 
			SELECT DISTINCT E.ID 
			FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
				INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma = 'HoaDonMuaHang' 
				INNER JOIN KhoanMucChungTu D ON B.ChungTuID = D.ChungTuID 
				INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID 
				INNER JOIN ThueSuat F ON F.ID = A.ThueSuat1ID 
			WHERE F.MucThueSuat > 0 
		) 
                    ");
                    cmd.CommandType = CommandType.Text;
                    // Parameters are cleared before each new text because the command keeps its
                    // old parameters. Leftover names would otherwise be sent again.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
                    cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);

                    // The adapter is reused for the per-product rate query by pointing its
                    // SelectCommand at the same command.
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;

                    DataTable dt = new DataTable();
                    // Fills the IDs of the products to process. If this query throws, the outer
                    // catch logs the error and no line is updated.
                    adapter.Fill(dt);

                    // The progress window opens only after the product list has been loaded. The
                    // finally block closes it even when the list is empty or the query fails.
                    FrmProgressBar.StartShowProgress();

                    // Counts products for the status text. It is read before it is incremented, so
                    // with 4 products the status shows 1/4 up to 4/4.
                    int step = 1;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            FrmProgressBar.Status = string.Format("Đang xử lý được {0}/{1} hàng", step++, dt.Rows.Count);

                            // The error is swallowed here so that one product that fails does not
                            // stop the rest from being updated. Updates that already ran stay
                            // committed, because no transaction wraps the loop.
                            try
                            {
                                // DBNull IDs and the empty Guid are skipped without any query.
                                if (dr["ID"] is Guid && ((Guid)dr["ID"]) != Guid.Empty)
                                {
                                    // TOP 1 has no ORDER BY. When a product was bought at several
                                    // positive rates, which rate is used is not fixed from one run
                                    // to the next.
                                    cmd.CommandText = @"
	SELECT TOP 1 F.MucThueSuat 
	FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
		INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma = 'HoaDonMuaHang' 
		INNER JOIN KhoanMucChungTu D ON B.ChungTuID = D.ChungTuID 
		INNER JOIN VatTuHangHoa E ON E.ID = D.VatTuHangHoa1ID 
		INNER JOIN ThueSuat F ON F.ID = A.ThueSuat1ID 
		INNER JOIN Kho G ON B.Kho1ID = G.ID 
	WHERE F.MucThueSuat > 0 AND E.ID = @ID 
                                        ";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@ID", dr["ID"]);
                                    DataTable dt1 = new DataTable();
                                    // Same adapter, same command, now carrying the rate query and
                                    // only @ID.
                                    adapter.SelectCommand = cmd;
                                    adapter.Fill(dt1);

                                    // A product with no positive-rate purchase returns no row and
                                    // is left unchanged.
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        // Only the first returned row is used, so one rate applies
                                        // to every matching line of this product.
                                        decimal mucThue = CommonLib.ConvertToDecimal(dt1.Rows[0]["MucThueSuat"]);
                                        if (mucThue > 0)
                                        {
                                            // Recomputes each matching sale line from Value6 and
                                            // the purchase rate: Value4 = Value6 / (1 + rate),
                                            // then Value5 = Value1 * Value4. With a rate of 0.1
                                            // and a Value6 of 110, Value4 becomes 100, and a
                                            // quantity of 3 gives 300. The division only gives a
                                            // net price when the rate is stored as a fraction, not
                                            // a percentage.
                                            cmd.CommandText = @"
	UPDATE KhoanMucChungTu SET Value4 = Value6 / (1 + @MucThue), Value5 = Value1 * (Value6 / (1 + @MucThue)) 
	WHERE VatTuHangHoa1ID = @ID AND KhoanMucChungTuID IN 
	( 
		SELECT DISTINCT D.KhoanMucChungTuID    
		FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN LoaiChungTu C ON A.LoaiChungTuID = C.ID AND C.Ma IN ('HoaDonBanHang', 'HoaDonBanLe') 
			INNER JOIN KhoanMucChungTu D ON B.ChungTuID = D.ChungTuID 
		WHERE @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
	) 
                                                ";
                                            // The UPDATE names @MucThue twice, and this one
                                            // parameter supplies both.
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
                                            cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);
                                            cmd.Parameters.AddWithValue("@MucThue", mucThue);
                                            cmd.Parameters.AddWithValue("@ID", dr["ID"]);

                                            // Each product's UPDATE runs on its own. A rerun over
                                            // the same period recomputes the same lines again from
                                            // Value6, so repeating it with the same rate gives the
                                            // same result.
                                            cmd.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }

            }
            catch (Exception ex)
            {
                // Catches failures outside the per-product loop, such as opening the connection or
                // the first query. Those are shown and logged instead of silently skipped.
                FrmExceptionNotifier.ShowAndLog(ex);

            }
            finally
            {
                // Runs on every path. btnTinhLaiThue_Click also calls FinishShowProgress in its
                // own finally after this method returns.
                FrmProgressBar.FinishShowProgress();
                cnn.Close();
            }
        }
        #endregion

        /// <summary>
        /// Fires for every change of period, including the one the Load handler makes. Choosing a
        /// period overwrites any dates typed by hand.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the selected text plus both date editors, so FrmThamSoBaoCao can write
                // the start and end dates for that period into the boxes.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text,cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
        }

        /// <summary>
        /// Detail load: one grid row per retail invoice line, with optional return rows and an
        /// optional stock column.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Shows the per-invoice columns again, which the merged-product view may have hidden.
            SetVisibleColumnForGopHang(true);

            // An employee filter with nothing selected would become a NULL parameter and silently
            // show every employee, so the load stops instead.
            if (chkLocTheoNhanVien.Checked && cmbNhanVien.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện nhân viên");
                chkLocTheoNhanVien.Focus();
                return;
            }

            if (chkLocTheoMay.Checked && cmbMayTinh.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện lọc máy tính");
                cmbMayTinh.Focus();
                return;
            }

            // The editors keep hours and minutes (mask dd/MM/yyyy HH:mm), so the period bounds
            // carry a time of day. Both bounds are inclusive in the SQL.
            DateTime ngayBatDau = dtNgayBatDau.DateTime;
            DateTime ngayKetThuc = dtNgayKetThuc.DateTime;

            // A false result means the chosen period conflicts with the book-closing date. The
            // load stops without touching the grid.
            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            string tenKyBaoCao = cmbKyBaoCao.Text;
            // The period caption is built for the whole year and for a custom range. Other choices
            // keep the combo text as it is.
            if (tenKyBaoCao == "Cả năm")
                tenKyBaoCao = "Năm " + Config.NamTaiChinh;
            else if (tenKyBaoCao == "Tùy chọn")
                tenKyBaoCao = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", ngayBatDau.Day, ngayBatDau.Month, ngayBatDau.Year, ngayKetThuc.Day, ngayKetThuc.Month, ngayKetThuc.Year);


            // Opened inside the try below. The finally block closes it only if it reached the Open
            // state.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            // A new typed dataset per load keeps earlier rows, and any TonKho column added
            // earlier, out of this result.
            DsThongKeBanLe ds = new DsThongKeBanLe();

            FrmProgressBar.StartShowProgress("Đang xử lý");

            // Runs before the report query, and outside its try block. If it throws, the progress
            // window opened above is never closed.
            DanhMucKhoanMucChungTu.UpdateValue3and5NotNull(ngayBatDau, ngayKetThuc);

            try
            {
                // The discount expression is placed into the SQL text with string.Format, so it
                // must stay one of these fixed column expressions and never come from user input.
                // Stores whose names contain the listed words get the discount as an amount (line
                // total at list price minus paid total). All other stores get Value8 under a "%
                // CK" caption.
                string selChietKhauStr = "C.Value8";
                // The name is upper-cased before the test, so a store name written in lower case
                // still matches.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
                {
                    // Example: a line total at list price of 120 and a paid total of 100 give a
                    // ChietKhau of 20.
                    selChietKhauStr = "C.Value13 - C.Value7";
                    colChietKhau.Caption = "Tiền CK";
                }
                else
                {
                    // With the default expression the column shows Value8 as stored on the line.
                    colChietKhau.Caption = "% CK";
                }   

                // Opened only after the discount choice, so a failure in the store lookup above
                // never leaves the connection open.
                cnn.Open();

                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;

                // This overrides the configured timeout set just above, so every query on this
                // command waits up to 10000 seconds.
                cmd.CommandTimeout = 10000;
                // When returns are shown, returns from walk-in customers are added with every
                // amount negated, so the grid sums give net sales. A return is matched only when
                // its description equals this exact text, so a return with a different description
                // is left out.
                if (chkHienHangTraLaiBanLe.Checked)
                {
                    // The sale half joins each retail invoice A to its child vouchers B through
                    // ChungTuGocID, then to their lines C, the product D, its group E, an optional
                    // parent group F and an optional creator U. On the first select line, text
                    // after -- is a SQL comment, so that line's columns end at D.HangKhongThue.
                    // VAT is the line total minus Value5, with NULL as 0: 110 - 100 = 10. In the
                    // return half, 2 units paid at 50 give SoLuong -2 and ThanhTien -100, and
                    // TienTraLai is also -100.
                    cmd.CommandText = string.Format(@"SELECT	A.ChungTuID, A.So, A.Ngay, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, U.FullName, D.HangKhongThue, --+ ' (' + F.Ten + ')' TenNhomHangHoa, D.HangKhongThue, A.TrueFalse1 TTQuaThe, 
		C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, {0} ChietKhau, (C.Value7 - ISNULL(C.Value5,0)) VAT, C.Value6 GiaThanhToan, C.Value7 ThanhTien, 0 TienTraLai, A.SoTienNT TongTienTungHoaDon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HoaDonBanLe') AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
--ORDER BY Ngay, C.KhoanMucChungTuID 
UNION ALL
SELECT	A.ChungTuID, A.So, A.Ngay, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, U.FullName, D.HangKhongThue, --+ ' (' + F.Ten + ')' TenNhomHangHoa, D.HangKhongThue 
		-C.Value1 SoLuong, -C.Value12 GiaBia, -C.Value13 ThanhTienGiaBia, -(C.Value13 - C.Value7) ChietKhau, -(C.Value7 - ISNULL(C.Value5,0)) VAT, -C.Value6 GiaThanhToan, -C.Value7 ThanhTien, -C.Value7 TienTraLai, -A.SoTienNT TongTienTungHoaDon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HangBanTraLai') AND A.DienGiai = N'Khách lẻ trả lại hàng'  
AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
--ORDER BY Ngay, C.KhoanMucChungTuID 
", selChietKhauStr);
                }
                else
                {
                    // Same sale half as the query with returns, without the UNION. Only
                    // HoaDonBanLe lines appear.
                    cmd.CommandText = string.Format(@"SELECT	A.ChungTuID, A.So, A.Ngay, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, U.FullName, D.HangKhongThue, --+ ' (' + F.Ten + ')' TenNhomHangHoa, D.HangKhongThue, A.TrueFalse1 TTQuaThe, 
		C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, {0} ChietKhau, (C.Value7 - ISNULL(C.Value5,0)) VAT, C.Value6 GiaThanhToan, C.Value7 ThanhTien, 0 TienTraLai, A.SoTienNT TongTienTungHoaDon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HoaDonBanLe') AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
--ORDER BY Ngay, C.KhoanMucChungTuID 
", selChietKhauStr);
                }
                // Parameters are added by name, so their order need not match the order they
                // appear in the SQL text.
                cmd.CommandType = CommandType.Text;
                // A DBNull parameter makes the "@UserID IS NULL OR ..." clause true, which turns
                // the employee filter off. The till filter below works the same way.
                if (chkLocTheoNhanVien.Checked)
                    cmd.Parameters.AddWithValue("@UserID", cmbNhanVien.EditValue);
                else
                    cmd.Parameters.AddWithValue("@UserID", DBNull.Value);

                if (chkLocTheoMay.Checked)
                    cmd.Parameters.AddWithValue("@MayTinhID", cmbMayTinh.EditValue);
                else
                    cmd.Parameters.AddWithValue("@MayTinhID", DBNull.Value);

                // The same two bounds filter both halves of the UNION, because a parameter can be
                // referenced more than once.
                cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fills the typed detail table of the new dataset. The connection was opened
                // above, so the adapter uses it and leaves it open for the stock queries below.
                adapter.Fill(ds.Select_Detail_KhoanMucThongKeBanLe);

                // A separate try, so a failure while renaming groups never stops the grid from
                // being bound.
                try
                {
                    foreach (DataRow dr in ds.Select_Detail_KhoanMucThongKeBanLe.Rows)
                    {
                        // Appends the parent group name in brackets, e.g. "Bánh (Thực phẩm)". Rows
                        // whose group has no parent keep the plain name. A failure here leaves the
                        // remaining rows unchanged and still shows the grid.
                        if (dr["TenNhomCha"] is string && dr["TenNhomCha"] != "")
                        {
                            dr["TenNhomHangHoa"] = string.Format("{0} ({1})", dr["TenNhomHangHoa"], dr["TenNhomCha"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                // Counts rows for the stock progress text only.
                int index = 0;
                if (!chkShowThongTinTonKho.Checked)
                {

                    // Without stock, the filled table is bound as it is.
                    gridControlThongKeBanLe.DataSource = ds.Select_Detail_KhoanMucThongKeBanLe;
                }
                else
                {
                    // dt is the same table object as ds.Select_Detail_KhoanMucThongKeBanLe, not a
                    // copy, so the rows filled above receive the new column.
                    DataTable dt = ds.Select_Detail_KhoanMucThongKeBanLe;
                    // The TonKho column is added to a new dataset each time, so repeated loads
                    // never add the column twice.
                    dt.Columns.Add("TonKho", typeof(Decimal));

                    foreach (DataRow dr in dt.Rows)
                    {
                        // The status shows the number of rows done before this one, so the first
                        // row reads 0/N.
                        FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}", index, dt.Rows.Count);
                        index++;

                        // Stock is looked up by product code. A code that is not found makes vt
                        // null, and the exception ends the whole load through the outer catch.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMa((string)dr["MaHangHoa"]);
                        // The report command is passed to each TonKho helper while its connection
                        // is still open. tonDauKy is the balance brought forward to the period
                        // start for this product.
                        TonKho tonDauKy = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,
                            ngayBatDau, vt.ID);
                        // Receipts between the period start and end.
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhapToanBo(cmd, ngayBatDau, ngayKetThuc, vt.ID);
                        // Issues between the period start and end.
                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuatToanBo(cmd, ngayBatDau, ngayKetThuc, vt.ID);
                        // Stock at the end of the period is the balance at the start plus receipts
                        // minus issues. For example, 50 at the start + 20 received - 15 issued =
                        // 55. This runs three queries per row, so large periods load slowly.
                        decimal tonKho = tonDauKy.SoLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;

                        // A product that appears on several rows gets the same figure on each,
                        // because the stock is per product and not per line.
                        dr["TonKho"] = tonKho;
                    }

                    // The column is found by its field name, TonKho, which matches the column
                    // added to the table above.
                    gridViewThongKeBanLe.Columns["TonKho"].Visible = true;
                    gridControlThongKeBanLe.DataSource = dt;
                }

                // Applied after binding, so the number formats cover the newly bound columns.
                FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);

                // For stores whose name contains this word, the VAT column is hidden after every
                // detail load.
                if(DanhMucStore.CurrentStoreNameUpper().Contains("FENROLIO"))
                {
                    // Nothing here turns the column back on, so it stays hidden while this form
                    // remains open.
                    colVAT.Visible = false;
                }

                // Sizes the creator column to the names just loaded.
                colNguoiTao.BestFit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Checked because an exception before or during Open leaves the connection closed.
                if (cnn.State == ConnectionState.Open)
                    cnn.Close();
                // Always closes the progress window opened before the try, including after errors
                // shown by the catch.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints the report. Which layout is used depends on the store name read once into _Store.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Only stores whose name contains this word get the custom printed list. All others
            // print the grid as it is.
            if (!_Store.Ten.ToUpper().Contains("VELRIDEX"))
                this.gridControlThongKeBanLe.ShowPrintPreview();
            else
            {

                // Clears the print table first, so previewing twice does not print the rows twice.
                dsThongKeBanLe.DetailVELRIDEX.Clear();
                // Copies only the data rows the grid currently shows, in its current sort and
                // filter order, and skips group rows. The printed list therefore matches what is
                // on screen, not the whole loaded table. When no report has been loaded yet, the
                // design-time data source is a BindingSource, so the form's own empty report
                // table gives the columns instead.
                DataTable dt = ((gridControlThongKeBanLe.DataSource as DataTable) ?? dsThongKeBanLe.Select_Detail_KhoanMucThongKeBanLe).Clone();
                // RowCount and GetDataRow follow the view's current order and filter. GetDataRow
                // gives null for handles without a data row, and those are skipped.
                for (int i = 0; i < this.gridViewThongKeBanLe.RowCount; i++)
                    if (!this.gridViewThongKeBanLe.IsGroupRow(i) && this.gridViewThongKeBanLe.GetDataRow(i) != null)
                        dt.Rows.Add(this.gridViewThongKeBanLe.GetDataRow(i).ItemArray);
                // Numbers the printed rows from 1 in the order the grid shows them.
                int nStt = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    // Copies just the printed fields into the print table's own column names.
                    // Other report fields are left out.
                    DataRow drHasData = dsThongKeBanLe.DetailVELRIDEX.NewRow();
                    drHasData["STT"] = nStt++;
                    drHasData["Tên hàng hóa"] = dr["TenHangHoa"];
                    drHasData["Giá bán lẻ"] = dr["GiaBia"];
                    drHasData["Số lượng"] = dr["SoLuong"];
                    drHasData["Chiết khấu"] = dr["ChietKhau"];
                    drHasData["VAT"] = dr["VAT"];
                    drHasData["Thành tiền"] = dr["ThanhTien"];
                    dsThongKeBanLe.DetailVELRIDEX.Rows.Add(drHasData);
                }
                
                // The dates print with the default DateTime format of the current culture, time
                // included.
                string dateFilter = string.Format(string.Format("Từ ngày {0} đến ngày {1}", dtNgayBatDau.DateTime, dtNgayKetThuc.DateTime));
                // Takes the total from the grid's footer summary text, which is the sum of the
                // rows the grid currently shows.
                string footerLeft = "Tổng tiền: " + this.colThanhTien.SummaryText + " VNĐ";
                // Hands the filled print table, the title, the date line and the footer total to
                // the base form's print routine.
                base.PrintWithHeaderAndFooter(false, dsThongKeBanLe.DetailVELRIDEX, true, true, "BẢNG KÊ BÁN LẺ", dateFilter, "CENTER", "", "", 1, footerLeft, "RIGHT", "", "");
               

            }
        }

        private void chkLocTheoNhanVien_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the drop-down keeps its value. Ticking the box again reuses the previous
            // choice.
            cmbNhanVien.Visible = chkLocTheoNhanVien.Checked;
        }

        private void chkLocTheoMay_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the employee box: visibility follows the check state and the value is kept.
            cmbMayTinh.Visible = chkLocTheoMay.Checked;
        }

        /// <summary>
        /// Triggered both by the user and by any code that sets the check state.
        /// </summary>
        private void chkShowThongTinTonKho_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowThongTinTonKho.Checked)
            {
                // Turning stock on reloads the whole report, because TonKho is only filled during
                // a load. Turning it off just hides the column.
                btnLoad_Click(null, null);
            }
            else
            {
                // Only hides the column. The TonKho values stay in the bound table until the next
                // load.
                gridViewThongKeBanLe.Columns["TonKho"].Visible = false;
            }
        }

        /// <summary>
        /// Opens the voucher form for each selected data row that carries an invoice ID.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opening vouchers from a report is allowed only when the setting permits it.
                if (Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.KhongDuocPhep) return;

                // The progress window covers the voucher list load, which can be slow the first
                // time.
                FrmProgressBar.StartShowProgress("Đang xử lý");
                // The voucher list is loaded on first use only. An empty list is treated as not
                // yet loaded.
                if (this._DanhSachChungTu.Count <= 0)
                {
                    this._DanhSachChungTu.LoadAllFromDB();
                }
                // Emptied so IDs from an earlier double-click are not opened again.
                listChungTuID.Clear();
                foreach (int rowHandle in gridViewThongKeBanLe.GetSelectedRows())
                {
                    // Negative handles are group rows, which have no data row behind them.
                    if (rowHandle < 0) continue;

                    // Rows from the merged view have no ChungTuID column, so double-clicking them
                    // opens nothing.
                    DataRow dr = gridViewThongKeBanLe.GetDataRow(rowHandle);
                    // Only rows with a Guid in ChungTuID are opened. Rows without one are skipped.
                    if (dr.Table.Columns.Contains("ChungTuID") && dr["ChungTuID"] is Guid) listChungTuID.Add((Guid)dr["ChungTuID"]);
                }

                // Two selected lines of the same invoice add its ID twice, so that invoice's form
                // is opened twice.
                foreach (Guid id in listChungTuID)
                {
                    // A new opener per invoice. Each call receives the shared voucher list loaded
                    // above.
                    OpenFormChungTu openForm = new OpenFormChungTu();
                    openForm.ShowFormChungTuByLoai(id, this._DanhSachChungTu);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs even when the setting stops the method early, before StartShowProgress is
                // reached.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Recalculates with the dates currently in the boxes, whether or not a report has been
        /// loaded. The grid is not reloaded afterwards.
        /// </summary>
        private void btnTinhLaiThue_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first because the recalculation writes to stored invoice
                // lines for the chosen dates.
                if (MessageBox.Show("Tính lại thuế VAT có thể thay đổi số tiền thuế của báo cáo (dựa theo thời gian lựa chọn).\nBạn có chắc chắn muốn tính lại thuế?",
                    "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Started before UpdateThue, which starts and finishes the progress window
                    // again itself.
                    FrmProgressBar.StartShowProgress("Đang tính lại thuế VAT");
                    this.UpdateThue(dtNgayBatDau.DateTime, dtNgayKetThuc.DateTime);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs whether the user confirmed or declined.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Merged load: one grid row per product and price, with the same filters, checks and stock
        /// option as btnLoad_Click.
        /// </summary>
        private void btnTongSLCacHangTrungNhau_Click(object sender, EventArgs e)
        {
            if (chkLocTheoNhanVien.Checked && cmbNhanVien.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện nhân viên");
                chkLocTheoNhanVien.Focus();
                return;
            }

            if (chkLocTheoMay.Checked && cmbMayTinh.EditValue == null)
            {
                MessageBox.Show("Cần chọn điều kiện lọc máy tính");
                cmbMayTinh.Focus();
                return;
            }

            // As in the detail load, both bounds carry a time of day and are inclusive.
            DateTime ngayBatDau = dtNgayBatDau.DateTime;
            DateTime ngayKetThuc = dtNgayKetThuc.DateTime;

            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(dtNgayBatDau, dtNgayKetThuc))
                return;

            string tenKyBaoCao = cmbKyBaoCao.Text;
            if (tenKyBaoCao == "Cả năm")
                tenKyBaoCao = "Năm " + Config.NamTaiChinh;
            else if (tenKyBaoCao == "Tùy chọn")
                tenKyBaoCao = string.Format("Từ ngày {0}/{1}/{2} đến ngày {3}/{4}/{5}", ngayBatDau.Day, ngayBatDau.Month, ngayBatDau.Year, ngayKetThuc.Day, ngayKetThuc.Month, ngayKetThuc.Year);


            // Opened inside the try. The finally block closes it only if it is open.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            // A fresh dataset, as in the detail load, so a TonKho column from a previous load
            // cannot clash with the one added below.
            DsThongKeBanLe ds = new DsThongKeBanLe();

            // Unlike the detail load, no UpdateValue3and5NotNull call runs before this query.
            FrmProgressBar.StartShowProgress("Đang xử lý");

            try
            {
                // The grouped SQL below has no {0} placeholder, so this expression never enters
                // the query. Only the column caption changes.
                string selChietKhauStr = "C.Value8";
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME"))
                {
                    selChietKhauStr = "C.Value13 - C.Value7";
                    colChietKhau.Caption = "Tiền CK";
                }
                else
                {
                    colChietKhau.Caption = "% CK";
                }

                cnn.Open();

                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;

                // As in the detail load, this replaces the configured timeout.
                cmd.CommandTimeout = 10000;
                if (chkHienHangTraLaiBanLe.Checked)
                {
                    // Grouping also by list price, discount and paid price keeps one row per
                    // product per price. A product sold at 10 and at 12 therefore appears twice.
                    // The return half also groups by Value7, so its returns split by line total.
                    cmd.CommandText = string.Format(@"SELECT	D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, D.HangKhongThue, 
SUM(C.Value1) SoLuong, C.Value12 GiaBia, SUM(C.Value13) ThanhTienGiaBia, C.Value8 ChietKhau, SUM(C.Value7 - ISNULL(C.Value5,0)) VAT, C.Value6 GiaThanhToan, SUM(C.Value7) ThanhTien, 0 TienTraLai 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HoaDonBanLe') AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
GROUP BY D.Ma, D.Ten , E.Ten  , F.Ten , D.HangKhongThue, C.Value12, C.Value8, C.Value6 
UNION ALL
SELECT	D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, D.HangKhongThue,  
-SUM(C.Value1) SoLuong, -C.Value12 GiaBia, -SUM(C.Value13) ThanhTienGiaBia, C.Value8 ChietKhau, -SUM(C.Value7 - ISNULL(C.Value5,0)) VAT, -C.Value6 GiaThanhToan, -SUM(C.Value7) ThanhTien, -C.Value7 TienTraLai 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HangBanTraLai') AND A.DienGiai = N'Khách lẻ trả lại hàng'  
AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
GROUP BY D.Ma, D.Ten , E.Ten  , F.Ten , D.HangKhongThue, C.Value12, C.Value8, C.Value6, C.Value7 
", selChietKhauStr);
                }
                else
                {
                    // Example: two lines of one product at list price 10, discount 0 and paid
                    // price 10, with quantities 2 and 3, become one row with SoLuong 5 and
                    // ThanhTien 50.
                    cmd.CommandText = string.Format(@"SELECT	D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, D.HangKhongThue, 
SUM(C.Value1) SoLuong, C.Value12 GiaBia, SUM(C.Value13) ThanhTienGiaBia, C.Value8 ChietKhau, SUM(C.Value7 - ISNULL(C.Value5,0)) VAT, C.Value6 GiaThanhToan, SUM(C.Value7) ThanhTien, 0 TienTraLai 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HoaDonBanLe') AND (@UserID IS NULL OR A.UserID = @UserID)  
			AND (@MayTinhID IS NULL OR A.MayTinhID  = @MayTinhID)  
			AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
GROUP BY D.Ma, D.Ten , E.Ten  , F.Ten , D.HangKhongThue, C.Value12, C.Value8, C.Value6 
", selChietKhauStr);
                }
                // The parameters below match the detail load one for one.
                cmd.CommandType = CommandType.Text;
                if (chkLocTheoNhanVien.Checked)
                    cmd.Parameters.AddWithValue("@UserID", cmbNhanVien.EditValue);
                else
                    cmd.Parameters.AddWithValue("@UserID", DBNull.Value);

                // DBNull again turns the till clause into a no-op.
                if (chkLocTheoMay.Checked)
                    cmd.Parameters.AddWithValue("@MayTinhID", cmbMayTinh.EditValue);
                else
                    cmd.Parameters.AddWithValue("@MayTinhID", DBNull.Value);

                cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // The grouped result has no invoice columns. The grid's per-invoice columns are
                // hidden after this load for that reason.
                adapter.Fill(ds.Select_Detail_KhoanMucThongKeBanLe);

                try
                {
                    // Adds the same parent-group suffix as the detail load. Grouping by group
                    // names happens in SQL first, so the suffix is added once per merged row.
                    foreach (DataRow dr in ds.Select_Detail_KhoanMucThongKeBanLe.Rows)
                    {
                        if (dr["TenNhomCha"] is string && dr["TenNhomCha"] != "")
                        {
                            dr["TenNhomHangHoa"] = string.Format("{0} ({1})", dr["TenNhomHangHoa"], dr["TenNhomCha"]);
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                // Counts rows for the progress text only.
                int index = 0;
                if (!chkShowThongTinTonKho.Checked)
                {

                    gridControlThongKeBanLe.DataSource = ds.Select_Detail_KhoanMucThongKeBanLe;
                }
                else
                {
                    DataTable dt = ds.Select_Detail_KhoanMucThongKeBanLe;
                    // Added to this new dataset's table, so it cannot already exist.
                    dt.Columns.Add("TonKho", typeof(Decimal));

                    foreach (DataRow dr in dt.Rows)
                    {
                        // As in the detail load, the first row reads 0/N.
                        FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}", index, dt.Rows.Count);
                        index++;

                        // A product code that is not found makes vt null, and the exception ends
                        // the load through the outer catch.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMa((string)dr["MaHangHoa"]);
                        TonKho tonDauKy = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,
                            ngayBatDau, vt.ID);
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhapToanBo(cmd, ngayBatDau, ngayKetThuc, vt.ID);
                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuatToanBo(cmd, ngayBatDau, ngayKetThuc, vt.ID);
                        // Same formula as the detail load: for example, 50 + 20 - 15 = 55.
                        decimal tonKho = tonDauKy.SoLuong + phatSinhNhap.SoLuong - phatSinhXuat.SoLuong;

                        dr["TonKho"] = tonKho;
                    }

                    // Shown only after every row has its stock figure.
                    gridViewThongKeBanLe.Columns["TonKho"].Visible = true;
                    gridControlThongKeBanLe.DataSource = dt;
                }

                // Unlike the detail load, this load neither hides the VAT column nor resizes the
                // creator column.
                FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes only a connection that was actually opened.
                if (cnn.State == ConnectionState.Open)
                    cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }

            // Runs even when the load fails. Per-invoice columns (number, date, card payment,
            // invoice total, creator) mean nothing once lines are merged by product, so they are
            // hidden here. btnLoad_Click shows them again.
            this.SetVisibleColumnForGopHang(false);
        }

        /// <summary>
        /// Switches the per-invoice columns together: true before a detail load and false after a
        /// merged one.
        /// </summary>
        private void SetVisibleColumnForGopHang(bool visible)
        {
            // Because the sort is on colNgay, hiding it does not remove the date sort, which still
            // applies while the column is hidden.
            this.colSo.Visible = visible;
            this.colNgay.Visible = visible;
            this.colThanhToanQuaThe.Visible = visible;
            this.colTongTienTungHoaDon.Visible = visible;            
            this.colNguoiTao.Visible = visible;

            // The tax-free column is shown only for stores whose name contains this word, whatever
            // the other columns do.
            this.colHangKhongThue.Visible = DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH");
        }

        private void gridControlThongKeBanLe_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container, which holds the binding source, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The period combo's item order fixes the index used in the Load
        /// handler. colTonKho and colTienTraLai start hidden. The grid view is read-only, merges
        /// equal cells, shows an auto-filter row and footer sums, and sorts by date ascending.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeBanLe));
            this.label4 = new System.Windows.Forms.Label();
            this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.chkHienHangTraLaiBanLe = new DevExpress.XtraEditors.CheckEdit();
            this.cmbNhanVien = new CustomControls.MultiSearchDropDown();
            this.cmbMayTinh = new CustomControls.MultiSearchDropDown();
            this.chkShowThongTinTonKho = new DevExpress.XtraEditors.CheckEdit();
            this.chkLocTheoMay = new DevExpress.XtraEditors.CheckEdit();
            this.chkLocTheoNhanVien = new DevExpress.XtraEditors.CheckEdit();
            this.gridControlThongKeBanLe = new DevExpress.XtraGrid.GridControl();
            this.selectDetailKhoanMucThongKeBanLeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsThongKeBanLe = new DsThongKeBanLe();
            this.gridViewThongKeBanLe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNgay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenNhomHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaHang = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenHangHoa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colChietKhau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTongTienTungHoaDon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonKho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhToanQuaThe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNguoiTao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTienTraLai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHangKhongThue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnTinhLaiThue = new DevExpress.XtraEditors.SimpleButton();
            this.btnTongSLCacHangTrungNhau = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHienHangTraLaiBanLe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowThongTinTonKho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoMay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoNhanVien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();

            this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));

            this.btnClose.Location = new System.Drawing.Point(900, 538);
            this.btnClose.Size = new System.Drawing.Size(96, 23);

            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Crimson;
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Chọn kỳ báo cáo";

            this.dtNgayKetThuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 77);
            this.dtNgayKetThuc.Name = "dtNgayKetThuc";
            this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(148, 20);
            this.dtNgayKetThuc.TabIndex = 3;

            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(5, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Ngày bắt đầu";

            this.dtNgayBatDau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(93, 51);
            this.dtNgayBatDau.Name = "dtNgayBatDau";
            this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(148, 20);
            this.dtNgayBatDau.TabIndex = 2;

            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(5, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Ngày kết thúc";

            this.cmbKyBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 25);
            this.cmbKyBaoCao.Name = "cmbKyBaoCao";
            this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Cả năm",
            "Quý I",
            "Quý II",
            "Quý III",
            "Quý IV",
            "Tháng 1",
            "Tháng 2",
            "Tháng 3",
            "Tháng 4",
            "Tháng 5",
            "Tháng 6",
            "Tháng 7",
            "Tháng 8",
            "Tháng 9",
            "Tháng 10",
            "Tháng 11",
            "Tháng 12",
            "Hôm nay",
            "Hôm qua",
            "Tùy chọn"});
            this.cmbKyBaoCao.Size = new System.Drawing.Size(148, 20);
            this.cmbKyBaoCao.TabIndex = 1;
            this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);

            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(900, 455);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(96, 38);
            this.btnLoad.TabIndex = 13;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);

            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(900, 511);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);

            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.cmbKyBaoCao);
            this.groupControl1.Controls.Add(this.dtNgayKetThuc);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dtNgayBatDau);
            this.groupControl1.Location = new System.Drawing.Point(12, 452);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(246, 109);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "Kỳ thống kê";

            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.chkHienHangTraLaiBanLe);
            this.groupControl2.Controls.Add(this.cmbNhanVien);
            this.groupControl2.Controls.Add(this.cmbMayTinh);
            this.groupControl2.Controls.Add(this.chkShowThongTinTonKho);
            this.groupControl2.Controls.Add(this.chkLocTheoMay);
            this.groupControl2.Controls.Add(this.chkLocTheoNhanVien);
            this.groupControl2.Location = new System.Drawing.Point(264, 452);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(439, 109);
            this.groupControl2.TabIndex = 16;
            this.groupControl2.Text = "Lọc theo Nhân viên và Máy tính";

            this.chkHienHangTraLaiBanLe.EditValue = true;
            this.chkHienHangTraLaiBanLe.Location = new System.Drawing.Point(196, 75);
            this.chkHienHangTraLaiBanLe.Name = "chkHienHangTraLaiBanLe";
            this.chkHienHangTraLaiBanLe.Properties.Caption = "Hiện hàng trả lại từ bán lẻ";
            this.chkHienHangTraLaiBanLe.Size = new System.Drawing.Size(153, 19);
            this.chkHienHangTraLaiBanLe.TabIndex = 135;

            this.cmbNhanVien.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNhanVien.DataSource = null;
            this.cmbNhanVien.DataSourceRef = null;
            this.cmbNhanVien.DisplayColumn = null;
            this.cmbNhanVien.EditValue = null;
            this.cmbNhanVien.Location = new System.Drawing.Point(123, 25);
            this.cmbNhanVien.Name = "cmbNhanVien";
            this.cmbNhanVien.PopupHeight = 293;
            this.cmbNhanVien.PopupWidth = 328;
            this.cmbNhanVien.SearchWithNumber = true;
            this.cmbNhanVien.ShouldSkipChangingEnterToTab = false;
            this.cmbNhanVien.ShowAddButton = false;
            this.cmbNhanVien.Size = new System.Drawing.Size(303, 20);
            this.cmbNhanVien.SortColumn = "";
            this.cmbNhanVien.TabIndex = 1;
            this.cmbNhanVien.ValueColumn = null;

            this.cmbMayTinh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMayTinh.DataSource = null;
            this.cmbMayTinh.DataSourceRef = null;
            this.cmbMayTinh.DisplayColumn = null;
            this.cmbMayTinh.EditValue = null;
            this.cmbMayTinh.Location = new System.Drawing.Point(123, 51);
            this.cmbMayTinh.Name = "cmbMayTinh";
            this.cmbMayTinh.PopupHeight = 293;
            this.cmbMayTinh.PopupWidth = 328;
            this.cmbMayTinh.SearchWithNumber = true;
            this.cmbMayTinh.ShouldSkipChangingEnterToTab = false;
            this.cmbMayTinh.ShowAddButton = false;
            this.cmbMayTinh.Size = new System.Drawing.Size(303, 20);
            this.cmbMayTinh.SortColumn = "";
            this.cmbMayTinh.TabIndex = 2;
            this.cmbMayTinh.ValueColumn = null;

            this.chkShowThongTinTonKho.Location = new System.Drawing.Point(6, 75);
            this.chkShowThongTinTonKho.Name = "chkShowThongTinTonKho";
            this.chkShowThongTinTonKho.Properties.Caption = "Hiện số lượng tồn để tham khảo";
            this.chkShowThongTinTonKho.Size = new System.Drawing.Size(224, 19);
            this.chkShowThongTinTonKho.TabIndex = 134;
            this.chkShowThongTinTonKho.CheckedChanged += new System.EventHandler(this.chkShowThongTinTonKho_CheckedChanged);

            this.chkLocTheoMay.Location = new System.Drawing.Point(6, 50);
            this.chkLocTheoMay.Name = "chkLocTheoMay";
            this.chkLocTheoMay.Properties.Caption = "Lọc theo máy";
            this.chkLocTheoMay.Size = new System.Drawing.Size(115, 19);
            this.chkLocTheoMay.TabIndex = 134;
            this.chkLocTheoMay.CheckedChanged += new System.EventHandler(this.chkLocTheoMay_CheckedChanged);

            this.chkLocTheoNhanVien.Location = new System.Drawing.Point(6, 27);
            this.chkLocTheoNhanVien.Name = "chkLocTheoNhanVien";
            this.chkLocTheoNhanVien.Properties.Caption = "Lọc theo nhân viên";
            this.chkLocTheoNhanVien.Size = new System.Drawing.Size(115, 19);
            this.chkLocTheoNhanVien.TabIndex = 134;
            this.chkLocTheoNhanVien.CheckedChanged += new System.EventHandler(this.chkLocTheoNhanVien_CheckedChanged);

            this.gridControlThongKeBanLe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlThongKeBanLe.DataSource = this.selectDetailKhoanMucThongKeBanLeBindingSource;
            this.gridControlThongKeBanLe.Location = new System.Drawing.Point(12, 33);
            this.gridControlThongKeBanLe.MainView = this.gridViewThongKeBanLe;
            this.gridControlThongKeBanLe.Name = "gridControlThongKeBanLe";
            this.gridControlThongKeBanLe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlThongKeBanLe.Size = new System.Drawing.Size(984, 413);
            this.gridControlThongKeBanLe.TabIndex = 19;
            this.gridControlThongKeBanLe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewThongKeBanLe});
            this.gridControlThongKeBanLe.Click += new System.EventHandler(this.gridControlThongKeBanLe_Click);

            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataMember = "Select_Detail_KhoanMucThongKeBanLe";
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataSource = this.dsThongKeBanLe;

            this.dsThongKeBanLe.DataSetName = "DsThongKeBanLe";
            this.dsThongKeBanLe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            this.gridViewThongKeBanLe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNgay,
            this.colTenNhomHangHoa,
            this.colMaHang,
            this.colTenHangHoa,
            this.colSoLuong,
            this.colGiaBia,
            this.colThanhTienGiaBia,
            this.colChietKhau,
            this.colGiaThanhToan,
            this.colThanhTien,
            this.colTongTienTungHoaDon,
            this.colTonKho,
            this.colThanhToanQuaThe,
            this.colSo,
            this.colNguoiTao,
            this.colVAT,
            this.colTienTraLai,
            this.colHangKhongThue});
            this.gridViewThongKeBanLe.GridControl = this.gridControlThongKeBanLe;
            this.gridViewThongKeBanLe.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewThongKeBanLe.Name = "gridViewThongKeBanLe";
            this.gridViewThongKeBanLe.OptionsBehavior.Editable = false;
            this.gridViewThongKeBanLe.OptionsCustomization.AllowGroup = false;
            this.gridViewThongKeBanLe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewThongKeBanLe.OptionsView.AllowCellMerge = true;
            this.gridViewThongKeBanLe.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowAutoFilterRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowFooter = true;
            this.gridViewThongKeBanLe.OptionsView.ShowGroupPanel = false;
            this.gridViewThongKeBanLe.OptionsView.ShowIndicator = false;
            this.gridViewThongKeBanLe.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colNgay, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewThongKeBanLe.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);

            this.colNgay.Caption = "Ngày - giờ";
            this.colNgay.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.colNgay.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colNgay.FieldName = "Ngay";
            this.colNgay.Name = "colNgay";
            this.colNgay.OptionsColumn.ReadOnly = true;
            this.colNgay.Visible = true;
            this.colNgay.VisibleIndex = 1;
            this.colNgay.Width = 87;

            this.colTenNhomHangHoa.Caption = "Nhóm hàng";
            this.colTenNhomHangHoa.FieldName = "TenNhomHangHoa";
            this.colTenNhomHangHoa.Name = "colTenNhomHangHoa";
            this.colTenNhomHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenNhomHangHoa.Visible = true;
            this.colTenNhomHangHoa.VisibleIndex = 2;
            this.colTenNhomHangHoa.Width = 42;

            this.colMaHang.Caption = "Mã hàng";
            this.colMaHang.FieldName = "MaHangHoa";
            this.colMaHang.Name = "colMaHang";
            this.colMaHang.OptionsColumn.AllowEdit = false;
            this.colMaHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMaHang.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colMaHang.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colMaHang.Visible = true;
            this.colMaHang.VisibleIndex = 3;
            this.colMaHang.Width = 55;

            this.colTenHangHoa.Caption = "Tên hàng";
            this.colTenHangHoa.FieldName = "TenHangHoa";
            this.colTenHangHoa.Name = "colTenHangHoa";
            this.colTenHangHoa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTenHangHoa.OptionsColumn.ReadOnly = true;
            this.colTenHangHoa.Visible = true;
            this.colTenHangHoa.VisibleIndex = 4;
            this.colTenHangHoa.Width = 90;

            this.colSoLuong.Caption = "Số lượng";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.OptionsColumn.ReadOnly = true;
            this.colSoLuong.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colSoLuong.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 6;
            this.colSoLuong.Width = 31;

            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaBia.OptionsColumn.ReadOnly = true;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 7;
            this.colGiaBia.Width = 52;

            this.colThanhTienGiaBia.Caption = "T.T bán lẻ";
            this.colThanhTienGiaBia.FieldName = "ThanhTienGiaBia";
            this.colThanhTienGiaBia.Name = "colThanhTienGiaBia";
            this.colThanhTienGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTienGiaBia.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTienGiaBia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTienGiaBia.Visible = true;
            this.colThanhTienGiaBia.VisibleIndex = 8;
            this.colThanhTienGiaBia.Width = 55;

            this.colChietKhau.Caption = "Tiền CK";
            this.colChietKhau.FieldName = "ChietKhau";
            this.colChietKhau.Name = "colChietKhau";
            this.colChietKhau.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colChietKhau.OptionsColumn.ReadOnly = true;
            this.colChietKhau.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colChietKhau.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colChietKhau.Visible = true;
            this.colChietKhau.VisibleIndex = 9;
            this.colChietKhau.Width = 48;

            this.colGiaThanhToan.Caption = "Giá t.toán";
            this.colGiaThanhToan.FieldName = "GiaThanhToan";
            this.colGiaThanhToan.Name = "colGiaThanhToan";
            this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaThanhToan.Visible = true;
            this.colGiaThanhToan.VisibleIndex = 11;
            this.colGiaThanhToan.Width = 55;

            this.colThanhTien.Caption = "T.T thanh toán";
            this.colThanhTien.FieldName = "ThanhTien";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.OptionsColumn.ReadOnly = true;
            this.colThanhTien.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colThanhTien.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 12;
            this.colThanhTien.Width = 53;

            this.colTongTienTungHoaDon.AppearanceHeader.BackColor = System.Drawing.Color.White;
            this.colTongTienTungHoaDon.AppearanceHeader.BackColor2 = System.Drawing.Color.White;
            this.colTongTienTungHoaDon.AppearanceHeader.Options.UseBackColor = true;
            this.colTongTienTungHoaDon.Caption = "Tổng tiền từng hóa đơn";
            this.colTongTienTungHoaDon.FieldName = "TongTienTungHoaDon";
            this.colTongTienTungHoaDon.Name = "colTongTienTungHoaDon";
            this.colTongTienTungHoaDon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTongTienTungHoaDon.OptionsColumn.ReadOnly = true;
            this.colTongTienTungHoaDon.Visible = true;
            this.colTongTienTungHoaDon.VisibleIndex = 14;
            this.colTongTienTungHoaDon.Width = 56;

            this.colTonKho.Caption = "Tồn kho";
            this.colTonKho.FieldName = "TonKho";
            this.colTonKho.Name = "colTonKho";
            this.colTonKho.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

            this.colThanhToanQuaThe.Caption = "TT qua thẻ";
            this.colThanhToanQuaThe.FieldName = "TTQuaThe";
            this.colThanhToanQuaThe.Name = "colThanhToanQuaThe";
            this.colThanhToanQuaThe.OptionsColumn.AllowEdit = false;
            this.colThanhToanQuaThe.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhToanQuaThe.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colThanhToanQuaThe.Visible = true;
            this.colThanhToanQuaThe.VisibleIndex = 13;
            this.colThanhToanQuaThe.Width = 71;

            this.colSo.Caption = "Số hóa đơn";
            this.colSo.FieldName = "So";
            this.colSo.Name = "colSo";
            this.colSo.OptionsColumn.ReadOnly = true;
            this.colSo.Visible = true;
            this.colSo.VisibleIndex = 0;
            this.colSo.Width = 72;

            this.colNguoiTao.Caption = "Người tạo";
            this.colNguoiTao.FieldName = "FullName";
            this.colNguoiTao.Name = "colNguoiTao";
            this.colNguoiTao.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colNguoiTao.Visible = true;
            this.colNguoiTao.VisibleIndex = 15;
            this.colNguoiTao.Width = 112;

            this.colVAT.Caption = "Tiền VAT";
            this.colVAT.FieldName = "VAT";
            this.colVAT.Name = "colVAT";
            this.colVAT.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colVAT.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colVAT.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colVAT.Visible = true;
            this.colVAT.VisibleIndex = 10;
            this.colVAT.Width = 43;

            this.colTienTraLai.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.colTienTraLai.AppearanceCell.Options.UseBackColor = true;
            this.colTienTraLai.Caption = "Tiền trả lại";
            this.colTienTraLai.FieldName = "TienTraLai";
            this.colTienTraLai.Name = "colTienTraLai";
            this.colTienTraLai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTienTraLai.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
            this.colTienTraLai.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colTienTraLai.Width = 70;

            this.colHangKhongThue.Caption = "Hàng không thuế";
            this.colHangKhongThue.FieldName = "HangKhongThue";
            this.colHangKhongThue.Name = "colHangKhongThue";
            this.colHangKhongThue.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colHangKhongThue.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colHangKhongThue.Visible = true;
            this.colHangKhongThue.VisibleIndex = 5;
            this.colHangKhongThue.Width = 58;

            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;

            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;

            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;

            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;

            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1008, 24);
            this.lblTitle.TabIndex = 2004;
            this.lblTitle.Text = "THỐNG KÊ BÁN LẺ CHI TIẾT";

            this.btnTinhLaiThue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTinhLaiThue.Location = new System.Drawing.Point(733, 538);
            this.btnTinhLaiThue.Name = "btnTinhLaiThue";
            this.btnTinhLaiThue.Size = new System.Drawing.Size(161, 23);
            this.btnTinhLaiThue.TabIndex = 12;
            this.btnTinhLaiThue.Text = "&Tính lại VAT";
            this.btnTinhLaiThue.Click += new System.EventHandler(this.btnTinhLaiThue_Click);

            this.btnTongSLCacHangTrungNhau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTongSLCacHangTrungNhau.Location = new System.Drawing.Point(734, 511);
            this.btnTongSLCacHangTrungNhau.Name = "btnTongSLCacHangTrungNhau";
            this.btnTongSLCacHangTrungNhau.Size = new System.Drawing.Size(159, 23);
            this.btnTongSLCacHangTrungNhau.TabIndex = 12;
            this.btnTongSLCacHangTrungNhau.Text = "&Tổng SL các hàng trùng nhau";
            this.btnTongSLCacHangTrungNhau.Click += new System.EventHandler(this.btnTongSLCacHangTrungNhau_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 573);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.gridControlThongKeBanLe);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnTongSLCacHangTrungNhau);
            this.Controls.Add(this.btnTinhLaiThue);
            this.Controls.Add(this.btnPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmThongKeBanLe";
            this.Text = "Thống kê bán lẻ chi tiết";
            this.Load += new System.EventHandler(this.FrmThongKeBanLe_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnTinhLaiThue, 0);
            this.Controls.SetChildIndex(this.btnTongSLCacHangTrungNhau, 0);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.gridControlThongKeBanLe, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkHienHangTraLaiBanLe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowThongTinTonKho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoMay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocTheoNhanVien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
