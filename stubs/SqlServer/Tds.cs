// Stand-in for SQL Server: the TDS 7.4 side of one client connection. PRELOGIN answers that
// encryption is not supported, LOGIN7 is accepted for any user, and SQL batches and RPC requests
// (sp_executesql and named procedures) are answered with the token streams that SqlClient reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>Little-endian token stream writer.</summary>
    sealed class W
    {
        public readonly MemoryStream M = new MemoryStream();
        public W B(int b) { M.WriteByte((byte)b); return this; }
        public W U16(int v) { B(v); return B(v >> 8); }
        public W I32(int v) { U16(v); return U16(v >> 16); }
        public W I64(long v) { I32((int)v); return I32((int)(v >> 32)); }
        public W Bytes(byte[] b) { M.Write(b, 0, b.Length); return this; }
        public W BVar(string s) { B(s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
        public W UsVar(string s) { U16(s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>A token whose body length (u16) follows the token byte.</summary>
        public W Tok(int token, Action<W> body)
        {
            var w = new W(); body(w);
            B(token); U16((int)w.M.Length); return Bytes(w.M.ToArray());
        }
        public W Done(int token, int status, int cmd, long count) { B(token); U16(status); U16(cmd); return I64(count); }
    }

    /// <summary>One RPC parameter as sent by the client.</summary>
    sealed class Param { public string Name; public bool Output; public object Value; }

    sealed class Session
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        const int DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const int MORE = 0x01, ERROR = 0x02, COUNT = 0x10;
        readonly TcpClient client;
        readonly NetworkStream net;
        readonly Engine db = new Engine();
        int packetSize = 4096;

        public Session(TcpClient c) { client = c; net = c.GetStream(); }

        public void Run()
        {
            try
            {
                while (Read(out byte type, out byte[] data))
                {
                    var w = new W();
                    switch (type)
                    {
                        case 0x12: Prelogin(w); break;
                        case 0x10: Login(w, data); break;
                        case 0x01:
                            int h = BitConverter.ToInt32(data, 0);
                            string sql = Encoding.Unicode.GetString(data, h, data.Length - h);
                            Results(w, db.ExecBatch(sql, null, out SqlError err), err, DONE);
                            break;
                        case 0x03: Rpc(w, data); break;
                        case 0x06: w.Done(DONE, 0x20, 0, 0); break;
                        // Other packet types end the connection here, including the transaction
                        // manager requests that SqlClient sends for BeginTransaction, Commit and
                        // Rollback; SQL Server answers those.
                        default: throw new IOException("unexpected packet type " + type);
                    }
                    Send(w);
                }
            }
            catch (Exception e) { if (!(e is IOException || e is SocketException || e is ObjectDisposedException)) Console.Error.WriteLine(e); }
            finally { db.Dispose(); client.Close(); }
        }

        bool Read(out byte type, out byte[] data)
        {
            var ms = new MemoryStream();
            var head = new byte[8];
            type = 0; data = null;
            while (true)
            {
                if (!Fill(head)) return false;
                type = head[0];
                var body = new byte[((head[2] << 8) | head[3]) - 8];
                if (!Fill(body)) return false;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0) break;
            }
            data = ms.ToArray();
            return true;
        }

        bool Fill(byte[] b)
        {
            for (int n = 0; n < b.Length;)
            {
                int r = net.Read(b, n, b.Length - n);
                if (r <= 0) return false;
                n += r;
            }
            return true;
        }

        void Send(W w)
        {
            byte[] all = w.M.ToArray();
            int chunk = packetSize - 8, id = 1, off = 0;
            do
            {
                int n = Math.Min(chunk, all.Length - off);
                bool last = off + n >= all.Length;
                var p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)id++;
                Buffer.BlockCopy(all, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < all.Length);
        }

        static void Prelogin(W w)
        {
            // Options: VERSION (6), ENCRYPTION (1) = 2 not supported, INSTOPT (1), THREADID (0), MARS (1).
            byte[][] data = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.B(i).B(off >> 8).B(off).B(0).B(data[i].Length);
                off += data[i].Length;
            }
            w.B(0xFF);
            foreach (byte[] d in data) w.Bytes(d);
        }

        void Login(W w, byte[] data)
        {
            int size = BitConverter.ToInt32(data, 8);
            int old = packetSize;
            if (size >= 512 && size <= 32767) packetSize = size;
            // The database change always reports master, whatever database LOGIN7 names; SQL
            // Server switches to the requested database, or fails the login when that database is
            // missing.
            w.Tok(0xE3, t => t.B(1).BVar("WebWatchBot").BVar("master"));
            w.Tok(0xE3, t => t.B(7).B(5).Bytes(Collation).B(0));
            w.Tok(0xE3, t => t.B(2).BVar("us_english").BVar(""));
            w.Tok(0xAD, t => t.B(1).B(0x74).B(0).B(0).B(4).BVar("Microsoft SQL Server").B(16).B(0).B(0x07).B(0xD0));
            w.Tok(0xE3, t => t.B(4).BVar(packetSize.ToString()).BVar(old.ToString()));
            w.Done(DONE, 0, 0, 0);
        }

        /// <summary>Result sets and counts of a batch, then the error that ended it, if any.</summary>
        static void Results(W w, List<Result> results, SqlError err, int done)
        {
            for (int i = 0; i < results.Count; i++)
            {
                Result r = results[i];
                int more = i < results.Count - 1 || err != null || done != DONE ? MORE : 0;
                if (r.Status.HasValue) { w.B(0x79).I32(r.Status.Value); if (done == DONE) w.Done(DONE, more, 0xE0, 0); continue; }
                if (r.Columns != null)
                {
                    bool[] max = new bool[r.Columns.Count];
                    w.B(0x81).U16(r.Columns.Count);
                    for (int c = 0; c < r.Columns.Count; c++)
                    {
                        // Column types come from the engine, not from declared SQL types: every
                        // text column goes out as nvarchar(max) when some row holds more than 4000
                        // characters and as nvarchar(4000) otherwise, whereas SQL Server reports
                        // each column's declared type and length.
                        foreach (object[] row in r.Rows) max[c] |= row[c] is string s && s.Length > 4000;
                        w.I32(0).U16(0x0009);
                        TypeInfo(w, r.Columns[c].Type, max[c]);
                        string name = r.Columns[c].Name;
                        w.BVar(name.Length > 128 ? name.Substring(0, 128) : name);
                    }
                    foreach (object[] row in r.Rows)
                    {
                        w.B(0xD1);
                        for (int c = 0; c < row.Length; c++) Value(w, r.Columns[c].Type, max[c], row[c]);
                    }
                }
                w.Done(done, more | (r.HasCount ? COUNT : 0), r.CurCmd, r.Count);
            }
            if (err != null)
            {
                Console.Error.WriteLine("error " + err.Number + ": " + err.Message);
                w.Tok(0xAA, t => t.I32(err.Number).B(1).B(16).UsVar(err.Message).BVar("SQLSTUB").BVar("").I32(1));
                w.Done(done, (done == DONE ? 0 : MORE) | ERROR, 0, 0);
            }
            else if (results.Count == 0 && done == DONE) w.Done(DONE, 0, 0, 0);
        }

        static void TypeInfo(W w, T t, bool max)
        {
            switch (t)
            {
                case T.Int: w.B(0x26).B(4); break;
                case T.BigInt: w.B(0x26).B(8); break;
                case T.Bit: w.B(0x68).B(1); break;
                case T.Float: w.B(0x6D).B(8); break;
                case T.DateTime: w.B(0x6F).B(8); break;
                case T.Guid: w.B(0x24).B(16); break;
                default: w.B(0xE7).U16(max ? 0xFFFF : 8000).Bytes(Collation); break;
            }
        }

        static void Value(W w, T t, bool max, object v)
        {
            if (v == null)
            {
                if (t != T.NVarChar) w.B(0);
                else if (max) w.I64(-1);
                else w.U16(0xFFFF);
                return;
            }
            switch (t)
            {
                case T.Int: w.B(4).I32((int)v); break;
                case T.BigInt: w.B(8).I64((long)v); break;
                case T.Bit: w.B(1).B((bool)v ? 1 : 0); break;
                case T.Float: w.B(8).Bytes(BitConverter.GetBytes((double)v)); break;
                case T.Guid: w.B(16).Bytes(((Guid)v).ToByteArray()); break;
                case T.DateTime:
                    var d = (DateTime)v;
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.B(8).I32(days).I32((int)ticks);
                    break;
                default:
                    byte[] b = Encoding.Unicode.GetBytes((string)v);
                    if (!max) { w.U16(b.Length).Bytes(b); break; }
                    w.I64(b.Length);
                    if (b.Length > 0) w.I32(b.Length).Bytes(b);
                    w.I32(0);
                    break;
            }
        }

        void Rpc(W w, byte[] data)
        {
            var r = new BinaryReader(new MemoryStream(data));
            r.BaseStream.Position = BitConverter.ToInt32(data, 0);
            while (r.BaseStream.Position < data.Length)
            {
                int len = r.ReadUInt16();
                string name = len == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(len * 2));
                r.ReadUInt16();
                var ps = new List<Param>();
                while (r.BaseStream.Position < data.Length && data[r.BaseStream.Position] != 0xFF && data[r.BaseStream.Position] != 0x80)
                {
                    var p = new Param { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
                    p.Output = (r.ReadByte() & 0x01) != 0;
                    p.Value = ReadValue(r);
                    ps.Add(p);
                }
                if (r.BaseStream.Position < data.Length) r.ReadByte();
                Call(w, name, ps, r.BaseStream.Position < data.Length);
            }
        }

        void Call(W w, string name, List<Param> ps, bool more)
        {
            List<Result> results;
            SqlError err;
            var call = new Call(ps);
            if (name == "#10")     // sp_executesql: statement, parameter list, then the parameters
            {
                var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 2; i < ps.Count; i++) named[ps[i].Name] = ps[i].Value;
                results = db.ExecBatch(ps.Count > 0 ? (string)ps[0].Value : "", named, out err);
                if (err == null) results.Add(new Result { Status = 0 });
            }
            else results = db.Proc(name, call, out err);
            Results(w, results, err, DONEINPROC);
            if (err == null)
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].Output) continue;
                    // Output parameters come back typed by their value rather than by their
                    // declared type, and a null output value comes back as a null int; SQL Server
                    // returns the declared type.
                    object v = call.Out.TryGetValue(Engine.Bare(ps[i].Name), out object o) ? o : ps[i].Value;
                    if (v is byte || v is short) v = Convert.ToInt32(v);
                    if (v is float || v is decimal) v = Convert.ToDouble(v);
                    T t = v is Guid ? T.Guid : v is string ? T.NVarChar : v is bool ? T.Bit : v is DateTime ? T.DateTime
                        : v is long ? T.BigInt : v is double ? T.Float : T.Int;
                    bool max = v is string s && s.Length > 4000;
                    w.B(0xAC).U16(i).BVar(ps[i].Name).B(1).I32(0).U16(0x0009);
                    TypeInfo(w, t, max);
                    Value(w, t, max, v);
                }
            w.Done(DONEPROC, (more ? MORE : 0) | (err != null ? ERROR : 0), 0xE0, 0);
        }

        static object ReadValue(BinaryReader r)
        {
            byte t = r.ReadByte();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                    {
                        r.ReadByte();
                        int n = r.ReadByte();
                        if (n == 0) return null;
                        byte[] b = r.ReadBytes(n);
                        switch (t)
                        {
                            case 0x26: return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                            case 0x68: return b[0] != 0;
                            case 0x6D: return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                            case 0x24: return new Guid(b);
                            case 0x6E: return (n == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                            default:
                                return n == 8 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3))
                                              : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                        }
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = r.ReadUInt16();
                        if (t != 0xA5 && t != 0xAD) r.ReadBytes(5);
                        byte[] b;
                        if (max != 0xFFFF) { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
                        else if (r.ReadUInt64() == ulong.MaxValue) b = null;
                        else
                        {
                            var ms = new MemoryStream();
                            for (int n; (n = r.ReadInt32()) > 0;) ms.Write(r.ReadBytes(n), 0, n);
                            b = ms.ToArray();
                        }
                        if (b == null) return null;
                        return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(b) : t == 0xA7 || t == 0xAF ? Encoding.Latin1.GetString(b) : (object)b;
                    }
                case 0x6A: case 0x6C:
                    {
                        r.ReadByte(); r.ReadByte();
                        int scale = r.ReadByte(), n = r.ReadByte();
                        if (n == 0) return null;
                        bool positive = r.ReadByte() == 1;
                        var m = new BigInteger(r.ReadBytes(n - 1), isUnsigned: true);
                        // A value beyond the range of System.Decimal (about 7.9e28) throws here
                        // and the connection closes, whereas SQL Server takes decimals of up to 38
                        // digits.
                        decimal d = (decimal)m / (decimal)Math.Pow(10, scale);
                        return positive ? d : -d;
                    }
                // Parameters of other types, such as date, time or datetime2, end up here, and the
                // exception closes the connection in Run; SQL Server accepts them.
                default: throw new SqlError(8016, "The incoming RPC parameter type 0x" + t.ToString("X2") + " is not supported by this stand-in.");
            }
        }
    }
}
