/*
 * Runs as a Windows service that advances a step-by-step exchange between the store's local
 * database and a remote service, one step per timer tick. OnStart loads the stored list versions,
 * exposes CommObject over TCP remoting and starts a one-second timer; each tick runs one step of
 * Communicate, whose step number lives in the static SendFlag. Step 0 waits for a daily weekday
 * time, pending outgoing rows or recent pickups. The later steps open a status file, create the
 * service proxy, pull customers, addresses, accounts, messages, pickup status and surveys, push
 * shipments, pickups and emails, and fetch new files. Any failing step jumps to the disconnect
 * step, which closes the status file and returns to step 0.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using NorleRio;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace CommService
{
	/// <summary>
	/// Summary description for Service.
	/// </summary>
	public class Service : System.ServiceProcess.ServiceBase
	{
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Proxy to the remote service, created anew in step 4 of each cycle; every Check and Send
        /// method calls through it, so none of them can run before that step.
        /// </summary>
        private DataXfer.Service1 serv;
		/// <summary>
		/// Created in step 1 of each cycle and used to dial and hang up; step 99 calls Disconnect
		/// on it.
		/// </summary>
		private NorleRio.RASDisplay rasDisplay = null;
		/// <summary>
		/// Drives Communicate; OnStart sets a 1000 ms interval, so one state-machine step runs
		/// roughly each second.
		/// </summary>
		private System.Timers.Timer mainTimer = new System.Timers.Timer();
		/// <summary>
		/// Writer for log\status.txt, open only during a cycle; it is null between cycles, and
		/// Display then writes nothing.
		/// </summary>
		private System.IO.StreamWriter statusStream = null;
		private System.IO.FileStream fileStream = null;
		/// <summary>
		/// Tick counter for the wait in step 3 between redial attempts; reset to 0 on each failed
		/// dial.
		/// </summary>
		private int delay = 0;
		/// <summary>
		/// Failed dial count for the current cycle; reset in step 1, and once it passes 10 the
		/// cycle is abandoned.
		/// </summary>
		private int retry = 0;
	    /// <summary>
	    /// Ticks left until step 0 next looks for pending outgoing work; at one tick a second, 300
	    /// is about five minutes.
	    /// </summary>
	    private int checkDelay = 300;
	    /// <summary>
	    /// Ticks left until step 0 next looks for pickups awaiting a response; 900 ticks is about
	    /// fifteen minutes.
	    /// </summary>
	    private int pickupCheckDelay = 900;
	    /// <summary>
	    /// Versions held locally for the four downloaded lists: loaded from the settings table,
	    /// passed by ref to the server so it can update them, then written back to settings and
	    /// reported with SetVersion.
	    /// </summary>
	    private int address_version = 0;
	    private int prepaid_version = 0;
	    private int collect_version = 0;
	    private int cust_version = 0;
	    /// <summary>
	    /// True until the first check for pending work, which then starts a cycle even with nothing
	    /// to send.
	    /// </summary>
	    private bool powerUp = true;

		/// <summary>
		/// Current step of the Communicate state machine, passed by ref from each tick; 0 is idle
		/// and 99 disconnects.
		/// </summary>
		public static int SendFlag;
		/// <summary>
		/// Public counters raised when new addresses, messages, customers or files arrive; OnStart
		/// sets each to 1.
		/// </summary>
		public static int AddressCount;
		public static int MessageCount;
		public static int CustomerCount;
		public static int FileCount;

		public Service()
		{
			// This call is required by the Windows.ServiceBase Designer.
			InitializeComponent();
		}

		// This method is used by Windows to start the service.
		// It should put the service into its working state.
		protected override void OnStart(string[] args)
		{
   		// Stays true unless remoting registration fails; without it the timer is never enabled and
   		// no cycle runs.
   		bool started = true;

		   // Versions are read first so the first cycle asks the server for changes since them; a
		   // failure is only logged and the versions stay 0.
		   if (GetSettings())
		      Global.messLog.Flush( "Fetched settings" );
		   else
		      Global.messLog.Flush( "Unable to get settings" );

		   SendFlag = 0;
		   MessageCount = 1;
		   CustomerCount = 1;
		   AddressCount = 1;
		   FileCount = 1;

		   try
		   {
		      // Exposes CommObject to remoting clients on TCP port 8082; SingleCall creates a new
		      // object for each call, so nothing is kept in it between calls.
		      TcpChannel channel = new TcpChannel(8082);
    		  ChannelServices.RegisterChannel(channel, false);
		      RemotingConfiguration.RegisterWellKnownServiceType( typeof(CommObject), "CommService", WellKnownObjectMode.SingleCall );
		   }
		   catch
		   {
		      started = false;
		      Global.messLog.Flush( "Unable to register Channel for CommService" );
		   }
   		Global.messLog.Flush("Made it past register...");

         // AutoReset keeps the timer firing every second; the tick handler itself pauses it while
         // a step runs.
         mainTimer.Elapsed += new System.Timers.ElapsedEventHandler(mainTimer_Tick);
         mainTimer.Interval = 1000;
	      mainTimer.AutoReset = true;
		   if (started)
		      mainTimer.Enabled = true;
		}

		protected override void OnStop()
		{
			Global.messLog.Flush( "Service stopped" );
		}

      private void Display( string mess )
      {
         // Between cycles there is no status file to write to.
         if (statusStream == null)
            return;
         // Each line is flushed at once so a program reading status.txt, which is opened with
         // FileShare.Read, sees progress as it happens.
         statusStream.WriteLine( mess );
         statusStream.Flush();
      }

		/// <summary>
		/// Downloads the email address book when the server reports a newer version and replaces
		/// the local AddressBook with it. Returns false when the download, the local save or the
		/// version report throws, and Communicate then ends the cycle.
		/// </summary>
		private bool CheckAddresses()
		{
         bool good = true;
			int result = -1;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   DataXfer.EmailAddress[] list = new DataXfer.EmailAddress[0];

         try
         {
			   // address_version goes out as the version held here and may come back changed; a
			   // result of 0 is the only case in which the list is applied. result starts at -1,
			   // so a call that throws never counts as new data.
			   list = serv.GetAddresses( MyAppSettings.Other.StoreNo, ref address_version, out result );
         }
         catch (Exception e)
         {
            Global.messLog.Flush("Address exception: " + e.Message);
            Display("Address exception: " + e.Message);
            good = false;
         }

			if ((result == 0) && good)
			{
   			try
		   	{
						// Replace the Address file drop in the sql
						Display("Receiving new Email Address file");
						string insert;
						// The whole table is replaced, so an empty list with result 0 leaves
						// AddressBook empty.
						sql.DoSQL("DELETE FROM AddressBook");
						SqlHelper sh = new SqlHelper();

						foreach( DataXfer.EmailAddress addr in list )
						{
							sh.Clear();
							sh.SafeAdd( "Name", addr.MsgTo );
							sh.SafeAdd( "Email", addr.Email );
							insert = sh.BuildInsert("INSERT INTO AddressBook");
							sql.DoSQL(insert);
						}

						// The new version is stored in settings only after the loop has inserted
						// every row, so GetSettings reads it back on the next cycle.
						sql.DoSQL("UPDATE settings SET address_version = " + address_version.ToString() );
						AddressCount++;
					}
					catch
					{
						Global.messLog.Flush("Error saving email address");
						Display("Error saving email address");
						good = false;
					}

					try
					{
						// Reports the version now held in address_version back to the server for
						// this store.
						serv.SetVersion( "address", MyAppSettings.Other.StoreNo, address_version, out result );
					}
					catch
					{
						Global.messLog.Flush("Error setting email version");
						Display("Error setting email version");
						good = false;
					}
				}

			sql.Close();
			return good;
		}

		/// <summary>
		/// Same pattern as CheckAddresses, but the download fills two tables: prepaid gets one row
		/// per account and carrier gets one row per distinct account name. An empty list leaves
		/// both tables and the stored version as they are, though the version is still reported.
		/// </summary>
		private bool CheckPrepaid()
		{
         bool good = true;
			int result = -1;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   DataXfer.Prepaid[] list = new DataXfer.Prepaid[0];

         try
         {
			   list = serv.GetPrepaid( MyAppSettings.Other.StoreNo, ref prepaid_version, out result );
         }
         catch (Exception e)
         {
            Global.messLog.Flush("Prepaid exception: " + e.Message);
            Display("Prepaid exception: " + e.Message);
            good = false;
         }

			if ((result == 0) && good)
			{
   			try
		   	{
					if (list.Length > 0 )
					{
						Display("Receiving new Prepaid accounts");
						string insert;
						// Both tables are cleared before the loop, so afterwards carrier rows
						// exist only for names in this list.
						sql.DoSQL("DELETE FROM prepaid");
						sql.DoSQL("DELETE FROM carrier");
						SqlHelper sh = new SqlHelper();

						foreach( DataXfer.Prepaid r in list )
						{
							sh.Clear();
							sh.SafeAdd( "Name", r.Name );
							sh.SafeAdd( "Account", r.Account );
							sh.SafeAdd( "Description", r.Description );
							sh.SafeAdd( "defaultcarrier", r.DefaultCarrier );
							sh.SafeAdd( "min_weight", r.MinWeight );
							insert = sh.BuildInsert("INSERT INTO prepaid");
							sql.DoSQL(insert);

							// Lookup by name, with quotes passed through FixQuote; a true result
							// from DoSQL is treated as a row found. The first account with a given
							// name creates its carrier row, so two accounts named X give two
							// prepaid rows and one carrier row taken from the first.
							if (!sql.DoSQL("SELECT * FROM carrier WHERE name = '" + sql.FixQuote(r.Name) + "'"))
							{
							   sh.Clear();
							   sh.SafeAdd( "Name", r.Name );
							   sh.SafeAdd( "cube_fact", r.CubeFact );
							   sh.SafeAdd( "pickup", r.Pickup );
							   sh.SafeAdd( "email", r.Email );
							   sh.SafeAdd( "min_weight", r.MinWeight );
							   sql.DoSQL( sh.BuildInsert( "INSERT INTO carrier" ) );
							}
						}

						sql.DoSQL("UPDATE settings SET prepaid_version = " + prepaid_version.ToString() );
					}
				}
				catch
				{
					Global.messLog.Flush("Error saving prepaid record");
					Display("Error saving prepaid record");
					good = false;
				}

				try
				{
					serv.SetVersion( "prepaid", MyAppSettings.Other.StoreNo, prepaid_version, out result );
				}
				catch
				{
					Global.messLog.Flush("Error setting prepaid version");
					Display("Error setting prepaid version");
					good = false;
				}
			}

			sql.Close();
			return good;
		}

		/// <summary>
		/// Same pattern as CheckPrepaid for the collect table alone: a non-empty list with result 0
		/// replaces every collect row and stores the new collect_version, and the version is then
		/// reported back.
		/// </summary>
		private bool CheckCollect()
		{
         bool good = true;
			int result = -1;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   DataXfer.Collect[] list = new DataXfer.Collect[0];

         try
         {
			   list = serv.GetCollect( MyAppSettings.Other.StoreNo, ref collect_version, out result );
         }
         catch (Exception e)
         {
            Global.messLog.Flush("Collect exception: " + e.Message);
            Display("Collect exception: " + e.Message);
            good = false;
         }

			if ((result == 0) && good)
			{
   			try
		   	{
					if (list.Length > 0 )
					{
						Display("Receiving new Collect accounts");
						string insert;
						sql.DoSQL("DELETE FROM collect");
						SqlHelper sh = new SqlHelper();

						foreach( DataXfer.Collect r in list )
						{
							sh.Clear();
							sh.SafeAdd( "Name", r.Name );
							sh.SafeAdd( "Account", r.Account );
							sh.SafeAdd( "Description", r.Description );
							sh.SafeAdd( "min_weight", r.MinWeight );
							sh.SafeAdd( "cube_fact", r.CubeFact );
							sh.SafeAdd( "cust_id", r.Cust_Id );
							insert = sh.BuildInsert("INSERT INTO collect");
							sql.DoSQL(insert);
						}

						sql.DoSQL("UPDATE settings SET collect_version = " + collect_version.ToString() );
					}
				}
				catch
				{
					Global.messLog.Flush("Error saving collect record");
					Display("Error saving collect record");
					good = false;
				}

				try
				{
					serv.SetVersion( "collect", MyAppSettings.Other.StoreNo, collect_version, out result );
				}
				catch
				{
					Global.messLog.Flush("Error setting collect version");
					Display("Error setting collect version");
					good = false;
				}
			}

			sql.Close();
			return good;
		}

		/// <summary>
		/// Fetches this store's new messages and appends them to Inbox as unread. Nothing is
		/// deleted first, so earlier messages stay, and no version is exchanged.
		/// </summary>
		private bool CheckMessages()
		{
         bool good = true;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   DataXfer.Mesg[] list = new DataXfer.Mesg[0];
         try
         {
			   list = serv.GetMesgs( MyAppSettings.Other.StoreNo );
         }
         catch (Exception e)
         {
            Global.messLog.Flush("Messages exception: " + e.Message);
            Display("Messages exception: " + e.Message);
            good = false;
         }

			if (good)
			{
			   try
   			{
					if (list.Length > 0 )
					{
						Display("Saving messages");
						SqlHelper sh = new SqlHelper();

						foreach( DataXfer.Mesg m in list )
						{
						   sh.Clear();
 						   sh.SafeAdd( "been_read", false );
						   sh.SafeAdd( "msgdate", m.Mesg_Date );
					   	sh.SafeAdd( "msgfrom", m.MsgFrom );
						   sh.SafeAdd( "subject", m.Subject );
						   sh.SafeAdd( "message", m.Message );
						   string insert = sh.BuildInsert("INSERT INTO Inbox");
						   sql.DoSQL( insert );
						   // One count per stored message, so three messages raise MessageCount by
						   // three.
						   MessageCount++;
						}

					}
				}
				catch
				{
					Global.messLog.Flush("Error saving message");
					Display("Error saving message");
					good = false;
				}
			}
			sql.Close();
			return good;
      }

		/// <summary>
		/// Uploads a pending survey result saved as result.svy in the application path. The file is
		/// removed only after it deserialized and the server accepted it; otherwise it stays and
		/// the next successful CheckSurvey sends it again.
		/// </summary>
		private void SendResults()
		{
   		String surveyname = String.Format("{0}result.svy", MessLog.ApplicationPath() );
			if (File.Exists(surveyname))
			{
			   bool all = true;
		      FileStream stream = null;
   		   try
   			{
   			   Display("Sending survey result");
   		      stream = new FileStream( surveyname, FileMode.Open, FileAccess.Read );
		         DataXfer.SurveyResult res = new DataXfer.SurveyResult();
			      XmlSerializer ser = new XmlSerializer( res.GetType() );
               res = (DataXfer.SurveyResult)ser.Deserialize(stream);
               // A refused result is kept and sent again.
               if (!serv.SaveResults( 1234, res ))
                  all = false;
			   }
			   catch (Exception e)
			   {
               all = false;
               Global.messLog.Flush( "SendSurvey: " + e.Message );
			   }
		      finally
		      {
		         // The stream is closed before the delete below, which could fail while the file
		         // is still open.
		         if (stream != null)
   	          	stream.Close();
			   }

		      if (all)
	   	   {
   	         try
      	      {
         	      // A failed delete is ignored, so the same result would be sent again next cycle.
         	      File.Delete( surveyname );
               }
               catch
               {
               }
			   }
			}
		}

		/// <summary>
		/// Fetches the store's current survey and keeps it as survey.svy: an empty answer removes
		/// survey.svy and old.svy, and a survey replaces survey.svy. Pending results are sent
		/// afterwards only if the fetch did not throw; an error writing the file is logged but
		/// still counts as success.
		/// </summary>
		private bool CheckSurvey()
		{
			bool good = true;
			DataXfer.Survey survey = null;
			bool is_empty;

			try
			{
				survey = serv.GetStoreSurvey( 1234, MyAppSettings.Other.StoreNo, out is_empty );
				String surveyname = String.Format("{0}survey.svy", MessLog.ApplicationPath() );

				if (is_empty)
				{
					// Errors from either delete are ignored, so one file cannot block removal of
					// the other.
					try
					{
						File.Delete(surveyname);
					}
					catch
					{
					}
					try
					{
						File.Delete(String.Format("{0}old.svy", MessLog.ApplicationPath()));
					}
					catch
					{
					}
				}
				else
				{
					if (survey != null)
					{
						Display("Saving survey");
		            // FileMode.Create truncates an existing survey.svy, so a shorter survey leaves
		            // none of the old content behind.
		            FileStream file = new FileStream( surveyname, FileMode.Create, FileAccess.Write);
				   	try
						{
						   XmlSerializer ser = new XmlSerializer(survey.GetType());
						   XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
						   // Mapping the empty prefix to the empty namespace keeps XmlSerializer
						   // from adding its default xsi and xsd namespace declarations to the
						   // root element.
						   ns.Add("", "");
						   ser.Serialize( file, survey, ns );
						}
						catch (Exception e)
						{
							Global.messLog.Flush( "SaveSurvey: " + e.Message );
						}
						finally
						{
						   file.Close();
						}
					}
				}
			}
			catch (Exception e)
			{
				Global.messLog.Flush( "GetStoreSurvey: " + e.Message );
				Display("Survey exception: " + e.Message);
				good = false;
			}

			if (good)
				SendResults();

			return good;
		}

		/// <summary>
		/// Applies pickup confirmations from the server to local shipments matched by bol_no. Each
		/// matched shipment gets its confirmation date, accept flag and number, and pick_resp set
		/// to true, which drops it from the pending-pickup search in AnyPickups.
		/// </summary>
		private bool CheckPickupStat()
		{
			bool good = true;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   DataXfer.PickupStat[] list = new DataXfer.PickupStat[0];
         try
         {
			   list = serv.GetPickupStat( MyAppSettings.Other.StoreNo );
         }
         catch (Exception e)
         {
            Global.messLog.Flush("Pickupstat exception: " + e.Message);
            Display("Pickup Status exception: " + e.Message);
            good = false;
         }

			if (good)
			{
			   try
   			{
					if (list.Length > 0)
					{
						// Adds the four columns this update writes; these run for every non-empty
						// list and their results are not checked.
						sql.DoSQL("ALTER TABLE shipment ADD conf_date DATETIME");
						sql.DoSQL("ALTER TABLE shipment ADD accept BIT");
						sql.DoSQL("ALTER TABLE shipment ADD pick_resp BIT");
						sql.DoSQL("ALTER TABLE shipment ADD conf_num CHARACTER(25)");
						Display("Saving pickup status");
						SqlHelper sh = new SqlHelper();

						foreach( DataXfer.PickupStat p in list )
						{
							// Only the shipment row found first for that bol_no is updated, by its
							// id; a bol_no with no local shipment is skipped.
							if (sql.DoSQL(String.Format("SELECT id FROM shipment WHERE bol_no = '{0}'", sql.FixQuote(p.Bol_No))))
						   {
						      sh.Clear();
   						   sh.SafeAdd( "conf_date", p.Pick_Date );
	   					   sh.SafeAdd( "accept", p.Accept );
		   				   sh.SafeAdd( "conf_num", p.Conf_Num );
   						   sh.SafeAdd( "pick_resp", true );
   						   int id = sql.ifetch("id");
   						   string upd = sh.BuildUpdate( "UPDATE shipment", String.Format("WHERE id = {0}", id) );
   						   sql.DoSQL( upd );
						   }
						}

					}
				}
				catch
				{
					Global.messLog.Flush("Error saving pickup status");
					Display("Error saving pick status");
					good = false;
				}
			}
			sql.Close();
			return good;
		}

		/// <summary>
		/// True when the commands table has any row of any kind, or else when an outbox row is
		/// still unsent; the outbox is queried only when commands is empty.
		/// </summary>
		private bool AnythingToSend()
		{
            SqlStmt sql = new SqlStmt("mainconn");
            bool any = false;
            if (!(any = sql.DoSQL("SELECT * FROM commands")))
                 any = sql.DoSQL("SELECT * FROM outbox WHERE sent = 0");
   	        sql.Close();
        	return any;
		}

		/// <summary>
		/// Scans shipments flagged for pickup and dated today or later for one that has no pickup
		/// response yet and was shipped less than 76 minutes ago; the scan stops at the first
		/// match.
		/// </summary>
		private bool AnyPickups()
		{
		   SqlStmt sql = new SqlStmt( "mainconn" );
		   bool any = false;
   	   // The date goes into the query between # signs as yyyy-MM-dd, the date literal form used
   	   // with .mdb databases, so only today's date part filters the rows.
   	   String query = String.Format( "SELECT * FROM shipment WHERE pick_flag = true and ship_date >= #{0}#",
   	      System.DateTime.Today.ToString( "yyyy-MM-dd") );
		   bool is_good = sql.DoSQL( query );
         while (is_good)
		   {
            if (!sql.tfetch("pick_resp"))
		      {
               // Minutes from ship_date to now: a ship_date of 09:00 gives 60 at 10:00 and counts,
               // but 80 at 10:20 and does not; a ship_date still ahead of now gives a negative
               // span and counts too.
               TimeSpan t = new System.TimeSpan(DateTime.Now.Ticks);
               t = t.Subtract( new TimeSpan(sql.dtfetch("ship_date").Ticks));
               double mins = t.TotalMinutes;
		         if (mins < 76)
               {
                  any = true;
                  break;
               }
            }
            is_good = sql.dbSkip();
		   }
		   sql.Close();
		   return any;
		}

		/// <summary>
		/// Uploads queued shipment commands in id order, then cancellations. The first reader walks
		/// the commands table, while the second looks up each shipment and its volumes and deletes
		/// finished commands, keeping the command cursor apart from those queries. The first
		/// failure stops the run, and its command and every later one stay queued for the next
		/// cycle.
		/// </summary>
		private bool SendShipments()
		{
         bool good = true;
			SqlStmt sql = new SqlStmt( "mainconn" );
			SqlStmt del = new SqlStmt( "mainconn" );
			bool is_good = sql.DoSQL("SELECT * FROM commands WHERE command = 'S' ORDER BY id");
			while (is_good)
			{
				String bol_no = sql.fetch("bol_no");
			   // Loads the shipment row with this bol_no into del; each fetch below reads a column
			   // of that row.
			   del.DoSQL("SELECT * FROM shipment WHERE bol_no = '" + del.FixQuote(bol_no) + "'");
			   try
			   {
				   DataXfer.Shipment ship = new DataXfer.Shipment();
				   ship.Bol_No = del.fetch("bol_no");
				   ship.Car_Bol_No = del.fetch("Car_Bol_No");
				   ship.Ship_Date = del.dtfetch("Ship_Date");
				   ship.C_Code = del.fetch("C_Code");
				   ship.C_Name = del.fetch("C_Name");
				   ship.Cust_Id = del.fetch("Cust_Id");
				   ship.Account = del.fetch("Account");
				   ship.St_Name = del.fetch("St_Name");
				   ship.St_Contact = del.fetch("St_Contact");
				   ship.St_Phone = del.fetch("St_Phone");
				   ship.St_Addr_1 = del.fetch("St_Addr_1");
				   ship.St_Addr_2 = del.fetch("St_Addr_2");
				   ship.St_Addr_3 = del.fetch("St_Addr_3");
				   ship.St_Postal = del.fetch("St_Postal");
				   ship.St_Country = del.fetch("St_Country");
				   ship.St_City = del.fetch("St_City");
				   ship.St_Prov = del.fetch("St_Prov");
				   ship.Description = del.fetch("Description");
				   ship.Bill_Opt = del.fetch("Bill_Opt");
				   ship.Bt_Name = del.fetch("Bt_Name");
				   ship.Bt_Addr_1 = del.fetch("Bt_Addr_1");
				   ship.Bt_Addr_2 = del.fetch("Bt_Addr_2");
				   ship.Bt_Addr_3 = del.fetch("Bt_Addr_3");
				   ship.Bt_Postal = del.fetch("Bt_Postal");
				   ship.Bt_Country = del.fetch("Bt_Country");
				   ship.Bt_City = del.fetch("Bt_City");
				   ship.Bt_Prov = del.fetch("Bt_Prov");
				   ship.Decl_Val = del.dfetch("Decl_Val");
				   ship.Pick_Flag = del.tfetch("Pick_Flag");
				   ship.Pick_Date = del.dtfetch("Pick_Date");
				   ship.Pick_Lift_Gate = del.tfetch("Pick_Lift_Gate");
				   ship.Pick_Heat_Cool = del.tfetch("Pick_Heat_Cool");
				   ship.Pick_Email = del.fetch("Pick_Email");
				   ship.Dg_Flag = del.tfetch("Dg_Flag");
				   ship.Dg_Pkgs = del.ifetch("Dg_Pkgs");
				   ship.Dg_Haz_Mat = del.fetch("Dg_Haz_Mat");
				   ship.Dg_Weight = del.dfetch("Dg_Weight");
				   ship.Skids = del.ifetch("Skids");
				   ship.Weight = del.dfetch("Weight");
				   ship.Claims = del.fetch("Claims");
				   ship.Ra_Nums = del.fetch("Ra_Nums");
				   ship.Cube_Factor = del.dfetch("cube_factor");
                   ship.Pieces = del.ifetch( "Pieces" );
                   ship.Min_Weight = del.ifetch( "Min_weight" );

				   // A refused shipment and an exception both set good to false and stop the loop
				   // before any volumes are sent.
				   if (!serv.SaveShipment( ship ))
					   good = false;
			   }
			   catch (Exception e)
			   {
      	      Global.messLog.Flush("SaveShipment exception: " + e.Message);
         	   Display("SaveShipment exception: " + e.Message);
	           	good = false;
			   }
			   if (!good)
			   {
				   break;
			   }

			   // The del reader is reused for the volume rows once every shipment field has been
			   // copied. Each row grows the array by one, so three volume rows give a length of 3,
			   // and a shipment with none sends an empty array.
			   bool voldata = del.DoSQL("SELECT * FROM volume WHERE bol_no = '" + del.FixQuote(bol_no) + "' ORDER BY id");
			   DataXfer.Volume[] volumes = new DataXfer.Volume[0];
			   while (voldata)
			   {
 			      DataXfer.Volume vol = new DataXfer.Volume();
			      vol.Bol_No = bol_no;
   			   vol.Length = del.dfetch("length");
  	   		   vol.Width = del.dfetch("width");
   			   vol.Height = del.dfetch("height");
   			   vol.Weight = del.dfetch("weight");
	   			Array.Resize( ref volumes, volumes.Length + 1);
		   		volumes[volumes.Length-1] = vol;
				   voldata = del.dbSkip();
			   }
      	   try
      	   {
				   // The command goes once shipment and volumes are both saved, so a failed
				   // upload is sent again on the next cycle.
				   if (!serv.SaveVolumes( volumes ))
					   good = false;
				   else
				      del.DoSQL("DELETE FROM commands WHERE id = " + sql.ifetch("id").ToString());
      	   }
      	   catch (Exception e)
      	   {
	            Global.messLog.Flush("SaveVolumes exception: " + e.Message);
   	         Display("SaveVolumes exception: " + e.Message);
    	       good = false;
			   }
			   if (!good)
			   {
				   break;
			   }
				is_good = sql.dbSkip();
			}

			// Process cancels, once every shipment went, so none is cancelled before it is sent
			is_good = good && sql.DoSQL("SELECT * FROM commands WHERE command = 'D' ORDER BY id");
			while (is_good)
			{
			   try
			   {
				   // A cancel uses only the bol_no on the command row; a refused cancel leaves its
				   // command and the rest queued.
				   if (!serv.CancelShipment( sql.fetch("bol_no") ))
					   good = false;
				   else
				      del.DoSQL("DELETE FROM commands WHERE id = " + sql.ifetch("id").ToString());
			   }
			   catch (Exception e)
			   {
      	      Global.messLog.Flush("SaveShipment cancel exception: " + e.Message);
         	   Display("SaveShipment cancel exception: " + e.Message);
	           	good = false;
			   }
			   if (!good)
			   {
				   break;
			   }
				is_good = sql.dbSkip();
			}

			sql.Close();
			del.Close();
			return good;
		}

      /// <summary>
      /// Downloads each file the server lists for this store, block by block, into a .tmp file
      /// beside its target path, then swaps it into place. GetFileBlock both reads and sets read:
      /// it starts at 0, comes back as 1 for the block that begins a file, -1 for the final block
      /// and -2 on a server error; -3 is set here when a local write fails. Always returns true, so
      /// Communicate moves on regardless.
      /// </summary>
      private bool ReceiveFiles()
      {
         int read;
         string[] list = new string[0];

         // A failing list request is ignored and leaves the list empty.
         try
         {
        		list = serv.AnyNewFiles( MyAppSettings.Other.StoreNo );
         }
         catch
         {
         }

         for (int i = 0; i < list.Length; i++)
         {
            Display("Receiving: " + list[i]);

            read = 0;
            while (read >= 0)
            {
               int count;
               byte[] block = serv.GetFileBlock( list[i], ref read, out count );
               if (read != -2)
               {
                  // At the first block the target directory is created and any .tmp left by an
                  // earlier attempt is removed, so appending starts from an empty file.
                  if (read == 1)
                  {
                     myDirectory.Create(System.IO.Path.GetDirectoryName(list[i]));
                     File.Delete( Path.ChangeExtension( list[i], ".tmp" ) );
                  }
                  try
                  {
                     // FileMode.Append adds each block to the end of the .tmp file; count limits
                     // the write to the bytes actually filled in block.
                     using (FileStream nf = new FileStream( Path.ChangeExtension( list[i], ".tmp" ), FileMode.Append, FileAccess.Write ))
                        nf.Write( block, 0, count );
                  }
                  catch
                  {
                     read = -3;
                     break;
                  }
               }
               else
               {
                  Display("Error reading file!!");
                  break;
               }
            }
            // An error anywhere in the install is swallowed, and the loop goes on with the next
            // file, which then stays unreported to the server.
            try
            {
               // Only a download that ended with -1 is installed. For a target C:\app\x.dll the
               // data sits in C:\app\x.tmp; an existing x.dll becomes x.old, replacing any earlier
               // x.old, and x.tmp is renamed to x.dll.
               if (read == -1)
               {
                  if (File.Exists( list[i] ))
                  {
                     String oldName = Path.ChangeExtension( list[i], ".old" );
                     if (File.Exists( oldName ))
                        File.Delete( oldName );
                     File.Move( list[i], oldName );
                  }
                  File.Move( Path.ChangeExtension( list[i], ".tmp" ), list[i] );
                  // Only this file is reported done: one that failed before it is sent again.
                  serv.SetNewFiles( MyAppSettings.Other.StoreNo, new string[] { list[i] }, 1 );
                  FileCount++;
               }
            }
            catch
            {
            }
         }
         return true;
      }

		/// <summary>
		/// Reports two file versions for this store: WelvaVel.exe, looked up in the folder of this
		/// service's assembly, and the service assembly itself. A missing WelvaVel.exe makes
		/// GetVersionInfo throw, which fails the step and ends the cycle.
		/// </summary>
		private bool SendVersionInfo()
		{
			bool good = true;

   		try
   		{
			   String path = typeof(Service).Assembly.Location;
	   		FileVersionInfo serviceInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);

			   path = Path.Combine(Path.GetDirectoryName(path), "WelvaVel.exe");
   			FileVersionInfo frontEndInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);

			   serv.SetVersionInfo( MyAppSettings.Other.StoreNo, frontEndInfo.FileVersion, serviceInfo.FileVersion );
   		}
   		catch (Exception e)
  		{
            Global.messLog.Flush("Version Info exception: " + e.Message);
            Display("Version Info exception: " + e.Message);
            good = false;
   		}

			return good;
		}

		/// <summary>
		/// Uploads queued pickup requests ('P' commands) in id order; unlike shipments, every field
		/// comes from the command row itself. Each accepted request's command row is deleted
		/// through the second reader, and the first refusal or exception stops the loop and leaves
		/// the rest queued.
		/// </summary>
		private bool SendPickups()
		{
		   bool good = true;
   		SqlStmt sql = new SqlStmt( "mainconn" );
		   SqlStmt del = new SqlStmt( "mainconn" );
		   bool is_good = sql.DoSQL("SELECT * FROM commands WHERE command = 'P' ORDER BY id");
   		while (is_good)
		   {
		      try
		      {
		         DataXfer.Pickup pick = new DataXfer.Pickup();
               pick.Bol_No = sql.fetch( "bol_no" );
               pick.ClaimsAssociate = sql.fetch( "claims_associate" );
               pick.ReqDate = sql.dtfetch( "reqdate" );
               pick.Early = sql.dtfetch( "early" );
               pick.Latest = sql.dtfetch( "latest" );
               pick.Email = sql.fetch( "email" );
               pick.Heated = sql.tfetch( "heated" );
               pick.LiftGate = sql.tfetch( "liftgate" );
               pick.Phone = sql.fetch( "phone" );
               pick.Notes1 = sql.fetch( "notes1" );
               pick.Notes2 = sql.fetch( "notes2" );
				   if (!serv.SavePickup( pick ))
					   good = false;
				   else
				      del.DoSQL("DELETE FROM commands WHERE id = " + sql.ifetch("id").ToString());
            }
      	   catch (Exception e)
      	   {
	            Global.messLog.Flush("SavePickup exception: " + e.Message);
   	         Display("SavePickup exception: " + e.Message);
    	       good = false;
			   }
			   if (!good)
			   {
				   break;
			   }
            is_good = sql.dbSkip();
   		}

   		sql.Close();
			del.Close();
			return good;
		}

		/// <summary>
		/// Gathers every unsent outbox row into one array and sends them in a single call, so the
		/// rows are marked sent together or not at all.
		/// </summary>
		private bool SendEmails()
		{
			bool good = true;
			SqlStmt sql = new SqlStmt( "mainconn" );

		   bool is_good = sql.DoSQL("SELECT * FROM outbox WHERE sent = 0 ORDER BY id");
		   DataXfer.Email[] mails = new DataXfer.Email[0];
		   string ids = "";
			while (is_good)
			{
			   DataXfer.Email m = new DataXfer.Email();
			   m.Store = MyAppSettings.Other.StoreNo;
			   m.From = sql.fetch("MsgFrom");
			   m.To = sql.fetch("MsgTo");
			   m.EmailAddress = sql.fetch("email");
			   m.Subject = sql.fetch("subject");
			   m.Message = sql.fetch("message");
				Array.Resize( ref mails, mails.Length + 1);
				mails[mails.Length-1] = m;
			   // ids collects the keys for the final update: rows 3, 7 and 9 give the list 3,7,9.
			   if (ids.Length > 0)
			      ids += ",";
			   ids += sql.ifetch("id").ToString();
				is_good = sql.dbSkip();
			}
			try
			{
				if (!serv.SaveEmails( mails ))
  			   	good = false;
				else
		            sql.DoSQL("UPDATE outbox SET sent = 1 WHERE id in (" + ids + ")");
			}
		    catch (Exception e)
		    {
      	        Global.messLog.Flush("SaveEmails() exception: " + e.Message);
           	    Display("SaveEmails() exception: " + e.Message);
	           	good = false;
			}
			sql.Close();
			return good;
		}

		/// <summary>
		/// Replaces the local customer list when the server has a newer version. The list goes to
		/// the SQL customer table and, when ConnectPath is set, to a CodeBase customer table under
		/// that path. The CodeBase copy is written only if that table opens, locks and empties
		/// without error; otherwise only the SQL table is filled. The SQL rows carry three fields
		/// more than the CodeBase records.
		/// </summary>
		private bool CheckCustomer()
		{
			bool good = true;
			int returned = -1;
			SqlStmt sql = new SqlStmt( "mainconn" );
			// Attaches the shared log to this statement, which none of the other methods here do.
			sql.Mess = Global.messLog;

			DataXfer.Customer[] clist = new DataXfer.Customer[0];
			try
			{
				clist = serv.GetCustomers( MyAppSettings.Other.StoreNo, ref cust_version, out returned );
			}
			catch (Exception e)
			{
				Global.messLog.Flush("Customer exception: " + e.Message);
				Display("Customer exception: " + e.Message);
				good = false;
			}
			if ((returned == 0) && good)
			{
				try
				{
				   Display("Receiving new customer file");
				   sql.DoSQL("DELETE FROM customer");

				   // Set up the CEnt database for write
				   CBase custbase = null;
				   bool open = false;
				   // An empty ConnectPath skips the CodeBase table entirely.
				   if (MyAppSettings.Other.ConnectPath != "")
				   {
				      open = true;
					   try
					   {
						   custbase = new CBase();
						   CodeBase.code4errOff(custbase.cbMain, 1);
						   if (custbase.Use(MyAppSettings.Other.ConnectPath + "\\customer") == CBase.r4noOpen)
							   open = false;
						   else if (CodeBase.d4lockFile(custbase.data4) != 0)
							   open = false;
						   else
						   {
  						      // Zaps from record 1 through the record count, removing every
  						      // existing record so the loop below rebuilds the table; a nonzero
  						      // error code afterwards drops the CodeBase copy.
  						      CodeBase.d4zap( custbase.data4, 1, CodeBase.d4recCountDo( custbase.data4 ) );
							   if (CodeBase.code4errorCode(custbase.cbMain, 0) != 0)
								   open = false;
						   }
					   }
					   catch
					   {
						   open = false;
					   }
					}

					SqlHelper sh = new SqlHelper();

					foreach( DataXfer.Customer c in clist )
					{
						// Fill in the fields and insert into current SQL database.
						sh.Clear();
						sh.SafeAdd( "Cust_Id", c.Cust_Id );
						sh.SafeAdd( "St_Acctno", c.St_Acctno );
						sh.SafeAdd( "Comp_Name", c.Comp_Name );
						sh.SafeAdd( "Addr_1", c.Addr_1 );
						sh.SafeAdd( "Addr_2", c.Addr_2 );
						sh.SafeAdd( "Addr_3", c.Addr_3 );
						sh.SafeAdd( "Post_Code", c.Post_Code );
						sh.SafeAdd( "Country", c.Country );
						sh.SafeAdd( "City", c.City );
						sh.SafeAdd( "Province", c.Province );
					   sh.SafeAdd( "Bill_Opt", c.Bill_Opt );
						sh.SafeAdd( "Srv_Lvl", c.Srv_Lvl );
						sh.SafeAdd( "Bill_Frt", c.Bill_Frt );
						sh.SafeAdd( "Bill_Dt", c.Bill_Dt );
						sh.SafeAdd( "Last_Used", c.Last_Used );
						sh.SafeAdd( "Location", c.Location );
						sh.SafeAdd( "Effective", c.Effective );
					   string insert = sh.BuildInsert("INSERT INTO customer");
				      sql.DoSQL(insert);

						if (open)
						{
							// Insert the customer record into CEnt database.
							CodeBase.d4appendBlank(custbase.data4);
							// The blank record appended just above is filled field by field by
							// name.
							custbase.replace("cust_id", c.Cust_Id);
							custbase.replace("st_acctno", c.St_Acctno);
							custbase.replace("comp_name", c.Comp_Name);
							custbase.replace("Addr_1", c.Addr_1);
							custbase.replace("Addr_2", c.Addr_2);
							custbase.replace("Addr_3", c.Addr_3);
							custbase.replace("Post_Code", c.Post_Code);
							custbase.replace("Country", c.Country);
							custbase.replace("City", c.City);
							custbase.replace("Province", c.Province);
							custbase.replace("Bill_Opt", c.Bill_Opt);
							custbase.replace("Srv_Lvl", c.Srv_Lvl);
							custbase.replace("Bill_Frt", c.Bill_Frt);
							custbase.replace("Bill_Dt", c.Bill_Dt);
						}
					}
					// Only a table that came through setup still usable is closed here.
					if (open)
						custbase.Close(true);
					sql.DoSQL("UPDATE settings SET cust_version = " + cust_version.ToString() );
					CustomerCount++;
				}
				catch (Exception e)
				{
				    string message = string.Format( "Error saving customer: {0}", e.Message );
					Global.messLog.Flush( message );
					Display( message );
					good = false;
				}

				try
				{
					// As with the other lists, the version now held is reported back; a failure
					// here is shown in the status file but not written to the message log.
					serv.SetVersion( "cust", MyAppSettings.Other.StoreNo, cust_version, out returned );
				}
				catch
				{
					Display("Error setting customer version");
					good = false;
				}
			}
			sql.Close();
			return good;
		}

		/// <summary>
		/// Loads the four list versions from the settings table into the fields, after adding the
		/// prepaid and collect version columns, whose results are not checked. Called at start-up
		/// and again in step 5 of each cycle, so the versions stored by the last cycle are the ones
		/// sent to the server. Returns false only if something throws.
		/// </summary>
		private bool GetSettings()
		{
			bool good = true;
			try
			{
				SqlStmt sqlc = new SqlStmt( "mainconn" );
				sqlc.DoSQL("ALTER TABLE settings ADD prepaid_version INT");
				sqlc.DoSQL("ALTER TABLE settings ADD collect_version INT");

				sqlc.DoSQL( "SELECT * FROM settings" );
				cust_version = sqlc.ifetch( "cust_version" );
				address_version = sqlc.ifetch( "address_version" );
				prepaid_version = sqlc.ifetch( "prepaid_version" );
				collect_version = sqlc.ifetch( "collect_version" );
				sqlc.Close();
			}
			catch
			{
				good = false;
			}
			return good;
		}

		/// <summary>
		/// Runs one step of the exchange per call and leaves the next step in step. Step 0 decides
		/// when to start; steps 1 to 4 open the status file, handle dialling and create the service
		/// proxy; steps 5 to 16 each run one exchange and move on by one on success or jump to 99
		/// on failure; step 99 hangs up, closes the status file and returns to 0.
		/// </summary>
		private void Communicate( ref int step )
		{
		   int minute;
		   try
		   {
			   switch (step)
			   {
				   case 0:
					   minute = 0;
					   // The minute the service is going to check for messages is a function of the
					   // store number
					   try
					   {
						   // For store number 125 the window is 18:05:00 to 18:05:14; a store
						   // number that does not convert keeps minute 0.
						   minute = Convert.ToInt32( MyAppSettings.Other.StoreNo ) % 60;
					   }
					   catch
					   {
					   }
					   DateTime time = DateTime.Now;
					   // Only the first 15 seconds of that minute count, and only on weekdays; at
					   // one tick a second, several ticks fall in the window, and any of them
					   // starts a cycle from step 0.
					   if ((time.Hour == 18) && (time.Minute == minute) && (time.Second < 15)
					       && (time.DayOfWeek != DayOfWeek.Saturday && time.DayOfWeek != DayOfWeek.Sunday))
					      step = 1;
                       // Post-decrement: starting from 300, the block runs on the 301st tick, when
                       // the counter was already 0, and then reloads 300. AnythingToSend is
                       // evaluated before powerUp, so it runs on the first check as well.
                       if (checkDelay-- <= 0)
                        {
                            checkDelay = 300;
                            if ( AnythingToSend()|| powerUp )
                               step = 1;
                            powerUp = false;
                        }
                        // Same countdown for pickups, running on every 901st tick; a shipment
                        // still awaiting a pickup response starts a cycle.
                        if (pickupCheckDelay-- <= 0)
                        {
                            pickupCheckDelay = 900;
                            if (AnyPickups())
                               step = 1;
                        }
					   break;

                   case 1:
                        try
                        {
                            if (statusStream != null)
                                statusStream.Close();
                            // The status file is recreated empty for each cycle and opened with
                            // FileShare.Read, so others can read it while it is being written.
                            fileStream = new FileStream(MessLog.ApplicationPath() + @"log\status.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                            statusStream = new StreamWriter(fileStream);
                            retry = 0;
                            rasDisplay = new RASDisplay();
                            Display(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Dialing...");
                            step++;
                            step += 2;
                        }
                        catch (Exception e)
                        {
                            Global.messLog.Flush("Status error: " + e.Message);
                            Display("Status error: " + e.Message);
                            // With no status writer, Display writes nothing, and the machine goes
                            // back to idle.
                            statusStream = null;
		                  step = 0;
						}
		                  break;
				   case 2:
					   // 0 means the dial connected, and the machine skips the wait step to reach
					   // 4; any other value is a failure code, and the listed ones are shown by
					   // name.
					   uint res = rasDisplay.Dial( "UPS", "<user>", "<password>" );
					   if (res == 0)
					   {
						   step += 2;
					   }
					   else
					   {
   						String err;
		   				switch (res)
				   		{
						   case 676: err = "Busy"; break;
						   case 678: err = "No answer"; break;
						   case 679: err = "No carrier"; break;
						   case 680: err = "No dial tone"; break;
						   default:  err = "RAS Error: " + res.ToString(); break;
						   }
						   Display( err  + ", will retry in 20 seconds..." );
						   // A failure moves to the wait step 3 with its counter cleared; the 11th
						   // failure of the cycle gives up instead and returns to idle.
						   step++;
						   delay = 0;
						   if (++retry > 10)
						   {
							   Display("Retry count exceeded, try later");
							   step = 0;
						   }
					   }
					   break;

				   case 3:
					   // delay counts ticks; on the 21st tick, about 21 seconds, the machine goes
					   // back to step 2 to redial.
					   if (++delay > 20)
					   {
						   Display("Redial retry #" + retry.ToString());
						   step -= 1;
					   }
					   break;

				   case 4:
					   Display( "Connected, connecting to service" );
					   try
   					   {
						   // A new proxy is built for each cycle, pointed at the URL from the
						   // application settings.
						   serv = new DataXfer.Service1();
						   serv.Url = MyAppSettings.Other.ServiceUrl;
						   step += 1;
  						   }
   						   catch
						   {
			   				   step = 99;
					   	   Global.messLog.Flush("Unable to create Service1()");
						   Display("Unable to create Service1()");
						   }
					   break;

				   case 5:
					   Display("Sending Version Information");
					   // Versions are reloaded from settings before anything is exchanged; without
					   // the database the cycle ends at once.
					   if (!GetSettings())
					   {
						   step = 99;
						   Global.messLog.Flush( "Unable to connect to WelvaVel.mdb" );
						   Display("Unable to connect to database");
					   }
					   if (step != 99)
					   {
						   if (SendVersionInfo())
						      step += 1;
					   	   else
						      step = 99;
					   }
					   break;

				   case 6:
					   Display("Checking for new vendor file");
					   if (CheckCustomer())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 7:
					   Display("Checking for new Email Addresses");
					   if (CheckAddresses())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 8:
					   Display("Checking for new Prepaid accounts");
					   if (CheckPrepaid())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 9:
					   Display("Checking for new Collect accounts");
					   if (CheckCollect())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 10:
					   Display("Checking for messages");
					   if (CheckMessages())
						   step += 1;
					   else
						   step = 99;
					   break;

   				case 11:
					   Display("Checking for pickup status");
					   if (CheckPickupStat())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 12:
					   Display("Checking for new survey");
					   if (CheckSurvey())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 13:
					   Display("Sending shipments");
					   if (SendShipments())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 14:
					   Display("Sending pickups");
					   if (SendPickups())
						   step += 1;
					   else
						   step = 99;
					   break;

				   case 15:
   					Display("Sending emails");
					   if (SendEmails())
						   step += 1;
					   else
						   step = 99;
					   break;

               case 16:
                  Display("Checking for new files");
                  // Its result is ignored: the cycle always ends after receiving files.
                  ReceiveFiles();
                  step = 99;
                  break;

				   case 99:
					   Display("Disconnecting...");
					   // Hangs up, then closes and clears the status writer, so Display writes
					   // nothing until the next cycle opens a new file.
					   rasDisplay.Disconnect();
					   Display("Done...");
					   statusStream.Close();
					   statusStream = null;
					   step = 0;
					   break;
				}
		   }
		   catch (Exception e)
		   {
		      // Steps 4 and later, except 99, go to 99 so the connection is closed; steps up to 3,
		      // and 99 itself, go straight to idle, so a failing disconnect is not retried on
		      // every tick.
		      Global.messLog.Flush("Outer exception step: " + step.ToString() + " " + e.Message);
			   Display("Outer exception step: " + step.ToString() + " " + e.Message);
			   // Once connected, the line is still hung up and the status file closed.
			   step = (step > 3 && step != 99) ? 99 : 0;
		   }
		}

		/// <summary>
		/// Stopping the timer while a step runs keeps ticks from overlapping when a step takes
		/// longer than the one-second interval; the finally block restarts the timer whatever
		/// happens.
		/// </summary>
		private void mainTimer_Tick(object sender, System.EventArgs e)
		{
			mainTimer.Enabled = false;
			try
			{
				Communicate( ref SendFlag );
			}
			finally
			{
				mainTimer.Enabled = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ServiceName = "CommService";
		}
	}
}
