// T-SQL -> SQLite translation for the JalviLia SQL Server stand-in.
// Mapping: one SQLite file; table [Schema].[Table] is stored as the SQLite table "Schema.Table".
// In FROM / JOIN / UPDATE / DELETE FROM it gets the alias "Table" (unless the SQL gave one), so
// column qualifiers like [Table].[Column] keep working.
// Dates: quoted literals and string parameters are rewritten to the canonical text form
// (datetime 'yyyy-MM-dd HH:mm:ss.fff', time 'HH:mm:ss.fffffff') only where the translator sees
// them compared to (=, <, >, <=, >=, <>, !=, BETWEEN, IN) or assigned/inserted into a column whose
// declared type is a date/time type. Other string literals are left alone.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum K { Ws, Name, Str, Num, Param, Op }

sealed class Tok
{
    public K Kind;
    public string Text = "";
    public string[] Parts;      // Name: dotted parts (unquoted)
    public bool[] Quoted;       // Name: was the part [bracketed] / "quoted"
    public string Value;        // Str: value
    public string Out;          // output text (null = default)
    public int Depth;           // paren depth (of '(' itself: outer depth)
    public int Match = -1;      // index (in sig list) of the matching paren
    public string Word => Kind == K.Name && Parts.Length == 1 && !Quoted[0] ? Parts[0].ToUpperInvariant() : null;
    public bool IsOp(string s) => Kind == K.Op && Text == s;
    public override string ToString() => Text;
}

sealed class ColInfo
{
    public string Name;   // result column name (SQL Server style), null = take SQLite's
    public string Type;   // T-SQL base type, null = unknown
}

sealed class Stmt
{
    public string Kind = "";        // SELECT, INSERT, UPDATE, DELETE, DDL, IGNORE, BEGIN, COMMIT, ROLLBACK
    public string Sql = "";
    public List<ColInfo> Cols;      // SELECT: inferred columns (null if not known, e.g. '*')
    public Dictionary<string, string> ParamTypes = new(StringComparer.OrdinalIgnoreCase);
    public bool ChangesSchema;
}

sealed class TableInfo
{
    public string Schema = "", Name = "";
    public List<(string Col, string Type)> Cols = new();
    public Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase);
}

sealed class Catalog
{
    public Dictionary<string, TableInfo> Tables = new(StringComparer.OrdinalIgnoreCase); // key "schema.table"
    public TableInfo Get(string schema, string table) => Tables.TryGetValue(schema + "." + table, out var t) ? t : null;
    public TableInfo ByName(string table)
    {
        TableInfo found = null;
        foreach (var t in Tables.Values)
            if (string.Equals(t.Name, table, StringComparison.OrdinalIgnoreCase)) { if (found != null) return null; found = t; }
        return found;
    }
}

static class SqlTranslator
{
    static readonly HashSet<string> AliasStop = new(StringComparer.OrdinalIgnoreCase)
    {
        "WHERE","LEFT","RIGHT","INNER","OUTER","FULL","CROSS","JOIN","ON","ORDER","GROUP","HAVING","SET","VALUES",
        "UNION","EXCEPT","INTERSECT","WITH","OPTION","SELECT","FROM","AS","LIMIT","DEFAULT","OUTPUT","INTO","NATURAL"
    };
    static readonly HashSet<string> CmpOps = new() { "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>" };

