// Stand-in for SQL Server: a small TDS server for Mono's System.Data.SqlClient that hands each procedure
// call on to MariaDB. A statement `[exec ]db..proc arg, ...` (SQLBatch, or RPC sp_executesql with @parameters)
// becomes CALL `db`.`proc`(?, ...) with every argument bound; the first result set comes back as NVARCHAR columns.
// Usage: dotnet TdsServer.dll <port> "<MySqlConnector connection string without Database>"
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

class TdsError : Exception { public int Number; public TdsError(string m, int n = 50000) : base(m) { Number = n; } }

class Tok // token stream writer (little endian)
{
    public readonly MemoryStream S = new();
    public Tok B(byte b) { S.WriteByte(b); return this; }
    public Tok Raw(byte[] b) { S.Write(b); return this; }
    public Tok U16(int v) => Raw(BitConverter.GetBytes((ushort)v));
    public Tok U32(uint v) => Raw(BitConverter.GetBytes(v));
    public Tok U64(ulong v) => Raw(BitConverter.GetBytes(v));
    public Tok BVar(string s) { B((byte)s.Length); return Raw(Encoding.Unicode.GetBytes(s)); }
    public Tok USVar(string s) { U16(s.Length); return Raw(Encoding.Unicode.GetBytes(s)); }
    public Tok Len16(byte token, Action<Tok> body) { var t = new Tok(); body(t); B(token); U16((int)t.S.Length); return Raw(t.S.ToArray()); }
    public Tok EnvStr(byte type, string nv, string ov) => Len16(0xE3, t => t.B(type).BVar(nv).BVar(ov));
    public Tok Done(byte token, int status, int cmd, ulong rows) => B(token).U16(status).U16(cmd).U64(rows);
    public Tok Error(int number, string msg) => Len16(0xAA, t => t.U32((uint)number).B(1).B(16).USVar(msg).BVar("tds-stand-in").BVar("").U32(1));
}

class Result { public List<string> Cols = new(); public List<string[]> Rows = new(); }

class Session
{
    public static string MyCs;
    // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, flags 0xD0, sort id 52
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static int _ids;
    readonly int _id = Interlocked.Increment(ref _ids);
    readonly TcpClient _client; readonly NetworkStream _ns;
    int _packetSize = 4096; byte _pktId;
    string _db = "master";
    public Session(TcpClient c) { _client = c; _ns = c.GetStream(); }
    void Log(string s) => Console.WriteLine($"[c{_id}] {s}");

