// Stands in for Microsoft SQL Server: the TDS 7.x wire protocol as spoken by System.Data.SqlClient
// (pre-login without encryption, LOGIN7 with SQL authentication, SQL batches, RPC, transaction manager requests, attention).
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads request messages and writes response packets on one client socket.</summary>
sealed class TdsStream
{
    readonly Stream _s;
    public int PacketSize = 4096;
    readonly MemoryStream _out = new();
    public TdsStream(Stream s) { _s = s; }

    /// <summary>Reads one whole message (all packets up to end-of-message); returns its type, or -1 at end of stream.</summary>
    public bool ResetConnection;
    public int ReadMessage(out byte[] data)
    {
        var ms = new MemoryStream(); int type = -1; bool first = true;
        var hdr = new byte[8];
        while (true)
        {
            if (!ReadExact(hdr, 8)) { data = null; return -1; }
            type = hdr[0];
            if (first) { ResetConnection = (hdr[1] & 0x18) != 0; first = false; }
            int len = (hdr[2] << 8) | hdr[3];
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) { data = null; return -1; }
            ms.Write(body);
            if ((hdr[1] & 1) != 0) break;
        }
        data = ms.ToArray();
        return type;
    }

    bool ReadExact(byte[] b, int n)
    {
        int off = 0;
        while (off < n) { int r = _s.Read(b, off, n - off); if (r <= 0) return false; off += r; }
        return true;
    }

    // ---- response building ----
    public void U8(int v) => _out.WriteByte((byte)v);
    public void U16(int v) { _out.WriteByte((byte)v); _out.WriteByte((byte)(v >> 8)); }
    public void U16BE(int v) { _out.WriteByte((byte)(v >> 8)); _out.WriteByte((byte)v); }
    public void I32(int v) => _out.Write(BitConverter.GetBytes(v));
    public void I64(long v) => _out.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] b) => _out.Write(b);
    public void BVarChar(string s) { s ??= ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void USVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public long Position => _out.Length;

    byte _pktId = 1;
    /// <summary>Sends what was built as packets of the response type (0x04); the last one of a message carries end-of-message.</summary>
    public void Send(bool final = true)
    {
        var buf = _out.GetBuffer(); int total = (int)_out.Length; int off = 0; int max = PacketSize - 8;
        while (total - off > max || (final && (total - off > 0 || off == 0)))
        {
            int n = Math.Min(max, total - off);
            bool last = final && off + n == total;
            // The two process-id bytes and the window byte of every response packet are always
            // zero in this stub, whereas SQL Server puts the session's server process id in the
            // process-id bytes.
            var hdr = new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, _pktId++, 0 };
            _s.Write(hdr); _s.Write(buf, off, n); off += n;
            if (last) break;
        }
        var tail = new byte[total - off]; Array.Copy(buf, off, tail, 0, tail.Length);
        _out.SetLength(0); _out.Write(tail);
        if (final) _pktId = 1;
        _s.Flush();
    }

    // ---- tokens ----
    public void Done(int token, int status, long rows, int curCmd = 0xC1)
    {
        U8(token); U16(status); U16(curCmd); I64(rows);
    }
    public void Error(int number, int state, int cls, string msg, string proc = "", int line = 1, bool info = false)
    {
        // Every error and info token names this fixed server, unlike SQL Server, which sends its
        // own instance name.
        var server = "SQLSTANDIN";
        int len = 4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4;
        U8(info ? 0xAB : 0xAA); U16(len); I32(number); U8(state); U8(cls);
        USVarChar(msg); BVarChar(server); BVarChar(proc); I32(line);
    }
    public void EnvChange(int type, string newV, string oldV)
    {
        var nb = Encoding.Unicode.GetBytes(newV); var ob = Encoding.Unicode.GetBytes(oldV);
        U8(0xE3); U16(1 + 1 + nb.Length + 1 + ob.Length); U8(type);
        U8(newV.Length); Bytes(nb); U8(oldV.Length); Bytes(ob);
    }
    public void EnvChangeBytes(int type, byte[] newV, byte[] oldV)
    {
        U8(0xE3); U16(1 + 1 + newV.Length + 1 + oldV.Length); U8(type);
        U8(newV.Length); Bytes(newV); U8(oldV.Length); Bytes(oldV);
    }

    /// <summary>
    /// Every text column is described with these same fixed collation bytes, whereas SQL Server
    /// sends the collation of each column.
    /// </summary>
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    /// <summary>TYPE_INFO of a column or parameter of the given SQL Server type.</summary>
    public void TypeInfo(Ty t)
    {
        switch (t.K)
        {
            case K.TinyInt: U8(0x26); U8(1); break;
            case K.SmallInt: U8(0x26); U8(2); break;
            case K.Int: U8(0x26); U8(4); break;
            case K.BigInt: U8(0x26); U8(8); break;
            case K.Bit: U8(0x68); U8(1); break;
            case K.Decimal: U8(0x6A); U8(DecSize(t.Prec)); U8(t.Prec); U8(t.Scale); break;
            case K.Money: U8(0x6E); U8(8); break;
            case K.SmallMoney: U8(0x6E); U8(4); break;
            case K.Float: U8(0x6D); U8(8); break;
            case K.Real: U8(0x6D); U8(4); break;
            // smalldatetime and datetime2 are sent as 8-byte datetime here, so their values arrive
            // at 1/300-second precision. SQL Server sends smalldatetime as 4 bytes and datetime2
            // with its own type and scale.
            case K.DateTime: case K.SmallDateTime: case K.DateTime2: U8(0x6F); U8(8); break;
            case K.Date: U8(0x28); break;
            case K.Guid: U8(0x24); U8(16); break;
            // binary and image columns go out as varbinary, with image as a PLP value, unlike SQL
            // Server, which keeps a type code of their own for each.
            case K.VarBinary: case K.Binary: case K.Image:
                U8(0xA5); U16(t.IsMax || t.K == K.Image ? 0xFFFF : Math.Clamp(t.Len, 1, 8000)); break;
            default: // every text type goes out as nvarchar
                U8(0xE7); U16(IsPlp(t) ? 0xFFFF : Math.Clamp(t.Len, 1, 4000) * 2); Bytes(Collation); break;
        }
    }
    public static bool IsPlp(Ty t) => t.IsText && (t.IsMax || t.K == K.NText || t.K == K.Text || t.Len > 4000)
                                  || (t.K is K.VarBinary or K.Binary or K.Image && (t.IsMax || t.K == K.Image));
    static int DecSize(int p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

    /// <summary>A value in the format TYPE_INFO(t) announced; v is already the .NET value for t (or null).</summary>
    public void Value(Ty t, object v)
    {
        bool nul = v == null || v is DBNull;
        switch (t.K)
        {
            case K.TinyInt: if (nul) U8(0); else { U8(1); U8(Convert.ToByte(v)); } break;
            case K.SmallInt: if (nul) U8(0); else { U8(2); U16(Convert.ToInt16(v)); } break;
            case K.Int: if (nul) U8(0); else { U8(4); I32(Convert.ToInt32(v)); } break;
            case K.BigInt: if (nul) U8(0); else { U8(8); I64(Convert.ToInt64(v)); } break;
            case K.Bit: if (nul) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); } break;
            case K.Decimal:
                if (nul) { U8(0); break; }
                {
                    int size = DecSize(t.Prec);
                    var d = Math.Round(Convert.ToDecimal(v), t.Scale, MidpointRounding.AwayFromZero);
                    var mag = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(d * Pow10(t.Scale)));
                    var b = mag.ToByteArray(); U8(size); U8(d < 0 ? 0 : 1);
                    for (int i = 0; i < size - 1; i++) U8(i < b.Length ? b[i] : 0);
                }
                break;
            case K.Money: case K.SmallMoney:
                if (nul) { U8(0); break; }
                {
                    long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                    if (t.K == K.SmallMoney) { U8(4); I32((int)m); } else { U8(8); I32((int)(m >> 32)); I32((int)(m & 0xFFFFFFFF)); }
                }
                break;
            case K.Float: if (nul) U8(0); else { U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            case K.Real: if (nul) U8(0); else { U8(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
            case K.DateTime: case K.SmallDateTime: case K.DateTime2:
                if (nul) { U8(0); break; }
                {
                    var dt = (DateTime)v; var days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                    var ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    U8(8); I32(days); I32((int)ticks);
                }
                break;
            case K.Date:
                if (nul) { U8(0); break; }
                { int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays; U8(3); U8(days); U8(days >> 8); U8(days >> 16); }
                break;
            case K.Guid: if (nul) U8(0); else { U8(16); Bytes(((Guid)v).ToByteArray()); } break;
            case K.VarBinary: case K.Binary: case K.Image:
                { var b = nul ? null : (byte[])v; if (IsPlp(t)) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); } }
                break;
            default:
                { var b = nul ? null : Encoding.Unicode.GetBytes(v.ToString()); if (IsPlp(t)) Plp(b); else if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); } }
                break;
        }
    }
    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0);
    }
}

