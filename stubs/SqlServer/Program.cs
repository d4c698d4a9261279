// SQL Server stand-in for local runs and tests of JalviLia -- NOT a real SQL Server.
// It speaks just enough TDS 7.4 for Mono's System.Data.SqlClient (prelogin without encryption,
// any login accepted, SQL batches, sp_executesql RPCs, transactions, attention) and hands the
// T-SQL, translated by SqlTranslator, to SQLite (one SQLite connection per client connection).
//
// Usage: dotnet run --project stubs/SqlServer -c Release -- [--port 1433] [--data DIR]
//        [--schema FILE] [--seed FILE] [--fresh] [--verbose]
// When DIR holds no initialised database (or --fresh wipes it), the schema file and then the seed
// file (both T-SQL) are run through the translator. Prints "listening on 127.0.0.1:PORT" when ready.
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Program
{
    public static bool Verbose;

    static int Main(string[] args)
    {
        int port = 1433; string data = null, schema = null, seed = null; bool fresh = false;
        for (int i = 0; i < args.Length; i++)
        {
            string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + args[i]);
            switch (args[i])
            {
                case "--port": port = int.Parse(Next()); break;
                case "--data": data = Next(); break;
                case "--schema": schema = Next(); break;
                case "--seed": seed = Next(); break;
                case "--fresh": fresh = true; break;
                case "--verbose": Verbose = true; break;
                case "-h": case "--help":
                    Console.WriteLine("usage: SqlServerStandIn [--port 1433] [--data DIR] [--schema FILE] [--seed FILE] [--fresh] [--verbose]");
                    return 0;
                default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
            }
        }
        data ??= DefaultPath("stubs/SqlServer/data", true);
        schema ??= DefaultPath("JalviLia.Data/Database/Schema.sql", false);
        seed ??= DefaultPath("JalviLia.Data/Database/Seed.sql", false);

        var db = new Database(Path.GetFullPath(data));
        db.Initialise(fresh, schema, seed);

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start(64);
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var t = new Thread(() => new Session(client, db).Run()) { IsBackground = true, Name = "tds-conn" };
            t.Start();
        }
    }

    /// <summary>A default path relative to the current directory, else relative to the repository root above the program.</summary>
    static string DefaultPath(string rel, bool isDir)
    {
        if (isDir ? Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(rel))) : File.Exists(rel)) return rel;
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (Directory.Exists(Path.Combine(d.FullName, "JalviLia.Data")) || Directory.Exists(Path.Combine(d.FullName, "stubs", "SqlServer")))
                return Path.Combine(d.FullName, rel);
        return rel;
    }
}

/// <summary>The SQLite database file and the catalog of declared T-SQL column types.</summary>
sealed class Database
{
    readonly string _dir, _file;
    volatile Catalog _catalog = new();
    public Catalog Catalog => _catalog;

    public Database(string dir) { _dir = dir; _file = Path.Combine(dir, "JalviLia.sqlite"); }

    public SqliteConnection Open()
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = _file, Pooling = false, DefaultTimeout = 30 }.ToString());
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA busy_timeout=15000; PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL; PRAGMA case_sensitive_like=OFF;";
        cmd.ExecuteNonQuery();
        return c;
    }

    public void Initialise(bool fresh, string schemaFile, string seedFile)
    {
        Directory.CreateDirectory(_dir);
        bool ready = false;
        if (!fresh && File.Exists(_file))
        {
            using var c = Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE name='__standin_info'";
            ready = (long)cmd.ExecuteScalar() > 0;
        }
        if (ready)
        {
            using var c = Open();
            ReloadCatalog(c);
            Console.WriteLine($"using database {_file}");
            return;
        }
        foreach (var f in new[] { _file, _file + "-wal", _file + "-shm" }) if (File.Exists(f)) File.Delete(f);
        using (var c = Open())
        {
            if (schemaFile != null && File.Exists(schemaFile)) RunScript(c, schemaFile);
            else Console.WriteLine($"warning: schema file {schemaFile} not found; starting with an empty database");
            if (seedFile != null && File.Exists(seedFile)) RunScript(c, seedFile);
            else Console.WriteLine($"note: seed file {seedFile} not found; no seed data");
            using var cmd = c.CreateCommand();
            cmd.CommandText = "CREATE TABLE __standin_info (k TEXT, v TEXT); INSERT INTO __standin_info VALUES ('created', datetime('now'));";
            cmd.ExecuteNonQuery();
            ReloadCatalog(c);
        }
        Console.WriteLine($"created database {_file}");
    }

    void RunScript(SqliteConnection c, string file)
    {
        var stmts = SqlTranslator.SplitStatements(File.ReadAllText(file));
        using (var b = c.CreateCommand()) { b.CommandText = "BEGIN"; b.ExecuteNonQuery(); }
        int n = 0;
        foreach (var toks in stmts)
        {
            Stmt st;
            try { st = SqlTranslator.Translate(toks, _catalog); }
            catch (Exception e) { throw new Exception($"{file}: cannot translate statement {n + 1}: {e.Message}\n{string.Concat(toks.Select(t => t.Text))}"); }
            n++;
            // Transaction statements in a schema or seed script are skipped, because the whole
            // script runs inside the one BEGIN and COMMIT around this loop; SQL Server would carry
            // them out one by one.
            if (st.Kind is "IGNORE" or "BEGIN" or "COMMIT" or "ROLLBACK") continue;
            using var cmd = c.CreateCommand();
            cmd.CommandText = st.Sql;
            try { cmd.ExecuteNonQuery(); }
            catch (SqliteException e) { throw new Exception($"{file}: statement {n} failed: {e.Message}\n  T-SQL:  {string.Concat(toks.Select(t => t.Text)).Trim()}\n  SQLite: {st.Sql}"); }
            if (st.ChangesSchema) ReloadCatalog(c);
        }
        using (var e = c.CreateCommand()) { e.CommandText = "COMMIT"; e.ExecuteNonQuery(); }
        Console.WriteLine($"ran {n} statements from {file}");
    }

    public void ReloadCatalog(SqliteConnection c)
    {
        var cat = new Catalog();
        var names = new List<string>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name LIKE '%.%'";
            using var r = cmd.ExecuteReader();
            while (r.Read()) names.Add(r.GetString(0));
        }
        foreach (var name in names)
        {
            int dot = name.IndexOf('.');
            var ti = new TableInfo { Schema = name[..dot], Name = name[(dot + 1)..] };
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA table_info(" + SqlTranslator.Q(name) + ")";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string col = r.GetString(1), ty = r.IsDBNull(2) ? "" : r.GetString(2).ToLowerInvariant();
                int p = ty.IndexOf('('); if (p >= 0) ty = ty[..p];
                ty = ty.Trim();
                // An int IDENTITY primary key is declared INTEGER for SQLite, so it comes back
                // here as bigint and the client reads a long, while SQL Server reports int.
                if (ty == "integer") ty = "bigint";
                ti.Cols.Add((col, ty));
                ti.Types[col] = ty;
            }
            cat.Tables[name] = ti;
        }
        _catalog = cat;
    }
}
