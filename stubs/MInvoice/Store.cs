// Stands in for the M-Invoice service's own records: per unit (ma_dvcs) its invoice series and the invoices it
// was sent, kept in one JSON file (--data) and written back after each change.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MInvoiceStandIn
{
    public class Series
    {
        public string qlkhsdung_id { get; set; }
        public string khhdon { get; set; }
        public string invoiceForm { get; set; }
        public string invoiceTypeName { get; set; }
    }

    public class Invoice
    {
        public string id { get; set; }
        public string khieu { get; set; }
        public long shdon { get; set; }
        public string sobaomat { get; set; }
        /// <summary>The invoice as the program sent it (MInvoice_Upload: header, buyer, totals, details).</summary>
        public JsonObject data { get; set; }
    }

    public class Unit
    {
        public List<Series> series { get; set; } = new List<Series>();
        public List<Invoice> invoices { get; set; } = new List<Invoice>();
    }

    public class Store
    {
        readonly string path;
        public Dictionary<string, Unit> units { get; set; } = new Dictionary<string, Unit>();

        public Store(string path)
        {
            this.path = path;
            if (File.Exists(path)) units = JsonSerializer.Deserialize<Store>(File.ReadAllText(path)).units;
        }

        public Store() { }

        public Unit Unit(string maDvcs)
        {
            if (!units.TryGetValue(maDvcs, out Unit u)) units[maDvcs] = u = new Unit();
            return u;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path + ".tmp", JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(path + ".tmp", path, true);
        }
    }
}
