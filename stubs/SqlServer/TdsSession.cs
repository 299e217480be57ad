// Stand-in for SQL Server: one client connection. Reads TDS messages (PRELOGIN, LOGIN7, SQLBatch,
// RPC, Attention), runs them on its own MariaDB connection and answers with TDS tokens.
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using MySqlConnector;

namespace SqlServerStandIn;

class RpcParam
{
    public string Name;
    public int Status, Type, MaxLen, Scale;
    public object Value;
}

class TdsSession
{
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly string mariaDb;
    readonly Dictionary<string, List<ProcParam>> procCache = new(StringComparer.OrdinalIgnoreCase);
    MySqlConnection db;
    TSqlRewriter rewriter;
    int packetSize = 4096;

    public TdsSession(TcpClient client, string mariaDb)
    {
        this.client = client;
        this.mariaDb = mariaDb;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var data = ReadMessage(out int type);
                if (data == null) break;
                var w = new TdsWriter();
                if (type == 0x12) PreLogin(w);
                else if (type == 0x10) { if (!Login(data, w)) { w.Send(stream, packetSize); break; } }
                else if (type == 0x01) Batch(data, w);
                else if (type == 0x03) Rpc(data, w);
                else if (type == 0x06) w.Done(0xFD, 0x20, 0);
                else { w.Error(50000, "TDS message type " + type + " is not supported by the stand-in"); w.Done(0xFD, 0x02, 0); }
                w.Send(stream, packetSize);
            }
        }
        catch (Exception e) { Console.WriteLine("connection ended: " + e.Message); }
        finally { db?.Dispose(); client.Close(); }
    }

    byte[] ReadMessage(out int type)
    {
        var msg = new MemoryStream();
        var head = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadExact(head, 8)) return null;
            type = head[0];
            var body = new byte[((head[2] << 8) | head[3]) - 8];
            if (!ReadExact(body, body.Length)) return null;
            msg.Write(body);
            if ((head[1] & 0x01) != 0) return msg.ToArray();
        }
    }

    bool ReadExact(byte[] buf, int count)
    {
        for (int off = 0; off < count;)
        {
            int n = stream.Read(buf, off, count - off);
            if (n <= 0) return false;
            off += n;
        }
        return true;
    }

    // PRELOGIN answer: version 15.0, ENCRYPT_NOT_SUP, no instance, no MARS.
    void PreLogin(TdsWriter w)
    {
        byte[] opts = { 0x00, 6, 0x01, 1, 0x02, 1, 0x04, 1 };
        // This fixed PRELOGIN answer reports version 15.0.2000 and encryption not supported, so
        // the whole session runs without TLS. SQL Server instead negotiates TLS, at least for the
        // login packet.
        byte[] values = { 15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 };
        int[] offsets = { 0, 6, 7, 8 };
        int head = opts.Length / 2 * 5 + 1;
        for (int i = 0; i < opts.Length; i += 2)
        {
            int off = head + offsets[i / 2];
            w.B(opts[i]); w.B(off >> 8); w.B(off); w.B(0); w.B(opts[i + 1]);
        }
        w.B(0xFF);
        w.Bytes(values);
    }

    bool Login(byte[] d, TdsWriter w)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, U16(d, at), U16(d, at + 2) * 2);
        int size = BitConverter.ToInt32(d, 8);
        string host = Field(36), user = Field(40), database = Field(68);
        var pwd = new byte[U16(d, 46) * 2];
        for (int i = 0; i < pwd.Length; i++)
        {
            int b = d[U16(d, 44) + i] ^ 0xA5;
            pwd[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
        }
        if (database == "") database = "master";
        // The LOGIN7 user name, password and database are handed to MariaDB as its own
        // credentials. Login therefore succeeds or fails by MariaDB accounts, not by SQL Server
        // logins or their checks.
        var cs = new MySqlConnectionStringBuilder(mariaDb)
        {
            UserID = user, Password = Encoding.Unicode.GetString(pwd), Database = database,
            AllowUserVariables = true, ConvertZeroDateTime = true, Pooling = false,
        };
        try
        {
            db = new MySqlConnection(cs.ConnectionString);
            db.Open();
        }
        catch (Exception e)
        {
            Console.WriteLine("login failed for " + user + ": " + e.Message);
            w.Error(18456, "Login failed for user '" + user + "'. " + e.Message, 14);
            w.Done(0xFD, 0x02, 0);
            return false;
        }
        rewriter = new TSqlRewriter(host, ProcParams);
        Console.WriteLine("login " + user + " from " + host + " to " + database);
        w.EnvChange(1, database, "master");
        w.Token(0xE3, t => { t.B(7); t.B(5); t.Bytes(Col.Collation); t.B(0); });
        w.Token(0xAD, t =>
        {
            t.B(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
        });
        // Any requested packet size of 512 or more is taken as it is, with no upper bound, while
        // SQL Server caps the packet size at 32767.
        if (size >= 512) packetSize = size;
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0);
        return true;
    }

    void Batch(byte[] d, TdsWriter w)
    {
        // The ALL_HEADERS length is used only to skip to the SQL text. Unlike in SQL Server, the
        // transaction descriptor and any other headers it holds are ignored.
        int at = BitConverter.ToInt32(d, 0);
        string sql = Encoding.Unicode.GetString(d, at, d.Length - at);
        Console.WriteLine("batch: " + Short(sql));
        Execute(sql, new List<RpcParam>(), w, false);
    }

    // Text (batch or sp_executesql): rewrite, bind the @parameters, send every result set.
    void Execute(string sql, List<RpcParam> prms, TdsWriter w, bool inProc)
    {
        long count = -1;
        try
        {
            string text = rewriter.Rewrite(sql);
            if (text != sql) Console.WriteLine("  as: " + Short(text));
            using var cmd = new MySqlCommand(text, db);
            foreach (var p in prms) cmd.Parameters.AddWithValue("@" + p.Name.TrimStart('@'), p.Value ?? DBNull.Value);
            count = SendResults(cmd, w, inProc ? 0xFF : 0xFD);
        }
        catch (Exception e) when (e is not IOException)
        {
            SendError(w, e, inProc);
            return;
        }
        if (inProc) w.ReturnStatus(0);
        w.Done(inProc ? 0xFE : 0xFD, count >= 0 ? 0x10 : 0, Math.Max(count, 0));
    }

    void SendError(TdsWriter w, Exception e, bool inProc)
    {
        Console.WriteLine("error: " + e.Message);
        // Errors carry MariaDB's own error numbers, or 50000 for anything else, always with state
        // 1 and class 16, rather than the numbers SQL Server would raise for the same fault.
        w.Error(e is MySqlException m ? m.Number : 50000, e.Message);
        w.Done(inProc ? 0xFE : 0xFD, 0x02, 0);
    }

    long SendResults(MySqlCommand cmd, TdsWriter w, int doneToken)
    {
        using var r = cmd.ExecuteReader();
        do
        {
            if (r.FieldCount == 0) continue;
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[r.FieldCount];
                r.GetValues(row);
                rows.Add(row);
            }
            var cols = new Col[r.FieldCount];
            for (int i = 0; i < cols.Length; i++) cols[i] = Col.For(r.GetName(i), r.GetFieldType(i), rows.Select(x => x[i]));
            var rs = new TdsWriter();
            rs.B(0x81); rs.U16(cols.Length);
            // Every column goes out with user type 0 and the nullable flag, and its type is picked
            // from the values actually read (see Col.For). SQL Server sends each column's declared
            // type and nullability instead.
            foreach (var c in cols) { rs.I32(0); rs.U16(0x0001); c.TypeInfo(rs); rs.BVarChar(c.Name); }
            foreach (var row in rows)
            {
                rs.B(0xD1);
                for (int i = 0; i < cols.Length; i++) cols[i].Value(rs, row[i]);
            }
            rs.Done(doneToken, 0x11, rows.Count);
            w.Append(rs);
        } while (r.NextResult());
        return r.RecordsAffected;
    }

    void Rpc(byte[] d, TdsWriter w)
    {
        int at = BitConverter.ToInt32(d, 0);
        string proc;
        int nameLen = U16(d, at); at += 2;
        // Of the numbered system procedures only id 10 (sp_executesql) is understood here. Any
        // other id becomes a name such as "#11" and is called as an ordinary procedure, whereas
        // SQL Server implements the whole numbered set, such as sp_prepare and the cursor
        // procedures.
        if (nameLen == 0xFFFF) { proc = U16(d, at) == 10 ? "sp_executesql" : "#" + U16(d, at); at += 2; }
        else { proc = Encoding.Unicode.GetString(d, at, nameLen * 2); at += nameLen * 2; }
        at += 2;
        var prms = new List<RpcParam>();
        try
        {
            while (at < d.Length && d[at] != 0xFF && d[at] != 0x80)
            {
                var p = new RpcParam();
                p.Name = Encoding.Unicode.GetString(d, at + 1, d[at] * 2); at += 1 + d[at] * 2;
                p.Status = d[at++];
                p.Value = ReadValue(d, ref at, p);
                prms.Add(p);
            }
        }
        catch (Exception e) when (e is not IOException)
        {
            SendError(w, e, true);
            return;
        }
        Console.WriteLine("rpc: " + proc + " " + string.Join(", ", prms.Select(p => p.Name + "=" + Short(p.Value))));
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            Execute((string)prms[0].Value, prms.Skip(2).ToList(), w, true);
        else CallProc(proc, prms, w);
    }

    // Stored procedure RPC: CALL with the values bound by name (@X -> p_X or X), OUT/INOUT
    // parameters in user variables, then RETURNSTATUS (p_RETURN_VALUE or 0) and RETURNVALUE tokens.
    void CallProc(string proc, List<RpcParam> prms, TdsWriter w)
    {
        proc = proc.Replace("[", "").Replace("]", "");
        if (proc.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) proc = proc.Substring(4);
        try
        {
            using var cmd = new MySqlCommand { Connection = db };
            var defs = ProcParams(proc);
            var outs = new List<(string Var, ProcParam Def)>();
            if (defs.Count == 0)
            {
                for (int i = 0; i < prms.Count; i++) cmd.Parameters.AddWithValue("@__p" + i, prms[i].Value ?? DBNull.Value);
                cmd.CommandText = "CALL `" + proc + "`(" + string.Join(", ", prms.Select((p, i) => "@__p" + i)) + ")";
            }
            else
            {
                var args = new string[defs.Count];
                for (int i = 0; i < defs.Count; i++)
                {
                    var p = prms.FirstOrDefault(x => TSqlRewriter.NameMatches(defs[i].Name, x.Name));
                    if (p == null) continue;
                    cmd.Parameters.AddWithValue("@__p" + i, p.Value ?? DBNull.Value);
                    args[i] = "@__p" + i;
                }
                cmd.CommandText = TSqlRewriter.BuildCall("`" + proc + "`", defs, args, outs);
            }
            SendResults(cmd, w, 0xFF);
            var values = new object[outs.Count];
            if (outs.Count > 0)
            {
                using var sel = new MySqlCommand("SELECT " + string.Join(", ", outs.Select(o => o.Var)), db);
                using var r = sel.ExecuteReader();
                r.Read();
                r.GetValues(values);
            }
            int ret = 0;
            for (int i = 0; i < outs.Count; i++)
                if (outs[i].Def.Name.Equals("p_RETURN_VALUE", StringComparison.OrdinalIgnoreCase) && values[i] is not DBNull)
                    ret = Convert.ToInt32(values[i] is byte[] b ? Encoding.UTF8.GetString(b) : values[i], CultureInfo.InvariantCulture);
            var rv = new TdsWriter();
            rv.ReturnStatus(ret);
            for (int k = 0; k < prms.Count; k++)
            {
                var p = prms[k];
                if ((p.Status & 0x01) == 0) continue;
                int i = outs.FindIndex(o => TSqlRewriter.NameMatches(o.Def.Name, p.Name));
                var c = Col.ForParam(p, i < 0 ? p.Value : values[i]);
                rv.B(0xAC); rv.U16(k); rv.BVarChar("@" + p.Name.TrimStart('@')); rv.B(0x01); rv.I32(0); rv.U16(0x0001);
                c.TypeInfo(rv);
                c.Value(rv, i < 0 ? p.Value : values[i]);
            }
            w.Append(rv);
            w.Done(0xFE, 0, 0);
        }
        catch (Exception e) when (e is not IOException)
        {
            SendError(w, e, true);
        }
    }

    // Parameter list of a MariaDB procedure in the current database (cached per connection).
    List<ProcParam> ProcParams(string proc)
    {
        string key = db.Database + "." + proc;
        if (procCache.TryGetValue(key, out var list)) return list;
        list = new List<ProcParam>();
        using var cmd = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
            "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' " +
            "AND PARAMETER_NAME IS NOT NULL ORDER BY ORDINAL_POSITION", db);
        cmd.Parameters.AddWithValue("@n", proc);
        using (var r = cmd.ExecuteReader())
            while (r.Read()) list.Add(new ProcParam(r.GetString(0), r.GetString(1)));
        if (list.Count > 0) procCache[key] = list;
        return list;
    }

    static string Short(object v)
    {
        string s = Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
        return s.Length > 300 ? s.Substring(0, 300) + "..." : s;
    }

    static int U16(byte[] d, int at) => d[at] | (d[at + 1] << 8);

    // TYPE_INFO and value of one RPC parameter.
    static object ReadValue(byte[] d, ref int at, RpcParam p)
    {
        int type = p.Type = d[at++];
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                p.MaxLen = d[at++];
                int len = d[at++];
                int s = at; at += len;
                if (len == 0) return null;
                if (type == 0x26) return len switch { 1 => d[s], 2 => BitConverter.ToInt16(d, s), 4 => BitConverter.ToInt32(d, s), _ => BitConverter.ToInt64(d, s) };
                if (type == 0x68) return d[s] != 0;
                if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(d, s) : BitConverter.ToDouble(d, s);
                if (type == 0x24) return new Guid(new ReadOnlySpan<byte>(d, s, 16)).ToString();
                if (type == 0x6E) return len == 4 ? BitConverter.ToInt32(d, s) / 10000m
                    : (((long)BitConverter.ToInt32(d, s) << 32) | BitConverter.ToUInt32(d, s + 4)) / 10000m;
                if (len == 4) return new DateTime(1900, 1, 1).AddDays(U16(d, s)).AddMinutes(U16(d, s + 2));
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, s)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, s + 4) * 10 / 3.0));
            }
            case 0x6A: case 0x6C:
            {
                p.MaxLen = d[at++]; at++; p.Scale = d[at++];
                int len = d[at++];
                int s = at; at += len;
                if (len == 0) return null;
                var m = new BigInteger(new ReadOnlySpan<byte>(d, s + 1, len - 1), isUnsigned: true);
                decimal v = (decimal)m / (decimal)BigInteger.Pow(10, p.Scale);
                return d[s] == 1 ? v : -v;
            }
            case 0x28: case 0x2A:
            {
                int scale = type == 0x2A ? d[at++] : 0;
                int len = d[at++];
                int s = at; at += len;
                if (len == 0) return null;
                long time = 0;
                for (int i = len - 4; i >= 0 && type == 0x2A; i--) time = (time << 8) | d[s + i];
                int days = d[s + len - 3] | (d[s + len - 2] << 8) | (d[s + len - 1] << 16);
                return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                p.MaxLen = U16(d, at); at += 2;
                bool text = type != 0xA5 && type != 0xAD;
                if (text) at += 5;
                byte[] bytes;
                if (p.MaxLen == 0xFFFF)
                {
                    ulong total = BitConverter.ToUInt64(d, at); at += 8;
                    if (total == ulong.MaxValue) return null;
                    var ms = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(d, at)) != 0; at += 4 + n) ms.Write(d, at + 4, n);
                    at += 4;
                    bytes = ms.ToArray();
                }
                else
                {
                    int len = U16(d, at); at += 2;
                    if (len == 0xFFFF) return null;
                    bytes = d[at..(at + len)]; at += len;
                }
                if (!text) return bytes;
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            default:
                // Only the parameter types listed above are decoded. Others that SQL Server
                // accepts, such as time, datetimeoffset, xml, sql_variant or table-valued
                // parameters, end the call with an error here.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
        }
    }
}

