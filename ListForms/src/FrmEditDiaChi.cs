/*
 * Edits a single address entry of the shared list, and creates a new entry when it is constructed
 * with null.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using System.Data.Common;
using BasicForms;

namespace ListForms
{
    public partial class FrmEditDiaChi : FrmBaseEditForm
    {
        public FrmEditDiaChi(Lists.DanhMucDungChung DanhMucDungChung)
        {
            InitializeComponent();

            _DoiTuong = DanhMucDungChung;
        }

        /// <summary>
        /// With no entry, one is created from the shared list and the state becomes CreatingNew.
        /// Otherwise the text box is filled from ValueText and the state is Modifying.
        /// </summary>
        protected override void  FillData()
        {
            if (_DoiTuong == null)
            {
                
                this.Text = "Thêm mới địa chỉ";
                _DoiTuong = Lists.DanhMucDanhMucDungChung.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
                
            }
            else
            {
                this.Text = "Sửa thông tin địa chỉ";
                this.txtTDiaChi.Text  =(_DoiTuong as Lists.DanhMucDungChung).ValueText;
                _EditState = EditState.Modifying;
            }
        }

        /// <summary>
        /// Only a completely empty box is rejected, with a user-level error; whitespace such as " "
        /// passes.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (this.txtTDiaChi.Text == "")
                throw new CustomException("Chưa điền địa chỉ", ExceptionType.GeneralUserError);

            return true;
        }

        /// <summary>
        /// Ma is always set to "DiaChiKhachHang", the code that FrmDanhMucDiaChi loads, so saved
        /// entries appear in that list.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as Lists.DanhMucDungChung).Ma = "DiaChiKhachHang";
            (_DoiTuong as Lists.DanhMucDungChung).ValueText = this.txtTDiaChi.Text;
        }
    }
    
}
