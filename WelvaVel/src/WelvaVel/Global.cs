using System;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;

namespace WelvaVel
{
	public class Global
	{
		[DllImport("user32.dll")]
		public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Each .sql file is read one line at a time, so every statement must fit on a single line.
		/// Each line is trimmed and loses one trailing semicolon, and blank lines are skipped.
		/// </summary>
		public static void ExecSQL()
		{
			string[] files = null;
			try
			{
				// If the folder cannot be listed, files stays null and nothing runs.
				files = System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "*.sql");
			}
			catch {}
			if (files != null && files.Length > 0)
			{
				NorleRio.SqlStmt sql = new NorleRio.SqlStmt("mainconn");
				foreach(string fname in files)
				{
					System.IO.StreamReader file = null;
					try {file = new System.IO.StreamReader(fname);} 
					catch {}
					if (file != null)
					{
						string line;
						while((line = file.ReadLine()) != null)
						{
							line = line.Trim();
							if (line.EndsWith(";")) line = line.Substring(0, line.Length - 1);
							if (line.Length > 0) sql.DoSQL(line);
						}
						file.Close();
						// Deleting the script after its run keeps the next call from repeating it.
						// If the delete fails, the file stays and is run again next time.
						try {System.IO.File.Delete(fname);}
						catch {}
					}
				}
				sql.Close();
			}
		}

		public static void CenterForm(System.Windows.Forms.Form f)
		{
			// Centres on the primary screen's working area; a form larger than it is pinned to the
			// working area's left or top edge, beside a taskbar docked there.
			System.Drawing.Rectangle area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			// For example, with a working area 1024 wide starting at 0 and a form 800 wide, Left
			// becomes (1024 - 800) / 2 = 112.
			if (f.Width < area.Width) 
				f.Left = area.Left + (area.Width - f.Width)/2;
			else
				f.Left = area.Left;
			if (f.Height < area.Height) 
				f.Top = area.Top + (area.Height - f.Height)/2;
			else
				f.Top = area.Top;
		}

		/// <summary>
		/// SurveyName, LastName and ResultName name three .svy files in the executable's folder.
		/// </summary>
		public static string SurveyName
		{
			get {return string.Format("{0}\\survey.svy", 
					  System.IO.Path.GetDirectoryName(Application.ExecutablePath));}
		}

		public static string LastName
		{
			get {return string.Format("{0}\\old.svy", 
					  System.IO.Path.GetDirectoryName(Application.ExecutablePath));}
		}

		public static string ResultName
		{
			get {return string.Format("{0}\\result.svy", 
					  System.IO.Path.GetDirectoryName(Application.ExecutablePath));}
		}

		/// <summary>
		/// Any failure, such as a missing file or bad XML, shows a message box and returns null, so
		/// callers must check for null. The stream is closed in every case.
		/// </summary>
		public static Object DeserializeObject(string fileName, Type objType)
		{
			Object obj = null;

			System.IO.FileStream fs = null;
			try
			{
				fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(objType);
				obj = serializer.Deserialize(fs);
			}
			catch (Exception e)
			{
				MessageBox.Show(string.Format("Error deserializing object {0}", e.Message));
				obj = null;
			}
			finally
			{
				if (fs != null) fs.Close();
			}
			return obj;
		}

		public static void SerializeObject(string fileName, Object obj, Type objType)
		{
			// FileMode.Create empties an existing file before writing. Because this open happens
			// outside the try, an error while opening propagates to the caller instead of showing
			// the message box.
			System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try
			{
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(objType);
				System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				// Mapping the empty prefix to the empty namespace leaves out the default xsi and
				// xsd namespace declarations on the root element.
				ns.Add("", "");
				serializer.Serialize(fs, obj, ns);
			}
			catch (Exception e)
			{
				MessageBox.Show("Error serializing object " + e.Message);
			}
			finally
			{
				fs.Close();
			}
		}

		public static int[] GetIntArray(string param, int len, int def)
		{
			string[] args = param.Split(',');
			int[] array = new int[len];
			int i;
			for(i = 0; i < array.Length; i++) array[i] = def;
			int j = 0;
			// An empty value leaves every slot at the default, and "80" sets only the first.
			// Extra entries beyond len are ignored, and entries that do not parse become 0.
			if (param.Trim().Length > 0)
			{
				// For example, ("80,,x", 4, 60) gives 80, 0, 0, 60: Convert.ToInt32 fails on ""
				// and on "x", and the fourth slot keeps its default.
				foreach(string s in args)
					if (j < len) array[j++] = ToInt32(s);
			}
			return array;
		}
		/// <summary>
		/// This is the inverse of GetIntArray: {80, 120} becomes "80,120", and an empty array gives
		/// "".
		/// </summary>
		public static string PutIntArray(int[] array)
		{
			string result = "";
			foreach(int i in array)
			{
				if (result != string.Empty) result += ",";
				result += i.ToString();
			}
			return result;
		}

