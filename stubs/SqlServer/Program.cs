// Stand-in for Microsoft SQL Server (stubs/SqlServer): a TDS 7.4 listener for System.Data.SqlClient that
// runs every request on PostgreSQL (one TDS connection = one PostgreSQL connection, a SQL Server database =
// a PostgreSQL database). Usage: SqlServer [port=14330] [PostgreSQL connection string base]
// (or env PL3_PG_CONN; default Host=127.0.0.1;Port=54329;Username=postgres).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

static class Program
{
    public static string PgBase;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
        PgBase = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("PL3_PG_CONN") ?? "Host=127.0.0.1;Port=54329;Username=postgres";
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, PostgreSQL: {PgBase}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

// A parameter of an RPC call: its name as sent, value (string / byte[] / null) and output flag.
sealed class Param
{
    public string Name;
    public object Value;
    public bool Output;
    public string Bare => Name.TrimStart('@');
}

// The rows (or the row count) of one statement.
sealed class Result
{
    public List<Col> Cols;
    public List<object[]> Rows = new();
    public int Affected = -1;
    public bool Void;
}

sealed class Session
{
    static int _sessions;
    readonly TcpClient _client;
    readonly PacketStream _io;
    readonly TdsWriter _w = new();
    readonly int _id = Interlocked.Increment(ref _sessions);
    NpgsqlConnection _pg;
    NpgsqlTransaction _tx;
    string _loginDb = "master", _db;
    long _txCounter;
    byte[] _txDesc = new byte[8];
    int _lastDone = -1;

    public Session(TcpClient c) { _client = c; _io = new PacketStream(c.GetStream()); }

    // A reader thread queues the requests; an attention that arrives while a request runs cancels its
    // PostgreSQL command, and the request then answers with the attention acknowledgement only.
    readonly System.Collections.Concurrent.BlockingCollection<(byte Type, byte Status, byte[] Data)?> _queue = new();
    readonly object _lock = new();
    bool _busy, _attention;
    volatile NpgsqlCommand _running;

    void ReadLoop()
    {
        try
        {
            while (true)
            {
                var m = _io.Read();
                if (m != null && m.Value.Type == 6)
                {
                    lock (_lock)
                    {
                        if (_busy) { _attention = true; try { _running?.Cancel(); } catch { } continue; }
                    }
                }
                _queue.Add(m);
                if (m == null) return;
            }
        }
        catch (Exception) { _queue.Add(null); }
    }

    public void Run()
    {
        try
        {
            new Thread(ReadLoop) { IsBackground = true }.Start();
            while (true)
            {
                var m = _queue.Take();
                if (m == null) break;
                var (type, status, data) = m.Value;
                lock (_lock) _busy = type != 6;
                try
                {
                    if ((status & 0x18) != 0) Reset((status & 0x08) != 0);
                    switch (type)
                    {
                        case 18: PreLogin(); break;
                        case 16: Login(data); break;
                        case 1: Batch(data); break;
                        case 3: Rpc(data); break;
                        case 14: TransactionRequest(data); break;
                        case 6: _w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                        default: throw new NotSupportedException($"TDS message type {type} is not supported by the stand-in");
                    }
                }
                catch (Exception e) when (e is not IOException and not SocketException)
                {
                    _w.Take();
                    Error(Msg(e));
                    _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                }
                finally
                {
                    lock (_lock)
                    {
                        _busy = false; _running = null;
                        if (_attention) { _attention = false; _w.Take(); _w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); }
                    }
                }
                var reply = _w.Take();
                if (reply.Length > 0) _io.Send(4, reply);
                _lastDone = -1;
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine($"[{_id}] {e}"); }
        finally
        {
            try { _pg?.Dispose(); } catch { }
            _client.Close();
        }
    }

