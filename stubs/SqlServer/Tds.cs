// TDS 7.4 framing, tokens and value encodings for the SQL Server stand-in (server side only,
// only what Mono's System.Data.SqlClient needs; see shared/tds-notes.md).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class TdsType
{
    public const byte INTN = 0x26, BITN = 0x68, FLTN = 0x6D, DATETIMN = 0x6F, TIMEN = 0x29, DATEN = 0x28, DATETIME2N = 0x2A,
        DATETIMEOFFSETN = 0x2B, GUID = 0x24, DECIMALN = 0x6A, NUMERICN = 0x6C, MONEYN = 0x6E,
        NVARCHAR = 0xE7, NCHAR = 0xEF, VARCHAR = 0xA7, CHAR = 0xAF, VARBINARY = 0xA5, BINARY = 0xAD,
        NTEXT = 0x63, TEXT = 0x23, IMAGE = 0x22,
        INT1 = 0x30, BIT = 0x32, INT2 = 0x34, INT4 = 0x38, INT8 = 0x7F, FLT8 = 0x3E, FLT4 = 0x3B, DATETIME = 0x3D, DATETIM4 = 0x3A,
        MONEY = 0x3C, MONEY4 = 0x7A, NULL = 0x1F;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
}

/// <summary>Reads whole TDS messages (all packets up to EOM) from a socket stream.</summary>
sealed class TdsReader
{
    readonly Stream _s;
    public TdsReader(Stream s) { _s = s; }

    /// <summary>Returns (type, status of first packet, payload) or null on EOF.</summary>
    public (byte Type, byte Status, byte[] Data)? ReadMessage()
    {
        var ms = new MemoryStream();
        byte type = 0, firstStatus = 0; bool first = true;
        var hdr = new byte[8];
        while (true)
        {
            if (!ReadExact(hdr, 8)) return null;
            int len = (hdr[2] << 8) | hdr[3];
            if (len < 8) throw new IOException("bad TDS packet length " + len);
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return null;
            if (first) { type = hdr[0]; firstStatus = hdr[1]; first = false; }
            ms.Write(body);
            if ((hdr[1] & 0x01) != 0) break;
        }
        return (type, firstStatus, ms.ToArray());
    }

    bool ReadExact(byte[] buf, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r = _s.Read(buf, got, n - got);
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }
}

/// <summary>Builds a server response (token stream) and sends it as type-0x04 packets.</summary>
sealed class TdsWriter
{
    readonly MemoryStream _ms = new();
    int _lastDoneStatusPos = -1;
    public const int PacketSize = 4096;

