/*
 * Edits one month's attendance sheet in a banded DevExpress grid, with two rows per user (Buoi
 * holding "Sáng" or "Chiều"), one text column per calendar day and a band of read-only totals.
 * Load sets the month and year spinners from the passed sheet or from today, builds the columns
 * with InitGrid and binds the grid to the sheet's detail DataTable, creating the rows itself when
 * no sheet was given. Changing either spinner rebuilds the columns and the legend panel but keeps
 * the bound data. Editing a day cell recounts that row's totals, and CustomDrawCell colors each
 * day code as it is drawn. Saving writes the header if it is absent and every changed detail row
 * in one SQL transaction; the preview button prints the grid with a title and header line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Editor form built on FrmBaseEditForm; _EditState, btnSave, btnClose, btnLuuThem, lblTitle
    /// and divBottom come from that base.
    /// </summary>
    public class FrmEditKhoanMucBangChamCong : FrmBaseEditForm
    {
        // =====================================================================
        // BẢNG KÝ HIỆU
        // =====================================================================
        private static readonly string[,] KyHieu = new string[,]
        {
            {"Chủ nhật",                        "CN"},
            {"Nghỉ lễ",                          "NL"},
            {"Nghỉ không lương",                 "K"},
            {"Nghỉ phép",                        "P"},
            {"Làm đủ 1 ngày công",               "X"},
            {"Trực, Tăng cường",                 "TR"},
            {"Nghỉ bù",                          "NB"},
            {"Nghỉ ốm",                          "NO"},
            {"Nghỉ chế độ, ma chay, đám hỉ",    "CD/H"},
            {"Thai sản",                         "TS"},
        };

        private static readonly Color ColorX  = Color.Black;
        private static readonly Color ColorRed = Color.Crimson;
        private static readonly Color ColorCN  = Color.FromArgb(180, 0, 0);

        // =====================================================================
        // FIELDS
        // =====================================================================
        private BangChamCong _BangChamCong;
        /// <summary>
        /// Holds the legend panel currently on the form, so that the next BuildKyHieuPanel call can
        /// remove and dispose it before adding a new one.
        /// </summary>
        Panel _pnlKyHieu;
        private IContainer components = null;
        private GridControl gridControl1;
        /// <summary>
        /// Returns the grid's data source only when it is a DataTable, otherwise null; the save
        /// loop iterates this table.
        /// </summary>
        private DataTable _GridDataSouce => gridControl1.DataSource is DataTable
            ? gridControl1.DataSource as DataTable : null;
        private BandedGridView bandedGridView1;
        NumericUpDown nmrNam;
        DevExpress.XtraEditors.LabelControl labelControl2;
        NumericUpDown nmrThang;
        DevExpress.XtraEditors.LabelControl labelControl1;
        protected DevExpress.XtraEditors.SimpleButton btnSaveLedger;
        public DevExpress.XtraEditors.TextEdit txtGhiChu;
        private DevExpress.XtraEditors.LabelControl label3;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        /// <summary>
        /// True while Load is setting the spinner values, so nudThang_ValueChanged does not rebuild
        /// the grid before the data is bound.
        /// </summary>
        private bool isInitializing = false;

        // =====================================================================
        // CONSTRUCTOR
        // =====================================================================
        public FrmEditKhoanMucBangChamCong(BangChamCong bangChamCong)
        {
            InitializeComponent();
            _BangChamCong = bangChamCong;
            // Both spinners share one handler, so a change to either the month or the year
            // rebuilds the day columns.
            nmrThang.ValueChanged += nudThang_ValueChanged;
            nmrNam.ValueChanged += nudThang_ValueChanged;
        }

        /// <summary>
        /// Stores the state in _EditState, which the save handler reads to decide whether to run
        /// the duplicate-period check, then passes it to the base form. CreatingNew enables the
        /// spinners and the note box; Modifying disables them, so an existing sheet keeps its
        /// period. Any exception is shown in a message box instead of being rethrown.
        /// </summary>
        private void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                        nmrThang.Enabled = nmrNam.Enabled = txtGhiChu.Enabled = true;
                        break;
                    case EditState.Modifying:
                        nmrThang.Enabled = nmrNam.Enabled = txtGhiChu.Enabled = false;
                        break;
                    case EditState.Saved://xoa
                        btnSave.ImageIndex = 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi trạng thái phiếu.\n" + ex.Message);
            }
        }

        private void FrmEditKhoanMucBangChamCong_Load(object sender, EventArgs e)
        {
            // Assigning the spinner values below raises ValueChanged; the flag makes the handler
            // return early, and InitGrid runs once explicitly afterwards.
            isInitializing = true;
            if (_BangChamCong != null)
            {
                nmrThang.Value = _BangChamCong.Thang;
                nmrNam.Value = _BangChamCong.Nam;
            }
            else
            {
                nmrThang.Value = DateTime.Now.Month;
                nmrNam.Value = DateTime.Now.Year;
            }

            // InitGrid reads both spinners, so it must run after they hold the sheet's period or
            // the current one.
            InitGrid();

            if (_BangChamCong != null)
            {
                // An existing sheet loads its detail rows, and the grid binds straight to that
                // DataTable, so grid edits change those rows.
                SetEditState(EditState.Modifying);
                _BangChamCong.LoadKhoanMuc();
                gridControl1.DataSource = _BangChamCong._DanhSachKhoanMucBangChamCong.DataTable;
            }
            else
            {
                SetEditState(EditState.CreatingNew);
                // With no sheet passed in, a new one is created here; its ID is stamped on each
                // seeded row, and the save handler later re-stamps the rows with the ID of
                // whichever header it saves.
                _BangChamCong = DanhMucBangChamCong.Instance.NewDoiTuong();
                _BangChamCong.LoadKhoanMuc();
                gridControl1.DataSource = _BangChamCong._DanhSachKhoanMucBangChamCong.DataTable;

                // For each user except the one whose UserName matches the literal, two rows are
                // added, one for each value of Buoi. Because they are added to the DataTable their
                // RowState is Added, so the save loop writes them even if no cell is edited.
                foreach (User item in UserList.Instance.Values)
                {
                    if (item.UserName != "SupAdmin")
                    {
                        KhoanMucBangChamCong kmBuoiSang = _BangChamCong._DanhSachKhoanMucBangChamCong.NewDoiTuong();
                        kmBuoiSang.UserID = item.ID;
                        kmBuoiSang.HoTen = item.FullName;
                        kmBuoiSang.Buoi = "Sáng";
                        kmBuoiSang.BangChamCongID = _BangChamCong.ID;
                        _BangChamCong._DanhSachKhoanMucBangChamCong.DataTable.Rows.Add(kmBuoiSang.DataRow);

                        KhoanMucBangChamCong kmBuoiChieu = _BangChamCong._DanhSachKhoanMucBangChamCong.NewDoiTuong();
                        kmBuoiChieu.UserID = item.ID;
                        kmBuoiChieu.HoTen = item.FullName;
                        kmBuoiChieu.Buoi = "Chiều";
                        kmBuoiChieu.BangChamCongID = _BangChamCong.ID;
                        _BangChamCong._DanhSachKhoanMucBangChamCong.DataTable.Rows.Add(kmBuoiChieu.DataRow);
                    }
                }
            }

            isInitializing = false;
            // Sizes the columns to their captions and content once the data is bound.
            bandedGridView1.BestFitColumns();
        }

        // =====================================================================
        // KHỞI TẠO GRID - có Banded Headers
        // =====================================================================
        private void InitGrid()
        {
            // Xóa cấu hình cũ
            bandedGridView1.Bands.Clear();
            // InitGrid can run many times, once per period change, so bands and columns are
            // cleared first to avoid duplicates. The 40-pixel header height leaves room for the
            // two-line day captions.
            bandedGridView1.Columns.Clear();
            bandedGridView1.ColumnPanelRowHeight = 40;

            // -----------------------------------------------------------------
            // BAND 1: Thông tin (2 cột cố định bên trái)
            // -----------------------------------------------------------------
            GridBand bandInfo = new GridBand
            {
                Caption        = "Thông tin",
                Fixed          = FixedStyle.Left,
                AppearanceHeader = { ForeColor = System.Drawing.Color.DarkSlateBlue, Options = { UseForeColor = true } }
            };
            bandedGridView1.Bands.Add(bandInfo);

            // Hidden column so UserID stays in the view's column set without being shown.
            AddBandedColumn(bandInfo, "UserID", "UserID", false, 0);

            // Read-only, and the primary sort key in ascending display-text order. AllowMerge lets
            // adjacent equal names, such as a user's two rows, be merged when the view merges
            // cells.
            var colHoTen = AddBandedColumn(bandInfo, "HoTen", "Họ và tên", true, 150);
            colHoTen.OptionsColumn.AllowEdit  = false;
            colHoTen.OptionsColumn.AllowMerge = DefaultBoolean.True;
            colHoTen.SortMode    = ColumnSortMode.DisplayText;
            colHoTen.SortOrder   = ColumnSortOrder.Ascending;
            colHoTen.SortIndex   = 0;

            // Secondary sort, descending by display text, so within one name "Sáng" sorts before
            // "Chiều".
            var colBuoi = AddBandedColumn(bandInfo, "Buoi", "Buổi", true, 60);
            colBuoi.OptionsColumn.AllowEdit = false;
            colBuoi.SortMode    = ColumnSortMode.DisplayText;
            colBuoi.SortOrder   = ColumnSortOrder.Descending;
            colBuoi.SortIndex   = 1;

            // -----------------------------------------------------------------
            // BAND 2: Các ngày trong tháng (2 dòng header, mỗi cột = 1 ngày)
            // -----------------------------------------------------------------
            GridBand bandNgay = new GridBand
            {
                Caption = "Ngày trong tháng",
                AppearanceHeader =
                {
                    ForeColor = System.Drawing.Color.White,
                    BackColor = System.Drawing.Color.SteelBlue,
                    Font      = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold),
                    Options   = { UseForeColor = true, UseBackColor = true, UseFont = true }
                }
            };
            bandedGridView1.Bands.Add(bandNgay);

            // nam takes the nmrThang value and is passed as DaysInMonth's month argument, while
            // year takes nmrNam. Example: nmrThang 2 and nmrNam 2024 give soNgay 29.
            int nam      = (int)nmrThang.Value;
            int year     = (int)nmrNam.Value;
            int soNgay   = DateTime.DaysInMonth(year, nam);
            string[] thuVN = { "CN", "T2", "T3", "T4", "T5", "T6", "T7" };

            // Always 31 columns, Ngay1 to Ngay31, so field names stay fixed whatever the month;
            // days past soNgay are created but hidden.
            for (int i = 1; i <= 31; i++)
            {
                bool coNgay = i <= soNgay;
                string caption;

                if (coNgay)
                {
                    // DayOfWeek numbers Sunday as 0, which lines up with thuVN[0] = "CN". Example:
                    // 1 February 2024 is a Thursday (4), so the caption is "1\nT5".
                    DateTime ngay = new DateTime(year, nam, i);
                    string thu    = thuVN[(int)ngay.DayOfWeek];
                    caption = i + "\n" + thu;   // dòng 1: số ngày, dòng 2: thứ
                }
                else
                {
                    caption = i.ToString();
                }

                // Visible only when the day exists in the month; with soNgay 29, columns Ngay30
                // and Ngay31 get plain captions and stay hidden.
                var col = AddBandedColumn(bandNgay, "Ngay" + i, caption, coNgay, 34);
                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                col.AppearanceCell.TextOptions.HAlignment   = HorzAlignment.Center;

                // Màu nền theo Chủ nhật / Thứ 7
                if (coNgay)
                {
                    // Sunday columns get a crimson header and a pink cell tint, and Saturday
                    // columns get orange ones. CustomDrawCell recognises Sunday columns by this
                    // exact pink value, so the two places must change together.
                    DateTime ngay = new DateTime(year, nam, i);
                    if (ngay.DayOfWeek == DayOfWeek.Sunday)
                    {
                        col.AppearanceHeader.ForeColor = Color.Crimson;
                        col.AppearanceHeader.Options.UseForeColor = true;
                        col.AppearanceCell.BackColor = Color.FromArgb(255, 220, 220);
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                    else if (ngay.DayOfWeek == DayOfWeek.Saturday)
                    {
                        col.AppearanceHeader.ForeColor = Color.DarkOrange;
                        col.AppearanceHeader.Options.UseForeColor = true;
                        col.AppearanceCell.BackColor = Color.FromArgb(255, 240, 210);
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Đăng ký tô màu ô ký hiệu (X, NO, NB,...)
            bandedGridView1.CustomDrawCell -= BandedGridView1_CustomDrawCell;
            // InitGrid runs on every period change; removing the handler before adding it keeps
            // exactly one subscription.
            bandedGridView1.CustomDrawCell += BandedGridView1_CustomDrawCell;

            // -----------------------------------------------------------------
            // BAND 3: Tính công (cột công thức - đỏ, read-only)
            // -----------------------------------------------------------------
            GridBand bandApDung = new GridBand
            {
                Caption = "Tính công",
                AppearanceHeader =
                {
                    ForeColor = System.Drawing.Color.White,
                    BackColor = System.Drawing.Color.OrangeRed,
                    Font      = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold),
                    Options   = { UseForeColor = true, UseBackColor = true, UseFont = true }
                }
            };
            bandedGridView1.Bands.Add(bandApDung);

            System.Drawing.Color hdrColor = System.Drawing.Color.DarkRed;

            // Each total column is read-only and is filled only by RecalculateRow, which counts
            // the code named in its caption.
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiOm",       "Nghỉ ốm\n(NO)",                       true, 62)).OptionsColumn.AllowEdit = false;
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiDo",        "Nghỉ bù\n(NB)",                        true, 62)).OptionsColumn.AllowEdit = false;
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiKhongLuong","Không lương\n(K)",                     true, 62)).OptionsColumn.AllowEdit = false;
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiLe",        "Nghỉ lễ\n(NL)",                        true, 62)).OptionsColumn.AllowEdit = false;
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongTruc",          "Tăng cường\n(TR)",                true, 62)).OptionsColumn.AllowEdit = false;
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiPhep",      "Nghỉ phép\n(P)",                       true, 62)).OptionsColumn.AllowEdit = false;

            // Ngày làm việc — màu xanh lá
            var colNgayLV = AddBandedColumn(bandApDung, "TongNgayLamViec", "Ngày làm việc\n(X)", true, 70);
            // Working-day total, styled green instead of with ApplyRedHeader, and also read-only.
            colNgayLV.OptionsColumn.AllowEdit = false;
            colNgayLV.AppearanceHeader.ForeColor    = System.Drawing.Color.DarkGreen;
            colNgayLV.AppearanceHeader.BackColor    = System.Drawing.Color.LightGreen;
            colNgayLV.AppearanceHeader.Font         = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            colNgayLV.AppearanceHeader.Options.UseForeColor  = true;
            colNgayLV.AppearanceHeader.Options.UseBackColor  = true;
            colNgayLV.AppearanceHeader.Options.UseFont       = true;
            colNgayLV.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;

            // Counts the cells holding CD, H or TS, as RecalculateRow shows.
            ApplyRedHeader(AddBandedColumn(bandApDung, "TongNghiCheDo",    "Chế độ/Học\nThai sản (CD/H/TS)",       true, 80)).OptionsColumn.AllowEdit = false;

            // -----------------------------------------------------------------
            // Panel Ký hiệu
            // -----------------------------------------------------------------
            BuildKyHieuPanel();
        }

        // =====================================================================
        // HELPER: style đỏ cho header band Tính công
        // =====================================================================
        private BandedGridColumn ApplyRedHeader(BandedGridColumn col)
        {
            // Returns the same column so a call can be chained straight onto AddBandedColumn and
            // its options set in one statement.
            col.AppearanceHeader.ForeColor                    = System.Drawing.Color.DarkRed;
            col.AppearanceHeader.Font                         = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            col.AppearanceHeader.Options.UseForeColor         = true;
            col.AppearanceHeader.Options.UseFont              = true;
            col.AppearanceHeader.TextOptions.HAlignment       = HorzAlignment.Center;
            return col;
        }

        // =====================================================================
        // XÂY DỰNG PANEL KÝ HIỆU
        // =====================================================================
        private void BuildKyHieuPanel()
        {
            // Xóa panel cũ nếu đã tồn tại (khi nudThang_ValueChanged gọi InitGrid lại)
            if (_pnlKyHieu != null)
            {
                // Removes the previous panel from the form and disposes it, so repeated rebuilds
                // do not stack panels.
                this.Controls.Remove(_pnlKyHieu);
                _pnlKyHieu.Dispose();
            }

            // Tạo panel mới
            _pnlKyHieu = new Panel();
            _pnlKyHieu.AutoSize    = false;
            _pnlKyHieu.BorderStyle = BorderStyle.FixedSingle;
            _pnlKyHieu.BackColor   = System.Drawing.Color.FromArgb(255, 255, 245);

            const int rowH = 18, colW = 300, xPad = 8;
            const int n = 2; // số cột hiển thị trong panel
            int total    = KyHieu.GetLength(0);
            // Entries are laid out column by column. With 10 rows in KyHieu and n = 2, perCol =
            // ceil(10 / 2.0) = 5.
            int perCol   = (int)Math.Ceiling(total / (double)n);

            // Tiêu đề
            Label lblTitle2 = new Label();
            lblTitle2.Text     = "Ký hiệu chấm công:";
            lblTitle2.Font     = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Bold);
            lblTitle2.ForeColor= Color.DarkBlue;
            lblTitle2.AutoSize = true;
            lblTitle2.Location = new System.Drawing.Point(xPad, 4);
            _pnlKyHieu.Controls.Add(lblTitle2);

            // Entries start below the title: 4 + 18 + 2 = 24.
            int startY = 4 + rowH + 2;

            for (int i = 0; i < total; i++)
            {
                // Example: i = 7 with perCol 5 gives col 1 and row 2, so x = 8 + 300 = 308 and y =
                // 24 + 2 * 18 = 60.
                int col   = i / perCol;
                int row   = i % perCol;
                int x     = xPad + col * colW;
                int y     = startY + row * rowH;

                string kyHieu = KyHieu[i, 0];
                string gtri   = KyHieu[i, 1];

                // Tên ký hiệu
                Label lblKH = new Label();
                lblKH.Text     = "- " + kyHieu+":";
                lblKH.Font     = new System.Drawing.Font("Arial", 8F);
                lblKH.AutoSize = true;
                lblKH.Location = new System.Drawing.Point(x, y);
                _pnlKyHieu.Controls.Add(lblKH);

                // Giá trị ký hiệu (màu đỏ)
                Label lblGT = new Label();
                lblGT.Text      = gtri;
                lblGT.Font      = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
                lblGT.ForeColor = Color.Crimson;
                lblGT.AutoSize  = true;
                // The code label sits 230 pixels right of the description inside the same
                // 300-pixel column.
                lblGT.Location  = new System.Drawing.Point(x + 230, y);
                _pnlKyHieu.Controls.Add(lblGT);
            }

            // Kích thước panel
            int totalW = colW * n + xPad * 2 + 60;
            // With the values above, the panel measures 300 * 2 + 16 + 60 = 676 by 24 + 5 * 18 + 8
            // = 122 pixels.
            int totalH = startY + perCol * rowH + 8;
            _pnlKyHieu.Size = new System.Drawing.Size(totalW, totalH);

            // Chỉ anchor trái + dưới, X được gán thủ công trong PositionKyHieuPanel
            _pnlKyHieu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // Added to the form itself, not inside the grid, and brought to the top of the
            // z-order.
            this.Controls.Add(_pnlKyHieu);
            _pnlKyHieu.BringToFront();

            // Đăng ký reposition khi gridControl1 thay đổi kích thước
            gridControl1.SizeChanged -= GridControl1_SizeChanged;
            // The grid is anchored on all four sides, so form resizes change its size; this
            // handler then moves the panel to follow the grid's bottom edge.
            gridControl1.SizeChanged += GridControl1_SizeChanged;

            // Định vị lần đầu
            PositionKyHieuPanel();
        }

        private void PositionKyHieuPanel()
        {
            if (_pnlKyHieu == null) return;
            // X: ngay sát mép trái của gridControl1, Y: ngay dưới gridControl1
            int x = gridControl1.Left;
            // Example: the designer places the grid at (12, 54) with height 360, so its bottom is
            // 414 and the panel goes to (12, 418).
            int y = gridControl1.Bottom + 4;
            _pnlKyHieu.Location = new System.Drawing.Point(x, y);
        }

        private void GridControl1_SizeChanged(object sender, EventArgs e)
        {
            // Only repositions the panel; its size and contents stay the same.
            PositionKyHieuPanel();
        }

        // =====================================================================
        // HELPER: Thêm cột vào Band
        // =====================================================================
        private BandedGridColumn AddBandedColumn(GridBand band,
            string fieldName, string caption, bool visible, int width)
        {
            // Creates the column and adds it both to the band, which places it under that band's
            // header, and to the view's column collection, which the caller then configures.
            var col = new BandedGridColumn();
            col.FieldName = fieldName;
            col.Caption   = caption;
            col.Visible   = visible;
            col.Width     = width;

            band.Columns.Add(col);
            bandedGridView1.Columns.Add(col);
            return col;
        }

        // =====================================================================
        // KHI THAY ĐỔI THÁNG / NĂM → dựng lại cột
        // =====================================================================
        private void nudThang_ValueChanged(object sender, EventArgs e)
        {
            // Skips the rebuild while Load is assigning the spinners; otherwise both columns and
            // legend are recreated for the new period, and the bound rows keep their values.
            if (isInitializing) return;
            InitGrid();
            bandedGridView1.BestFitColumns();
        }

        // =====================================================================
        // TÔ MÀU Ô KÝ HIỆU
        // =====================================================================
        private void BandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only day columns are colored; the total fields start with "Tong" and are left alone.
            if (!e.Column.FieldName.StartsWith("Ngay")) return;

            // Trimmed and upper-cased so that " x" and "X" draw alike; empty or null cells keep
            // default drawing.
            string val = e.CellValue != null
                ? e.CellValue.ToString().Trim().ToUpper()
                : "";

            if (string.IsNullOrEmpty(val)) return;

            Color  fg;
            System.Drawing.FontStyle font = System.Drawing.FontStyle.Regular;

            // X draws black bold, the listed absence codes crimson bold, and any other non-empty
            // text dim gray italic.
            switch (val)
            {
                case "X":
                    fg   = Color.Black;
                    font = System.Drawing.FontStyle.Bold;
                    break;
                case "NO":  case "NB":  case "K": case "NL":
                case "TR":  case "P":   case "CD": case "H": case "CĐH": case "TS":
                    fg   = Color.Crimson;
                    font = System.Drawing.FontStyle.Bold;
                    break;
                default:
                    fg   = Color.DimGray;
                    font = System.Drawing.FontStyle.Italic;
                    break;
            }

            e.Appearance.ForeColor = fg;
            // Keeps the family and size of the current font and changes only its style, falling
            // back to the system default font when the appearance has none.
            e.Appearance.Font      = new System.Drawing.Font(e.Appearance.Font ?? System.Drawing.SystemFonts.DefaultFont, font);

            // Tô chữ đỏ đậm cho ô CN
            if (e.Column.AppearanceCell.Options.UseBackColor &&
                e.Column.AppearanceCell.BackColor == Color.FromArgb(255, 220, 220) &&
                val != "X")
            {
                // The column is taken to be a Sunday when its cell tint equals the exact pink
                // InitGrid sets for Sundays; on such columns every code except X turns dark red.
                e.Appearance.ForeColor = Color.FromArgb(180, 0, 0);
            }

            // Leaves drawing to the grid, which then uses the modified appearance.
            e.Handled = false; // vẫn để GridView tự vẽ ô (không custom draw hoàn toàn)
        }

        // =====================================================================
        // TỰ ĐỘNG TÍNH CÔNG
        // =====================================================================
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only edits in day columns recount the row; edits elsewhere leave the totals as they
            // are.
            if (e.Column.FieldName.StartsWith("Ngay"))
                RecalculateRow(e.RowHandle);
        }

        /// <summary>
        /// Đếm số ngày theo từng ký hiệu (NO, NB, K, NL, TR, P, X, CD/H/TS)
        /// trên một dòng và ghi vào các cột tổng.
        /// </summary>
        private void RecalculateRow(int rowHandle)
        {
            // Reads the underlying DataRow; a handle without one, such as a group row, gives null
            // and nothing is recounted.
            DataRow row = bandedGridView1.GetDataRow(rowHandle);
            if (row == null) return;

            // Counts only the days in the selected month, so values left in hidden columns past
            // soNgay are ignored.
            int soNgay = DateTime.DaysInMonth((int)nmrNam.Value, (int)nmrThang.Value);

            double tongNO = 0, tongNB = 0, tongNK = 0, tongNL = 0, tongTruc = 0, tongNP = 0;
            double tongX  = 0;   // ngay lam viec (X)
            double tongCD = 0;   // ngay CD

            for (int i = 1; i <= soNgay; i++)
            {
                string val = row["Ngay" + i] != DBNull.Value
                    ? row["Ngay" + i].ToString().Trim().ToUpper()
                    : "";

                // Each day adds at most one to one total. Example: Ngay1 "x", Ngay2 "NO", Ngay3
                // "TS", Ngay4 "H" give tongX 1, tongNO 1 and tongCD 2; values outside these eight
                // branches add to none.
                if (val == "NO")  tongNO++;
                else if (val == "NB") tongNB++;
                else if (val == "K")  tongNK++;
                else if (val == "NL") tongNL++;
                else if (val == "TR") tongTruc++;
                else if (val == "P")  tongNP++;
                else if(val == "X") tongX++;
                else if (val == "CD" || val == "H"||val == "TS") tongCD++;
            }

            // A zero total is stored as DBNull so the cell shows empty instead of 0.
            row["TongNghiOm"]           = tongNO > 0 ? (object)tongNO : DBNull.Value;
            row["TongNghiDo"]           = tongNB > 0 ? (object)tongNB : DBNull.Value;
            row["TongNghiKhongLuong"]   = tongNK > 0 ? (object)tongNK : DBNull.Value;
            row["TongNghiLe"]           = tongNL > 0 ? (object)tongNL : DBNull.Value;
            row["TongTruc"]             = tongTruc > 0 ? (object)tongTruc : DBNull.Value;
            row["TongNghiPhep"]         = tongNP > 0 ? (object)tongNP : DBNull.Value;
            row["TongNgayLamViec"]      = tongX > 0 ? (object)tongX : DBNull.Value;
            row["TongNghiCheDo"]        = tongCD > 0 ? (object)tongCD : DBNull.Value;
        }

        // =====================================================================
        // LƯU
        // =====================================================================
        private void btnSaveLedger_Click(object sender, EventArgs e)
        {
            // Commits any open cell editor and the focused row into the DataRow first, so an edit
            // still in progress is saved.
            this.bandedGridView1.PostEditor();
            this.bandedGridView1.UpdateCurrentRow();

            // The connection is opened only after validation; finally closes it on every path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tx = null;
            try
            {
                // Validation failures throw CustomException into the catch, which shows the
                // message; no transaction exists yet, so nothing is rolled back.
                int thang = CommonLib.convertInt(this.nmrThang.Value);
                int nam = CommonLib.convertInt(this.nmrNam.Value);

                // === Validate ===
                if (thang < 1 || thang > 12)
                {
                    this.nmrThang.Focus();
                    throw new CustomException(String.Format("Tháng phải từ 1 đến 12"));
                }

                // The year must be within one of the current year; with current year Y, only Y -
                // 1, Y and Y + 1 pass.
                if (Math.Abs(DateTime.Now.Year - nam) > 1)
                {
                    this.nmrNam.Focus();
                    throw new CustomException(String.Format("Năm phải trong khoảng trên dưới 1 năm với thời điểm hiện tại."));
                }
                    
                conn.Open();
                // The header insert and every detail write share this transaction through the one
                // command, so they commit or roll back together.
                tx = conn.BeginTransaction();

                SqlCommand command = conn.CreateCommand();
                command.Transaction = tx;

                // Only a new sheet is checked for another header with the same month and year;
                // finding one throws and stops the save.
                if (this._EditState == EditState.CreatingNew)
                {
                    command.CommandText = String.Format(
                        "SELECT Count(*) AS NumOfRow FROM BangChamCong WHERE Thang = {0} AND Nam = {1}",
                        thang, nam);
                    SqlDataReader dt = command.ExecuteReader();
                    if (dt.Read())
                    {
                        if ((int)dt["NumOfRow"] > 0)
                        {
                            dt.Close();
                            throw new Exception(String.Format(
                                "Đã có Bảng chấm công tháng {0}/{1} tồn tại.", thang, nam));
                        }
                        else
                            dt.Close();
                    }
                    else
                        dt.Close();
                }

                // When the header is not yet stored, a new header object replaces _BangChamCong,
                // takes the spinners, note, current user's name and current time, and is inserted.
                // The creator name is empty when no user is logged in.
                if (!DanhMucDoiTuong.CheckExistInDB(this._BangChamCong, "BangChamCong"))
                {
                    String nguoiTao = User.CurUser != null ? User.CurUser.FullName : "";
                    _BangChamCong = DanhMucBangChamCong.Instance.NewDoiTuong();
                    this._BangChamCong.Thang = (int)nmrThang.Value;
                    this._BangChamCong.Nam = (int)nmrNam.Value;
                    this._BangChamCong.NguoiTao = nguoiTao;
                    this._BangChamCong.GhiChu = txtGhiChu.Text;
                    this._BangChamCong.NgayTao = DateTime.Now;
                    this._BangChamCong.InsertToDB(command);
                }

                // Writes only rows whose RowState is not Unchanged, so untouched rows cause no
                // database work.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        KhoanMucBangChamCong detailKM = new KhoanMucBangChamCong(row);
                        // Re-stamps each row with the ID of the header saved above, which may
                        // differ from the ID set when the row was seeded.
                        detailKM.BangChamCongID = this._BangChamCong.ID;
                        detailKM.InsertOrUpdate(command);
                    }
                }

                // After commit the form returns DialogResult.OK and closes; if anything throws
                // first, the transaction is rolled back and the form stays open.
                tx.Commit();
                MessageBox.Show("Lưu thành công!", "Thông báo",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();

            }
            catch (Exception ex)
            {
                if (tx != null)
                    tx.Rollback();
                MessageBox.Show("Lỗi lưu dữ liệu: " + ex.Message, "Lỗi",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
            }
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Best-fits the columns and turns off print AutoWidth, so the printout keeps the
                // fitted widths instead of squeezing them to the page.
                var bandedGrid = gridControl1.MainView as BandedGridView;
                if (bandedGrid != null)
                {
                    bandedGrid.BestFitColumns();
                    bandedGrid.OptionsPrint.AutoWidth = false;
                }
                else
                {
                    var gridView = gridControl1.MainView as GridView;
                    if (gridView != null)
                    {
                        gridView.BestFitColumns();
                        gridView.OptionsPrint.AutoWidth = false;
                    }
                }

                // The header line joins the month, the year and the note text, e.g. "Tháng 3 - năm
                // 2024 - " followed by the note.
                string header = "Tháng " + nmrThang.Value.ToString() + " - năm " + nmrNam.Value.ToString() + " - " + txtGhiChu.Text;
                string footer = "";
                bandedGridView1.OptionsPrint.MaxMergedCellHeight = -1;
                // Printing is done by the base form's PrintWithHeaderAndFooter with the fixed
                // title; any exception is logged and shown through FrmExceptionNotifier.
                PrintWithHeaderAndFooter(true, gridControl1, true, true, "BẢNG CHẤM CÔNG", header, footer,"", "");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }



        /// <summary>
        /// Disposes the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The month spinner is limited to 1 through 12 and the year spinner to
        /// 2000 through 2100; btnSave is hidden, so saving runs through btnSaveLedger. The Load and
        /// CellValueChanged handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditKhoanMucBangChamCong));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.nmrNam = new System.Windows.Forms.NumericUpDown();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.nmrThang = new System.Windows.Forms.NumericUpDown();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveLedger = new DevExpress.XtraEditors.SimpleButton();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(0, 536);
            this.divBottom.Size = new System.Drawing.Size(1116, 17);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(410, 248);
            this.btnSave.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(1037, 560);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(661, 303);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1116, 24);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.Location = new System.Drawing.Point(12, 54);
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1088, 360);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanged);
            // 
            // nmrNam
            // 
            this.nmrNam.Location = new System.Drawing.Point(161, 26);
            this.nmrNam.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nmrNam.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.nmrNam.Name = "nmrNam";
            this.nmrNam.Size = new System.Drawing.Size(70, 21);
            this.nmrNam.TabIndex = 2010;
            this.nmrNam.Value = new decimal(new int[] {
            2024,
            0,
            0,
            0});
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Location = new System.Drawing.Point(128, 30);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(27, 13);
            this.labelControl2.TabIndex = 2009;
            this.labelControl2.Text = "Năm<color=255, 0, 0>*</color>";
            // 
            // nmrThang
            // 
            this.nmrThang.Location = new System.Drawing.Point(64, 26);
            this.nmrThang.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nmrThang.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmrThang.Name = "nmrThang";
            this.nmrThang.Size = new System.Drawing.Size(50, 21);
            this.nmrThang.TabIndex = 2008;
            this.nmrThang.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 13);
            this.labelControl1.TabIndex = 2007;
            this.labelControl1.Text = "Tháng<color=255, 0, 0>*</color>";
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLedger.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveLedger.ImageOptions.Image")));
            this.btnSaveLedger.ImageOptions.ImageIndex = 0;
            this.btnSaveLedger.Location = new System.Drawing.Point(869, 559);
            this.btnSaveLedger.Name = "btnSaveLedger";
            this.btnSaveLedger.Size = new System.Drawing.Size(63, 23);
            this.btnSaveLedger.TabIndex = 2011;
            this.btnSaveLedger.TabStop = false;
            this.btnSaveLedger.Text = "&Lưu";
            this.btnSaveLedger.Click += new System.EventHandler(this.btnSaveLedger_Click);
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(305, 25);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(795, 20);
            this.txtGhiChu.TabIndex = 2013;
            // 
            // label3
            // 
            this.label3.AllowHtmlString = true;
            this.label3.Location = new System.Drawing.Point(252, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 2014;
            this.label3.Text = "Ghi chú";
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnPreview.ImageOptions.SvgImage")));
            this.btnPreview.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.btnPreview.Location = new System.Drawing.Point(938, 560);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(93, 23);
            this.btnPreview.TabIndex = 2015;
            this.btnPreview.Text = "&Xuất excel";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // FrmEditKhoanMucBangChamCong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 595);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.btnSaveLedger);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.nmrNam);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.nmrThang);
            this.Controls.Add(this.labelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditKhoanMucBangChamCong.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditKhoanMucBangChamCong";
            this.Text = "Chi tiết Bảng chấm công";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmEditKhoanMucBangChamCong_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.nmrThang, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.nmrNam, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            this.Controls.SetChildIndex(this.btnSaveLedger, 0);
            this.Controls.SetChildIndex(this.txtGhiChu, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