    void ReadExact(byte[] b, int n) { for (int off = 0, r; off < n; off += r) if ((r = _ns.Read(b, off, n - off)) <= 0) throw new EndOfStreamException(); }
    byte[] ReadMessage(out byte type, out byte firstStatus) // a request may span packets; the last has status bit 0x01
    {
        var ms = new MemoryStream(); var h = new byte[8]; type = 0; firstStatus = 0;
        for (bool first = true; ; first = false)
        {
            ReadExact(h, 8);
            var body = new byte[((h[2] << 8) | h[3]) - 8]; ReadExact(body, body.Length); ms.Write(body);
            if (first) { type = h[0]; firstStatus = h[1]; }
            if ((h[1] & 0x01) != 0) return ms.ToArray();
        }
    }
    void Send(byte[] data) // reply (type 0x04) split at the packet size
    {
        int max = _packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[5] = (byte)(50 + _id); p[6] = ++_pktId;
            Buffer.BlockCopy(data, off, p, 8, n); _ns.Write(p); off += n;
        } while (off < data.Length);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var msg = ReadMessage(out byte type, out byte status);
                bool reset = (status & 0x18) != 0; // RESETCONNECTION / RESETCONNECTIONSKIPTRAN: pooled connection reused
                switch (type)
                {
                    // PRELOGIN is always answered with encryption not supported, whatever the
                    // client asks, whereas SQL Server can negotiate TLS.
                    case 0x12: Send(new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 }); break; // PRELOGIN: ENCRYPTION = NOT_SUP
                    case 0x10: Login(msg); break;
                    case 0x01: Request(reset, false, () => Execute(Encoding.Unicode.GetString(msg, Hdr(msg), msg.Length - Hdr(msg)), new(StringComparer.OrdinalIgnoreCase))); break;
                    case 0x03: Request(reset, true, () => Rpc(msg)); break;
                    // An attention is acknowledged without cancelling anything, unlike SQL Server,
                    // which stops the running batch; here each request has already finished before
                    // the next message is read.
                    case 0x06: Send(new Tok().Done(0xFD, 0x20, 0, 0).S.ToArray()); break; // attention ack
                    default: Send(new Tok().Error(50000, $"unsupported TDS message 0x{type:X2}").Done(0xFD, 2, 0, 0).S.ToArray()); break;
                }
            }
        }
        catch (Exception e) when (e is EndOfStreamException or IOException) { }
        catch (Exception e) { Log("FATAL " + e); }
        finally { _client.Close(); }
    }

    static string Str(byte[] m, int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
    /// <summary>
    /// The login record's user name and password are never read, so any credentials are accepted,
    /// unlike SQL Server, which checks them; only the requested packet size and the database name
    /// are taken from it.
    /// </summary>
    void Login(byte[] m)
    {
        int pkt = BitConverter.ToInt32(m, 8); string db = Str(m, 68);
        if (db.Length > 0) _db = db;
        var t = new Tok().EnvStr(1, _db, "master");
        t.Len16(0xE3, x => x.B(7).B(5).Raw(Collation).B(0)); // collation: the client needs it for RPC
        t.Len16(0xAD, x => x.B(1).B(0x74).B(0).B(0).B(4).BVar("TDS stand-in").B(12).B(0).B(0x07).B(0xD0)); // LOGINACK TDS 7.4
        if (pkt >= 512 && pkt <= 32767) t.EnvStr(4, pkt.ToString(CultureInfo.InvariantCulture), "4096");
        Send(t.Done(0xFD, 0, 0, 0).S.ToArray());
        if (pkt >= 512 && pkt <= 32767) _packetSize = pkt;
    }

    void Request(bool reset, bool rpc, Func<Result> run)
    {
        var t = new Tok();
        if (reset) t.Len16(0xE3, x => x.B(18).B(0).B(0)); // reset ack
        try
        {
            var r = run();
            if (r.Cols.Count > 0) WriteResult(t, r);
            if (rpc) t.Done(0xFF, 0x11, 0xC1, (ulong)r.Rows.Count).B(0x79).U32(0).Done(0xFE, 0, 0xE0, 0);
            else t.Done(0xFD, 0x10, 0xC1, (ulong)r.Rows.Count);
        }
        catch (Exception e) when (e is TdsError or MySqlException)
        {
            int num = e is TdsError te ? te.Number : ((MySqlException)e).Number;
            Log($"  error {num}: {e.Message}");
            t.Error(num, e.Message).Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
        }
        Send(t.S.ToArray());
    }

    static void WriteResult(Tok t, Result r)
    {
        var plp = r.Cols.Select((_, i) => r.Rows.Any(row => row[i] != null && row[i].Length > 4000)).ToArray();
        t.B(0x81).U16(r.Cols.Count); // COLMETADATA: usertype, flags (nullable), NVARCHAR, maxlen, collation, name
        // Every column is sent as nullable NVARCHAR text, whatever its MariaDB type, unlike SQL
        // Server, which sends each column with its own type.
        for (int i = 0; i < r.Cols.Count; i++) t.U32(0).U16(0x0001).B(0xE7).U16(plp[i] ? 0xFFFF : 8000).Raw(Collation).BVar(r.Cols[i]);
        foreach (var row in r.Rows)
        {
            t.B(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                var v = row[i] == null ? null : Encoding.Unicode.GetBytes(row[i]);
                if (!plp[i]) { if (v == null) t.U16(0xFFFF); else t.U16(v.Length).Raw(v); }
                else if (v == null) t.U64(ulong.MaxValue);
                else { t.U64((ulong)v.Length); if (v.Length > 0) t.U32((uint)v.Length).Raw(v); t.U32(0); }
            }
        }
    }

    static int Hdr(byte[] m) => (int)BitConverter.ToUInt32(m, 0); // skip ALL_HEADERS

    Result Rpc(byte[] m)
    {
        int p = Hdr(m); ushort nl = BitConverter.ToUInt16(m, p); p += 2; string proc = "";
        if (nl == 0xFFFF) { proc = "#" + BitConverter.ToUInt16(m, p); p += 2; } else { proc = Encoding.Unicode.GetString(m, p, nl * 2); p += nl * 2; }
        p += 2; // option flags
        // Only sp_executesql, by name or by its procedure id 10, is accepted as an RPC, while SQL
        // Server runs any stored procedure called this way.
        if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new TdsError($"RPC {proc} not supported (only sp_executesql)");
        var ps = new List<(string name, object val)>();
        while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
        {
            int n = m[p++]; string name = Encoding.Unicode.GetString(m, p, n * 2); p += n * 2 + 1; // + status byte
            ps.Add((name, ReadParam(m, ref p)));
        }
        var dict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < ps.Count; i++) dict[ps[i].name] = ps[i].val; // after @stmt, @params
        return Execute((string)ps[0].val, dict);
    }

    static object ReadParam(byte[] m, ref int p) // the pages send every value as NVARCHAR: maxlen(2) collation(5)
    {
        if (m[p++] != 0xE7) throw new TdsError($"unsupported RPC parameter type 0x{m[p - 1]:X2}");
        int max = BitConverter.ToUInt16(m, p); p += 7;
        if (max == 0xFFFF) // PLP (MAX): total length(8), then chunks with a 4-byte length until 0
        {
            ulong total = BitConverter.ToUInt64(m, p); p += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int c; (c = BitConverter.ToInt32(m, p)) != 0; p += c) { p += 4; ms.Write(m, p, c); }
            p += 4; return Encoding.Unicode.GetString(ms.ToArray());
        }
        int len = BitConverter.ToUInt16(m, p); p += 2;
        if (len == 0xFFFF) return null;
        p += len; return Encoding.Unicode.GetString(m, p - len, len);
    }

    // statement: [exec[ute]] name arg, arg, ...  (arg: 'str' / N'str' with '' escapes, number, bare word, @param)
    static List<(bool word, object val)> Tokenize(string sql, Dictionary<string, object> prm)
    {
        var res = new List<(bool, object)>();
        for (int i = 0; i < sql.Length;)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c) || c == ',' || c == ';') { i++; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
            {
                var sb = new StringBuilder(); i += c == '\'' ? 1 : 2;
                while (true)
                {
                    if (i >= sql.Length) throw new TdsError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                    if (sql[i] == '\'') { if (i + 1 < sql.Length && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(sql[i++]);
                }
                res.Add((false, sb.ToString())); continue;
            }
            int st = i; while (i < sql.Length && !char.IsWhiteSpace(sql[i]) && sql[i] != ',' && sql[i] != ';') i++;
            string w = sql.Substring(st, i - st);
            if (!w.StartsWith('@')) res.Add((true, w)); // numbers and bare words go on as their text
            else if (prm.TryGetValue(w, out var v)) res.Add((false, v));
            else throw new TdsError($"Must declare the scalar variable \"{w}\".", 137);
        }
        return res;
    }

    /// <summary>
    /// A batch is read only as a single procedure call, not parsed as general T-SQL as SQL Server
    /// would; from a three-part name the first part picks the MariaDB database and the middle
    /// (schema) part is dropped.
    /// </summary>
    Result Execute(string sql, Dictionary<string, object> prm)
    {
        var toks = Tokenize(sql, prm);
        if (toks.Count > 0 && toks[0].word && ((string)toks[0].val).ToLowerInvariant() is "exec" or "execute") toks.RemoveAt(0);
        if (toks.Count == 0 || !toks[0].word) throw new TdsError("Incorrect syntax: expected a procedure name", 102);
        var parts = ((string)toks[0].val).Split('.').Select(x => x.Trim('[', ']')).ToArray();
        string db = parts.Length >= 3 && parts[0].Length > 0 ? parts[0] : _db, name = parts[^1];
        var args = toks.Skip(1).Select(a => a.val).ToList();
        static string Q(string id) => "`" + id.Replace("`", "``") + "`";
        var call = $"CALL {Q(db)}.{Q(name)}({string.Join(", ", args.Select(_ => "?"))})";
        Log(call);
        using var cn = new MySqlConnection(new MySqlConnectionStringBuilder(MyCs) { Database = db }.ConnectionString);
        cn.Open();
        using var cmd = new MySqlCommand(call, cn);
        foreach (var a in args) cmd.Parameters.Add(new MySqlParameter { Value = a ?? DBNull.Value });
        using var rd = cmd.ExecuteReader();
        var r = new Result();
        do
        {
            if (rd.FieldCount == 0) continue;
            for (int i = 0; i < rd.FieldCount; i++) r.Cols.Add(rd.GetName(i));
            while (rd.Read()) r.Rows.Add(Enumerable.Range(0, rd.FieldCount).Select(i => rd.IsDBNull(i) ? null : Convert.ToString(rd.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
            // Only the first result set that has columns is returned and the rest are read and
            // discarded, while SQL Server would send every result set.
            break; // first result set only
        } while (rd.NextResult());
        while (rd.NextResult()) { }
        return r;
    }
}

static class Program
{
    static void Main(string[] a)
    {
        if (a.Length != 2 || !int.TryParse(a[0], out int port)) { Console.Error.WriteLine("usage: TdsServer <port> \"<MySqlConnector connection string>\""); Environment.Exit(2); return; }
        Session.MyCs = a[1];
        var l = new TcpListener(IPAddress.Loopback, port); l.Start();
        Console.WriteLine($"TDS stand-in listening on 127.0.0.1:{port}");
        while (true) { var c = l.AcceptTcpClient(); new Thread(new Session(c).Run) { IsBackground = true }.Start(); }
    }
}
