// Stand-in for SQL Server: turns the ScriptDom tree of one T-SQL statement into SQLite SQL. SQL Server's value rules
// (comparison, '+', conversions, string functions) are SQLite functions from Functions.cs; names map to attached files.
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>
/// Turns one parsed T-SQL statement into one or more SQLite statements, each a Sql record with its
/// text, the variables it binds and, for SELECT, result type hints. Statement dispatches on the
/// statement kind and recurses through queries, table references, scalar expressions and
/// predicates. Names are resolved through the Session to attached schemas, temp tables and catalog
/// tables. Views are inlined as subqueries built by a nested Translator. Any node kind that has no
/// case here raises error 50000 instead of running as it would on SQL Server.
/// </summary>
sealed class Translator
{
    public sealed class Sql
    {
        public string Text; public List<string> Vars = new(); public List<string> Hints;
        public ushort Cmd; public bool Returns; public string Into;
        public List<(string name, AssignmentKind kind)> Assign; public (string schema, string table)? Target;
    }

    readonly Session s; readonly Scope scope; readonly string curDb;
    readonly HashSet<string> ctes = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<string> UsedVars = new();
    bool inOutput;

    public Translator(Session s, Scope scope, string db = null) { this.s = s; this.scope = scope; curDb = db ?? s.CurrentDb; }

    public static string Q(string id) => "[" + id + "]";
    public static string ParamName(string v)
    {
        var sb = new StringBuilder("v_");
        foreach (var c in v.ToLowerInvariant()) sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
        return sb.ToString();
    }
    static string Lit(string v) => v == null ? "NULL" : "'" + v.Replace("'", "''") + "'";
    static SqlError Unsupported(TSqlFragment f) => new(50000, $"The SQL Server stand-in does not support {f.GetType().Name} (line {f.StartLine}).");

    Sql Make(string text, ushort cmd = 0) => new() { Text = text, Vars = UsedVars.ToList(), Cmd = cmd };