/// <summary>Parses the request messages that carry data: LOGIN7, SQL batch text, RPC calls.</summary>
sealed class TdsReader
{
    readonly byte[] _b; public int Pos;
    public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
    public bool End => Pos >= _b.Length;
    public int PeekByte() => _b[Pos];
    public int U8() => _b[Pos++];
    public int U16() { int v = _b[Pos] | (_b[Pos + 1] << 8); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
    public byte[] Take(int n) { var r = new byte[n]; Array.Copy(_b, Pos, r, 0, n); Pos += n; return r; }
    public string Str(int chars) { var s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Str(U8());
    public string USVarChar() => Str(U16());
    public void SkipAllHeaders() { if (_b.Length >= 4) { int total = BitConverter.ToInt32(_b, 0); if (total >= 4 && total <= _b.Length && total < 4096) Pos = total; } }

    /// <summary>Reads a TYPE_INFO followed by a value, as RPC parameters carry them.</summary>
    public (Ty, object) TypedValue()
    {
        int type = U8();
        switch (type)
        {
            case 0x1F: return (Ty.Of(K.Int), null);
            case 0x30: return (Ty.Of(K.TinyInt), (byte)U8());
            case 0x32: return (Ty.Of(K.Bit), U8() != 0);
            case 0x34: return (Ty.Of(K.SmallInt), (short)U16());
            case 0x38: return (Ty.Of(K.Int), I32());
            case 0x7F: return (Ty.Of(K.BigInt), I64());
            case 0x3E: { var d = BitConverter.ToDouble(_b, Pos); Pos += 8; return (Ty.Of(K.Float), d); }
            case 0x3B: { var d = BitConverter.ToSingle(_b, Pos); Pos += 4; return (Ty.Of(K.Real), (double)d); }
            case 0x3D: return (Ty.Of(K.DateTime), DateTimeValue(8));
            case 0x3A: return (Ty.Of(K.DateTime), DateTimeValue(4));
            case 0x3C: return (Ty.Of(K.Money), MoneyValue(8));
            case 0x7A: return (Ty.Of(K.SmallMoney), MoneyValue(4));
            case 0x26: { int max = U8(); int n = U8(); var t = Ty.Of(max == 1 ? K.TinyInt : max == 2 ? K.SmallInt : max == 8 ? K.BigInt : K.Int);
                    if (n == 0) return (t, null);
                    object v = n == 1 ? (byte)U8() : n == 2 ? (short)U16() : n == 4 ? I32() : (object)I64(); return (t, v); }
            case 0x68: { U8(); int n = U8(); return (Ty.Of(K.Bit), n == 0 ? null : U8() != 0); }
            case 0x6D: { int max = U8(); int n = U8(); if (n == 0) return (Ty.Of(max == 4 ? K.Real : K.Float), null);
                    double d = n == 4 ? BitConverter.ToSingle(_b, Pos) : BitConverter.ToDouble(_b, Pos); Pos += n; return (Ty.Of(n == 4 ? K.Real : K.Float), d); }
            case 0x6E: { int max = U8(); int n = U8(); return (Ty.Of(max == 4 ? K.SmallMoney : K.Money), n == 0 ? null : MoneyValue(n)); }
            case 0x6F: { U8(); int n = U8(); return (Ty.Of(K.DateTime), n == 0 ? null : DateTimeValue(n)); }
            case 0x24: { U8(); int n = U8(); return (Ty.Of(K.Guid), n == 0 ? null : new Guid(Take(16))); }
            case 0x6A: case 0x6C:
                {
                    U8(); int prec = U8(), scale = U8(); int n = U8(); var t = new Ty(K.Decimal, 0, prec, scale);
                    if (n == 0) return (t, null);
                    int sign = U8(); var mag = new System.Numerics.BigInteger(Take(n - 1), isUnsigned: true);
                    var d = (decimal)mag; for (int i = 0; i < scale; i++) d /= 10m;
                    return (t, sign == 0 ? -d : d);
                }
            case 0x28: { int n = U8(); if (n == 0) return (Ty.Of(K.Date), null); int days = U8() | (U8() << 8) | (U8() << 16); return (Ty.Of(K.Date), DateTime.MinValue.AddDays(days)); }
            case 0x29: case 0x2A: case 0x2B:
                {
                    // A time parameter becomes nvarchar text here, and a datetimeoffset parameter
                    // loses its offset (the two bytes skipped below). SQL Server keeps both as
                    // their own types.
                    int scale = U8(); int n = U8(); var t = Ty.Of(type == 0x29 ? K.NVarChar : K.DateTime);
                    if (n == 0) return (t, null);
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5; long units = 0;
                    for (int i = 0; i < tlen; i++) units |= (long)U8() << (8 * i);
                    for (int i = scale; i < 7; i++) units *= 10;
                    var tod = new TimeSpan(units);
                    if (type == 0x29) return (t, tod.ToString());
                    int days = U8() | (U8() << 8) | (U8() << 16);
                    if (type == 0x2B) Pos += 2;
                    return (t, DateTime.MinValue.AddDays(days) + tod);
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16(); bool chars = type != 0xA5 && type != 0xAD; bool uni = type == 0xE7 || type == 0xEF;
                    // The parameter's collation is skipped, so varchar and text data are always
                    // decoded as Latin-1. SQL Server decodes them with the code page of that
                    // collation.
                    if (chars) Take(5);
                    var k = chars ? (uni ? K.NVarChar : K.VarChar) : K.VarBinary;
                    var t = new Ty(k, max == 0xFFFF ? -1 : (uni ? max / 2 : max), 0, 0);
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp();
                    else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                    if (data == null) return (t, null);
                    if (!chars) return (t, data);
                    return (t, uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
                }
            case 0x63: case 0x23: case 0x22:
                {
                    I32(); if (type != 0x22) Take(5);
                    int n = I32(); var k = type == 0x63 ? K.NText : type == 0x23 ? K.Text : K.Image;
                    if (n == -1) return (new Ty(k, -1, 0, 0), null);
                    var data = Take(n);
                    return (new Ty(k, -1, 0, 0), type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
                }
            // Parameter types not listed above, such as xml, sql_variant or table-valued
            // parameters, are rejected here, while SQL Server accepts them.
            default: throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x{type:X2} is not supported.");
        }
    }
    byte[] ReadPlp()
    {
        long total = I64(); if (total == -1) return null;
        var ms = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; ms.Write(Take(n)); }
        return ms.ToArray();
    }
    DateTime DateTimeValue(int n)
    {
        if (n == 4) { int days = U16(); int mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
        int d = I32(); uint ticks = (uint)I32();
        return new DateTime(1900, 1, 1).AddDays(d).AddTicks((long)Math.Round(ticks * (double)TimeSpan.TicksPerSecond / 300.0));
    }
    decimal MoneyValue(int n)
    {
        if (n == 4) return I32() / 10000m;
        long hi = I32(); long lo = (uint)I32(); return ((hi << 32) | lo) / 10000m;
    }
}
