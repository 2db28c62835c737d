/*
 * A list form built on FrmDanhSachChuongTrinhKhuyenMai that sets _KieuKhuyenMai to TheoThoiGian,
 * hides two date columns and opens editor forms. Creating, editing and an editor's RequestAddNew
 * request all choose the editor the same way: FrmEditKhuyenMaiTheoThoiGian if the database has a
 * NhapXuatTon table, otherwise FrmEditKhuyenMaiTheoThoiGian_Simple. A new record passes Guid.Empty
 * and an existing one passes its ChuongTrinhKhuyenMai. Each opened editor's RequestAddNew is wired
 * back to frm_RequestAddNew, and exceptions are shown and logged through FrmExceptionNotifier.
 */
using System;
using Lists;
using System.Data.SqlClient;
using System.Data;
using GeneralLibs;
using CustomControls;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;
using DevExpress;
using BasicForms;
using System.Windows.Forms;
using System.Collections;

namespace KhuyenMai
{
    public class FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian : FrmDanhSachChuongTrinhKhuyenMai
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 470);
            this.Name = "FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian";
            this.Text = "Danh sách chương trình khuyến mại Hàng hóa theo thời gian";
            this.ResumeLayout(false);
        }

        public FrmDanhSachChuongTrinhKhuyenMaiTheoThoiGian()
        {
            InitializeComponent();
            _KieuKhuyenMai = KieuKhuyenMai.TheoThoiGian;
            // colNgayBatDauTinhTongTien and colNgayKetThucTinhTongTien are not declared here, so
            // they come from the base form; this list hides them.
            colNgayBatDauTinhTongTien.Visible = false;
            colNgayKetThucTinhTongTien.Visible = false;
        }

        /// <summary>
        /// Runs when an open editor raises RequestAddNew, and opens another blank editor wired to
        /// this same handler, so new editors can be requested again and again from each one.
        /// </summary>
        private void frm_RequestAddNew()
        {
            try
            {
                // The table check is made on every call, so the editor type follows the database
                // as it is at that moment.
                if (DanhMucDoiTuong.CheckExistedTableInDB("NhapXuatTon"))
                {
                    FrmEditKhuyenMaiTheoThoiGian frm = new FrmEditKhuyenMaiTheoThoiGian(Guid.Empty);
                    frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                else
                {
                    FrmEditKhuyenMaiTheoThoiGian_Simple frm = new FrmEditKhuyenMaiTheoThoiGian_Simple(Guid.Empty);
                    frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public override void CreateNew()
        {
            try
            {
                if (DanhMucDoiTuong.CheckExistedTableInDB("NhapXuatTon"))
                {
                    FrmEditKhuyenMaiTheoThoiGian frm = new FrmEditKhuyenMaiTheoThoiGian(Guid.Empty);
                    frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                else
                {
                    FrmEditKhuyenMaiTheoThoiGian_Simple frm = new FrmEditKhuyenMaiTheoThoiGian_Simple(Guid.Empty);
                    frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            try
            {
                // Selected rows are first turned into ChuongTrinhKhuyenMai objects, then one
                // editor opens per object, so three selected rows open three editors.
                ArrayList arrChuongTrinhKhuyenMai = new ArrayList();
                foreach (int iRowHandle in gridViewDsChuongTrinhKhuyenMai.GetSelectedRows())
                {
                    arrChuongTrinhKhuyenMai.Add(_DanhSachChuongTrinhKhuyenMai.GetByDataRow((DataRow)gridViewDsChuongTrinhKhuyenMai.GetDataRow(iRowHandle)));
                }

                gridViewDsChuongTrinhKhuyenMai.BeginUpdate();
                foreach (ChuongTrinhKhuyenMai ctkm in arrChuongTrinhKhuyenMai)
                {
                    // The table check is repeated for each selected record, not made once for the
                    // whole selection.
                    if (DanhMucDoiTuong.CheckExistedTableInDB("NhapXuatTon"))
                    {
                        FrmEditKhuyenMaiTheoThoiGian frm = new FrmEditKhuyenMaiTheoThoiGian(ctkm);
                        frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frm);
                    }
                    else
                    {
                        FrmEditKhuyenMaiTheoThoiGian_Simple frm = new FrmEditKhuyenMaiTheoThoiGian_Simple(ctkm);
                        frm.RequestAddNew += new FrmEditKhuyenMai.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frm);
                    }
                }
                gridViewDsChuongTrinhKhuyenMai.EndUpdate();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
