// Stand-in for the CodeBase dBASE library (CBase and the CodeBase calls) through which the
// service mirrors the customer list into a dBASE table. Only the calls the service makes are
// here: a table named by Use is read whole, its fields taken from the table's own header, and
// Close writes it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

public class Code4
{
    public int errorCode;
}

public class Data4
{
    public string fileName;
    public byte[] header;
    public int recordLength;
    public List<byte[]> records = new List<byte[]>();
    public Dictionary<string, int[]> fields = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, char> types = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
    public byte[] current;
}

public class CBase
{
    /// <summary>
    /// What Use returns when the table can't be opened.
    /// </summary>
    public const int r4noOpen = 70;
    private static readonly Encoding encoding = Encoding.GetEncoding(28591);
    public Code4 cbMain = new Code4();
    public Data4 data4;

    /// <summary>
    /// Opens name (name.dbf when it has no extension): the header, its field descriptors up to
    /// the 0x0D that ends them, and every record.
    /// </summary>
    public int Use(string name)
    {
        string fileName = Path.HasExtension(name) ? name : name + ".dbf";
        if (!File.Exists(fileName))
            return cbMain.errorCode = r4noOpen;
        byte[] file = File.ReadAllBytes(fileName);
        int count = BitConverter.ToInt32(file, 4);
        int headerLength = BitConverter.ToInt16(file, 8);
        data4 = new Data4();
        data4.fileName = fileName;
        data4.recordLength = BitConverter.ToInt16(file, 10);
        data4.header = new byte[headerLength];
        Array.Copy(file, data4.header, headerLength);
        int offset = 1;
        for (int pos = 32; pos + 32 <= headerLength && file[pos] != 0x0D; pos += 32)
        {
            string field = encoding.GetString(file, pos, 11).TrimEnd('\0', ' ');
            data4.fields[field] = new int[] { offset, file[pos + 16] };
            data4.types[field] = (char)file[pos + 11];
            offset += file[pos + 16];
        }
        for (int i = 0; i < count; i++)
        {
            byte[] record = new byte[data4.recordLength];
            Array.Copy(file, headerLength + i * data4.recordLength, record, 0, data4.recordLength);
            data4.records.Add(record);
        }
        return 0;
    }

    /// <summary>
    /// Puts a value into a field of the current record: text left-justified, numbers
    /// right-justified, dates as yyyyMMdd and logicals as T or F, cut to the field's width.
    /// </summary>
    public void replace(string field, object value)
    {
        int[] place;
        if (data4.current == null || !data4.fields.TryGetValue(field, out place))
            return;
        string text;
        if (value is DateTime)
            text = ((DateTime)value) == DateTime.MinValue ? "" : ((DateTime)value).ToString("yyyyMMdd");
        else if (value is bool)
            text = (bool)value ? "T" : "F";
        else
            text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        char type = data4.types[field];
        if (text.Length > place[1])
            text = text.Substring(0, place[1]);
        text = (type == 'N' || type == 'F') ? text.PadLeft(place[1]) : text.PadRight(place[1]);
        encoding.GetBytes(text, 0, place[1], data4.current, place[0]);
    }

    /// <summary>
    /// Writes the table back with its record count and the date of this update.
    /// </summary>
    public void Close(bool flush)
    {
        if (data4 == null)
            return;
        DateTime today = DateTime.Today;
        data4.header[1] = (byte)(today.Year - 1900);
        data4.header[2] = (byte)today.Month;
        data4.header[3] = (byte)today.Day;
        BitConverter.GetBytes(data4.records.Count).CopyTo(data4.header, 4);
        using (FileStream fs = new FileStream(data4.fileName, FileMode.Create, FileAccess.Write))
        {
            fs.Write(data4.header, 0, data4.header.Length);
            foreach (byte[] record in data4.records)
                fs.Write(record, 0, record.Length);
            fs.WriteByte(0x1A);
        }
        data4 = null;
    }
}

public static class CodeBase
{
    public static void code4errOff(Code4 code, int off)
    {
    }

    public static int code4errorCode(Code4 code, int newCode)
    {
        int old = code.errorCode;
        code.errorCode = newCode;
        return old;
    }

    /// <summary>
    /// The table is read whole and written back whole, so there is nothing else to lock.
    /// </summary>
    public static int d4lockFile(Data4 data)
    {
        return 0;
    }

    public static int d4recCountDo(Data4 data)
    {
        return data.records.Count;
    }

    /// <summary>
    /// Removes the records from first to last, counted from 1.
    /// </summary>
    public static int d4zap(Data4 data, int first, int last)
    {
        int from = Math.Max(first, 1) - 1;
        int count = Math.Min(last, data.records.Count) - from;
        if (count > 0)
            data.records.RemoveRange(from, count);
        return 0;
    }

    /// <summary>
    /// Adds a record of blanks and makes it the current one.
    /// </summary>
    public static int d4appendBlank(Data4 data)
    {
        data.current = new byte[data.recordLength];
        for (int i = 0; i < data.current.Length; i++)
            data.current[i] = (byte)' ';
        data.records.Add(data.current);
        return 0;
    }
}