    #region Login, reset, database switch
    void PreLogin()
    {
        // Options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID (empty), MARS, terminator.
        byte[] ver = { 12, 0, 0x07, 0xD0, 0, 0 };
        var opts = new (byte Token, byte[] Data)[] { (0, ver), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        foreach (var o in opts) { _w.U8(o.Token); _w.U8(off >> 8); _w.U8(off); _w.U8(o.Data.Length >> 8); _w.U8(o.Data.Length); off += o.Data.Length; }
        _w.U8(0xFF);
        foreach (var o in opts) _w.Raw(o.Data);
    }

    /// <summary>
    /// Only the database name and packet size are read from the login record. Unlike SQL Server,
    /// the user name and password are never checked, so any login succeeds if the PostgreSQL
    /// database can be opened.
    /// </summary>
    void Login(byte[] d)
    {
        int packetSize = BitConverter.ToInt32(d, 8);
        string Field(int at) { int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2); return Encoding.Unicode.GetString(d, off, len * 2); }
        string db = Field(68);
        if (string.IsNullOrEmpty(db)) db = "master";
        try { Connect(db); }
        catch (Exception e)
        {
            _w.Message(0xAA, 4060, 11, $"Cannot open database \"{db}\" requested by the login. {Msg(e)}");
            _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            return;
        }
        _loginDb = db;
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        _w.EnvChange(1, db, "master");
        _w.EnvChangeBin(7, TdsWriter.Collation, Array.Empty<byte>());
        _w.LoginAck();
        _w.EnvChange(4, packetSize.ToString(), "4096");
        _w.Done(0xFD, 0, 0, 0);
        _io.Send(4, _w.Take());
        _io.PacketSize = packetSize;
        Console.WriteLine($"[{_id}] login {Field(40)} -> {db}");
    }

    void Connect(string db)
    {
        var cs = new NpgsqlConnectionStringBuilder(Program.PgBase) { Database = db, Pooling = false, Enlist = false };
        var c = new NpgsqlConnection(cs.ConnectionString);
        try { c.Open(); }
        catch (PostgresException e) when (e.SqlState == "3D000")
        {
            // SQL Server matches database names whatever their case (Sfera's login passes them lowercased).
            using (var m = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(cs.ConnectionString) { Database = "postgres" }.ConnectionString))
            {
                m.Open();
                var q = new NpgsqlCommand("SELECT datname FROM pg_database WHERE lower(datname) = lower(@n) LIMIT 1", m);
                q.Parameters.AddWithValue("n", db);
                cs.Database = q.ExecuteScalar() as string ?? throw e;
            }
            c = new NpgsqlConnection(cs.ConnectionString);
            c.Open();
        }
        if (_tx != null) { try { _tx.Rollback(); } catch { } _tx = null; }
        _pg?.Dispose();
        _pg = c;
        _db = db;
    }

    // RESETCONNECTION of a pooled connection: roll back an open transaction, return to the login database.
    void Reset(bool rollback)
    {
        if (rollback && _tx != null) { try { _tx.Rollback(); } catch { } _tx = null; }
        if (_db != _loginDb || _pg == null || _pg.State != System.Data.ConnectionState.Open) Connect(_loginDb);
    }

    void UseDatabase(string db)
    {
        string old = _db;
        Connect(db);
        _w.EnvChange(1, db, old);
    }
    #endregion

    #region Requests
    void Batch(byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(d, r.Pos, d.Length - r.Pos);
        bool ok = RunText(sql, new List<Param>(), 0xFD);
        if (!ok || _lastDone < 0) _w.Done(0xFD, ok ? 0 : TdsWriter.DoneError, 0, 0);
        else ClearMore();
    }

    void Rpc(byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        while (!r.End)
        {
            ushort nl = r.U16();
            string proc = nl == 0xFFFF ? ProcById(r.U16()) : r.Chars(nl);
            r.U16();
            var ps = new List<Param>();
            while (!r.End && r.Peek() != 0xFF && r.Peek() != 0x80) ps.Add(ReadParam(r));
            if (!r.End) r.U8();
            bool ok = proc == null ? Fail("RPC by this procedure id is not supported by the stand-in") : RunProc(proc, ps);
            _w.Done(0xFE, (ok ? 0 : TdsWriter.DoneError) | (r.End ? 0 : TdsWriter.DoneMore), 0, 0);
        }
    }

