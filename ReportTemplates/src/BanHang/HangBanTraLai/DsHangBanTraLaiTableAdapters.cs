// TableAdapter of DsHangBanTraLai's User table:
// fills the table with the user who made a voucher (procedure Select_UserCreateChungTu).
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public partial class UserTableAdapter : Component
    {
        public UserTableAdapter()
        {
            ClearBeforeFill = true;
        }

        /// <summary>Whether Fill empties the table first.</summary>
        public bool ClearBeforeFill { get; set; }

        /// <summary>Fills the table with the creator of the voucher; returns the number of rows read.</summary>
        public virtual int Fill(DsHangBanTraLai.UserDataTable dataTable, Guid chungTuID)
        {
            if (ClearBeforeFill) dataTable.Clear();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlCommand cmd = new SqlCommand("Select_UserCreateChungTu", cnn))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    return da.Fill(dataTable);
            }
        }

        public virtual DsHangBanTraLai.UserDataTable GetData(Guid chungTuID)
        {
            DsHangBanTraLai.UserDataTable dataTable = new DsHangBanTraLai.UserDataTable();
            Fill(dataTable, chungTuID);
            return dataTable;
        }
    }
}
