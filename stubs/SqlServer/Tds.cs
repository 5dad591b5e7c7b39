// Stand-in for Microsoft SQL Server (stubs/SqlServer): TDS 7.4 packets, a token writer and a reader
// for request payloads (what System.Data.SqlClient sends and reads).
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// Column / value types the listener sends.
enum Kind { I1, I2, I4, I8, Bit, Dec, Money, Flt, DateTime, Str, Bin }

sealed class Col
{
    public string Name;
    public Kind Kind;
    public byte Scale;
    public Col(string name, Kind kind, byte scale = 0) { Name = name; Kind = kind; Scale = scale; }
}

sealed class PacketStream
{
    readonly NetworkStream _s;
    byte _packetId;
    public int PacketSize = 4096;
    public PacketStream(NetworkStream s) { _s = s; }

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        int got = 0;
        while (got < n)
        {
            int r = _s.Read(b, got, n - got);
            if (r <= 0) return null;
            got += r;
        }
        return b;
    }

    // One message: the packets up to the one marked end-of-message. Returns null when the client left.
    public (byte Type, byte Status, byte[] Data)? Read()
    {
        var ms = new MemoryStream();
        byte type = 0, status = 0;
        bool first = true;
        while (true)
        {
            var h = ReadExact(8);
            if (h == null) return null;
            int len = (h[2] << 8) | h[3];
            var body = len > 8 ? ReadExact(len - 8) : Array.Empty<byte>();
            if (body == null) return null;
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    public void Send(byte type, byte[] data)
    {
        int max = PacketSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            // The header's process id bytes (4 and 5) and window byte always stay zero, and the
            // packet id counter wraps after 255. SQL Server puts the session's process id in the
            // headers it sends.
            p[6] = ++_packetId;
            Buffer.BlockCopy(data, off, p, 8, n);
            _s.Write(p, 0, p.Length);
            off += n;
        } while (off < data.Length);
        _s.Flush();
    }
}

sealed class TdsReader
{
    readonly byte[] _b;
    public int Pos;
    public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
    public bool End => Pos >= _b.Length;
    public byte U8() => _b[Pos++];
    public byte Peek() => _b[Pos];
    public ushort U16() { var v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
    public long I64() { var v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = new byte[n]; Buffer.BlockCopy(_b, Pos, v, 0, n); Pos += n; return v; }
    public string Chars(int n) { var v = Encoding.Unicode.GetString(_b, Pos, n * 2); Pos += n * 2; return v; }
    public string BVarChar() => Chars(U8());
    public string UsVarChar() => Chars(U16());
    public void SkipAllHeaders() { int total = BitConverter.ToInt32(_b, Pos); Pos += total; }

    // PLP value: total length, then chunks ending with a zero-length chunk. Null -> null.
    public byte[] Plp()
    {
        ulong total = (ulong)I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n = I32(); n > 0; n = I32()) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}

sealed class TdsWriter
{
    public readonly MemoryStream Buf = new();
    public static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish_CI_AS (LCID 0x0415, code page 1250)
    public const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    public void U8(int v) => Buf.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) => Buf.Write(BitConverter.GetBytes(v));
    public void I64(long v) => Buf.Write(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => Buf.Write(b);
    public void BVarChar(string s) { s ??= ""; U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public byte[] Take() { var b = Buf.ToArray(); Buf.SetLength(0); return b; }

    public void EnvChange(byte type, string nv, string ov)
    {
        var a = Encoding.Unicode.GetBytes(nv); var b = Encoding.Unicode.GetBytes(ov);
        U8(0xE3); U16(3 + a.Length + b.Length); U8(type);
        U8(nv.Length); Raw(a); U8(ov.Length); Raw(b);
    }

    public void EnvChangeBin(byte type, byte[] nv, byte[] ov)
    {
        U8(0xE3); U16(3 + nv.Length + ov.Length); U8(type);
        U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov);
    }

    public void Done(byte token, int status, int curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); I64(count);
    }