// A result column (or output parameter): its TDS type and how its values are written.
class Col
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    public enum K { Int, BigInt, Bit, Float, Decimal, DateTime, NVarChar, NVarCharMax, Binary, BinaryMax }
    public string Name;
    public K Kind;
    public int Scale;

    public static Col For(string name, Type t, IEnumerable<object> values)
    {
        var vals = values.Where(v => v is not DBNull).ToList();
        K kind;
        int scale = 0;
        if (t == typeof(bool)) kind = K.Bit;
        else if (t == typeof(sbyte) || t == typeof(byte) || t == typeof(short) || t == typeof(ushort) || t == typeof(int)) kind = K.Int;
        else if (t == typeof(uint) || t == typeof(long) || t == typeof(ulong))
            kind = vals.All(v => Convert.ToDecimal(v) >= int.MinValue && Convert.ToDecimal(v) <= int.MaxValue) ? K.Int : K.BigInt;
        else if (t == typeof(float) || t == typeof(double)) kind = K.Float;
        else if (t == typeof(decimal))
        {
            kind = K.Decimal;
            scale = vals.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
        }
        else if (t == typeof(DateTime)) kind = K.DateTime;
        else if (t == typeof(byte[])) kind = vals.Any(v => ((byte[])v).Length > 8000) ? K.BinaryMax : K.Binary;
        else kind = vals.Any(v => Str(v).Length > 4000) ? K.NVarCharMax : K.NVarChar;
        return new Col { Name = name, Kind = kind, Scale = scale };
    }

    // Output parameters come back in the type the client declared.
    public static Col ForParam(RpcParam p, object value)
    {
        K kind = p.Type switch
        {
            0x26 => p.MaxLen == 8 ? K.BigInt : K.Int,
            0x68 => K.Bit,
            0x6D => K.Float,
            0x6A or 0x6C or 0x6E => K.Decimal,
            0x6F or 0x2A or 0x28 => K.DateTime,
            0xA5 or 0xAD => p.MaxLen == 0xFFFF ? K.BinaryMax : K.Binary,
            _ => p.MaxLen == 0xFFFF || (value != null && value is not DBNull && Str(value).Length > 4000) ? K.NVarCharMax : K.NVarChar,
        };
        return new Col { Name = p.Name, Kind = kind, Scale = p.Type == 0x6E ? 4 : p.Scale };
    }

    static string Str(object v) => v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

    public void TypeInfo(TdsWriter w)
    {
        switch (Kind)
        {
            case K.Int: w.B(0x26); w.B(4); break;
            case K.BigInt: w.B(0x26); w.B(8); break;
            case K.Bit: w.B(0x68); w.B(1); break;
            case K.Float: w.B(0x6D); w.B(8); break;
            // Decimal values always go out as precision 38 with the largest scale seen in the
            // column, where SQL Server sends the declared precision and scale.
            case K.Decimal: w.B(0x6A); w.B(17); w.B(38); w.B(Scale); break;
            // Every date or time value is sent as the 8-byte datetime type, rounded to 1/300
            // second, even where SQL Server would use date, time or datetime2.
            case K.DateTime: w.B(0x6F); w.B(8); break;
            // Text is always declared as nvarchar of 8000 bytes, or nvarchar(max) when a value is
            // longer than 4000 characters, whatever the source column's declared length or varchar
            // type.
            case K.NVarChar: w.B(0xE7); w.U16(8000); w.Bytes(Collation); break;
            case K.NVarCharMax: w.B(0xE7); w.U16(0xFFFF); w.Bytes(Collation); break;
            case K.Binary: w.B(0xA5); w.U16(8000); break;
            case K.BinaryMax: w.B(0xA5); w.U16(0xFFFF); break;
        }
    }

    public void Value(TdsWriter w, object v)
    {
        bool nul = v == null || v is DBNull;
        if (v is byte[] b && Kind != K.Binary && Kind != K.BinaryMax) v = Encoding.UTF8.GetString(b);
        var inv = CultureInfo.InvariantCulture;
        switch (Kind)
        {
            case K.Int: if (nul) w.B(0); else { w.B(4); w.I32(Convert.ToInt32(v, inv)); } break;
            case K.BigInt: if (nul) w.B(0); else { w.B(8); w.I64(Convert.ToInt64(v, inv)); } break;
            case K.Bit: if (nul) w.B(0); else { w.B(1); w.B(v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0) : Convert.ToBoolean(v, inv) ? 1 : 0); } break;
            case K.Float: if (nul) w.B(0); else { w.B(8); w.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, inv))); } break;
            case K.Decimal:
                if (nul) { w.B(0); break; }
                decimal dec = Math.Round(Convert.ToDecimal(v, inv), Scale);
                int[] bits = decimal.GetBits(Math.Abs(dec));
                var m = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                m *= BigInteger.Pow(10, Scale - ((bits[3] >> 16) & 0xFF));
                var mag = new byte[16];
                m.ToByteArray(isUnsigned: true).CopyTo(mag, 0);
                w.B(17); w.B(dec >= 0 ? 1 : 0); w.Bytes(mag);
                break;
            case K.DateTime:
                if (nul) { w.B(0); break; }
                var dt = Convert.ToDateTime(v, inv);
                uint ticks = (uint)Math.Min(25919999, Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                w.B(8); w.I32((dt.Date - new DateTime(1900, 1, 1)).Days); w.I32((int)ticks);
                break;
            case K.NVarChar: case K.Binary:
                if (nul) { w.U16(0xFFFF); break; }
                var bytes = Kind == K.Binary ? (byte[])v : Encoding.Unicode.GetBytes(Str(v));
                w.U16(bytes.Length); w.Bytes(bytes);
                break;
            default:
                if (nul) { w.I64(-1); break; }
                var data = Kind == K.BinaryMax ? (byte[])v : Encoding.Unicode.GetBytes(Str(v));
                w.I64(data.Length);
                if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); }
                w.I32(0);
                break;
        }
    }
}