    // ---------- statements ----------
    public List<Sql> Statement(TSqlStatement st)
    {
        switch (st)
        {
            case SelectStatement sel:
                {
                    var q = Make(null, TdsConnection.CmdSelect);
                    var text = Query(sel, q);
                    q.Text = text; q.Vars = UsedVars.ToList();
                    if (sel.Into != null) q.Into = Table(sel.Into).sql;
                    else if (q.Assign == null) q.Returns = true;
                    return new() { q };
                }
            case DataModificationStatement dm and (InsertStatement or UpdateStatement or DeleteStatement):
                {
                    var with = With(dm.WithCtesAndXmlNamespaces);
                    var q = dm switch
                    {
                        InsertStatement ins => Insert(ins.InsertSpecification),
                        UpdateStatement up => Update(up.UpdateSpecification),
                        _ => Delete(((DeleteStatement)dm).DeleteSpecification)
                    };
                    q.Text = with + q.Text; q.Vars = UsedVars.ToList();
                    return new() { q };
                }
            case CreateTableStatement ct:
                {
                    var (schema, table) = Resolve(ct.SchemaObjectName);
                    return new() { Make(CreateTable(schema, table, ct.Definition)) };
                }
            case AlterTableAddTableElementStatement add:
                {
                    var (schema, table) = Resolve(add.SchemaObjectName);
                    var list = new List<Sql>();
                    foreach (var c in add.Definition.ColumnDefinitions)
                    {
                        list.Add(Make($"ALTER TABLE {schema}.{Q(table)} ADD COLUMN {ColumnDef(c, false, null)}"));
                        var pad = PadTriggers(schema, table, c);
                        if (pad.Length > 0) list.Add(Make(pad));
                    }
                    // SQLite cannot change a column's default; a default added later is kept and applied by INSERT
                    foreach (var d in add.Definition.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null))
                        list.Add(Make($"INSERT INTO {schema}.__defaults VALUES ({Lit(table)}, {Lit(d.Column.Value)}, {Lit(Expr(d.Expression))})"));
                    return list;
                }
            case AlterTableDropTableElementStatement drop:
                {
                    var (schema, table) = Resolve(drop.SchemaObjectName);
                    // Only column elements produce SQL. A DROP CONSTRAINT element gives no
                    // statement here, so nothing is removed, while SQL Server drops the named
                    // constraint.
                    return drop.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column)
                        .Select(e => Make($"ALTER TABLE {schema}.{Q(table)} DROP COLUMN {Q(e.Name.Value)}")).ToList();
                }
            case DropTableStatement dt:
                {
                    var list = new List<Sql>();
                    foreach (var o in dt.Objects)
                    {
                        var (schema, table) = Resolve(o);
                        list.Add(Make($"DROP TABLE {(dt.IsIfExists ? "IF EXISTS " : "")}{schema}.{Q(table)}"));
                        list.Add(Make($"DELETE FROM {schema}.__ident WHERE tbl = {Lit(table)}"));
                    }
                    return list;
                }
            case TruncateTableStatement tt:
                {
                    var (schema, table) = Resolve(tt.TableName);
                    // Deleting the sqlite_sequence row restarts numbering at 1, even for a table
                    // created with another seed. SQL Server's TRUNCATE TABLE restarts the identity
                    // at its declared seed.
                    return new() { Make($"DELETE FROM {schema}.{Q(table)}"), Make($"DELETE FROM {schema}.sqlite_sequence WHERE name = {Lit(table)}") };
                }
        }
        throw Unsupported(st);
    }

    public string Query(SelectStatement sel, Sql q = null) => With(sel.WithCtesAndXmlNamespaces) + QueryExpr(sel.QueryExpression, q);

    string With(WithCtesAndXmlNamespaces w)
    {
        var list = w?.CommonTableExpressions;
        if (list == null || list.Count == 0) return "";
        foreach (var c in list) ctes.Add(c.ExpressionName.Value);
        return "WITH " + string.Join(", ", list.Select(c => Q(c.ExpressionName.Value)
            + (c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(x => Q(x.Value))) + ")" : "")
            + " AS (" + QueryExpr(c.QueryExpression) + ")")) + " ";
    }

    string QueryExpr(QueryExpression qe, Sql q = null)
    {
        switch (qe)
        {
            case QuerySpecification qs: return Spec(qs, q);
            case QueryParenthesisExpression p:
                return p.OrderByClause == null && p.OffsetClause == null ? QueryExpr(p.QueryExpression, q)
                    : "SELECT * FROM (" + QueryExpr(p.QueryExpression, q) + ")" + OrderLimit(p.OrderByClause, null, p.OffsetClause);
            case BinaryQueryExpression b:
                {
                    string Part(QueryExpression x, Sql qq)
                    {
                        var t = QueryExpr(x, qq);
                        return x is QuerySpecification xs && (xs.TopRowFilter != null || xs.OrderByClause != null) || x is BinaryQueryExpression
                            || x is QueryParenthesisExpression ? "SELECT * FROM (" + t + ")" : t;
                    }
                    var op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? " UNION ALL " : " UNION ",
                        BinaryQueryExpressionType.Except => " EXCEPT ",
                        _ => " INTERSECT "
                    };
                    return Part(b.FirstQueryExpression, q) + op + Part(b.SecondQueryExpression, null) + OrderLimit(b.OrderByClause, null, b.OffsetClause);
                }
        }
        throw Unsupported(qe);
    }

    string Spec(QuerySpecification qs, Sql q)
    {
        var sb = new StringBuilder("SELECT ");
        if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
        var elems = new List<string>();
        if (q != null) q.Hints = new List<string>();
        // the tables a column may come from: this FROM first, then the enclosing queries' (correlated subqueries)
        var outer = hintTables;
        hintTables = (qs.FromClause?.TableReferences.SelectMany(NamedIn) ?? Enumerable.Empty<NamedTableReference>()).Concat(outer ?? new()).ToList();
        int i = 0;
        foreach (var e in qs.SelectElements)
        {
            i++;
            switch (e)
            {
                case SelectStarExpression star:
                    elems.Add(star.Qualifier == null ? "*" : Q(star.Qualifier.Identifiers[^1].Value) + ".*");
                    if (q != null) q.Hints = null;
                    break;
                case SelectScalarExpression sc:
                    {
                        var alias = sc.ColumnName?.Value ?? (sc.Expression is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Regular
                            ? cr.MultiPartIdentifier.Identifiers[^1].Value : "__e" + i);
                        elems.Add(Expr(sc.Expression) + " AS " + Q(alias));
                        q?.Hints?.Add(Hint(sc.Expression));
                        break;
                    }
                case SelectSetVariable sv:
                    {
                        var name = sv.Variable.Name.TrimStart('@');
                        if (!scope.Vars.ContainsKey(name)) throw new SqlError(137, $"Must declare the scalar variable \"@{name}\".", 15);
                        elems.Add(Expr(sv.Expression) + " AS " + Q("__e" + i));
                        if (q != null) (q.Assign ??= new()).Add((name, sv.AssignmentKind));
                        break;
                    }
            }
        }
        sb.Append(string.Join(", ", elems));
        if (qs.FromClause != null) sb.Append(" FROM ").Append(From(qs.FromClause));
        if (qs.WhereClause != null) sb.Append(" WHERE ").Append(Bool(qs.WhereClause.SearchCondition));
        if (qs.GroupByClause != null)
            sb.Append(" GROUP BY ").Append(string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g =>
                g is ExpressionGroupingSpecification eg ? Expr(eg.Expression) : throw Unsupported(g))));
        if (qs.HavingClause != null) sb.Append(" HAVING ").Append(Bool(qs.HavingClause.SearchCondition));
        sb.Append(OrderLimit(qs.OrderByClause, qs.TopRowFilter, qs.OffsetClause, sb.ToString()));
        hintTables = outer;
        return sb.ToString();
    }

    string OrderLimit(OrderByClause order, TopRowFilter top, OffsetClause offset, string body = null)
    {
        var sb = new StringBuilder();
        if (order != null) sb.Append(" ORDER BY ").Append(OrderBy(order));
        if (offset != null) sb.Append(" LIMIT ").Append(offset.FetchExpression == null ? "-1" : Expr(offset.FetchExpression)).Append(" OFFSET ").Append(Expr(offset.OffsetExpression));
        else if (top != null)
        {
            var n = Expr(top.Expression);
            // WITH TIES is not read, so TOP n WITH TIES returns exactly n rows here. SQL Server
            // also returns the rows tied with the last one on the ORDER BY values.
            if (!top.Percent) sb.Append(" LIMIT ").Append(n);
            else if (n.Trim('(', ')') != "100" && body != null)
                sb.Append($" LIMIT (SELECT CAST((COUNT(*) * ({n}) + 99) / 100 AS INTEGER) FROM ({body}))");
        }
        return sb.ToString();
    }

    string OrderBy(OrderByClause o) => string.Join(", ", o.OrderByElements.Select(e => Expr(e.Expression) + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));

    /// <summary>A SQL Server type for a select element when the expression itself says it.</summary>
    string Hint(ScalarExpression e) => e switch
    {
        CastCall c => Types.Text(c.DataType),
        ConvertCall c => Types.Text(c.DataType),
        ParenthesisExpression p => Hint(p.Expression),
        VariableReference v => scope.Vars.TryGetValue(v.Name.TrimStart('@'), out var var) ? var.type : null,
        FunctionCall f when f.FunctionName.Value.Equals("count", StringComparison.OrdinalIgnoreCase) => "int",
        FunctionCall f when f.FunctionName.Value.Equals("scope_identity", StringComparison.OrdinalIgnoreCase) => "numeric(38,0)",
        FunctionCall f when f.FunctionName.Value.ToLowerInvariant() is "len" or "charindex" or "datepart" => "int",
        FunctionCall f when f.FunctionName.Value.Equals("row_number", StringComparison.OrdinalIgnoreCase) => "bigint",
        ColumnReferenceExpression c => DeclaredColumnType(c),
        FunctionCall f when f.FunctionName.Value.ToLowerInvariant() is "isnull" or "min" or "max" or "sum" && f.Parameters.Count > 0 => Hint(f.Parameters[0]),
        FunctionCall f when f.CallTarget != null || !Builtins.ContainsKey(f.FunctionName.Value) && !DateParts.Contains(f.FunctionName.Value) => UserFunctionType(f),
        _ => null
    };

    List<NamedTableReference> hintTables;
    readonly Dictionary<string, List<Session.CatalogColumn>> columnCache = new(StringComparer.OrdinalIgnoreCase);

    static IEnumerable<NamedTableReference> NamedIn(TableReference t) => t switch
    {
        NamedTableReference n => new[] { n },
        JoinTableReference j => NamedIn(j.FirstTableReference).Concat(NamedIn(j.SecondTableReference)),
        JoinParenthesisTableReference p => NamedIn(p.Join),
        _ => Array.Empty<NamedTableReference>()
    };

    /// <summary>The declared type of a column of a table named in the FROM clause (for ISNULL and similar, whose type is their argument's).</summary>
    string DeclaredColumnType(ColumnReferenceExpression c)
    {
        if (hintTables == null || c.ColumnType != ColumnType.Regular) return null;
        var ids = c.MultiPartIdentifier.Identifiers; var col = ids[^1].Value; var qual = ids.Count > 1 ? ids[^2].Value : null;
        foreach (var n in hintTables)
        {
            var name = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
            if (qual != null && !qual.Equals(name, StringComparison.OrdinalIgnoreCase)) continue;
            try
            {
                var (schema, table) = Resolve(n.SchemaObject);
                if (!columnCache.TryGetValue(schema + "." + table, out var cols)) columnCache[schema + "." + table] = cols = s.TableColumns(schema, table);
                var hit = cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                if (hit != null) return hit.Type;
            }
            catch (SqlError) { }
        }
        return null;
    }

    string UserFunctionType(FunctionCall f)
    {
        var target = (f.CallTarget as MultiPartIdentifierCallTarget)?.MultiPartIdentifier.Identifiers;
        var fn = s.StoredObject(target != null && target.Count >= 2 ? target[0].Value : curDb, f.FunctionName.Value, "FN") as FunctionStatementBody;
        return (fn?.ReturnType as ScalarFunctionReturnType)?.DataType is { } t ? Types.Text(t) : null;
    }

    // ---------- tables ----------
    string From(FromClause f) => string.Join(", ", f.TableReferences.Select(TableRef));

    string TableRef(TableReference t)
    {
        switch (t)
        {
            case NamedTableReference n: return Named(n);
            case QualifiedJoin j:
                {
                    var kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.Inner => " INNER JOIN ",
                        QualifiedJoinType.LeftOuter => " LEFT JOIN ",
                        QualifiedJoinType.RightOuter => " RIGHT JOIN ",
                        _ => " FULL OUTER JOIN "
                    };
                    return TableRef(j.FirstTableReference) + kind + TableRef(j.SecondTableReference) + " ON " + Bool(j.SearchCondition);
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return TableRef(u.FirstTableReference) + " CROSS JOIN " + TableRef(u.SecondTableReference);
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
            case QueryDerivedTable d:
                {
                    var inner = QueryExpr(d.QueryExpression);
                    if (d.Columns.Count > 0)
                        inner = $"WITH [__d]({string.Join(", ", d.Columns.Select(c => Q(c.Value)))}) AS ({inner}) SELECT * FROM [__d]";
                    return "(" + inner + ")" + (d.Alias != null ? " AS " + Q(d.Alias.Value) : "");
                }
            case VariableTableReference v: return "temp." + Q(v.Variable.Name) + (v.Alias != null ? " AS " + Q(v.Alias.Value) : "");
        }
        throw Unsupported(t);
    }

    string Named(NamedTableReference n)
    {
        var so = n.SchemaObject; var name = so.BaseIdentifier.Value; var alias = n.Alias?.Value;
        if (so.DatabaseIdentifier == null && so.SchemaIdentifier == null && ctes.Contains(name))
            return Q(name) + (alias != null ? " AS " + Q(alias) : "");
        var (sql, view) = Table(so);
        if (view != null) return "(" + view + ") AS " + Q(alias ?? name);
        return sql + " AS " + Q(alias ?? name);
    }

    /// <summary>Where a named table lives: the attached file of its database, temp (#t), tempdb (##t), or a catalog view.</summary>
    public (string schema, string table) Resolve(SchemaObjectName so)
    {
        var name = so.BaseIdentifier.Value;
        if (name.StartsWith("##")) return (s.SchemaOf("tempdb"), name);
        if (name.StartsWith("#") || name.StartsWith("@")) return ("temp", name);
        return (s.SchemaOf(so.DatabaseIdentifier?.Value ?? curDb), name);
    }

    (string sql, string view) Table(SchemaObjectName so)
    {
        var name = so.BaseIdentifier.Value; var sch = so.SchemaIdentifier?.Value ?? "";
        var db = so.DatabaseIdentifier?.Value ?? curDb;
        if (!name.StartsWith("#"))
        {
            var cat = Catalog.Key(sch, name);
            if (cat != null) return ("temp." + Q(s.Catalog(db, cat)), null);
            var view = s.StoredObject(db, name, "V") as ViewStatementBody;
            if (view != null)
            {
                var tr = new Translator(s, scope, s.Server.Canonical(db));
                var text = tr.Query(view.SelectStatement);
                UsedVars.AddRange(tr.UsedVars);
                if (view.Columns.Count > 0) text = $"WITH [__v]({string.Join(", ", view.Columns.Select(c => Q(c.Value)))}) AS ({text}) SELECT * FROM [__v]";
                return (null, text);
            }
        }
        var (schema, table) = Resolve(so);
        return (schema + "." + Q(table), null);
    }

    List<(string name, string type, bool identity)> Columns(string schema, string table)
    {
        var ident = s.Query($"SELECT col FROM {schema}.__ident WHERE tbl = {Lit(table)}").Select(r => (string)r[0]).ToHashSet(StringComparer.OrdinalIgnoreCase);
        return s.Query($"SELECT name, type FROM pragma_table_info({Lit(table)}, {Lit(schema.Trim('"', '[', ']'))})")
            .Select(r => ((string)r[0], (string)r[1], ident.Contains((string)r[0]))).ToList();
    }

    // ---------- DML ----------
    Sql Insert(InsertSpecification spec)
    {
        var (schema, table) = spec.Target switch
        {
            NamedTableReference nt => Resolve(nt.SchemaObject),
            VariableTableReference vt => ("temp", vt.Variable.Name),
            _ => throw Unsupported(spec.Target)
        };
        List<string> cols = spec.Columns.Count > 0
            ? spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList()
            : Columns(schema, table).Where(c => !c.identity).Select(c => c.name).ToList();
        var types = BoundTypes(schema, table, spec.InsertSource is ValuesInsertSource vs ? vs.RowValues.SelectMany(r => r.ColumnValues) : null);
        string Row(RowValue r) => "(" + string.Join(", ", r.ColumnValues.Select((e, i) => Bound(e, i < cols.Count ? types.GetValueOrDefault(cols[i]) : null)));
        string source = spec.InsertSource switch
        {
            ValuesInsertSource v when v.IsDefaultValues => "DEFAULT VALUES",
            ValuesInsertSource v => "VALUES " + string.Join(", ", v.RowValues.Select(r => Row(r) + ")")),
            SelectInsertSource sel => QueryExpr(sel.Select),
            _ => throw Unsupported(spec.InsertSource)
        };
        var extra = s.Query($"SELECT col, expr FROM {schema}.__defaults WHERE tbl = {Lit(table)}")
            .Where(r => !cols.Contains((string)r[0], StringComparer.OrdinalIgnoreCase)).ToList();
        if (extra.Count > 0)
        {
            var values = string.Join(", ", extra.Select(r => "(" + (string)r[1] + ")"));
            if (source == "DEFAULT VALUES") { source = "VALUES (" + values + ")"; cols = new(); }
            else if (spec.InsertSource is ValuesInsertSource v)
                source = "VALUES " + string.Join(", ", v.RowValues.Select(r => Row(r) + ", " + values + ")"));
            else source = $"SELECT *, {values} FROM ({source})";
            cols.AddRange(extra.Select(r => (string)r[0]));
        }
        var colList = source == "DEFAULT VALUES" || cols.Count == 0 ? "" : " (" + string.Join(", ", cols.Select(Q)) + ")";
        var text = $"INSERT INTO {schema}.{Q(table)}{colList} {source}";
        var q = Make(text, TdsConnection.CmdInsert);
        q.Target = (schema, table);
        if (spec.OutputClause != null) { q.Text += Returning(spec.OutputClause); q.Returns = true; q.Vars = UsedVars.ToList(); }
        return q;
    }

    string Returning(OutputClause o)
    {
        inOutput = true;
        try
        {
            return " RETURNING " + string.Join(", ", o.SelectColumns.Select((e, i) => e switch
            {
                SelectScalarExpression sc => Expr(sc.Expression) + " AS " + Q(sc.ColumnName?.Value ?? (sc.Expression as ColumnReferenceExpression)?.MultiPartIdentifier.Identifiers[^1].Value ?? "__e" + i),
                _ => "*"
            }));
        }
        finally { inOutput = false; }
    }

    /// <summary>The table an UPDATE/DELETE target names inside its FROM clause, by alias or name.</summary>
    NamedTableReference FindTarget(FromClause from, string target)
    {
        IEnumerable<NamedTableReference> All(TableReference t) => t switch
        {
            NamedTableReference n => new[] { n },
            JoinTableReference j => All(j.FirstTableReference).Concat(All(j.SecondTableReference)),
            JoinParenthesisTableReference p => All(p.Join),
            _ => Array.Empty<NamedTableReference>()
        };
        var all = from.TableReferences.SelectMany(All).ToList();
        return all.FirstOrDefault(n => n.Alias != null && n.Alias.Value.Equals(target, StringComparison.OrdinalIgnoreCase))
            ?? all.FirstOrDefault(n => n.Alias == null && n.SchemaObject.BaseIdentifier.Value.Equals(target, StringComparison.OrdinalIgnoreCase));
    }

    Sql Update(UpdateSpecification spec)
    {
        if (spec.Target is not NamedTableReference nt) throw Unsupported(spec.Target);
        var targetName = nt.SchemaObject.BaseIdentifier.Value;
        var inFrom = spec.FromClause == null ? null : FindTarget(spec.FromClause, targetName);
        var real = inFrom ?? nt;
        var (schema, table) = Resolve(real.SchemaObject);
        var sets = spec.SetClauses.Select(c => c is AssignmentSetClause a && a.Column != null && a.Variable == null
            ? (col: a.Column.MultiPartIdentifier.Identifiers[^1].Value, a) : throw Unsupported(c)).ToList();
        var types = BoundTypes(schema, table, sets.Select(x => x.a.NewValue));
        string text;
        if (inFrom == null)
        {
            var setSql = string.Join(", ", sets.Select(x => Q(x.col) + " = " + SetValue(x.a, x.col, types.GetValueOrDefault(x.col))));
            text = $"UPDATE {schema}.{Q(table)} AS {Q(targetName)} SET {setSql}";
            if (spec.FromClause != null) text += " FROM " + From(spec.FromClause);
            var where = spec.WhereClause != null ? Bool(spec.WhereClause.SearchCondition) : "1";
            if (spec.TopRowFilter != null) where = $"{Q(targetName)}.rowid IN (SELECT {Q(targetName)}.rowid FROM {schema}.{Q(table)} AS {Q(targetName)} WHERE {where} LIMIT {Expr(spec.TopRowFilter.Expression)})";
            text += " WHERE " + where;
        }
        else
        {
            var alias = Q(inFrom.Alias?.Value ?? inFrom.SchemaObject.BaseIdentifier.Value);
            var from = From(spec.FromClause);
            var where = spec.WhereClause != null ? "(" + Bool(spec.WhereClause.SearchCondition) + ")" : "1";
            var setSql = string.Join(", ", sets.Select(x => $"{Q(x.col)} = (SELECT {SetValue(x.a, alias + "." + Q(x.col), types.GetValueOrDefault(x.col))} FROM {from} WHERE {where} AND {alias}.rowid = [__u].rowid LIMIT 1)"));
            text = $"UPDATE {schema}.{Q(table)} AS [__u] SET {setSql} WHERE [__u].rowid IN (SELECT {alias}.rowid FROM {from} WHERE {where}"
                + (spec.TopRowFilter != null ? " LIMIT " + Expr(spec.TopRowFilter.Expression) : "") + ")";
        }
        var q = Make(text, TdsConnection.CmdUpdate);
        if (spec.OutputClause != null) { q.Text += Returning(spec.OutputClause); q.Returns = true; q.Vars = UsedVars.ToList(); }
        return q;
    }

    string SetValue(AssignmentSetClause a, string current, string type)
    {
        var v = Expr(a.NewValue);
        // Compound *= and /= use SQLite's plain operators rather than tdiv, so col /= 0 stores
        // NULL here, while SQL Server raises divide-by-zero error 8134.
        return a.AssignmentKind switch
        {
            AssignmentKind.AddEquals => $"tplus({current}, {v})",
            AssignmentKind.SubtractEquals => $"tminus({current}, {v})",
            AssignmentKind.MultiplyEquals => $"({current} * {v})",
            AssignmentKind.DivideEquals => $"({current} / {v})",
            _ => Bound(a.NewValue, type)
        };
    }

    /// <summary>The declared column types of a table that variables are stored into (none when no value is a variable).</summary>
    Dictionary<string, string> BoundTypes(string schema, string table, IEnumerable<ScalarExpression> values) =>
        values != null && values.Any(v => v is VariableReference) ? Columns(schema, table).ToDictionary(c => c.name, c => c.type, StringComparer.OrdinalIgnoreCase) : new();

    /// <summary>A variable or parameter stored into a column takes the column's type, as SQL Server converts it
    /// (a float bound to a varchar column is stored as '600', not '600.0').</summary>
    string Bound(ScalarExpression e, string type) => e is VariableReference && type != null ? $"tstore({Expr(e)}, {Lit(type)})" : Expr(e);

    Sql Delete(DeleteSpecification spec)
    {
        if (spec.Target is not NamedTableReference nt) throw Unsupported(spec.Target);
        var targetName = nt.SchemaObject.BaseIdentifier.Value;
        var inFrom = spec.FromClause == null ? null : FindTarget(spec.FromClause, targetName);
        var (schema, table) = Resolve((inFrom ?? nt).SchemaObject);
        string text;
        if (spec.FromClause == null)
        {
            text = $"DELETE FROM {schema}.{Q(table)} AS {Q(targetName)}";
            if (spec.WhereClause != null) text += " WHERE " + Bool(spec.WhereClause.SearchCondition);
            if (spec.TopRowFilter != null) text = $"DELETE FROM {schema}.{Q(table)} WHERE rowid IN (SELECT rowid FROM {schema}.{Q(table)} AS {Q(targetName)}"
                + (spec.WhereClause != null ? " WHERE " + Bool(spec.WhereClause.SearchCondition) : "") + $" LIMIT {Expr(spec.TopRowFilter.Expression)})";
        }
        else
        {
            var from = From(spec.FromClause);
            if (inFrom == null) from = $"{schema}.{Q(table)} AS {Q(targetName)}, " + from;
            var alias = Q(inFrom?.Alias?.Value ?? targetName);
            text = $"DELETE FROM {schema}.{Q(table)} WHERE rowid IN (SELECT {alias}.rowid FROM {from}"
                + (spec.WhereClause != null ? " WHERE " + Bool(spec.WhereClause.SearchCondition) : "")
                + (spec.TopRowFilter != null ? " LIMIT " + Expr(spec.TopRowFilter.Expression) : "") + ")";
        }
        var q = Make(text, TdsConnection.CmdDelete);
        if (spec.OutputClause != null) { q.Text += Returning(spec.OutputClause); q.Returns = true; q.Vars = UsedVars.ToList(); }
        return q;
    }

    // ---------- DDL ----------
    public string CreateTable(string schema, string table, TableDefinition def)
    {
        var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
        var defaults = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
            .ToDictionary(d => d.Column.Value, d => d.Expression, StringComparer.OrdinalIgnoreCase);
        var parts = def.ColumnDefinitions.Select(c => ColumnDef(c, identity != null && identity != c, defaults.GetValueOrDefault(c.ColumnIdentifier.Value))).ToList();
        foreach (var tc in def.TableConstraints.OfType<UniqueConstraintDefinition>())
        {
            var cols = tc.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
            if (identity != null && cols.Count == 1 && cols[0].Equals(identity.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) continue;
            // When the table has an identity column, that column takes SQLite's primary key, so a
            // PRIMARY KEY on other columns becomes UNIQUE. That lets NULLs in, which SQL Server's
            // primary key refuses.
            parts.Add((tc.IsPrimaryKey && identity == null ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(Q)) + ")");
        }
        var sb = new StringBuilder($"CREATE TABLE {schema}.{Q(table)} ({string.Join(", ", parts)});");
        foreach (var c in def.ColumnDefinitions) sb.Append(PadTriggers(schema, table, c));
        if (identity != null)
        {
            sb.Append($"INSERT INTO {schema}.__ident VALUES ({Lit(table)}, {Lit(identity.ColumnIdentifier.Value)}, {Lit(Types.Text(identity.DataType))});");
            // The identity increment is not read, because AUTOINCREMENT always steps by 1:
            // IDENTITY(1,10) numbers rows 1, 2, 3 here instead of SQL Server's 1, 11, 21. Only the
            // seed is honoured, by recording seed - 1 as the last value used (seed 100 stores 99,
            // so the first row gets 100).
            var seed = identity.IdentityOptions.IdentitySeed == null ? 1 : Engine.ToLong(s.Eval(identity.IdentityOptions.IdentitySeed, scope));
            if (seed != 1) sb.Append($"INSERT INTO {schema}.sqlite_sequence(name, seq) VALUES ({Lit(table)}, {seed - 1});");
        }
        return sb.ToString();
    }

    /// <summary>Stored values take the column's type as SQL Server stores them: char(n)/nchar(n) padded with spaces to n,
    /// text put into a number or bit column converted (or refused with SQL Server's conversion error).</summary>
    static string PadTriggers(string schema, string table, ColumnDefinition c)
    {
        var type = Types.Text(c.DataType);
        var (name, len, _) = Types.Parse(type);
        var col = Q(c.ColumnIdentifier.Value); var trig = Q($"__conv_{table}_{c.ColumnIdentifier.Value}");
        string when, set;
        // char(1) and nchar(1) are left out by len > 1, so an empty string stays empty here, while
        // SQL Server stores it as one space.
        if (name is "char" or "nchar" && len > 1)
            (when, set) = ($"length(NEW.{col}) < {len}", $"NEW.{col} || substr('{new string(' ', len)}', 1, {len} - length(NEW.{col}))");
        else if (name is "int" or "bigint" or "smallint" or "tinyint" or "bit" or "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real")
            (when, set) = ($"typeof(NEW.{col}) = 'text'", $"tcast(NEW.{col}, '{type}')");
        else return "";
        var body = $"UPDATE {Q(table)} SET {col} = {set} WHERE rowid = NEW.rowid;";
        return $"CREATE TRIGGER {schema}.{trig.Insert(trig.Length - 1, "_i")} AFTER INSERT ON {Q(table)} WHEN {when} BEGIN {body} END;" +
               $"CREATE TRIGGER {schema}.{trig.Insert(trig.Length - 1, "_u")} AFTER UPDATE OF {col} ON {Q(table)} WHEN {when} BEGIN {body} END;";
    }

    string ColumnDef(ColumnDefinition c, bool demotePrimaryKey, ScalarExpression tableDefault)
    {
        var name = Q(c.ColumnIdentifier.Value);
        if (c.IdentityOptions != null) return name + " INTEGER PRIMARY KEY AUTOINCREMENT";
        if (c.ComputedColumnExpression != null) return name + " AS (" + Expr(c.ComputedColumnExpression) + ")";
        var type = Types.Text(c.DataType);
        var sb = new StringBuilder(name + " " + Types.Storage(type));
        // Only _CS is checked for columns, so a column with a binary (_BIN) collation compares
        // case-insensitively here. SQL Server compares it case-sensitively, as Expr does for a
        // COLLATE clause on an expression.
        if (Types.IsText(type)) sb.Append(c.Collation != null && c.Collation.Value.Contains("_CS") ? " COLLATE TSQLCS" : " COLLATE TSQL");
        foreach (var k in c.Constraints)
        {
            if (k is NullableConstraintDefinition nc && !nc.Nullable) sb.Append(" NOT NULL");
            if (k is UniqueConstraintDefinition u) sb.Append(u.IsPrimaryKey && !demotePrimaryKey ? " PRIMARY KEY" : " UNIQUE");
        }
        var dflt = c.DefaultConstraint?.Expression ?? tableDefault;
        if (dflt != null) sb.Append(" DEFAULT (" + Expr(dflt) + ")");
        return sb.ToString();
    }

    // ---------- expressions ----------
    public string Expr(ScalarExpression e)
    {
        var text = ExprCore(e);
        if (e is PrimaryExpression pe && pe.Collation != null)
            text = "(" + text + (pe.Collation.Value.Contains("_CS") || pe.Collation.Value.Contains("_BIN") ? " COLLATE TSQLCS)" : " COLLATE TSQL)");
        return text;
    }

    string ExprCore(ScalarExpression e)
    {
        switch (e)
        {
            case null: return "NULL";
            case IntegerLiteral i: return i.Value;
            case NumericLiteral n: return n.Value.StartsWith(".") ? "0" + n.Value : n.Value;
            case RealLiteral r: return r.Value;
            case MoneyLiteral m: return m.Value.TrimStart('$');
            case StringLiteral str: return Lit(str.Value);
            case NullLiteral: return "NULL";
            case BinaryLiteral b: return "X'" + (b.Value.Length > 2 ? b.Value[2..] : "") + (b.Value.Length % 2 == 1 ? "0" : "") + "'";
            // DEFAULT as a value becomes NULL, so INSERT ... VALUES (DEFAULT) stores NULL here,
            // where SQL Server stores the column's default.
            case DefaultLiteral: return "NULL";
            case VariableReference v:
                {
                    var name = v.Name.TrimStart('@');
                    if (!scope.Vars.ContainsKey(name)) throw new SqlError(137, $"Must declare the scalar variable \"@{name}\".", 15);
                    UsedVars.Add(name);
                    return "@" + ParamName(name);
                }
            case GlobalVariableExpression g:
                return g.Name.ToUpperInvariant() switch
                {
                    "@@ROWCOUNT" => s.RowCount.ToString(),
                    "@@IDENTITY" => s.LastIdentity == null ? "NULL" : Convert.ToString(s.LastIdentity),
                    "@@TRANCOUNT" => s.TranCount.ToString(),
                    _ => throw Unsupported(g)
                };
            case ColumnReferenceExpression c:
                {
                    if (c.ColumnType == ColumnType.Wildcard) return "*";
                    var ids = c.MultiPartIdentifier.Identifiers;
                    // Inside OUTPUT the inserted./deleted. qualifier is dropped, and SQLite's
                    // RETURNING gives the row as it is after the change. So in an UPDATE,
                    // deleted.x yields the new value here, where SQL Server yields the old one.
                    if (inOutput || ids.Count == 1) return Q(ids[^1].Value);
                    return Q(ids[^2].Value) + "." + Q(ids[^1].Value);
                }
            case ParenthesisExpression p: return "(" + Expr(p.Expression) + ")";
            case ScalarSubquery sq: return "(" + QueryExpr(sq.QueryExpression) + ")";
            case UnaryExpression u:
                return u.UnaryExpressionType switch
                {
                    UnaryExpressionType.Negative => "(- " + Expr(u.Expression) + ")",
                    UnaryExpressionType.BitwiseNot => "(~ " + Expr(u.Expression) + ")",
                    _ => Expr(u.Expression)
                };
            case BinaryExpression b:
                {
                    var l = Expr(b.FirstExpression); var r = Expr(b.SecondExpression);
                    // Modulo uses SQLite's %, which gives NULL for a zero divisor, where SQL
                    // Server raises error 8134; Divide goes through tdiv instead.
                    return b.BinaryExpressionType switch
                    {
                        BinaryExpressionType.Add => $"tplus({l}, {r})",
                        BinaryExpressionType.Subtract => $"tminus({l}, {r})",
                        BinaryExpressionType.Multiply => $"({l} * {r})",
                        BinaryExpressionType.Divide => $"tdiv({l}, {r})",
                        BinaryExpressionType.Modulo => $"({l} % {r})",
                        BinaryExpressionType.BitwiseAnd => $"({l} & {r})",
                        BinaryExpressionType.BitwiseOr => $"({l} | {r})",
                        _ => $"(({l} | {r}) - ({l} & {r}))"
                    };
                }
            case CastCall c: return $"tcast({Expr(c.Parameter)}, {Lit(Types.Text(c.DataType))})";
            case ConvertCall c: return $"tcast({Expr(c.Parameter)}, {Lit(Types.Text(c.DataType))}{(c.Style != null ? ", " + Expr(c.Style) : "")})";
            case SearchedCaseExpression sc:
                return "CASE " + string.Concat(sc.WhenClauses.Select(w => $"WHEN {Bool(w.WhenExpression)} THEN {Expr(w.ThenExpression)} "))
                    + (sc.ElseExpression != null ? "ELSE " + Expr(sc.ElseExpression) + " " : "") + "END";
            case SimpleCaseExpression sc:
                {
                    var input = Expr(sc.InputExpression);
                    return "CASE " + string.Concat(sc.WhenClauses.Select(w => $"WHEN tcmp({input}, {Expr(w.WhenExpression)}) = 0 THEN {Expr(w.ThenExpression)} "))
                        + (sc.ElseExpression != null ? "ELSE " + Expr(sc.ElseExpression) + " " : "") + "END";
                }
            case CoalesceExpression co: return "coalesce(" + string.Join(", ", co.Expressions.Select(Expr)) + (co.Expressions.Count == 1 ? ", NULL" : "") + ")";
            case FunctionCall f: return Func(f);
        }
        throw Unsupported(e);
    }

    static readonly HashSet<string> DateParts = new(StringComparer.OrdinalIgnoreCase) { "datepart" };
    static readonly Dictionary<string, string> Builtins = new(StringComparer.OrdinalIgnoreCase)
    {
        ["isnull"] = "tisnull", ["len"] = "tlen", ["charindex"] = "tcharindex", ["substring"] = "tsubstr", ["replace"] = "treplace",
        ["ltrim"] = "ltrim", ["rtrim"] = "rtrim", ["trim"] = "trim", ["upper"] = "upper", ["replicate"] = "treplicate", ["char"] = "char",
        ["patindex"] = "tpatindex", ["object_id"] = "tobject_id", ["object_name"] = "tobject_name", ["objectproperty"] = "tobjectproperty",
        ["col_length"] = "tcol_length", ["scope_identity"] = "tscope_identity",
        ["count"] = "count", ["sum"] = "sum", ["min"] = "min", ["max"] = "max", ["row_number"] = "row_number",
    };

    string Func(FunctionCall f)
    {
        var name = f.FunctionName.Value;
        var target = (f.CallTarget as MultiPartIdentifierCallTarget)?.MultiPartIdentifier.Identifiers;
        if (target != null && target.Count > 0 || !Builtins.ContainsKey(name) && !DateParts.Contains(name))
        {
            var db = target != null && target.Count >= 2 ? target[0].Value : curDb;
            if (s.StoredObject(db, name, "FN") == null)
                throw new SqlError(target == null ? 195 : 4121, target == null ? $"'{name}' is not a recognized built-in function name."
                    : $"Cannot find either column \"{target[^1].Value}\" or the user-defined function or aggregate \"{target[^1].Value}.{name}\", or the name is ambiguous.");
            return $"tudf({Lit(s.Server.Canonical(db))}, {Lit(name)}{string.Concat(f.Parameters.Select(p => ", " + Expr(p)))})";
        }
        if (DateParts.Contains(name))
        {
            var part = f.Parameters[0] is ColumnReferenceExpression pc ? pc.MultiPartIdentifier.Identifiers[^1].Value : f.Parameters[0] is IdentifierLiteral il ? il.Value : Engine.ToText(s.Eval(f.Parameters[0], scope));
            return $"t{name.ToLowerInvariant()}({Lit(part)}{string.Concat(f.Parameters.Skip(1).Select(p => ", " + Expr(p)))})";
        }
        var lower = name.ToLowerInvariant();
        var args = f.Parameters.Select(Expr).ToList();
        // ISNULL is of its first argument's type: the replacement converts to it
        if (lower == "isnull" && args.Count == 2 && Hint(f.Parameters[0]) is { } type) args.Add(Lit(type));
        var text = Builtins[name] + "(" + (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", args) + ")";
        if (f.OverClause != null)
        {
            var o = f.OverClause; var parts = new List<string>();
            if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(Expr)));
            if (o.OrderByClause != null) parts.Add("ORDER BY " + OrderBy(o.OrderByClause));
            text += " OVER (" + string.Join(" ", parts) + ")";
        }
        return text;
    }

    // ---------- predicates ----------
    static bool IsTextLiteral(ScalarExpression e) => e is StringLiteral l && !bool.TryParse(l.Value.Trim(), out _);

    /// <summary>'c' a column, 't' text (a string literal or a variable holding a string), 'o' anything else.</summary>
    char Operand(ScalarExpression e) => e switch
    {
        ParenthesisExpression p => Operand(p.Expression),
        ColumnReferenceExpression { ColumnType: ColumnType.Regular } => 'c',
        _ when IsTextLiteral(e) => 't',
        VariableReference v when scope.Vars.TryGetValue(v.Name.TrimStart('@'), out var x) && x.value is string => 't',
        _ => 'o'
    };

    public string Bool(BooleanExpression b)
    {
        switch (b)
        {
            case BooleanBinaryExpression bb:
                return "(" + Bool(bb.FirstExpression) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression) + ")";
            case BooleanNotExpression n: return "(NOT " + Bool(n.Expression) + ")";
            case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
            case BooleanIsNullExpression n: return "(" + Expr(n.Expression) + (n.IsNot ? " IS NOT NULL)" : " IS NULL)");
            case BooleanComparisonExpression c:
                {
                    var op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=",
                        BooleanComparisonType.GreaterThan => ">",
                        BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                        _ => "<>"
                    };
                    var l = Expr(c.FirstExpression); var r = Expr(c.SecondExpression);
                    bool collated = (c.FirstExpression as PrimaryExpression)?.Collation != null || (c.SecondExpression as PrimaryExpression)?.Collation != null;
                    if (collated) return $"({l} {op} {r})";
                    // column against column or text: SQLite's affinity rules then convert as SQL Server does (a text column
                    // against a number column compares as numbers), and joins can use indexes; anything else goes through tcmp
                    var (x, y) = (Operand(c.FirstExpression), Operand(c.SecondExpression));
                    if (x != 'o' && y != 'o' && (x == 'c' || y == 'c' || x == 't' && y == 't')) return $"({l} {op} {r} COLLATE TSQL)";
                    return $"(tcmp({l}, {r}) {op} 0)";
                }
            case LikePredicate lk:
                {
                    var t = $"tlike({Expr(lk.FirstExpression)}, {Expr(lk.SecondExpression)}{(lk.EscapeExpression != null ? ", " + Expr(lk.EscapeExpression) : "")})";
                    return lk.NotDefined ? $"(NOT {t})" : t;
                }
            case InPredicate inp:
                {
                    var x = Expr(inp.Expression);
                    if (inp.Subquery != null) return $"({x} COLLATE TSQL {(inp.NotDefined ? "NOT IN" : "IN")} ({QueryExpr(inp.Subquery.QueryExpression)}))";
                    var t = $"tin({x}, {string.Join(", ", inp.Values.Select(Expr))})";
                    return inp.NotDefined ? $"(NOT {t})" : t;
                }
            case ExistsPredicate ex: return "(EXISTS (" + QueryExpr(ex.Subquery.QueryExpression) + "))";
            case BooleanTernaryExpression t:
                {
                    var x = Expr(t.FirstExpression);
                    var between = $"(tcmp({x}, {Expr(t.SecondExpression)}) >= 0 AND tcmp({x}, {Expr(t.ThirdExpression)}) <= 0)";
                    return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "(NOT " + between + ")" : between;
                }
            case SubqueryComparisonPredicate sp:
                {
                    var op = sp.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", _ => "<>"
                    };
                    var q = QueryExpr(sp.Subquery.QueryExpression);
                    var x = Expr(sp.Expression);
                    var quant = sp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All ? "NOT EXISTS" : "EXISTS";
                    var cond = sp.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All ? $"NOT (tcmp({x}, [__s].[__c]) {op} 0)" : $"tcmp({x}, [__s].[__c]) {op} 0";
                    return $"({quant} (SELECT 1 FROM (WITH [__q]([__c]) AS ({q}) SELECT * FROM [__q]) AS [__s] WHERE {cond}))";
                }
        }
        throw Unsupported(b);
    }
}
