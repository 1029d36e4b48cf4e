// Stand-in for SQL Server, used because no SQL Server can be had on these machines.
// It speaks just the part of TDS that Mono's System.Data.SqlClient uses (browser on UDP 1434,
// PRELOGIN, LOGIN7 with Windows sign-in, transaction manager requests, RPC calls of stored
// procedures) and hands all the work to PostgreSQL: each procedure call becomes
// SELECT * FROM "proc"("param" => $1, ...) on a PostgreSQL function of the same lower-cased name.
//
// Settings: port = first argument or BDR_TDS_PORT (default 14330);
//           BDR_PG = Npgsql connection settings without database (default Host=/var/run/postgresql;Username=root);
//           BDR_TDS_TRACE=1 logs one line per request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

/// <summary>
/// Answers SQL Server clients over TDS by running their stored procedure calls as PostgreSQL
/// functions. Serve reads one message at a time through ReadMessage and hands it to the handler for
/// its type. Conn holds each connection's own PostgreSQL connection and its single open
/// transaction. W builds replies, which Send splits into packets, and R reads the RPC payloads.
/// </summary>
static class Program
{
    static int Port;
    static string PgSettings;
    static bool Trace;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static void Main(string[] args)
    {
        Port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("BDR_TDS_PORT") ?? "14330");
        PgSettings = Environment.GetEnvironmentVariable("BDR_PG") ?? "Host=/var/run/postgresql;Username=root";
        Trace = Environment.GetEnvironmentVariable("BDR_TDS_TRACE") == "1";
        new Thread(Browser) { IsBackground = true }.Start();
        var listener = new TcpListener(IPAddress.Any, Port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on TCP {Port}, browser on UDP 1434");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Log(string s) { if (Trace) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); }

    // SQL Server Browser: answers "which TCP port has instance X" (we have one: SQLEXPRESS).
    static void Browser()
    {
        try
        {
            using var udp = new UdpClient(new IPEndPoint(IPAddress.Any, 1434));
            while (true)
            {
                IPEndPoint from = null;
                byte[] req = udp.Receive(ref from);
                if (req.Length == 0 || req[0] < 2 || req[0] > 4) continue;
                // Every request gets this same reply, with one instance name and a fixed version,
                // whichever instance it asked for; SQL Server Browser answers for the instance
                // requested.
                string text = $"ServerName;{Environment.MachineName};InstanceName;SQLEXPRESS;IsClustered;No;Version;10.0.1600.22;tcp;{Port};;";
                byte[] body = Encoding.ASCII.GetBytes(text);
                var reply = new byte[3 + body.Length];
                reply[0] = 0x05; reply[1] = (byte)body.Length; reply[2] = (byte)(body.Length >> 8);
                body.CopyTo(reply, 3);
                udp.Send(reply, reply.Length, from);
                Log($"browser: {from} asked, told tcp {Port}");
            }
        }
        catch (Exception e) { Console.Error.WriteLine("browser on UDP 1434 stopped: " + e.Message); }
    }

    // ---------------- one client connection ----------------
    class Conn
    {
        public NetworkStream S;
        public NpgsqlConnection Pg;
        public NpgsqlTransaction Tx;
        public long TxCounter;
        public byte[] TxDesc = new byte[8];
        public string Who;
    }

    static void Serve(TcpClient client)
    {
        var c = new Conn { S = client.GetStream(), Who = client.Client.RemoteEndPoint?.ToString() };
        try
        {
            using (client)
                while (true)
                {
                    var (type, status, msg) = ReadMessage(c.S);
                    if (msg == null) break;
                    // A reset request only drops the open transaction here, while SQL Server also
                    // resets the rest of the session state.
                    if ((status & 0x08) != 0 && c.Tx != null) { c.Tx.Rollback(); c.Tx = null; } // pooled reset
                    switch (type)
                    {
                        // The prelogin reply holds only the encryption option, set to not
                        // supported; SQL Server also sends its version and can negotiate TLS.
                        case 0x12: Send(c, new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 }); break; // encryption not supported
                        case 0x10: Login(c, msg); break;
                        case 0x0E: TransactionRequest(c, msg); break;
                        case 0x03: Rpc(c, msg); break;
                        // Attention is acknowledged without cancelling anything, since each
                        // request has already run to its end before the next message is read; SQL
                        // Server cancels the running request.
                        case 0x06: { var w = new W(); Done(w, 0xFD, 0x20, 0); Send(c, w.ToArray()); break; } // attention
                        default:
                            {
                                // SQL batches and every other request type not handled above get
                                // an error here, while SQL Server runs them.
                                var w = new W(); Error(w, $"TDS request type 0x{type:x2} is not supported by this stand-in");
                                Done(w, 0xFD, 0x02, 0); Send(c, w.ToArray()); break;
                            }
                    }
                }
        }
        catch (Exception e) when (e is IOException || e is SocketException) { }
        catch (Exception e) { Console.Error.WriteLine($"{c.Who}: connection dropped: {e}"); }
        finally { try { c.Tx?.Rollback(); } catch { } c.Pg?.Dispose(); Log($"{c.Who}: closed"); }
    }

