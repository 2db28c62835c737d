/*
 * Builds the data for a financial report. Fetch fills a DsBCTaiChinh dataset with company details,
 * a one-row header describing the reporting period, and the report's line items spread over five
 * level tables that are linked by parent IDs. Line items are read in ID order from
 * ChiTieuBaoCaoTaiChinh and kept only when their display flag is true. They are then placed level
 * by level, by matching each item's parent code against the codes of the items placed in the pass
 * before. ChiTieuBaoCao carries each item through that placement, and Muc records the level it
 * lands on. BCTCChiTieu is a separate line-item shape whose amounts come from summing account
 * credit balances at two dates; Fetch does not use it.
 */
namespace ReportGenerators.BaoCaoTaiChinh
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using GeneralLibs;
    using Lists;
    using ReportTemplates.BaoCaoTaiChinh;
    using BasicForms;

    /// <summary>
    /// Line item whose two amounts are derived from account balances by caculateValues rather than
    /// read from storage.
    /// </summary>
    public class BCTCChiTieu
    {
        public int ID;
        public int chaID;
        public string Ten;
        public string MaSo;
        public string ThuyetMinh;
        public decimal DauKy;
        public decimal CuoiKy;
        /// <summary>
        /// Semicolon-separated account codes; each code is trimmed before lookup, so "331; 338"
        /// names two accounts.
        /// </summary>
        public string TaiKhoanIDs;
        public string CongThuc;
        public string MaChiTieuCha;
        public bool DaTinh = false;
        public bool HienThi = true;

        public BCTCChiTieu() { }

        public BCTCChiTieu(int _ID, int _chaID, string _Ten, string _MaSo, string _ThuyetMinh, decimal _DauKy, decimal _CuoiKy)
        {
            this.ID = _ID;
            this.chaID = _chaID;
            this.Ten = _Ten;
            this.MaSo = _MaSo;
            this.ThuyetMinh = _ThuyetMinh;
            this.DauKy = _DauKy;
            this.CuoiKy = _CuoiKy;
        }

        /// <summary>
        /// Rebuilds both amounts from zero on each call, so repeated calls do not accumulate. For
        /// every listed account it adds the credit side of the balance after offsetting, taken at
        /// dauky for DauKy and at cuoiky for CuoiKy; debit balances are never added. Example:
        /// "331;338" with credit balances of 100 and 50 at cuoiky gives CuoiKy 150. A null or empty
        /// list leaves both amounts at zero.
        /// </summary>
        public void caculateValues(DateTime dauky, DateTime cuoiky)
        {
            this.DauKy = new decimal(0.0);
            this.CuoiKy = new decimal(0.0);
            if ((this.TaiKhoanIDs != null) && (this.TaiKhoanIDs.Length > 0))
            {
                string[] strArray = this.TaiKhoanIDs.Split(";".ToCharArray());
                for (int i = 0; i < strArray.Length; i++)
                    try
                    {
                        TaiKhoan taiKhoan = DanhMucTaiKhoan.Instance.GetBySoHieu(strArray[i].Trim());
                        // A code that matches no account yields null and is skipped.
                        if (taiKhoan != null)
                        {
                            SoDuTaiKhoan soDu = SoDuTaiKhoan.CalculateSoDuSauBuTru(dauky, taiKhoan.ID);
                            if (soDu != null)
                                this.DauKy += soDu.DuCo;

                            soDu = null;
                            soDu = SoDuTaiKhoan.CalculateSoDuSauBuTru(cuoiky, taiKhoan.ID);
                            if (soDu != null)
                                this.CuoiKy += soDu.DuCo;

                        }
                    }
                    catch
                    {
                    }
            }
        }

        /// <summary>
        /// The decimal is converted to double before formatting, so digits beyond double precision
        /// are lost in the displayed text.
        /// </summary>
        public string DauKyToString =>  CommonLib.Double2Money((double)((double)this.DauKy));

        public string CuoiKyToString =>  CommonLib.Double2Money((double)((double)this.CuoiKy));
    }

    /// <summary>
    /// Line item as read by Fetch. ID, chaID and Muc start at zero and are assigned only when the
    /// item is placed into a level table.
    /// </summary>
    public class ChiTieuBaoCao
    {
        public int ID;
        public int chaID;
        public string MaChiTieu;
        public string MaChiTieuCha;
        public string MaSo;
        public string DienGiai;
        public string ThuyetMinh;
        public bool HienThi;
        public string CongThucTinh;
        /// <summary>
        /// Fetch never changes these amounts, so every level table receives zero in its amount
        /// columns and the matching formatted text.
        /// </summary>
        public decimal DauKy = new decimal(0.0);
        public decimal CuoiKy = new decimal(0.0);
        public bool DaTinh = false;
        /// <summary>
        /// Level the item was placed at, from 1 to 5. Zero means not yet placed, and the level 3
        /// and 4 passes rely on that to place an item only once.
        /// </summary>
        public int Muc = 0;

        public string DauKyToString =>  CommonLib.Double2Money((double)((double)this.DauKy));

        public string CuoiKyToString =>  CommonLib.Double2Money((double)((double)this.CuoiKy));

        public ChiTieuBaoCao(int _id, int _chaID, string _maCT, string _maCTCha, string _maso, string _diengiai, string _thuyetMinh, string _cttinh, bool _hienThi)
        {
            this.ID = _id;
            this.chaID = _chaID;
            this.MaChiTieu = _maCT;
            this.MaChiTieuCha = _maCTCha;
            this.MaSo = _maso;
            this.DienGiai = _diengiai;
            this.CongThucTinh = _cttinh;
            this.HienThi = _hienThi;
            this.ThuyetMinh = _thuyetMinh;
        }
    }

    public class BaoCaoTaiChinhLib
    {
        /// <summary>
        /// Returns the filled dataset. The period passed in supplies only the header row's title
        /// and date. Throws if the line-item query fails.
        /// </summary>
        public static DsBCTaiChinh Fetch(int BaoCaoID, KyBaoCao kyBaoCao)
        {
            DsBCTaiChinh ds = new DsBCTaiChinh();
            // The adapter opens and closes this connection itself during Fill, so the code never
            // opens it.
            using (SqlConnection connection = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    SqlCommand comm = connection.CreateCommand();
                    comm.CommandTimeout = Config.TimeOut;
                    comm.CommandText = "Select_ThongTinDoanhNghiep";
                    comm.Parameters.Clear();
                    SqlDataAdapter dap = null;
                    dap = new SqlDataAdapter(comm);
                    dap.Fill(ds.ThongTinDoanhNghiep);
                }
                catch
                {
                }
                finally
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();

                }
            }
            // ChiTietBCTC gets exactly one row per call, holding the period title, its end date,
            // the two column captions and the currency unit.
            DataRow row = ds.ChiTietBCTC.NewRow();
            row["KyBaoCao"] = kyBaoCao.Ten;
            row["NgayLapBaoCao"] = kyBaoCao.ThoiDiemCuoi;
            // The match is exact, trailing space included, so any other spelling of the full-year
            // title gets the period captions instead of the year captions.
            if ((kyBaoCao.Ten != null) && (kyBaoCao.Ten == "Cả năm "))
            {
                row["TenCotDauKy"] = "Đầu năm";
                row["TenCotCuoiKy"] = "Cuối năm";
            }
            else
            {
                row["TenCotDauKy"] = "Đầu kỳ";
                row["TenCotCuoiKy"] = "Cuối kỳ";
            }
            row["DonViTinh"] = "VNĐ";
            ds.ChiTietBCTC.Rows.Add(row);
            ArrayList baoCaoCTs = new ArrayList();
            using (SqlConnection connection2 = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    connection2.Open();
                    SqlCommand cmd = connection2.CreateCommand();
                    cmd.CommandTimeout = Config.TimeOut;
                    // ORDER BY ID fixes the list order. That order decides the row order inside
                    // each level table and, when codes are duplicated, which parent claims a child
                    // first.
                    cmd.CommandText = "SELECT * FROM ChiTieuBaoCaoTaiChinh WHERE BaoCaoID = @BaoCaoID ORDER BY ID";
                    cmd.Parameters.AddWithValue("@BaoCaoID", BaoCaoID);
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // A null flag counts as not shown, so it does not stop the reading.
                        if (reader["HienThi"] is bool && (bool)reader["HienThi"])
                        {
                            // Codes are upper-cased so that parent matching ignores case. A null
                            // column becomes an empty string, and an empty parent code marks a
                            // top-level item. The zero ID and parent ID are overwritten during
                            // placement.
                            ChiTieuBaoCao chiTieuCT_BaoCao = new ChiTieuBaoCao(0, 0, reader["MaChiTieu"].ToString().ToUpper(), reader["MaChiTieuCha"].ToString().ToUpper(), reader["MaSo"].ToString().ToUpper(), reader["DienGiai"].ToString(), reader["MaThuyetMinh"].ToString().ToUpper(), reader["CongThucTinh"].ToString().ToUpper(), (bool)reader["HienThi"]);
                            baoCaoCTs.Add(chiTieuCT_BaoCao);
                        }
                    }
                    reader.Close();
                    cmd = null;
                }
                catch
                {
                    // The connection is still closed by the finally block while the exception
                    // propagates.
                    throw;
                }
                finally
                {
                    if (connection2.State == ConnectionState.Open)
                        connection2.Close();

                }
            }
            // Each later pass depends on the Muc values set by the pass before it, so the passes
            // must run in this order. Items whose parent code matches no placed item, and items
            // deeper than five levels, never reach any table. Every item kept has a true display
            // flag, so the HienThi checks below never skip anything.
            int count = baoCaoCTs.Count;
            for (int i = 0; i < count; i++)
            {
                ChiTieuBaoCao ctBaoCao1 = baoCaoCTs[i] as ChiTieuBaoCao;
                if (ctBaoCao1.MaChiTieuCha.Length == 0)
                {
                    if (!ctBaoCao1.HienThi)
                    {
                        continue;
                    }
                    // Level 1: IDs are 1-based row positions in dtCTMucI, and child rows store
                    // these IDs as their parent key.
                    ds.dtCTMucI.Rows.Add(ds.dtCTMucI.NewRow());
                    int rowI = ds.dtCTMucI.Rows.Count - 1;
                    ctBaoCao1.ID = rowI + 1;
                    ctBaoCao1.chaID = 0;
                    ctBaoCao1.Muc = 1;
                    ds.dtCTMucI.Rows[rowI]["MucI_ID"] = ctBaoCao1.ID;
                    ds.dtCTMucI.Rows[rowI]["MucI_Ten"] = ctBaoCao1.DienGiai;
                    ds.dtCTMucI.Rows[rowI]["MucI_MaSo"] = ctBaoCao1.MaSo;
                    ds.dtCTMucI.Rows[rowI]["MucI_ThuyetMinh"] = ctBaoCao1.ThuyetMinh;
                    ds.dtCTMucI.Rows[rowI]["MucI_DauKy"] = ctBaoCao1.DauKy;
                    ds.dtCTMucI.Rows[rowI]["MucI_CuoiKy"] = ctBaoCao1.CuoiKy;
                    ds.dtCTMucI.Rows[rowI]["MucI_DauKyToString"] = ctBaoCao1.DauKyToString;
                    ds.dtCTMucI.Rows[rowI]["MucI_CuoiKyToString"] = ctBaoCao1.CuoiKyToString;
                }
            }
            // Level 2: children are grouped under their parents in the order the parents appear in
            // the list. Example: the list A, B (parent A), C, D (parent C) gives level 1 IDs A=1
            // and C=2, then level 2 rows B=1 with parent 1 and D=2 with parent 2.
            for (int j = 0; j < count; j++)
            {
                ChiTieuBaoCao ctBaoCaoI = baoCaoCTs[j] as ChiTieuBaoCao;
                if (ctBaoCaoI.Muc == 1)
                {
                    for (int k = 0; k < count; k++)
                    {
                        ChiTieuBaoCao ctBaoCaoII = baoCaoCTs[k] as ChiTieuBaoCao;
                        // There is no already-placed check at this level. If two top-level items
                        // share a code, a matching child is added under each of them, and its ID
                        // and Muc end up from the last match. A top-level item with an empty code
                        // matches every top-level item, itself included.
                        if (ctBaoCaoII.MaChiTieuCha == ctBaoCaoI.MaChiTieu)
                        {
                            if (!ctBaoCaoII.HienThi)
                            {
                                continue;
                            }
                            ds.dtCTMucII.Rows.Add(ds.dtCTMucII.NewRow());
                            int rowII = ds.dtCTMucII.Rows.Count - 1;
                            ctBaoCaoII.ID = rowII + 1;
                            ctBaoCaoII.chaID = ctBaoCaoI.ID;
                            ctBaoCaoII.Muc = 2;
                            ds.dtCTMucII.Rows[rowII]["MucII_ID"] = ctBaoCaoII.ID;
                            ds.dtCTMucII.Rows[rowII]["MucII_Ten"] = ctBaoCaoII.DienGiai;
                            ds.dtCTMucII.Rows[rowII]["MucII_MaSo"] = ctBaoCaoII.MaSo;
                            ds.dtCTMucII.Rows[rowII]["MucII_ThuyetMinh"] = ctBaoCaoII.ThuyetMinh;
                            ds.dtCTMucII.Rows[rowII]["MucII_DauKy"] = ctBaoCaoII.DauKy;
                            ds.dtCTMucII.Rows[rowII]["MucII_CuoiKy"] = ctBaoCaoII.CuoiKy;
                            ds.dtCTMucII.Rows[rowII]["MucII_DauKyToString"] = ctBaoCaoII.DauKyToString;
                            ds.dtCTMucII.Rows[rowII]["MucII_CuoiKyToString"] = ctBaoCaoII.CuoiKyToString;
                            ds.dtCTMucII.Rows[rowII]["MucI_ID"] = ctBaoCaoII.chaID;
                        }
                    }
                }
            }
            for (int m = 0; m < count; m++)
            {
                ChiTieuBaoCao ctBaoCaoII2 = baoCaoCTs[m] as ChiTieuBaoCao;
                if (ctBaoCaoII2.Muc == 2)
                {
                    for (int p = 0; p < count; p++)
                    {
                        ChiTieuBaoCao ctBaoCaoIII = baoCaoCTs[p] as ChiTieuBaoCao;
                        if (ctBaoCaoIII.MaChiTieuCha == ctBaoCaoII2.MaChiTieu)
                        {
                            // Writes item code 111 at this level to the debug output;
                            // Debug.WriteLine calls exist only in builds compiled with DEBUG.
                            if (ctBaoCaoIII.MaSo == "111")
                            {
                                Debug.WriteLine("III   " + ctBaoCaoIII.MaSo + "      " + ctBaoCaoIII.DienGiai);
                            }
                            // Muc <= 0 lets an item be placed at level 3 only once. When parent
                            // codes are duplicated, the first parent in list order keeps the item.
                            if ((ctBaoCaoIII.HienThi && (ctBaoCaoIII.Muc <= 0)))
                            {
                                ds.dtCTMucIII.Rows.Add(ds.dtCTMucIII.NewRow());
                                int rowIII = ds.dtCTMucIII.Rows.Count - 1;
                                ctBaoCaoIII.ID = rowIII + 1;
                                ctBaoCaoIII.chaID = ctBaoCaoII2.ID;
                                ctBaoCaoIII.Muc = 3;
                                // Each level 3 row stores both its parent's dtCTMucII ID and its
                                // own ID, so level 4 rows can point back to it.
                                ds.dtCTMucIII.Rows[rowIII]["MucII_ID"] = ctBaoCaoIII.chaID;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_Ten"] = ctBaoCaoIII.DienGiai;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_MaSo"] = ctBaoCaoIII.MaSo;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_ThuyetMinh"] = ctBaoCaoIII.ThuyetMinh;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_DauKy"] = ctBaoCaoIII.DauKy;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_CuoiKy"] = ctBaoCaoIII.CuoiKy;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_DauKyToString"] = ctBaoCaoIII.DauKyToString;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_CuoiKyToString"] = ctBaoCaoIII.CuoiKyToString;
                                ds.dtCTMucIII.Rows[rowIII]["MucIII_ID"] = ctBaoCaoIII.ID;
                            }
                        }
                    }
                }
            }
            for (int n = 0; n < count; n++)
            {
                ChiTieuBaoCao ctBaoCaoIII2 = baoCaoCTs[n] as ChiTieuBaoCao;
                if (ctBaoCaoIII2.Muc == 3)
                {
                    for (int q = 0; q < count; q++)
                    {
                        ChiTieuBaoCao ctBaoCaoIV = baoCaoCTs[q] as ChiTieuBaoCao;
                        if (ctBaoCaoIV.MaChiTieuCha == ctBaoCaoIII2.MaChiTieu)
                        {
                            if (ctBaoCaoIV.MaSo == "111")
                            {
                                Debug.WriteLine("IV     " + ctBaoCaoIV.MaSo + "      " + ctBaoCaoIV.DienGiai);
                            }
                            // The same once-only rule as level 3 keeps an item from being added
                            // under several level 3 parents.
                            if ((ctBaoCaoIV.HienThi && (ctBaoCaoIV.Muc <= 0)))
                            {
                                ds.dtCTMucIV.Rows.Add(ds.dtCTMucIV.NewRow());
                                int rowIV = ds.dtCTMucIV.Rows.Count - 1;
                                ctBaoCaoIV.ID = rowIV + 1;
                                ctBaoCaoIV.chaID = ctBaoCaoIII2.ID;
                                ctBaoCaoIV.Muc = 4;
                                ds.dtCTMucIV.Rows[rowIV]["MucIII_ID"] = ctBaoCaoIV.chaID;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_Ten"] = ctBaoCaoIV.DienGiai;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_MaSo"] = ctBaoCaoIV.MaSo;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_ThuyetMinh"] = ctBaoCaoIV.ThuyetMinh;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_DauKy"] = ctBaoCaoIV.DauKy;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_CuoiKy"] = ctBaoCaoIV.CuoiKy;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_DauKyToString"] = ctBaoCaoIV.DauKyToString;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_CuoiKyToString"] = ctBaoCaoIV.CuoiKyToString;
                                ds.dtCTMucIV.Rows[rowIV]["MucIV_ID"] = ctBaoCaoIV.ID;
                            }
                        }
                    }
                }
            }
            // Level 5 is the deepest pass. Like level 2, it has no already-placed check, and
            // nothing below it is placed.
            for (int u = 0; u < count; u++)
            {
                ChiTieuBaoCao ctBaoCaoIV2 = baoCaoCTs[u] as ChiTieuBaoCao;
                if (ctBaoCaoIV2.Muc == 4)
                {
                    for (int v = 0; v < count; v++)
                    {
                        ChiTieuBaoCao ctBaoCaoV = baoCaoCTs[v] as ChiTieuBaoCao;
                        if (ctBaoCaoV.MaChiTieuCha == ctBaoCaoIV2.MaChiTieu)
                        {
                            if (!ctBaoCaoV.HienThi)
                            {
                                continue;
                            }
                            ds.dtCTMucV.Rows.Add(ds.dtCTMucV.NewRow());
                            int rowV = ds.dtCTMucV.Rows.Count - 1;
                            ctBaoCaoV.ID = rowV + 1;
                            ctBaoCaoV.chaID = ctBaoCaoIV2.ID;
                            ctBaoCaoV.Muc = 5;
                            // The parent key is the level 4 row's ID, which is its 1-based
                            // position in dtCTMucIV.
                            ds.dtCTMucV.Rows[rowV]["MucIV_ID"] = ctBaoCaoV.chaID;
                            ds.dtCTMucV.Rows[rowV]["MucV_Ten"] = ctBaoCaoV.DienGiai;
                            ds.dtCTMucV.Rows[rowV]["MucV_MaSo"] = ctBaoCaoV.MaSo;
                            ds.dtCTMucV.Rows[rowV]["MucV_ThuyetMinh"] = ctBaoCaoV.ThuyetMinh;
                            ds.dtCTMucV.Rows[rowV]["MucV_DauKy"] = ctBaoCaoV.DauKy;
                            ds.dtCTMucV.Rows[rowV]["MucV_CuoiKy"] = ctBaoCaoV.CuoiKy;
                            ds.dtCTMucV.Rows[rowV]["MucV_DauKyToString"] = ctBaoCaoV.DauKyToString;
                            ds.dtCTMucV.Rows[rowV]["MucV_CuoiKyToString"] = ctBaoCaoV.CuoiKyToString;
                            ds.dtCTMucV.Rows[rowV]["MucV_ID"] = ctBaoCaoV.ID;
                        }
                    }
                }
            }
            // A failure in the company-details query still returns a dataset with the header row.
            // A failure while reading the line items is passed on to the caller.
            return ds;
        }
    }
}