    /// <summary>
    /// Only procedure id 10 (sp_executesql) is known here. SQL Server also accepts other well-known
    /// procedure ids, such as sp_prepare and sp_execute, and those fail in this stub.
    /// </summary>
    static string ProcById(int id) => id == 10 ? "sp_executesql" : null;

    void TransactionRequest(byte[] d)
    {
        var r = new TdsReader(d);
        r.SkipAllHeaders();
        int kind = r.U16();
        try
        {
            switch (kind)
            {
                case 5: // begin
                    r.U8();
                    Begin();
                    break;
                case 7: // commit
                case 8: // rollback (to a savepoint when named)
                    {
                        string name = r.Chars(r.U8() / 2);
                        if (kind == 8 && name.Length > 0) { Exec($"ROLLBACK TO SAVEPOINT \"{name}\""); break; }
                        var old = _txDesc;
                        if (_tx != null) { if (kind == 7) _tx.Commit(); else _tx.Rollback(); _tx = null; }
                        _txDesc = new byte[8];
                        _w.EnvChangeBin((byte)(kind == 7 ? 9 : 10), Array.Empty<byte>(), old);
                        if (!r.End && (r.U8() & 1) != 0) Begin();
                        break;
                    }
                case 9: // save
                    Exec($"SAVEPOINT \"{r.Chars(r.U8() / 2)}\"");
                    break;
                default:
                    throw new NotSupportedException($"transaction manager request {kind} is not supported by the stand-in");
            }
            _w.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(Msg(e));
            _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
        }
    }

    /// <summary>
    /// A second begin fails while a transaction is open. SQL Server instead nests the transaction
    /// and raises its transaction count.
    /// </summary>
    void Begin()
    {
        if (_tx != null) throw new InvalidOperationException("A transaction is already open on this connection.");
        _tx = _pg.BeginTransaction();
        _txDesc = BitConverter.GetBytes(((long)_id << 32) | (uint)++_txCounter);
        _w.EnvChangeBin(8, _txDesc, Array.Empty<byte>());
    }

    void Exec(string sql) { using var c = new NpgsqlCommand(sql, _pg); c.ExecuteNonQuery(); }
    #endregion

    #region RPC parameters
    static Param ReadParam(TdsReader r)
    {
        var p = new Param { Name = r.BVarChar() };
        p.Output = (r.U8() & 1) != 0;
        byte t = r.U8();
        p.Value = t switch
        {
            0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24 => ReadFixedN(r, t, r.U8()),
            0x6A or 0x6C => ReadDecimal(r),
            0x28 => ReadTime(r, t, 0),
            0x29 or 0x2A or 0x2B => ReadTime(r, t, r.U8()),
            0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD => ReadVar(r, t),
            0x23 or 0x63 or 0x22 => ReadLong(r, t),
            0xF1 => ReadXml(r),
            _ => throw new NotSupportedException($"parameter type 0x{t:X2} is not supported by the stand-in")
        };
        return p;
    }

    static object ReadFixedN(TdsReader r, byte t, byte maxLen)
    {
        int n = r.U8();
        if (n == 0) return null;
        var b = r.Bytes(n);
        switch (t)
        {
            case 0x26: return n switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            case 0x68: return b[0] != 0;
            case 0x6D: return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
            case 0x6E: return n == 4 ? BitConverter.ToInt32(b) / 10000m : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
            case 0x24: return new Guid(b);
            default: // DATETIMN
                return n == 4
                    ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
        }
    }

    static object ReadDecimal(TdsReader r)
    {
        r.U8(); r.U8(); byte scale = r.U8();
        int n = r.U8();
        if (n == 0) return null;
        bool positive = r.U8() == 1;
        var mag = new BigInteger(r.Bytes(n - 1), isUnsigned: true);
        return (positive ? 1 : -1) * (decimal)mag / (decimal)BigInteger.Pow(10, scale);
    }

