// Stand-in for the head office's web service (Main.asmx), with the methods of CommService's proxy
// (DataXfer.Service1). It serves only what its folder holds and keeps there what the store sends,
// as XML of the proxy's types whose root element names xmlns="http://tempuri.org/":
//   cust-N.xml, address-N.xml, prepaid-N.xml, collect-N.xml  version N of a list (XmlSerializer's
//       ArrayOfCustomer, ArrayOfEmailAddress, ArrayOfPrepaid, ArrayOfCollect), sent to a store
//       whose version is older
//   messages.xml, pickups.xml  messages (ArrayOfMesg) and pickup confirmations (ArrayOfPickupStat),
//       handed out once, then renamed *.sent
//   survey.xml  the current survey (Survey), until the store has sent a result for its Key
//   files.txt  one line a file to send: the path the store writes it to; its content is
//       files/NAME, NAME being that path's last part; a line goes when the store has it
//   received/  what the store sent, one XML file a call, NNNN-Method[-details].xml numbered in the
//       order they came
using System;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Xml.Serialization;
using CommService.DataXfer;

namespace HeadOffice
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class Main : WebService
    {
        public static string Folder;
        const string Namespace = "http://tempuri.org/";
        const int BlockSize = 1024;

        static T Read<T>(string file)
        {
            if (!File.Exists(file))
                return default(T);
            using (StreamReader reader = new StreamReader(file))
                return (T)new XmlSerializer(typeof(T), Namespace).Deserialize(reader);
        }

        static T[] List<T>(string name, ref int version, out int result)
        {
            string file = Directory.GetFiles(Folder, name + "-*.xml").FirstOrDefault();
            int listVersion = file == null ? 0 : int.Parse(Path.GetFileNameWithoutExtension(file).Substring(name.Length + 1));
            result = version < listVersion ? 0 : 1;
            if (result != 0)
                return null;
            version = listVersion;
            return Read<T[]>(file);
        }

        static T[] Once<T>(string name)
        {
            string file = Path.Combine(Folder, name);
            T[] list = Read<T[]>(file) ?? new T[0];
            if (File.Exists(file))
            {
                File.Delete(file + ".sent");
                File.Move(file, file + ".sent");
            }
            return list;
        }

        static bool Keep(string name, object value)
        {
            string dir = Path.Combine(Folder, "received");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, string.Format("{0:D4}-{1}.xml", Directory.GetFiles(dir).Length + 1, name));
            using (StreamWriter writer = new StreamWriter(file))
                new XmlSerializer(value.GetType(), Namespace).Serialize(writer, value);
            return true;
        }

        [WebMethod]
        public Customer[] GetCustomers(string storeNo, ref int version, out int result)
        {
            return List<Customer>("cust", ref version, out result);
        }

        [WebMethod]
        public EmailAddress[] GetAddresses(string storeNo, ref int version, out int result)
        {
            return List<EmailAddress>("address", ref version, out result);
        }

        [WebMethod]
        public Prepaid[] GetPrepaid(string storeNo, ref int version, out int result)
        {
            return List<Prepaid>("prepaid", ref version, out result);
        }

        [WebMethod]
        public Collect[] GetCollect(string storeNo, ref int version, out int result)
        {
            return List<Collect>("collect", ref version, out result);
        }

        [WebMethod]
        public void SetVersion(string list, string storeNo, int version, out int result)
        {
            result = Keep("SetVersion-" + list + "-" + storeNo, version) ? 0 : 1;
        }

        [WebMethod]
        public Mesg[] GetMesgs(string storeNo)
        {
            return Once<Mesg>("messages.xml");
        }

        [WebMethod]
        public PickupStat[] GetPickupStat(string storeNo)
        {
            return Once<PickupStat>("pickups.xml");
        }

        [WebMethod]
        public Survey GetStoreSurvey(int key, string storeNo, out bool is_empty)
        {
            Survey survey = Read<Survey>(Path.Combine(Folder, "survey.xml"));
            is_empty = survey == null || Directory.Exists(Path.Combine(Folder, "received"))
                && Directory.GetFiles(Path.Combine(Folder, "received"), "*-SaveResults-" + storeNo + "-" + survey.Key + ".xml").Length > 0;
            return is_empty ? null : survey;
        }

        [WebMethod]
        public bool SaveResults(int key, SurveyResult surveyResult)
        {
            return Keep("SaveResults-" + surveyResult.StoreNo + "-" + surveyResult.Key, surveyResult);
        }

        [WebMethod]
        public bool SaveShipment(Shipment shipment)
        {
            return Keep("SaveShipment", shipment);
        }

        [WebMethod]
        public bool SaveVolumes(Volume[] volumes)
        {
            return Keep("SaveVolumes", volumes);
        }

        [WebMethod]
        public bool CancelShipment(string bolNo)
        {
            return Keep("CancelShipment", bolNo);
        }

        [WebMethod]
        public bool SavePickup(Pickup pickup)
        {
            return Keep("SavePickup", pickup);
        }

        [WebMethod]
        public bool SaveEmails(Email[] emails)
        {
            return Keep("SaveEmails", emails);
        }

        [WebMethod]
        public void SetVersionInfo(string storeNo, string frontEndVersion, string serviceVersion)
        {
            Keep("SetVersionInfo-" + storeNo, new string[] { frontEndVersion, serviceVersion });
        }

        [WebMethod]
        public string[] AnyNewFiles(string storeNo)
        {
            string list = Path.Combine(Folder, "files.txt");
            return File.Exists(list) ? File.ReadAllLines(list).Where(line => line.Length > 0).ToArray() : new string[0];
        }

        /// <summary>
        /// Hands out the block after the read blocks: read becomes 1 after the first block, -1 once
        /// no bytes are left, -2 when the file can't be read; count is the block's length.
        /// </summary>
        [WebMethod]
        public byte[] GetFileBlock(string fileName, ref int read, out int count)
        {
            try
            {
                byte[] file = File.ReadAllBytes(Path.Combine(Folder, "files", fileName.Substring(fileName.LastIndexOfAny(new char[] { '/', '\\' }) + 1)));
                byte[] block = file.Skip(read * BlockSize).Take(BlockSize).ToArray();
                count = block.Length;
                read = count == 0 && read > 0 ? -1 : read + 1;
                return block;
            }
            catch
            {
                read = -2;
                count = 0;
                return new byte[0];
            }
        }

        [WebMethod]
        public void SetNewFiles(string storeNo, string[] files, int done)
        {
            string list = Path.Combine(Folder, "files.txt");
            File.WriteAllLines(list, File.ReadAllLines(list).Except(files.Take(done)).ToArray());
        }
    }
}
