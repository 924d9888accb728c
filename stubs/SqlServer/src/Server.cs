// Stand-in for the POS's SQL Server: the TDS 7.4 listener (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Server
    {
        static readonly object gate = new object();

        /// <summary>
        /// Starts a server on 127.0.0.1:port over a fresh database (schema + seed) and returns its connection string;
        /// given a password, it lets in only logins that give it.
        /// </summary>
        public static string Start(int port, string dbFile = null, string password = null)
        {
            lock (gate)
            {
                var d = Database.Create(dbFile);
                var listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                new Thread(() => { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c, d, password)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
                return "Data Source=127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port + ";Initial Catalog=POS;User ID=sa;Password=" + (password ?? "sa") + ";Encrypt=false";
            }
        }

        static void Serve(TcpClient client, Database d, string password)
        {
            using (client)
            using (var s = client.GetStream())
            {
                var conn = new Tds(s);
                Session session = null;
                try
                {
                    while (true)
                    {
                        byte status;
                        var type = conn.Read(out var msg, out status);
                        if (type < 0) return;
                        var r = new Reader(msg);
                        var w = new TokenWriter();
                        if (type == 0x12) { conn.Send(PreLogin()); continue; }
                        if (type == 0x10)
                        {
                            session = new Session(d);
                            bool loggedIn = Login(r, w, session, conn, password);
                            conn.Send(w.ToArray());
                            if (!loggedIn) return;
                            continue;
                        }
                        if (type == 0x06) { w.Done(0xFD, 0x20, 0, 0); conn.Send(w.ToArray()); continue; }
                        if ((status & 0x08) != 0) session.Reset();
                        SkipHeaders(r);
                        try
                        {
                            if (type == 0x01) Batch(session, Encoding.Unicode.GetString(r.Rest()), w);
                            else if (type == 0x03) Rpc(session, r, w);
                            else if (type == 0x0E) Transaction(session, r, w);
                            else throw new SqlError("Unsupported TDS message " + type);
                        }
                        catch (Exception e)
                        {
                            if (Environment.GetEnvironmentVariable("SQLSTANDIN_LOG") == "1") Console.Error.WriteLine("error: " + e);
                            w.Error(e);
                        }
                        conn.Send(w.ToArray());
                    }
                }
                catch (Exception e) when (!(e is IOException || e is ObjectDisposedException)) { Console.Error.WriteLine("SqlServerStandIn: connection dropped: " + e); }
                catch (Exception) { }
                finally { session?.Close(); }
            }
        }

        static byte[] PreLogin()
        {
            // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS (1: offered; a client that asks for it speaks SMUX after the login), terminator
            var data = new List<byte[]> { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 1 } };
            var m = new MemoryStream();
            int off = data.Count * 5 + 1;
            for (int i = 0; i < data.Count; i++)
            {
                m.WriteByte((byte)i); m.WriteByte((byte)(off >> 8)); m.WriteByte((byte)off);
                m.WriteByte((byte)(data[i].Length >> 8)); m.WriteByte((byte)data[i].Length); off += data[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (var b in data) m.Write(b, 0, b.Length);
            return m.ToArray();
        }

        static bool Login(Reader r, TokenWriter w, Session session, Tds conn, string password)
        {
            var b = r.Rest();
            int packet = BitConverter.ToInt32(b, 8);
            string Field(int at) => Encoding.Unicode.GetString(b, BitConverter.ToUInt16(b, at), BitConverter.ToUInt16(b, at + 2) * 2);
            // LOGIN7 sends the password with each byte's halves swapped and xor'ed with 0xA5.
            var given = new byte[BitConverter.ToUInt16(b, 46) * 2];
            for (int i = 0; i < given.Length; i++)
            {
                int x = b[BitConverter.ToUInt16(b, 44) + i] ^ 0xA5;
                given[i] = (byte)((x << 4 | x >> 4) & 0xFF);
            }
            // Only the password is compared, and only when one was configured; the user name is
            // never checked, unlike SQL Server, which authenticates the login itself and rejects
            // unknown users.
            if (password != null && Encoding.Unicode.GetString(given) != password)
            {
                w.Error(new SqlError("Login failed for user '" + Field(40) + "'.", 18456));
                return false;
            }
            var database = Field(68);
            session.Database = database.Length == 0 ? "POS" : database;
            if (packet < 512 || packet > 32767) packet = 4096;
            conn.PacketSize = packet;
            w.EnvChange(1, session.Database, "master");
            w.EnvChange(2, "us_english", "");
            w.EnvChange(4, packet.ToString(), "4096");
            w.U8(0xE3); w.U16(1 + 1 + 5 + 1); w.U8(7); w.U8(5); w.Bytes(TokenWriter.Collation); w.U8(0);
            w.U8(0xAD);
            var name = "Microsoft SQL Server";
            w.U16(1 + 4 + 1 + name.Length * 2 + 4);
            w.U8(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar(name); w.Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        static void SkipHeaders(Reader r)
        {
            if (r.Left < 4) return;
            int total = r.I32();
            r.Skip(total - 4);
        }

        static void Batch(Session s, string sql, TokenWriter w)
        {
            var outputs = new List<Output>();
            try { s.Engine.RunBatch(sql, outputs); }
            finally { w.Outputs(outputs, 0xFD); }
            w.Done(0xFD, 0, 0, 0);
        }

        static void Rpc(Session s, Reader r, TokenWriter w)
        {
            while (r.Left > 0)
            {
                string proc;
                int nameLen = r.U16();
                // Of the numbered system procedures only 10 is recognised, as sp_executesql; any
                // other number becomes a name like #12 passed to Engine.Call, whereas SQL Server
                // runs sp_prepare, sp_execute, the cursor procedures and the rest by number.
                if (nameLen == 0xFFFF) { int id = r.U16(); proc = id == 10 ? "sp_executesql" : "#" + id; }
                else proc = r.Chars(nameLen);
                // The option flags are read and ignored, so requests such as no-metadata or
                // recompile have no effect, unlike on SQL Server.
                r.U16();
                var pars = new List<Param>();
                while (r.Left > 0 && r.Peek() != 0xFF && r.Peek() != 0x80)
                {
                    var p = new Param { Name = r.Chars(r.U8()) };
                    p.Output = (r.U8() & 1) != 0;
                    p.Type = TdsType.ReadInfo(r);
                    p.Value = p.Type.ReadValue(r);
                    pars.Add(p);
                }
                var outputs = new List<Output>();
                int status = 0;
                try
                {
                    if (proc == "sp_executesql")
                    {
                        var vars = pars.Skip(2).ToList();
                        s.Engine.RunSql((string)pars[0].Value, vars, outputs);
                        pars = vars;
                    }
                    else status = s.Engine.Call(proc, pars, outputs);
                }
                finally { w.Outputs(outputs, 0xFF); }
                w.U8(0x79); w.I32(status);
                for (int i = 0; i < pars.Count; i++)
                    if (pars[i].Output) w.ReturnValue(i, pars[i]);
                if (r.Left > 0) r.U8();
                w.Done(0xFE, (ushort)(r.Left > 0 ? 1 : 0), 0, 0);
            }
        }

        static void Transaction(Session s, Reader r, TokenWriter w)
        {
            int kind = r.U16();
            // Only begin, commit and rollback requests act; any other request kind, such as a
            // savepoint, gets a plain DONE, and begin's isolation level and name are never read,
            // where SQL Server would act on them.
            if (kind == 5) { s.Engine.Begin(); w.TranChange(8, s.TranId, 0); }
            else if (kind == 7 || kind == 8)
            {
                long old = s.TranId;
                if (kind == 7) s.Engine.Commit(); else s.Engine.Rollback();
                w.TranChange(kind == 7 ? 9 : 10, 0, old);
                r.Chars(r.U8());
                if (r.Left > 0 && (r.U8() & 1) != 0) { s.Engine.Begin(); w.TranChange(8, s.TranId, 0); }
            }
            w.Done(0xFD, 0, 0, 0);
        }
    }

    /// <summary>Packets: reads whole messages and sends a message split into packets. A client that asked for MARS
    /// (MultipleActiveResultSets=True) wraps each packet after the login in an SMUX frame of one of its sessions; a message
    /// is then answered on the session it came from, and all sessions share the connection's Session (its transaction).</summary>
    class Tds
    {
        class Mux
        {
            public MemoryStream Message = new MemoryStream();
            public uint Sent, Received;
        }

        readonly Stream s;
        readonly Dictionary<ushort, Mux> sessions = new Dictionary<ushort, Mux>();
        ushort current;
        public int PacketSize = 4096;
        public Tds(Stream s) { this.s = s; }

        public int Read(out byte[] msg, out byte status)
        {
            var m = new MemoryStream();
            var h = new byte[8];
            msg = null; status = 0;
            while (true)
            {
                if (!Fill(h)) return -1;
                if (h[0] == 0x53)
                {
                    // SMUX header: SMID, flags (SYN 1, ACK 2, FIN 4, DATA 8), session, length, sequence, window
                    var rest = new byte[8];
                    if (!Fill(rest)) return -1;
                    ushort id = BitConverter.ToUInt16(h, 2);
                    if (!sessions.TryGetValue(id, out var mux)) sessions[id] = mux = new Mux();
                    if (h[1] == 4) sessions.Remove(id);
                    if (h[1] == 1 || h[1] == 8) mux.Received++;
                    if (h[1] != 8) continue;
                    var packet = new byte[BitConverter.ToInt32(h, 4) - 16];
                    if (!Fill(packet)) return -1;
                    mux.Message.Write(packet, 8, packet.Length - 8);
                    if ((packet[1] & 1) == 0) { SendMux(id, 2, new byte[0]); continue; }
                    current = id;
                    status = packet[1];
                    msg = mux.Message.ToArray();
                    mux.Message = new MemoryStream();
                    return packet[0];
                }
                status = h[1];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(body)) return -1;
                m.Write(body, 0, body.Length);
                if ((status & 1) != 0)
                {
                    msg = m.ToArray();
                    return h[0];
                }
            }
        }

        bool Fill(byte[] b)
        {
            for (int o = 0; o < b.Length;)
            {
                int n = s.Read(b, o, b.Length - o);
                if (n <= 0) return false;
                o += n;
            }
            return true;
        }

        public void Send(byte[] data)
        {
            int max = PacketSize - 8, id = 1, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n == data.Length;
                var p = new byte[n + 8];
                // The SPID bytes of the packet header stay zero, whereas SQL Server puts the
                // session's process id there.
                p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = (byte)id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                if (sessions.Count > 0) SendMux(current, 8, p);
                else s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }

        /// <summary>One SMUX frame; its window lets the client send four packets beyond those received.</summary>
        void SendMux(ushort id, byte flags, byte[] packet)
        {
            var mux = sessions[id];
            var frame = new byte[16 + packet.Length];
            frame[0] = 0x53; frame[1] = flags;
            BitConverter.GetBytes(id).CopyTo(frame, 2);
            BitConverter.GetBytes(frame.Length).CopyTo(frame, 4);
            BitConverter.GetBytes(flags == 8 ? mux.Sent++ : mux.Sent).CopyTo(frame, 8);
            BitConverter.GetBytes(mux.Received + 4).CopyTo(frame, 12);
            Buffer.BlockCopy(packet, 0, frame, 16, packet.Length);
            s.Write(frame, 0, frame.Length);
        }
    }

    class Reader
    {
        readonly byte[] b; int pos;
        public Reader(byte[] b) { this.b = b; }
        public int Left => b.Length - pos;
        public byte Peek() => b[pos];
        public byte U8() => b[pos++];
        public int U16() { int v = BitConverter.ToUInt16(b, pos); pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, pos); pos += 4; return v; }
        public ulong U64() { var v = BitConverter.ToUInt64(b, pos); pos += 8; return v; }
        public void Skip(int n) => pos += n;
        public byte[] Bytes(int n) { var v = new byte[n]; Buffer.BlockCopy(b, pos, v, 0, n); pos += n; return v; }
        public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
        public byte[] Rest() => Bytes(Left);
    }

    class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(string m, int number = 50000) : base(m) { Number = number; }
    }
}
