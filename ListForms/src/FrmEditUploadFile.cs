/*
 * Shows an event's uploaded documents in the inherited grid in one of two modes chosen by kiemTra.
 * In the normal mode the description can be edited and a button adds files. In check mode only the
 * DaKiemTra tick is editable and the button is hidden. The grid's new-item row is turned off, so
 * new rows come only from FrmUploadFileStatus. After that dialog the event's file list is reloaded
 * and bound again. Saving and deleting work as in the base list form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// The documents of an event (SuKienUploadFile): file, description, link, who sent it and when.
    /// "Thêm file" sends a new one (FrmUploadFileStatus: to the FTP server or as a saved link). With
    /// kiemTra the form is opened to check the documents: only the "checked" tick can be changed.
    /// </summary>
    public class FrmEditUploadFile : FrmEditSuKienDanhSach
    {
        /// <summary>
        /// TieuDe reads this to choose the title. It is set after the base constructor has run.
        /// </summary>
        private bool _KiemTra = false;
        private DevExpress.XtraEditors.SimpleButton btnThemFile;

        public FrmEditUploadFile(SuKien suKien, bool kiemTra)
            : base(suKien)
        {
            this.Name = "FrmEditUploadFile";
            _KiemTra = kiemTra;
            // The list is loaded before the form fills, because DanhSach returns it and the base
            // FillData builds its view from DataTable.
            _SuKien.LoadKhoanMucUploadFile();
            AddColumn("TenFile", "Tên file", 200).OptionsColumn.ReadOnly = true;
            AddColumn("MoTa", "Mô tả", 200).OptionsColumn.ReadOnly = kiemTra;
            AddColumn("LinkUpload", "Link", 250).OptionsColumn.ReadOnly = true;
            AddColumn("UserName", "Người gửi", 100).OptionsColumn.ReadOnly = true;
            AddColumn("InsertedDate", "Ngày gửi", 90).OptionsColumn.ReadOnly = true;
            // The flags mirror each other. With kiemTra, MoTa is locked and DaKiemTra is editable;
            // without it, the reverse. The other columns are always read-only.
            AddColumn("DaKiemTra", "Đã kiểm tra", 70).OptionsColumn.ReadOnly = !kiemTra;
            // This overrides the Bottom position set by the base InitializeComponent, so no rows
            // can be typed into the grid.
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;

            this.btnThemFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnThemFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnThemFile.Location = new System.Drawing.Point(6, 445);
            this.btnThemFile.Name = "btnThemFile";
            this.btnThemFile.Size = new System.Drawing.Size(90, 23);
            this.btnThemFile.Text = "&Thêm file";
            this.btnThemFile.Visible = !kiemTra;
            this.btnThemFile.Click += new System.EventHandler(this.btnThemFile_Click);
            this.Controls.Add(this.btnThemFile);
        }

        protected override string TieuDe
        {
            get { return _KiemTra ? "Kiểm tra tài liệu" : "Các file tài liệu"; }
        }

        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienUploadFile; }
        }

        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienUploadFile(row);
        }

        private void btnThemFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmUploadFileStatus frm = new FrmUploadFileStatus(_SuKien))
                {
                    frm.ShowDialog();
                }
                // After the dialog closes, whatever its result, the list is reloaded and a new
                // DataView is bound, so the grid shows any file just sent.
                _SuKien.LoadKhoanMucUploadFile();
                DataView view = new DataView(DataTable);
                gridControl.DataSource = view;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
