// Stand-in for SQL Server: runs one T-SQL statement (control flow, variables, DDL, DML, EXEC) on the session's SQLite connection.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed partial class Session
{
    public void Run(TSqlStatement st, Scope scope)
    {
        if (Cancelled) throw new SqlError(0, "Operation cancelled by user.", 11);
        switch (st)
        {
            case BeginEndBlockStatement b:
                foreach (var s in b.StatementList.Statements) { Run(s, scope); if (scope.Returned || scope.Break || scope.Continue) break; }
                return;
            case IfStatement i:
                if (Test(i.Predicate, scope)) Run(i.ThenStatement, scope);
                else if (i.ElseStatement != null) Run(i.ElseStatement, scope);
                return;
            case WhileStatement w:
                while (Test(w.Predicate, scope))
                {
                    if (Cancelled) throw new SqlError(0, "Operation cancelled by user.", 11);
                    Run(w.Statement, scope);
                    if (scope.Returned) return;
                    if (scope.Break) { scope.Break = false; break; }
                    scope.Continue = false;
                }
                return;
            case BreakStatement: scope.Break = true; return;
            case ContinueStatement: scope.Continue = true; return;
            case ReturnStatement r:
                scope.ReturnValue = r.Expression == null ? null : Eval(r.Expression, scope); scope.Returned = true; return;
            case DeclareVariableStatement d:
                foreach (var v in d.Declarations)
                {
                    var t = Types.Text(v.DataType);
                    scope.Vars[v.VariableName.Value.TrimStart('@')] = (t, v.Value == null ? null : Types.Convert(Eval(v.Value, scope), t));
                }
                return;
            case DeclareTableVariableStatement dt:
                {
                    var name = dt.Body.VariableName.Value;
                    Server.Exec(Conn, $"DROP TABLE IF EXISTS temp.{Q(name)}");
                    Server.Exec(Conn, new Translator(this, scope).CreateTable("temp", name, dt.Body.Definition));
                    return;
                }
            case SetVariableStatement sv:
                {
                    var name = sv.Variable.Name.TrimStart('@');
                    if (!scope.Vars.TryGetValue(name, out var cur)) throw new SqlError(137, $"Must declare the scalar variable \"@{name}\".", 15);
                    var value = Eval(sv.Expression, scope);
                    if (sv.AssignmentKind != AssignmentKind.Equals) value = Functions.Compound(sv.AssignmentKind, cur.value, value);
                    scope.Vars[name] = (cur.type, Types.Convert(value, cur.type));
                    RowCount = 1;
                    return;
                }
            case PrintStatement p: Sink?.Info(Engine.ToText(Eval(p.Expression, scope)) ?? ""); return;
            case UseStatement u: Use(u.DatabaseName.Value); return;
            case CreateDatabaseStatement c: Server.CreateDatabase(c.DatabaseName.Value); return;
            case DropDatabaseStatement dd:
                foreach (var db in dd.Databases)
                {
                    if (dd.IsIfExists && Server.Canonical(db.Value) == null) continue;
                    var name = Server.Canonical(db.Value);
                    int at = attached.FindIndex(a => a.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (at >= 0) { Server.Exec(Conn, $"DETACH DATABASE {Q(attached[at])}"); attached.RemoveAt(at); }
                    Server.DropDatabase(db.Value);
                }
                return;
            case BeginTransactionStatement: BeginTransaction(); return;
            case CommitTransactionStatement: Commit(); return;
            case RollbackTransactionStatement: Rollback(); return;
            case PredicateSetStatement ps:
                if ((ps.Options & SetOptions.NoCount) != 0) NoCount = ps.IsOn;
                return;
            // SET IDENTITY_INSERT, SET ROWCOUNT, isolation levels, index and statistics
            // statements, constraint changes and ALTER COLUMN all return here without effect,
            // whereas SQL Server applies each of them.
            case SetIdentityInsertStatement: case SetTransactionIsolationLevelStatement: case SetRowCountStatement:
            case SetCommandStatement: case CreateIndexStatement: case DropIndexStatement: case AlterTableConstraintModificationStatement:
            case SetStatisticsStatement: case AlterTableAlterColumnStatement: case CreateStatisticsStatement:
                return; // no effect on SQLite storage
            case RaiseErrorStatement re:
                {
                    var msg = Engine.ToText(Eval(re.FirstParameter, scope));
                    var sev = (int)Engine.ToLong(Eval(re.SecondParameter, scope));
                    if (re.OptionalParameters.Count > 0)
                    {
                        var args = re.OptionalParameters.Select(a => Eval(a, scope)).ToArray();
                        // Placeholders are replaced by argument text in order, with their flags
                        // and width dropped, unlike SQL Server, which formats each argument by its
                        // specification.
                        int k = 0; msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*[sdiuxX]", m => k < args.Length ? Engine.ToText(args[k++]) : m.Value);
                    }
                    if (sev <= 10) Sink?.Info(msg); else throw new SqlError(50000, msg, sev);
                    return;
                }
            case ThrowStatement th:
                // A THROW with no arguments raises a new error 50000 with fixed text here, while
                // SQL Server rethrows the error caught by the enclosing CATCH block.
                if (th.ErrorNumber == null) throw new SqlError(50000, "THROW without parameters.");
                throw new SqlError((int)Engine.ToLong(Eval(th.ErrorNumber, scope)), Engine.ToText(Eval(th.Message, scope)), 16, (int)Engine.ToLong(Eval(th.State, scope)));
            case TryCatchStatement tc:
                try { foreach (var s in tc.TryStatements.Statements) { Run(s, scope); if (scope.Returned) return; } }
                catch (Exception e) when (e is SqlError || e is Microsoft.Data.Sqlite.SqliteException)
                {
                    foreach (var s in tc.CatchStatements.Statements) { Run(s, scope); if (scope.Returned) return; }
                }
                return;
            case ExecuteStatement ex: Execute(ex, scope); return;
            case CreateProcedureStatement or AlterProcedureStatement or CreateOrAlterProcedureStatement:
                StoreObject(((ProcedureStatementBody)st).ProcedureReference.Name, "P", st, st is CreateProcedureStatement); return;
            case CreateFunctionStatement or AlterFunctionStatement or CreateOrAlterFunctionStatement:
                StoreObject(((FunctionStatementBody)st).Name, "FN", st, st is CreateFunctionStatement); return;
            case CreateViewStatement or AlterViewStatement or CreateOrAlterViewStatement:
                StoreObject(((ViewStatementBody)st).SchemaObjectName, "V", st, st is CreateViewStatement); return;
            case DropProcedureStatement or DropFunctionStatement or DropViewStatement:
                {
                    var d = (DropObjectsStatement)st;
                    foreach (var o in d.Objects)
                    {
                        var schema = SchemaOf(o.DatabaseIdentifier?.Value ?? CurrentDb);
                        using var cmd = Conn.CreateCommand();
                        cmd.CommandText = $"DELETE FROM {schema}.__objects WHERE name = @n"; cmd.Parameters.AddWithValue("@n", o.BaseIdentifier.Value);
                        // Rows are deleted by name alone, so DROP VIEW can remove a procedure or
                        // function of that name; SQL Server refuses to drop an object through the
                        // DROP statement of another object type.
                        if (cmd.ExecuteNonQuery() == 0 && !d.IsIfExists)
                            throw new SqlError(3701, $"Cannot drop the object '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 11);
                    }
                    return;
                }
        }
        // Logins, users, permissions, roles, CREATE SCHEMA, ALTER DATABASE, DBCC and the like
        // succeed here without doing anything, unlike SQL Server.
        if (NoEffect.Any(n => st.GetType().Name.StartsWith(n))) return; // server settings, logins, permissions: nothing to keep in SQLite
        // statements that become SQLite SQL
        var tr = new Translator(this, scope);
        var stmts = tr.Statement(st);
        foreach (var q in stmts)
        {
            if (q.Assign != null)
            {
                var (_, rows) = RunQuery(q, scope);
                if (rows.Count > 0)
                    for (int i = 0; i < q.Assign.Count; i++)
                    {
                        var (name, kind) = q.Assign[i]; var cur = scope.Vars[name];
                        var v = rows[^1][i];
                        if (kind != AssignmentKind.Equals) v = Functions.Compound(kind, cur.value, v);
                        scope.Vars[name] = (cur.type, Types.Convert(v, cur.type));
                    }
                RowCount = rows.Count;
            }
            else if (q.Returns)
            {
                var (cols, rows) = RunQuery(q, scope);
                RowCount = rows.Count;
                if (q.Cmd == TdsConnection.CmdInsert) SetIdentity(q);
                if (Sink == null) continue;
                Sink.Result(cols, rows);
            }
            else if (q.Into != null)
            {
                var (cols, rows) = RunQuery(q, scope);
                var defs = cols.Select((c, i) => Q(c.Name.Length > 0 ? c.Name : "Column" + (i + 1)) + " " + (c.Guessed ? "" : Types.Declare(c))).ToList();
                Server.Exec(Conn, $"CREATE TABLE {q.Into} ({string.Join(", ", defs)})");
                using var cmd = Conn.CreateCommand();
                cmd.CommandText = $"INSERT INTO {q.Into} VALUES ({string.Join(", ", cols.Select((_, i) => "@p" + i))})";
                for (int i = 0; i < cols.Length; i++) cmd.Parameters.Add(new Microsoft.Data.Sqlite.SqliteParameter("@p" + i, null));
                foreach (var row in rows)
                {
                    for (int i = 0; i < cols.Length; i++) cmd.Parameters[i].Value = row[i] ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
                RowCount = rows.Count;
                if (Sink != null && !NoCount) Sink.Done(TdsConnection.CmdSelect, RowCount);
            }
            else
            {
                using var cmd = Command(q.Text, q.Vars, scope);
                int n = cmd.ExecuteNonQuery();
                if (q.Cmd != 0)
                {
                    RowCount = n;
                    if (q.Cmd == TdsConnection.CmdInsert) SetIdentity(q);
                    if (Sink != null && !NoCount) Sink.Done(q.Cmd, n);
                }
            }
        }
    }

    static readonly string[] NoEffect = { "AlterDatabase", "CreateLogin", "AlterLogin", "DropLogin", "CreateUser", "AlterUser", "DropUser", "Grant", "Deny",
        "Revoke", "AlterAuthorization", "AlterRole", "AddMemberToRole", "CreateRole", "Checkpoint", "Dbcc", "UpdateStatistics", "CreateSchema", "AlterIndex" };

    void SetIdentity(Translator.Sql q)
    {
        if (q.Target == null || RowCount == 0) return;
        var (schema, table) = q.Target.Value;
        if (Query($"SELECT 1 FROM {schema}.__ident WHERE tbl = '{table.Replace("'", "''")}'").Count == 0) return;
        // SCOPE_IDENTITY and @@IDENTITY get the same value here, whereas in SQL Server an identity
        // inserted by a trigger changes only @@IDENTITY.
        LastIdentity = ScopeIdentity = Query("SELECT last_insert_rowid()")[0][0];
    }

    void StoreObject(SchemaObjectName name, string type, TSqlStatement st, bool create)
    {
        var schema = SchemaOf(name.DatabaseIdentifier?.Value ?? CurrentDb);
        var text = string.Concat(st.ScriptTokenStream.Skip(st.FirstTokenIndex).Take(st.LastTokenIndex - st.FirstTokenIndex + 1).Select(t => t.Text));
        if (create && Query($"SELECT 1 FROM {schema}.__objects WHERE name = '{name.BaseIdentifier.Value.Replace("'", "''")}'").Count > 0)
            throw new SqlError(2714, $"There is already an object named '{name.BaseIdentifier.Value}' in the database.");
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = $"INSERT OR REPLACE INTO {schema}.__objects VALUES (@n, @t, @b)";
        cmd.Parameters.AddWithValue("@n", name.BaseIdentifier.Value); cmd.Parameters.AddWithValue("@t", type); cmd.Parameters.AddWithValue("@b", text);
        cmd.ExecuteNonQuery();
    }

    /// <summary>The system procedures setup scripts call: sp_rename does its work, the property ones keep nothing.</summary>
    bool SystemProcedure(string proc, List<string> args)
    {
        switch (proc.ToLowerInvariant())
        {
            case "sp_rename":
                {
                    var parts = args[0].Split('.').Select(p => p.Trim('[', ']')).ToArray();
                    bool column = args.Count > 2 && args[2]?.Equals("COLUMN", StringComparison.OrdinalIgnoreCase) == true;
                    var table = column ? parts[^2] : parts[^1];
                    var schema = table.StartsWith("#") ? "temp" : SchemaOf(parts.Length >= (column ? 4 : 3) && parts[0].Length > 0 ? parts[0] : CurrentDb);
                    Server.Exec(Conn, column ? $"ALTER TABLE {schema}.[{table}] RENAME COLUMN [{parts[^1]}] TO [{args[1]}]"
                        : $"ALTER TABLE {schema}.[{table}] RENAME TO [{args[1]}]; UPDATE {schema}.__ident SET tbl = '{args[1].Replace("'", "''")}' WHERE tbl = '{table.Replace("'", "''")}'");
                    return true;
                }
            case "sp_addextendedproperty": case "sp_updateextendedproperty": case "sp_dropextendedproperty": case "sp_configure": case "sp_dboption":
                return true;
        }
        return false;
    }

    void Execute(ExecuteStatement ex, Scope scope)
    {
        var spec = ex.ExecuteSpecification;
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList list:
                {
                    var sql = string.Concat(list.Strings.Select(s => Engine.ToText(Eval(s, scope))));
                    foreach (var st in Parse(sql)) Run(st, new Scope());
                    return;
                }
            case ExecutableProcedureReference pr:
                {
                    var name = pr.ProcedureReference.ProcedureReference?.Name;
                    if (name == null) throw new SqlError(2812, "Procedure variables are not supported.");
                    var args = pr.Parameters.Select(p => (p.Variable?.Name, Eval(p.ParameterValue, scope))).ToList();
                    var proc = name.BaseIdentifier.Value;
                    if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    {
                        var inner = new Scope();
                        // The parameter definitions in the second argument are skipped, so these
                        // variables carry no declared type, and OUTPUT parameters are not copied
                        // back; SQL Server declares the variables from that definition and returns
                        // OUTPUT values.
                        foreach (var a in args.Skip(2)) inner.Vars[a.Name.TrimStart('@')] = (null, a.Item2);
                        foreach (var st in Parse(Engine.ToText(args[0].Item2))) { Run(st, inner); if (inner.Returned) break; }
                        return;
                    }
                    if (SystemProcedure(proc, args.Select(a => Engine.ToText(a.Item2)).ToList())) return;
                    CallProcedure(name.DatabaseIdentifier?.Value ?? CurrentDb, proc, args);
                    return;
                }
        }
        throw new SqlError(50000, "Unsupported EXEC form.");
    }
}