		/// <summary>
		/// Here param is the stored list of widths, and any column without an entry gets 60.
		/// </summary>
		public static void GetColumnWidths(ListView view, string param)
		{
			int j = 0;
			int[] array = GetIntArray(param, view.Columns.Count, 60);
			foreach(ColumnHeader sh in view.Columns)
				sh.Width = array[j++];
		}
		/// <summary>
		/// Here param is the settings key, not a value. The widths are written under that key on
		/// Default and saved at once.
		/// </summary>
		public static void SetColumnWidths(ListView view, string param)
		{
			int j = 0;
			int[] array = new int[view.Columns.Count];
			foreach(ColumnHeader sh in view.Columns)
				array[j++] = sh.Width;
			NorleRio.MyAppSettings.Default.ChangeKey(param, PutIntArray(array));
			NorleRio.MyAppSettings.Default.Save();
		}

		public static string YesOrNo(bool b)
		{
			return (b) ? "Yes" : "No";
		}
		public static string MaxLength(string s, int len)
		{
			if (s.Length > len) s = s.Substring(0, len);
			return s;
		}
		/// <summary>
		/// Zero gives "", and a fraction that is all zeros is dropped: 12.00 with "0.00" becomes
		/// "12", while 12.50 stays "12.50". A culture whose decimal separator is a comma has no
		/// '.', so nothing is dropped.
		/// </summary>
		public static string DoubleToString(double d, string fmt)
		{
			string s = "";
			if (d != 0)
			{
				s = d.ToString(fmt);
				int point = s.IndexOf('.');
				if (point > 0 && (ToInt32(s.Substring(point+1)) ==0))
				{
					s = s.Substring(0,point);
				}
			}
			return s;
		}

		public static void PackArray(ArrayList array)
		{
			int i = 0;
			while(i < array.Count)
			{
				// The index advances only when an item is kept, so two nulls next to each other
				// are both removed.
				if (array[i] == null) array.RemoveAt(i);
				else i++;
			}
		}
		/// <summary>
		/// Text that does not parse or that overflows, such as "12.5", gives 0.
		/// </summary>
		public static int ToInt32(string s)
		{
			int result = 0;
			try {result = Convert.ToInt32(s);} 
			catch {}
			return result;
		}
		public static double ToDouble(string s)
		{
			double result = 0;
			try {result = Convert.ToDouble(s);} 
			catch {}
			return result;
		}

		public static void NumberKeysOnly(KeyPressEventArgs e, bool allowFloat)
		{
			// Digits and backspace pass, and so does '.' when allowFloat is set, however many
			// times it is typed. Every other key is swallowed by setting Handled.
			if (allowFloat && e.KeyChar == '.') return;
			if (e.KeyChar < '0' || e.KeyChar > '9')
				if (e.KeyChar != '\b') e.Handled = true;
		}
		public static void UpperCaseOnly(KeyPressEventArgs e)
		{
			// Clearing bit 0x20 turns ASCII lower case into upper case, for example 'a' (0x61)
			// into 'A' (0x41).
			if (e.KeyChar >= 'a' && e.KeyChar <= 'z') e.KeyChar = (char)(e.KeyChar & ~0x20);
		}

		public static string NextBOL(string store)
		{
			NorleRio.SqlStmt sql = new NorleRio.SqlStmt("mainconn");
			int sequence = 1;
			// For example, store "9999" on day 36 of a year ending in 4 gives "99990364", then
			// "01".
			string bol = store + System.DateTime.Now.DayOfYear.ToString("000") + (System.DateTime.Now.Year % 10).ToString("0");
			while (sql.DoSQL("SELECT id FROM shipment WHERE bol_no = '" + sql.FixQuote(bol + sequence.ToString("00")) + "'")) sequence++;
			bol += sequence.ToString("00");
			sql.Close();
			return bol;
		}

		/// <summary>
		/// Matching ignores case. The index of an existing item is returned; otherwise s is added
		/// as given and its new index is returned.
		/// </summary>
		public static int MyAdd(ComboBox.ObjectCollection objs, string s)
		{
			int n = 0;
			string S = s.ToUpper();
			bool found = false;
			for(int i = 0; i < objs.Count; i++)
				if (objs[i].ToString().ToUpper() == S)
				{
					n = i;
					found = true;
					break;
				}
			if (!found) n = objs.Add(s);
			return n;
		}