// A TDS message being built; Send splits it into packets of the negotiated size.
class TdsWriter
{
    readonly MemoryStream ms = new();
    public void B(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => ms.Write(b);
    public void Append(TdsWriter t) => Bytes(t.ms.ToArray());
    public void BVarChar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void Token(int type, Action<TdsWriter> body)
    {
        var t = new TdsWriter();
        body(t);
        B(type); U16((int)t.ms.Length); Bytes(t.ms.ToArray());
    }

    public void EnvChange(int type, string now, string old) => Token(0xE3, t => { t.B(type); t.BVarChar(now); t.BVarChar(old); });
    public void Done(int token, int status, long count) { B(token); U16(status); U16(0); I64(count); }
    public void ReturnStatus(int value) { B(0x79); I32(value); }

    public void Error(int number, string message, int cls = 16)
    {
        if (message.Length > 4000) message = message.Substring(0, 4000);
        Token(0xAA, t =>
        {
            t.I32(number); t.B(1); t.B(cls);
            t.U16(message.Length); t.Bytes(Encoding.Unicode.GetBytes(message));
            t.BVarChar("SQLSTANDIN"); t.BVarChar(""); t.I32(1);
        });
    }

    public void Send(Stream stream, int packetSize)
    {
        var data = ms.ToArray();
        int off = 0, id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - off);
            stream.Write(new byte[] { 0x04, (byte)(off + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 });
            stream.Write(data, off, n);
            off += n;
        } while (off < data.Length);
    }
}
