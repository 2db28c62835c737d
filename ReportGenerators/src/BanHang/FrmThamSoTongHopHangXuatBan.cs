/*
 * Collects a reporting period and an optional customer, then builds a summary of goods shipped
 * against sales invoices and opens it in a preview window. The Load handler fills the customer
 * combo. PrepareDataForReport reads that selection and the inherited period _KyBaoCao. It fills a
 * DataSet with company info, a one-row header table and one row per customer and item, then stores
 * the result in the inherited _Report. PrintReport shows that report only if one was built. All
 * queries in a run share one connection and one reused command object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using GeneralLibs;
using Lists;
using ReportTemplates;
using System.Data.SqlClient;
using ReportTemplates.BanHang.TongHopHangXuatBan;

namespace ReportGenerators.BanHang
{
    /// <summary>
    /// Inherits the period combo, both date pickers, the buttons and the panel from
    /// FrmThamSoBaoCao, and adds only the customer label and combo.
    /// </summary>
    public class FrmThamSoTongHopHangXuatBan : FrmThamSoBaoCao
    {
        private System.Windows.Forms.Label label6;
        private CustomControls.MultiSearchDropDown cmbKhachHang;
        /// <summary>
        /// Nothing is ever added to this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container if there is one, then hands the rest of the disposal to
        /// the base form.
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
        /// Moves the inherited buttons down and places the customer row beneath the end-date
        /// picker. It also wires the Load handler. The BeginInit/EndInit and Suspend/ResumeLayout
        /// pairs bracket the changes, so the editors and the panel apply them as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.cmbKhachHang = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 132);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(216, 132);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(171, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(93, 31);
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(171, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 57);
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(171, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbKhachHang);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Size = new System.Drawing.Size(269, 114);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label6, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKhachHang, 0);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(95, 132);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Khách hàng";
            // 
            // cmbKhachHang
            // 
            this.cmbKhachHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKhachHang.DataSource = null;
            this.cmbKhachHang.DisplayColumn = null;
            this.cmbKhachHang.EditValue = null;
            this.cmbKhachHang.Location = new System.Drawing.Point(93, 83);
            this.cmbKhachHang.Name = "cmbKhachHang";
            this.cmbKhachHang.PopupHeight = 293;
            this.cmbKhachHang.PopupWidth = 328;
            this.cmbKhachHang.SearchWithNumber = true;
            this.cmbKhachHang.ShouldSkipChangingEnterToTab = false;
            this.cmbKhachHang.ShowAddButton = false;
            this.cmbKhachHang.Size = new System.Drawing.Size(171, 20);
            this.cmbKhachHang.SortColumn = "";
            this.cmbKhachHang.TabIndex = 4;
            this.cmbKhachHang.ValueColumn = null;
            // 
            // FrmThamSoTongHopHangXuatBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(293, 167);
            this.Name = "FrmThamSoTongHopHangXuatBan";
            this.Text = "Tham số tổng hợp hàng xuất bán";
            this.Load += new System.EventHandler(this.FrmThamSoTongHopHangXuatBan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        public FrmThamSoTongHopHangXuatBan()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binds the customer combo to the full business-object list. GetAll's result is cast to
        /// DanhMucDoiTuong, so any other return type makes this handler throw.
        /// </summary>
        private void FrmThamSoTongHopHangXuatBan_Load(object sender, EventArgs e)
        {
            // Skips loading customer data in the designer, which has no database connection.
            if (this.DesignMode)
                return;
            DataView objTable = ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetAll()).DataView;
            cmbKhachHang.DataSource = objTable;
            cmbKhachHang.DisplayColumn = "Ten";
            cmbKhachHang.ValueColumn = "ID";
            // The popup lists code and name. The selection resolves to the ID column, which
            // PrepareDataForReport expects as a Guid.
            cmbKhachHang.AddVisibleColumn("Ma", "Mã");
            cmbKhachHang.AddVisibleColumn("Ten", "Tên");
            // Hides the second button of the combo, so no customers can be added from this form.
            cmbKhachHang.Buttons[1].Visible = false;
        }

        #region FrmThamSoBaoCao Members

        /// <summary>
        /// Never raises an exception to its caller. A failure at any step is shown and logged, and
        /// _Report keeps whatever value it held before.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            // Stays null when no customer is chosen. The query below then takes the branch that
            // has no customer filter.
            DoiTuongNghiepVu objKhachHang = null;
            // A selected customer counts only while the combo also shows text. Clearing the text
            // reports all customers, even if EditValue still holds a Guid.
            if (cmbKhachHang.EditValue is Guid && cmbKhachHang.Text != "")
                objKhachHang = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbKhachHang.EditValue);

            // Created outside the try block, so the finally block can reach it on every path.
            SqlConnection objConnection = new SqlConnection(LocalSettings.ConnectString);
            DataSet dsReport = new DataSet();
            try
            {
                objConnection.Open();
                SqlCommand objSelectCommand = objConnection.CreateCommand();
                // Uses the configured timeout, since the grouped query over all invoices can run
                // long.
                objSelectCommand.CommandTimeout = Config.TimeOut;
                SqlDataAdapter objDataAdapter = null;
                // CommandType is still Text here. The batch consists of just the procedure name,
                // and SQL Server runs it as a call.
                objSelectCommand.CommandText = "Select_ThongTinDoanhNghiep";
                objSelectCommand.Parameters.Clear();
                objDataAdapter = new SqlDataAdapter(objSelectCommand);
                // Fills the table ThongTinDoanhNghiep with whatever columns the procedure returns.
                objDataAdapter.Fill(dsReport, "ThongTinDoanhNghiep");

                #region Thông tin chi tiết
                DataTable dtChiTiet = new DataTable("ChiTietTongHopHangXuatBan");
                dtChiTiet.Columns.Add("KyBaoCao", typeof(string));
                // The detail table always holds exactly one row, which carries the name of the
                // chosen period for the report header.
                dtChiTiet.Rows.Add(dtChiTiet.NewRow());
                dtChiTiet.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dsReport.Tables.Add(dtChiTiet);
                #endregion
                #region Khoản mục
                // Filled row by row from the reader below. SoLuong and GiaTri hold sums per group,
                // while ChietKhauTB and GiaThanhToanTB hold averages per group.
                DataTable dtKhoanMuc = new DataTable("KhoanMucTongHopHangXuatBan");
                dtKhoanMuc.Columns.Add("TenKhachHang", typeof(string));
                dtKhoanMuc.Columns.Add("MaVatTuHangHoa", typeof(string));
                dtKhoanMuc.Columns.Add("TenVatTuHangHoa", typeof(string));
                dtKhoanMuc.Columns.Add("GiaBia", typeof(decimal));
                dtKhoanMuc.Columns.Add("SoLuong", typeof(decimal));
                dtKhoanMuc.Columns.Add("ChietKhauTB", typeof(decimal));
                dtKhoanMuc.Columns.Add("GiaThanhToanTB", typeof(decimal));
                dtKhoanMuc.Columns.Add("GiaTri", typeof(decimal));
                dsReport.Tables.Add(dtKhoanMuc);

                SqlDataReader objReader = null;
                objSelectCommand.Parameters.Clear();
                // The reused command needs its parameters cleared and its type reset, so nothing
                // carries over from the company-info query.
                objSelectCommand.CommandType = CommandType.Text;

                // Each sales invoice A is joined to the documents whose ChungTuGocID points back
                // to it, and the goods lines come from those documents. Both date bounds are
                // inclusive, so a record stamped exactly at the period start or end is counted.
                if (objKhachHang == null)
                    objSelectCommand.CommandText = string.Format("SELECT D.Ten, E.Ma MaHang, E.Ten as TenHang,B.VatTuHangHoa1ID ,CAST(SUM(B.Value1) AS decimal(38,10)) TongSoLuong, CAST(SUM(B.Value7) AS decimal(38,10)) AS TongGiaTri, " +
                                                                "E.GiaBia, CAST(AVG(B.Value8) AS decimal(38,10)) AS ChietKhauTB, CAST(AVG(B.Value6) AS decimal(38,10)) AS GiaThanhToanTB " +
                                                                "FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID INNER JOIN KhoanMucChungTu B ON CT.ChungTuID = B.ChungTuID " +
                                                                "INNER JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVu1ID =D.ID " +
                                                                "INNER JOIN VatTuHangHoa E ON B.VatTuHangHoa1ID = E.ID " +
                                                                "WHERE A.LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE MA = 'HoaDonBanHang')" +
                                                                "AND {0} <= A.Ngay AND A.Ngay <= {1} " +
                                                                "GROUP BY B.VatTuHangHoa1ID,A.DoiTuongNghiepVu1ID, E.Ma, D.Ten,E.Ten, E.GiaBia " +
                                                                "HAVING SUM(B.Value1)>0",
                    new NullableDate(_KyBaoCao.ThoiDiemDau), new NullableDate(_KyBaoCao.ThoiDiemCuoi));
                else
                {
                    // This query matches the one above except for the customer filter. Grouping by
                    // item and customer gives one row per pair. For example, two lines with Value1
                    // of 3 and 5, Value7 of 300 and 500, and Value8 of 10 and 20 give TongSoLuong
                    // 8, TongGiaTri 800 and ChietKhauTB 15. That is a plain mean per line, not
                    // weighted by quantity. The CAST to decimal(38,10) makes the reader return
                    // System.Decimal, which the test and unboxing casts below need.
                    objSelectCommand.CommandText = string.Format("SELECT D.Ten, E.Ma MaHang, E.Ten as TenHang,B.VatTuHangHoa1ID ,CAST(SUM(B.Value1) AS decimal(38,10)) TongSoLuong, CAST(SUM(B.Value7) AS decimal(38,10)) AS TongGiaTri, " +
                                                                "E.GiaBia, CAST(AVG(B.Value8) AS decimal(38,10)) AS ChietKhauTB, CAST(AVG(B.Value6) AS decimal(38,10)) AS GiaThanhToanTB " +
                                                                "FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID INNER JOIN KhoanMucChungTu B ON CT.ChungTuID = B.ChungTuID " +
                                                                "INNER JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVu1ID =D.ID " +
                                                                "INNER JOIN VatTuHangHoa E ON B.VatTuHangHoa1ID = E.ID " +
                                                                "WHERE A.LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE MA = 'HoaDonBanHang')" +
                                                                "AND A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID  AND {0} <= A.Ngay AND A.Ngay <= {1} " +
                                                                "GROUP BY B.VatTuHangHoa1ID,A.DoiTuongNghiepVu1ID, E.Ma, D.Ten,E.Ten, E.GiaBia " +
                                                                "HAVING SUM(B.Value1)>0",
                        new NullableDate(_KyBaoCao.ThoiDiemDau), new NullableDate(_KyBaoCao.ThoiDiemCuoi));
                    // Only the customer goes in as a parameter. The two period dates are written
                    // into the SQL text by NullableDate's formatting.
                    objSelectCommand.Parameters.AddWithValue("@DoiTuongNghiepVuID", objKhachHang.ID);
                }

                // The reader holds the connection busy until it is closed, so no other command can
                // run on this connection in between.
                objReader = objSelectCommand.ExecuteReader();
                // Reading ends at the first row whose quantity total is not a decimal. HAVING
                // SUM(B.Value1) > 0 keeps null totals out of the result, so every returned row
                // normally passes this test.
                while (objReader.Read() && objReader["TongSoLuong"] is decimal)
                {
                    DataRow dr = dtKhoanMuc.NewRow();
                    dr["TenKhachHang"] = objReader["Ten"];
                    dr["MaVatTuHangHoa"] = objReader["MaHang"];
                    dr["TenVatTuHangHoa"] = objReader["TenHang"];
                    // These unboxing casts need non-null values. A null GiaBia or a null average
                    // makes the cast throw. The handler below then logs it, and no report is
                    // built.
                    dr["GiaBia"] = (decimal)objReader["GiaBia"];
                    dr["SoLuong"] = (decimal)objReader["TongSoLuong"];
                    dr["ChietKhauTB"] = (decimal)objReader["ChietKhauTB"];
                    dr["GiaThanhToanTB"] = (decimal)objReader["GiaThanhToanTB"];
                    dr["GiaTri"] = (decimal)objReader["TongGiaTri"];

                    // Each row is added only after all its casts succeed, so a failure never
                    // leaves a half-filled row in the table.
                    dtKhoanMuc.Rows.Add(dr);
                }
                // Closed once every row has been copied, before the report is built.
                objReader.Close();
                objReader = null;

                #endregion

                // _Report is assigned only when every step above succeeds. PrintReport relies on
                // its null check to skip the preview after a failure.
                _Report = new RptTongHopHangXuatBan();
                // Passes the whole DataSet with all three tables to the report, which binds to
                // them by table name.
                _Report.SetDataSource(dsReport);
            }
            catch (Exception ex)
            {
                // Shows the error to the user and logs it, then falls through to the finally
                // block.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // This runs even when Open failed. Closing an unopened SqlConnection does not
                // throw.
                objConnection.Close();
            }
        }

        /// <summary>
        /// Does nothing when no report exists, for example when PrepareDataForReport failed on its
        /// first run.
        /// </summary>
        protected override void PrintReport()
        {
            if (_Report != null)
            {
                // Opens the preview with a fixed title and the report built by
                // PrepareDataForReport.
                FrmPrintReport frm = new FrmPrintReport(_Report, "Tổng hợp hàng xuất bán");
                frm.Show();
            }
        }
        #endregion
    }
}
