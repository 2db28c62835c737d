/*
 * Lists every public instance field of LocalSettings.HeThong that has a simple type as a grid row
 * of name, type name and value text, and writes the edited values back on OK. Load reads the
 * fields by reflection into a string-only DataTable. OK then converts only the changed rows back
 * to their field types, sets the fields and saves the settings file. ChuoiGiaTri and DoiGiaTri
 * must stay inverse, both in the invariant culture, so that an untouched value parses back to
 * itself.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Xem và sửa các thông số cục bộ của máy này (LocalSettings, tập tin Settings.dat): mỗi
    /// dòng là một thông số kiểu đơn giản (chuỗi, số, đúng/sai, ngày, Guid, liệt kê).
    /// </summary>
    public partial class DefaultLocalSettings : FrmOKCancel
    {
        private DataTable _Table;

        public DefaultLocalSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only these exact types pass, so a field of any other type, including a nullable one,
        /// never gets a row and can't be edited here.
        /// </summary>
        private static bool KieuDonGian(Type t)
        {
            return t == typeof(string) || t == typeof(bool) || t == typeof(int) || t == typeof(decimal)
                || t == typeof(double) || t == typeof(DateTime) || t == typeof(Guid) || t.IsEnum;
        }

        /// <summary>
        /// The invariant culture keeps the text the same on every locale. A decimal 1.5 shows as
        /// "1.5", and a DateTime uses a fixed pattern that DateTime.Parse in DoiGiaTri reads back.
        /// </summary>
        private static string ChuoiGiaTri(object v)
        {
            if (v == null) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns the grid text back into a value of type t and throws on text that doesn't fit;
        /// btnOK_Click turns that into a message naming the field. Blank text becomes Guid.Empty
        /// for a Guid, but for a number or a bool ChangeType on "" throws.
        /// </summary>
        private static object DoiGiaTri(string text, Type t)
        {
            text = text ?? "";
            if (t == typeof(string)) return text;
            if (t == typeof(Guid)) return text.Trim() == "" ? Guid.Empty : new Guid(text.Trim());
            if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (t.IsEnum) return Enum.Parse(t, text.Trim());
            return Convert.ChangeType(text.Trim(), t, CultureInfo.InvariantCulture);
        }

        private void DefaultLocalSettings_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                _Table = new DataTable("LocalSettings");
                _Table.Columns.Add("ThongSo", typeof(string));
                _Table.Columns.Add("Kieu", typeof(string));
                _Table.Columns.Add("GiaTri", typeof(string));
                LocalSettings ht = LocalSettings.HeThong;
                foreach (FieldInfo f in typeof(LocalSettings).GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!KieuDonGian(f.FieldType)) continue;
                    // Kieu shows the CLR type name, so an int field appears as Int32 and a bool as
                    // Boolean.
                    _Table.Rows.Add(f.Name, f.FieldType.Name, ChuoiGiaTri(f.GetValue(ht)));
                }
                _Table.Columns["ThongSo"].ReadOnly = true;
                _Table.Columns["Kieu"].ReadOnly = true;
                // Marks every row Unchanged, so only the rows the user edits become Modified and
                // are written back on OK.
                _Table.AcceptChanges();
                gridControlThongSo.DataSource = _Table;
                gridViewThongSo.PopulateColumns();
                gridViewThongSo.Columns["ThongSo"].Caption = "Thông số";
                gridViewThongSo.Columns["ThongSo"].OptionsColumn.AllowEdit = false;
                gridViewThongSo.Columns["Kieu"].Caption = "Kiểu";
                gridViewThongSo.Columns["Kieu"].OptionsColumn.AllowEdit = false;
                gridViewThongSo.Columns["GiaTri"].Caption = "Giá trị";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the value still open in the cell editor to the DataTable; without this
                // the last edit would not count as Modified.
                gridViewThongSo.CloseEditor();
                gridViewThongSo.UpdateCurrentRow();
                LocalSettings ht = LocalSettings.HeThong;
                foreach (DataRow row in _Table.Rows)
                {
                    if (row.RowState != DataRowState.Modified) continue;
                    FieldInfo f = typeof(LocalSettings).GetField((string)row["ThongSo"]);
                    object giaTri;
                    try
                    {
                        giaTri = DoiGiaTri(Convert.ToString(row["GiaTri"]), f.FieldType);
                    }
                    catch (Exception)
                    {
                        // This exception ends the loop before Save2File, so nothing reaches the
                        // file. Fields already set earlier in the loop stay changed in HeThong.
                        throw new CustomException(string.Format("Giá trị của '{0}' không đúng kiểu {1}", f.Name, f.FieldType.Name), ExceptionType.InvalidInputInfo);
                    }
                    f.SetValue(ht, giaTri);
                }
                ht.Save2File();
                _Table.AcceptChanges();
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