    // Reads packets until one has the end-of-message status bit; returns (type, status of first packet, payload).
    static (byte, byte, byte[]) ReadMessage(Stream s)
    {
        var buf = new MemoryStream();
        byte type = 0, first = 0; bool started = false;
        var h = new byte[8];
        while (true)
        {
            if (!ReadFull(s, h, 8)) return (0, 0, null);
            int len = (h[2] << 8) | h[3];
            var body = new byte[len - 8];
            if (!ReadFull(s, body, body.Length)) return (0, 0, null);
            if (!started) { type = h[0]; first = h[1]; started = true; }
            buf.Write(body, 0, body.Length);
            if ((h[1] & 0x01) != 0) return (type, first, buf.ToArray());
        }
    }

    static bool ReadFull(Stream s, byte[] b, int n)
    {
        int got = 0;
        while (got < n) { int r = s.Read(b, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    // Sends a reply (packet type 0x04), split into packets of at most 4096 bytes.
    static void Send(Conn c, byte[] data)
    {
        const int max = 4096 - 8;
        int off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[6] = id++;
            Array.Copy(data, off, p, 8, n);
            c.S.Write(p, 0, p.Length);
            off += n;
        } while (off < data.Length);
        c.S.Flush();
    }

    // ---------------- LOGIN7 ----------------
    static void Login(Conn c, byte[] m)
    {
        int dbOff = BitConverter.ToUInt16(m, 68), dbLen = BitConverter.ToUInt16(m, 70);
        string db = Encoding.Unicode.GetString(m, dbOff, dbLen * 2);
        // The SSPI (Kerberos) token at offset 78 is taken as it comes: Windows sign-in is not rebuilt.
        var w = new W();
        try
        {
            c.Pg = new NpgsqlConnection(PgSettings + ";Database=" + db);
            c.Pg.Open();
        }
        catch (Exception e)
        {
            Log($"{c.Who}: login to '{db}' failed: {e.Message}");
            Error(w, $"Cannot open database \"{db}\" requested by the login. {e.Message}", 4060, 20);
            Done(w, 0xFD, 0x02, 0); Send(c, w.ToArray());
            throw new IOException("login failed");
        }
        w.Bytes(0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00);   // ENVCHANGE collation
        // Only the collation change and a fixed login acknowledgement are sent, with none of the
        // database or packet size changes that SQL Server sends at login.
        w.Bytes(0xAD, 0x0A, 0x00, 0x01, 0x74, 0x00, 0x00, 0x04, 0x00, 0, 0, 0, 0);   // LOGINACK TDS 7.4
        Done(w, 0xFD, 0, 0);
        Send(c, w.ToArray());
        Log($"{c.Who}: login, database {db}");
    }

    // ---------------- transaction manager ----------------
    static void TransactionRequest(Conn c, byte[] m)
    {
        int p = (int)BitConverter.ToUInt32(m, 0);     // skip ALL_HEADERS
        int kind = BitConverter.ToUInt16(m, p);
        var w = new W();
        try
        {
            if (kind == 5)
            {
                c.Tx?.Rollback();
                c.Tx = c.Pg.BeginTransaction();
                c.TxDesc = BitConverter.GetBytes(++c.TxCounter);
                w.Bytes(0xE3, 0x0B, 0x00, 0x08, 0x08); w.Bytes(c.TxDesc); w.Bytes(0x00);
            }
            else if (kind == 7 || kind == 8)
            {
                if (c.Tx != null) { if (kind == 7) c.Tx.Commit(); else c.Tx.Rollback(); c.Tx = null; }
                w.Bytes(0xE3, 0x0B, 0x00, (byte)(kind == 7 ? 0x09 : 0x0A), 0x00, 0x08); w.Bytes(c.TxDesc);
            }
            else throw new NotSupportedException($"transaction request {kind} is not supported");
            Done(w, 0xFD, 0, 0);
        }
        catch (Exception e)
        {
            c.Tx = null;
            w = new W(); Error(w, e.Message); Done(w, 0xFD, 0x02, 0);
        }
        Log($"{c.Who}: {(kind == 5 ? "BEGIN" : kind == 7 ? "COMMIT" : kind == 8 ? "ROLLBACK" : "txn " + kind)}");
        Send(c, w.ToArray());
    }

    // ---------------- RPC ----------------
    class Param { public string Name; public byte Status; public object Value; }

    static void Rpc(Conn c, byte[] m)
    {
        var w = new W();
        string proc = "?";
        var ps = new List<Param>();
        try
        {
            var r = new R(m, (int)BitConverter.ToUInt32(m, 0));
            int nameLen = r.U16();
            // Calls by procedure id, which SQL Server accepts for its system procedures, are
            // refused.
            if (nameLen == 0xFFFF) throw new NotSupportedException($"RPC by procedure id {r.U16()} is not supported");
            proc = r.Str(nameLen);
            r.U16(); // option flags
            while (r.P < m.Length)
            {
                if (m[r.P] == 0x80 || m[r.P] == 0xFF) break; // batch separator: only one call per request is supported
                var prm = new Param { Name = r.Str(r.U8()) };
                prm.Status = r.U8();
                prm.Value = ReadValue(r);
                ps.Add(prm);
            }
            Execute(c, w, proc, ps);
        }
        catch (Exception e)
        {
            string msg = e is PostgresException pe ? pe.MessageText : e.Message;
            Log($"{c.Who}: {proc} failed: {msg}");
            w = new W();
            Error(w, msg, e is PostgresException ? 50000 : 8000, 16, proc);
            Done(w, 0xFE, 0x02, 0);
        }
        Send(c, w.ToArray());
    }

    static void Execute(Conn c, W w, string proc, List<Param> ps)
    {
        var sql = new StringBuilder("SELECT * FROM ").Append(Ident(proc)).Append('(');
        var cmd = new NpgsqlCommand { Connection = c.Pg, Transaction = c.Tx };
        foreach (var p in ps)
        {
            if ((p.Status & 0x02) != 0) continue; // "use the default": left out, so the function's default applies
            if (cmd.Parameters.Count > 0) sql.Append(", ");
            sql.Append(Ident(p.Name)).Append(" => $").Append(cmd.Parameters.Count + 1);
            cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)Text(p.Value) ?? DBNull.Value });
        }
        cmd.CommandText = sql.Append(')').ToString();
        Log($"{c.Who}: {cmd.CommandText} [{string.Join(", ", ps.ConvertAll(p => p.Name + "=" + Short(Text(p.Value))))}]{(c.Tx != null ? " in txn" : "")}");

