// Stand-in for SQL Server: not the real server. It listens on 127.0.0.1:1433, speaks the part of TDS 7.4
// that the program's SqlClient uses (pre-login without encryption, login, SQL batch, sp_executesql RPC
// with nvarchar parameters, results, row counts, errors) and runs each statement as it was sent, with its
// parameters, on the SQLite database file named on the command line. A new file first gets src/SQLManager.sql.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    static class Program
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        static readonly byte[] ServerName = BVarChar("SqlServer stand-in");
        static SqliteConnection Database;

        static void Main(string[] args)
        {
            bool isNew = !File.Exists(args[0]);
            Database = new SqliteConnection("Data Source=" + args[0]);
            Database.Open();
            if (isNew)
            {
                new SqliteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "SQLManager.sql")), Database).ExecuteNonQuery();
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:1433, database " + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte type;
                        byte[] body = ReadMessage(stream, out type);
                        if (body == null)
                        {
                            return;
                        }
                        byte[] answer;
                        switch (type)
                        {
                            case 0x12:
                                answer = PreLogin();
                                break;
                            case 0x10:
                                // Login ignores the login record, so any user name, password and
                                // database are accepted and the database is always reported as
                                // SQLManager, while a real SQL Server checks the credentials and
                                // switches to the database asked for.
                                answer = Login();
                                break;
                            case 0x01:
                                answer = Batch(body);
                                break;
                            case 0x03:
                                answer = Rpc(body);
                                break;
                            default:
                                // Any other message type, such as an attention (cancel) request,
                                // ends the connection here, whereas a real SQL Server answers it.
                                return;
                        }
                        WriteMessage(stream, answer);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(stream, header))
                {
                    return null;
                }
                type = header[0];
                byte[] part = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, part))
                {
                    return null;
                }
                body.Write(part, 0, part.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return body.ToArray();
                }
            }
        }

        static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int count = stream.Read(buffer, read, buffer.Length - read);
                if (count == 0)
                {
                    return false;
                }
                read += count;
            }
            return true;
        }

        static void WriteMessage(Stream stream, byte[] body)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(4096 - 8, body.Length - offset);
                bool last = offset + size == body.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(body, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
            }
            while (offset < body.Length);
        }

        static byte[] PreLogin()
        {
            // Options: version, encryption (not supported), instance, thread id (empty), MARS; data after the 0xFF.
            byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            MemoryStream message = new MemoryStream();
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                message.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length }, 0, 5);
                offset += data[i].Length;
            }
            message.WriteByte(0xFF);
            foreach (byte[] option in data)
            {
                message.Write(option, 0, option.Length);
            }
            return message.ToArray();
        }

        static byte[] Login()
        {
            BinaryWriter answer = NewAnswer();
            EnvChange(answer, 1, BVarChar("SQLManager"), BVarChar(""));
            EnvChange(answer, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            answer.Write((byte)0xAD);
            answer.Write((ushort)(1 + 4 + ServerName.Length + 4));
            answer.Write(new byte[] { 1, 0x74, 0x00, 0x00, 0x04 });
            answer.Write(ServerName);
            answer.Write(new byte[] { 16, 0, 0, 0 });
            EnvChange(answer, 4, BVarChar("4096"), BVarChar("4096"));
            Done(answer, 0xFD, 0, 0);
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        static void EnvChange(BinaryWriter answer, byte type, byte[] newValue, byte[] oldValue)
        {
            answer.Write((byte)0xE3);
            answer.Write((ushort)(1 + newValue.Length + oldValue.Length));
            answer.Write(type);
            answer.Write(newValue);
            answer.Write(oldValue);
        }

        static byte[] Batch(byte[] body)
        {
            int allHeaders = BitConverter.ToInt32(body, 0);
            string statement = Encoding.Unicode.GetString(body, allHeaders, body.Length - allHeaders);
            // The batch text runs on SQLite rather than as Transact-SQL, so statements a real SQL
            // Server takes can fail or act otherwise here.
            return Execute(statement, new List<SqliteParameter>(), false);
        }

        static byte[] Rpc(byte[] body)
        {
            BinaryReader request = new BinaryReader(new MemoryStream(body), Encoding.Unicode);
            request.BaseStream.Position = request.ReadInt32();
            request.ReadUInt16(); // 0xFFFF: the procedure comes as an id
            request.ReadUInt16(); // 10: sp_executesql
            request.ReadUInt16(); // option flags
            string statement = null;
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            while (request.BaseStream.Position < body.Length)
            {
                string name = new string(request.ReadChars(request.ReadByte()));
                request.ReadByte(); // status
                // A real sp_executesql takes parameters of any type; this stub refuses anything
                // but nvarchar.
                if (request.ReadByte() != 0xE7)
                {
                    throw new IOException("Only nvarchar parameters are taken");
                }
                ushort maxLength = request.ReadUInt16();
                request.ReadBytes(5); // collation
                string value = maxLength == 0xFFFF ? ReadPlp(request) : ReadNVarChar(request);
                if (name.Length == 0)
                {
                    statement = statement ?? value; // the statement, then its declarations
                }
                else
                {
                    parameters.Add(new SqliteParameter(name, (object)value ?? DBNull.Value));
                }
            }
            return Execute(statement, parameters, true);
        }

        static string ReadNVarChar(BinaryReader request)
        {
            ushort length = request.ReadUInt16();
            return length == 0xFFFF ? null : Encoding.Unicode.GetString(request.ReadBytes(length));
        }

        static string ReadPlp(BinaryReader request)
        {
            if (request.ReadUInt64() == ulong.MaxValue)
            {
                return null;
            }
            MemoryStream value = new MemoryStream();
            for (uint chunk = request.ReadUInt32(); chunk != 0; chunk = request.ReadUInt32())
            {
                value.Write(request.ReadBytes((int)chunk), 0, (int)chunk);
            }
            return Encoding.Unicode.GetString(value.ToArray());
        }

        static byte[] Execute(string statement, List<SqliteParameter> parameters, bool isRpc)
        {
            BinaryWriter answer = NewAnswer();
            try
            {
                long count;
                lock (Database)
                {
                    count = Run(answer, statement, parameters);
                }
                if (isRpc)
                {
                    Done(answer, 0xFF, 0x0010, count);
                    answer.Write((byte)0x79);
                    answer.Write(0);
                    Done(answer, 0xFE, 0, 0);
                }
                else
                {
                    Done(answer, 0xFD, 0x0010, count);
                }
            }
            catch (Exception exception)
            {
                answer = NewAnswer();
                Error(answer, exception.Message);
                Done(answer, 0xFD, 0x0002, 0);
            }
            return ((MemoryStream)answer.BaseStream).ToArray();
        }

        static long Run(BinaryWriter answer, string statement, List<SqliteParameter> parameters)
        {
            using (SqliteCommand command = new SqliteCommand(statement, Database))
            {
                command.Parameters.AddRange(parameters);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        return reader.RecordsAffected;
                    }
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    bool[] isInteger = new bool[reader.FieldCount];
                    answer.Write((byte)0x81);
                    answer.Write((ushort)reader.FieldCount);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns are typed by their values, not their declarations: bigint only
                        // if every value is an integer or null and at least one is an integer,
                        // otherwise nvarchar of up to 8000 bytes, whereas a real SQL Server sends
                        // each column's declared type.
                        isInteger[i] = rows.TrueForAll(row => row[i] is long || row[i] is DBNull) && rows.Exists(row => row[i] is long);
                        answer.Write(0);
                        answer.Write((ushort)0x0001);
                        if (isInteger[i])
                        {
                            answer.Write(new byte[] { 0x26, 8 });
                        }
                        else
                        {
                            answer.Write((byte)0xE7);
                            answer.Write((ushort)8000);
                            answer.Write(Collation);
                        }
                        answer.Write(BVarChar(reader.GetName(i)));
                    }
                    foreach (object[] row in rows)
                    {
                        answer.Write((byte)0xD1);
                        for (int i = 0; i < row.Length; i++)
                        {
                            if (isInteger[i])
                            {
                                answer.Write((byte)(row[i] is DBNull ? 0 : 8));
                                if (row[i] is long value)
                                {
                                    answer.Write(value);
                                }
                            }
                            else if (row[i] is DBNull)
                            {
                                answer.Write((ushort)0xFFFF);
                            }
                            else
                            {
                                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i]));
                                answer.Write((ushort)text.Length);
                                answer.Write(text);
                            }
                        }
                    }
                    return rows.Count;
                }
            }
        }

        static void Error(BinaryWriter answer, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            answer.Write((byte)0xAA);
            answer.Write((ushort)(4 + 1 + 1 + 2 + text.Length + ServerName.Length + 1 + 4));
            answer.Write(50000);
            answer.Write((byte)1);
            answer.Write((byte)16);
            answer.Write((ushort)message.Length);
            answer.Write(text);
            answer.Write(ServerName);
            answer.Write((byte)0);
            answer.Write(1);
        }

        static void Done(BinaryWriter answer, byte token, ushort status, long count)
        {
            answer.Write(token);
            answer.Write(status);
            answer.Write((ushort)0);
            answer.Write(count);
        }

        static BinaryWriter NewAnswer()
        {
            return new BinaryWriter(new MemoryStream());
        }

        static byte[] BVarChar(string value)
        {
            byte[] bytes = new byte[1 + value.Length * 2];
            bytes[0] = (byte)value.Length;
            Encoding.Unicode.GetBytes(value, 0, value.Length, bytes, 1);
            return bytes;
        }
    }
}
