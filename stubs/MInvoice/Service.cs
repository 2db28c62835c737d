// Stands in for the M-Invoice web service's routes that BasicForms.M_INVOICEAPI calls: Account/Login,
// Invoice68/GetTypeInvoiceSeries, InvoiceApi78/Save (editmode 1 new, 2 update; type_id 3 delete), GetInvoices,
// GetInfoInvoice and PrintInvoice. Every answer is computed from the request and the unit's records.
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace MInvoiceStandIn
{
    public class Service
    {
        readonly Store store;
        readonly string font;
        /// <summary>Tokens given by Account/Login, each with the unit (ma_dvcs) it was given for.</summary>
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public Service(Store store, string font)
        {
            this.store = store;
            this.font = font;
        }

        public void Handle(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            string route = req.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            JsonNode body = null;
            using (var reader = new StreamReader(req.InputStream, Encoding.UTF8))
            {
                string text = reader.ReadToEnd();
                if (text.Trim() != "") body = JsonNode.Parse(text, new JsonNodeOptions { PropertyNameCaseInsensitive = true });
            }
            if (route == "account/login") { Reply(ctx, Login(body)); return; }
            // the program sends "Authorization: Bear <token>"
            string auth = req.Headers["Authorization"] ?? "";
            if (!tokens.TryGetValue(auth.Substring(auth.IndexOf(' ') + 1), out string maDvcs))
            {
                Reply(ctx, Error("Chưa đăng nhập hoặc token không hợp lệ"), 401);
                return;
            }
            Unit unit = store.Unit(maDvcs);
            switch (route)
            {
                case "invoice68/gettypeinvoiceseries": Reply(ctx, Ok(JsonSerializer.SerializeToNode(SeriesOf(unit)))); break;
                case "invoiceapi78/save": Reply(ctx, body?["type_id"] != null ? Delete(unit, body) : Save(unit, body)); break;
                case "invoiceapi78/getinvoices": Reply(ctx, Ok(List(unit, body))); break;
                case "invoiceapi78/getinfoinvoice":
                    Invoice found = Find(unit, req.QueryString);
                    if (found == null) Reply(ctx, Error("Không tìm thấy hóa đơn"));
                    else
                    {
                        JsonObject info = Header(found);
                        info["details"] = new JsonObject { ["data"] = new JsonArray(Lines(found).Select(l => l.DeepClone()).ToArray()) };
                        Reply(ctx, Ok(info));
                    }
                    break;
                case "invoiceapi78/printinvoice":
                    Invoice printed = Find(unit, req.QueryString);
                    // the program reads 417 as "the invoice is not on the service"
                    if (printed == null) { Reply(ctx, Error("Không tìm thấy hóa đơn"), 417); break; }
                    byte[] pdf = Pdf.Draw(maDvcs, Header(printed), Lines(printed), font);
                    ctx.Response.ContentType = "application/pdf";
                    ctx.Response.ContentLength64 = pdf.Length;
                    ctx.Response.OutputStream.Write(pdf, 0, pdf.Length);
                    break;
                default: Reply(ctx, Error("Không có chức năng " + req.Url.AbsolutePath), 404); break;
            }
        }

        /// <summary>Any user name and password are taken; the token ties the later calls to the unit given.</summary>
        JsonNode Login(JsonNode body)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = Str(body?["ma_dvcs"]);
            return new JsonObject { ["code"] = "00", ["message"] = "", ["ok"] = true, ["token"] = token };
        }

        /// <summary>The unit's series; a unit with none for this year gets one (form 1, VAT invoice) on first asking.</summary>
        List<Series> SeriesOf(Unit unit)
        {
            string yy = DateTime.Now.ToString("yy");
            if (!unit.series.Any(s => s.khhdon.Length > 3 && s.khhdon.Substring(2, 2) == yy))
            {
                unit.series.Add(new Series { qlkhsdung_id = Guid.NewGuid().ToString(), khhdon = "1C" + yy + "TAA", invoiceForm = "1", invoiceTypeName = "Hóa đơn giá trị gia tăng" });
                store.Save();
            }
            return unit.series;
        }

        /// <summary>editmode 1: each invoice gets the next number of its series and an id; editmode 2: the invoice of
        /// that series and number (inv_invoiceNumber) takes the content sent. Answers with the last invoice's header.</summary>
        JsonNode Save(Unit unit, JsonNode body)
        {
            string mode = Str(body?["editmode"]);
            if (mode != "1" && mode != "2") return Error("editmode phải là 1 (thêm mới) hoặc 2 (sửa)");
            var sent = body["data"]?.AsArray().Select(n => n.AsObject()).ToList() ?? new List<JsonObject>();
            if (sent.Count == 0) return Error("Không có hóa đơn trong data");
            var targets = new List<Invoice>();
            foreach (JsonObject inv in sent)
            {
                string khieu = Str(inv["inv_invoiceSeries"]);
                if (!unit.series.Any(s => s.khhdon == khieu)) return Error("Ký hiệu " + khieu + " không có trong các ký hiệu của đơn vị");
                if (mode == "2")
                {
                    long so = (long)(Num(inv["inv_invoiceNumber"]) ?? 0);
                    Invoice old = unit.invoices.FirstOrDefault(x => x.khieu == khieu && x.shdon == so);
                    if (old == null) return Error("Không tìm thấy hóa đơn " + khieu + " số " + so);
                    targets.Add(old);
                }
            }
            JsonObject reply = null;
            for (int i = 0; i < sent.Count; i++)
            {
                Invoice rec;
                if (mode == "1")
                {
                    string khieu = Str(sent[i]["inv_invoiceSeries"]);
                    rec = new Invoice
                    {
                        id = Guid.NewGuid().ToString(),
                        khieu = khieu,
                        shdon = unit.invoices.Where(x => x.khieu == khieu).Select(x => x.shdon).DefaultIfEmpty(0).Max() + 1,
                        sobaomat = Convert.ToHexString(RandomNumberGenerator.GetBytes(5))
                    };
                    unit.invoices.Add(rec);
                }
                else rec = targets[i];
                rec.data = (JsonObject)sent[i].DeepClone();
                reply = Header(rec);
            }
            store.Save();
            return Ok(reply);
        }

        /// <summary>type_id 3: removes each invoice named by KHMSHDon (series) and SHDon (number).</summary>
        JsonNode Delete(Unit unit, JsonNode body)
        {
            if (Str(body["type_id"]) != "3") return Error("type_id " + Str(body["type_id"]) + " không được hỗ trợ");
            var found = new List<Invoice>();
            foreach (JsonNode item in body["data"]?.AsArray() ?? new JsonArray())
            {
                string khieu = Str(item["KHMSHDon"]);
                long so = (long)(Num(item["SHDon"]) ?? 0);
                Invoice rec = unit.invoices.FirstOrDefault(x => x.khieu == khieu && x.shdon == so);
                if (rec == null) return Error("Không tìm thấy hóa đơn " + khieu + " số " + so);
                found.Add(rec);
            }
            foreach (Invoice rec in found) unit.invoices.Remove(rec);
            store.Save();
            return Ok(null);
        }

        /// <summary>The headers of the invoices of series KHMSHDon (all series when empty) dated fromDate to toDate.</summary>
        JsonNode List(Unit unit, JsonNode body)
        {
            string khieu = Str(body?["KHMSHDon"]);
            DateTime from = Day(body?["fromDate"]) ?? DateTime.MinValue, to = Day(body?["toDate"]) ?? DateTime.MaxValue;
            var list = new JsonArray();
            foreach (Invoice rec in unit.invoices.Where(x => khieu == "" || x.khieu == khieu).OrderBy(x => x.khieu).ThenBy(x => x.shdon))
            {
                DateTime? day = Day(rec.data["inv_invoiceIssuedDate"]);
                if (day >= from && day <= to) list.Add(Header(rec));
            }
            return list;
        }

        /// <summary>The invoice named by ?id= or by ?number=&amp;seri=.</summary>
        static Invoice Find(Unit unit, System.Collections.Specialized.NameValueCollection query)
        {
            if (query["id"] != null) return unit.invoices.FirstOrDefault(x => Guid.TryParse(query["id"], out Guid id) && Guid.Parse(x.id) == id);
            return unit.invoices.FirstOrDefault(x => x.khieu == query["seri"] && x.shdon.ToString() == query["number"]);
        }

        /// <summary>An invoice's header under the service's own names, taken from what the program sent.</summary>
        static JsonObject Header(Invoice rec)
        {
            JsonObject d = rec.data;
            JsonNode Sent(string name) => d[name]?.DeepClone();
            // Status tthai is always "Chờ ký" in this stub because no route here signs or issues
            // an invoice. The service itself reports whatever status the invoice has reached.
            return new JsonObject
            {
                ["id"] = rec.id, ["hoadon68_id"] = rec.id, ["key_api"] = Sent("key_api"),
                ["khieu"] = rec.khieu, ["shdon"] = rec.shdon, ["sobaomat"] = rec.sobaomat,
                ["tdlap"] = Day(d["inv_invoiceIssuedDate"])?.ToString("yyyy-MM-ddTHH:mm:ss"),
                ["dvtte"] = Sent("inv_currencyCode"), ["tgia"] = Sent("inv_exchangeRate"), ["htttoan"] = Sent("inv_paymentMethodName"),
                ["tnmua"] = Sent("inv_buyerDisplayName"), ["ten"] = Sent("inv_buyerLegalName"), ["mst"] = Sent("inv_buyerTaxCode"),
                ["dchi"] = Sent("inv_buyerAddressLine"), ["email"] = Sent("inv_buyerEmail"),
                ["tgtcthue"] = Sent("inv_TotalAmountWithoutVat"), ["tgtthue"] = Sent("inv_vatAmount"),
                ["ttcktmai"] = Sent("inv_discountAmount"), ["tgtttbso"] = Sent("inv_TotalAmount"),
                ["tthai"] = "Chờ ký"
            };
        }

        /// <summary>The invoice's lines: the data of each of its details.</summary>
        static List<JsonNode> Lines(Invoice rec)
        {
            return (rec.data["details"]?.AsArray() ?? new JsonArray())
                .SelectMany(det => det?["data"]?.AsArray() ?? new JsonArray()).Where(l => l != null).ToList();
        }

        static JsonNode Ok(JsonNode data) => new JsonObject { ["code"] = "00", ["message"] = "", ["ok"] = true, ["data"] = data };

        static JsonNode Error(string message) => new JsonObject { ["code"] = "99", ["message"] = message, ["ok"] = false, ["data"] = null };

        static void Reply(HttpListenerContext ctx, JsonNode answer, int status = 200)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString(json));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public static string Str(JsonNode n) => n == null ? "" : n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();

        public static decimal? Num(JsonNode n)
        {
            if (n == null || n.GetValueKind() == JsonValueKind.Null) return null;
            return n.GetValueKind() == JsonValueKind.Number ? n.GetValue<decimal>() : decimal.Parse(n.GetValue<string>(), CultureInfo.InvariantCulture);
        }

        static DateTime? Day(JsonNode n)
        {
            return DateTime.TryParse(Str(n), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.Date : (DateTime?)null;
        }
    }
}
