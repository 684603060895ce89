// 替身（stand-in）：SQL Server 无法在这里运行。这是一个只监听 127.0.0.1 的小型 TDS 服务器，
// 把程序经 System.Data.SqlClient 发来的每个存储过程调用（RPC），按同名存储过程在 MariaDB 上执行
// （通过 MySqlConnector，参数按名称传递），再把结果集、受影响行数和 MariaDB 的错误按 TDS 返回。
// 只实现程序用到的部分：见 shared/TDS-NOTES.md。
// 用法：TdsServer <端口> <MariaDB 连接字符串>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

class TdsServer
{
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // LCID 0x0804, Chinese_PRC_CI_AS
    static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
    static Encoding gbk;
    static string mariaDb;

    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        gbk = Encoding.GetEncoding(936);
        mariaDb = args[1];
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("TDS stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        MySqlConnection db = null;
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(stream, out type)) != null)
                {
                    MemoryStream answer = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(answer);
                    switch (type)
                    {
                        case 0x12: // PRELOGIN：只回答 ENCRYPTION = 不支持
                            w.Write(new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 });
                            break;
                        case 0x10: // LOGIN7
                            // The login message is never read, so any user name and password is
                            // accepted, whereas SQL Server checks them and rejects a bad login.
                            db = new MySqlConnection(mariaDb);
                            db.Open();
                            WriteLoginAck(w);
                            break;
                        case 0x03: // RPC
                            RunRpc(db, msg, w);
                            break;
                        // Any other message type, such as a SQL batch, runs nothing and only gets
                        // an empty DONE; SQL Server would execute the batch.
                        default:
                            WriteDone(w, 0xFD, 0, 0, 0);
                            break;
                    }
                    Send(stream, answer.ToArray());
                }
            }
        }
        catch (Exception e)
        {
            if (!(e is IOException)) Console.WriteLine(e);
        }
        finally
        {
            if (db != null) db.Dispose();
        }
    }

    // 读一个完整消息（可能由多个包组成），连接关闭时返回 null
    static byte[] ReadMessage(Stream s, out byte type)
    {
        MemoryStream msg = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFully(s, header)) return null;
            type = header[0];
            byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(s, body)) return null;
            msg.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return msg.ToArray();
        }
    }

    static bool ReadFully(Stream s, byte[] buf)
    {
        int got = 0;
        while (got < buf.Length)
        {
            int n = s.Read(buf, got, buf.Length - got);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    static void Send(Stream s, byte[] data)
    {
        const int max = 4096 - 8;
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            bool last = offset + n == data.Length;
            byte[] packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(data, offset, packet, 8, n);
            s.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < data.Length);
    }

    static void WriteLoginAck(BinaryWriter w)
    {
        w.Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05 });
        w.Write(Collation);
        w.Write((byte)0);
        byte[] name = Encoding.Unicode.GetBytes("TdsServer");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
        w.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
        w.Write((byte)(name.Length / 2));
        w.Write(name);
        w.Write(new byte[] { 0x01, 0x00, 0x00, 0x00 });
        WriteDone(w, 0xFD, 0, 0, 0);
    }

    static void WriteDone(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(curCmd);
        w.Write(count);
    }

    // RPC：ALL_HEADERS、过程名、选项，然后是参数
    static void RunRpc(MySqlConnection db, byte[] msg, BinaryWriter w)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(msg));
        r.BaseStream.Position = r.ReadUInt32();
        string procName = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
        r.ReadUInt16();
        MySqlCommand cmd = new MySqlCommand(procName, db);
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        while (r.BaseStream.Position < msg.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            // No values are ever sent back for parameters, so output parameters stay unset on the
            // client, unlike with SQL Server.
            r.ReadByte(); // 状态：只有输入参数
            cmd.Parameters.AddWithValue(name, ReadValue(r));
        }

        MemoryStream results = new MemoryStream();
        BinaryWriter rw = new BinaryWriter(results);
        try
        {
            int affected;
            using (MySqlDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount > 0) WriteResultSet(reader, rw);
                } while (reader.NextResult());
                affected = reader.RecordsAffected;
            }
            w.Write(results.ToArray());
            WriteDone(w, 0xFE, 0x10, 0xE0, Math.Max(affected, 0));
        }
        catch (MySqlException e)
        {
            // The error carries MariaDB's error number and text, so code that tests
            // SqlException.Number sees MariaDB numbers, not SQL Server ones.
            WriteError(w, e.Number, e.Message, procName);
            WriteDone(w, 0xFE, 0x02, 0xE0, 0);
        }
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            {
                r.ReadByte();
                byte len = r.ReadByte();
                switch (len)
                {
                    case 0: return DBNull.Value;
                    case 1: return r.ReadByte();
                    case 2: return r.ReadInt16();
                    case 4: return r.ReadInt32();
                    default: return r.ReadInt64();
                }
            }
            case 0x68: // BITN
                r.ReadByte();
                return r.ReadByte() == 0 ? (object)DBNull.Value : r.ReadByte() != 0;
            case 0x6F: // DATETIMN
            {
                r.ReadByte();
                if (r.ReadByte() == 0) return DBNull.Value;
                int days = r.ReadInt32();
                uint ticks = r.ReadUInt32();
                return BaseDate.AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
            }
            case 0xA7: // BIGVARCHAR：GBK
            case 0xE7: // NVARCHAR：UTF-16LE
            {
                r.ReadUInt16();
                r.ReadBytes(5);
                ushort len = r.ReadUInt16();
                if (len == 0xFFFF) return DBNull.Value;
                return (type == 0xA7 ? gbk : Encoding.Unicode).GetString(r.ReadBytes(len));
            }
            default:
                // Any other parameter type ends the whole connection, because only MySqlException
                // is caught in RunRpc; SQL Server accepts many more types, such as decimal.
                throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
        }
    }

    static void WriteResultSet(MySqlDataReader reader, BinaryWriter w)
    {
        int count = reader.FieldCount;
        byte[][] infos = new byte[count][];
        w.Write((byte)0x81);
        w.Write((ushort)count);
        for (int i = 0; i < count; i++)
        {
            infos[i] = TypeInfo(reader.GetFieldType(i));
            w.Write(0u);
            w.Write((ushort)0x0009);
            w.Write(infos[i]);
            byte[] name = Encoding.Unicode.GetBytes(reader.GetName(i));
            w.Write((byte)(name.Length / 2));
            w.Write(name);
        }
        long rows = 0;
        while (reader.Read())
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < count; i++) WriteValue(w, infos[i], reader.GetValue(i));
            rows++;
        }
        WriteDone(w, 0xFF, 0x11, 0xC1, rows);
    }

    static byte[] TypeInfo(Type t)
    {
        if (t == typeof(byte)) return new byte[] { 0x26, 1 };
        if (t == typeof(int) || t == typeof(short) || t == typeof(ushort) || t == typeof(sbyte)) return new byte[] { 0x26, 4 };
        if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return new byte[] { 0x26, 8 };
        if (t == typeof(bool)) return new byte[] { 0x68, 1 };
        if (t == typeof(DateTime)) return new byte[] { 0x6F, 8 };
        // Any column type not matched above, such as decimal or double, is sent as NVARCHAR text
        // through Convert.ToString, not as its SQL Server type.
        List<byte> info = new List<byte> { 0xE7, 0x40, 0x1F };
        info.AddRange(Collation);
        return info.ToArray();
    }

    static void WriteValue(BinaryWriter w, byte[] info, object value)
    {
        bool isNull = value is DBNull;
        if (info[0] == 0xE7)
        {
            if (isNull)
            {
                w.Write((ushort)0xFFFF);
                return;
            }
            byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
            w.Write((ushort)text.Length);
            w.Write(text);
            return;
        }
        if (isNull)
        {
            w.Write((byte)0);
            return;
        }
        w.Write(info[1]);
        if (info[0] == 0x68) w.Write((byte)(Convert.ToBoolean(value) ? 1 : 0));
        else if (info[0] == 0x6F)
        {
            DateTime d = (DateTime)value;
            w.Write((int)(d.Date - BaseDate).TotalDays);
            w.Write((uint)Math.Round((d - d.Date).TotalSeconds * 300));
        }
        else if (info[1] == 1) w.Write(Convert.ToByte(value));
        else if (info[1] == 4) w.Write(Convert.ToInt32(value));
        else w.Write(Convert.ToInt64(value));
    }

    static void WriteError(BinaryWriter w, int number, string message, string procName)
    {
        MemoryStream body = new MemoryStream();
        BinaryWriter b = new BinaryWriter(body);
        b.Write(number);
        b.Write((byte)1);
        b.Write((byte)16);
        b.Write((ushort)message.Length);
        b.Write(Encoding.Unicode.GetBytes(message));
        b.Write((byte)9);
        b.Write(Encoding.Unicode.GetBytes("TdsServer"));
        b.Write((byte)procName.Length);
        b.Write(Encoding.Unicode.GetBytes(procName));
        b.Write(1);
        w.Write((byte)0xAA);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }
}