    public void B(byte b) => _ms.WriteByte(b);
    public void Bytes(byte[] b) => _ms.Write(b);
    public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); _ms.Write(b); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); _ms.Write(b); }
    public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); _ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); _ms.Write(b); }
    public void BVarchar(string s) { B((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarchar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public long Length => _ms.Length;

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        B(token);
        _lastDoneStatusPos = (int)_ms.Length;
        U16(status); U16(curCmd); I64(count);
    }
    public const ushort DONE_MORE = 0x01, DONE_ERROR = 0x02, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
    public const byte TOK_DONE = 0xFD, TOK_DONEPROC = 0xFE, TOK_DONEINPROC = 0xFF;

    /// <summary>Clears DONE_MORE on the last DONE written (the final one must not have it).</summary>
    public void FinishLastDone()
    {
        if (_lastDoneStatusPos < 0) { Done(TOK_DONE, 0, 0, 0); return; }
        var buf = _ms.GetBuffer();
        buf[_lastDoneStatusPos] &= unchecked((byte)~DONE_MORE);
    }

    public void Error(int number, byte cls, string msg, byte state = 1)
    {
        if (msg.Length > 2000) msg = msg[..2000];
        var server = "standin";
        // The server name is always "standin", the procedure name is empty and the line number is
        // always 1, unlike SQL Server, which reports its real instance name and the failing line.
        int len = 4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4;
        B(0xAA); U16(len); I32(number); B(state); B(cls); UsVarchar(msg); BVarchar(server); BVarchar(""); I32(1);
    }

    public void EnvChange(byte type, byte[] newVal, byte[] oldVal)
    {
        B(0xE3); U16(1 + 1 + newVal.Length + 1 + oldVal.Length);
        B(type); B((byte)newVal.Length); Bytes(newVal); B((byte)oldVal.Length); Bytes(oldVal);
    }
    public void EnvChangeStr(byte type, string nv, string ov)
    {
        var n = Encoding.Unicode.GetBytes(nv); var o = Encoding.Unicode.GetBytes(ov);
        B(0xE3); U16(1 + 1 + n.Length + 1 + o.Length); B(type); B((byte)nv.Length); Bytes(n); B((byte)ov.Length); Bytes(o);
    }

    public void Send(Stream s, byte type = 0x04)
    {
        var data = _ms.GetBuffer(); int total = (int)_ms.Length, off = 0; byte id = 1;
        var pkt = new byte[PacketSize];
        do
        {
            int chunk = Math.Min(PacketSize - 8, total - off);
            bool last = off + chunk >= total;
            pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
            pkt[2] = (byte)((chunk + 8) >> 8); pkt[3] = (byte)(chunk + 8);
            pkt[4] = 0; pkt[5] = 0x33; pkt[6] = id++; pkt[7] = 0;
            Buffer.BlockCopy(data, off, pkt, 8, chunk);
            s.Write(pkt, 0, chunk + 8);
            off += chunk;
        } while (off < total);
        s.Flush();
    }

    // ------------------------------------------------------------ result sets
    /// <summary>Writes COLMETADATA for columns of the given T-SQL types (always nullable N-types).</summary>
    public void ColMetadata(IList<(string Name, string Type, bool Max)> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var (name, type, max) in cols)
        {
            // A user type of 0 and flags of 0x0009 are sent for every column, so each column is
            // reported as nullable whatever the real column allows.
            U32(0); U16(0x0009);
            switch (type)
            {
                case "bigint": B(TdsType.INTN); B(8); break;
                case "int": B(TdsType.INTN); B(4); break;
                case "smallint": B(TdsType.INTN); B(2); break;
                case "tinyint": B(TdsType.INTN); B(1); break;
                case "bit": B(TdsType.BITN); B(1); break;
                case "float": B(TdsType.FLTN); B(8); break;
                case "real": B(TdsType.FLTN); B(4); break;
                case "datetime": B(TdsType.DATETIMN); B(8); break;
                case "date": B(TdsType.DATEN); break;
                case "time": B(TdsType.TIMEN); B(7); break;
                case "uniqueidentifier": B(TdsType.GUID); B(16); break;
                case "varbinary": B(TdsType.VARBINARY); U16(max ? 0xFFFF : 8000); break;
                default: B(TdsType.NVARCHAR); U16(max ? 0xFFFF : 8000); Bytes(TdsType.Collation); break;
            }
            BVarchar(name.Length > 255 ? name[..255] : name);
        }
    }

    static readonly DateTime Epoch1900 = new(1900, 1, 1);

    /// <summary>Writes one already-converted value (see Engine.ToTds) for the column type.</summary>
    public void Value(string type, bool max, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (type)
        {
            case "bigint": if (isNull) B(0); else { B(8); I64((long)v); } break;
            case "int": if (isNull) B(0); else { B(4); I32((int)v); } break;
            case "smallint": if (isNull) B(0); else { B(2); U16((ushort)(short)v); } break;
            case "tinyint": if (isNull) B(0); else { B(1); B((byte)v); } break;
            case "bit": if (isNull) B(0); else { B(1); B((bool)v ? (byte)1 : (byte)0); } break;
            case "float": if (isNull) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits((double)v)); } break;
            case "real": if (isNull) B(0); else { B(4); I32(BitConverter.SingleToInt32Bits((float)v)); } break;
            case "datetime":
                if (isNull) B(0);
                else
                {
                    var d = (DateTime)v;
                    int days = (int)(d.Date - Epoch1900).TotalDays;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); U32((uint)ticks);
                }
                break;
            case "date":
                if (isNull) B(0);
                else { int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays; B(3); B((byte)days); B((byte)(days >> 8)); B((byte)(days >> 16)); }
                break;
            case "time":
                if (isNull) B(0);
                else { long t = ((TimeSpan)v).Ticks; B(5); for (int i = 0; i < 5; i++) B((byte)(t >> (8 * i))); }
                break;
            case "uniqueidentifier": if (isNull) B(0); else { B(16); Bytes(((Guid)v).ToByteArray()); } break;
            case "varbinary":
                WriteBytesValue(isNull ? null : (byte[])v, max); break;
            default:
                WriteBytesValue(isNull ? null : Encoding.Unicode.GetBytes((string)v), max); break;
        }
    }

    void WriteBytesValue(byte[] b, bool max)
    {
        if (!max) { if (b == null) U16(0xFFFF); else { U16(b.Length); Bytes(b); } return; }
        if (b == null) { I64(-1); return; }
        I64(b.Length);
        if (b.Length > 0) { U32((uint)b.Length); Bytes(b); }
        U32(0);
    }
}

