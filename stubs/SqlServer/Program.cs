// Stand-in for SQL Server, which these machines cannot have. It speaks SQL Server's wire protocol
// (TDS 7.4) on 127.0.0.1:1433, as far as Mono's SqlClient uses it, and hands each statement,
// rewritten from T-SQL (TSql.cs), to this machine's PostgreSQL through Npgsql. The database named
// at login is the PostgreSQL database of the same name in lower case.
//   SqlServer                      serve
//   SqlServer -d DB -i script.sql  run a T-SQL script against DB, as `sqlcmd -i` would
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

static class Program
{
    public static string Connect(string database)
    {
        string host = Environment.GetEnvironmentVariable("PGHOST") ?? "/var/run/postgresql";
        return "Host=" + host + ";Username=" + Environment.UserName + ";Database=" + database.ToLowerInvariant();
    }

    static int Main(string[] args)
    {
        if (args.Length == 4 && args[0] == "-d" && args[2] == "-i")
        {
            using var connection = new NpgsqlConnection(Connect(args[1]));
            connection.Open();
            string script = File.ReadAllText(args[3]);
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                foreach (string statement in TSql.Split(batch))
                {
                    using var command = new NpgsqlCommand(TSql.Rewrite(statement), connection);
                    command.ExecuteNonQuery();
                }
            }
            return 0;
        }
        var listener = new TcpListener(IPAddress.Loopback, 1433);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

class Session
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static long transactions;
    readonly TcpClient client;
    readonly Stream stream;
    NpgsqlConnection pg;
    NpgsqlTransaction transaction;
    byte[] descriptor = new byte[8];
    byte packetId;

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, reset, message) = Receive();
                // A reset flag only rolls back this session's open transaction, where SQL Server
                // also clears the rest of the session state, such as temporary tables and SET
                // options.
                if (reset && transaction != null)
                {
                    transaction.Rollback();
                    transaction = null;
                }
                var answer = new Tokens();
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(answer); break;
                        case 0x10: Login(message, answer); break;
                        case 0x01: Batch(message, answer); break;
                        case 0x03: Rpc(message, answer); break;
                        case 0x0E: TransactionManager(message, answer); break;
                        case 0x06: answer.Done(0xFD, 0x20, 0); break;
                        default: throw new InvalidOperationException("TDS packet type " + type + " is not served");
                    }
                }
                catch (Exception e) when (e is PostgresException || e is InvalidOperationException || e is NotSupportedException)
                {
                    answer = new Tokens();
                    answer.Error(e is PostgresException p ? p.MessageText : e.Message);
                }
                Send(answer.ToArray());
            }
        }
        catch (EndOfStreamException)
        {
        }
        catch (IOException)
        {
        }
        finally
        {
            pg?.Dispose();
            client.Close();
        }
    }

    (byte type, bool reset, byte[] message) Receive()
    {
        var message = new MemoryStream();
        byte type = 0;
        bool reset = false;
        var header = new byte[8];
        while (true)
        {
            stream.ReadExactly(header);
            type = header[0];
            reset |= (header[1] & 0x18) != 0;
            int length = (header[2] << 8) | header[3];
            var body = new byte[length - 8];
            stream.ReadExactly(body);
            message.Write(body);
            if ((header[1] & 0x01) != 0)
            {
                return (type, reset, message.ToArray());
            }
        }
    }

    void Send(byte[] data)
    {
        const int size = 4096;
        int at = 0;
        do
        {
            int chunk = Math.Min(size - 8, data.Length - at);
            bool last = at + chunk == data.Length;
            int length = chunk + 8;
            stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)(length >> 8), (byte)length, 0, 0, ++packetId, 0 });
            stream.Write(data, at, chunk);
            at += chunk;
        } while (at < data.Length);
        stream.Flush();
    }

    static void PreLogin(Tokens answer)
    {
        // No TLS handshake is ever served, so the login and everything after it travel
        // unencrypted, where SQL Server can encrypt the login or the whole connection.
        byte[] options = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 4, 0x04, 0, 38, 0, 1, 0xFF };
        answer.Bytes(options);
        answer.Bytes(new byte[] { 11, 0, 0x08, 0x34, 0, 0 }); // version 11.0.2100
        answer.Bytes(new byte[] { 0x02, 0x00, 0, 0, 0, 0, 0x00 }); // encryption not supported, instance, thread, MARS off
    }

    /// <summary>
    /// Only the database name is read from the login message; the user name and password are
    /// ignored and every login succeeds, where SQL Server checks them.
    /// </summary>
    void Login(byte[] message, Tokens answer)
    {
        int offset = BitConverter.ToUInt16(message, 68);
        int length = BitConverter.ToUInt16(message, 70);
        string database = Encoding.Unicode.GetString(message, offset, length * 2);
        pg = new NpgsqlConnection(Program.Connect(database));
        pg.Open();
        answer.EnvChange(1, Tokens.BVarChar(database), Tokens.BVarChar("master"));
        answer.EnvChange(7, Tokens.BVarByte(Collation), new byte[] { 0 });
        var ack = new Tokens();
        ack.Byte(1);
        ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Bytes(Tokens.BVarChar("Microsoft SQL Server"));
        ack.Bytes(new byte[] { 11, 0, 0x08, 0x34 });
        answer.Byte(0xAD);
        answer.UShort(ack.Length);
        answer.Bytes(ack.ToArray());
        answer.EnvChange(4, Tokens.BVarChar("4096"), Tokens.BVarChar("4096"));
        answer.Done(0xFD, 0, 0);
    }

    static int SkipHeaders(byte[] message) => BitConverter.ToInt32(message, 0);

    void Batch(byte[] message, Tokens answer)
    {
        int at = SkipHeaders(message);
        Execute(Encoding.Unicode.GetString(message, at, message.Length - at), new List<NpgsqlParameter>(), answer, 0xFD);
        answer.Done(0xFD, 0, 0);
    }

    void Rpc(byte[] message, Tokens answer)
    {
        var reader = new BinaryReader(new MemoryStream(message));
        reader.BaseStream.Position = SkipHeaders(message);
        int nameLength = reader.ReadUInt16();
        int procedure = nameLength == 0xFFFF ? reader.ReadUInt16() : -1;
        string name = procedure < 0 ? Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2)) : null;
        // Only sp_executesql is run. SQL Server also runs stored procedures and other system
        // procedures such as sp_prepare, which here throw NotSupportedException and come back as
        // an error.
        if (procedure != 10 && name != "sp_executesql")
        {
            throw new NotSupportedException("only sp_executesql is served, not " + (name ?? procedure.ToString()));
        }
        reader.ReadUInt16();
        string statement = null;
        var parameters = new List<NpgsqlParameter>();
        for (int index = 0; reader.BaseStream.Position < message.Length; index++)
        {
            string parameterName = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte();
            NpgsqlParameter parameter = Values.Read(reader);
            if (index == 0)
            {
                statement = (string)parameter.Value;
            }
            else if (index > 1)
            {
                parameter.ParameterName = parameterName.TrimStart('@');
                parameters.Add(parameter);
            }
        }
        Execute(statement, parameters, answer, 0xFF);
        answer.Byte(0x79);
        answer.Int(0);
        answer.Done(0xFE, 0, 0);
    }

    void Execute(string sql, List<NpgsqlParameter> parameters, Tokens answer, byte done)
    {
        foreach (string statement in TSql.Split(sql))
        {
            using var command = new NpgsqlCommand(TSql.Rewrite(statement), pg, transaction);
            Console.WriteLine(command.CommandText.Trim() + string.Concat(parameters.Select(p => " @" + p.ParameterName + "=" + p.Value)));
            foreach (NpgsqlParameter parameter in parameters)
            {
                command.Parameters.Add(parameter.Clone());
            }
            using NpgsqlDataReader reader = command.ExecuteReader();
            long rows = 0;
            if (reader.FieldCount > 0)
            {
                var columns = Values.Columns(reader, answer);
                while (reader.Read())
                {
                    answer.Byte(0xD1);
                    for (int i = 0; i < columns.Length; i++)
                    {
                        Values.Write(answer, columns[i], reader.IsDBNull(i) ? null : reader.GetValue(i));
                    }
                    rows++;
                }
            }
            else
            {
                rows = reader.RecordsAffected;
            }
            // SqlClient counts rows affected only where the command is not a SELECT (0xC1).
            answer.Done(done, (ushort)(0x01 | (rows >= 0 ? 0x10 : 0)), rows < 0 ? 0 : rows, (ushort)(reader.FieldCount > 0 ? 0xC1 : 0xC5));
        }
    }

    void TransactionManager(byte[] message, Tokens answer)
    {
        // Only begin, commit and rollback are served; other requests such as save points are
        // refused. Begin also ignores any isolation level or transaction name in the request,
        // where SQL Server honours both.
        int request = BitConverter.ToUInt16(message, SkipHeaders(message));
        if (request == 5)
        {
            transaction = pg.BeginTransaction();
            descriptor = BitConverter.GetBytes(Interlocked.Increment(ref transactions));
            answer.EnvChange(8, Tokens.BVarByte(descriptor), new byte[] { 0 });
        }
        else if (request == 7 || request == 8)
        {
            if (request == 7)
            {
                transaction?.Commit();
            }
            else
            {
                transaction?.Rollback();
            }
            transaction = null;
            answer.EnvChange((byte)(request == 7 ? 9 : 10), new byte[] { 0 }, Tokens.BVarByte(descriptor));
        }
        else
        {
            throw new NotSupportedException("transaction request " + request + " is not served");
        }
        answer.Done(0xFD, 0, 0);
    }
}

