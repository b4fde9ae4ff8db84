// TDS types: parameters read from an RPC, and result columns written back with the types their
// PostgreSQL columns declare.
using System.Numerics;
using System.Text;
using Npgsql;
using NpgsqlTypes;

static class Values
{
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);

    public static NpgsqlParameter Read(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
                reader.ReadByte();
                return Fixed(reader, length => length switch
                {
                    1 => (object)(short)reader.ReadByte(),
                    2 => reader.ReadInt16(),
                    4 => reader.ReadInt32(),
                    _ => reader.ReadInt64(),
                }, NpgsqlDbType.Integer, length => length == 8 ? NpgsqlDbType.Bigint : length < 4 ? NpgsqlDbType.Smallint : NpgsqlDbType.Integer);
            case 0x6D: // FLTN
                reader.ReadByte();
                return Fixed(reader, length => length == 4 ? (object)(double)reader.ReadSingle() : reader.ReadDouble(), NpgsqlDbType.Double, null);
            case 0x68: // BITN
                reader.ReadByte();
                return Fixed(reader, length => reader.ReadByte() != 0, NpgsqlDbType.Boolean, null);
            case 0x6F: // DATETIMN
                reader.ReadByte();
                return Fixed(reader, length => length == 4
                    ? Epoch.AddDays(reader.ReadUInt16()).AddMinutes(reader.ReadUInt16())
                    : Epoch.AddDays(reader.ReadInt32()).AddTicks((long)Math.Round(reader.ReadUInt32() * (TimeSpan.TicksPerSecond / 300.0))),
                    NpgsqlDbType.Timestamp, null);
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
                reader.ReadByte();
                reader.ReadByte();
                byte scale = reader.ReadByte();
                return Fixed(reader, length =>
                {
                    bool positive = reader.ReadByte() == 1;
                    var magnitude = new BigInteger(reader.ReadBytes(length - 1), isUnsigned: true);
                    decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                    return positive ? value : -value;
                }, NpgsqlDbType.Numeric, null);
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // BIGVARCHR
            case 0xAF: // BIGCHAR
                int max = reader.ReadUInt16();
                reader.ReadBytes(5);
                // Varchar and char parameters are always decoded as Latin-1 and the collation they
                // carry is skipped, where SQL Server uses that collation's code page.
                Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                byte[] bytes = max == 0xFFFF ? Plp(reader) : Short(reader);
                return new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Text, Value = bytes == null ? DBNull.Value : encoding.GetString(bytes) };
            default:
                // Parameter types not listed here, such as binary, GUID or date types other than
                // datetime, are refused, where SQL Server accepts them.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not served");
        }
    }

    static NpgsqlParameter Fixed(BinaryReader reader, Func<int, object> value, NpgsqlDbType type, Func<int, NpgsqlDbType> typeOf)
    {
        int length = reader.ReadByte();
        return new NpgsqlParameter
        {
            NpgsqlDbType = typeOf == null ? type : typeOf(length == 0 ? 4 : length),
            Value = length == 0 ? DBNull.Value : value(length),
        };
    }

    static byte[] Short(BinaryReader reader)
    {
        int length = reader.ReadUInt16();
        return length == 0xFFFF ? null : reader.ReadBytes(length);
    }

    static byte[] Plp(BinaryReader reader)
    {
        if (reader.ReadUInt64() == ulong.MaxValue)
        {
            return null;
        }
        var bytes = new MemoryStream();
        for (int chunk = reader.ReadInt32(); chunk > 0; chunk = reader.ReadInt32())
        {
            bytes.Write(reader.ReadBytes(chunk));
        }
        return bytes.ToArray();
    }

    /// <summary>A result column as TDS sends it: its type token, length and, for decimals, scale.</summary>
    public record Column(byte Type, byte Length, byte Scale);

    public static Column[] Columns(NpgsqlDataReader reader, Tokens answer)
    {
        var schema = reader.GetColumnSchema();
        var columns = new Column[reader.FieldCount];
        answer.Byte(0x81);
        answer.UShort(columns.Length);
        for (int i = 0; i < columns.Length; i++)
        {
            Type type = reader.GetFieldType(i);
            // Bigint columns are declared as 4-byte integers and any type not listed here as
            // nvarchar(max), where SQL Server declares each column with its own type.
            columns[i] = type == typeof(short) ? new Column(0x26, 2, 0)
                : type == typeof(int) || type == typeof(long) ? new Column(0x26, 4, 0)
                : type == typeof(double) ? new Column(0x6D, 8, 0)
                : type == typeof(float) ? new Column(0x6D, 4, 0)
                : type == typeof(bool) ? new Column(0x68, 1, 0)
                : type == typeof(DateTime) ? new Column(0x6F, 8, 0)
                : type == typeof(decimal) ? new Column(0x6A, 17, (byte)(schema[i].NumericScale ?? 10))
                : new Column(0xE7, 0, 0);
            answer.Int(0);
            answer.UShort(0x0001);
            answer.Byte(columns[i].Type);
            if (columns[i].Type == 0xE7)
            {
                answer.UShort(0xFFFF);
                answer.Bytes(Session.Collation);
            }
            else
            {
                answer.Byte(columns[i].Length);
                if (columns[i].Type == 0x6A)
                {
                    // Decimal columns always declare precision 38, and scale 10 when PostgreSQL
                    // reports none, instead of the column's own precision and scale.
                    answer.Byte(38);
                    answer.Byte(columns[i].Scale);
                }
            }
            answer.Bytes(Tokens.BVarChar(reader.GetName(i)));
        }
        return columns;
    }

    public static void Write(Tokens answer, Column column, object value)
    {
        if (column.Type == 0xE7)
        {
            if (value == null)
            {
                answer.Long(-1);
                return;
            }
            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            answer.Long(text.Length);
            if (text.Length > 0)
            {
                answer.Int(text.Length);
                answer.Bytes(text);
            }
            answer.Int(0);
            return;
        }
        if (value == null)
        {
            answer.Byte(0);
            return;
        }
        answer.Byte(column.Length);
        switch (column.Type)
        {
            case 0x26:
                if (column.Length == 2)
                {
                    answer.Bytes(BitConverter.GetBytes(Convert.ToInt16(value)));
                }
                else
                {
                    answer.Int(Convert.ToInt32(value));
                }
                break;
            case 0x6D:
                answer.Bytes(column.Length == 4 ? BitConverter.GetBytes((float)value) : BitConverter.GetBytes((double)value));
                break;
            case 0x68:
                answer.Byte((byte)((bool)value ? 1 : 0));
                break;
            case 0x6F:
                TimeSpan since = (DateTime)value - Epoch;
                answer.Int(since.Days);
                answer.Int((int)Math.Round((since - TimeSpan.FromDays(since.Days)).Ticks * 300.0 / TimeSpan.TicksPerSecond));
                break;
            case 0x6A:
                decimal number = (decimal)value;
                var scaled = new BigInteger(Math.Round(Math.Abs(number), column.Scale) * (decimal)BigInteger.Pow(10, column.Scale));
                answer.Byte((byte)(number < 0 ? 0 : 1));
                byte[] magnitude = new byte[16];
                scaled.TryWriteBytes(magnitude, out _, isUnsigned: true);
                answer.Bytes(magnitude);
                break;
        }
    }
}
