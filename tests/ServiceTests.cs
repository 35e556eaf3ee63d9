using System;
using System.IO;
using System.Reflection;
using System.Threading;
using NorleRio;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the service once, as the service host does: remoting on tcp 8082 and the timer.
    /// </summary>
    public class ServiceFixture
    {
        public CommService.Service Service = new CommService.Service();
        public CommObject Remote;

        public ServiceFixture()
        {
            TestDb.Reset();
            typeof(CommService.Service).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Service, new object[] { new string[0] });
            Remote = (CommObject)Activator.GetObject(typeof(CommObject), "tcp://localhost:8082/CommService");
        }

        public static string Status()
        {
            string name = Path.Combine(TestDb.Folder, "log", "status.txt");
            using (StreamReader reader = new StreamReader(new FileStream(name, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Sets SendFlag as WelvaVel's Send/Receive does and waits for the cycle to end.
        /// </summary>
        public void RunCycle()
        {
            Remote.SendFlag = 1;
            for (int i = 0; i < 600 && Remote.SendFlag != 0; i++)
                Thread.Sleep(100);
            Assert.Equal(0, Remote.SendFlag);
        }
    }

    /// <summary>
    /// The started service's tests; its cycle is in CycleTests.cs.
    /// </summary>
    [Collection("database")]
    public partial class ServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture fixture;

        public ServiceTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
        }
    }

    public class SettingsTests
    {
        class Settings : BaseAppSettings
        {
            public Settings() : base("TestsSettings") {}
        }

        [Fact]
        public void SavedSettingIsReadBackByANewReader()
        {
            string value = Guid.NewGuid().ToString();
            Settings settings = new Settings();
            settings.ChangeKey("StoreNo", value);
            settings.Save();
            Assert.Equal(value, new Settings()["StoreNo"]);
        }
    }
}
