/*
 * Shows one grid report's result table in a read-only grid with an auto-filter row and footer sums
 * on numeric columns. The constructor builds one grid column per table column and hides Guid
 * columns. It then wires the print, Excel and open-document buttons to In, XuatExcel and
 * MoChungTu. MoChungTu runs on a double-click or on its button and opens the document named by the
 * focused row's ChungTuID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ReportGenerators
{
    /// <summary>
    /// Kết quả của một báo cáo dạng lưới (FrmThamSoBaoCaoLuoi): lưới có dòng tổng các cột số,
    /// in kèm tên công ty, tiêu đề và kỳ báo cáo, xuất Excel; nhấp đúp dòng có ChungTuID để mở
    /// chứng từ.
    /// </summary>
    public class FrmKetQuaBaoCao : FrmSupportPrintableComponents
    {
        private GridControl gridControl;
        private GridView gridView;
        private DevExpress.XtraEditors.SimpleButton btnIn;
        private DevExpress.XtraEditors.SimpleButton btnXuatExcel;
        private DevExpress.XtraEditors.SimpleButton btnMoChungTu;
        private Label lblTieuDe;
        private string _TieuDe;
        private string _DieuKien;
        private string _ThongTinThem;
        /// <summary>
        /// Kept so MoChungTu can check for the ChungTuID column; the grid binds to this same table.
        /// </summary>
        private DataTable _KetQua;

        /// <summary>
        /// An empty table has no columns, so the grid is blank and "Mở chứng từ" is disabled.
        /// </summary>
        public FrmKetQuaBaoCao()
            : this("", "", "", new DataTable(), new string[0])
        {
        }

        public FrmKetQuaBaoCao(string tieuDe, string dieuKien, string thongTinThem, DataTable ketQua, string[] cotKhongCong)
        {
            _TieuDe = tieuDe;
            _DieuKien = dieuKien;
            _ThongTinThem = thongTinThem ?? "";
            _KetQua = ketQua;
            this.Text = tieuDe;
            // Must come before TaoNut, which places buttons relative to this height.
            this.ClientSize = new Size(1000, 640);
            this.StartPosition = FormStartPosition.CenterScreen;

            lblTieuDe = new Label();
            lblTieuDe.AutoSize = false;
            lblTieuDe.Location = new Point(12, 8);
            lblTieuDe.Size = new Size(976, 40);
            lblTieuDe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // The title "Sổ cái", condition "Tháng 1" and extra text "Số dư đầu kỳ: 0" give "SỔ
            // CÁI" on the first line and "Tháng 1   Số dư đầu kỳ: 0" on the second.
            lblTieuDe.Text = tieuDe.ToUpper() + "\r\n" + dieuKien + (_ThongTinThem.Length > 0 ? "   " + _ThongTinThem : "");

            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
            gridView.GridControl = gridControl;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridControl.Location = new Point(12, 52);
            gridControl.Size = new Size(976, 540);
            gridControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // A null list is treated as empty, so every numeric column gets a footer sum.
            List<string> khongCong = new List<string>(cotKhongCong ?? new string[0]);
            int thuTu = 0;
            foreach (DataColumn c in ketQua.Columns)
            {
                GridColumn col = new GridColumn();
                col.FieldName = c.ColumnName;
                col.Caption = c.ColumnName;
                col.Name = "col" + c.ColumnName;
                gridView.Columns.Add(col);
                // Guid columns stay in the view but hidden and take no visible index, so the
                // visible columns are numbered 0, 1, 2 in table order without gaps.
                if (c.DataType == typeof(Guid))
                {
                    col.Visible = false;
                    continue;
                }
                col.VisibleIndex = thuTu++;
                if (c.DataType == typeof(DateTime))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    col.DisplayFormat.FormatString = "dd/MM/yyyy";
                }
                else if (c.DataType == typeof(decimal) || c.DataType == typeof(double) || c.DataType == typeof(int) || c.DataType == typeof(long) || c.DataType == typeof(float))
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = "#,##0.##";
                    // The match is exact and case-sensitive against the column name, so callers
                    // must pass names exactly as the query returns them.
                    if (!khongCong.Contains(c.ColumnName))
                    {
                        col.SummaryItem.SummaryType = SummaryItemType.Sum;
                        col.SummaryItem.FieldName = c.ColumnName;
                        col.SummaryItem.DisplayFormat = "{0:#,##0.##}";
                    }
                }
            }
            gridControl.DataSource = ketQua;
            gridView.DoubleClick += new EventHandler(gridView_DoubleClick);

            btnIn = TaoNut("In", 12);
            btnXuatExcel = TaoNut("Xuất Excel", 95);
            btnMoChungTu = TaoNut("Mở chứng từ", 178);
            // Enabled only when the result has a ChungTuID column; MoChungTu checks again, so a
            // double-click on such a grid does nothing.
            btnMoChungTu.Enabled = ketQua.Columns.Contains("ChungTuID");
            btnIn.Click += delegate { In(); };
            btnXuatExcel.Click += delegate { XuatExcel(); };
            btnMoChungTu.Click += delegate { MoChungTu(); };
            // btnClose belongs to the base form; it is pinned bottom-right, while the three
            // buttons sit at x 12, 95 and 178 (77 wide plus a 6-pixel gap).
            btnClose.Location = new Point(this.ClientSize.Width - 89, this.ClientSize.Height - 35);

            this.Controls.Add(lblTieuDe);
            this.Controls.Add(gridControl);
        }

        /// <summary>
        /// Adds the button to the form itself, anchored bottom-left so it stays at the bottom when
        /// the form is resized.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton TaoNut(string text, int x)
        {
            DevExpress.XtraEditors.SimpleButton btn = new DevExpress.XtraEditors.SimpleButton();
            btn.Text = text;
            btn.Size = new Size(77, 23);
            btn.Location = new Point(x, this.ClientSize.Height - 35);
            btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>Lưới kết quả (để kiểm tra và để form con đọc dòng tổng).</summary>
        public GridView GridView { get { return gridView; } }

        public DataTable KetQua { get { return _KetQua; } }

        public void In()
        {
            try
            {
                // Errors are shown and logged instead of thrown, so callers such as the parameter
                // form's print handler continue.
                PrintWithHeader(true, gridControl, true, true, _TieuDe, _DieuKien, _ThongTinThem);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public void XuatExcel()
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel (*.xls)|*.xls";
                dlg.FileName = _TieuDe + ".xls";
                // Nothing is written when the user cancels the dialog.
                if (dlg.ShowDialog() == DialogResult.OK)
                    gridControl.ExportToXls(dlg.FileName);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            MoChungTu();
        }

        private void MoChungTu()
        {
            try
            {
                if (!_KetQua.Columns.Contains("ChungTuID")) return;
                int rowHandle = gridView.FocusedRowHandle;
                // A negative handle means no data row is focused, for example when the auto-filter
                // row has focus.
                if (rowHandle < 0) return;
                DataRow row = gridView.GetDataRow(rowHandle);
                // A DBNull ChungTuID is skipped, so rows without a document do nothing when
                // double-clicked.
                if (row != null && row["ChungTuID"] is Guid)
                    new OpenFormChungTu().ShowFormChungTuByLoai((Guid)row["ChungTuID"], _DanhSachChungTu);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
