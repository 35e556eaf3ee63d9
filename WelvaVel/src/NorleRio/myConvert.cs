using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;

namespace NorleRio
{
    public static class myConvert
    {
        public static string ToString(object o)
        {
            return ToString(o, string.Empty);
        }
        public static string ToString(object o, string def)
        {
            try
            {
                // DBNull is how ADO.NET marks a database NULL, so it is handled the same as null.
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else
                {
                    // Convert.ToString formats numbers and dates with the current culture, so 1.5
                    // can come out as "1,5".
                    return Convert.ToString(o);
                }
            }
            catch
            {
                return def;
            }
        }
        public static bool ToBoolean(object o)
        {
            return ToBoolean(o, false);
        }
        public static bool ToBoolean(object o, bool def)
        {
            try
            {
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else
                {
                    // bool.TryParse accepts only "True" or "False" in any letter case, with
                    // surrounding white space allowed, so "1", "yes" and every single char fall
                    // back to def.
                    if (o is string || o is char)
                    {
                        bool b;
                        var s = o is char ? ((char)o).ToString() : (string)o;
                        if (!bool.TryParse(s, out b))
                        {
                            b = def;
                        }
                        return b;
                    }
                    else if (o is DateTime)
                    {
                        // A DateTime is never read as a boolean.
                        return def;
                    }
                    else
                    {
                        // Numbers give true when nonzero, e.g. 2 gives true and 0 gives false;
                        // types with no boolean conversion throw and land in the catch.
                        return Convert.ToBoolean(o);
                    }
                }
            }
            catch
            {
                return def;
            }
        }
        public static double ToDouble(object o)
        {
            return ToDouble(o, 0);
        }
        public static double ToDouble(object o, double def)
        {
            try
            {
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else
                {
                    if (o is string || o is char)
                    {
                        double dbl;
                        var s = o is char ? ((char)o).ToString() : (string)o;
                        // double.TryParse follows the current culture's decimal separator; text
                        // that does not parse gives def.
                        if (!double.TryParse(s, out dbl))
                        {
                            dbl = def;
                        }
                        return dbl;
                    }
                    else if (o is DateTime)
                    {
                        // A tick is 100 ns, so 10,000 ticks make a millisecond and the integer
                        // division drops the rest. Example: one second after MinValue is
                        // 10,000,000 ticks, which gives 1000.
                        return ((DateTime)o).Ticks / 10000L;
                    }
                    else
                    {
                        return Convert.ToDouble(o);
                    }
                }
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// ToInt and ToInt32 behave the same.
        /// </summary>
        public static int ToInt(object o)
        {
            return ToInt32(o, 0);
        }
        public static int ToInt(object o, int def)
        {
            return ToInt32(o, def);
        }
        public static int ToInt32(object o)
        {
            return ToInt32(o, 0);
        }
        public static int ToInt32(object o, int def)
        {
            try
            {
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else
                {
                    if (o is string || o is char)
                    {
                        int i;
                        var s = o is char ? ((char)o).ToString() : (string)o;
                        // Text such as "12.5" or "1e3" fails int.TryParse and gives def.
                        if (!int.TryParse(s, out i))
                        {
                            i = def;
                        }
                        return i;
                    }
                    else if (o is bool)
                    {
                        return ((bool)o) ? 1 : 0;
                    }
                    else if (o is DateTime)
                    {
                        // 600,000,000 ticks make one minute (60 s × 10,000,000), so this counts
                        // whole minutes since MinValue, and ToDateTime's int branch reverses it.
                        // Example: 01:30 on 1 January of year 1 gives 90.
                        return (int)(((DateTime)o).Ticks / 600000000L);
                    }
                    else
                    {
                        if (o is double)
                        {
                            double dbl = (double)o;
                            // Doubles at or past the int bounds saturate to the bound instead of
                            // going to def. Inside the range, Convert.ToInt32 rounds to nearest
                            // with ties to even, so 2.5 gives 2 and 3.5 gives 4. NaN passes both
                            // tests, makes Convert throw and returns def.
                            if (dbl >= Int32.MaxValue)
                            {
                                return Int32.MaxValue;
                            }
                            else if (dbl <= Int32.MinValue)
                            {
                                return Int32.MinValue;
                            }
                        }
                        // Other types, such as decimal or long, are not clamped: an out-of-range
                        // value throws OverflowException and returns def.
                        return Convert.ToInt32(o);
                    }
                }
            }
            catch
            {
                return def;
            }
        }
        public static long ToInt64(object o)
        {
            return ToInt64(o, 0);
        }
        public static long ToInt64(object o, long def)
        {
            try
            {
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else
                {
                    if (o is string || o is char)
                    {
                        long l;
                        var s = o is char ? ((char)o).ToString() : (string)o;
                        if (!long.TryParse(s, out l))
                        {
                            l = def;
                        }
                        return l;
                    }
                    else if (o is bool)
                    {
                        return ((bool)o) ? 1 : 0;
                    }
                    else if (o is DateTime)
                    {
                        // Same whole-minute count as ToInt32, held in a long.
                        return ((DateTime)o).Ticks / 600000000L;
                    }
                    else
                    {
                        if (o is double)
                        {
                            double dbl = (double)o;
                            // (double)Int64.MaxValue rounds up to 2^63, so this test catches every
                            // double too large for a long.
                            if (dbl >= Int64.MaxValue)
                            {
                                return Int64.MaxValue;
                            }
                            else if (dbl <= Int64.MinValue)
                            {
                                return Int64.MinValue;
                            }
                        }
                        return Convert.ToInt64(o);
                    }
                }
            }
            catch
            {
                return def;
            }
        }
        public static DateTime ToDateTime(object o)
        {
            return ToDateTime(o, DateTime.MinValue, string.Empty);
        }
        public static DateTime ToDateTime(object o, DateTime def)
        {
            return ToDateTime(o, def, string.Empty);
        }
        public static DateTime ToDateTime(object o, DateTime def, string fmt)
        {
            try
            {
                if (o == null || o is DBNull)
                {
                    return def;
                }
                else if (o is string)
                {
                    DateTime dt;
                    if (!string.IsNullOrEmpty(fmt))
                    {
                        // White space is allowed anywhere. NoCurrentDateDefault makes a time-only
                        // format land on 1 January of year 1 instead of today. The null provider
                        // means the current culture.
                        var styles = DateTimeStyles.AllowLeadingWhite |
                                     DateTimeStyles.AllowTrailingWhite |
                                     DateTimeStyles.AllowInnerWhite |
                                     DateTimeStyles.NoCurrentDateDefault;
                        if (!DateTime.TryParseExact((string)o, fmt, null, styles, out dt))
                        {
                            dt = def;
                        }
                    }
                    else if (!DateTime.TryParse((string)o, out dt))
                    {
                        dt = def;
                    }
                    return dt;
                }
                else if (o is double)
                {
                    return DateTime.MinValue.AddMilliseconds((double)o);
                }
                else if (o is int)
                {
                    // Minutes after MinValue, the inverse of ToInt32.
                    return DateTime.MinValue.AddMinutes((int)o);
                }
                else if (o is DateTime)
                {
                    return (DateTime)o;
                }
                else
                {
                    // Every other type gives def, including a long from ToInt64.
                    return def;
                }
            }
            catch
            {
                return def;
            }
        }
        public static DateTime ToTime(string time, DateTime date)
        {
            // Hours and minutes by default. Colons are stripped, and two or more stripped colons
            // mean seconds are present, so "ss" is added.
            string f = "HHmm";
            if (time.Contains(":"))
            {
                int l = time.Length;
                time = time.Replace(":", "");
                if ((l - time.Length) > 1)
                {
                    f = f + "ss";
                }
            }
            // The digits are cut to their last n characters, or left-padded with zeros to n. Trace
            // "9:30": one colon goes, giving "930" with "HHmm", then "0000930".Substring(3) is
            // "0930", read as 09:30. "14:05:09" becomes "140509" with "HHmmss".
            int n = f.Length;
            if (time.Length > n)
            {
                time = time.Substring(time.Length - n);
            }
            else
            {
                time = (new string('0', n) + time).Substring(time.Length);
            }
            // A text that fails to parse yields MinValue, whose TimeOfDay is zero, so the result
            // is midnight of date; date's own time of day is dropped by .Date. time must not be
            // null, since Contains would throw outside any catch.
            return date.Date + ToDateTime(time, DateTime.MinValue, f).TimeOfDay;
        }
        public static byte[] ToByteArray(object o)
        {
            try
            {
                if (o != null)
                {
                    // Any value that is not a byte[], DBNull included, fails the cast and returns
                    // null.
                    return (byte[])o;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        public static int StrToIntDef(string s, int def)
        {
            return ToInt32(s, def);
        }
        public static double StrToFloatDef(string s, double def)
        {
            return ToDouble(s, def);
        }
        public static DateTime StrToDate(string s)
        {
            return ToDateTime(s, DateTime.MinValue, string.Empty);
        }
        public static DateTime StrToDate(string s, string fmt)
        {
            return ToDateTime(s, DateTime.MinValue, fmt);
        }
        public static string ByteArrayToString(byte[] abData)
        {
            // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives "0AFF". An empty
            // array gives "", and a null array throws.
            StringBuilder sb = new StringBuilder(abData.Length * 2);
            for (int i = 0; i < abData.Length; i++)
            {
                sb.AppendFormat("{0:X2}", abData[i]);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Row 0 holds the column names, and each later row holds the values in that column order.
        /// DBNull, and a cell that cannot be read, become an empty string. One values list serves
        /// every row, since ToArray copies it.
        /// </summary>
        public static string[][] DataTableToStringArray(DataTable dt)
        {
            List<string[]> rows = new List<string[]>();
            // A null table gives an empty array with no header row.
            if (dt != null)
            {
                List<string> columns = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    columns.Add(dc.ColumnName);
                }
                rows.Add(columns.ToArray());
                List<string> values = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    values.Clear();
                    foreach (string s in columns)
                    {
                        try
                        {
                            if (dr[s] != null)
                            {
                                try
                                {
                                    // DBNull.ToString() is "", which is how DBNull cells become
                                    // empty. If ToString throws, the exception message becomes the
                                    // cell text.
                                    values.Add(dr[s].ToString());
                                }
                                catch (Exception ex)
                                {
                                    values.Add(ex.Message);
                                }
                            }
                            else
                            {
                                values.Add("");
                            }
                        }
                        catch
                        {
                            values.Add("");
                        }
                    }
                    rows.Add(values.ToArray());
                }
            }
            return rows.ToArray();
        }
    }
}
