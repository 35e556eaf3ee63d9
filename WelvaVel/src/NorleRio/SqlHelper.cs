/*
 * Collects column/value pairs in parallel lists and renders them as the columns and values of an
 * INSERT, the SET list of an UPDATE, a WHERE clause or a bare value list. The typed Add overloads
 * turn each value into text and record whether it is quoted. Most of them end in Add(string,
 * string, bool), which trims, maps empty or null input to the keyword null, brackets reserved
 * column names through CheckCols and truncates to the column width through CheckVals. Reset must
 * run against an open connection before values are added, or no width truncation applies, because
 * it loads the character column lengths. DataSource picks the date and current-time syntax, and a
 * where mode set by Clear(true) or SetCompare lets one column appear more than once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;

//
// Used for building/running SQL queries based on data objects
//
namespace NorleRio
{
    public class SqlHelper
    {
        /// <summary>
        /// ColumnList, ValueList and QuotedList are parallel: entry i of each describes one column,
        /// so every add or remove must touch all three together.
        /// </summary>
        private List<String> ColumnList = new List<String>();
        private List<Object> ValueList = new List<Object>();
        private List<bool> QuotedList = new List<bool>();
        /// <summary>
        /// Per-position comparison operators for BuildWhere; it may be shorter than ColumnList, and
        /// a missing position means "=".
        /// </summary>
        private List<string> CompareList = new List<string>();
        /// <summary>
        /// Lowercased names and maximum lengths of character columns, parallel lists filled by
        /// Reset and read by CheckVals.
        /// </summary>
        private List<string> FieldList = new List<string>();
		private List<int> LengthList = new List<int>();
        /// <summary>
        /// Back end whose syntax is emitted; left unset it is SqlServer, the enum's first value.
        /// </summary>
        private dbType DataSource;
        /// <summary>
        /// Optional sink for Log; when it is null, logged messages are dropped.
        /// </summary>
        public MessLog mess;
        /// <summary>
        /// When true, the string Add appends a column even if it is already present, so a WHERE
        /// clause can test one column twice, e.g. for a range.
        /// </summary>
        private bool inWhere;

        /// <summary>
        /// Build query that is usable in both Oracle and SQL Server
        /// </summary>
		public SqlHelper()
		{
		}
        public SqlHelper(dbType typ)
		{
			DataSource = typ;
		}
        public SqlHelper(String tableName, SqlConn conn)
		{
			this.Reset(tableName, conn);
		}
		/// <summary>
		/// Reloads only the width table, not the query lists. Each schema row with a positive
		/// CHARACTER_MAXIMUM_LENGTH adds its lowercased name and length, so numeric and date
		/// columns are left out. A row that throws is logged and skipped. With a null or closed
		/// connection nothing changes, and earlier widths remain.
		/// </summary>
		public void Reset(String tableName, SqlConn conn)
		{
            if (conn != null && conn.dbConnection.State == ConnectionState.Open)
            {
                FieldList.Clear();
                LengthList.Clear();
                DataTable TableSchema = conn.GetSchema(tableName);
                myDataRow Row = new myDataRow();
                int len;
                foreach (DataRow trow in TableSchema.Rows)
                {
                    try
                    {
                        Row.DataRow = trow;
                        len = 0;
                        if (Row.ifetch("CHARACTER_MAXIMUM_LENGTH", out len) && len > 0)
                        {
                            FieldList.Add(Row.sfetch("COLUMN_NAME").ToLower());
                            LengthList.Add(len);
                        }
                    }
                    catch (Exception e)
                    {
                        Log("Exception! - Reset " + e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// true if any column was added to the query.
        /// </summary>
        public bool AnyQuery()
        {
            return ColumnList.Count > 0;
        }
		/// <summary>
		/// Applies the same lowercasing and reserved-word bracketing as Add, so "Order" finds the
		/// stored "[order]"; returns -1 when absent.
		/// </summary>
		public int FindIndex(string colName)
		{
			return ColumnList.IndexOf(CheckCols(colName.ToLower()));
		}
		/// <summary>
		/// Returns the stored value cast to string, or an empty string when the column is absent.
		/// </summary>
		public string FindValue(string colName)
		{
			string r;
			int ndx = this.FindIndex(colName);
			if (ndx != -1) 
				r = (string)ValueList[ndx];
			else
				r = "";
			return r;
		}
        public void Remove(string colName)
        {
            int ndx = this.FindIndex(colName);
            if (ndx != -1)
            {
                // Removes from the parallel lists together so their indexes stay aligned.
                ColumnList.RemoveAt(ndx);
                ValueList.RemoveAt(ndx);
                QuotedList.RemoveAt(ndx);
                // CompareList can be shorter than the other lists, so its entry is removed only if
                // it exists.
                if (ndx < CompareList.Count)
                    CompareList.RemoveAt(ndx);
            }
        }
		/// <summary>
		/// if column does not exist, adds it to query.
		/// </summary>
		public int Add(string colName, string value, bool quotes)
		{
			// Returns the existing index when the column is present outside where mode; on append
			// it returns the new count, which is the new index plus one.
			int ndx = this.FindIndex(colName);

			if (ndx == -1 || this.inWhere) 
            {
                string s = value;
                if (s != null)
				    s = value.Trim();
				// Trimmed empty text becomes the keyword null when unquoted but stays an empty
				// string when quoted, which later renders as ''. A null value is forced unquoted
				// so it renders as null, not 'null'.
				if (s != null && s.Length == 0 && !quotes) 
					s = "null";
                else if (s == null)
                {
                    s = "null";
                    quotes = false;
                }

				ColumnList.Add(CheckCols(colName.ToLower()));
				// The width check uses the caller's plain column name, before bracketing, which
				// matches FieldList's lowercased schema names.
				ValueList.Add(CheckVals(s, colName));
				QuotedList.Add(quotes);
				ndx = ColumnList.Count;
			}
			return ndx;
		}
		/// <summary>
		/// if column doesn't exist, adds it to the query.
		/// </summary>
		/// <returns>index of column </returns>
		public int Change(string colName, string value, bool quotes)
		{
			// Overwrites in place and keeps the column's position. An unknown column is appended
			// through Add, whose count is one past its index.
			int ndx = this.FindIndex(colName);
			if (ndx == -1)
				ndx = this.Add(colName, value, quotes) - 1;
			else 
            {
                string s = value;
				if (value != null)
					s = value.Trim();
				if (value != null && s.Length == 0 && !quotes) 
					s = "null";
				else if (value == null)
                {
                    quotes = false;
                    s = "null";
                }
				ValueList[ndx] = CheckVals(s, colName);
				QuotedList[ndx] = quotes;
			}
			return ndx;
		}
        public int Change(string colName, string v)
        {
            return Change(colName, v, true);
        }
        public int Change(string colName, int i)
        {
            return Change(colName, i.ToString(), false);
        }
		/// <summary>
		/// reserved word BUG, find any Reserved names and substitute.
		/// </summary>
		/// <returns>restored column name</returns>
        public string CheckCols(string colName)
        {
            // Only an exact lowercase match is bracketed, so callers pass the lowercased name:
            // "order" gives "[order]", while "Order" or "orders" come back unchanged.
            String fix = colName;

            string[] names = new string[] { "order", "desc", "key", "user", "type" }; // names that are reserved words
            foreach (string s in names)
            {
                if (colName == s)
                {
                    fix = "[" + colName + "]";
                    break;
                }
            }
            return fix;
        }

		private void Log(string m)
		{
            if (mess != null)
    			mess.Flush(m);
		}
		/// <summary>
		/// Sanity Checker for values, only expects strings or null quoted values, 
		/// does NOT handle non quoted values ie: foo = 1.5, added via "Add(s, 1.5, false)"
		/// </summary>
		/// <returns>value trunced to fit db size, or simply returned if not limit </returns>
		public string CheckVals(string v, string colName)
		{
            String fix = v;
			// The keyword null, in any case, is never truncated. v must not be null; the Add and
			// Change paths map null to "null" before calling.
			if (fix.ToLower() != "null")
			{
				int fndx = this.FieldList.IndexOf(colName.ToLower());
				if (fndx >= 0)
				{
					int cnt = fix.Length;
					try
					{
						// A quoted value keeps its apostrophes outside the limit. With width 3,
						// "'abcdef'" counts 6, so the first 4 characters "'abc" plus a closing
						// apostrophe give "'abc'". Unquoted "abcdef" becomes "abc".
						if (fix.StartsWith("'") && fix.EndsWith("'"))
						{
							cnt -= 2;
							if (cnt > LengthList[fndx])
								fix = fix.Substring(0, LengthList[fndx] + 1) + "'";
						}
						else
						{
							if (cnt > LengthList[fndx]) 
								fix = fix.Substring(0, LengthList[fndx]);
						}
					}
					catch (Exception e)
					{
						Log("Exception! - CheckVals " + e.Message);
					}
				}
			}
			return fix;
		}

        /// <summary>
        /// Empties the query lists and leaves where mode. FieldList and LengthList from Reset are
        /// kept, so one builder can be reused for several rows of the same table.
        /// </summary>
        public void Clear()
        {
            ColumnList.Clear();
            ValueList.Clear();
            QuotedList.Clear();
            CompareList.Clear();
            this.inWhere = false;
        }

        public void Clear(bool where)
        {
            this.Clear();
            // Set after the clear, because Clear() always resets where mode to false.
            this.inWhere = where;
        }
        /// <summary>
        /// Loads the three parallel lists directly, so names are not lowercased or bracketed and
        /// values are not trimmed or width-checked. CompareList stays empty, so every comparison is
        /// "=". The three lists must have matching lengths and element types.
        /// </summary>
        public void Clear(ArrayList fields, ArrayList values, ArrayList quotes)
        {
            this.Clear();
            ColumnList.AddRange((String[])fields.ToArray(typeof(string)));
            ValueList.AddRange((Object[])values.ToArray(typeof(Object)));
            QuotedList.AddRange((bool[])quotes.ToArray(typeof(bool)));
        }

        /// <summary>
        /// add column to query, that will contain (if inserted) a valid value
        /// </summary>
        public int Add(string colName, string value)
        {
            return Add(colName, value, true);
        }

        public int Add(string colName, int i)
        {
            return Add(colName, i.ToString(), false);
        }

        public int Add(string colName, double f)
        {
            // Invariant culture keeps the decimal point a period in every locale, e.g. 1.5 stays
            // 1.5 rather than 1,5.
            return Add(colName, f.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
        }

        public int Add(string colName, bool b)
        {
            // Booleans are stored as unquoted 1 or 0.
            if (b)
                return Add(colName, 1);
            else
                return Add(colName, 0);
        }

        public int AddNow(string colName)
        {
            // Adds the back end's current-time function unquoted, so the database evaluates it
            // instead of storing text.
            string now = "";
            switch (DataSource)
            {
                case dbType.SqlServer:
                    now = "GETDATE()";
                    break;
                case dbType.Oracle:
                    now = "SYSDATE";
                    break;
                case dbType.Access:
                    now = "GETTIME()";
                    break;
                case dbType.DBF:
                    now = "DATETIME()";
                    break;
                default:
                    now = "NOW()";
                    break;
            }
            return Add(colName, now, false);
        }

        public int Add(string colName, DateTime dt)
        {
            // DateTime.MinValue stands for no date and is stored as null. DBF keeps only the date
            // part, and other back ends get the full timestamp as quoted text, in invariant form.
            if (dt == DateTime.MinValue)
                return Add(colName, "null", false);
            switch (DataSource)
            {
                case dbType.Oracle:
                    // Oracle receives a to_date call through the format overload below instead of
                    // a quoted literal.
                    return Add(colName, dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture), "YYYY-MM-DD HH24:MI:SS");
                case dbType.DBF:
                    // The DBF form wraps the date in {^ and }, unquoted.
                    return Add(colName, "{^" + dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "}", false);
            }
            return Add(colName, dt.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
        }
        public int Add(string colName, string dt, string format)
        {
            // Only Oracle uses the format: the value becomes to_date('text','format') with
            // apostrophes doubled. Other back ends store the text as a quoted string and ignore
            // the format.
            switch (DataSource)
            {
                case dbType.Oracle:
                    return Add(colName, "to_date('" + FixUp(dt) + "','" + FixUp(format) + "')", false);
            }
            return Add(colName, dt);
        }
        public int Add(string colName, byte[] bt)
        {
            // A missing array, or one whose conversion throws, is stored as the keyword null;
            // otherwise the converted text is prefixed with 0x and left unquoted.
            String s = "null";
            try
            {
                if (bt != null)
                    s = "0x" + myConvert.ByteArrayToString(bt);
            }
            catch 
            {
                s = "null";
            }
            return Add(colName, s, false);
        }
        public int Add(string colName, List<String> o, bool quotes)
        {
            return Add(colName, new ArrayList(o), quotes);
        }
        public int Add(string colName, List<int> o)
        {
            return Add(colName, new ArrayList(o), false);
        }
        /// <summary>
        /// Stores the whole list as one value, which BuildWhere renders as an IN list. Unlike the
        /// string form, it never appends a duplicate, even in where mode.
        /// </summary>
        public int Add(string colName, ArrayList items, bool quotes)
        {
			int ndx = this.FindIndex(colName);

			if (ndx == -1) 
            {
                ColumnList.Add(CheckCols(colName.ToLower()));
                ValueList.Add(items);
                QuotedList.Add(quotes);
                ndx = ColumnList.Count;
			}
			return ndx;
        }

        /// <summary>
        /// Override the normal where operation, "=" for this named field
        /// </summary>
        public void SetCompare(int ndx, string Compare)
        {
            // Ignores a position past the last column. Otherwise it turns on where mode and pads
            // CompareList with "=" up to ndx, so earlier columns keep equality. BuildWhere inserts
            // the operator with no spaces, e.g. ">" gives col>5.
            if (ndx < ColumnList.Count)
            {
                this.inWhere = true;
                while (CompareList.Count <= ndx)
                    CompareList.Add("=");
                CompareList[ndx] = Compare;
            }
        }
        public int Add(string colName, ArrayList items)
        {
            return Add(colName, items, true);
        }
        /// <summary>
        /// Same as Add(colName, o): a null or DBNull becomes the keyword null.
        /// </summary>
        public int SafeAdd(string colName, Object o)
        {
            return Add(colName, o);
        }
        public int Add(string colName, Object o)
        {
            return Add(colName, o, false);
        }
        public int Add(string colName, Object o, bool NoNulls)
        {
            // Dispatches on runtime type. Other value types such as decimal go in unquoted as
            // invariant text, so a decimal point is never a comma. Null, DBNull and unhandled
            // reference types become the keyword null, or add nothing and return -1 when NoNulls
            // is set.
            if (o != null && !(o is DBNull))
            {
                if (o is String)
                    return this.Add(colName, (string)o);
                else if (o is DateTime)
                    return this.Add(colName, (DateTime)o);
                else if (o is int)
                    return this.Add(colName, (int)o);
                else if (o is double)
                    return this.Add(colName, (double)o);
                else if (o is bool)
                    return this.Add(colName, (bool)o);
                else if (o is byte[])
                    return this.Add(colName, (byte[])o);
                else if (o.GetType().IsValueType)
                {
                    try
                    {
                        // If the conversion throws, control falls through to the null handling
                        // below.
                        return Add(colName, Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture), false);
                    }
                    catch { }
                }
            }
            if (!NoNulls)
                return this.Add(colName, "null", false);
            return -1;
        }
        public int Add(string colName, DataRow dr, string dn)
        {
            return Add(colName, dr, dn, false);
        }
        public int Add(string colName, DataRow dr, string dn, bool NoNulls)
        {
            return Add(colName, new myDataRow(dr), dn, NoNulls);
        }
        public int Add(string colName, myDataRow dr, string dn)
        {
            return Add(colName, dr, dn, false);
        }
        public int Add(string colName, myDataRow dr, string dn, bool NoNulls)
        {
            // Returns -1 and adds nothing when ofetch yields null for dn. Otherwise the value goes
            // through the object dispatch, so a DBNull field becomes null unless NoNulls is set.
            int ndx = -1;
            object o = dr.ofetch(dn);
            if (o != null)
            {
                ndx = Add(colName, o, NoNulls);
            }
            return ndx;
        }

        /// <returns>list of Value Strings used in query</returns>
        public ArrayList GetValueList()
        {
            // Returns a new ArrayList, so adding to it or removing from it leaves the builder's
            // lists unchanged.
            return new ArrayList(ValueList.ToArray());
        }
        public ArrayList GetQuoteList()
        {
            return new ArrayList(QuotedList.ToArray());
        }
        public enum dbType
        {
            SqlServer,
            Oracle,
            Access,
            DBF,
        }
        public void SetDataType(dbType typ)
        {
            DataSource = typ;
        }

        /// <summary>
        /// On Oracle, tablename is read as a sequence name and its currval is selected from dual.
        /// Every other back end reads SQL Server's IDENT_CURRENT for the table. Both return the
        /// value under the alias field.
        /// </summary>
        public string LastAutoInc(string field, string tablename)
        {
            string sql;
            switch (this.DataSource)
            {
                case SqlHelper.dbType.Oracle:
                    sql = "select " + tablename + ".currval as " + field + @" from dual";
                    break;

                default:
                    sql = "SELECT IDENT_CURRENT('" + tablename + @"') as " + field;
                    break;
            }
            return sql;
        }

        /// <summary>
        /// query where caller wrote values entirely themselves
        /// </summary>
        public static String CreateUnion(String tableName1, String tableName2,
            String whereClause1, String whereClause2, String orderBy, SqlConn conn)
        {
            // Returns an empty string when there is no live connection.
            String resultStr = String.Empty;

            if (conn != null && conn.Connected())
            {
                String selection1 = @"select ";
                String selection2 = @"select ";

                List<String> fields1 = new List<String>(conn.FieldList(tableName1));
                List<String> fields2 = new List<String>(conn.FieldList(tableName2));

                // Aligns the two select lists column by column. For fields a,b in the first table
                // and b,c in the second, the result is "select a,b,null as c,0 as TableNumber"
                // union "select null,b,c,1 as TableNumber". Matched names are removed from
                // fields2, so the second loop sees only names unique to the second table.
                foreach (String field1 in fields1)
                {
                    selection1 += field1 + ",";
                    if (fields2.Contains(field1))
                    {
                        selection2 += field1 + ",";
                        fields2.Remove(field1);
                    }
                    else
                        selection2 += "null,";
                }
                foreach (String field2 in fields2)
                {
                    selection2 += field2 + ",";
                    selection1 += "null as " + field2 + ",";
                }
                // TableNumber marks which table each row came from. UNION drops duplicate rows,
                // and these constants keep rows from the two tables apart.
                selection1 += "0 as TableNumber";
                selection2 += "1 as TableNumber";

                resultStr = selection1 + " from " + tableName1 + " with (nolock) " + whereClause1 +
                    " union " +
                    selection2 + " from " + tableName2 + " with (nolock)" + whereClause2 + @" " + orderBy;
            }
            return resultStr;
        }

        public static String FixUp(String Value)
        {
            // Doubles each apostrophe so the text can sit inside a SQL string literal, e.g. it's
            // becomes it''s.
            return Value.Replace("'", "''");
        }

        private String FieldFixUp(String Field)
        {
            // Brackets only names containing a space; reserved words were already bracketed by
            // CheckCols when they were added.
            if (Field.IndexOf(' ') >= 0)
                Field = '[' + Field + ']';
            return Field;
        }


        /// <summary>
        /// Used mostly for debugging queries
        /// </summary>
		public String BuildCmd(String table, bool insert, String suffix, bool rowLock)
		{
            String resultStr;
            // Insert ignores suffix and rowLock. Update puts the table hint before SET and the
            // suffix, such as a WHERE clause, after the assignments.
            if (insert)
                resultStr = this.BuildInsert("INSERT INTO " + table);
            else
                resultStr = this.BuildUpdate("UPDATE " + table + (rowLock ? " with (rowlock)" : ""), suffix);
            return resultStr;
		}

        public String BuildCmd(String table, bool insert)
        {
            return this.BuildCmd(table, insert, "");
        }

        public String BuildCmd(String table, bool insert, String suffix)
        {
            return this.BuildCmd(table, insert, suffix, false);
        }

        public String BuildUpdate(String prefix, String suffix)
        {
			// Renders col=value pairs separated by commas. A quoted or empty value is wrapped in
			// apostrophes with inner ones doubled, e.g. name='it''s', while unquoted values such
			// as null or GETDATE() go in raw.
			StringBuilder sb = new StringBuilder(prefix + " SET ");
            int i;
            for (i = 0; i < ColumnList.Count; i++)
            {
                if (i != 0)
                    sb.Append(@",");
                sb.Append(this.FieldFixUp(ColumnList[i]) + "=");
                String s = ValueList[i].ToString();
                if (QuotedList[i] || s.Length == 0)
                {
                    sb.Append("'" + FixUp(s) + "'");
                }
                else
                {
                    sb.Append(s);
                }
            }

            if (suffix.Length > 0)
                sb.Append(" " + suffix);

            return sb.ToString();
        }

        public String BuildUpdate(String prefix)
        {
            return this.BuildUpdate(prefix, "");
        }

        public String BuildInsert(String prefix, String mid, String suffix)
        {
            // Emits prefix (columns) mid (values) followed directly by suffix, e.g. INSERT INTO t
            // (a,b) VALUES ('x',5). Values follow the same quoting rule as BuildUpdate.
            StringBuilder sb = new StringBuilder(prefix + " (");
            int i;
            for (i = 0; i < ColumnList.Count; i++)
            {
                if (i != 0)
                    sb.Append(@",");
                sb.Append(this.FieldFixUp(ColumnList[i]));
            }

            sb.Append(@") " + mid + " (");
            for (i = 0; i < ValueList.Count; i++)
            {
                if (i != 0)
                    sb.Append(@",");

                String s = (String)ValueList[i];
                if (QuotedList[i] || s.Length == 0)
                    sb.Append("'" + FixUp(s) + "'");
                else
                    sb.Append(s);
            }
            return sb.Append(")" + suffix).ToString();
        }

        public String BuildInsert(String prefix, String mid)
        {
            return this.BuildInsert(prefix, mid, "");
        }

        public String BuildInsert(String prefix)
        {
            return this.BuildInsert(prefix, "VALUES", "");
        }

        /// <summary>
        /// build a where portion of a query, including none if no conditions.
        /// </summary>
        public String BuildWhere(String prefix, String suffix)
        {
            // Joins all conditions with and. With no columns, only the prefix and suffix are
            // emitted, so empty ones give an empty string.
            String compareStr, value;
            StringBuilder sb = new StringBuilder("");
            if (prefix.Length > 0)
                sb.Append(prefix + " ");
            for (int i = 0; i < ColumnList.Count; i++)
            {
                if (i != 0)
                {
                    sb.Append(" and ");
                }
                if (ValueList[i] is ArrayList)
                {
                    ArrayList list = (ArrayList)ValueList[i];
                    string s = "";
                    for (int nl = 0; nl < list.Count; nl++)
                    {
                        // List items may be ints or strings; ints stay unquoted unless the column
                        // was added quoted.
                        if (list[nl] is int)
                            value = ((int)list[nl]).ToString();
                        else
                            value = (string)list[nl];
                        if (this.QuotedList[i] || value.Length == 0)
                            value = "'" + SqlHelper.FixUp(value) + "'";
                        if (nl > 0)
                            s = s + ",";
                        s = s + value;
                    }
                    sb.Append(FieldFixUp(ColumnList[i]) + @" in (" + s + ")");
                }
                else
                {
                    if (i < CompareList.Count)
                        compareStr = CompareList[i];
                    else
                        compareStr = "=";
                    value = (string)ValueList[i];
                    // An equality against null is rewritten, so a column holding null renders as
                    // col is null; other operators are left as set.
                    if (compareStr == "=" && value.ToLower() == "null")
                        compareStr = " is ";
                    sb.Append(FieldFixUp(ColumnList[i]) + compareStr);
                    if (this.QuotedList[i] || value.Length == 0)
                        sb.Append("'" + SqlHelper.FixUp(value) + "'");
                    else
                        sb.Append(value);
                }
            }

            if (suffix.Length > 0)
                sb.Append(" " + suffix);

            return sb.ToString();
        }

        public String BuildWhere()
        {
            return BuildWhere("", "");
        }

        public String BuildWhere(String prefix)
        {
            return BuildWhere(prefix, "");
        }

        /// <summary>
        /// Estimates the rendered length of the values: each value's length, plus 2 for the
        /// apostrophes of a quoted or empty value. For example, quoted abc and unquoted 5 give 5 +
        /// 1 = 6. Separators and doubled apostrophes are not counted.
        /// </summary>
        public int DataSize()
        {
            int i, j;
            String s;

            j = 0;
            for (i = 0; i < ValueList.Count; i++)
            {
                s = (String)ValueList[i];
                j += s.Length;
                if (QuotedList[i] || s.Length == 0)
                {
                    j += 2;
                }
            }
            return j;
        }

        public String BuildValues()
        {
            // Lists the values alone, separated by a comma and a space, with the same quoting rule
            // as BuildInsert.
            String sb = "";
            int i;
            for (i = 0; i < ValueList.Count; i++)
            {
                if (i != 0)
                    sb += ", ";

                String s = (String)ValueList[i];
                if (QuotedList[i] || s.Length == 0)
                    sb += "'" + SqlHelper.FixUp(s) + "'";
                else
                    sb += s;
            }
            return sb;
        }

        /// <summary>
        /// Compare two Queries, turning UNMATCHED fieldNames into an array. 
        /// NOTE: this is an expensive operation, especially with large lists.
        /// </summary>
        public String[] Compare(SqlHelper qcmp)
        {
            // Reports a column of this builder when qcmp lacks it or holds a different value,
            // compared as exact case-sensitive strings. Columns only in qcmp are not reported, and
            // a null qcmp reports every column.
            List<string> names = new List<string>();
            int ndx;
            bool diff;
            for (int i = 0; i < ColumnList.Count; i++)
            {
                diff = true;
                if (qcmp != null)
                {
                    ndx = qcmp.FindIndex(ColumnList[i]);
                    if (ndx >= 0)
                        diff = ((String)qcmp.ValueList[ndx]) != (String)ValueList[i];
                }
                if (diff)
                    names.Add(ColumnList[i]);
            }
            return names.ToArray();
        }
    }
}