    public void Message(byte token, int number, byte cls, string msg, string proc = "")
    {
        var m = Encoding.Unicode.GetBytes(msg); var srv = Encoding.Unicode.GetBytes("PL3-PG"); var p = Encoding.Unicode.GetBytes(proc);
        U8(token); U16(4 + 1 + 1 + 2 + m.Length + 1 + srv.Length + 1 + p.Length + 4);
        // State and line number are always sent as 1, and the server name is fixed. SQL Server
        // sends the message's real state, the line of the batch that raised it, and its own
        // instance name.
        I32(number); U8(1); U8(cls); U16(msg.Length); Raw(m); U8(6); Raw(srv); U8(proc.Length); Raw(p); I32(1);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        U8(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
        // The same interface version and program version are always reported, whatever the
        // client's login asked for. SQL Server reports the version it agreed on and its own build.
        U8(1); U8(0x74); U8(0x00); U8(0x00); U8(0x04);
        BVarChar(prog); U8(12); U8(0); U8(0x07); U8(0xD0);
    }

    public void TypeInfo(Col c)
    {
        switch (c.Kind)
        {
            case Kind.I1: U8(0x26); U8(1); break;
            case Kind.I2: U8(0x26); U8(2); break;
            case Kind.I4: U8(0x26); U8(4); break;
            case Kind.I8: U8(0x26); U8(8); break;
            case Kind.Bit: U8(0x68); U8(1); break;
            // Every decimal column is described with precision 38 and only the scale varies. SQL
            // Server sends the precision the column or parameter was declared with.
            case Kind.Dec: U8(0x6A); U8(17); U8(38); U8(c.Scale); break;
            case Kind.Money: U8(0x6E); U8(8); break;
            case Kind.Flt: U8(0x6D); U8(8); break;
            case Kind.DateTime: U8(0x6F); U8(8); break;
            case Kind.Str: U8(0xE7); U16(0xFFFF); Raw(Collation); break;
            case Kind.Bin: U8(0xA5); U16(0xFFFF); break;
        }
    }

    public void ColMetadata(List<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols) { I32(0); U16(0x0009); TypeInfo(c); BVarChar(c.Name); }
    }

    public void Row(List<Col> cols, object[] vals)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i]);
    }

    public void ReturnValue(int ordinal, string name, byte status, Col c, object v)
    {
        U8(0xAC); U16(ordinal); BVarChar(name); U8(status); I32(0); U16(0x0009); TypeInfo(c); Value(c, v);
    }

    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { I32(b.Length); Raw(b); }
        I32(0);
    }

    public void Value(Col c, object v)
    {
        bool nul = v == null || v is DBNull;
        switch (c.Kind)
        {
            case Kind.I1: if (nul) U8(0); else { U8(1); U8(Convert.ToByte(v)); } break;
            case Kind.I2: if (nul) U8(0); else { U8(2); U16(Convert.ToInt16(v)); } break;
            case Kind.I4: if (nul) U8(0); else { U8(4); I32(Convert.ToInt32(v)); } break;
            case Kind.I8: if (nul) U8(0); else { U8(8); I64(Convert.ToInt64(v)); } break;
            case Kind.Bit: if (nul) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); } break;
            case Kind.Flt: if (nul) U8(0); else { U8(8); Raw(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
            case Kind.Money:
                if (nul) U8(0);
                else { long m = (long)decimal.Round(Convert.ToDecimal(v) * 10000m); U8(8); I32((int)(m >> 32)); I32((int)m); }
                break;
            case Kind.Dec:
                if (nul) { U8(0); break; }
                {
                    decimal d = decimal.Round(Convert.ToDecimal(v), c.Scale);
                    var bits = decimal.GetBits(d);
                    var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    mant *= BigInteger.Pow(10, c.Scale - d.Scale);
                    var mb = new byte[16];
                    mant.ToByteArray(isUnsigned: true).CopyTo(mb, 0);
                    U8(17); U8(d < 0 ? 0 : 1); Raw(mb);
                }
                break;
            case Kind.DateTime:
                if (nul) { U8(0); break; }
                {
                    var t = Convert.ToDateTime(v);
                    int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(t.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    U8(8); I32(days); I32((int)ticks);
                }
                break;
            case Kind.Str: Plp(nul ? null : Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture))); break;
            case Kind.Bin: Plp(nul ? null : (byte[])v); break;
        }
    }
}
