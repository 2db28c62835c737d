/*
 * Nests a delegate type for parameterless void methods in this edit form.
 */
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;

namespace ListForms
{
    public partial class FrmEditNhanSu : ListForms.FrmBaseEditForm
    {
        /// <summary>
        /// Referenced from outside as FrmEditNhanSu.OnClosedForm.
        /// </summary>
        public delegate void OnClosedForm();
    }
}