    // ---------------------------------------------------------------- tokenizer
    public static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            int st = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < n && char.IsWhiteSpace(s[i])) i++;
                list.Add(new Tok { Kind = K.Ws, Text = s[st..i] });
            }
            else if (c == '-' && i + 1 < n && s[i + 1] == '-')
            {
                while (i < n && s[i] != '\n') i++;
                list.Add(new Tok { Kind = K.Ws, Text = " " });
            }
            else if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = e < 0 ? n : e + 2;
                list.Add(new Tok { Kind = K.Ws, Text = " " });
            }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                i++;
                var sb = new StringBuilder();
                // An unclosed string runs to the end of the text instead of raising an error as
                // SQL Server does.
                while (i < n)
                {
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                list.Add(new Tok { Kind = K.Str, Text = s[st..i], Value = sb.ToString() });
            }
            else if (c == '[' || c == '"' || char.IsLetter(c) || c == '_' || c == '#')
            {
                var parts = new List<string>(); var quoted = new List<bool>();
                while (true)
                {
                    if (i < n && s[i] == '*' && parts.Count > 0) { parts.Add("*"); quoted.Add(false); i++; break; }
                    var (p, q) = ReadIdent(s, ref i);
                    parts.Add(p); quoted.Add(q);
                    if (i + 1 < n && s[i] == '.' && (s[i + 1] == '[' || s[i + 1] == '"' || s[i + 1] == '*' || char.IsLetter(s[i + 1]) || s[i + 1] == '_')) { i++; continue; }
                    break;
                }
                list.Add(new Tok { Kind = K.Name, Text = s[st..i], Parts = parts.ToArray(), Quoted = quoted.ToArray() });
            }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                list.Add(new Tok { Kind = K.Num, Text = s[st..i] });
            }
            else if (c == '@')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                list.Add(new Tok { Kind = K.Param, Text = s[st..i] });
            }
            else
            {
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||") { i += 2; list.Add(new Tok { Kind = K.Op, Text = two }); }
                else { i++; list.Add(new Tok { Kind = K.Op, Text = c.ToString() }); }
            }
        }
        return list;
    }

    static (string, bool) ReadIdent(string s, ref int i)
    {
        int n = s.Length;
        if (s[i] == '[')
        {
            var sb = new StringBuilder(); i++;
            while (i < n) { if (s[i] == ']') { if (i + 1 < n && s[i + 1] == ']') { sb.Append(']'); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
            return (sb.ToString(), true);
        }
        if (s[i] == '"')
        {
            var sb = new StringBuilder(); i++;
            while (i < n) { if (s[i] == '"') { if (i + 1 < n && s[i + 1] == '"') { sb.Append('"'); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
            return (sb.ToString(), true);
        }
        int st = i;
        while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
        return (s[st..i], false);
    }

    public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
    public static string Lit(string v) => "'" + v.Replace("'", "''") + "'";

    /// <summary>Split a script/batch into statements: at top-level ';' and at lines holding only GO.</summary>
    public static List<List<Tok>> SplitStatements(string sql)
    {
        var result = new List<List<Tok>>();
        var chunks = System.Text.RegularExpressions.Regex.Split(sql, @"^\s*GO\s*(?:--.*)?$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        foreach (var chunk in chunks)
        {
            var toks = Tokenize(chunk);
            var cur = new List<Tok>(); int depth = 0;
            foreach (var t in toks)
            {
                if (t.IsOp("(")) depth++;
                if (t.IsOp(")")) depth--;
                if (t.IsOp(";") && depth <= 0) { Flush(); continue; }
                cur.Add(t);
            }
            Flush();
            void Flush() { if (cur.Any(x => x.Kind != K.Ws)) result.Add(cur); cur = new List<Tok>(); depth = 0; }
        }
        return result;
    }

    // ---------------------------------------------------------------- statement translation
    public static Stmt Translate(List<Tok> all, Catalog cat)
    {
        var sig = all.Where(t => t.Kind != K.Ws).ToList();
        var st = new Stmt();
        string w0 = sig[0].Word ?? "", w1 = sig.Count > 1 ? sig[1].Word ?? "" : "";
        // paren matching
        var stack = new Stack<int>();
        for (int i = 0; i < sig.Count; i++)
        {
            sig[i].Depth = stack.Count;
            if (sig[i].IsOp("(")) stack.Push(i);
            else if (sig[i].IsOp(")") && stack.Count > 0) { int o = stack.Pop(); sig[o].Match = i; sig[i].Match = o; sig[i].Depth = stack.Count; }
        }

        switch (w0)
        {
            // SET statements, SET @variable assignments included, as well as USE and PRINT have no
            // effect: USE switches no database and PRINT sends no message.
            case "SET": case "USE": case "PRINT":
                st.Kind = "IGNORE"; return st;
            case "BEGIN" when w1 is "TRAN" or "TRANSACTION" or "":
                st.Kind = "BEGIN"; return st;
            case "COMMIT": st.Kind = "COMMIT"; return st;
            case "ROLLBACK": st.Kind = "ROLLBACK"; return st;
            // CREATE SCHEMA is ignored, because a schema exists here only as the prefix of a
            // table's SQLite name.
            case "CREATE" when w1 == "SCHEMA": st.Kind = "IGNORE"; return st;
            case "CREATE" when w1 == "TABLE": return CreateTable(sig, cat);
            case "ALTER" when sig.Any(t => t.Word == "FOREIGN"): st.Kind = "IGNORE"; return st; // SQLite cannot add FKs later
        }
        st.Kind = w0 switch { "SELECT" => "SELECT", "INSERT" => "INSERT", "UPDATE" => "UPDATE", "DELETE" => "DELETE", _ => "DDL" };
        if (st.Kind == "DDL") st.ChangesSchema = true;

        // -------- pass 1: table references and aliases
        var refs = new List<(string Alias, TableInfo Table)>();
        for (int i = 0; i < sig.Count; i++)
        {
            var t = sig[i];
            if (t.Kind != K.Name) continue;
            string prev = i > 0 ? sig[i - 1].Word ?? sig[i - 1].Text : "";
            bool tableCtx = prev is "FROM" or "JOIN" or "INTO" or "UPDATE" or "TABLE" or "REFERENCES" || (prev == "ON" && w0 == "CREATE")
                            || (prev == "," && InFromList(sig, i));
            TableInfo ti = null; string schema = null, table = null;
            if (t.Parts.Length == 2 && t.Parts[1] != "*")
            {
                ti = cat.Get(t.Parts[0], t.Parts[1]);
                if (ti != null || tableCtx) { schema = t.Parts[0]; table = t.Parts[1]; }
            }
            else if (t.Parts.Length == 1 && tableCtx && !(i + 1 < sig.Count && sig[i + 1].IsOp("(") && prev != "INTO" && prev != "TABLE" && prev != "REFERENCES"))
            {
                ti = cat.ByName(t.Parts[0]);
                if (ti != null) { schema = ti.Schema; table = ti.Name; }
            }
            if (table == null) continue;
            t.Out = Q(schema + "." + table);
            string alias = table;
            var nx = i + 1 < sig.Count ? sig[i + 1] : null;
            if (nx != null && nx.Word == "AS" && i + 2 < sig.Count && sig[i + 2].Kind == K.Name) alias = sig[i + 2].Parts[^1];
            else if (nx != null && nx.Kind == K.Name && nx.Parts.Length == 1 && !AliasStop.Contains(nx.Parts[0])) alias = nx.Parts[0];
            else if (prev is "FROM" or "JOIN" or "UPDATE" || (prev == "," && InFromList(sig, i))) t.Out += " AS " + Q(table);
            if (ti != null) refs.Add((alias, ti));
            t.Kind = K.Op; // treat as consumed (not a column)
            t.Parts = null;
        }

        string ColType(Tok t)
        {
            if (t.Kind != K.Name || t.Parts == null) return null;
            var p = t.Parts;
            if (p.Length == 1)
            {
                if (!t.Quoted[0] && IsKeyword(p[0])) return null;
                foreach (var r in refs) if (r.Table.Types.TryGetValue(p[0], out var ty)) return ty;
                return null;
            }
            string q = p[^2], c = p[^1];
            foreach (var r in refs) if (string.Equals(r.Alias, q, StringComparison.OrdinalIgnoreCase) && r.Table.Types.TryGetValue(c, out var ty)) return ty;
            TableInfo ti = p.Length == 3 ? cat.Get(p[0], p[1]) : cat.ByName(q);
            return ti != null && ti.Types.TryGetValue(c, out var ty2) ? ty2 : null;
        }

        // -------- pass 2: names, functions, strings, params
        var castType = new Dictionary<int, string>(); // sig index of CAST/CONVERT token and of its ')' -> T-SQL type
        var topInserts = new List<(int Close, string Limit)>(); string stmtLimit = null;
        for (int i = 0; i < sig.Count; i++)
        {
            var t = sig[i];
            bool call = i + 1 < sig.Count && sig[i + 1].IsOp("(");
            switch (t.Kind)
            {
                case K.Name when t.Parts != null:
                {
                    string w = t.Word;
                    // GETDATE, SYSDATETIME and CURRENT_TIMESTAMP all give local time to the
                    // millisecond, while SQL Server's SYSDATETIME has 100-nanosecond precision.
                    if (w == "GETDATE" && call || w == "SYSDATETIME" && call || w == "CURRENT_TIMESTAMP")
                    {
                        t.Out = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
                        if (call) { sig[i + 1].Out = ""; sig[sig[i + 1].Match].Out = ""; }
                        break;
                    }
                    if (w == "GETUTCDATE" && call) { t.Out = "(strftime('%Y-%m-%d %H:%M:%f','now'))"; sig[i + 1].Out = ""; sig[sig[i + 1].Match].Out = ""; break; }
                    // last_insert_rowid gives the rowid of the connection's latest insert, from
                    // any scope and into any table. SQL Server's SCOPE_IDENTITY gives NULL when no
                    // identity value was inserted in the current scope.
                    if (w == "SCOPE_IDENTITY" && call) { t.Out = "last_insert_rowid"; break; }
                    if (call && w is "ISNULL") { t.Out = "IFNULL"; break; }
                    // LENGTH counts trailing spaces, unlike SQL Server's LEN, which ignores them:
                    // 'ab  ' gives 4 here and 2 there.
                    if (call && w is "LEN") { t.Out = "LENGTH"; break; }
                    if (call && w is "SUBSTRING") { t.Out = "SUBSTR"; break; }
                    if (call && w is "COUNT_BIG") { t.Out = "COUNT"; break; }
                    if (call && w is "CAST") { TranslateCast(sig, i, castType); break; }
                    if (call && w is "CONVERT") { TranslateConvert(sig, i, castType); break; }
                    // TOP is rewritten only straight after SELECT, DISTINCT or ALL. PERCENT and
                    // WITH TIES are not handled, and TOP in UPDATE, DELETE or INSERT is passed on
                    // unchanged.
                    if (w == "TOP" && i > 0 && (sig[i - 1].Word is "SELECT" or "DISTINCT" or "ALL"))
                    {
                        string lim; t.Out = "";
                        if (sig[i + 1].IsOp("(")) { int m = sig[i + 1].Match; lim = string.Concat(sig.Skip(i + 2).Take(m - i - 2).Select(x => x.Text)); for (int k = i + 1; k <= m; k++) sig[k].Out = ""; }
                        else { lim = sig[i + 1].Text; sig[i + 1].Out = ""; }
                        if (t.Depth == 0) stmtLimit = lim;
                        else { int close = FindEnclosingClose(sig, i); if (close >= 0) topInserts.Add((close, lim)); }
                        break;
                    }
                    if (t.Parts.Length == 3 && t.Parts[2] != "*" && cat.Get(t.Parts[0], t.Parts[1]) != null)
                    { t.Out ??= Q(t.Parts[1]) + "." + Q(t.Parts[2]); break; }
                    t.Out ??= string.Join(".", t.Parts.Select((p, k) => t.Quoted[k] ? Q(p) : p));
                    break;
                }
                case K.Str: t.Out ??= Lit(t.Value); break;
                case K.Param:
                    // changes() counts only rows touched by the latest INSERT, UPDATE or DELETE,
                    // so after a SELECT it does not give the number of rows selected, as SQL
                    // Server's @@ROWCOUNT does.
                    if (t.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) t.Out = "changes()";
                    else if (t.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) t.Out = "last_insert_rowid()";
                    else t.Out ??= t.Text.ToLowerInvariant();
                    break;
            }
        }
        foreach (var (close, lim) in topInserts) sig[close].Out = " LIMIT " + lim + ")";

        // -------- pass 3: date/time contexts for literals and parameters
        void ApplyContext(Tok v, string type)
        {
            if (type == null) return;
            if (v.Kind == K.Param) { st.ParamTypes[v.Text] = type; return; }
            if (v.Kind == K.Str) { var c = Values.CanonicalText(type, v.Value); if (c != null) v.Out = Lit(c); }
        }
        for (int i = 0; i < sig.Count; i++)
        {
            var t = sig[i];
            if (t.Kind != K.Str && t.Kind != K.Param) continue;
            Tok col = null;
            if (i >= 2 && sig[i - 1].Kind == K.Op && CmpOps.Contains(sig[i - 1].Text)) col = sig[i - 2];
            else if (i + 2 < sig.Count && sig[i + 1].Kind == K.Op && CmpOps.Contains(sig[i + 1].Text)) col = sig[i + 2];
            else if (i >= 2 && sig[i - 1].Word == "BETWEEN") col = sig[i - 2];
            else if (i >= 4 && sig[i - 1].Word == "AND" && sig[i - 3].Word == "BETWEEN") col = sig[i - 4];
            else
            {
                int k = i - 1;
                while (k >= 0 && (sig[k].IsOp(",") || sig[k].Kind is K.Str or K.Param or K.Num)) k--;
                if (k >= 2 && sig[k].IsOp("(") && sig[k - 1].Word == "IN") col = sig[k - 2].Word == "NOT" && k >= 3 ? sig[k - 3] : sig[k - 2];
            }
            if (col != null) ApplyContext(t, ColType(col));
        }

        // -------- pass 4: INSERT column lists / VALUES, UPDATE SET lists
        if (st.Kind == "INSERT")
        {
            int open = sig.FindIndex(x => x.IsOp("("));
            if (open > 0 && sig[open - 1].Kind == K.Op && sig[open - 1].Out != null && sig[open - 1].Parts == null && sig[open - 1].Text.Length > 0 && sig[open - 1].Out.StartsWith("\""))
            {
                var target = refs.Count > 0 ? refs[0].Table : null;
                var colTypes = new List<string>();
                for (int k = open + 1; k < sig[open].Match; k++)
                    if (sig[k].Kind == K.Name && sig[k].Parts != null)
                    {
                        colTypes.Add(target != null && target.Types.TryGetValue(sig[k].Parts[^1], out var ty) ? ty : null);
                        sig[k].Out = Q(sig[k].Parts[^1]);
                    }
                // VALUES (...), (...)
                int v = sig[open].Match + 1;
                if (v < sig.Count && sig[v].Word == "VALUES")
                {
                    for (int k = v + 1; k < sig.Count; k++)
                    {
                        if (!sig[k].IsOp("(")) continue;
                        int m = sig[k].Match, idx = 0, itemStart = k + 1;
                        for (int j = k + 1; j <= m; j++)
                        {
                            if (j == m || (sig[j].IsOp(",") && sig[j].Depth == sig[k].Depth + 1))
                            {
                                if (j - itemStart == 1 && idx < colTypes.Count) ApplyContext(sig[itemStart], colTypes[idx]);
                                else if (j - itemStart == 2 && sig[itemStart].IsOp("-") && idx < colTypes.Count) { }
                                idx++; itemStart = j + 1;
                            }
                        }
                        k = m;
                    }
                }
            }
        }
        if (st.Kind == "UPDATE")
        {
            int set = sig.FindIndex(x => x.Word == "SET" && x.Depth == 0);
            if (set > 0)
            {
                bool atStart = true;
                for (int k = set + 1; k < sig.Count; k++)
                {
                    var t = sig[k];
                    if (t.Depth == 0 && (t.Word is "WHERE" or "FROM" or "OUTPUT")) break;
                    if (atStart && t.Kind == K.Name && t.Parts != null) { t.Out = Q(t.Parts[^1]); }
                    atStart = t.IsOp(",") && t.Depth == 0;
                }
            }
        }

        // -------- pass 5: '+' between strings -> '||'
        bool IsStringy(int i, bool leftSide)
        {
            if (i < 0 || i >= sig.Count) return false;
            var t = sig[i];
            if (t.Kind == K.Str) return true;
            if (t.Kind == K.Name && t.Parts != null && !(i + 1 < sig.Count && sig[i + 1].IsOp("("))) return IsCharType(ColType(t));
            if (leftSide && t.IsOp(")"))
            {
                if (castType.TryGetValue(i, out var ct)) return IsCharType(ct);
                int o = t.Match;
                if (o > 0 && sig[o - 1].Kind == K.Name && sig[o - 1].Parts != null) return false;
                for (int k = o + 1; k < i; k++) if (sig[k].Out == "||" || sig[k].Kind == K.Str) return true;
                return false;
            }
            if (!leftSide && t.Kind == K.Name && castType.TryGetValue(i, out var ct2)) return IsCharType(ct2);
            if (!leftSide && t.IsOp("(")) return IsStringy(i + 1, false);
            return false;
        }
        for (int i = 0; i < sig.Count; i++)
            if (sig[i].IsOp("+") && (IsStringy(i - 1, true) || IsStringy(i + 1, false))) sig[i].Out = "||";

        // -------- pass 6: select list inference
        if (st.Kind == "SELECT") st.Cols = InferSelectList(sig, 0, ColType, castType, refs);

        // -------- emit
        var sb = new StringBuilder();
        foreach (var t in all) sb.Append(t.Kind == K.Ws ? " " : t.Out ?? t.Text);
        if (stmtLimit != null) sb.Append(" LIMIT ").Append(stmtLimit);
        st.Sql = sb.ToString().Trim();
        return st;
    }

    static bool InFromList(List<Tok> sig, int i)
    {
        int d = sig[i].Depth;
        for (int k = i - 1; k >= 0; k--)
        {
            if (sig[k].Depth < d) return false;
            if (sig[k].Depth != d) continue;
            var w = sig[k].Word;
            if (w == "FROM") return true;
            if (w is "SELECT" or "WHERE" or "SET" or "ON" or "VALUES" or "ORDER" or "GROUP" or "INTO" or "BY") return false;
        }
        return false;
    }

    static int FindEnclosingClose(List<Tok> sig, int i)
    {
        int d = sig[i].Depth;
        for (int k = i - 1; k >= 0; k--) if (sig[k].IsOp("(") && sig[k].Depth == d - 1) return sig[k].Match;
        return -1;
    }

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","FROM","WHERE","AND","OR","NOT","NULL","IS","IN","BETWEEN","LIKE","AS","ON","JOIN","LEFT","RIGHT","INNER","OUTER",
        "ORDER","BY","ASC","DESC","GROUP","HAVING","DISTINCT","TOP","CASE","WHEN","THEN","ELSE","END","UNION","ALL","EXISTS",
        "INSERT","INTO","VALUES","UPDATE","SET","DELETE","CAST","CONVERT","COUNT","MAX","MIN","SUM","AVG","DEFAULT","ESCAPE","CROSS","FULL"
    };
    static bool IsKeyword(string w) => Keywords.Contains(w);

    public static bool IsCharType(string t) => t is "nvarchar" or "varchar" or "nchar" or "char" or "ntext" or "text" or "xml" or "sysname";

    /// <summary>Maps a T-SQL type name to the SQLite CAST target.</summary>
    static string SqliteCastType(string t) => t switch
    {
        "int" or "bigint" or "smallint" or "tinyint" or "bit" => "INTEGER",
        "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney" => "REAL",
        "varbinary" or "binary" or "image" => "BLOB",
        _ => "TEXT"
    };

    /// <summary>Reads a T-SQL type at sig[i] ("nvarchar", "nvarchar(50)", "decimal(5,2)"); returns base type, length and index after it.</summary>
    static (string Type, string Len, int Next) ReadType(List<Tok> sig, int i)
    {
        string ty = sig[i].Kind == K.Name && sig[i].Parts != null ? sig[i].Parts[^1].ToLowerInvariant() : sig[i].Text.ToLowerInvariant();
        int next = i + 1; string len = null;
        if (next < sig.Count && sig[next].IsOp("(") && sig[next].Match > next)
        {
            len = string.Concat(sig.Skip(next + 1).Take(sig[next].Match - next - 1).Select(x => x.Text));
            next = sig[next].Match + 1;
        }
        return (ty, len, next);
    }

    static void TranslateCast(List<Tok> sig, int i, Dictionary<int, string> castType)
    {
        int open = i + 1, close = sig[open].Match;
        int asIdx = -1;
        for (int k = close - 1; k > open; k--) if (sig[k].Word == "AS" && sig[k].Depth == sig[open].Depth + 1) { asIdx = k; break; }
        if (asIdx < 0 || asIdx + 1 >= close) return;
        var (ty, _, _) = ReadType(sig, asIdx + 1);
        for (int k = asIdx + 1; k < close; k++) sig[k].Out = "";
        sig[asIdx + 1].Out = SqliteCastType(ty);
        // CAST('12/14/2026' AS datetime): canonical text
        if (asIdx == open + 2 && sig[open + 1].Kind == K.Str) { var c = Values.CanonicalText(ty, sig[open + 1].Value); if (c != null) sig[open + 1].Out = Lit(c); }
        castType[i] = ty; castType[close] = ty;
    }

    static readonly Dictionary<int, string> DateStyles = new()
    {
        [1] = "%m/%d/%y", [101] = "%m/%d/%Y", [2] = "%y.%m.%d", [102] = "%Y.%m.%d", [3] = "%d/%m/%y", [103] = "%d/%m/%Y", [4] = "%d.%m.%y", [104] = "%d.%m.%Y",
        [5] = "%d-%m-%y", [105] = "%d-%m-%Y", [10] = "%m-%d-%y", [110] = "%m-%d-%Y", [11] = "%y/%m/%d", [111] = "%Y/%m/%d", [12] = "%y%m%d", [112] = "%Y%m%d",
        [8] = "%H:%M:%S", [108] = "%H:%M:%S", [20] = "%Y-%m-%d %H:%M:%S", [120] = "%Y-%m-%d %H:%M:%S", [21] = "%Y-%m-%d %H:%M:%f", [121] = "%Y-%m-%d %H:%M:%f",
        [23] = "%Y-%m-%d", [126] = "%Y-%m-%dT%H:%M:%f", [127] = "%Y-%m-%dT%H:%M:%f"
    };

    static void TranslateConvert(List<Tok> sig, int i, Dictionary<int, string> castType)
    {
        int open = i + 1, close = sig[open].Match, d = sig[open].Depth + 1;
        var commas = new List<int>();
        for (int k = open + 1; k < close; k++) if (sig[k].IsOp(",") && sig[k].Depth == d) commas.Add(k);
        if (commas.Count == 0) return;
        var (ty, len, _) = ReadType(sig, open + 1);
        for (int k = open + 1; k <= commas[0]; k++) sig[k].Out = "";
        int exprEnd = commas.Count > 1 ? commas[1] : close;
        string style = commas.Count > 1 ? string.Concat(sig.Skip(commas[1] + 1).Take(close - commas[1] - 1).Select(x => x.Text)).Trim() : null;
        if (commas.Count > 1) for (int k = commas[1]; k < close; k++) sig[k].Out = "";
        if (exprEnd == commas[0] + 2 && sig[commas[0] + 1].Kind == K.Str) { var c = Values.CanonicalText(ty, sig[commas[0] + 1].Value); if (c != null) sig[commas[0] + 1].Out = Lit(c); }
        int n = 0;
        bool hasLen = IsCharType(ty) && len != null && int.TryParse(len, out n);
        // A style is honoured only for a character target with a style listed in DateStyles, and
        // then only as strftime formatting of SQLite date text. Every other style, including those
        // that read a string into a date, is ignored, while SQL Server applies it.
        if (IsCharType(ty) && style != null && int.TryParse(style, out int sn) && DateStyles.TryGetValue(sn, out var fmt))
        {
            sig[i].Out = (hasLen ? "SUBSTR(" : "") + "strftime";
            sig[open].Out = "(" + Lit(fmt) + ", ";
            sig[close].Out = ")" + (hasLen ? ", 1, " + n + ")" : "");
        }
        else
        {
            sig[i].Out = hasLen ? "SUBSTR(CAST" : "CAST";
            sig[close].Out = " AS " + SqliteCastType(ty) + ")" + (hasLen ? ", 1, " + n + ")" : "");
        }
        castType[i] = ty; castType[close] = ty;
    }

    // ---------------------------------------------------------------- result column inference
    static List<ColInfo> InferSelectList(List<Tok> sig, int start, Func<Tok, string> colType, Dictionary<int, string> castType, List<(string Alias, TableInfo Table)> refs)
    {
        int i = start + 1;
        while (i < sig.Count && (sig[i].Word is "DISTINCT" or "ALL")) i++;
        if (i < sig.Count && sig[i].Word == "TOP") { i++; if (i < sig.Count && sig[i].IsOp("(")) i = sig[i].Match + 1; else i++; if (i < sig.Count && sig[i].Word == "PERCENT") i++; }
        int end = i;
        while (end < sig.Count && !(sig[end].Depth == 0 && (sig[end].Word is "FROM" or "INTO" or "WHERE" or "ORDER" or "GROUP" or "UNION" or "HAVING"))) end++;
        var cols = new List<ColInfo>();
        int itemStart = i;
        for (int k = i; k <= end; k++)
        {
            if (k < end && !(sig[k].IsOp(",") && sig[k].Depth == 0)) continue;
            int a = itemStart, b = k; // [a, b)
            itemStart = k + 1;
            if (b <= a) continue;
            // '*' or 'T.*'
            if (b - a == 1 && (sig[a].IsOp("*") || sig[a].Kind == K.Name && sig[a].Parts?[^1] == "*"))
            {
                IEnumerable<TableInfo> ts = sig[a].IsOp("*") ? refs.Select(r => r.Table)
                    : refs.Where(r => string.Equals(r.Alias, sig[a].Parts[^2], StringComparison.OrdinalIgnoreCase)).Select(r => r.Table);
                var list = ts.ToList();
                if (list.Count == 0) return null;
                foreach (var ti in list) foreach (var (c, ty) in ti.Cols) cols.Add(new ColInfo { Name = c, Type = ty });
                continue;
            }
            string name = "";
            if (b - a >= 3 && sig[b - 2].Word == "AS" && sig[b - 1].Kind is K.Name or K.Str) { name = sig[b - 1].Kind == K.Str ? sig[b - 1].Value : sig[b - 1].Parts[^1]; b -= 2; }
            else if (b - a >= 2 && sig[b - 1].Kind == K.Name && sig[b - 1].Parts?.Length == 1 && !IsKeyword(sig[b - 1].Parts[0])
                     && !(sig[b - 2].Kind == K.Op && sig[b - 2].Text is "+" or "-" or "*" or "/" or "," or "(" or "=" or "||" or "%"))
            { name = sig[b - 1].Parts[0]; b -= 1; }
            else if (b - a >= 3 && sig[a].Kind == K.Name && sig[a].Parts?.Length == 1 && sig[a + 1].IsOp("="))
            { name = sig[a].Parts[0]; a += 2; }
            else if (b - a == 1 && sig[a].Kind == K.Name && sig[a].Parts != null) name = sig[a].Parts[^1];
            else if (b - a == 3 && sig[a].IsOp("(") && sig[a + 1].Kind == K.Name && sig[a + 1].Parts != null) name = sig[a + 1].Parts[^1];
            else if (b - a == 2 && sig[a].Word == "DISTINCT" && sig[a + 1].Kind == K.Name && sig[a + 1].Parts != null) name = sig[a + 1].Parts[^1];
            if (sig[a].Word == "DISTINCT") a++;
            cols.Add(new ColInfo { Name = name, Type = InferExpr(sig, a, b, colType, castType) });
        }
        return cols;
    }

    static string InferExpr(List<Tok> sig, int a, int b, Func<Tok, string> colType, Dictionary<int, string> castType)
    {
        if (b <= a) return null;
        // string concatenation anywhere at top level -> nvarchar
        for (int k = a; k < b; k++) if (sig[k].Out == "||" && sig[k].Depth == sig[a].Depth) return "nvarchar";
        var t = sig[a];
        if (b - a == 1)
        {
            if (t.Kind == K.Str) return "nvarchar";
            if (t.Kind == K.Num) return t.Text.Contains('.') || t.Text.Contains('e') || t.Text.Contains('E') ? "float" : long.TryParse(t.Text, out var l) && l is >= int.MinValue and <= int.MaxValue ? "int" : "bigint";
            if (t.Kind == K.Name && t.Parts != null) return colType(t);
            if (t.Out != null && t.Out.Contains("strftime")) return "datetime";
            return null;
        }
        if (t.IsOp("(") && t.Match == b - 1) return InferExpr(sig, a + 1, b - 1, colType, castType);
        if (t.IsOp("-") || t.IsOp("+")) return InferExpr(sig, a + 1, b, colType, castType);
        if (t.Word == "CASE")
        {
            for (int k = a + 1; k < b; k++)
                if (sig[k].Word == "THEN" && sig[k].Depth == t.Depth)
                {
                    int e = k + 1;
                    while (e < b && !(sig[e].Depth == t.Depth && sig[e].Word is "WHEN" or "ELSE" or "END")) e++;
                    return InferExpr(sig, k + 1, e, colType, castType);
                }
            return null;
        }
        if (t.Kind == K.Name && a + 1 < b && sig[a + 1].IsOp("("))
        {
            int close = sig[a + 1].Match;
            string w = t.Word;
            string res = null;
            if (castType.TryGetValue(a, out var ct)) res = ct;
            else if (w == "COUNT") res = "int";
            else if (w == "COUNT_BIG") res = "bigint";
            else if (w is "MAX" or "MIN" or "SUM" or "AVG" or "ISNULL" or "IFNULL" or "COALESCE" or "ABS" or "ROUND" or "FLOOR" or "CEILING")
            {
                int s = a + 2, e = s;
                while (e < close && !(sig[e].IsOp(",") && sig[e].Depth == sig[a + 1].Depth + 1)) e++;
                if (s < e && sig[s].Word == "DISTINCT") s++;
                res = InferExpr(sig, s, e, colType, castType);
                // Integer AVG keeps an integer result type, but SQLite's avg returns a real, which
                // FromSqlite rounds. Averaging 1 and 2 gives 1.5, sent here as 2, while SQL Server
                // truncates to 1.
                if (w == "AVG" && res is "tinyint" or "smallint") res = "int";
            }
            else if (w is "LEN" or "CHARINDEX" or "DATEDIFF" or "YEAR" or "MONTH" or "DAY" or "DATEPART") res = "int";
            else if (w is "UPPER" or "LOWER" or "LTRIM" or "RTRIM" or "TRIM" or "SUBSTRING" or "LEFT" or "RIGHT" or "REPLACE" or "CONCAT" or "DATENAME") res = "nvarchar";
            else if (w is "GETDATE" or "SYSDATETIME" or "GETUTCDATE" or "DATEADD") res = "datetime";
            if (close == b - 1) return res;
            // arithmetic after a call: keep the call's type
            return res;
        }
        if (t.Kind == K.Name && t.Parts != null && b - a >= 3 && sig[a + 1].Kind == K.Op && sig[a + 1].Text is "+" or "-" or "*" or "/" or "%")
            return colType(t);
        if (t.Kind == K.Num && b - a >= 3) return InferExpr(sig, a, a + 1, colType, castType);
        return null;
    }

    // ---------------------------------------------------------------- CREATE TABLE
    static Stmt CreateTable(List<Tok> sig, Catalog cat)
    {
        var st = new Stmt { Kind = "DDL", ChangesSchema = true };
        var nameTok = sig[2];
        string schema = nameTok.Parts.Length >= 2 ? nameTok.Parts[^2] : "dbo", table = nameTok.Parts[^1];
        int open = 3;
        if (!sig[open].IsOp("(")) throw new SqlError("CREATE TABLE: expected '(' after the table name");
        int close = sig[open].Match;
        var items = new List<(int A, int B)>();
        int s = open + 1;
        for (int k = open + 1; k <= close; k++)
            if (k == close || (sig[k].IsOp(",") && sig[k].Depth == 1)) { if (k > s) items.Add((s, k)); s = k + 1; }
        var outItems = new List<string>();
        foreach (var (a, b) in items)
        {
            string w = sig[a].Word;
            // Table-level FOREIGN KEY items and CONSTRAINT … FOREIGN or CHECK items are dropped,
            // and INDEX items are skipped, so those keys and checks are not enforced the way SQL
            // Server enforces them.
            if (w is "FOREIGN" || (w == "CONSTRAINT" && a + 2 < b && sig[a + 2].Word is "FOREIGN" or "CHECK")) continue;
            if (w is "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "CHECK" or "INDEX")
            {
                if (w == "INDEX") continue;
                outItems.Add(GenericDdl(sig, a, b));
                continue;
            }
            string col = sig[a].Parts[^1];
            // ReadType drops the length, so nvarchar(50) is declared as plain nvarchar and longer
            // values are stored, where SQL Server rejects them.
            var (ty, _, next) = ReadType(sig, a + 1);
            bool identity = false, pk = false;
            var rest = new StringBuilder();
            for (int k = next; k < b; k++)
            {
                var t = sig[k]; string tw = t.Word;
                if (tw == "IDENTITY") { identity = true; if (k + 1 < b && sig[k + 1].IsOp("(")) k = sig[k + 1].Match; continue; }
                if (tw is "CLUSTERED" or "NONCLUSTERED" or "ROWGUIDCOL" or "SPARSE") continue;
                if (tw == "COLLATE") { k++; continue; }
                // A column's REFERENCES clause and the rest of that column definition after it are
                // dropped, so the reference is not enforced.
                if (tw is "REFERENCES" or "FOREIGN") break;
                if (tw == "CONSTRAINT" && k + 2 < b && sig[k + 2].Word is "FOREIGN" or "REFERENCES" or "CHECK") break;
                if (tw == "PRIMARY") pk = true;
                if (tw == "GETDATE" && k + 1 < b && sig[k + 1].IsOp("(")) { rest.Append(" (strftime('%Y-%m-%d %H:%M:%f','now','localtime'))"); k = sig[k + 1].Match; continue; }
                rest.Append(' ').Append(t.Kind == K.Name && t.Parts != null ? string.Join(".", t.Parts.Select((p, j) => t.Quoted[j] ? Q(p) : p)) : t.Kind == K.Str ? Lit(t.Value) : t.Text);
            }
            // IDENTITY's seed and increment are ignored, and AUTOINCREMENT counts from 1 by 1.
            // IDENTITY on a column not marked PRIMARY within its own definition, even one made
            // primary by a separate PRIMARY KEY item, is dropped, so no values are generated for
            // it.
            if (identity && pk) outItems.Add(Q(col) + " INTEGER PRIMARY KEY AUTOINCREMENT");
            // SQL Server's default collation compares text case-insensitively; NOCASE does so for ASCII.
            else outItems.Add(Q(col) + " " + ty + (IsCharType(ty) ? " COLLATE NOCASE" : "") + rest);
        }
        st.Sql = "CREATE TABLE " + Q(schema + "." + table) + " (" + string.Join(", ", outItems) + ")";
        return st;
    }

    static string GenericDdl(List<Tok> sig, int a, int b)
    {
        var sb = new StringBuilder();
        for (int k = a; k < b; k++)
        {
            var t = sig[k];
            if (t.Word is "CLUSTERED" or "NONCLUSTERED") continue;
            sb.Append(' ').Append(t.Kind == K.Name ? string.Join(".", t.Parts.Select((p, j) => t.Quoted[j] ? Q(p) : p)) : t.Kind == K.Str ? Lit(t.Value) : t.Text);
        }
        return sb.ToString().Trim();
    }
}

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(string msg, int number = 50000) : base(msg) { Number = number; }
}

static class Values
{
    public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] DateFormats =
    {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFFFFFF",
        "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFFK",
        "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm:ss", "M/d/yyyy H:mm:ss.FFFFFFF", "M/d/yyyy H:mm", "M/d/yyyy",
        "M/d/yy h:mm:ss tt", "M/d/yy H:mm:ss", "M/d/yy",
        "d/M/yyyy H:mm:ss", "d/M/yyyy h:mm:ss tt", "d/M/yyyy",
        "d.M.yyyy H:mm:ss", "d.M.yyyy HH:mm:ss", "d.M.yyyy H:mm", "d.M.yyyy", "yyyy/M/d H:mm:ss", "yyyy/M/d",
        "MMM d yyyy h:mmtt", "MMM d yyyy h:mm tt", "MMM d yyyy", "d MMM yyyy", "d MMM yyyy H:mm:ss"
    };

    public static bool TryParseDate(string s, out DateTime d)
    {
        s = s.Trim();
        // The first matching format wins, so a slashed date such as 03/04/2026 is always read
        // month first, as the fourth of March, whatever DATEFORMAT a SQL Server session would
        // apply.
        return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.RoundtripKind, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
    }

    public static bool TryParseTime(string s, out TimeSpan t)
    {
        s = s.Trim();
        if (TimeSpan.TryParseExact(s, new[] { @"h\:mm\:ss\.FFFFFFF", @"h\:mm\:ss", @"h\:mm", @"hh\:mm\:ss\.FFFFFFF" }, CultureInfo.InvariantCulture, out t) && t.Ticks >= 0 && t.Days == 0) return true;
        if (TryParseDate(s, out var d)) { t = d.TimeOfDay; return true; }
        if (DateTime.TryParseExact(s, new[] { "h:mm:ss tt", "h:mm tt", "h:mmtt" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) { t = d.TimeOfDay; return true; }
        return false;
    }

    /// <summary>
    /// Stored datetimes keep exact milliseconds: 12:00:00.001 stays .001 here, while SQL Server's
    /// datetime rounds to .000, .003 or .007 seconds.
    /// </summary>
    public static string FormatDateTime(DateTime d) => d.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
    public static string FormatTime(TimeSpan t) => new DateTime(t.Ticks % TimeSpan.TicksPerDay).ToString("HH:mm:ss.fffffff", CultureInfo.InvariantCulture);

    public static bool IsDateType(string t) => t is "datetime" or "datetime2" or "smalldatetime" or "date" or "datetimeoffset";

    /// <summary>Canonical stored text for a value of the given T-SQL type, or null if no rewrite applies.</summary>
    public static string CanonicalText(string type, string s)
    {
        if (IsDateType(type)) return TryParseDate(s, out var d) ? (type == "date" ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : FormatDateTime(d)) : null;
        if (type == "time") return TryParseTime(s, out var t) ? FormatTime(t) : null;
        return null;
    }
}
