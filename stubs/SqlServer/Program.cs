// Stand-in for SQL Server, for LIBRARYPANEL's own use on this machine, where no SQL Server can be
// had. It speaks as much TDS (7.4) as the program's System.Data.SqlClient and LINQ to SQL send:
// PRELOGIN (no encryption), LOGIN7 (any login), SQL batches, RPC sp_executesql and the transaction
// manager's begin/commit/rollback. Each statement is translated by TSql.cs and run in
// SQLite through Microsoft.Data.Sqlite, one SQLite connection per client connection.
// Usage: SqlServer <port> <database file> [<T-SQL script run when the file is new>]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

string file = Path.GetFullPath(args[1]);
if (!File.Exists(file) && args.Length > 2)
{
    using var setup = new Session(file);
    foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(args[2]), @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
        setup.Run(batch, new Dictionary<string, object>());
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0] + ", data in " + file);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => { using var session = new Session(file); session.Serve(client); }) { IsBackground = true }.Start();
}

class Session : IDisposable
{
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    readonly SqliteConnection db;
    Stream stream;
    int packetSize = 4096;
    HashSet<string> textColumns;

    public Session(string file)
    {
        db = new SqliteConnection("Data Source=" + file);
        db.Open();
    }

    public void Dispose() => db.Dispose();