/// <summary>A TDS token stream being written.</summary>
class Tokens
{
    readonly MemoryStream data = new MemoryStream();

    public int Length => (int)data.Length;
    public byte[] ToArray() => data.ToArray();
    public void Byte(byte value) => data.WriteByte(value);
    public void Bytes(byte[] value) => data.Write(value);
    public void UShort(int value) => Bytes(BitConverter.GetBytes((ushort)value));
    public void Int(int value) => Bytes(BitConverter.GetBytes(value));
    public void Long(long value) => Bytes(BitConverter.GetBytes(value));

    public static byte[] BVarChar(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
    public static byte[] BVarByte(byte[] value) => new[] { (byte)value.Length }.Concat(value).ToArray();

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3);
        UShort(1 + newValue.Length + oldValue.Length);
        Byte(type);
        Bytes(newValue);
        Bytes(oldValue);
    }

    public void Done(byte token, ushort status, long rows, ushort command = 0xC1)
    {
        Byte(token);
        UShort(status);
        UShort(command);
        Long(rows);
    }

    public void Error(string text)
    {
        var body = new Tokens();
        // Every error carries the same fixed number, state, class, server name and line, whatever
        // PostgreSQL reported, where SQL Server gives each error its own number, severity and
        // line.
        body.Int(50000);
        body.Byte(1);
        body.Byte(16);
        body.UShort(text.Length);
        body.Bytes(Encoding.Unicode.GetBytes(text));
        body.Bytes(BVarChar("WELMETRA"));
        body.Byte(0);
        body.Int(1);
        Byte(0xAA);
        UShort(body.Length);
        Bytes(body.ToArray());
        Done(0xFD, 0x02, 0);
    }
}