		public static string GetColumn(string table, string column, string searchColumn, string searchCriteria)
		{
			NorleRio.SqlStmt sql = new NorleRio.SqlStmt("mainconn");
			searchCriteria = searchCriteria.ToUpper();
			string result = "";
			// Only searchCriteria passes through FixQuote; the table and column names are placed
			// into the SQL as given. The result is "" when DoSQL returns false.
			if (sql.DoSQL("SELECT " + column + " FROM " + table + " WHERE UCASE(" + searchColumn + ") = '" + sql.FixQuote(searchCriteria) + "'")) 
				result = sql.fetch(column);
			sql.Close();
			return result;
		}

		public static Carrier LoadCarrier(string name)
		{
			Carrier carrier = new Carrier();
			NorleRio.SqlStmt sql = new NorleRio.SqlStmt("mainconn");
			carrier.Name = name;
			// The name must match exactly here, whereas SaveCarrier compares with UCASE. An
			// unknown name returns a Carrier with only Name set.
			if (sql.DoSQL("SELECT * FROM carrier WHERE name = '" + sql.FixQuote(name) + "'"))
			{
				carrier.CubeFactor = sql.dfetch("cube_fact");
				carrier.MinWeight = sql.ifetch("min_weight");
				carrier.Pickup = sql.tfetch("pickup");
				carrier.Email = sql.fetch("email");
			}
			sql.Close();
			return carrier;
		}

		public static void SaveCarrier(Carrier carrier, bool prepaid)
		{
			NorleRio.SqlStmt sql = new NorleRio.SqlStmt("mainconn");
			// The name is upper-cased after FixQuote. The id of the found row is used in the WHERE
			// clause that goes to BuildCmd.
			bool found = sql.DoSQL("SELECT id FROM carrier WHERE UCASE(name) = '" + sql.FixQuote(carrier.Name).ToUpper() + "'");
			int id = -1;
			if (found) id = sql.ifetch("id");
			NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
			helper.Add("name", carrier.Name);
			// cube_fact and min_weight are written only for prepaid carriers.
			if (prepaid)
			{
				helper.Add("cube_fact", carrier.CubeFactor);
				helper.Add("min_weight", carrier.MinWeight);
			}
			helper.Add("pickup", carrier.Pickup);
			helper.Add("email", carrier.Email);
			// BuildCmd is given !found together with the id WHERE clause; id stays -1 only when no
			// row was found.
			sql.DoSQL(helper.BuildCmd("carrier", !found, "WHERE id = " + id.ToString()));
			sql.Close();
		}

		/// <summary>
		/// In the format, '0' accepts any digit and every other character must match exactly, and
		/// the lengths must be equal. For example, "123-4567" matches "000-0000".
		/// </summary>
		public static bool CheckFormat(string value, string format)
		{
			bool result = true;
			if (value.Length != format.Length) result = false;
			else
			{
				for(int i = 0; i < format.Length; i++)
				{
					if (format[i] == '0')
					{
						if (value[i] < '0' || value[i] > '9') {result = false; break;}
					}
					else if (format[i] != value[i]) {result = false; break;}
				}
			}
			return result;
		}

		/// <summary>
		/// Wrapping is greedy. With maxLength 10, "aaa bbb ccc" gives "aaa bbb" (4 + 3 + 1 = 8 &lt;
		/// 10), and then "ccc" (8 + 3 + 1 = 12). A word longer than maxLength stays whole on its
		/// own line. maxLength must be above zero because it divides the capacity.
		/// </summary>
		public static string[] Wrap(string text, int maxLength)
		{
			string[] words = text.Split(' ');
			int length = 0;
			ArrayList lines = new ArrayList(text.Length/maxLength);
			string line = "";
			foreach(string word in words)
			{
				if ((length + word.Length + 1) < maxLength)
				{
					if (line.Length > 0) line += " ";
					line += word;
					length += word.Length+1;
				}
				else
				{
					lines.Add(line);
					line = word;
					length = word.Length;
				}
			}
			lines.Add(line);

			string[] result = new string[lines.Count];
			lines.CopyTo(result, 0);

			return result;

		}

		/// <summary>
		/// The wrapped lines of each string are appended in order, and the array is resized once
		/// per input string.
		/// </summary>
		public static string[] WrapArray(string[] strs, int maxLength)
		{
			string[] result = new string[0];
			foreach(string str in strs)
			{
				string[] wrap = Wrap(str, maxLength);
				int len = result.Length;
				System.Array.Resize<string>(ref result, result.Length + wrap.Length);
				System.Array.Copy(wrap, 0, result, len, wrap.Length);
			}
			return result;
		}
	}

}
