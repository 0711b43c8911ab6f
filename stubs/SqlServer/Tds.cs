// Stand-in for SQL Server: the TDS 7.4 side (PRELOGIN, LOGIN7, SQL batch, RPC, transaction-manager requests,
// attention, connection reset) that System.Data.SqlClient talks to. Statements are run by Engine.cs.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

enum Kind { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, NVarChar, NVarCharMax, VarBinaryMax, DateTime }

sealed class Column
{
    public string Name; public Kind Kind; public byte Prec = 18, Scale; public bool Guessed;
    public Column(string name, Kind kind) { Name = name; Kind = kind; }
}

/// <summary>Raised for anything that goes back to the client as a TDS ERROR token.</summary>
sealed class SqlError : Exception
{
    public int Number, Class, State;
    public SqlError(int number, string message, int cls = 16, int state = 1) : base(message) { Number = number; Class = cls; State = state; }
}

/// <summary>What the engine hands back while a request runs.</summary>
interface ISink
{
    void Result(Column[] cols, List<object[]> rows);
    void Done(ushort cmd, long count);
    void Info(string message);
    void Database(string oldName, string newName);
}

sealed class TdsConnection : ISink
{
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
    static readonly byte[] Collation = { 0x01, 0x04, 0xD0, 0x00, 0x00 }; // Arabic_CI_AS (LCID 0x0401, code page 1256)
    static readonly Encoding Cp1256;
    static TdsConnection() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Cp1256 = Encoding.GetEncoding(1256); }

    readonly Stream net; readonly Server server;
    readonly MemoryStream outBuf = new();
    int packetSize = 4096; Session session; long tranId;

    public TdsConnection(TcpClient client, Server server) { net = client.GetStream(); this.server = server; }

    readonly System.Collections.Concurrent.BlockingCollection<(byte type, bool reset, byte[] msg)> inbox = new();
    volatile bool attention;

    /// <summary>Reads requests on its own thread, so that an attention (cancel) reaches a request while it runs.</summary>
    void ReadLoop()
    {
        try
        {
            while (true)
            {
                var m = ReadMessage();
                if (m.Item3 == null) break;
                if (m.Item1 == 0x06)
                {
                    attention = true;
                    var s = session;
                    if (s != null) { s.Cancelled = true; try { SQLitePCL.raw.sqlite3_interrupt(s.Conn.Handle); } catch { } }
                }
                inbox.Add(m);
            }
        }
        catch (Exception) { }
        // the client has gone (Mono's SqlClient drops the connection on a command timeout): stop what runs for it
        var gone = session;
        if (gone != null) { gone.Cancelled = true; try { SQLitePCL.raw.sqlite3_interrupt(gone.Conn.Handle); } catch { } }
        inbox.CompleteAdding();
    }

    public void Run()
    {
        try
        {
            new Thread(ReadLoop) { IsBackground = true }.Start();
            foreach (var (type, reset, msg) in inbox.GetConsumingEnumerable())
            {
                if (reset && session != null) { session.Reset(); Env(18, Array.Empty<byte>(), Array.Empty<byte>()); }
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(msg)) return; break;
                    case 0x01: Request(() => session.ExecuteBatch(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), null, this)); break;
                    case 0x03: Request(() => Rpc(msg)); break;
                    case 0x0E: Request(() => TransactionManager(msg)); break;
                    case 0x06: if (attention) { attention = false; WriteDone(0xFD, DoneAttn, 0, 0); Flush(); } break;
                    default: throw new IOException("TDS packet type " + type);
                }
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection closed after an internal error: " + e); }
        finally { session?.Dispose(); net.Dispose(); }
    }

    (byte, bool, byte[]) ReadMessage()
    {
        var all = new MemoryStream(); var head = new byte[8]; byte type = 0; bool reset = false, first = true;
        while (true)
        {
            if (!ReadExact(head, 8)) return (0, false, null);
            int len = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2));
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return (0, false, null);
            if (first) { type = head[0]; reset = (head[1] & 0x18) != 0; first = false; }
            all.Write(body);
            if ((head[1] & 0x01) != 0) return (type, reset, all.ToArray());
        }
    }

    bool ReadExact(byte[] b, int n)
    {
        int got = 0;
        while (got < n) { int r = net.Read(b, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    static int SkipHeaders(byte[] m) => m.Length >= 4 ? (int)BinaryPrimitives.ReadUInt32LittleEndian(m) : 0;

    void Request(Action run)
    {
        if (session != null) session.Cancelled = false;
        try
        {
            run();
            if (!attention) WriteDone(0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            if (!attention)
            {
                WriteError(e as SqlError ?? Engine.ToSqlError(e));
                WriteDone(0xFD, DoneError, 0, 0);
            }
        }
        if (attention) { attention = false; WriteDone(0xFD, DoneAttn, 0, 0); }
        Flush();
    }

    // ---------- PRELOGIN / LOGIN7 ----------
    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        var opts = new (byte tok, byte[] data)[] {
            (0, new byte[] { 16, 0, 0x10, 0x00, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
        int off = opts.Length * 5 + 1;
        var w = new BinaryWriter(outBuf);
        foreach (var o in opts) { w.Write(o.tok); w.Write(BE16(off)); w.Write(BE16(o.data.Length)); off += o.data.Length; }
        w.Write((byte)0xFF);
        foreach (var o in opts) w.Write(o.data);
        Flush();
    }

    static byte[] BE16(int v) => new[] { (byte)(v >> 8), (byte)v };

    bool Login(byte[] m)
    {
        string Str(int at) { int o = BitConverter.ToUInt16(m, at), l = BitConverter.ToUInt16(m, at + 2); return Encoding.Unicode.GetString(m, o, l * 2); }
        int size = BitConverter.ToInt32(m, 8);
        if (size >= 512 && size <= 32767) packetSize = size;
        var user = Str(40);
        int po = BitConverter.ToUInt16(m, 44), pl = BitConverter.ToUInt16(m, 46);
        var pw = new byte[pl * 2];
        for (int i = 0; i < pw.Length; i++) { int b = m[po + i] ^ 0xA5; pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4)); }
        var password = Encoding.Unicode.GetString(pw);
        // Only user name, password, database and packet size are read from LOGIN7; the other
        // fields, such as language, application name and option flags, are ignored here, while SQL
        // Server applies them to the new session.
        var db = Str(68);
        try
        {
            if (!string.Equals(user, server.User, StringComparison.OrdinalIgnoreCase) || password != server.Password)
                throw new SqlError(18456, $"Login failed for user '{user}'.", 14);
            session = new Session(server, string.IsNullOrEmpty(db) ? "master" : db);
        }
        catch (Exception e)
        {
            WriteError(e as SqlError ?? Engine.ToSqlError(e));
            WriteDone(0xFD, DoneError, 0, 0); Flush();
            return false;
        }
        var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        var w = new BinaryWriter(outBuf);
        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });
        w.Write((byte)(name.Length / 2)); w.Write(name); w.Write(new byte[] { 16, 0, 0x10, 0x00 });
        Database("master", session.CurrentDb);
        Env(7, Collation, Array.Empty<byte>());
        EnvString(4, packetSize.ToString(), packetSize.ToString());
        WriteDone(0xFD, 0, 0, 0); Flush();
        return true;
    }

    // ---------- RPC ----------
    void Rpc(byte[] m)
    {
        var r = new Reader(m, SkipHeaders(m));
        while (r.Pos < m.Length)
        {
            string proc; int len = r.U16();
            if (len == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : id == 12 ? "sp_prepexec" : "#" + id; }
            else proc = r.Chars(len);
            r.U16(); // option flags
            var pars = new List<(string name, object value, string type)>();
            // The status byte is read past, so OUTPUT parameters act as input only; no RETURNVALUE
            // or RETURNSTATUS token is sent back after the call, as SQL Server sends.
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            {
                var pname = r.Chars(r.U8()); r.U8(); // status
                var value = ReadParamValue(r, out var ptype); pars.Add((pname, value, ptype));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var sql = pars.Count > 0 ? pars[0].value as string : "";
                var vars = new Dictionary<string, (string, object)>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in pars.Skip(2)) vars[p.name.TrimStart('@')] = (p.type, p.value);
                session.ExecuteBatch(sql, vars, this);
            }
            else
            {
                var vars = new List<(string, object)>();
                foreach (var p in pars) vars.Add((p.name.TrimStart('@'), p.value));
                session.ExecuteProcedure(proc, vars, this);
            }
            if (r.Pos < m.Length) r.U8();
        }
    }

    static object ReadParamValue(Reader r, out string type)
    {
        byte t = r.U8();
        type = TypeName(t, r);
        switch (t)
        {
            case 0x30: return (long)r.U8();
            case 0x34: return (long)r.I16();
            case 0x38: return (long)r.I32();
            case 0x7F: return r.I64();
            case 0x32: return (long)r.U8();
            case 0x3E: return r.F64();
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    r.U8(); int n = r.U8(); if (n == 0) return null;
                    switch (t)
                    {
                        case 0x26: return n == 1 ? r.U8() : n == 2 ? r.I16() : n == 4 ? r.I32() : r.I64();
                        case 0x68: return (long)(r.U8() != 0 ? 1 : 0);
                        case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(r.Bytes(4)) : r.F64();
                        case 0x6E: if (n == 4) return r.I32() / 10000.0; { long hi = r.I32(); long lo = (uint)r.I32(); return ((hi << 32) | lo) / 10000.0; }
                        case 0x24: return new Guid(r.Bytes(16)).ToString().ToUpperInvariant();
                        default:
                            if (n == 4) { int d = r.U16(), mi = r.U16(); return Engine.FormatDate(new DateTime(1900, 1, 1).AddDays(d).AddMinutes(mi)); }
                            { int d = r.I32(); uint ticks = (uint)r.I32(); return Engine.FormatDate(new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0))); }
                    }
                }
            case 0x6A: case 0x6C:
                {
                    r.U8(); r.U8(); int scale = r.U8(); int n = r.U8(); if (n == 0) return null;
                    int sign = r.U8(); var mag = new BigInteger(r.Bytes(n - 1), isUnsigned: true);
                    var d = (decimal)mag / (decimal)Math.Pow(10, scale);
                    return Engine.Num(sign == 1 ? d : -d);
                }
            case 0x28: { int n = r.U8(); if (n == 0) return null; return Engine.FormatDate(ReadDate(r)); }
            case 0x29: { int sc = r.U8(); int n = r.U8(); if (n == 0) return null; return TimeSpan.FromTicks(ReadTime(r, n, sc)).ToString(@"hh\:mm\:ss\.fffffff"); }
            case 0x2A: case 0x2B:
                {
                    int sc = r.U8(); int n = r.U8(); if (n == 0) return null;
                    int tl = n - 3 - (t == 0x2B ? 2 : 0); long ticks = ReadTime(r, tl, sc); var d = ReadDate(r);
                    if (t == 0x2B) r.I16();
                    return Engine.FormatDate(d.AddTicks(ticks));
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = r.U16(); bool text = t != 0xA5 && t != 0xAD;
                    // The five collation bytes are skipped, and non-Unicode text is always decoded
                    // as code page 1256, whereas SQL Server uses the code page of the collation
                    // sent with the value.
                    if (text) r.Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp(r);
                    else { int n = r.U16(); data = n == 0xFFFF ? null : r.Bytes(n); }
                    if (data == null) return null;
                    if (!text) return data;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Cp1256.GetString(data);
                }
            case 0x22: case 0x23: case 0x63:
                {
                    r.I32(); if (t != 0x22) r.Bytes(5);
                    int n = r.I32(); if (n == -1) return null; var data = r.Bytes(n);
                    return t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : Cp1256.GetString(data);
                }
            default: throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x{t:X2} is not supported.");
        }
    }

    /// <summary>The SQL Server type of an RPC parameter, read ahead from its TYPE_INFO.</summary>
    static string TypeName(byte t, Reader r)
    {
        var at = r.Pos;
        switch (t)
        {
            case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                { int n = t == 0x26 ? r.U8() : t == 0x30 ? 1 : t == 0x34 ? 2 : t == 0x38 ? 4 : 8; r.Pos = at; return n == 1 ? "tinyint" : n == 2 ? "smallint" : n == 4 ? "int" : "bigint"; }
            case 0x68: case 0x32: return "bit";
            case 0x6D: case 0x3E: return "float";
            case 0x6E: return "money";
            case 0x6F: return "datetime";
            case 0x24: return "uniqueidentifier";
            case 0x6A: case 0x6C: { r.U8(); int p = r.U8(), sc = r.U8(); r.Pos = at; return $"decimal({p},{sc})"; }
            case 0x28: return "date";
            case 0x2A: case 0x2B: return "datetime2";
            case 0xA5: case 0xAD: case 0x22: return "varbinary(max)";
            default: return null;
        }
    }

    static DateTime ReadDate(Reader r) { var b = r.Bytes(3); return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16); }
    static long ReadTime(Reader r, int n, int scale)
    {
        var b = r.Bytes(n); long v = 0;
        for (int i = n - 1; i >= 0; i--) v = (v << 8) | b[i];
        for (int i = scale; i < 7; i++) v *= 10;
        return v;
    }
    static byte[] ReadPlp(Reader r)
    {
        ulong total = (ulong)r.I64(); if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true) { int n = r.I32(); if (n == 0) break; ms.Write(r.Bytes(n)); }
        return ms.ToArray();
    }

    // ---------- Transaction manager ----------
    void TransactionManager(byte[] m)
    {
        var r = new Reader(m, SkipHeaders(m));
        int type = r.U16();
        var id = new byte[8];
        switch (type)
        {
            // The isolation level and transaction name that follow the request type are not read,
            // so a begin request always starts the same kind of transaction, unlike SQL Server,
            // which applies the requested level.
            case 5: // begin
                session.BeginTransaction();
                BinaryPrimitives.WriteInt64LittleEndian(id, ++tranId);
                Env(8, id, Array.Empty<byte>()); break;
            case 7: case 8: // commit / rollback
                BinaryPrimitives.WriteInt64LittleEndian(id, tranId);
                if (type == 7) session.Commit(); else session.Rollback();
                Env((byte)(type == 7 ? 9 : 10), Array.Empty<byte>(), id); break;
            // A save point request does nothing here, while SQL Server records a savepoint that a
            // later rollback can return to.
            case 9: break; // save point
            // Other request types, such as promotion to a distributed transaction, are refused
            // here with error 8525, while SQL Server serves them.
            default: throw new SqlError(8525, "Distributed transactions are not supported by this server.");
        }
    }

    // ---------- token writers ----------
    public void Database(string oldName, string newName) => EnvString(1, newName, oldName);

    void EnvString(byte type, string nv, string ov)
    {
        var n = Encoding.Unicode.GetBytes(nv); var o = Encoding.Unicode.GetBytes(ov);
        var w = new BinaryWriter(outBuf);
        w.Write((byte)0xE3); w.Write((ushort)(3 + n.Length + o.Length)); w.Write(type);
        w.Write((byte)(n.Length / 2)); w.Write(n); w.Write((byte)(o.Length / 2)); w.Write(o);
    }

    void Env(byte type, byte[] nv, byte[] ov)
    {
        var w = new BinaryWriter(outBuf);
        w.Write((byte)0xE3); w.Write((ushort)(3 + nv.Length + ov.Length)); w.Write(type);
        w.Write((byte)nv.Length); w.Write(nv); w.Write((byte)ov.Length); w.Write(ov);
    }

    void WriteDone(byte token, ushort status, ushort cmd, long count)
    {
        var w = new BinaryWriter(outBuf);
        w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
    }

    public void Done(ushort cmd, long count) => WriteDone(0xFD, DoneMore | DoneCount, cmd, count);

    void WriteError(SqlError e) => WriteMessage(0xAA, e.Number, e.State, e.Class, e.Message);
    public void Info(string message) => WriteMessage(0xAB, 0, 1, 0, message);

    void WriteMessage(byte token, int number, int state, int cls, string text)
    {
        // Every message carries the server name STANDIN, an empty procedure name and line number
        // 1, where SQL Server reports the actual server, procedure and line.
        var t = Encoding.Unicode.GetBytes(text ?? ""); var srv = Encoding.Unicode.GetBytes("STANDIN");
        var w = new BinaryWriter(outBuf);
        w.Write(token); w.Write((ushort)(4 + 1 + 1 + 2 + t.Length + 1 + srv.Length + 1 + 4));
        w.Write(number); w.Write((byte)state); w.Write((byte)cls);
        w.Write((ushort)(t.Length / 2)); w.Write(t); w.Write((byte)(srv.Length / 2)); w.Write(srv); w.Write((byte)0); w.Write(1);
    }

    public void Result(Column[] cols, List<object[]> rows)
    {
        var w = new BinaryWriter(outBuf);
        w.Write((byte)0x81); w.Write((ushort)cols.Length);
        foreach (var c in cols)
        {
            w.Write(0); w.Write((ushort)0x0009);
            switch (c.Kind)
            {
                case Kind.Int: case Kind.BigInt: case Kind.SmallInt: case Kind.TinyInt: w.Write((byte)0x26); w.Write((byte)IntSize(c.Kind)); break;
                case Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case Kind.Decimal: w.Write((byte)0x6A); w.Write((byte)DecSize(c.Prec)); w.Write(c.Prec); w.Write(c.Scale); break;
                case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                // Every nvarchar column is described with a length of 8000 bytes, whatever its
                // declared length, so clients see a different column size from the one SQL Server
                // would report.
                case Kind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case Kind.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                case Kind.VarBinaryMax: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
            }
            var n = Encoding.Unicode.GetBytes(c.Name ?? ""); w.Write((byte)(n.Length / 2)); w.Write(n);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Length; i++) WriteValue(w, cols[i], row[i]);
            if (outBuf.Length > 1 << 20) FlushPartial();
        }
        // The row count is sent even under SET NOCOUNT ON, whereas SQL Server then leaves the
        // count flag clear on the DONE token that follows a result set.
        Done(CmdSelect, rows.Count);
    }

    static int IntSize(Kind k) => k == Kind.BigInt ? 8 : k == Kind.SmallInt ? 2 : k == Kind.TinyInt ? 1 : 4;
    static int DecSize(int p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;

    static void WriteValue(BinaryWriter w, Column c, object v)
    {
        switch (c.Kind)
        {
            case Kind.Int: case Kind.BigInt: case Kind.SmallInt: case Kind.TinyInt:
                {
                    if (v == null) { w.Write((byte)0); return; }
                    long l = Engine.ToLong(v); int s = IntSize(c.Kind); w.Write((byte)s);
                    if (s == 8) w.Write(l); else if (s == 4) w.Write((int)l); else if (s == 2) w.Write((short)l); else w.Write((byte)l);
                    return;
                }
            case Kind.Bit: if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Engine.ToDouble(v) != 0 ? 1 : 0)); } return;
            case Kind.Float: if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Engine.ToDouble(v)); } return;
            case Kind.Decimal:
                {
                    if (v == null) { w.Write((byte)0); return; }
                    decimal d = Math.Round(Engine.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                    var mag = new BigInteger(Math.Abs(d) * (decimal)Math.Pow(10, c.Scale));
                    int size = DecSize(c.Prec); var b = new byte[size - 1]; mag.TryWriteBytes(b, out _, isUnsigned: true);
                    w.Write((byte)size); w.Write((byte)(d < 0 ? 0 : 1)); w.Write(b);
                    return;
                }
            case Kind.DateTime:
                {
                    if (v == null) { w.Write((byte)0); return; }
                    var dt = Engine.ToDate(v); var basis = new DateTime(1900, 1, 1);
                    int days = (int)Math.Floor((dt - basis).TotalDays);
                    w.Write((byte)8); w.Write(days); w.Write((uint)Math.Round((dt - basis.AddDays(days)).TotalMilliseconds * 0.3));
                    return;
                }
            case Kind.NVarChar:
                {
                    if (v == null) { w.Write((ushort)0xFFFF); return; }
                    var b = Encoding.Unicode.GetBytes(Engine.ToText(v)); w.Write((ushort)b.Length); w.Write(b); return;
                }
            default:
                {
                    if (v == null) { w.Write(ulong.MaxValue); return; }
                    var b = c.Kind == Kind.VarBinaryMax ? (v as byte[] ?? Encoding.UTF8.GetBytes(Engine.ToText(v))) : Encoding.Unicode.GetBytes(Engine.ToText(v));
                    w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0); return;
                }
        }
    }

    void FlushPartial() => Send(false);
    void Flush() => Send(true);

    void Send(bool last)
    {
        var data = outBuf.ToArray(); outBuf.SetLength(0);
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool eom = last && off + n == data.Length;
            if (!last && off + n == data.Length && n < max) { outBuf.Write(data, off, n); return; }
            var head = new byte[8]; head[0] = 0x04; head[1] = (byte)(eom ? 1 : 0);
            // The SPID bytes of the header stay zero in every packet, where SQL Server sends the
            // session's id.
            BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(2), (ushort)(n + 8)); head[6] = 1;
            net.Write(head); net.Write(data, off, n); off += n;
        } while (off < data.Length);
        net.Flush();
    }

    sealed class Reader
    {
        readonly byte[] m; public int Pos;
        public Reader(byte[] m, int pos) { this.m = m; Pos = pos; }
        public byte U8() => m[Pos++];
        public int U16() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
        public short I16() { var v = BitConverter.ToInt16(m, Pos); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(m, Pos); Pos += 8; return v; }
        public double F64() { double v = BitConverter.ToDouble(m, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = m.AsSpan(Pos, n).ToArray(); Pos += n; return b; }
        public string Chars(int n) { var s = Encoding.Unicode.GetString(m, Pos, n * 2); Pos += n * 2; return s; }
    }
}
