/*
 * Gives typed access to keyed settings held by BaseAppSettings. Each property reads the key of its
 * own name, either through the indexer or through GetKeyDefault with a fallback, and writes it
 * through ChangeKey. One shared instance is created statically and returned by Default, while
 * Other builds a new instance over a given path on every read. Global.SetColumnWidths calls Save
 * on Default right after ChangeKey, so it does not rely on the change being stored by itself.
 */
using System;

namespace NorleRio
{
	internal class MyAppSettings : BaseAppSettings
	{
		/// <summary>
		/// Created once when the class is first used, and Default returns this same object to every
		/// caller, so a value changed through it is seen by all of them.
		/// </summary>
		private static MyAppSettings defaultInstance = new MyAppSettings();

		public static MyAppSettings Default
		{
			get {return defaultInstance;}
		}

		/// <summary>
		/// WelvaVel's settings, read afresh each time, for the service that shares them.
		/// </summary>
		public static MyAppSettings Other
		{
			get {return new MyAppSettings("WelvaVel.exe");}
		}

		public MyAppSettings() : base() {}
		public MyAppSettings (string path) : base(path) {}

		public string ConnectPath
		{
			get {return this["ConnectPath"];}
			set {ChangeKey("ConnectPath", value);}
		}
		public string ServiceUrl
		{
			// The head office's web service.
			get {return GetKeyDefault("ServiceUrl", "http://203.0.113.12/webService/Main.asmx");}
			set {ChangeKey("ServiceUrl", value);}
		}
		/// <summary>
		/// ProxyUser and ProxyPassword have no setters here, so code can only read them.
		/// </summary>
		public string ProxyUser
		{
			get {return this["ProxyUser"];}
		}
		public string ProxyPassword
		{
			get {return this["ProxyPassword"];}
		}
		public string PrinterName
		{
			get {return this["PrinterName"];}
			set {ChangeKey("PrinterName", value);}
		}
		public int Copies
		{
			get {return GetKeyDefault("Copies", 2);}
			set {ChangeKey("Copies", value);}
		}
		public double CubeFactor
		{
			get {return GetKeyDefault("CubeFactor", 8D);}
			set {ChangeKey("CubeFactor", value);}
		}
		public int MinWeight
		{
			get {return GetKeyDefault("MinWeight", 500);}
			set {ChangeKey("MinWeight", value);}
		}
		public DateTime PickupLatest
		{
			// ParseExact with only hours and minutes fills in the current date, so the fallback is
			// 17:00 on the day the property is read.
			get {return GetKeyDefault("PickupLatest", DateTime.ParseExact("1700", "HHmm", null));}
			set {ChangeKey("PickupLatest", value);}
		}
		public string PickupPhone
		{
			get {return this["PickupPhone"];}
			set {ChangeKey("PickupPhone", value);}
		}
		public string PickupContact
		{
			get {return this["PickupContact"];}
			set {ChangeKey("PickupContact", value);}
		}
		public int Lang
		{
			get {return GetKeyDefault("Lang", 0);}
			set {ChangeKey("Lang", value);}
		}
		/// <summary>
		/// The history, carrier and message screen sizes all fall back to 600 by 280 through
		/// GetKeyDefault.
		/// </summary>
		public int HistScreenW	
		{	
			get {return GetKeyDefault("HistScreenW", 600);}
			set {ChangeKey("HistScreenW", value);}
		}
		public int HistScreenH
		{
			get {return GetKeyDefault("HistScreenH", 280);}	
			set {ChangeKey("HistScreenH", value);}
		}
		public string HistWidth		
		{	
			get {return this["HistWidth"];}
			set {ChangeKey("HistWidth", value);}
		}
		public string PrepaidWidth
		{
			get {return this["PrepaidWidth"];}	
			set {ChangeKey("PrepaidWidth", value);}
		}
		public string CollectWidth
		{
			get {return this["CollectWidth"];}
			set {ChangeKey("CollectWidth", value);}
		}
		public string MesgWidth
		{
			get {return this["MesgWidth"];}	
			set {ChangeKey("MesgWidth", value);}
		}
		public int CarrierScreenW
		{
			get {return GetKeyDefault("CarrierScreenW", 600);}	
			set {ChangeKey("CarrierScreenW", value);}
		}
		public int CarrierScreenH
		{
			get {return GetKeyDefault("CarrierScreenH", 280);}		
			set {ChangeKey("CarrierScreenH", value);}
		}
		public int MesgScreenW
		{
			get {return GetKeyDefault("MesgScreenW", 600);}	
			set {ChangeKey("MesgScreenW", value);}
		}
		public int MesgScreenH
		{
			get {return GetKeyDefault("MesgScreenH", 280);}		
			set {ChangeKey("MesgScreenH", value);}
		}
		public int MesgSplit
		{
			get {return GetKeyDefault("MesgSplit", 100);}	
			set {ChangeKey("MesgSplit", value);}
		}
		public string DatabaseVersion
		{
			get {return this["DatabaseVersion"];}
			set {ChangeKey("DatabaseVersion", value);}
		}
		public string StoreNo
		{
			get{return GetKeyDefault("StoreNo", "9999");}
			set {ChangeKey("StoreNo", value);}
		}
		public bool EnablePickup
		{
			// Stored as the text Yes or No, the same strings that Global.YesOrNo returns. The
			// comparison is exact, so a stored "yes" reads as false, and the fallback "Yes" makes
			// the value true when nothing else applies.
			get {return GetKeyDefault("EnablePickup", "Yes") == "Yes";}
			set {if (value) ChangeKey("EnablePickup", "Yes"); else ChangeKey("EnablePickup", "No");}
		}
	}
}