/// <summary>Parses request payloads: ALL_HEADERS, RPC parameters.</summary>
sealed class PayloadReader
{
    readonly byte[] _b; public int Pos;
    public PayloadReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }
    public bool End => Pos >= _b.Length;
    public byte U8() => _b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(_b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(_b.AsSpan(Pos)); Pos += 4; return v; }
    public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(_b.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(_b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Take(int n) { var r = _b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string UStr(int chars) { var s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }

    /// <summary>Skips ALL_HEADERS and returns the transaction descriptor found in it (0 if none).</summary>
    public long AllHeaders()
    {
        if (_b.Length < 4) return 0;
        int total = BinaryPrimitives.ReadInt32LittleEndian(_b.AsSpan(Pos));
        if (total < 4 || total > _b.Length) return 0; // no ALL_HEADERS
        int end = Pos + total; long tx = 0; int p = Pos + 4;
        while (p + 6 <= end)
        {
            int hl = BinaryPrimitives.ReadInt32LittleEndian(_b.AsSpan(p));
            int ht = BinaryPrimitives.ReadUInt16LittleEndian(_b.AsSpan(p + 4));
            if (ht == 2 && hl >= 14) tx = BinaryPrimitives.ReadInt64LittleEndian(_b.AsSpan(p + 6));
            if (hl <= 0) break;
            p += hl;
        }
        Pos = end;
        return tx;
    }

    /// <summary>Reads TYPE_INFO + value of one RPC parameter; returns the .NET value (null for NULL) and T-SQL type name.</summary>
    public (object Value, string Type) TypedValue()
    {
        byte t = U8();
        switch (t)
        {
            case TdsType.NULL: return (null, "nvarchar");
            case TdsType.INT1: return (U8(), "tinyint");
            case TdsType.BIT: return (U8() != 0, "bit");
            case TdsType.INT2: return ((short)U16(), "smallint");
            case TdsType.INT4: return (I32(), "int");
            case TdsType.INT8: return (I64(), "bigint");
            case TdsType.FLT8: return (BitConverter.Int64BitsToDouble(I64()), "float");
            case TdsType.FLT4: return (BitConverter.Int32BitsToSingle(I32()), "real");
            case TdsType.DATETIME: return (ReadDateTime(8), "datetime");
            case TdsType.DATETIM4: return (ReadDateTime(4), "datetime");
            // Money, smallmoney, decimal and numeric parameters are all given the type name
            // "float" here, unlike SQL Server, which keeps the exact money or decimal type of the
            // parameter.
            case TdsType.MONEY: return (ReadMoney(8), "float");
            case TdsType.MONEY4: return (ReadMoney(4), "float");
            case TdsType.INTN:
            {
                U8(); int len = U8();
                return len switch { 0 => (null, "bigint"), 1 => (U8(), "tinyint"), 2 => ((short)U16(), "smallint"), 4 => (I32(), "int"), _ => (I64(), "bigint") };
            }
            case TdsType.BITN: { U8(); int len = U8(); return len == 0 ? (null, "bit") : (U8() != 0, "bit"); }
            case TdsType.FLTN:
            {
                U8(); int len = U8();
                return len switch { 0 => (null, "float"), 4 => (BitConverter.Int32BitsToSingle(I32()), "real"), _ => (BitConverter.Int64BitsToDouble(I64()), "float") };
            }
            case TdsType.MONEYN: { U8(); int len = U8(); return len == 0 ? (null, "float") : (ReadMoney(len), "float"); }
            case TdsType.DATETIMN: { U8(); int len = U8(); return len == 0 ? (null, "datetime") : (ReadDateTime(len), "datetime"); }
            case TdsType.DATEN: { int len = U8(); return len == 0 ? (null, "date") : (DateTime.MinValue.AddDays(ReadUInt(3)), "date"); }
            case TdsType.TIMEN:
            {
                int scale = U8(); int len = U8();
                if (len == 0) return (null, "time");
                return (new TimeSpan(ScaleTicks(ReadUInt(len), scale)), "time");
            }
            case TdsType.DATETIME2N:
            {
                int scale = U8(); int len = U8();
                if (len == 0) return (null, "datetime");
                long tt = ScaleTicks(ReadUInt(len - 3), scale); long days = ReadUInt(3);
                return (DateTime.MinValue.AddDays(days).AddTicks(tt), "datetime");
            }
            case TdsType.DATETIMEOFFSETN:
            {
                int scale = U8(); int len = U8();
                if (len == 0) return (null, "datetime");
                long tt = ScaleTicks(ReadUInt(len - 5), scale); long days = ReadUInt(3); short off = (short)U16();
                return (DateTime.MinValue.AddDays(days).AddTicks(tt).AddMinutes(off), "datetime");
            }
            case TdsType.GUID: { U8(); int len = U8(); return len == 0 ? (null, "uniqueidentifier") : (new Guid(Take(16)), "uniqueidentifier"); }
            case TdsType.DECIMALN: case TdsType.NUMERICN:
            {
                U8(); U8(); int scale = U8(); int len = U8();
                if (len == 0) return (null, "float");
                byte sign = U8(); var mag = Take(len - 1);
                var big = new System.Numerics.BigInteger(mag.Concat(new byte[] { 0 }).ToArray());
                decimal d = (decimal)big; for (int i = 0; i < scale; i++) d /= 10;
                return (sign == 0 ? -d : d, "float");
            }
            case TdsType.NVARCHAR: case TdsType.NCHAR: case TdsType.VARCHAR: case TdsType.CHAR:
            {
                int max = U16(); Take(5);
                bool uni = t is TdsType.NVARCHAR or TdsType.NCHAR;
                byte[] data = max == 0xFFFF ? ReadPlp() : ReadShortLen();
                if (data == null) return (null, "nvarchar");
                return (uni ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data), "nvarchar");
            }
            case TdsType.VARBINARY: case TdsType.BINARY:
            {
                int max = U16();
                byte[] data = max == 0xFFFF ? ReadPlp() : ReadShortLen();
                return (data, "varbinary");
            }
            case TdsType.NTEXT: case TdsType.TEXT: case TdsType.IMAGE:
            {
                U32(); if (t != TdsType.IMAGE) Take(5);
                uint len = U32();
                if (len == 0xFFFFFFFF) return (null, t == TdsType.IMAGE ? "varbinary" : "nvarchar");
                var data = Take((int)len);
                if (t == TdsType.IMAGE) return (data, "varbinary");
                return (t == TdsType.NTEXT ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data), "nvarchar");
            }
            default: throw new SqlError($"Stand-in: unsupported parameter type 0x{t:X2}");
        }
    }

    static long ScaleTicks(long v, int scale) { for (int i = scale; i < 7; i++) v *= 10; for (int i = 7; i < scale; i++) v /= 10; return v; }
    long ReadUInt(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)U8() << (8 * i); return v; }
    double ReadMoney(int len)
    {
        if (len == 4) return I32() / 10000.0;
        long hi = I32(); long lo = U32(); return ((hi << 32) | lo) / 10000.0;
    }
    DateTime ReadDateTime(int len)
    {
        if (len == 4) { int days = U16(); int mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
        int d = I32(); uint ticks = U32();
        return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10.0 / 3.0));
    }
    byte[] ReadShortLen() { int len = U16(); return len == 0xFFFF ? null : Take(len); }
    byte[] ReadPlp()
    {
        ulong total = (ulong)I64();
        if (total == 0xFFFFFFFFFFFFFFFF) return null;
        var ms = new MemoryStream();
        while (true) { uint chunk = U32(); if (chunk == 0) break; ms.Write(_b, Pos, (int)chunk); Pos += (int)chunk; }
        return ms.ToArray();
    }
}
