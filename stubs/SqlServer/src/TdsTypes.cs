// Stand-in for the POS's SQL Server: TDS data types (parameters in, columns and output values out) and the token writer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    class Param
    {
        public string Name;
        public bool Output;
        public TdsType Type;
        public object Value;
    }

    /// <summary>What one statement gave: a result set (Names not null) and/or a row count.</summary>
    class Output
    {
        public List<string> Names, Types;
        public List<object[]> Rows;
        public int Count = -1;
    }

    class TdsType
    {
        public byte Code, Prec, Scale;
        public int Len;
        public byte[] Coll;
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        bool Plp => Len == 0xFFFF && (Code == 0xE7 || Code == 0xA7 || Code == 0xA5 || Code == 0xEF || Code == 0xAF || Code == 0xAD);
        bool Short => Code == 0xE7 || Code == 0xA7 || Code == 0xA5 || Code == 0xEF || Code == 0xAF || Code == 0xAD;
        bool Ansi => Code == 0xA7 || Code == 0xAF;
        bool Binary => Code == 0xA5 || Code == 0xAD;

        static readonly Dictionary<byte, int> Fixed = new Dictionary<byte, int> { { 0x30, 1 }, { 0x34, 2 }, { 0x38, 4 }, { 0x7F, 8 }, { 0x32, 1 }, { 0x3E, 8 }, { 0x3B, 4 }, { 0x3D, 8 }, { 0x3C, 8 }, { 0x7A, 4 }, { 0x3A, 4 }, { 0x1F, 0 } };

        public static TdsType ReadInfo(Reader r)
        {
            var t = new TdsType { Code = r.U8() };
            if (Fixed.TryGetValue(t.Code, out var n)) { t.Len = n; return t; }
            switch (t.Code)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: t.Len = r.U8(); break;
                case 0x6A: case 0x6C: t.Len = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break;
                case 0x28: t.Len = 3; break;
                // A time parameter (0x29) gets its scale here, but Decode has no case for it, so
                // its value fails as unsupported, while SQL Server accepts time parameters.
                case 0x29: case 0x2A: case 0x2B: t.Scale = r.U8(); break;
                default:
                    if (!t.Short) throw new SqlError("Unsupported parameter type 0x" + t.Code.ToString("X2"));
                    t.Len = r.U16();
                    if (!t.Binary) t.Coll = r.Bytes(5);
                    break;
            }
            return t;
        }

        public object ReadValue(Reader r)
        {
            if (Fixed.ContainsKey(Code)) return Decode(Code == 0x3A || Code == 0x7A ? r.Bytes(4) : r.Bytes(Len));
            if (Short)
            {
                if (Plp)
                {
                    if (r.U64() == ulong.MaxValue) return null;
                    var m = new MemoryStream();
                    for (int n; (n = r.I32()) > 0;) { var c = r.Bytes(n); m.Write(c, 0, n); }
                    return Text(m.ToArray());
                }
                int l = r.U16();
                return l == 0xFFFF ? null : Text(r.Bytes(l));
            }
            int len = r.U8();
            return len == 0 ? null : Decode(r.Bytes(len));
        }

        object Text(byte[] b)
        {
            if (Binary) return b;
            if (!Ansi) return Encoding.Unicode.GetString(b);
            try { return Encoding.GetEncoding(CodePage).GetString(b); } catch { return Encoding.UTF8.GetString(b); }
        }

        /// <summary>
        /// Only LCID 0x0804 maps to code page 936 and every other collation to 1252, whereas SQL
        /// Server uses each collation's own code page.
        /// </summary>
        int CodePage => (BitConverter.ToInt32(Coll ?? TokenWriter.Collation, 0) & 0xFFFFF) == 0x804 ? 936 : 1252;

        object Decode(byte[] b)
        {
            switch (Code)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                case 0x68: case 0x32: return b[0] != 0;
                case 0x6D: case 0x3E: case 0x3B: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x6E: case 0x3C: case 0x7A:
                    return (b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;
                case 0x6F: case 0x3D: case 0x3A:
                    return b.Length == 4 ? Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                case 0x24: return new Guid(b);
                case 0x6A: case 0x6C:
                    {
                        var v = new decimal(BitConverter.ToInt32(b, 1), b.Length > 5 ? BitConverter.ToInt32(b, 5) : 0, b.Length > 9 ? BitConverter.ToInt32(b, 9) : 0, b[0] == 0, Scale);
                        return v;
                    }
                case 0x28: return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16);
                case 0x2A: case 0x2B:
                    {
                        int tl = b.Length - (Code == 0x2B ? 5 : 3);
                        long t = 0;
                        for (int i = tl - 1; i >= 0; i--) t = t << 8 | b[i];
                        for (int i = Scale; i < 7; i++) t *= 10;
                        // The two trailing offset bytes of a datetimeoffset are skipped, so the
                        // offset is lost and the value comes back as a plain DateTime, unlike SQL
                        // Server.
                        return new DateTime(1, 1, 1).AddDays(b[tl] | b[tl + 1] << 8 | b[tl + 2] << 16).AddTicks(t);
                    }
            }
            throw new SqlError("Unsupported parameter type 0x" + Code.ToString("X2"));
        }

        static readonly System.Text.RegularExpressions.Regex DateLike = new System.Text.RegularExpressions.Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

        static int Digits(IConvertible x)
        {
            var d = Math.Abs(x.ToDecimal(CultureInfo.InvariantCulture));
            int k = 0;
            while (k < 10 && d != decimal.Truncate(d)) { d *= 10; k++; }
            return k;
        }

        /// <summary>The TDS type for a result column from its declared SQLite type, else from its values (a decimal once any is not whole).</summary>
        public static TdsType ForColumn(string decl, IEnumerable<object> values)
        {
            decl = (decl ?? "").ToLowerInvariant();
            if (decl.Length == 0)
            {
                var v = values.FirstOrDefault(x => x is double || x is float || x is decimal) ?? values.FirstOrDefault(x => x != null && !(x is DBNull));
                // With no declared type the column type is guessed from the returned rows, so one
                // expression may come back as int, bigint, decimal of varying scale, datetime or
                // nvarchar as the rows vary, whereas SQL Server fixes each column's type from the
                // query itself.
                decl = v is long || v is int ? (values.All(x => !(x is long l) || (l >= int.MinValue && l <= int.MaxValue)) ? "int" : "bigint")
                    : v is double || v is float || v is decimal ? "decimal(38," + Math.Max(2, values.OfType<IConvertible>().Select(x => Digits(x)).DefaultIfEmpty(2).Max()) + ")"
                    : v is byte[] ? "varbinary" : v is DateTime ? "datetime" : v is bool ? "bit"
                    : values.All(x => x == null || x is DBNull || x is string s && DateLike.IsMatch(s)) && v != null ? "datetime" : "nvarchar";
            }
            if (decl.Contains("bigint")) return new TdsType { Code = 0x26, Len = 8 };
            if (decl.Contains("smallint")) return new TdsType { Code = 0x26, Len = 2 };
            if (decl.Contains("tinyint")) return new TdsType { Code = 0x26, Len = 1 };
            if (decl.StartsWith("int")) return new TdsType { Code = 0x26, Len = 4 };
            if (decl == "bit" || decl == "boolean") return new TdsType { Code = 0x68, Len = 1 };
            // Money columns go out as decimal(19,4), not as SQL Server's money type.
            if (decl.Contains("money")) return new TdsType { Code = 0x6A, Len = 17, Prec = 19, Scale = 4 };
            if (decl.StartsWith("decimal") || decl.StartsWith("numeric"))
            {
                var nums = decl.Split('(', ',', ')').Skip(1).Where(x => x.Trim().Length > 0).Select(x => byte.Parse(x.Trim())).ToArray();
                // Precision is always sent as 38 whatever the declaration says, while SQL Server
                // reports the declared precision.
                return new TdsType { Code = 0x6A, Len = 17, Prec = 38, Scale = nums.Length > 1 ? nums[1] : (byte)0 };
            }
            if (decl.StartsWith("float") || decl.StartsWith("double") || decl == "real") return new TdsType { Code = 0x6D, Len = 8 };
            // Date, time, datetime2 and datetimeoffset columns all go out as 8-byte datetime,
            // whereas SQL Server sends each with its own type.
            if (decl.Contains("date") || decl.Contains("time")) return new TdsType { Code = 0x6F, Len = 8 };
            if (decl == "uniqueidentifier") return new TdsType { Code = 0x24, Len = 16 };
            if (decl.Contains("binary") || decl == "image" || decl == "blob")
                return new TdsType { Code = 0xA5, Len = values.Any(x => x is byte[] b && b.Length > 8000) ? 0xFFFF : 8000 };
            // Every other type, varchar and char included, goes out as nvarchar in this collation,
            // where SQL Server keeps varchar columns as varchar.
            return new TdsType { Code = 0xE7, Coll = TokenWriter.Collation, Len = values.Any(x => x is string s && s.Length > 4000) ? 0xFFFF : 8000 };
        }

        public void WriteInfo(TokenWriter w)
        {
            w.U8(Code);
            if (Fixed.ContainsKey(Code)) return;
            if (Short) { w.U16(Len); if (!Binary) w.Bytes(Coll ?? TokenWriter.Collation); }
            else if (Code == 0x28) { }
            else if (Code == 0x29 || Code == 0x2A || Code == 0x2B) w.U8(Scale);
            else { w.U8((byte)Len); if (Code == 0x6A || Code == 0x6C) { w.U8(Prec); w.U8(Scale); } }
        }

        public void WriteValue(TokenWriter w, object v)
        {
            if (v is DBNull) v = null;
            if (Short)
            {
                byte[] b = v == null ? null : Binary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Str(v))) : Ansi ? Encoding.GetEncoding(CodePage).GetBytes(Str(v)) : Encoding.Unicode.GetBytes(Str(v));
                if (Plp)
                {
                    if (b == null) { w.U64(ulong.MaxValue); return; }
                    w.U64((ulong)b.Length);
                    if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
                    w.I32(0);
                }
                else if (b == null) w.U16(0xFFFF);
                else { if (b.Length > Len) Array.Resize(ref b, Len); w.U16(b.Length); w.Bytes(b); }
                return;
            }
            var data = v == null ? null : Encode(v);
            if (Fixed.ContainsKey(Code)) { w.Bytes(data ?? new byte[Len]); return; }
            if (data == null) { w.U8(0); return; }
            w.U8((byte)data.Length); w.Bytes(data);
        }

        static string Str(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff") : v is bool b ? (b ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture);

        byte[] Encode(object v)
        {
            var ic = CultureInfo.InvariantCulture;
            switch (Code)
            {
                case 0x26: case 0x30: case 0x34: case 0x38: case 0x7F:
                    {
                        long l = v is string s ? (long)decimal.Parse(s, ic) : Convert.ToInt64(v, ic);
                        return BitConverter.GetBytes(l).Take(Len).ToArray();
                    }
                case 0x68: case 0x32: return new[] { (byte)(v is string bs ? (bs == "1" || bs.ToLowerInvariant() == "true" ? 1 : 0) : Convert.ToInt64(v, ic) != 0 ? 1 : 0) };
                case 0x6D: case 0x3E: case 0x3B:
                    {
                        double d = Convert.ToDouble(v, ic);
                        return Len == 4 ? BitConverter.GetBytes((float)d) : BitConverter.GetBytes(d);
                    }
                case 0x6E: case 0x3C:
                    {
                        long m = (long)Math.Round(Convert.ToDecimal(v, ic) * 10000m);
                        return Len == 4 ? BitConverter.GetBytes((int)m) : BitConverter.GetBytes((int)(m >> 32)).Concat(BitConverter.GetBytes((uint)m)).ToArray();
                    }
                case 0x6F: case 0x3D:
                    {
                        var d = v is DateTime dt ? dt : DateTime.Parse(Str(v), ic);
                        if (Len == 4) return BitConverter.GetBytes((ushort)(d - Base1900).Days).Concat(BitConverter.GetBytes((ushort)d.TimeOfDay.TotalMinutes)).ToArray();
                        return BitConverter.GetBytes((d.Date - Base1900).Days).Concat(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3))).ToArray();
                    }
                case 0x24: return (v is Guid g ? g : v is byte[] gb ? new Guid(gb) : Guid.Parse(Str(v))).ToByteArray();
                case 0x6A: case 0x6C:
                    {
                        decimal d = Math.Round(v is string s ? decimal.Parse(s, NumberStyles.Float, ic) : Convert.ToDecimal(v, ic), Math.Min((int)Scale, 28));
                        for (int i = 0; i < Scale; i++) d *= 10;
                        var bits = decimal.GetBits(decimal.Truncate(d));
                        var o = new List<byte> { (byte)(d < 0 ? 0 : 1) };
                        for (int i = 0; i < 3; i++) o.AddRange(BitConverter.GetBytes(bits[i]));
                        o.AddRange(new byte[4]);
                        return o.ToArray();
                    }
                case 0x28:
                    {
                        int days = (Convert.ToDateTime(v, ic) - new DateTime(1, 1, 1)).Days;
                        return new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) };
                    }
            }
            // Output parameters of types such as time, datetime2 or datetimeoffset end here with
            // an error, though SQL Server returns them.
            throw new SqlError("Unsupported output type 0x" + Code.ToString("X2"));
        }
    }

    class TokenWriter
    {
        /// <summary>Chinese_PRC_CI_AS (LCID 0x0804, case-insensitive).</summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0x10, 0x00, 0x00 };
        readonly MemoryStream m = new MemoryStream();

        public byte[] ToArray() => m.ToArray();
        public void U8(byte b) => m.WriteByte(b);
        public void U16(int v) { U8((byte)v); U8((byte)(v >> 8)); }
        public void I32(int v) => Bytes(BitConverter.GetBytes(v));
        public void U64(ulong v) => Bytes(BitConverter.GetBytes(v));
        public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
        public void BVarChar(string s) { if (s.Length > 128) s = s.Substring(0, 128); U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string now, string old)
        {
            U8(0xE3); U16(1 + 2 + (now.Length + old.Length) * 2); U8(type); BVarChar(now); BVarChar(old);
        }

        public void TranChange(int type, long now, long old)
        {
            U8(0xE3); U16(1 + 2 + (now != 0 ? 8 : 0) + (old != 0 ? 8 : 0)); U8((byte)type);
            foreach (var v in new[] { now, old })
                if (v != 0) { U8(8); Bytes(BitConverter.GetBytes(v)); } else U8(0);
        }

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            U8(token); U16(status); U16(cmd); U64((ulong)count);
        }

        public void Outputs(List<Output> outs, byte doneToken)
        {
            foreach (var o in outs)
            {
                if (o.Names != null)
                {
                    var types = o.Names.Select((n, i) => TdsType.ForColumn(o.Types[i], o.Rows.Select(r => r[i]))).ToList();
                    U8(0x81); U16(o.Names.Count);
                    for (int i = 0; i < types.Count; i++) { I32(0); U16(1); types[i].WriteInfo(this); BVarChar(o.Names[i]); }
                    foreach (var row in o.Rows)
                    {
                        U8(0xD1);
                        for (int i = 0; i < types.Count; i++) types[i].WriteValue(this, row[i]);
                    }
                    Done(doneToken, 0x11, 0xC1, o.Rows.Count);
                }
                else Done(doneToken, 0x11, 0xC3, o.Count);
            }
        }

        public void ReturnValue(int ordinal, Param p)
        {
            U8(0xAC); U16(ordinal); BVarChar(p.Name.StartsWith("@") || p.Name.Length == 0 ? p.Name : "@" + p.Name); U8(1); I32(0); U16(1);
            p.Type.WriteInfo(this); p.Type.WriteValue(this, p.Value);
        }

        public void Error(Exception e)
        {
            var msg = e is SqlError ? e.Message : e.GetType().Name + ": " + e.Message;
            int number = (e as SqlError)?.Number ?? 50000;
            var server = "SqlServerStandIn";
            U8(0xAA); U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            I32(number); U8(1); U8(16); UsVarChar(msg); BVarChar(server); BVarChar(""); I32(1);
            Done(0xFD, 0x02, 0, 0);
        }
    }
}
