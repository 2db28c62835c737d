/*
 * Collects a reporting period and one account from the lookup filled by
 * DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.NoiBang), builds a DsNhatKyChungTuSo10 dataset
 * for that account, and shows the resulting report in a print form. The Load handler fills and
 * trims the account lookup. PrepareDataForReport finds up to five counterpart accounts on each
 * side of the chosen account, fills one header row with their SoHieu codes and the balances, and
 * then adds one line row per matching entry. PrintReport shows _Report, so PrepareDataForReport
 * must run without error first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Collections;
using GeneralLibs;
using BasicForms;
using Lists;

namespace ReportGenerators.SoCai
{
    public class FrmThamSoNhatKyChungTuSo10 : FrmThamSoBaoCao
    {
        #region <Component Designer generated code>
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// After a pick, EditValue holds the account ID as a Guid because ValueMember is "ID";
        /// until then it holds the empty string set in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit cmbTaiKhoan;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        #endregion
        private System.ComponentModel.IContainer components = null;

        public FrmThamSoNhatKyChungTuSo10()
        {
            InitializeComponent();
        }

        private void FrmThamSoNhatKyChungTuSo10_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;

            // Picks the period entry at index month + 4, so March selects index 7. This relies on
            // the combo having at least 17 items, because December needs index 16.
            cmbKyBaoCao.SelectedIndex = CommonLib.GetSystemDateTime().Month + 4;

            // Binds the lookup to the account list, showing SoHieu and storing ID. This is what
            // lets PrepareDataForReport cast EditValue to Guid.
            DataView dataView = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.NoiBang)).DataView;
            cmbTaiKhoan.Properties.DataSource = dataView;
            cmbTaiKhoan.Properties.DisplayMember = "SoHieu";
            cmbTaiKhoan.Properties.ValueMember = "ID";

            // Shows only the colSoHieu and colTen columns with Vietnamese captions and hides every
            // other column. This depends on the grid's generated column names matching these
            // strings.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in cmbTaiKhoan.Properties.View.Columns)
            {
                switch (column.Name)
                {
                    case "colSoHieu":
                        column.Visible = true;
                        column.Caption = "Số hiệu";
                        break;
                    case "colTen":
                        column.Visible = true;
                        column.Caption = "Tên";
                        break;
                    default:
                        column.Visible = false;
                        break;
                }
            }
            cmbTaiKhoan.Properties.View.BestFitColumns();
        }

        protected override void PrepareDataForReport()
        {
            // The designer sets EditValue to "", so the Guid? cast yields null until an account is
            // chosen. The method then returns before any connection or dataset work.
            if (cmbTaiKhoan.EditValue as Guid? == null)
            {
                MessageBox.Show("Phải chọn tài khoản");
                cmbTaiKhoan.Focus();
                return;
            }
            // The connection is opened inside try, so the finally block closes it and clears ds on
            // both success and failure.
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10.DsNhatKyChungTuSo10 ds = new ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10.DsNhatKyChungTuSo10();
            try
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandTimeout = Config.TimeOut;
                SqlDataReader sqlReader = null;

                // Fills the ThoiDiemDau-independent ThongTinDoanhNghiep table from a stored
                // procedure on the same command. The command is then switched to text queries.
                sqlCommand.CommandText = "Select_ThongTinDoanhNghiep";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                new SqlDataAdapter(sqlCommand).Fill(ds.ThongTinDoanhNghiep);

                TaiKhoan taiKhoan = (TaiKhoan)DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoan.EditValue);

                ArrayList taiKhoanNos = new ArrayList();
                ArrayList taiKhoanCos = new ArrayList();

                // Collects distinct GhiCo account IDs from ButToan entries whose GhiNo side is the
                // chosen account. Only accounts with a null TaiKhoanChaID count, and both period
                // bounds are inclusive. With no ORDER BY, the server decides which five are kept
                // and in what order.
                sqlCommand.CommandText = string.Format("SELECT DISTINCT TOP 5 C.ID \n" +
                    "FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
                    "INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
                    "INNER JOIN TaiKhoan D ON C.ID = D.ID \n" +
                    "WHERE D.TaiKhoanChaID IS NULL AND B.ID = @TaiKhoanID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi");
                sqlCommand.CommandType = CommandType.Text;
                // The command object is reused for every query, so earlier parameters are cleared
                // before each new set is added.
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@TaiKhoanID", taiKhoan.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlReader = sqlCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    taiKhoanCos.Add(DanhMucTaiKhoan.Instance.GetByID((Guid)sqlReader["ID"]));
                }
                // Each reader is closed before the next ExecuteReader, because the command shares
                // a single connection.
                sqlReader.Close();

                // This is the mirror of the query above. It collects GhiNo account IDs from
                // entries whose GhiCo side is the chosen account, and those accounts fill
                // taiKhoanNos.
                sqlCommand.CommandText = string.Format("SELECT DISTINCT TOP 5 B.ID \n" +
                    "FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
                    "INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
                    "INNER JOIN TaiKhoan D ON B.ID = D.ID \n" +
                    "WHERE D.TaiKhoanChaID IS NULL AND C.ID = @TaiKhoanID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi");
                sqlCommand.CommandType = CommandType.Text;
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@TaiKhoanID", taiKhoan.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlReader = sqlCommand.ExecuteReader();
                while (sqlReader.Read())
                {
                    taiKhoanNos.Add(DanhMucTaiKhoan.Instance.GetByID((Guid)sqlReader["ID"]));
                }
                sqlReader.Close();

                // The single header row is added to the table first and filled afterwards. The
                // report reads the period name, the account code and the counterpart codes from
                // this row.
                DataRow row = ds.ChiTietNhatKyChungTuSo10.NewRow();
                ds.ChiTietNhatKyChungTuSo10.Rows.Add(row);
                row["KyBaoCao"] = _KyBaoCao.Ten;
                row["SoHieuTaiKhoanBaoCao"] = taiKhoan.SoHieu;

                // Slots with no counterpart get an empty string. If two accounts were found,
                // TaiKhoanCo1 and TaiKhoanCo2 get codes and TaiKhoanCo3 to TaiKhoanCo5 stay "".
                row["TaiKhoanCo1"] = taiKhoanCos.Count >= 1 ? (taiKhoanCos[0] as TaiKhoan).SoHieu : "";
                row["TaiKhoanCo2"] = taiKhoanCos.Count >= 2 ? (taiKhoanCos[1] as TaiKhoan).SoHieu : "";
                row["TaiKhoanCo3"] = taiKhoanCos.Count >= 3 ? (taiKhoanCos[2] as TaiKhoan).SoHieu : "";
                row["TaiKhoanCo4"] = taiKhoanCos.Count >= 4 ? (taiKhoanCos[3] as TaiKhoan).SoHieu : "";
                row["TaiKhoanCo5"] = taiKhoanCos.Count >= 5 ? (taiKhoanCos[4] as TaiKhoan).SoHieu : "";

                row["TaiKhoanNo1"] = taiKhoanNos.Count >= 1 ? (taiKhoanNos[0] as TaiKhoan).SoHieu : "";
                row["TaiKhoanNo2"] = taiKhoanNos.Count >= 2 ? (taiKhoanNos[1] as TaiKhoan).SoHieu : "";
                row["TaiKhoanNo3"] = taiKhoanNos.Count >= 3 ? (taiKhoanNos[2] as TaiKhoan).SoHieu : "";
                row["TaiKhoanNo4"] = taiKhoanNos.Count >= 4 ? (taiKhoanNos[3] as TaiKhoan).SoHieu : "";
                row["TaiKhoanNo5"] = taiKhoanNos.Count >= 5 ? (taiKhoanNos[4] as TaiKhoan).SoHieu : "";

                // Opening and closing balances come from CalculateSoDuSauBuTru at the two period
                // bounds. Both calls use the same open command.
                SoDuTaiKhoan soDuDauKy = SoDuTaiKhoan.CalculateSoDuSauBuTru(sqlCommand, _KyBaoCao.ThoiDiemDau, taiKhoan.ID);
                SoDuTaiKhoan soDuCuoiKy = SoDuTaiKhoan.CalculateSoDuSauBuTru(sqlCommand, _KyBaoCao.ThoiDiemCuoi, taiKhoan.ID);
                row["DuNoDauKy"] = soDuDauKy.DuNo;
                row["DuCoDauKy"] = soDuDauKy.DuCo;
                row["DuNoCuoiKy"] = soDuCuoiKy.DuNo;
                row["DuCoCuoiKy"] = soDuCuoiKy.DuCo;

                // The i < 5 bound keeps the generated column names within CoTaiKhoan1 to
                // CoTaiKhoan5. For i = 0, each amount goes to CoTaiKhoan1 and also to CongNo.
                for (int i = 0; i < taiKhoanCos.Count && i < 5; i++)
                {
                    TaiKhoan taiKhoanCo = taiKhoanCos[i] as TaiKhoan;

                    // Pairs the chosen account as GhiNo with counterpart i as GhiCo. Each matching
                    // ButToan becomes one KhoanMuc row.
                    sqlCommand.CommandText = string.Format("SELECT A.DienGiai, A.GiaTri \n" +
                        "FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
                        "INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
                        "WHERE B.ID = @TaiKhoanNoID AND C.ID = @TaiKhoanCoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi");
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@TaiKhoanNoID", taiKhoan.ID);
                    sqlCommand.Parameters.AddWithValue("@TaiKhoanCoID", taiKhoanCo.ID);
                    sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                    sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                    sqlReader = sqlCommand.ExecuteReader();
                    while (sqlReader.Read())
                    {
                        DataRow rowKhoanMuc = ds.KhoanMucNhatKyChungTuSo10.NewRow();
                        ds.KhoanMucNhatKyChungTuSo10.Rows.Add(rowKhoanMuc);

                        // The string and decimal casts throw if DienGiai or GiaTri is DBNull. That
                        // exception is caught below, which leaves _Report unset for this run.
                        rowKhoanMuc["DienGiai"] = (string)sqlReader["DienGiai"];
                        rowKhoanMuc["CoTaiKhoan" + (i + 1).ToString()] = (decimal)sqlReader["GiaTri"];
                        rowKhoanMuc["CongNo"] = (decimal)sqlReader["GiaTri"];
                    }
                    sqlReader.Close();
                }

                // This mirrors the loop above with the sides swapped: counterpart i is GhiNo and
                // the chosen account is GhiCo. Amounts go to NoTaiKhoan1 to NoTaiKhoan5 and to
                // CongCo.
                for (int i = 0; i < taiKhoanNos.Count && i < 5; i++)
                {
                    TaiKhoan taiKhoanNo = taiKhoanNos[i] as TaiKhoan;

                    sqlCommand.CommandText = string.Format("SELECT A.DienGiai, A.GiaTri \n" +
                        "FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
                        "INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
                        "WHERE B.ID = @TaiKhoanNoID AND C.ID = @TaiKhoanCoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi");
                    sqlCommand.CommandType = CommandType.Text;
                    sqlCommand.Parameters.Clear();
                    sqlCommand.Parameters.AddWithValue("@TaiKhoanNoID", taiKhoanNo.ID);
                    sqlCommand.Parameters.AddWithValue("@TaiKhoanCoID", taiKhoan.ID);
                    sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                    sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                    sqlReader = sqlCommand.ExecuteReader();
                    while (sqlReader.Read())
                    {
                        DataRow rowKhoanMuc = ds.KhoanMucNhatKyChungTuSo10.NewRow();
                        ds.KhoanMucNhatKyChungTuSo10.Rows.Add(rowKhoanMuc);

                        rowKhoanMuc["DienGiai"] = (string)sqlReader["DienGiai"];
                        rowKhoanMuc["NoTaiKhoan" + (i + 1).ToString()] = (decimal)sqlReader["GiaTri"];
                        rowKhoanMuc["CongCo"] = (decimal)sqlReader["GiaTri"];
                    }
                    sqlReader.Close();
                }

                // _Report is assigned only after every query has succeeded. PrintReport checks
                // this field before showing anything.
                _Report = new ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo10.RptNhatKyChungTuSo10();
                _Report.SetDataSource(ds);
            }
            catch (Exception ex)
            {
                // Any failure in the queries or casts is shown to the user and logged here instead
                // of propagating to the caller.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                sqlConnection.Close();
                ds.Clear();
            }
        }

        protected override void PrintReport()
        {
            // Nothing opens while _Report is null, which is the state before any successful
            // PrepareDataForReport run.
            if(_Report != null)
            {
                ReportTemplates.FrmPrintReport frmReport = new ReportTemplates.FrmPrintReport(_Report, "Nhật ký chứng từ số 10");
                frmReport.Show();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Places label5 and cmbTaiKhoan on panel1 below the inherited period and date controls,
        /// and wires the Load handler. Setting EditValue and NullText to "" leaves the account box
        /// empty at startup.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.cmbTaiKhoan = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.cmbTaiKhoan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();

            this.btnPreview.Location = new System.Drawing.Point(12, 128);

            this.btnClose.Location = new System.Drawing.Point(231, 128);

            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(96, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(181, 20);

            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(96, 31);
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(181, 20);

            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(96, 57);
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(181, 20);

            this.panel1.Controls.Add(this.cmbTaiKhoan);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Size = new System.Drawing.Size(282, 110);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label5, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.cmbTaiKhoan, 0);

            this.btnPrint.Location = new System.Drawing.Point(95, 128);

            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Crimson;
            this.label5.Location = new System.Drawing.Point(5, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Tài khoản";

            this.cmbTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoan.EditValue = "";
            this.cmbTaiKhoan.Location = new System.Drawing.Point(96, 83);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTaiKhoan.Properties.NullText = "";
            this.cmbTaiKhoan.Properties.View = this.gridView3;
            this.cmbTaiKhoan.Size = new System.Drawing.Size(181, 20);
            this.cmbTaiKhoan.TabIndex = 2017;

            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.ClientSize = new System.Drawing.Size(306, 163);
            this.Name = "FrmThamSoNhatKyChungTuSo10";
            this.Text = "Tham số báo cáo - NKCT số 10";
            this.Load += new System.EventHandler(this.FrmThamSoNhatKyChungTuSo10_Load);

            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTaiKhoan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();

            this.ResumeLayout(false);
        }
        #endregion
    }
}
