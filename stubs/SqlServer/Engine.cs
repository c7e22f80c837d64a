// Stand-in for SQL Server: runs T-SQL batches on SQLite. It rewrites only what the project's SQL
// and db/WebWatchBot.sql need: dbo. prefixes, TOP n, N'..' literals, m/d/yyyy date literals,
// GETDATE/ISNULL/SCOPE_IDENTITY, IDENTITY and T-SQL types in CREATE TABLE (text kept case-insensitive, as
// SQL Server's default collation compares), scalar functions declared with CREATE FUNCTION
// (expanded in place) and bare procedure calls.
// Result columns are typed from the declared column types (bit, int, bigint, float, datetime,
// uniqueidentifier, nvarchar).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>A SQL Server error: it reaches the client as an ERROR token (SqlException).</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    enum T { Int, BigInt, Bit, Float, DateTime, Guid, NVarChar }

    sealed class Column { public string Name; public T Type; }

    /// <summary>A result set (Columns set), a row count, or a procedure's return status.</summary>
    sealed class Result
    {
        public List<Column> Columns;
        public List<object[]> Rows = new List<object[]>();
        public long Count;
        public int CurCmd;
        public bool HasCount;
        public int? Status;
    }

    /// <summary>A token: ' string (S unescaped), [ quoted name, w word, n number, p punctuation.</summary>
    struct Tok
    {
        public char K; public string S;
        public Tok(char k, string s) { K = k; S = s; }
        public bool Is(string word) => (K == 'w' || K == 'p') && string.Equals(S, word, StringComparison.OrdinalIgnoreCase);
        public override string ToString() => K == '\'' ? "'" + S.Replace("'", "''") + "'" : K == '[' ? "[" + S + "]" : S;
    }

    sealed partial class Engine : IDisposable
    {
        public static string DataSource;
        static readonly CultureInfo CI = CultureInfo.InvariantCulture;
        static readonly Dictionary<string, (string[] Params, string Body)> Functions = new Dictionary<string, (string[], string)>(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "WITH", "BEGIN", "COMMIT", "ROLLBACK", "SET", "DECLARE", "IF", "PRINT", "TRUNCATE", "USE" };
        readonly SqliteConnection conn;

        public Engine()
        {
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DataSource, DefaultTimeout = 30, Pooling = false }.ToString());
            conn.Open();
        }

        public void Dispose() { conn.Dispose(); }

        public bool IsEmpty() => Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master")) == 0;

        /// <summary>WAL mode, the table of declared functions, and the functions into memory.</summary>
        public void Prepare()
        {
            Exec("PRAGMA journal_mode=WAL");
            Exec("CREATE TABLE IF NOT EXISTS _stub_functions (Name TEXT PRIMARY KEY COLLATE NOCASE, Params TEXT, Body TEXT)");
            lock (Functions)
                foreach (object[] f in Query("SELECT Name, Params, Body FROM _stub_functions").Rows)
                    Functions[(string)f[0]] = (((string)f[1]).Split(',', StringSplitOptions.RemoveEmptyEntries), (string)f[2]);
        }

        /// <summary>Runs a batch; stops at the first error and returns what ran before it.</summary>
        public List<Result> ExecBatch(string sql, Dictionary<string, object> args, out SqlError err)
        {
            var results = new List<Result>();
            err = null;
            // A statement-level error, such as a duplicate key, ends the whole batch here, and
            // later statements never run. SQL Server, with XACT_ABORT off, goes on with the next
            // statement in the batch.
            try
            {
                var m = Regex.Match(Regex.Replace(sql, @"^(\s*--[^\n]*\n)*", ""), @"^\s*CREATE\s+FUNCTION\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\((.*?)\)\s*RETURNS\s+\w+(?:\s*\([^)]*\))?\s+AS\s+BEGIN\s+RETURN\s+(.*?);?\s*END\s*;?\s*$",
                    RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (m.Success)
                {
                    string ps = string.Join(",", Regex.Matches(m.Groups[2].Value, @"@\w+").Select(x => x.Value));
                    Exec("INSERT OR REPLACE INTO _stub_functions VALUES (@p0, @p1, @p2)", m.Groups[1].Value, ps, m.Groups[3].Value);
                    lock (Functions) Functions[m.Groups[1].Value] = (ps.Split(',', StringSplitOptions.RemoveEmptyEntries), m.Groups[3].Value);
                    return results;
                }
                List<Tok> all = Lex(sql);
                Undbo(all);
                if (all.Count > 0 && all[0].K != 'p' && !Keywords.Contains(all[0].S))
                {
                    results.AddRange(BareCall(all, out err));
                    return results;
                }
                var statement = new List<Tok>();
                for (int i = 0; i <= all.Count; i++)
                {
                    if (i < all.Count && !all[i].Is(";")) { statement.Add(all[i]); continue; }
                    if (statement.Count > 0) results.Add(Run(statement, args));
                    statement = new List<Tok>();
                }
            }
            catch (Exception e) { err = Map(e); }
            return results;
        }

        /// <summary>`proc 'a', 'b'` or `proc @Name = 'a'` in a batch: the procedure's results and return status.</summary>
        List<Result> BareCall(List<Tok> t, out SqlError err)
        {
            var ps = new List<Param>();
            Order.TryGetValue(t[0].S, out string[] order);
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].Is(",") || t[i].Is(";")) continue;
                string name = order != null && ps.Count < order.Length ? order[ps.Count] : "";
                if (t[i].S.StartsWith("@") && i + 1 < t.Count && t[i + 1].Is("=")) { name = t[i].S; i += 2; }
                bool negative = t[i].Is("-") && ++i > 0;
                object v = t[i].K == '\'' ? t[i].S : t[i].Is("NULL") ? null
                    : t[i].K == 'n' ? (t[i].S.Contains('.') ? double.Parse(t[i].S, CI) * (negative ? -1 : 1) : (object)(int.Parse(t[i].S, CI) * (negative ? -1 : 1))) : t[i].S;
                ps.Add(new Param { Name = name, Value = v });
            }
            return Proc(t[0].S, new Call(ps), out err);
        }

        /// <summary>A stored procedure (see Procs.cs): its result sets, then its return status.</summary>
        public List<Result> Proc(string name, Call call, out SqlError err)
        {
            err = null;
            name = Regex.Replace(name, @"^\[?dbo\]?\.|[\[\]]", "", RegexOptions.IgnoreCase);
            try
            {
                if (!Procs.TryGetValue(name, out var body)) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
                int status = body(this, call);
                call.Results.Add(new Result { Status = status });
            }
            catch (Exception e) { err = Map(e); }
            return call.Results;
        }

        Result Run(List<Tok> t, Dictionary<string, object> args)
        {
            string verb = t[0].S.ToUpperInvariant();
            // A variable declared inside the batch itself, as in DECLARE @x int, still gives error
            // 137 here, because only names passed in args count. SQL Server accepts such a
            // variable.
            foreach (Tok x in t)
                if (x.K == 'w' && x.S.StartsWith("@") && !x.S.StartsWith("@@") && (args == null || !args.ContainsKey(x.S)))
                    throw new SqlError(137, "Must declare the scalar variable \"" + x.S + "\".");
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = Translate(t);
                if (args != null)
                    foreach (var a in args)
                        if (cmd.CommandText.IndexOf(a.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                            cmd.Parameters.AddWithValue(a.Key, Bind(a.Value));
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0) return Read(r);
                    int cmdType = verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0;
                    return new Result { Count = Math.Max(0, r.RecordsAffected), CurCmd = cmdType, HasCount = cmdType != 0 };
                }
            }
        }

        /// <summary>Reads all rows, then types each column from its declared type or else its values.</summary>
        static Result Read(SqliteDataReader r)
        {
            var res = new Result { Columns = new List<Column>(), CurCmd = 0xC1, HasCount = true };
            var decl = new string[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++) decl[i] = r.GetDataTypeName(i);
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                res.Rows.Add(row);
            }
            for (int i = 0; i < decl.Length; i++)
            {
                T type = TypeOf(decl[i], res.Rows.Select(x => x[i]).Where(x => x != null).ToList());
                string name = r.GetName(i);   // SQL Server names no column for an unnamed expression
                res.Columns.Add(new Column { Name = Regex.IsMatch(name, @"\(|^[\d.]+$") ? "" : name, Type = type });
                foreach (object[] row in res.Rows) row[i] = Conv(row[i], type);
            }
            res.Count = res.Rows.Count;
            return res;
        }

        static T TypeOf(string decl, List<object> values)
        {
            switch (Regex.Match(decl ?? "", @"^\w+").Value.ToLowerInvariant())
            {
                case "bit": return T.Bit;
                case "int": case "smallint": case "tinyint": return T.Int;
                case "bigint": return T.BigInt;
                case "float": case "double": return T.Float;
                case "datetime": case "smalldatetime": case "date": return T.DateTime;
                case "uniqueidentifier": return T.Guid;
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": return T.NVarChar;
            }
            if (values.Any(v => v is string || v is byte[])) return T.NVarChar;
            if (values.Any(v => v is double)) return T.Float;
            return values.Any(v => v is long l && (l > int.MaxValue || l < int.MinValue)) ? T.BigInt : T.Int;
        }

        static object Conv(object v, T t)
        {
            if (v == null) return null;
            // SQLite lets a column keep a value of another type. A value that does not convert to
            // the declared type reads back as NULL here, where SQL Server would have refused to
            // store it.
            try
            {
                switch (t)
                {
                    case T.Int: return v is string s ? (int.TryParse(s, out int i) ? i : (object)null) : Convert.ToInt32(v, CI);
                    case T.BigInt: return v is string s2 ? (long.TryParse(s2, out long l) ? l : (object)null) : Convert.ToInt64(v, CI);
                    case T.Bit: return v is string b ? b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, CI) != 0;
                    case T.Float: return Convert.ToDouble(v, CI);
                    case T.DateTime: return DateTime.TryParse(v.ToString(), CI, DateTimeStyles.None, out DateTime d) ? d : (object)null;
                    case T.Guid: return v is byte[] g && g.Length == 16 ? new Guid(g) : Guid.Parse(v.ToString());
                    default: return v is double f ? f.ToString("R", CI) : v is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(v, CI);
                }
            }
            catch (FormatException) { return null; }
            catch (OverflowException) { return null; }
        }

        /// <summary>A client value as SQLite keeps it: GUIDs and dates as text, bools as 0/1.</summary>
        static object Bind(object v) => v == null ? DBNull.Value : v is Guid g ? g.ToString() : v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", CI)
            : v is bool b ? (b ? 1L : 0L) : v is decimal m ? (double)m : v;

        static SqlError Map(Exception e)
        {
            if (e is SqlError known) return known;
            string m = Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline);
            Match x;
            if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(\S+)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"no such column: (?:\w+\.)?(\S+)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"ambiguous column name: (?:\w+\.)?(\S+)")).Success) return new SqlError(209, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, "near \"(.*)\": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlError(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'WebWatchBot.dbo." + x.Groups[1].Value + "'; column does not allow nulls.");
            // Every uniqueness failure maps to 2627 here, including one on a unique index. SQL
            // Server reports a unique index as 2601 and keeps 2627 for PRIMARY KEY and UNIQUE
            // constraints.
            if (m.Contains("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key (" + m + ").");
            return new SqlError(50000, m);
        }

        // ---- T-SQL to SQLite ----

        static List<Tok> Lex(string s)
        {
            var t = new List<Tok>();
            for (int i = 0, j; i < s.Length; i = j)
            {
                char c = s[i];
                j = i + 1;
                if (char.IsWhiteSpace(c)) continue;
                if (c == '-' && j < s.Length && s[j] == '-') { j = s.IndexOf('\n', i); if (j < 0) j = s.Length; }
                else if (c == '/' && j < s.Length && s[j] == '*') { j = s.IndexOf("*/", i + 2); j = j < 0 ? s.Length : j + 2; }
                else if (c == '\'' || (c == 'N' || c == 'n') && j < s.Length && s[j] == '\'')
                {
                    if (c != '\'') j++;
                    var sb = new StringBuilder();
                    for (; ; j++)
                    {
                        if (j >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                        if (s[j] != '\'') sb.Append(s[j]);
                        else if (j + 1 < s.Length && s[j + 1] == '\'') sb.Append(s[++j]);
                        else { j++; break; }
                    }
                    t.Add(new Tok('\'', sb.ToString()));
                }
                else if (c == '[' || c == '"')
                {
                    int k = s.IndexOf(c == '[' ? ']' : '"', j);
                    if (k < 0) throw new SqlError(105, "Unclosed quotation mark.");
                    t.Add(new Tok('[', s.Substring(j, k - j)));
                    j = k + 1;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || "_@#$".IndexOf(s[j]) >= 0)) j++;
                    t.Add(new Tok('w', s.Substring(i, j - i)));
                }
                else if (char.IsDigit(c) || c == '.' && j < s.Length && char.IsDigit(s[j]))
                {
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++;
                    t.Add(new Tok('n', s.Substring(i, j - i)));
                }
                else
                {
                    if (j < s.Length && new[] { "<>", "!=", ">=", "<=", "||" }.Contains(s.Substring(i, 2))) j++;
                    t.Add(new Tok('p', s.Substring(i, j - i)));
                }
            }
            return t;
        }

        static void Undbo(List<Tok> t)
        {
            for (int i = t.Count - 2; i >= 0; i--)
                if ((t[i].K == 'w' || t[i].K == '[') && t[i].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && t[i + 1].Is("."))
                    t.RemoveRange(i, 2);
        }

        /// <summary>Index of the token that closes the parenthesis group opened at or before start (or the end).</summary>
        static int Close(List<Tok> t, int start)
        {
            for (int depth = 0, i = start; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth < 0) return i;
            }
            return t.Count;
        }

        static string Translate(List<Tok> t)
        {
            // Scalar functions declared in the schema: the call becomes the function's RETURN expression.
            for (int i = 0, guard = 0; i < t.Count - 1; i++)
            {
                (string[] Params, string Body) f;
                lock (Functions) if (t[i].K != 'w' || !t[i + 1].Is("(") || !Functions.TryGetValue(t[i].S, out f)) continue;
                if (++guard > 100) throw new SqlError(217, "Maximum function nesting level exceeded.");
                int end = Close(t, i + 2);
                var args = new List<List<Tok>> { new List<Tok>() };
                for (int k = i + 2, depth = 0; k < end; k++)
                {
                    if (t[k].Is("(")) depth++; else if (t[k].Is(")")) depth--;
                    if (depth == 0 && t[k].Is(",")) args.Add(new List<Tok>()); else args[args.Count - 1].Add(t[k]);
                }
                var body = Lex(f.Body);
                Undbo(body);
                var expanded = new List<Tok> { new Tok('p', "(") };
                foreach (Tok b in body)
                {
                    int p = Array.FindIndex(f.Params, x => x.Equals(b.S, StringComparison.OrdinalIgnoreCase));
                    if (b.K != 'w' || p < 0 || p >= args.Count) { expanded.Add(b); continue; }
                    expanded.Add(new Tok('p', "(")); expanded.AddRange(args[p]); expanded.Add(new Tok('p', ")"));
                }
                expanded.Add(new Tok('p', ")"));
                t.RemoveRange(i, end - i + 1);
                t.InsertRange(i, expanded);
                i--;
            }
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                bool call = i + 1 < t.Count && t[i + 1].Is("(");
                if (call && x.Is("GETDATE") && i + 2 < t.Count && t[i + 2].Is(")"))
                {
                    t.RemoveRange(i, 3);
                    // The result is text with milliseconds, in local time, rather than a datetime
                    // value.
                    t.InsertRange(i, Lex("(strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))"));
                }
                else if (call && x.Is("ISNULL")) t[i] = new Tok('w', "IFNULL");
                else if (call && x.Is("SCOPE_IDENTITY")) t[i] = new Tok('w', "last_insert_rowid");
                else if (x.K == '\'' && Regex.IsMatch(x.S, @"^\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d\d(:\d\d)?( ?[AP]M)?)?$")
                         && DateTime.TryParse(x.S, CI, DateTimeStyles.None, out DateTime d))
                    t[i] = new Tok('\'', d.ToString("yyyy-MM-dd HH:mm:ss.fff", CI));
                else if (x.Is("SELECT") && i + 2 < t.Count && t[i + 1].Is("TOP"))
                {
                    Tok n = t[i + 2];
                    t.RemoveRange(i + 1, 2);
                    t.InsertRange(Close(t, i), new[] { new Tok('w', "LIMIT"), n });
                }
            }
            if (t.Count > 1 && t[0].Is("CREATE") && t[1].Is("TABLE"))
            {
                for (int i = 2; i < t.Count; i++)
                {
                    if (t[i].Is("IDENTITY"))
                    {
                        t[i - 1] = new Tok('w', "INTEGER");
                        // The seed and increment of IDENTITY(seed, increment) are dropped, so
                        // numbering starts at 1 and steps by 1. SQL Server honours both, so
                        // IDENTITY(100, 5) there gives 100, 105, and so on.
                        t.RemoveRange(i, i + 1 < t.Count && t[i + 1].Is("(") ? Close(t, i + 2) - i + 1 : 1);
                        // SQL Server never hands out an IDENTITY value again, even after its row is deleted.
                        if (i + 1 < t.Count && t[i].Is("PRIMARY") && t[i + 1].Is("KEY")) t.Insert(i + 2, new Tok('w', "AUTOINCREMENT"));
                    }
                    else if (t[i].K == 'w' && new[] { "nvarchar", "varchar", "nchar", "char", "ntext", "text", "uniqueidentifier" }.Contains(t[i].S.ToLowerInvariant()))
                    {
                        int j = i + 1;
                        if (j < t.Count && t[j].Is("(") && j + 1 < t.Count && t[j + 1].Is("max")) t.RemoveRange(j, 3);
                        else if (j < t.Count && t[j].Is("(")) j = Close(t, j + 1) + 1;
                        // NOCASE folds only ASCII letters, so 'É' and 'é' still compare unequal
                        // here, unlike SQL Server's case-insensitive collations. SQLite also
                        // ignores the declared length, so a string longer than nvarchar(n) is
                        // stored whole, where SQL Server rejects it with a truncation error.
                        t.InsertRange(j, new[] { new Tok('w', "COLLATE"), new Tok('w', "NOCASE") });
                    }
                }
            }
            return string.Join(" ", t);
        }

        // ---- helpers for the procedures ----

        SqliteCommand Cmd(string sql, object[] args)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, Bind(args[i]));
            return cmd;
        }

        public int Exec(string sql, params object[] args) { using (var c = Cmd(sql, args)) return c.ExecuteNonQuery(); }
        public object Scalar(string sql, params object[] args) { using (var c = Cmd(sql, args)) { object v = c.ExecuteScalar(); return v is DBNull ? null : v; } }
        public Result Query(string sql, params object[] args) { using (var c = Cmd(sql, args)) using (var r = c.ExecuteReader()) return Read(r); }

        /// <summary>A parameter name without its @.</summary>
        public static string Bare(string name) => name.TrimStart('@');
    }
}
