// Stand-in for SQL Server, which can't be had on this machine: a small TDS 7.4 server on
// 127.0.0.1 that keeps the database in a SQLite file (Database.cs). It speaks as much of the
// protocol as the collector's SqlClient uses: PRELOGIN (no encryption), LOGIN7 (any SQL login),
// SQL batches and RPC calls of the schema's stored procedures, answered with COLMETADATA, ROW,
// DONE and ERROR tokens.
//
// Usage: SqlServer PORT DATABASE_FILE SCHEMA_FILE
using System.Net;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn;

// Accepts connections only on the loopback address and serves each on its own background thread;
// all sessions share one Database, whose lock lets one statement run at a time, so concurrent
// clients run one after another here, where SQL Server would run them side by side.
int port = int.Parse(args[0]);
Database database = new(args[1], args[2]);
TcpListener listener = new(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, database {args[1]}");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, database).Run()) { IsBackground = true }.Start();
}

namespace SqlServerStandIn
{
    /// <summary>One client connection: reads TDS messages and answers each.</summary>
    class TdsSession
    {
        const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04;
        const int PacketSize = 4096;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly Database database;

        public TdsSession(TcpClient client, Database database)
        {
            this.client = client;
            stream = client.GetStream();
            this.database = database;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    (byte type, byte[] message) = ReadMessage();
                    Token reply = new();
                    switch (type)
                    {
                        case Prelogin:
                            reply.Bytes(PreloginReply());
                            break;
                        case Login7:
                            // Any LOGIN7 is accepted without reading its user, password or
                            // database, and the reply always names the same database, unlike SQL
                            // Server, which refuses a bad login with error 18456 and switches to
                            // the database the client asked for.
                            LoginReply(reply);
                            break;
                        case SqlBatch:
                            Batch(message, reply);
                            break;
                        case Rpc:
                            Call(message, reply);
                            break;
                        default:
                            Error(reply, 0xFD, new SqlError(40000, $"Unsupported TDS message type {type}."));
                            break;
                    }
                    Send(reply.ToArray());
                }
            }
            catch (Exception e) when (e is IOException or SocketException or EndOfStreamException)
            {
            }
            finally
            {
                client.Close();
            }
        }

        (byte, byte[]) ReadMessage()
        {
            MemoryStream message = new();
            byte type;
            bool last;
            do
            {
                byte[] header = ReadExactly(8);
                type = header[0];
                last = (header[1] & 0x01) != 0;
                int length = (header[2] << 8) | header[3];
                message.Write(ReadExactly(length - 8));
            }
            while (!last);
            return (type, message.ToArray());
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            stream.ReadExactly(buffer);
            return buffer;
        }

        void Send(byte[] payload)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + chunk == payload.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)((chunk + 8) & 0xFF);
                packet[6] = packetId++;
                Array.Copy(payload, offset, packet, 8, chunk);
                stream.Write(packet);
                offset += chunk;
            }
            while (offset < payload.Length);
        }

        /// <summary>VERSION, ENCRYPTION (not supported), INSTOPT, THREADID and MARS (off).</summary>
        static byte[] PreloginReply()
        {
            (byte Option, byte[] Data)[] options =
            {
                (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (0x01, new byte[] { 0x02 }),
                (0x02, new byte[] { 0x00 }),
                (0x03, Array.Empty<byte>()),
                (0x04, new byte[] { 0x00 }),
            };
            List<byte> head = new();
            List<byte> data = new();
            int offset = options.Length * 5 + 1;
            foreach ((byte option, byte[] bytes) in options)
            {
                head.Add(option);
                head.AddRange(new[] { (byte)((offset + data.Count) >> 8), (byte)((offset + data.Count) & 0xFF) });
                head.AddRange(new[] { (byte)(bytes.Length >> 8), (byte)(bytes.Length & 0xFF) });
                data.AddRange(bytes);
            }
            head.Add(0xFF);
            head.AddRange(data);
            return head.ToArray();
        }

        static void LoginReply(Token reply)
        {
            reply.EnvChange(1, Token.BVarChar("Database1"), Token.BVarChar("master"));
            reply.EnvChange(7, Token.BVarByte(Collation), Token.BVarByte(Array.Empty<byte>()));
            // The packet size is fixed at 4096, whatever the client asked for in LOGIN7, while SQL
            // Server adopts the requested size within its limits.
            reply.EnvChange(4, Token.BVarChar(PacketSize.ToString()), Token.BVarChar(PacketSize.ToString()));
            Token ack = new();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.Bytes(Token.BVarChar("SQL Server stand-in"));
            ack.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            reply.Byte(0xAD);
            reply.UShort(ack.Length);
            reply.Bytes(ack.ToArray());
            reply.Done(0xFD, 0, 0, 0);
        }

        void Batch(byte[] message, Token reply)
        {
            int start = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
            try
            {
                (List<ResultSet> results, int changed) = database.ExecuteBatch(sql, new List<(string, object)>());
                WriteResults(reply, results, changed, 0xFD);
            }
            catch (Exception e)
            {
                Error(reply, 0xFD, e);
            }
        }

        /// <summary>Each result set ends with a DONE counting its rows; the last DONE counts the rows changed.</summary>
        static void WriteResults(Token reply, List<ResultSet> results, int changed, byte doneToken)
        {
            foreach (ResultSet result in results)
            {
                WriteResult(reply, result);
                reply.Done(doneToken, (ushort)(DoneCount | DoneMore), 0xC1, result.Rows.Count);
            }
            reply.Done(doneToken, changed >= 0 && results.Count == 0 ? DoneCount : (ushort)0, 0, Math.Max(changed, 0));
        }

        void Call(byte[] message, Token reply)
        {
            try
            {
                Reader reader = new(message, BitConverter.ToInt32(message, 0));
                int nameLength = reader.UShort();
                string name = nameLength == 0xFFFF ? "#" + reader.UShort() : reader.Unicode(nameLength);
                reader.UShort();
                List<(string Name, object Value)> arguments = new();
                while (!reader.AtEnd)
                {
                    string parameter = reader.Unicode(reader.Byte());
                    // The status byte is skipped, so OUTPUT parameters are treated as input and no
                    // values come back for them, unlike SQL Server, which returns them in
                    // RETURNVALUE tokens.
                    reader.Byte();
                    arguments.Add((parameter, reader.Value()));
                }
                // Of the procedures called by number, only sp_executesql is handled; any other
                // number reaches ExecuteProcedure as a name such as #11 and fails with 2812, while
                // SQL Server runs its other system procedures too.
                if (name == "#10")
                {
                    // sp_executesql: the statement, its parameter declarations, then the parameters.
                    (List<ResultSet> results, int rows) = database.ExecuteBatch((string)arguments[0].Value, arguments.Skip(2).ToList());
                    WriteResults(reply, results, rows, 0xFF);
                }
                else
                {
                    int changed = database.ExecuteProcedure(name, arguments.ToDictionary(a => a.Name, a => a.Value, StringComparer.OrdinalIgnoreCase));
                    reply.Done(0xFF, DoneCount, 0xC5, changed);
                }
                reply.Byte(0x79);
                // The return status is always 0, where SQL Server reports the procedure's RETURN
                // value.
                reply.Int(0);
                reply.Done(0xFE, 0, 0xE0, 0);
            }
            catch (Exception e)
            {
                Error(reply, 0xFE, e);
            }
        }

        static void Error(Token reply, byte doneToken, Exception e)
        {
            int number = e is SqlError error ? error.Number : 50000;
            Token body = new();
            body.Int(number);
            body.Byte(1);
            body.Byte(16);
            body.UShort(e.Message.Length);
            body.Bytes(Encoding.Unicode.GetBytes(e.Message));
            body.Bytes(Token.BVarChar("stand-in"));
            body.Bytes(Token.BVarChar(""));
            body.Int(1);
            reply.Byte(0xAA);
            reply.UShort(body.Length);
            reply.Bytes(body.ToArray());
            reply.Done(doneToken, DoneError, 0, 0);
        }

        /// <summary>
        /// COLMETADATA and ROW tokens. Integer columns go as INTN(4), DATETIME columns as DATETIMN(8),
        /// everything else as NVARCHAR(4000).
        /// </summary>
        static void WriteResult(Token reply, ResultSet result)
        {
            reply.Byte(0x81);
            reply.UShort(result.Names.Count);
            for (int i = 0; i < result.Names.Count; i++)
            {
                reply.Int(0);
                reply.UShort(0x09);
                switch (Kind(result.Types[i]))
                {
                    case 'i':
                        reply.Byte(0x26);
                        reply.Byte(4);
                        break;
                    case 'd':
                        reply.Byte(0x6F);
                        reply.Byte(8);
                        break;
                    default:
                        reply.Byte(0xE7);
                        reply.UShort(8000);
                        reply.Bytes(Collation);
                        break;
                }
                reply.Bytes(Token.BVarChar(result.Names[i]));
            }
            foreach (object[] row in result.Rows)
            {
                reply.Byte(0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    object value = row[i] is DBNull ? null : row[i];
                    switch (Kind(result.Types[i]))
                    {
                        case 'i':
                            if (value == null)
                            {
                                reply.Byte(0);
                                break;
                            }
                            reply.Byte(4);
                            reply.Int(Convert.ToInt32(value));
                            break;
                        case 'd':
                            if (value == null)
                            {
                                reply.Byte(0);
                                break;
                            }
                            DateTime time = DateTime.Parse(Convert.ToString(value), System.Globalization.CultureInfo.InvariantCulture);
                            reply.Byte(8);
                            reply.Int((time.Date - new DateTime(1900, 1, 1)).Days);
                            reply.Int((int)Math.Round(time.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                            break;
                        default:
                            if (value == null)
                            {
                                reply.UShort(0xFFFF);
                                break;
                            }
                            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                            reply.UShort(text.Length);
                            reply.Bytes(text);
                            break;
                    }
                }
            }
        }

        static char Kind(string declaredType)
        {
            return declaredType.Contains("INT") ? 'i' : declaredType.Contains("DATE") ? 'd' : 's';
        }
    }

    /// <summary>Builds a token stream, little-endian as TDS wants it.</summary>
    class Token
    {
        readonly List<byte> bytes = new();

        public int Length => bytes.Count;

        public byte[] ToArray() => bytes.ToArray();

        public void Byte(int value) => bytes.Add((byte)value);

        public void Bytes(byte[] value) => bytes.AddRange(value);

        public void UShort(int value) => bytes.AddRange(BitConverter.GetBytes((ushort)value));

        public void Int(int value) => bytes.AddRange(BitConverter.GetBytes(value));

        public void Done(byte token, ushort status, ushort command, long count)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            bytes.AddRange(BitConverter.GetBytes(count));
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            UShort(1 + newValue.Length + oldValue.Length);
            Byte(type);
            Bytes(newValue);
            Bytes(oldValue);
        }

        public static byte[] BVarChar(string text)
        {
            return new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
        }

        public static byte[] BVarByte(byte[] data)
        {
            return new[] { (byte)data.Length }.Concat(data).ToArray();
        }
    }

    /// <summary>Reads the parameters of an RPC request.</summary>
    class Reader
    {
        readonly byte[] data;
        int position;

        public Reader(byte[] data, int position)
        {
            this.data = data;
            this.position = position;
        }

        public bool AtEnd => position >= data.Length;

        public byte Byte() => data[position++];

        public ushort UShort()
        {
            ushort value = BitConverter.ToUInt16(data, position);
            position += 2;
            return value;
        }

        public string Unicode(int characters)
        {
            string text = Encoding.Unicode.GetString(data, position, characters * 2);
            position += characters * 2;
            return text;
        }

        byte[] Take(int count)
        {
            byte[] value = data[position..(position + count)];
            position += count;
            return value;
        }

        /// <summary>A parameter's TYPE_INFO and value: the nvarchar, integer and date-time types.</summary>
        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0xE7:
                    UShort();
                    Take(5);
                    ushort length = UShort();
                    return length == 0xFFFF ? null : Encoding.Unicode.GetString(Take(length));
                case 0x26:
                    Byte();
                    byte[] integer = Take(Byte());
                    return integer.Length switch
                    {
                        0 => null,
                        4 => (long)BitConverter.ToInt32(integer),
                        _ => BitConverter.ToInt64(integer),
                    };
                case 0x6F:
                    Byte();
                    byte[] time = Take(Byte());
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(time, 0))
                        .AddTicks((long)Math.Round(BitConverter.ToUInt32(time, 4) * (double)TimeSpan.TicksPerSecond / 300));
                default:
                    throw new SqlError(8016, $"The parameter type 0x{type:X2} is not supported.");
            }
        }
    }
}
