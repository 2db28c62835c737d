// Test helper: points the program's own connection settings (LocalSettings.HeThong) at the SQL Server stand-in,
// logs in and makes new vouchers (Program); adds partners and goods to that database and reads it back (Db) as the
// tests check it.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CustomSecurity;
using GeneralLibs;
using Lists;
using Vouchers;

namespace Tests
{
    public static class Program
    {
        public static void UseStandIn()
        {
            LocalSettings.HeThong.DB_Server = "127.0.0.1," + SqlServerStandIn.Shared.Port;
            LocalSettings.HeThong.DB_Name = SqlServerStandIn.Database;
            LocalSettings.HeThong.DB_UID = "sa";
            LocalSettings.HeThong.DB_PASS = "sa";
            LocalSettings.HeThong.UseExpertMode = false;
        }

        /// <summary>Uses the stand-in and logs in as the administrator.</summary>
        public static void LogInAsAdministrator()
        {
            UseStandIn();
            User.CurUser = User.Login("admin", "admin");
        }

        /// <summary>Logs in as the administrator and works in this year's books (another job may have moved the financial year of the shared test database; voucher numbers are counted per financial year).</summary>
        public static void LogInAsAdministratorThisYear()
        {
            LogInAsAdministrator();
            Config.NamTaiChinh = DateTime.Now.Year;
        }

        /// <summary>A new voucher of the voucher type coded loai, as the program makes one.</summary>
        public static ChungTu NewVoucher(string loai)
        {
            return ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa(loai).ID);
        }
    }

    public static class Db
    {
        /// <summary>Runs sql on the program's database (LocalSettings.ConnectString) with the parameters given as
        /// name, value, name, value...; returns the first value it gives back.</summary>
        public static object Scalar(string sql, params object[] namesAndValues)
        {
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                var cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Adds goods in use at the list price giaBia, by the box ("Hộp") in the group "HH" unless the other columns given (column, value, ...) say otherwise; returns its ID.</summary>
        public static Guid NewGoods(string ma, string ten, decimal giaBia, params object[] columnsAndValues)
        {
            var columns = new Dictionary<string, object> { { "ID", Guid.NewGuid() }, { "Ma", ma }, { "Ten", ten }, { "GiaBia", giaBia }, { "TrangThai", 1 },
                { "DonViTinh", "Hộp" }, { "NhomVatTuHangHoaID", Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'HH'") } };
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                columns[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
            Scalar("INSERT INTO VatTuHangHoa (" + string.Join(", ", columns.Keys) + ") VALUES (" + string.Join(", ", columns.Keys.Select(c => "@" + c)) + ")",
                columns.SelectMany(c => new[] { "@" + c.Key, c.Value }).ToArray());
            return (Guid)columns["ID"];
        }

        /// <summary>Adds a supplier with the code and name; returns its ID.</summary>
        public static Guid NewSupplier(string ma, string ten)
        {
            return NewPartner(ma, ten, 0, 1);
        }

        /// <summary>Adds a customer with the code and name; returns its ID.</summary>
        public static Guid NewCustomer(string ma, string ten)
        {
            return NewPartner(ma, ten, 1, 0);
        }

        static Guid NewPartner(string ma, string ten, int laKhachHang, int laNhaCungCap)
        {
            Guid id = Guid.NewGuid();
            Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten, DiaChi, MaSoThue, LaKhachHang, LaNhaCungCap, LaNhanVien, LaNganHang, LaPhongBan) VALUES (@ID, @Ma, @Ten, '', '', @K, @N, 0, 0, 0)",
                "@ID", id, "@Ma", ma, "@Ten", ten, "@K", laKhachHang, "@N", laNhaCungCap);
            return id;
        }

        /// <summary>The walk-in customer ("KL") the database ships with.</summary>
        public static Guid WalkInCustomer()
        {
            return (Guid)DanhMucDoiTuongNghiepVu.GetAll().DataView.Table.Select("Ma = 'KL'")[0]["ID"];
        }

        /// <summary>The account numbered soHieu.</summary>
        public static Guid Account(string soHieu)
        {
            return DanhMucTaiKhoan.Instance.GetBySoHieu(soHieu).ID;
        }

        /// <summary>The stock of the goods in all warehouses an hour from now, by the program's own stock routine (TonKho).</summary>
        public static decimal Stock(Guid hang)
        {
            return TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now.AddHours(1), hang).SoLuong;
        }
    }
}
