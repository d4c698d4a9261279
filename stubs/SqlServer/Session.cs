// SQL Server stand-in (not a real SQL Server), one client connection: TDS dialog (PRELOGIN, LOGIN7, batches, RPC, transactions, attention)
// and execution of the translated statements on this connection's own SQLite connection.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class Session
{
    static long _nextTx = 0x1000;
    readonly TcpClient _client;
    readonly Database _db;
    SqliteConnection _conn;
    long _txId; // 0 = no open transaction
    // SQLite's own transaction starts at the transaction's first write, so one that only reads
    // (or is never ended) holds no lock, as under SQL Server's read committed.
    bool _sqliteTx;

    public Session(TcpClient client, Database db) { _client = client; _db = db; }

    public void Run()
    {
        using var stream = _client.GetStream();
        try
        {
            _conn = _db.Open();
            var reader = new TdsReader(stream);
            while (true)
            {
                var msg = reader.ReadMessage();
                if (msg == null) break;
                var (type, status, data) = msg.Value;
                // A reset request here only drops an open transaction; SQL Server's connection
                // reset also clears other session state, such as SET options and temporary tables.
                if ((status & 0x18) != 0) ResetSession();
                var w = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreloginReply(stream); continue;
                    case 0x10: LoginReply(w); break;
                    case 0x01: Batch(w, data); break;
                    case 0x03: Rpc(w, data); break;
                    case 0x0E: TransactionManager(w, data); break;
                    // An attention is only acknowledged with DONE_ATTN. Each batch has already run
                    // to its end before the next message is read, so nothing is cancelled, whereas
                    // SQL Server stops the running request.
                    case 0x06: w.Done(TdsWriter.TOK_DONE, TdsWriter.DONE_ATTN, 0, 0); break;
                    default:
                        w.Error(50000, 20, $"Stand-in: unsupported TDS message type 0x{type:X2}");
                        w.Done(TdsWriter.TOK_DONE, TdsWriter.DONE_ERROR, 0, 0);
                        break;
                }
                w.Send(stream);
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
        finally
        {
            try { if (_sqliteTx) Exec("ROLLBACK"); } catch { }
            _conn?.Dispose();
            _client.Dispose();
        }
    }

    void ResetSession()
    {
        if (_txId != 0) { try { if (_sqliteTx) Exec("ROLLBACK"); } catch { } _txId = 0; _sqliteTx = false; }
    }

    void Exec(string sql) { using var c = _conn.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    // ---------------------------------------------------------------- login
    static void PreloginReply(Stream s)
    {
        byte[] p =
        {
            0x00, 0x00, 0x1A, 0x00, 0x06,  0x01, 0x00, 0x20, 0x00, 0x01,  0x02, 0x00, 0x21, 0x00, 0x01,
            0x03, 0x00, 0x22, 0x00, 0x00,  0x04, 0x00, 0x22, 0x00, 0x01,  0xFF,
            0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00,  0x02,  0x00,  0x00
        };
        var w = new TdsWriter(); w.Bytes(p); w.Send(s);
    }

    /// <summary>
    /// Any login is accepted without checking user or password, and the reply always names the
    /// database JalviLia, whatever the client asked for; SQL Server rejects bad credentials.
    /// </summary>
    static void LoginReply(TdsWriter w)
    {
        w.EnvChangeStr(1, "JalviLia", "master");
        w.EnvChange(7, TdsType.Collation, Array.Empty<byte>());
        var prog = "TdsStandIn";
        w.B(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
        w.B(1); w.B(0x74); w.B(0x00); w.B(0x00); w.B(0x04); w.BVarchar(prog); w.B(15); w.B(0); w.B(0x07); w.B(0xD0);
        w.Done(TdsWriter.TOK_DONE, 0, 0, 0);
    }

    // ---------------------------------------------------------------- transactions
    void TransactionManager(TdsWriter w, byte[] data)
    {
        var r = new PayloadReader(data);
        r.AllHeaders();
        int req = r.U16();
        try
        {
            switch (req)
            {
                case 5: BeginTx(w); break;
                case 7: CommitTx(w); break;
                case 8: RollbackTx(w); break;
                case 9: break; // save point: accepted, not implemented
                default: throw new SqlError($"Stand-in: transaction request {req} not supported");
            }
            w.Done(TdsWriter.TOK_DONE, 0, 0, 0);
        }
        catch (Exception e) { ErrorOut(w, e, false); }
    }

    void BeginTx(TdsWriter w)
    {
        // A second BEGIN while a transaction is open is an error here; SQL Server allows nesting
        // and counts the levels in @@TRANCOUNT.
        if (_txId != 0) throw new SqlError("Stand-in: nested transactions are not supported", 50000);
        _txId = Interlocked.Increment(ref _nextTx);
        w.EnvChange(8, BitConverter.GetBytes(_txId), Array.Empty<byte>());
    }
    void CommitTx(TdsWriter w)
    {
        if (_txId == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
        if (_sqliteTx) Exec("COMMIT");
        _sqliteTx = false;
        w.EnvChange(9, Array.Empty<byte>(), BitConverter.GetBytes(_txId)); _txId = 0;
    }
    void RollbackTx(TdsWriter w)
    {
        if (_txId == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
        try { if (_sqliteTx) Exec("ROLLBACK"); } catch (SqliteException) { }
        _sqliteTx = false;
        w.EnvChange(10, Array.Empty<byte>(), BitConverter.GetBytes(_txId)); _txId = 0;
    }

    // ---------------------------------------------------------------- SQL batch
    void Batch(TdsWriter w, byte[] data)
    {
        var r = new PayloadReader(data);
        r.AllHeaders();
        string sql = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
        Execute(w, sql, null, false);
    }

    // ---------------------------------------------------------------- RPC
    void Rpc(TdsWriter w, byte[] data)
    {
        var r = new PayloadReader(data);
        r.AllHeaders();
        string sql; var pars = new Dictionary<string, (object Value, string Type)>(StringComparer.OrdinalIgnoreCase);
        try
        {
            int nameLen = r.U16();
            if (nameLen == 0xFFFF)
            {
                int id = r.U16();
                // Only sp_executesql can be called. Any other procedure, by id or by name, gets
                // error 2812, where SQL Server would run it if it exists.
                if (id != 10) throw new SqlError($"Stand-in: only sp_executesql is supported (got proc id {id})", 2812);
            }
            else
            {
                string name = r.UStr(nameLen);
                if (!name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
            }
            r.U16(); // option flags
            var list = new List<(string Name, object Value, string Type)>();
            while (!r.End)
            {
                byte b = r.U8();
                if (b is 0x80 or 0xFF) break; // next RPC in batch: not used by SqlClient for one command
                string pname = r.UStr(b); r.U8();
                var (v, t) = r.TypedValue();
                list.Add((pname, v, t));
            }
            if (list.Count == 0) throw new SqlError("Procedure expects parameter '@statement'.", 201);
            sql = list[0].Value as string ?? "";
            for (int i = 2; i < list.Count; i++) pars[list[i].Name.StartsWith('@') ? list[i].Name : "@" + list[i].Name] = (list[i].Value, list[i].Type);
        }
        catch (Exception e)
        {
            ErrorOut(w, e, true);
            w.B(0x79); w.I32(0); w.Done(TdsWriter.TOK_DONEPROC, TdsWriter.DONE_ERROR, 0, 0);
            return;
        }
        Execute(w, sql, pars, true);
    }

    void ErrorOut(TdsWriter w, Exception e, bool inProc)
    {
        int num = 50000; string msg = e.Message;
        if (e is SqlError se) num = se.Number;
        else if (e is SqliteException sq) { num = 100000 + sq.SqliteErrorCode; msg = sq.Message; }
        else if (e is not InvalidOperationException && e is not FormatException) msg = "Stand-in: " + e.GetType().Name + ": " + e.Message;
        w.Error(num, 16, msg);
        w.Done(inProc ? TdsWriter.TOK_DONEINPROC : TdsWriter.TOK_DONE, TdsWriter.DONE_ERROR, 0, 0);
    }

    // ---------------------------------------------------------------- execution
    static readonly System.Text.RegularExpressions.Regex FmtOnly = new(@"SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    void Execute(TdsWriter w, string sql, Dictionary<string, (object Value, string Type)> pars, bool inProc)
    {
        bool schemaOnly = false;
        sql = FmtOnly.Replace(sql, m => { if (m.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase) && m.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase)) schemaOnly = true; return " "; });
        byte doneTok = inProc ? TdsWriter.TOK_DONEINPROC : TdsWriter.TOK_DONE;
        bool failed = false;
        try
        {
            var stmts = SqlTranslator.SplitStatements(sql);
            foreach (var toks in stmts)
            {
                var cat = _db.Catalog;
                Stmt st;
                st = SqlTranslator.Translate(toks, cat);
                if (Program.Verbose) Console.WriteLine($"[{st.Kind}] {st.Sql}");
                switch (st.Kind)
                {
                    case "IGNORE": w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0); continue;
                    case "BEGIN": BeginTx(w); w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0); continue;
                    case "COMMIT": CommitTx(w); w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0); continue;
                    case "ROLLBACK": RollbackTx(w); w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0); continue;
                }
                if (schemaOnly && st.Kind != "SELECT") { w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0); continue; }
                using var cmd = _conn.CreateCommand();
                cmd.CommandText = st.Sql;
                if (pars != null) Bind(cmd, st, pars);
                if (st.Kind == "SELECT") { SendResult(w, cmd, st, schemaOnly, doneTok); continue; }
                // BEGIN IMMEDIATE takes SQLite's single write lock on the whole database. Once
                // this transaction has written, writers on other connections wait, up to the busy
                // timeout, until it ends, while SQL Server locks only rows or pages.
                if (_txId != 0 && !_sqliteTx) { Exec("BEGIN IMMEDIATE"); _sqliteTx = true; }
                int n = cmd.ExecuteNonQuery();
                if (st.ChangesSchema) _db.ReloadCatalog(_conn);
                ushort cur = st.Kind switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                if (cur != 0) w.Done(doneTok, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, cur, n);
                else w.Done(doneTok, TdsWriter.DONE_MORE, 0, 0);
            }
        }
        catch (Exception e)
        {
            if (Program.Verbose) Console.WriteLine("  error: " + e.Message);
            ErrorOut(w, e, inProc);
            failed = true;
        }
        if (inProc)
        {
            w.B(0x79); w.I32(failed ? 1 : 0);
            w.Done(TdsWriter.TOK_DONEPROC, failed ? TdsWriter.DONE_ERROR : (ushort)0, 0, 0);
        }
        else w.FinishLastDone();
    }

    static void Bind(SqliteCommand cmd, Stmt st, Dictionary<string, (object Value, string Type)> pars)
    {
        foreach (var (name, (value, type)) in pars)
        {
            st.ParamTypes.TryGetValue(name, out var ctx);
            cmd.Parameters.AddWithValue(name.ToLowerInvariant(), ToSqlite(value, type, ctx));
        }
    }

    /// <summary>Converts a parameter value to what SQLite stores (dates as canonical text, bits as 0/1).</summary>
    public static object ToSqlite(object v, string type, string ctx)
    {
        switch (v)
        {
            case null: return DBNull.Value;
            case bool b: return b ? 1L : 0L;
            case byte or short or int or long: return Convert.ToInt64(v);
            case float f: return (double)f;
            case double: return v;
            // decimal parameters are stored as double, so a value such as 0.1 loses the exactness
            // that SQL Server's decimal keeps.
            case decimal m: return (double)m;
            case DateTime d:
                if (ctx == "time") return Values.FormatTime(d.TimeOfDay);
                if (ctx == "date" || (ctx == null && type == "date")) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                return Values.FormatDateTime(d);
            case TimeSpan t: return Values.FormatTime(t);
            case Guid g: return g.ToString().ToUpperInvariant();
            case byte[]: return v;
            case string s:
                if (ctx != null) return Values.CanonicalText(ctx, s) ?? s;
                return s;
            default: return v.ToString();
        }
    }

    void SendResult(TdsWriter w, SqliteCommand cmd, Stmt st, bool schemaOnly, byte doneTok)
    {
        using var rd = cmd.ExecuteReader();
        int n = rd.FieldCount;
        var decls = new string[n];
        for (int i = 0; i < n; i++) { try { decls[i] = rd.GetDataTypeName(i); } catch { } }
        var rows = new List<object[]>();
        if (!schemaOnly) while (rd.Read()) { var row = new object[n]; rd.GetValues(row); rows.Add(row); }
        var cols = new List<(string Name, string Type, bool Max)>();
        bool useInferred = st.Cols != null && st.Cols.Count == n;
        for (int i = 0; i < n; i++)
        {
            string type = useInferred ? st.Cols[i].Type : null;
            string name = useInferred && st.Cols[i].Name != null ? st.Cols[i].Name : rd.GetName(i);
            if (type == null)
            {
                var d = decls[i];
                type = d == null || d is "INTEGER" or "REAL" or "TEXT" or "BLOB" or "NUMERIC" ? null : MapDecl(d);
                if (type == null)
                {
                    var first = rows.Select(r => r[i]).FirstOrDefault(v => v is not DBNull && v != null);
                    type = first switch { long => "bigint", double => "float", byte[] => "varbinary", _ => "nvarchar" };
                }
            }
            type = NormalizeResultType(type);
            cols.Add((name, type, false));
        }
        // convert values, decide max for string/binary columns
        for (int i = 0; i < n; i++)
        {
            var (name, type, _) = cols[i]; bool max = false;
            foreach (var row in rows)
            {
                row[i] = FromSqlite(row[i], type);
                if (row[i] is string s && s.Length > 4000) max = true;
                if (row[i] is byte[] b && b.Length > 8000) max = true;
            }
            cols[i] = (name, type, max);
        }
        w.ColMetadata(cols);
        foreach (var row in rows)
        {
            w.B(0xD1);
            for (int i = 0; i < n; i++) w.Value(cols[i].Type, cols[i].Max, row[i]);
        }
        w.Done(doneTok, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, 0xC1, rows.Count);
    }

    static string MapDecl(string decl)
    {
        if (string.IsNullOrEmpty(decl)) return null;
        var d = decl.ToLowerInvariant();
        int p = d.IndexOf('('); if (p >= 0) d = d[..p];
        d = d.Trim();
        return d switch
        {
            "integer" => "bigint",
            "text" => "nvarchar",
            "blob" => "varbinary",
            _ => d
        };
    }

    /// <summary>
    /// decimal, numeric, money and smallmoney columns go out as float, and datetime2, smalldatetime
    /// and datetimeoffset as datetime. Every type not listed goes out as nvarchar. Clients
    /// therefore get double where SQL Server sends decimal, and DateTime where it sends
    /// DateTimeOffset.
    /// </summary>
    static string NormalizeResultType(string t) => t switch
    {
        "bigint" or "int" or "smallint" or "tinyint" or "bit" or "float" or "real" or "datetime" or "date" or "time" or "uniqueidentifier" or "varbinary" => t,
        "datetime2" or "smalldatetime" or "datetimeoffset" => "datetime",
        "decimal" or "numeric" or "money" or "smallmoney" or "double" => "float",
        "binary" or "image" => "varbinary",
        _ => "nvarchar"
    };

    /// <summary>Converts a value read from SQLite into the .NET type the column's T-SQL type needs on the wire.</summary>
    static object FromSqlite(object v, string type)
    {
        if (v == null || v is DBNull) return null;
        try
        {
            switch (type)
            {
                case "bigint": return v is string s1 ? long.Parse(s1, CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                case "int": return checked((int)(v is string s2 ? long.Parse(s2, CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture)));
                case "smallint": return Convert.ToInt16(v, CultureInfo.InvariantCulture);
                case "tinyint": return Convert.ToByte(v, CultureInfo.InvariantCulture);
                case "bit":
                    if (v is string sb) return sb.Equals("true", StringComparison.OrdinalIgnoreCase) || (double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out var dv) && dv != 0);
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
                case "float": return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case "real": return Convert.ToSingle(v, CultureInfo.InvariantCulture);
                case "datetime": case "date":
                    if (v is string sd && Values.TryParseDate(sd, out var d)) return d;
                    throw new FormatException($"cannot read '{v}' as {type}");
                case "time":
                    if (v is string st && Values.TryParseTime(st, out var ts)) return ts;
                    throw new FormatException($"cannot read '{v}' as time");
                case "uniqueidentifier": return v is byte[] gb && gb.Length == 16 ? new Guid(gb) : Guid.Parse(Convert.ToString(v, CultureInfo.InvariantCulture));
                case "varbinary": return v is byte[] ? v : Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                default:
                    return v switch
                    {
                        double dd => dd.ToString("R", CultureInfo.InvariantCulture),
                        byte[] bb => Encoding.UTF8.GetString(bb),
                        _ => Convert.ToString(v, CultureInfo.InvariantCulture)
                    };
            }
        }
        catch (Exception e) when (e is not FormatException)
        {
            throw new FormatException($"Stand-in: cannot read value '{v}' as {type}: {e.Message}");
        }
    }
}
