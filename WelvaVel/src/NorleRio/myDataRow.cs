/*
 * Wraps one DataRow so callers can read cells by name or by index without exceptions. A missing
 * column, a null row or a row with no table makes ofetch return null, and the typed fetch methods
 * pass that through myConvert to its defaults. Every fetch checks the current row through
 * ColumnExists, so the row can be swapped through the DataRow property between reads. The
 * out-parameter variants report success in a bool, and dtfetch with a format first bends the
 * format to fit the text with FormatCheck. A separate lowercase list of column names serves
 * case-insensitive lookups of column positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorleRio
{
    public class myDataRow
    {
        private DataRow dr;
        /// <summary>
        /// Filled by drGetFieldList only while empty, so setting DataRow to a row of another table
        /// keeps the first table's names.
        /// </summary>
        private List<string> fdrFields = new List<string>();
        public myDataRow()
        {
        }
        public myDataRow(DataRow pdr)
        {
            dr = pdr;
        }
        public DataRow DataRow { get { return dr; } set { dr = value; } }
        public bool ColumnExists(string field)
        {
            bool b = false;
            if (dr != null && dr.Table != null)
            {
                b = dr.Table.Columns.Contains(field);
            }
            return b;
        }
        public bool ColumnExists(int col)
        {
            bool b = false;
            // An index counts as valid when 0 ≤ col < column count.
            if (col >= 0 && dr != null && dr.Table != null)
            {
                b = dr.Table.Columns.Count > col;
            }
            return b;
        }
        public object ofetch(string field)
        {
            if (ColumnExists(field))
            {
                return dr[field];
            }
            else
            {
                return null;
            }
        }
        public object ofetch(int dc)
        {
            if (ColumnExists(dc))
            {
                return dr[dc];
            }
            else
            {
                return null;
            }
        }
        public string fetch(int dc)
        {
            // Trailing white space is trimmed, e.g. "AB  " gives "AB"; a missing column or DBNull
            // gives "".
            return myConvert.ToString(ofetch(dc)).TrimEnd();
        }
        public string fetch(string dn)
        {
            return myConvert.ToString(ofetch(dn)).TrimEnd();
        }
        public string sfetch(string dn)
        {
            return fetch(dn);
        }
        public bool bfetch(string dn)
        {
            return myConvert.ToBoolean(ofetch(dn));
        }
        public double dfetch(string dn)
        {
            return myConvert.ToDouble(ofetch(dn));
        }
        public bool dfetch(string dn, out double d)
        {
            d = 0;
            bool b = false;
            try
            {
                var o = ofetch(dn);
                // Only a boxed double counts. A decimal, float, int or string cell returns false
                // with d = 0, even when its value is numeric.
                if (o != null && o is double)
                {
                    d = (double)o;
                    b = true;
                }
            }
            catch
            {
                b = false;
            }
            return b;
        }
        public int ifetch(int dc)
        {
            return myConvert.ToInt32(ofetch(dc));
        }
        public int ifetch(string dn)
        {
            return myConvert.ToInt32(ofetch(dn));
        }
        public bool ifetch(string dn, out int i)
        {
            i = 0;
            bool b = false;
            try
            {
                var o = ofetch(dn);
                if (o != null)
                {
                    // Convert.ToInt32 takes numbers and numeric strings, rounding doubles with
                    // ties to even. DBNull or non-numeric text throws, so the method returns false
                    // with i still 0.
                    i = Convert.ToInt32(o);
                    b = true;
                }
            }
            catch
            {
                b = false;
            }
            return b;
        }
        public static string RemoveChars(string s, string chars)
        {
            string s2 = s;
            for (int i = 0; i < chars.Length; i++)
            {
                // Every occurrence of each character in chars is removed, e.g.
                // RemoveChars("a-b_c", "-_") gives "abc".
                s2 = s2.Replace(chars.Substring(i, 1), string.Empty);
            }
            return s2;
        }
        public static int CountChars(string ch, string s)
        {
            // Counts occurrences by the length lost when they are removed, e.g. ":" in "14:05:09"
            // gives 8 − 6 = 2. For a longer ch the result is occurrences times ch.Length.
            return s.Length - s.Replace(ch, string.Empty).Length;
        }
        /// <summary>
        /// Bends a date format to fit the text before an exact parse. If the format has "tt" but
        /// the text has no uppercase AM or PM, the "tt" is dropped and "h:" or "hh:" becomes "H:" or
        /// "HH:". If the text has AM or PM but the format has no "tt", " tt" is appended and "H:" or
        /// "HH:" becomes "h:" or "hh:".
        /// Then the colon counts are matched: extra seconds are removed, or ":s" is inserted.
        /// Example: text "03/04/2020 14:05:09" with "MM/dd/yyyy HH:mm" gives "MM/dd/yyyy HH:mm:s".
        /// Any exception returns the format as far as it was adjusted.
        /// </summary>
        private string FormatCheck(string s, string pfmt)
        {
            string fmt = pfmt;
            try
            {
                bool am_pm = s.Contains("AM") || s.Contains("PM");
                string designator;
                if (fmt.Contains("tt"))
                {
                    if (!am_pm)
                    {
                        designator = " tt";
                        // " tt" is tried first so the separating space is removed with the
                        // designator.
                        if (!fmt.Contains(designator))
                        {
                            designator = "tt";
                        }
                        // "hh:" is replaced before "h:", because the reverse order would turn
                        // "hh:" into "hH:".
                        fmt = fmt.Replace(designator, string.Empty).Replace("hh:", "HH:").Replace("h:", "H:");
                    }
                }
                else if (am_pm)
                {
                    fmt = fmt + " tt";
                    // "HH:" is replaced before "H:" for the same reason: the reverse order would
                    // make "HH:" into "Hh:".
                    fmt = fmt.Replace("HH:", "hh:").Replace("H:", "h:");
                }
                int fmtColons = CountChars(":", fmt);
                int textColons = CountChars(":", s);
                if (fmtColons != textColons)
                {
                    // ":s" goes before the last space, ahead of a trailing " tt", unless the last
                    // colon comes after that space, in which case it goes at the end. Example:
                    // "MM/dd/yyyy h:mm tt" with "03/04/2020 2:05:09 PM" gives "MM/dd/yyyy h:mm:s
                    // tt".
                    int lastColon = fmt.LastIndexOf(":");
                    int insertAt = fmt.LastIndexOf(" ");
                    if (lastColon > insertAt)
                    {
                        insertAt = fmt.Length;
                    }
                    if (fmtColons > textColons)
                    {
                        string seconds = ":ss";
                        if (!fmt.Contains(seconds))
                        {
                            seconds = ":s";
                        }
                        // Removes every ":ss", or every ":s" if there is no ":ss".
                        fmt = fmt.Replace(seconds, string.Empty);
                    }
                    else
                    {
                        fmt = fmt.Substring(0, insertAt) + ":s" + fmt.Substring(insertAt);
                    }
                }
            }
            catch
            {
            }
            return fmt;
        }
        public DateTime dtfetch(string dn)
        {
            return myConvert.ToDateTime(ofetch(dn));
        }
        public bool dtfetch(string dn, string fmt, out DateTime dt)
        {
            dt = DateTime.MinValue;
            bool b = false;
            try
            {
                // sfetch gives the trimmed text, or "" for a missing column.
                string ds = sfetch(dn);
                fmt = FormatCheck(ds, fmt);
                dt = myConvert.StrToDate(ds, fmt.TrimEnd());
                // true only means nothing threw. StrToDate swallows parse failures, so unmatched
                // text still returns true with dt = DateTime.MinValue.
                b = true;
            }
            catch
            {
                b = false;
            }
            return b;
        }
        private void drGetFieldList()
        {
            try
            {
                // Runs only while the cache is empty; a table with no columns leaves it empty, so
                // it is checked again on each call.
                if (fdrFields.Count < 1 && dr != null)
                {
                    DataTable dt = dr.Table;
                    if (dt != null)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            fdrFields.Add(dc.ColumnName.ToLower());
                        }
                    }
                }
            }
            catch
            {
            }
        }
        public int drFieldToColumn(string field)
        {
            drGetFieldList();
            // Both sides are lowercased, so the match ignores case; -1 means no such column.
            return fdrFields.IndexOf(field.ToLower());
        }
        public bool drColumn(int c)
        {
            drGetFieldList();
            // Checks against the cached count, not the live table.
            return c >= 0 && c < fdrFields.Count;
        }
    }
}
