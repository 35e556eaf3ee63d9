using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace NorleRio
{
	#region IniFile
	internal class IniFile
	{
		public string path;
 
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		/// <summary>
		/// INIPath is the INI file used.
		/// </summary>
		/// <param name="INIPath"></param>
		public IniFile(string INIPath)
		{
			path = INIPath;
		}

		/// <summary>
		/// Write Data to the INI File
		/// </summary>
		/// <param name="Section"></param>
		/// Section name
		/// <param name="Key"></param>
		/// Key Name
		/// <param name="Value"></param>
		/// Value Name
		public void WriteString(string Section,string Key,string Value)
		{
			WritePrivateProfileString(Section,Key,Value,this.path);
		}

		/// <summary>
		/// Read Data Value From the Ini File
		/// </summary>
		/// <param name="Section"></param>
		/// <param name="Key"></param>
		/// <returns></returns>
		public string ReadString(string Section,string Key)
		{
			// Values longer than 254 characters are cut off by the 255-character buffer. A missing
			// key reads as an empty string.
			StringBuilder temp = new StringBuilder(255);
			GetPrivateProfileString(Section,Key,"", temp, 255, this.path);
			return temp.ToString();
		}
	}
	#endregion 

	#region MessLog
	public class MessLog : ArrayList
	{
		private const string DATEFORMAT = @"HH:mm:ss.fff dd/MM/yy";
		private const int DEFAULTMAXITEMS = 250;
		
		private string fLogFileName;  //This private field can only accessed internally
		private string fLogPath;  //This private field can only accessed internally
		private string OpenFile;
		private bool OverWrite;
		private bool OnePerDay;
		private bool FullMonth;
		private bool noStartMsg;

		public int maxItems = DEFAULTMAXITEMS;
		private int LDayOfWeek = -1;
		private bool AddVersion = true;
    
		private void startMessL()
		{
			if (fLogFileName.Length == 0) fLogFileName="Messages.log";

			// A name not starting with a backslash or a drive letter is taken relative to the
			// application folder.
			if (!fLogFileName.StartsWith(@"\") && !(fLogFileName.Length > 1 && fLogFileName.Substring(1,1) == @":"))
				fLogFileName = ApplicationPath() + fLogFileName;

			fLogFileName = System.IO.Path.GetFullPath(fLogFileName);
			fLogPath = System.IO.Path.GetDirectoryName(fLogFileName);

			if (OnePerDay)
			{
				// With one file per day the name gets a day suffix: Messages.log on a Tuesday
				// becomes Messages3.log (DayOfWeek 2 plus 1). With FullMonth the day of the month
				// (1 to 31) is used, so a file is reused a month later. With OverWrite a day's file
				// left from an earlier week or month is deleted; one written today is kept.
				OpenFile = GetDtFileName();
				if (OverWrite) if(myFile.Exists(OpenFile) && System.IO.File.GetLastWriteTime(OpenFile).Date != System.DateTime.Today) myFile.Delete(OpenFile);
			}
			else
			{
				OpenFile = fLogFileName;
				if (OverWrite) if(myFile.Exists(OpenFile)) myFile.Delete(OpenFile);
			}

			try {if (!myDirectory.Exists(System.IO.Path.GetDirectoryName(OpenFile))) myDirectory.Create(System.IO.Path.GetDirectoryName(OpenFile));} catch {}

			if (!noStartMsg) {Add("Start Log");}
			AddVersion = !noStartMsg;
		}  //End of startMessL

		#region MessLog Constructors

		//MessLog takes:
		//A filename
		//OverWrites:      means every time we call this we Re-Start Messages.Log file
		//			ONLY ONCE PER PROGRAM RUN PLEASE
		//OnePerDay:       if true means every day we have a new file
		//			True by default... Only usefull when True
		//KeepMonth:	   means Files are Called 'Filename'+DayOfMonth.log
		//			instead of DayOfWeek.log
		//			False by default... Only usefull when True
		//noLeadMsg:	suppresses the "start log" msg
		//              false by default
		//
		//With this version different LOG FILES can be opened in the same program

		public MessLog(string FileName)
		{
			fLogFileName = FileName;
			OverWrite = true;   
			OnePerDay = true;
			FullMonth = false;
			noStartMsg = false;
			startMessL();
		}
    
		public MessLog(string FileName,bool noLeadMsg)
		{
			fLogFileName = FileName;
			OverWrite = true;   
			OnePerDay = true;
			FullMonth = false;
			noStartMsg = noLeadMsg;
			startMessL();
		}

		public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth)
		{
			fLogFileName = FileName;
			FullMonth = KeepMonth;
			OverWrite = OverWr;
			OnePerDay = OnePD;
			noStartMsg = false;
			startMessL();
		}

		public MessLog(string FileName, bool OverWr, bool OnePD, bool KeepMonth, bool noLeadMsg)
		{
			fLogFileName = FileName;
			FullMonth = KeepMonth;
			OverWrite = OverWr;
			OnePerDay = OnePD;
			noStartMsg = noLeadMsg;
			startMessL();
		}
		#endregion 

		/// <summary>
		/// The finalizer writes out whatever is still buffered, at whatever point garbage
		/// collection runs it.
		/// </summary>
		~MessLog()
		{
			//End of Session
			if (!noStartMsg) {Flush("End Log");}
			else {Flush("");}
		}

		public override int Add(object mess)
		{
			//Always Add what mensaje they are giving us
			int result = base.Add(System.DateTime.Now.ToString(DATEFORMAT) + " - " + mess);
			// Reaching maxItems writes the buffer to disk and clears it. The returned index is 0
			// because the list is now empty. A maxItems of 0 or less disables this, and entries
			// then stay buffered until a Flush.
			if (maxItems > 0 && Count >= maxItems) {iFlush(""); result = 0;}
			return result;
		} //Public function Add 

		#region Flush functions
		public void Flush(string msg, params object[] args)
		{
			iFlush(string.Format(msg, args));
		}
		public void Flush(string msg)
		{
			iFlush(msg);
		}
		public void Flush()
		{
			iFlush("");
		}
		private void iFlush(string msg)
		{
			// The closing message goes through Add, so it gets a timestamp and may itself trigger
			// a flush before the rest is written.
			if (msg.Length > 0) Add(msg);
			if (Count > 0)  //If there is something to save.... then save it
			{
				if (OnePerDay)
				{
					int thisDayOfWeek;
					// Check if we are on a new day or a new day for a full month 
					// and open a new file
					if (FullMonth) thisDayOfWeek = System.DateTime.Now.Day;
					else thisDayOfWeek = (int)(System.DateTime.Now.DayOfWeek) + 1;
					// GetDtFileName sets LDayOfWeek, so the file switches only when the day
					// changes. With OverWrite the file from the previous week or month is deleted
					// first, and each file then holds a single day.
					if (LDayOfWeek != thisDayOfWeek)
					{
						OpenFile = GetDtFileName();
						if (OverWrite)
						{
							if (myFile.Exists(OpenFile)) myFile.Delete(OpenFile);
							AddVersion = !noStartMsg;
						}
					}//End of if
				}
				System.IO.FileStream fs;
				try
				{
					fs = new System.IO.FileStream(OpenFile, System.IO.FileMode.OpenOrCreate);
					try
					{
						System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
						try
						{
							// OpenOrCreate opens at position 0, so the stream seeks to the end to
							// append instead of overwriting earlier lines.
							fs.Seek(0, System.IO.SeekOrigin.End); 
							// The version line is written once per run and again each time a day's
							// file is recreated.
							if (AddVersion)
							{
								try {sw.WriteLine(".....................  Version - " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());}
								catch {}
								AddVersion = false;
							}
							for(int i = 0; i < Count; i++) {sw.WriteLine(this[i]);}
            
							//after everything is saved... Clean the ArrayList
							Clear();
						}
						finally {sw.Close();}
					}
					finally {fs.Close();}
				}
				catch {}
			} //End of if Count > 0
		}
		#endregion 

		public string GetDtFileName()
		{
			string LogFileExt = System.IO.Path.GetExtension(fLogFileName);
      
			//Finally get the new filename
			if (FullMonth) LDayOfWeek = System.DateTime.Now.Day;
			else LDayOfWeek = (int)(System.DateTime.Now.DayOfWeek) + 1;

			return fLogPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(fLogFileName) + LDayOfWeek.ToString() + LogFileExt;
		}

		public static string ApplicationPath()
		{
			string tmpPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
			int idx = tmpPath.LastIndexOf("/");
			if (idx >= 0) tmpPath = tmpPath.Replace('/', '\\');
			if (tmpPath.ToLower().StartsWith("file:"))
			{
				tmpPath = tmpPath.Substring(5);
				idx = tmpPath.IndexOf(":");
				if (idx >= 0) tmpPath = tmpPath.Substring(idx - 1);
			}
			idx = tmpPath.LastIndexOf("\\");
			if (idx == -1) tmpPath = "";
			else tmpPath = tmpPath.Remove(idx + 1, tmpPath.Length - idx - 1);
			if (tmpPath.ToLower().EndsWith("\\bin\\")) tmpPath = tmpPath.Substring(0, tmpPath.Length - 4);
			return tmpPath;
		}
	} //End of Public Class MessLog
	#endregion

	public static class myFile
	{
		/// <summary>
		/// These helpers swallow every IO error: Exists reports false, Create returns null, and
		/// Delete does nothing.
		/// </summary>
		public static bool Exists(string Filename) {return Exists(Filename, false);}
		public static bool Exists(string Filename, bool showMsg)
		{
			bool result = false;
			try {result = System.IO.File.Exists(Filename);} catch {}
			return result;
		}

		public static void Delete(string Filename) {Delete(Filename, false);}
		public static void Delete(string Filename, bool showMsg)
		{
			try {System.IO.File.Delete(Filename);} catch {}
		}

		public static void Move(string fFilename, string tFilename) {Move(fFilename, tFilename, false);}
		/// <summary>
		/// With mkUnique a counter is added until the name is free, so a.txt becomes a_1.txt and
		/// then a_2.txt. A failed move is swallowed, and the returned name may not exist.
		/// </summary>
		public static string Move(string fFilename, string tFilename, bool mkUnique)
		{
			if (mkUnique)
			{
				int i = 1;
				string f = System.IO.Path.GetFileNameWithoutExtension(tFilename);
				while (Exists(tFilename)) tFilename = System.IO.Path.GetDirectoryName(tFilename) + 
					        "\\" + f + "_" + (i++).ToString() + System.IO.Path.GetExtension(tFilename);
			}
			try {System.IO.File.Move(fFilename, tFilename);} catch{}
			return tFilename;
		}

		public static System.IO.FileStream Create(string Filename)
		{
			System.IO.FileStream fs = null;
			try {fs = System.IO.File.Create(Filename);} catch {}
			return fs;
		}
	}

	public static class myDirectory
	{
		public static bool Exists(string DirectoryName)
		{
			bool result = false;
			try {result = System.IO.Directory.Exists(DirectoryName);} catch {}
			return result;
		}

		public static void Delete(string DirectoryName)
		{
			try {System.IO.Directory.Delete(DirectoryName);} catch {}
		}

		public static string[] GetFiles(string path)
		{
			string[] files = new string[0];
			try {files = System.IO.Directory.GetFiles(path);} catch {}
			return files;
		}

		public static string[] GetFiles(string path, string searchPattern)
		{
			string[] files = new string[0];
			try {files = System.IO.Directory.GetFiles(path, searchPattern);} catch {}
			return files;
		}

		public static System.IO.DirectoryInfo Create(string DirectoryName)
		{
			System.IO.DirectoryInfo di = null;
			try {di = System.IO.Directory.CreateDirectory(DirectoryName);} catch {}
			return di;
		}
		public static System.IO.DirectoryInfo Create(string DirectoryName, System.Security.AccessControl.DirectorySecurity di)
		{
			System.IO.DirectoryInfo dir = null;
			try {dir = System.IO.Directory.CreateDirectory(DirectoryName, di);} catch {}
			return dir;
		}
		public static System.IO.DirectoryInfo CreateDirectory(string DirectoryName, System.Security.AccessControl.DirectorySecurity di)
		{
			return Create(DirectoryName, di);
		}
		public static System.IO.DirectoryInfo CreateDirectory(string DirectoryName)
		{
			return Create(DirectoryName);
		}

		static private System.Security.AccessControl.DirectorySecurity addASPNet(System.Security.AccessControl.DirectorySecurity ds)
		{
			System.Security.AccessControl.FileSystemRights rights = System.Security.AccessControl.FileSystemRights.Modify;
			try
			{
				// Grants Modify to the IIS accounts, inherited by subfolders and files. Each rule
				// has its own try so a missing account skips only that rule.
				ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("iusr_" + Environment.MachineName, rights, 
					System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
					System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
			}
			catch {}

			try
			{
				ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("iis_wpg", rights, 
					System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
					System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
			}
			catch {}
			return ds;
		}
		public static void addASPNet(string DirectoryName)
		{
			System.Security.AccessControl.DirectorySecurity ds = System.IO.Directory.GetAccessControl(DirectoryName);
			ds = addASPNet(ds);
			try {System.IO.Directory.SetAccessControl(DirectoryName, ds);}
			catch {}
		}
		
		public static System.IO.DirectoryInfo MakeWriteableDir(string DirectoryName)
		{
			System.IO.DirectoryInfo info;
			if (!Exists(DirectoryName)) 
			{
				System.Security.AccessControl.DirectorySecurity di = new System.Security.AccessControl.DirectorySecurity();
				try {
					di.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Administrators", System.Security.AccessControl.FileSystemRights.FullControl, 
						System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
						System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
				}
				catch {}
				// A new folder gets Administrators full control plus the IIS rules. An existing
				// folder only has the IIS rules added.
				info = CreateDirectory(DirectoryName, addASPNet(di));
			}
			else
			{
			   addASPNet(DirectoryName);
			   info = new System.IO.DirectoryInfo(DirectoryName);
			}
			return info;
		}
	}

	public static class Export
	{
		public static string ExportCSV(System.Data.DataTable data, string aPath)
		{
			string fName = System.IO.Path.GetTempFileName();
			myFile.Delete(fName);
			if (!aPath.EndsWith("\\")) aPath += "\\";
			// The CSV name is borrowed from a fresh temp file name, whose file is then deleted, to
			// make it unique. A value holding a comma, quote or line break is quoted, and null is
			// returned if writing failed.
			string result = System.IO.Path.GetFileNameWithoutExtension(fName) + ".csv";
			try
			{
				if (myFile.Exists(aPath + "\\" + result)) myFile.Delete(aPath + "\\" + result);
				System.IO.FileStream fs = new System.IO.FileStream(aPath + "\\" + result, System.IO.FileMode.OpenOrCreate);
				try
				{
					System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
					try
					{
						string s = string.Empty;
						for(int i = 0; i < data.Columns.Count; i++) 
						{
							if (i > 0) s += ",";
							s += Quote(data.Columns[i].ColumnName);
						}
						sw.WriteLine(s);
						foreach(System.Data.DataRow r in data.Rows)
						{
							s = string.Empty;
							for(int i = 0; i < data.Columns.Count; i++)
							{
								if (i > 0) s += ",";
								s += Quote(r[i].ToString());
							}
							sw.WriteLine(s);
						}
					}
					finally {sw.Close();}
				}
				finally {fs.Close();}
			}
			catch {result = null;}
			return result;
		}

		private static string Quote(string v)
		{
			if (v.IndexOfAny(new char[] {',', '"', '\r', '\n'}) < 0) return v;
			return "\"" + v.Replace("\"", "\"\"") + "\"";
		}
	}
}
