/*
 * Chooses the store this installation belongs to, and creates or renames that store in the Store
 * table. Load fills the combo with "StoreID - Name" entries and preselects Config.StoreID.
 * Choosing an entry copies its number and name into the editable fields. OK writes the name for
 * that number, inserting a row if none was updated. It then sets Config.StoreID and reloads the
 * store list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Chọn cửa hàng (Store) mà bản cài đặt này thuộc về (Config.StoreID). Có thể thêm cửa hàng
    /// mới với số hiệu và tên.
    /// </summary>
    public partial class FrmSetStoreID : FrmOKCancel
    {
        public FrmSetStoreID()
        {
            InitializeComponent();
        }

        private void FrmSetStoreID_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                NapDanhSach();
                int storeID = Config.StoreID;
                // A zero or negative StoreID counts as not set, so the fields keep their defaults.
                if (storeID > 0)
                {
                    spnStoreID.Value = storeID;
                    // Matching on "id - " rather than the bare number keeps store 1 from matching
                    // an entry such as "12 - ...".
                    string dau = storeID.ToString() + " - ";
                    foreach (object item in cmbStore.Properties.Items)
                        if (item.ToString().StartsWith(dau)) txtTen.Text = item.ToString().Substring(dau.Length);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void NapDanhSach()
        {
            cmbStore.Properties.Items.Clear();
            DataTable dt = new DataTable("Store");
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                new SqlDataAdapter(new SqlCommand("SELECT StoreID, Name FROM Store ORDER BY StoreID", cn)).Fill(dt);
            }
            foreach (DataRow row in dt.Rows)
                cmbStore.Properties.Items.Add(string.Format("{0} - {1}", row["StoreID"], row["Name"]));
        }

        private void cmbStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = cmbStore.Text ?? "";
            int i = text.IndexOf(" - ");
            int id;
            // The number is the text before the first " - ", so "3 - Main - East" gives 3 and the
            // name "Main - East". The check i > 0 rejects text that starts with the separator.
            if (i > 0 && int.TryParse(text.Substring(0, i), out id))
            {
                spnStoreID.Value = id;
                txtTen.Text = text.Substring(i + 3);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int storeID = Convert.ToInt32(spnStoreID.Value);
                string ten = txtTen.Text.Trim();
                if (storeID <= 0)
                {
                    FrmWarning.Show("Thông báo", "Số hiệu cửa hàng phải lớn hơn 0");
                    spnStoreID.Focus();
                    return;
                }
                if (ten == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa nhập tên cửa hàng");
                    txtTen.Focus();
                    return;
                }
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand("UPDATE Store SET Name = @Name WHERE StoreID = @StoreID", cn);
                    cmd.Parameters.AddWithValue("@Name", ten);
                    cmd.Parameters.AddWithValue("@StoreID", storeID);
                    // When no row is updated the number is new, so the same command and parameters
                    // are reused to insert the store.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        cmd.CommandText = "INSERT INTO Store(ID, StoreID, Name, Owner) VALUES (NEWID(), @StoreID, @Name, 0)";
                        cmd.ExecuteNonQuery();
                    }
                }
                // Config.StoreID changes only after the database write succeeds. The cached store
                // list is reloaded so that it includes the new or renamed store.
                Config.StoreID = storeID;
                Lists.DanhMucStore.Instance.LoadFromDB();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