    static object ReadTime(TdsReader r, byte t, byte scale)
    {
        int n = r.U8();
        if (n == 0) return null;
        var b = r.Bytes(n);
        int timeLen = t == 0x28 ? 0 : scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
        long units = 0;
        for (int i = timeLen - 1; i >= 0; i--) units = (units << 8) | b[i];
        var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
        if (t == 0x29) return time;
        int days = b[timeLen] | (b[timeLen + 1] << 8) | (b[timeLen + 2] << 16);
        var dt = new DateTime(1, 1, 1).AddDays(days).Add(time);
        if (t != 0x2B) return dt;
        var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(b, timeLen + 3));
        return new DateTimeOffset(dt.Add(offset), offset);
    }

    static Encoding CodePage(byte[] collation)
    {
        int lcid = collation[0] | (collation[1] << 8) | ((collation[2] & 0x0F) << 16);
        return Encoding.GetEncoding(lcid == 0x0415 || lcid == 0x0405 || lcid == 0x040E ? 1250 : lcid == 0x0419 ? 1251 : 1252);
    }

    static object ReadVar(TdsReader r, byte t)
    {
        int max = r.U16();
        byte[] coll = t is 0xA5 or 0xAD ? null : r.Bytes(5);
        byte[] v;
        if (max == 0xFFFF) v = r.Plp();
        else { int n = r.U16(); v = n == 0xFFFF ? null : r.Bytes(n); }
        if (v == null || coll == null) return v;
        return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(v) : CodePage(coll).GetString(v);
    }

    static object ReadLong(TdsReader r, byte t)
    {
        r.I32();
        byte[] coll = t == 0x22 ? null : r.Bytes(5);
        int n = r.I32();
        if (n < 0) return null;
        var v = r.Bytes(n);
        return t == 0x22 ? v : t == 0x63 ? Encoding.Unicode.GetString(v) : CodePage(coll).GetString(v);
    }

    static object ReadXml(TdsReader r)
    {
        if (r.U8() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
        var v = r.Plp();
        return v == null ? null : Encoding.Unicode.GetString(v);
    }
    #endregion

    #region Procedures
    bool RunProc(string proc, List<Param> ps)
    {
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (ps.Count == 0 || ps[0].Value is not string stmt) return Fail("sp_executesql: no statement");
            bool ok = RunText(stmt, ps.Skip(2).ToList(), 0xFF);
            if (!ok) return false;
            _w.U8(0x79); _w.I32(0);
            return true;
        }
        string name = Regex.Replace(proc.Trim(), @"[\[\]""]", "");
        name = Regex.Replace(name, @"^(dbo\.)", "", RegexOptions.IgnoreCase);
        var args = new List<string>();
        for (int i = 0; i < ps.Count; i++)
            args.Add(ps[i].Bare.Length > 0 ? $"{ps[i].Bare} => ${i + 1}" : $"${i + 1}");
        Result res;
        try { res = Query($"SELECT * FROM {name}({string.Join(", ", args)})", ps.Select(p => p.Value).ToList()).Single(); }
        catch (Exception e) { return Fail(Msg(e)); }

        string bareName = name.Contains('.') ? name[(name.LastIndexOf('.') + 1)..] : name;
        if (ps.Any(p => p.Output))
        {
            _w.U8(0x79); _w.I32(0);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].Output || res.Cols == null) continue;
                int c = res.Cols.FindIndex(x => x.Name.Equals(ps[i].Bare, StringComparison.OrdinalIgnoreCase));
                if (c < 0) continue;
                _w.ReturnValue(i, ps[i].Name, 1, res.Cols[c], res.Rows.Count > 0 ? res.Rows[0][c] : null);
            }
        }
        else if (res.Cols?.Count == 1 && !res.Void && res.Cols[0].Name.Equals(bareName, StringComparison.OrdinalIgnoreCase))
        {
            _w.ReturnValue(0, "", 2, res.Cols[0], res.Rows.Count > 0 ? res.Rows[0][0] : null);
        }
        else
        {
            if (!res.Void) SendResult(res, 0xFF);
            // The return status is always 0 here, while SQL Server sends the value the procedure
            // returned.
            _w.U8(0x79); _w.I32(0);
        }
        return true;
    }
    #endregion

    #region Text batches and rewrites
    // Runs the statements of a T-SQL text one by one; false after an error (already written).
    bool RunText(string sql, List<Param> ps, byte doneToken)
    {
        foreach (var raw in SqlText.Split(sql))
        {
            if (!RunStatement(SqlText.Rewrite(raw), ps, doneToken)) return false;
        }
        return true;
    }

    static readonly Regex UseRx = new(@"^\s*use\s+(?:\[([^\]]+)\]|""([^""]+)""|([^\s;]+))\s*$", RegexOptions.IgnoreCase);
    static readonly Regex IfExistsRx = new(@"^\s*if\s+(not\s+)?exists\s*\(", RegexOptions.IgnoreCase);
    static readonly Regex SetOptionRx = new(@"^\s*set\s+(nocount|ansi_\w+|arithabort|quoted_identifier|concat_null_yields_null|xact_abort|no_browsetable|textsize|implicit_transactions|dateformat|datefirst|language)\b", RegexOptions.IgnoreCase);

    bool RunStatement(string stmt, List<Param> ps, byte doneToken)
    {
        if (string.IsNullOrWhiteSpace(stmt) || SqlText.IsOnlyComments(stmt)) return true;
        try
        {
            var use = UseRx.Match(stmt);
            if (use.Success)
            {
                UseDatabase(use.Groups[1].Success ? use.Groups[1].Value : use.Groups[2].Success ? use.Groups[2].Value : use.Groups[3].Value);
                WriteDone(doneToken, 0, 0, -1);
                return true;
            }
            // SET options are acknowledged with a DONE and otherwise ignored, while SQL Server
            // applies them. For example, SET NOCOUNT ON does not stop row counts from being sent
            // here.
            if (SetOptionRx.IsMatch(stmt)) { WriteDone(doneToken, 0, 0, -1); return true; }
            var ifx = IfExistsRx.Match(stmt);
            if (ifx.Success && SqlText.IsCode(stmt, ifx.Index + ifx.Length - 1))
            {
                int open = ifx.Index + ifx.Length - 1, close = SqlText.MatchingParen(stmt, open);
                if (close < 0) throw new FormatException("IF EXISTS: unbalanced parentheses");
                string cond = "SELECT " + (ifx.Groups[1].Success ? "NOT " : "") + "EXISTS " + stmt[open..(close + 1)];
                var res = Query(Bind(cond, ps, out var v1), v1).First();
                bool yes = res.Rows.Count > 0 && res.Rows[0][0] is bool b && b;
                if (!yes) { WriteDone(doneToken, 0, 0, -1); return true; }
                return RunStatement(stmt[(close + 1)..], ps, doneToken);
            }
            foreach (var res in Query(Bind(stmt, ps, out var vals), vals)) SendResult(res, doneToken);
            return true;
        }
        catch (Exception e) { return Fail(Msg(e)); }
    }

    // @name -> $n for the parameters given (in code only); the values in $n order.
    static string Bind(string stmt, List<Param> ps, out List<object> vals)
    {
        var list = new List<object>();
        var index = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        var mask = SqlText.CodeMask(stmt);
        string text = Regex.Replace(stmt, @"(?<![@\w])@(\w+)", m =>
        {
            if (!mask[m.Index]) return m.Value;
            var p = ps.FirstOrDefault(x => x.Bare.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            if (p == null) return m.Value;
            if (!index.TryGetValue(p.Bare, out int n)) { list.Add(p.Value); n = list.Count; index[p.Bare] = n; }
            return "$" + n;
        });
        vals = list;
        return text;
    }
    #endregion

    #region PostgreSQL execution and results
    List<Result> Query(string sql, List<object> vals)
    {
        if (_pg == null || _pg.State != System.Data.ConnectionState.Open) Connect(_db ?? _loginDb);
        using var cmd = new NpgsqlCommand(sql, _pg);
        foreach (var v in vals) cmd.Parameters.Add(ToPg(v));
        var results = new List<Result>();
        lock (_lock) { if (_attention) throw new OperationCanceledException(); _running = cmd; }
        using var rd = cmd.ExecuteReader();
        do
        {
            var res = new Result();
            if (rd.FieldCount > 0)
            {
                res.Cols = new List<Col>();
                for (int i = 0; i < rd.FieldCount; i++) res.Cols.Add(new Col(rd.GetName(i), KindOf(rd.GetDataTypeName(i), rd.GetFieldType(i))));
                res.Void = rd.FieldCount == 1 && rd.GetDataTypeName(0) == "void";
                while (rd.Read())
                {
                    var row = new object[rd.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        if (rd.IsDBNull(i) || res.Void) continue;
                        try { row[i] = rd.GetValue(i); }
                        catch (Exception) { row[i] = null; }
                    }
                    res.Rows.Add(row);
                }
                FixScales(res);
            }
            res.Affected = rd.RecordsAffected;
            results.Add(res);
        } while (rd.NextResult());
        _running = null;
        return results;
    }

    static NpgsqlParameter ToPg(object v)
    {
        if (v is byte[] b) return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bytea, Value = b };
        string s = v switch
        {
            null => null,
            string x => x,
            bool x => x ? "1" : "0",
            DateTime x => x.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture),
            DateTimeOffset x => x.ToString("yyyy-MM-dd HH:mm:ss.fffffffzzz", CultureInfo.InvariantCulture),
            double x => x.ToString("R", CultureInfo.InvariantCulture),
            float x => x.ToString("R", CultureInfo.InvariantCulture),
            IFormattable x => x.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString()
        };
        return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)s ?? DBNull.Value };
    }

    static Kind KindOf(string pgType, Type t)
    {
        if (pgType == "money") return Kind.Money;
        if (t == typeof(short)) return Kind.I2;
        if (t == typeof(int)) return Kind.I4;
        if (t == typeof(long)) return Kind.I8;
        if (t == typeof(bool)) return Kind.Bit;
        if (t == typeof(decimal)) return Kind.Dec;
        if (t == typeof(double) || t == typeof(float)) return Kind.Flt;
        if (t == typeof(DateTime)) return Kind.DateTime;
        if (t == typeof(byte[])) return Kind.Bin;
        return Kind.Str;
    }

    // One scale per decimal column: the largest in the rows, kept within 28 digits in all.
    static void FixScales(Result res)
    {
        for (int c = 0; c < res.Cols.Count; c++)
        {
            if (res.Cols[c].Kind != Kind.Dec) continue;
            int scale = 0, intDigits = 1;
            foreach (var row in res.Rows)
            {
                if (row[c] is not decimal d) continue;
                scale = Math.Max(scale, d.Scale);
                intDigits = Math.Max(intDigits, decimal.Truncate(Math.Abs(d)).ToString(CultureInfo.InvariantCulture).Length);
            }
            res.Cols[c].Scale = (byte)Math.Max(0, Math.Min(scale, 28 - intDigits));
        }
    }

    void SendResult(Result res, byte doneToken)
    {
        if (res.Cols != null && !res.Void)
        {
            _w.ColMetadata(res.Cols);
            foreach (var row in res.Rows) _w.Row(res.Cols, row);
            WriteDone(doneToken, TdsWriter.DoneCount, 0xC1, res.Rows.Count);
        }
        else WriteDone(doneToken, res.Affected >= 0 ? TdsWriter.DoneCount : 0, 0, Math.Max(res.Affected, 0));
    }

    void WriteDone(byte token, int status, int curCmd, long count)
    {
        if (token == 0xFD) _lastDone = (int)_w.Buf.Length;
        _w.Done(token, status | TdsWriter.DoneMore, curCmd, Math.Max(count, 0));
    }

    // The last DONE of a batch carries no "more" flag.
    void ClearMore()
    {
        var b = _w.Buf.GetBuffer();
        b[_lastDone + 1] &= unchecked((byte)~TdsWriter.DoneMore);
    }

    /// <summary>
    /// Errors written here always carry message number 50000 and severity 16 with PostgreSQL's
    /// text, whereas SQL Server sends its own error numbers and severities.
    /// </summary>
    void Error(string msg) => _w.Message(0xAA, 50000, 16, msg);

    bool Fail(string msg) { Error(msg); return false; }

    static string Msg(Exception e) => e is PostgresException pe ? pe.MessageText : e.InnerException is PostgresException ie ? ie.MessageText : e.Message;
    #endregion
}
