using System;
using DevExpress.XtraBars;
using CustomSecurity;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Cấu hình theo menu người dùng. A ribbon button whose Tag names a function is enabled
        /// only while a user is logged in and holds a right on that function, the same right
        /// CallFunction checks before opening the screen ("ReloadAllDanhMuc" is not checked
        /// there, so it is enabled for every logged-in user). Items without a function Tag
        /// (login/logout, exit), items whose Tag names no function of FunctionList (actions
        /// such as ReIndex, as UcWorkflow.ShowHideFunction treats unknown names) and the skin
        /// check items are left as they are.
        /// </summary>
        private void SetGUI()
        {
            foreach (BarItem item in this.ribbonControlMain.Items)
            {
                string function = item.Tag as string;
                if (!(item is BarButtonItem) || string.IsNullOrEmpty(function))
                    continue;
                if (User.CurUser == null)
                    item.Enabled = false;
                else if (function == "ReloadAllDanhMuc" || FunctionList.GetByName(function) == null)
                    item.Enabled = true;
                else
                    item.Enabled = User.CurUser.GetRight(function) != CustomSecurity.Right.None;
            }
        }
    }
}