        var cols = new List<string>();
        var firstRow = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        long rows = 0;
        using (cmd)
        using (var rd = cmd.ExecuteReader())
        {
            bool hasColumns = rd.FieldCount > 0 && !(rd.FieldCount == 1 && rd.GetDataTypeName(0) == "void");
            if (hasColumns)
            {
                w.Bytes(0x81); w.U16(rd.FieldCount);
                for (int i = 0; i < rd.FieldCount; i++)
                {
                    cols.Add(rd.GetName(i));
                    // Every column is described as nvarchar(8000), and each value is sent as text
                    // whatever its PostgreSQL type; SQL Server reports each column's own type.
                    w.U32(0); w.U16(0x0001); w.Bytes(0xE7); w.U16(8000); w.Bytes(0x09, 0x04, 0xD0, 0x00, 0x34);
                    w.BStr(rd.GetName(i));
                }
            }
            while (rd.Read())
            {
                if (!hasColumns) { rows++; continue; }
                w.Bytes(0xD1);
                for (int i = 0; i < rd.FieldCount; i++)
                {
                    object v = rd.IsDBNull(i) ? null : rd.GetValue(i);
                    if (rows == 0 && !firstRow.ContainsKey(cols[i])) firstRow[cols[i]] = v;
                    string s = Format(v, rd.GetDataTypeName(i));
                    if (s == null) { w.U16(0xFFFF); continue; }
                    if (s.Length > 32000) s = s.Substring(0, 32000);
                    w.U16(s.Length * 2); w.Bytes(Encoding.Unicode.GetBytes(s));
                }
                rows++;
            }
        }
        for (int i = 0; i < ps.Count; i++)
        {
            if ((ps[i].Status & 0x01) == 0) continue;
            long? v = null;
            if (firstRow.TryGetValue(ps[i].Name.TrimStart('@'), out var o) && o != null)
                try { v = Convert.ToInt64(o, Inv); } catch { }
            // Each output parameter comes back as a bigint taken from the first row's column of
            // the same name, or as null, whatever type it was sent with; SQL Server returns the
            // procedure's own output value in the parameter's declared type.
            w.Bytes(0xAC); w.U16(i); w.BStr(ps[i].Name); w.Bytes(0x01); w.U32(0); w.U16(0); w.Bytes(0x26, 0x08);
            if (v == null) w.Bytes(0x00); else { w.Bytes(0x08); w.Bytes(BitConverter.GetBytes(v.Value)); }
        }
        Done(w, 0xFE, 0x10, rows);
    }

    static string Short(string s) => s == null ? "NULL" : s.Length > 40 ? s.Substring(0, 40) + $"...({s.Length} chars)" : s;

    // "dbo.SaveUserGroup" / "[dbo].[SaveUserGroup]" / "@UserGroup_ID" -> "saveusergroup" / "usergroup_id"
    static string Ident(string name)
    {
        name = name.TrimStart('@');
        int dot = name.LastIndexOf('.');
        if (dot >= 0) name = name.Substring(dot + 1);
        name = name.Trim('[', ']').ToLowerInvariant();
        return "\"" + name.Replace("\"", "\"\"") + "\"";
    }

    // A parameter value as the text PostgreSQL gets (typed by the function's declaration).
    static string Text(object v) => v switch
    {
        null => null,
        bool b => b ? "1" : "0",
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
        byte[] bytes => "\\x" + Convert.ToHexString(bytes),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };

    // A result value as the text the client gets.
    static string Format(object v, string pgType) => v switch
    {
        null => null,
        DateTime d when pgType == "date" => d.ToString("yyyy-MM-dd", Inv),
        DateTime d => (d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d).ToString("yyyy-MM-dd HH:mm:ss", Inv),
        DateTimeOffset o => o.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss", Inv),
        DateOnly d => d.ToString("yyyy-MM-dd", Inv),
        TimeOnly t => t.ToString("HH:mm:ss", Inv),
        bool b => b ? "True" : "False",
        byte[] bytes => "0x" + Convert.ToHexString(bytes),
        IFormattable f => f.ToString(null, Inv),
        _ => v.ToString(),
    };

    // Reads one RPC parameter value: TYPE_INFO, then the value (null -> null).
    static object ReadValue(R r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // n/var/char, var/binary
                {
                    int max = r.U16();
                    bool isText = t != 0xA5 && t != 0xAD, unicode = t == 0xE7 || t == 0xEF;
                    if (isText) r.Skip(5); // collation
                    byte[] data;
                    if (max == 0xFFFF) // PLP
                    {
                        ulong total = r.U64();
                        if (total == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (uint n; (n = r.U32()) != 0;) ms.Write(r.Take((int)n));
                        data = ms.ToArray();
                    }
                    else
                    {
                        int n = r.U16();
                        if (n == 0xFFFF) return null;
                        data = r.Take(n);
                    }
                    if (!isText) return data;
                    return unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                }
            case 0x26: case 0x68: case 0x6F: case 0x6D: case 0x24: case 0x6E: // intN bitN datetimeN floatN guid moneyN
                {
                    r.U8();
                    int n = r.U8();
                    if (n == 0) return null;
                    var b = r.Take(n);
                    switch (t)
                    {
                        case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : BitConverter.ToInt64(b);
                        case 0x68: return b[0] != 0;
                        case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                        case 0x24: return new Guid(b);
                        case 0x6E:
                            long money = n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                            return money / 10000m;
                        default: // datetime: days since 1900-01-01 + 1/300 s ticks; smalldatetime: days + minutes
                            if (n == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                    }
                }
            case 0x6C: case 0x6A: // decimal / numeric
                {
                    r.U8(); r.U8(); int scale = r.U8();
                    int n = r.U8();
                    if (n == 0) return null;
                    bool positive = r.U8() == 1;
                    var mag = new byte[n];  // n-1 magnitude bytes + a 0 byte, little-endian
                    Array.Copy(r.Take(n - 1), mag, n - 1);
                    var big = new System.Numerics.BigInteger(mag);
                    string digits = big.ToString(Inv).PadLeft(scale + 1, '0');
                    string s = scale == 0 ? digits : digits.Substring(0, digits.Length - scale) + "." + digits.Substring(digits.Length - scale);
                    return (positive ? "" : "-") + s;
                }
            default:
                throw new NotSupportedException($"parameter type 0x{t:x2} is not supported by this stand-in");
        }
    }

    static void Done(W w, byte token, int status, long rows)
    {
        w.Bytes(token); w.U16(status); w.U16(0); w.Bytes(BitConverter.GetBytes(rows));
    }

    static void Error(W w, string msg, int number = 50000, byte cls = 16, string proc = "")
    {
        var body = new W();
        body.U32((uint)number); body.Bytes(0x01, cls);
        body.U16(msg.Length); body.Bytes(Encoding.Unicode.GetBytes(msg));
        body.BStr(Environment.MachineName); body.BStr(proc ?? ""); body.U32(0);
        var b = body.ToArray();
        w.Bytes(0xAA); w.U16(b.Length); w.Bytes(b);
    }

    class W
    {
        readonly MemoryStream m = new MemoryStream();
        public void Bytes(params byte[] b) => m.Write(b, 0, b.Length);
        public void U16(int v) => Bytes((byte)v, (byte)(v >> 8));
        public void U32(uint v) => Bytes(BitConverter.GetBytes(v));
        public void BStr(string s) { if (s.Length > 255) s = s.Substring(0, 255); Bytes((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => m.ToArray();
    }

    class R
    {
        readonly byte[] b; public int P;
        public R(byte[] b, int p) { this.b = b; P = p; }
        public byte[] Take(int n) { if (P + n > b.Length) throw new InvalidDataException("RPC request is cut short"); var x = new byte[n]; Array.Copy(b, P, x, 0, n); P += n; return x; }
        public void Skip(int n) => Take(n);
        public byte U8() => Take(1)[0];
        public int U16() => BitConverter.ToUInt16(Take(2));
        public uint U32() => BitConverter.ToUInt32(Take(4));
        public ulong U64() => BitConverter.ToUInt64(Take(8));
        public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));
    }
}
