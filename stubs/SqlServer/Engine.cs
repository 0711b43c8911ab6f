// Stand-in for SQL Server: databases, sessions and the T-SQL statement interpreter. Each SQL Server database is one
// SQLite file in the data folder (master.db keeps the list); queries are translated by Translator.cs and run on SQLite.
using System.Data;
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Server
{
    public string DataDir, User = "sa", Password = "WinKart#1";
    readonly object gate = new();

    public Server(string dataDir)
    {
        DataDir = Path.GetFullPath(dataDir);
        Directory.CreateDirectory(DataDir);
        File.Delete(Path.Combine(DataDir, "tempdb.db"));
        using var c = Open(Path.Combine(DataDir, "master.db"));
        Exec(c, "PRAGMA journal_mode=WAL; CREATE TABLE IF NOT EXISTS __databases(name TEXT PRIMARY KEY COLLATE NOCASE, dbid INTEGER)");
        Prepare(c, "main");
    }

    public static SqliteConnection Open(string file)
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        return c;
    }

    public static void Exec(SqliteConnection c, string sql) { using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.ExecuteNonQuery(); }

    /// <summary>Bookkeeping tables every database file carries: identity columns, stored views/procedures/functions, defaults added later.</summary>
    public static void Prepare(SqliteConnection c, string schema) => Exec(c,
        $"CREATE TABLE IF NOT EXISTS {schema}.__ident(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT);" +
        $"CREATE TABLE IF NOT EXISTS {schema}.__objects(name TEXT PRIMARY KEY COLLATE NOCASE, type TEXT, body TEXT);" +
        $"CREATE TABLE IF NOT EXISTS {schema}.__defaults(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, expr TEXT)");

    List<string> databases;

    public List<string> Databases()
    {
        lock (gate)
        {
            if (databases != null) return databases;
            using var c = Open(Path.Combine(DataDir, "master.db"));
            using var cmd = c.CreateCommand(); cmd.CommandText = "SELECT name FROM __databases ORDER BY dbid";
            var list = new List<string> { "master", "tempdb" };
            using var r = cmd.ExecuteReader();
            while (r.Read()) list.Add(r.GetString(0));
            return databases = list;
        }
    }

    public string Canonical(string name) => Databases().FirstOrDefault(d => d.Equals(name?.Trim(), StringComparison.OrdinalIgnoreCase));

    public string FileOf(string db) => Path.Combine(DataDir, db.ToLowerInvariant() + ".db");

    public void CreateDatabase(string name)
    {
        lock (gate)
        {
            if (Canonical(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            using (var f = Open(FileOf(name))) { Exec(f, "PRAGMA journal_mode=WAL"); Prepare(f, "main"); }
            using var c = Open(Path.Combine(DataDir, "master.db"));
            using var cmd = c.CreateCommand();
            cmd.CommandText = "INSERT INTO __databases VALUES (@n, (SELECT ifnull(max(dbid), 4) + 1 FROM __databases))";
            cmd.Parameters.AddWithValue("@n", name); cmd.ExecuteNonQuery();
            databases = null;
        }
    }

    public void DropDatabase(string name)
    {
        lock (gate)
        {
            var db = Canonical(name) ?? throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
            using (var c = Open(Path.Combine(DataDir, "master.db")))
            {
                using var cmd = c.CreateCommand(); cmd.CommandText = "DELETE FROM __databases WHERE name = @n";
                cmd.Parameters.AddWithValue("@n", db); cmd.ExecuteNonQuery();
            }
            databases = null;
            SqliteConnection.ClearAllPools();
            foreach (var f in new[] { "", "-wal", "-shm" }) File.Delete(FileOf(db) + f);
        }
    }
}

/// <summary>One scope of T-SQL variables (a batch, a procedure or a function call).</summary>
sealed class Scope
{
    public readonly Dictionary<string, (string type, object value)> Vars = new(StringComparer.OrdinalIgnoreCase);
    public object ReturnValue; public bool Returned, Break, Continue;
}

sealed partial class Session : IDisposable
{
    public readonly Server Server;
    public readonly SqliteConnection Conn;
    public string CurrentDb, LoginDb;
    public object ScopeIdentity, LastIdentity;
    public long RowCount;
    public int TranCount;
    public bool NoCount;
    public volatile bool Cancelled;
    public ISink Sink;
    readonly List<string> attached = new();
    readonly int attachLimit;
    static readonly Dictionary<string, TSqlStatement> parsedObjects = new();

    public Session(Server server, string database)
    {
        Server = server;
        Conn = Server.Open(Path.Combine(server.DataDir, "master.db"));
        Functions.Register(this);
        Server.Prepare(Conn, "temp");
        attachLimit = Math.Max(2, SQLitePCL.raw.sqlite3_limit(Conn.Handle, 7, -1) - 1);
        LoginDb = CurrentDb = server.Canonical(database)
            ?? throw new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
        // attach up front what fits: ATTACH is refused while a statement runs (user functions) or a transaction is open.
        // Every session attaches in the same order, so BEGIN IMMEDIATE takes the file locks in one order (no deadlock).
        foreach (var db in server.Databases().Where(d => d != "master").Take(attachLimit))
            SchemaOf(db);
    }

    public void Dispose() { try { Conn.Dispose(); } catch { } }

    public void Reset()
    {
        if (TranCount > 0) Rollback();
        foreach (var t in Query("SELECT name FROM temp.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT IN ('__ident', '__objects', '__defaults')").Select(r => (string)r[0]).ToList())
            Server.Exec(Conn, $"DROP TABLE temp.\"{t}\"");
        CurrentDb = LoginDb; NoCount = false; ScopeIdentity = null;
    }

    // ---------- databases ----------
    /// <summary>The SQLite schema name for a SQL Server database, attaching its file when needed.</summary>
    public string SchemaOf(string db)
    {
        var name = Server.Canonical(db) ?? throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        if (name == "master") return "main";
        int i = attached.FindIndex(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
        if (i >= 0) { attached.RemoveAt(i); attached.Add(name); return Q(name); }
        if (attached.Count >= attachLimit)
        {
            if (TranCount > 0) throw new SqlError(3930, "Too many databases are used in one transaction by this server.");
            Server.Exec(Conn, $"DETACH DATABASE {Q(attached[0])}"); attached.RemoveAt(0);
        }
        using (var cmd = Conn.CreateCommand())
        {
            cmd.CommandText = $"ATTACH DATABASE @f AS {Q(name)}";
            cmd.Parameters.AddWithValue("@f", Server.FileOf(name)); cmd.ExecuteNonQuery();
        }
        Server.Prepare(Conn, Q(name));
        attached.Add(name);
        return Q(name);
    }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";

    public void Use(string db)
    {
        var name = Server.Canonical(db) ?? throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        Sink?.Database(CurrentDb, name);
        CurrentDb = name;
    }

    // ---------- transactions ----------
    public void BeginTransaction() { if (TranCount++ == 0) Server.Exec(Conn, "BEGIN IMMEDIATE"); } // a deferred one could not upgrade to a writer after another commit (WAL snapshot)
    public void Commit()
    {
        if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount == 0) Server.Exec(Conn, "COMMIT");
    }
    public void Rollback()
    {
        if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = 0; Server.Exec(Conn, "ROLLBACK");
    }

    // ---------- entry points ----------
    public void ExecuteBatch(string sql, Dictionary<string, (string type, object value)> parameters, ISink sink)
    {
        Sink = sink;
        var scope = new Scope();
        if (parameters != null) foreach (var p in parameters) scope.Vars[p.Key] = p.Value;
        foreach (var st in Parse(sql)) { Run(st, scope); if (scope.Returned) break; }
    }

    public static List<TSqlStatement> Parse(string sql)
    {
        var parser = new TSql160Parser(true); // QUOTED_IDENTIFIER is ON for SqlClient sessions
        var frag = parser.Parse(new StringReader(sql ?? ""), out var errors);
        if (errors.Count > 0) throw new SqlError(102, $"Incorrect syntax near line {errors[0].Line}: {errors[0].Message}", 15);
        return ((TSqlScript)frag).Batches.SelectMany(b => b.Statements).ToList();
    }

    public void ExecuteProcedure(string name, List<(string name, object value)> args, ISink sink)
    {
        Sink = sink;
        var parts = name.Split('.');
        var db = parts.Length >= 3 && parts[0].Length > 0 ? parts[0].Trim('[', ']') : CurrentDb;
        if (SystemProcedure(parts[^1].Trim('[', ']'), args.Select(a => Engine.ToText(a.value)).ToList())) return;
        CallProcedure(db, parts[^1].Trim('[', ']'), args);
    }

    // ---------- SQL on SQLite ----------
    public SqliteCommand Command(string sql, IEnumerable<string> vars, Scope scope)
    {
        var cmd = Conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var v in vars.Distinct(StringComparer.OrdinalIgnoreCase))
            cmd.Parameters.AddWithValue("@" + Translator.ParamName(v), ToSqlite(scope.Vars[v].value) ?? DBNull.Value);
        return cmd;
    }

    public List<object[]> Query(string sql)
    {
        using var cmd = Conn.CreateCommand(); cmd.CommandText = sql;
        using var r = cmd.ExecuteReader();
        var rows = new List<object[]>();
        while (r.Read()) { var row = new object[r.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i); rows.Add(row); }
        return rows;
    }

    public static object ToSqlite(object v) => v switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        int i => (long)i,
        short s => (long)s,
        byte b => (long)b,
        decimal d => Engine.Num(d),
        float f => (double)f,
        DateTime d => Engine.FormatDate(d),
        Guid g => g.ToString().ToUpperInvariant(),
        _ => v
    };

    /// <summary>Runs a translated query and describes its columns with SQL Server types.</summary>
    public (Column[] cols, List<object[]> rows) RunQuery(Translator.Sql q, Scope scope)
    {
        using var cmd = Command(q.Text, q.Vars, scope);
        using var r = cmd.ExecuteReader();
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        var cols = Describe(r, rows, q);
        return (cols, rows);
    }

    Column[] Describe(SqliteDataReader r, List<object[]> rows, Translator.Sql q)
    {
        var cols = new Column[r.FieldCount];
        var types = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        DataTable schema = null;
        try { schema = r.GetSchemaTable(); } catch { }
        for (int i = 0; i < cols.Length; i++)
        {
            var name = r.GetName(i);
            string type = q.Hints != null && i < q.Hints.Count ? q.Hints[i] : null;
            if (type == null && schema != null)
            {
                var sr = schema.Rows[i];
                var table = sr["BaseTableName"] as string; var col = sr["BaseColumnName"] as string; var cat = sr["BaseCatalogName"] as string;
                if (!string.IsNullOrEmpty(table)) type = DeclaredType(cat, table, col, types);
                else if (q.Target != null) type = DeclaredType(q.Target.Value.schema, q.Target.Value.table, name, types);
            }
            cols[i] = new Column(name.StartsWith("__e") ? "" : name, KindOf(type, rows, i, out var p, out var s)) { Prec = p, Scale = s, Guessed = type == null && rows.All(r => r[i] == null) };
        }
        return cols;
    }

    string DeclaredType(string schema, string table, string col, Dictionary<string, Dictionary<string, string>> cache)
    {
        schema = schema.Trim('"', '[', ']');
        var key = schema + "." + table;
        if (!cache.TryGetValue(key, out var cols))
            cache[key] = cols = TableColumns(schema == "main" || schema == "temp" ? schema : Q(schema), table).ToDictionary(c => c.Name, c => c.Type, StringComparer.OrdinalIgnoreCase);
        return cols.GetValueOrDefault(col ?? "");
    }

    static Kind KindOf(string type, List<object[]> rows, int i, out byte prec, out byte scale)
    {
        prec = 18; scale = 0;
        var t = Types.Parse(type);
        Kind k;
        switch (t.name)
        {
            case "int": case "integer": k = Kind.Int; break;
            case "bigint": k = Kind.BigInt; break;
            case "smallint": k = Kind.SmallInt; break;
            case "tinyint": k = Kind.TinyInt; break;
            case "bit": k = Kind.Bit; break;
            case "decimal": case "numeric": k = Kind.Decimal; prec = (byte)(t.len > 0 ? t.len : 18); scale = (byte)Math.Max(0, t.scale); break;
            case "money": case "smallmoney": k = Kind.Decimal; prec = 19; scale = 4; break;
            case "float": case "real": case "double": k = Kind.Float; break;
            case "datetime": case "datetime2": case "date": case "smalldatetime": k = Kind.DateTime; break;
            case "varbinary": case "binary": case "image": case "blob": case "timestamp": k = Kind.VarBinaryMax; break;
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml":
            case "uniqueidentifier": case "time": k = Kind.NVarChar; break;
            default: k = Infer(rows, i); break;
        }
        // the stored value decides where SQLite kept something the declared type does not hold
        bool numeric = k is Kind.Int or Kind.BigInt or Kind.SmallInt or Kind.TinyInt or Kind.Bit or Kind.Decimal or Kind.Float;
        foreach (var row in rows)
        {
            var v = row[i];
            if (v == null) continue;
            if (numeric && v is string sv && !double.TryParse(sv, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) { k = Kind.NVarChar; numeric = false; }
            else if (k == Kind.Int && v is long l && (l > int.MaxValue || l < int.MinValue)) k = Kind.BigInt;
            else if (k is Kind.Int or Kind.BigInt && v is double) k = Kind.Float;
            else if (k == Kind.DateTime && !(v is string ds && Engine.TryDate(ds, out _))) k = Kind.NVarChar;
            if (k == Kind.NVarChar && v is byte[]) k = Kind.VarBinaryMax;
            if (k == Kind.NVarChar && Engine.ToText(v).Length > 4000) k = Kind.NVarCharMax;
        }
        return k;
    }

    static Kind Infer(List<object[]> rows, int i)
    {
        Kind? k = null;
        foreach (var row in rows)
        {
            var v = row[i];
            var vk = v switch { null => (Kind?)null, long => Kind.Int, double => Kind.Float, byte[] => Kind.VarBinaryMax, _ => Kind.NVarChar };
            if (vk == null) continue;
            if (k == null || k == vk) k = vk;
            else if (k is Kind.Int or Kind.Float && vk is Kind.Int or Kind.Float) k = Kind.Float;
            else k = Kind.NVarChar;
        }
        return k ?? Kind.Int;
    }

    // ---------- stored objects ----------
    public TSqlStatement StoredObject(string db, string name, string type)
    {
        var schema = SchemaOf(db);
        var rows = Query($"SELECT body, type FROM {schema}.__objects WHERE name = '{name.Replace("'", "''")}'");
        if (rows.Count == 0 || (type != null && !type.Contains((string)rows[0][1]))) return null;
        var body = (string)rows[0][0];
        lock (parsedObjects)
        {
            if (!parsedObjects.TryGetValue(body, out var st)) parsedObjects[body] = st = Parse(body)[0];
            return st;
        }
    }

    public void CallProcedure(string db, string name, List<(string name, object value)> args)
    {
        var st = StoredObject(db, name, "P") as ProcedureStatementBody
            ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var scope = new Scope();
        for (int i = 0; i < st.Parameters.Count; i++)
        {
            var p = st.Parameters[i]; var pname = p.VariableName.Value.TrimStart('@');
            var given = args.FindIndex(a => a.name != null && a.name.TrimStart('@').Equals(pname, StringComparison.OrdinalIgnoreCase));
            object v;
            if (given >= 0) v = args[given].value;
            else if (i < args.Count && args[i].name == null) v = args[i].value;
            else if (p.Value != null) v = Eval(p.Value, new Scope());
            else throw new SqlError(201, $"Procedure or function '{name}' expects parameter '@{pname}', which was not supplied.");
            scope.Vars[pname] = (Types.Text(p.DataType), Types.Convert(v, Types.Text(p.DataType)));
        }
        var saved = CurrentDb; CurrentDb = Server.Canonical(db);
        try { foreach (var s in st.StatementList?.Statements ?? new List<TSqlStatement>()) { Run(s, scope); if (scope.Returned) break; } }
        finally { CurrentDb = saved; }
    }

    public object CallFunction(string db, string name, object[] args)
    {
        var st = StoredObject(db, name, "FN") as FunctionStatementBody
            ?? throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{name}\", or the name is ambiguous.");
        var scope = new Scope();
        for (int i = 0; i < st.Parameters.Count; i++)
        {
            var p = st.Parameters[i]; var t = Types.Text(p.DataType);
            scope.Vars[p.VariableName.Value.TrimStart('@')] = (t, Types.Convert(i < args.Length ? args[i] : null, t));
        }
        var saved = CurrentDb; var savedSink = Sink; CurrentDb = Server.Canonical(db); Sink = null;
        try
        {
            if (st.ReturnType is SelectFunctionReturnType sel)
            {
                var tr = new Translator(this, scope); var text = tr.Query(sel.SelectStatement);
                return RunQuery(new Translator.Sql { Text = text, Vars = tr.UsedVars }, scope).rows.FirstOrDefault()?[0];
            }
            foreach (var s in st.StatementList.Statements) { Run(s, scope); if (scope.Returned) break; }
            var rt = (st.ReturnType as ScalarFunctionReturnType)?.DataType;
            return Types.Convert(scope.ReturnValue, rt == null ? null : Types.Text(rt));
        }
        finally { CurrentDb = saved; Sink = savedSink; }
    }

    public object Eval(ScalarExpression e, Scope scope)
    {
        var tr = new Translator(this, scope);
        var sql = tr.Expr(e);
        using var cmd = Command("SELECT " + sql, tr.UsedVars, scope);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    public bool Test(BooleanExpression e, Scope scope)
    {
        var tr = new Translator(this, scope);
        var sql = tr.Bool(e);
        using var cmd = Command("SELECT CASE WHEN " + sql + " THEN 1 ELSE 0 END", tr.UsedVars, scope);
        return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
    }

}

/// <summary>Value conversions and error mapping shared by the TDS side, the interpreter and the SQLite functions.</summary>
static class Engine
{
    public static SqlError ToSqlError(Exception e)
    {
        if (e is SqlError se) return se;
        if (e.InnerException is SqlError ie) return ie;
        var m = e.Message;
        if (e is SqliteException sq)
        {
            var fe = Functions.FromFunctionError(sq.Message);
            if (fe != null) return fe;
            m = sq.Message.Replace("SQLite Error " + sq.SqliteErrorCode + ": ", "").Trim('\'', ' ', '.');
            var noTable = System.Text.RegularExpressions.Regex.Match(m, "no such table: (.*)");
            if (noTable.Success) return new SqlError(208, $"Invalid object name '{noTable.Groups[1].Value.Split('.').Last()}'.");
            var noCol = System.Text.RegularExpressions.Regex.Match(m, "no such column: (.*)");
            if (noCol.Success) return new SqlError(207, $"Invalid column name '{noCol.Groups[1].Value.Split('.').Last()}'.");
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. " + m, 14);
            if (m.Contains("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column '" + m.Split('.').Last() + "'; column does not allow nulls. INSERT fails.");
            if (m.Contains("already exists")) return new SqlError(2714, "There is already an object named '" + m.Replace("table ", "").Replace(" already exists", "").Trim('[', ']', '"') + "' in the database.");
            if (sq.InnerException is SqlError inner) return inner;
        }
        return new SqlError(50000, m);
    }

    public static object Num(decimal d) => d == Math.Truncate(d) && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
    public static string FormatDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    public static bool TryDate(string s, out DateTime d) =>
        // a time alone is on 1900-01-01, as SQL Server reads it
        System.Text.RegularExpressions.Regex.IsMatch(s ?? "", @"^\s*\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?\s*$") && TimeSpan.TryParse(s.Trim(), CultureInfo.InvariantCulture, out var t) ? (d = new DateTime(1900, 1, 1) + t) != default :
        DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d) ||
        DateTime.TryParseExact(s?.Trim(), new[] { "yyyyMMdd", "yyyyMMdd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);

    public static DateTime ToDate(object v) => v switch
    {
        DateTime d => d,
        string s when TryDate(s, out var d) => d,
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double f => new DateTime(1900, 1, 1).AddDays(f),
        _ => throw new SqlError(241, "Conversion failed when converting date and/or time from character string.")
    };

    public static long ToLong(object v) => v switch
    {
        long l => l, int i => i, double d => (long)d, decimal m => (long)m, bool b => b ? 1 : 0,
        string s => (long)ParseNumber(s, "int"),
        _ => Convert.ToInt64(v, CultureInfo.InvariantCulture)
    };

    public static double ToDouble(object v) => v switch
    {
        long l => l, double d => d, int i => i, decimal m => (double)m, bool b => b ? 1 : 0,
        string s => ParseNumber(s, "float"),
        _ => Convert.ToDouble(v, CultureInfo.InvariantCulture)
    };

    public static decimal ToDecimal(object v) => v switch
    {
        long l => l, double d => (decimal)d, decimal m => m,
        string s => (decimal)ParseNumber(s, "numeric"),
        _ => Convert.ToDecimal(v, CultureInfo.InvariantCulture)
    };

    public static double ParseNumber(string s, string target)
    {
        var t = s.Trim();
        if (t.Length == 0 && target != "numeric") return 0;
        if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) && (target != "int" || !t.Contains('.') && !t.Contains('e') && !t.Contains('E')))
            return d;
        throw new SqlError(245, $"Conversion failed when converting the varchar value '{s}' to data type {target}.");
    }

    public static string ToText(object v) => v switch
    {
        null => null,
        string s => s,
        double d => d.ToString("0.############", CultureInfo.InvariantCulture),
        byte[] b => Encoding.UTF8.GetString(b),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };
}