    public void Serve(TcpClient client)
    {
        stream = client.GetStream();
        try
        {
            for (byte[] message; (message = Read(out byte type)) != null;)
            {
                var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(r, w); break;
                    case 0x01: SkipHeaders(r); Run(Encoding.Unicode.GetString(r.ReadBytes(message.Length)), new Dictionary<string, object>(), w); break;
                    case 0x03: Rpc(r, w); break;
                    case 0x0E: Transaction(r, w); break;
                    default: throw new NotSupportedException("TDS message type " + type);
                }
                Send(((MemoryStream)w.BaseStream).ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        client.Close();
    }

    byte[] Read(out byte type)
    {
        var message = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(8);
            if (header == null) return null;
            type = header[0];
            message.Write(ReadExactly((header[2] << 8 | header[3]) - 8));
            if ((header[1] & 1) != 0) return message.ToArray();
        }
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
        return buffer;
    }

    void Send(byte[] data)
    {
        byte id = 1;
        for (int offset = 0; offset == 0 || offset < data.Length; id++)
        {
            int n = Math.Min(packetSize - 8, data.Length - offset), length = n + 8;
            bool last = offset + n == data.Length;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, id, 0 });
            stream.Write(data, offset, n);
            offset += n;
            if (last) break;
        }
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION at 11 (6 bytes), ENCRYPTION at 17 (1 byte: 2, not supported), terminator.
        w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 11, 0, 0x0B, 0xB8, 0, 0, 2 });
    }

    void Login(BinaryReader r, BinaryWriter w)
    {
        r.BaseStream.Position = 8;
        int requested = r.ReadInt32();
        r.BaseStream.Position = 68;
        int offset = r.ReadUInt16(), length = r.ReadUInt16();
        r.BaseStream.Position = offset;
        string database = length > 0 ? new string(r.ReadChars(length)) : "master";
        // Whatever database the login names is reported back as the current one, though every
        // session reads the single file given on the command line; SQL Server instead refuses a
        // login naming a database that does not exist.
        EnvChange(w, 1, B(database), B("master"));
        EnvChange(w, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
        EnvChange(w, 4, B(requested.ToString()), B(packetSize.ToString()));
        byte[] name = B("Microsoft SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
        w.Write(name);
        w.Write(new byte[] { 11, 0, 0x0B, 0xB8 }); // 11.0.3000: SQL Server 2012, LINQ to SQL's 2008 mode
        Done(w, 0xFD, 0, 0, 0);
        packetSize = requested;
    }

    /// <summary>A B_VARCHAR: a byte of length in characters, then UTF-16.</summary>
    static byte[] B(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    static void SkipHeaders(BinaryReader r) => r.BaseStream.Position = r.ReadInt32();

    void Transaction(BinaryReader r, BinaryWriter w)
    {
        SkipHeaders(r);
        int request = r.ReadUInt16();
        // Each transaction is given descriptor 1, whereas SQL Server hands every transaction a
        // descriptor of its own.
        byte[] id = BitConverter.GetBytes(1L);
        using (var cmd = db.CreateCommand())
        {
            // Any request other than begin (5) or commit (7), including a save point, is run as
            // ROLLBACK; SQL Server would keep a save point and roll nothing back.
            cmd.CommandText = request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK";
            cmd.ExecuteNonQuery();
        }
        if (request == 5) EnvChange(w, 8, new byte[] { 8 }.Concat(id).ToArray(), new byte[] { 0 });
        else EnvChange(w, (byte)(request == 7 ? 9 : 10), new byte[] { 0 }, new byte[] { 8 }.Concat(id).ToArray());
        Done(w, 0xFD, 0, 0, 0);
    }

    void Rpc(BinaryReader r, BinaryWriter w)
    {
        SkipHeaders(r);
        int nameLength = r.ReadUInt16();
        if (nameLength != 0xFFFF || r.ReadUInt16() != 10) throw new NotSupportedException("only sp_executesql is served");
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = new string(r.ReadChars(r.ReadByte()));
            r.ReadByte();
            values.Add(new KeyValuePair<string, object>(name, Value(r)));
        }
        Run((string)values[0].Value, values.Skip(2).ToDictionary(p => p.Key, p => p.Value), w, true);
    }

    /// <summary>A parameter's TYPE_INFO and value, as SQLite takes it (dates as text): the int,
    /// datetime, varchar and nvarchar that SqlClient sends for the program and LINQ to SQL.</summary>
    static object Value(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0x26 || type == 0x6F) // INTN, DATETIMN
        {
            r.ReadByte();
            int length = r.ReadByte();
            if (length == 0) return null;
            if (type == 0x6F) return Epoch.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() / 0.3)).ToString(DateFormat, CultureInfo.InvariantCulture);
            return length == 1 ? r.ReadByte() : length == 2 ? r.ReadInt16() : length == 4 ? r.ReadInt32() : r.ReadInt64();
        }
        if (type != 0xE7 && type != 0xA7) throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        r.ReadBytes(7); // maximum length, collation
        int size = r.ReadUInt16();
        if (size == 0xFFFF) return null;
        byte[] data = r.ReadBytes(size);
        return type == 0xE7 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
    }

    public void Run(string batch, Dictionary<string, object> parameters, BinaryWriter w = null, bool rpc = false)
    {
        w ??= new BinaryWriter(Stream.Null);
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        int status = 0;
        textColumns = null;
        try
        {
            foreach (List<string> statement in TSql.Statements(batch))
            {
                string verb = statement[0].ToUpperInvariant();
                ushort command = (ushort)(verb == "SELECT" ? 0xC1 : verb == "INSERT" ? 0xC3 : verb == "DELETE" ? 0xC4 : verb == "UPDATE" ? 0xC5 : 0);
                using var cmd = db.CreateCommand();
                cmd.CommandText = TSql.Translate(statement, TextColumn, p => parameters.TryGetValue(p, out object v) && v is string);
                foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                using SqliteDataReader reader = cmd.ExecuteReader();
                if (reader.FieldCount > 0) Done(w, done, 0x11, command, Rows(reader, w));
                else Done(w, done, (ushort)(command > 0xC1 ? 0x11 : 0x01), command, Math.Max(reader.RecordsAffected, 0));
            }
        }
        catch (Exception e)
        {
            if (w.BaseStream == Stream.Null) throw;
            status = 2;
            byte[] text = Encoding.Unicode.GetBytes(e.Message), server = B("SqlServer"), procedure = B("");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + procedure.Length + 4));
            // Every failure is reported as error 50000, state 1, severity 16, carrying SQLite's
            // message, whereas SQL Server reports each error's own number and severity; code
            // reading SqlException.Number sees 50000 here.
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)e.Message.Length);
            w.Write(text);
            w.Write(server);
            w.Write(procedure);
            w.Write(1);
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(status == 0 ? 0 : 1);
        }
        Done(w, (byte)(rpc ? 0xFE : 0xFD), (ushort)status, 0, 0);
    }

    bool TextColumn(string name)
    {
        if (textColumns == null)
        {
            textColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using var cmd = db.CreateCommand();
            cmd.CommandText = "SELECT p.name FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND (p.type LIKE '%CHAR%' OR p.type LIKE '%TEXT%')";
            using var reader = cmd.ExecuteReader();
            while (reader.Read()) textColumns.Add(reader.GetString(0));
        }
        return textColumns.Contains(name);
    }

    /// <summary>COLMETADATA and a ROW a row; returns the row count. A column's SQL type comes from
    /// its declared type, else from its first value (SQLite names a null or no value BLOB):
    /// integers as int, dates as datetime, the rest as nvarchar.</summary>
    static long Rows(SqliteDataReader reader, BinaryWriter w)
    {
        int n = reader.FieldCount;
        var rows = new List<object[]>();
        var types = new string[n];
        for (int i = 0; i < n; i++)
            types[i] = reader.GetDataTypeName(i) is var type && type == "BLOB" ? null : type.ToUpperInvariant();
        while (reader.Read())
        {
            var row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
            for (int i = 0; i < n; i++)
                if (types[i] == null && row[i] != DBNull.Value) types[i] = reader.GetDataTypeName(i).ToUpperInvariant();
        }
        w.Write((byte)0x81);
        w.Write((ushort)n);
        var kinds = new byte[n];
        for (int i = 0; i < n; i++)
        {
            string type = types[i] ?? "INT";
            // Only three column types are ever described: declared bit, decimal, char and varchar
            // columns all come back as nvarchar, and any integer as a 4-byte int, unlike SQL
            // Server, which describes each column by its declared type.
            kinds[i] = (byte)(type.Contains("INT") ? 0x26 : type.Contains("DATE") || type.Contains("TIME") ? 0x6F : 0xE7);
            w.Write(0);
            w.Write((ushort)1);
            w.Write(kinds[i]);
            if (kinds[i] == 0xE7)
            {
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            else w.Write((byte)(kinds[i] == 0x26 ? 4 : 8));
            w.Write(B(reader.GetName(i)));
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++)
            {
                object v = row[i];
                if (v == DBNull.Value)
                {
                    if (kinds[i] == 0xE7) w.Write((ushort)0xFFFF);
                    else w.Write((byte)0);
                }
                else if (kinds[i] == 0x26)
                {
                    w.Write((byte)4);
                    w.Write(System.Convert.ToInt32(v, CultureInfo.InvariantCulture));
                }
                else if (kinds[i] == 0x6F)
                {
                    // SQL Server's datetime counts days from 1900 and 1/300 seconds, so a date read
                    // here and sent back matches the stored text.
                    DateTime date = DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                    long ticks = (long)(date - Epoch).TotalDays * 25920000 + (long)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
                    w.Write((byte)8);
                    w.Write((int)(ticks / 25920000));
                    w.Write((uint)(ticks % 25920000));
                }
                else
                {
                    byte[] data = Encoding.Unicode.GetBytes(System.Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.Write((ushort)data.Length);
                    w.Write(data);
                }
            }
        }
        return rows.Count;
    }
}
