using System;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace NorleRio
{
    /// <summary>
    /// This base class is responsible for reading and writing
    /// name/value pairs to an Application's App.Config file using
    /// the System.Configuration.AppSettingsSection class
    /// (which supports user config updates)
    /// </summary>
    public abstract class BaseAppSettings
    {
        #region Private Variables
        private System.Configuration.Configuration _config;
        private System.Configuration.AppSettingsSection _section;
        #endregion

        #region Public Members

        /// <summary>
        /// This method provides an indexed get/set method for name/value
        /// pairs in an Application's App.Config file.
        /// </summary>
        public string this[string propertyName]
        {
            get { return GetKeyDefault(propertyName, ""); }
            set { ChangeKey(propertyName, value); }
        }
        #endregion

        #region Constructors/Destructors

        private void SetConfig(string path)
        {
            if (path != null)
            {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                var common = @"\ups";
                // A name such as "labels" opens the labels.config file in the fixed local folder;
                // the name is taken as given, with no extension check.
                fileMap.ExeConfigFilename = common + @"\" + path + ".config";
                _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
            else
            {
                // We want to open the Config for the executingAssembly not for
                // the current app domain.
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                // The file name of the executing assembly's first module is reused, but the folder
                // is always replaced by the fixed local folder, so the settings file never sits
                // beside the executable.
                string modName = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
                var common = @"\ups";
                modName = common + @"\" + Path.GetFileName(modName);
                fileMap.ExeConfigFilename = modName + ".config";
                _config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
            // If no configuration was opened, _section stays null and every later read falls into
            // its catch block and returns its default.
            if (_config != null)
            {
                _section = _config.AppSettings;
            }
        }
        public BaseAppSettings(string path)
        {
            SetConfig(path);
        }

        public BaseAppSettings()
        {
            SetConfig(null);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Retrieve the requested Key from the AppSettingsSection or
        /// return null;
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        private string GetKey(string Key)
        {
            string returnValue = "";
            try
            {
                // A missing key makes Settings[Key] return null, so reading Value throws and the
                // catch turns that into a null result; callers use null to mean "not present".
                returnValue = _section.Settings[Key].Value;
            }
            catch
            {
                returnValue = null;
            }
            return returnValue;
        }

        /// <summary>
        /// This only reads and never adds the key, unlike GetKeyDefault.
        /// </summary>
        public DateTime GetKeyDateTime(string key)
        {
            DateTime dt = DateTime.MinValue;
            try
            {
                // This reads a two-digit-year format, "yyMMdd_HHmmss", which differs from the
                // format that the DateTime overloads of GetKeyDefault and ChangeKey write. Parsing
                // a missing or mismatched value fails silently and gives DateTime.MinValue.
                dt = DateTime.ParseExact(GetKey(key), "yyMMdd_HHmmss", null);
            }
            catch { }
            return dt;
        }

        /// <summary>
        /// Gets a string name/value pair from the config in an indexed
        /// get/set member.
        /// </summary>
        /// <param name="Key"></param>
        /// <returns></returns>
        public string GetKeyDefault(string Key, string Default)
        {
            string returnValue = "";
            try
            {
                // A missing key throws here, so the default is written into the in-memory section
                // and returned. Nothing reaches disk until Save() is called.
                returnValue = _section.Settings[Key].Value;
            }
            catch
            {
                AddKey(Key, Default);
                returnValue = Default;
            }
            return returnValue;
        }

        /// <summary>
        /// Gets an integer name/value pair from the config in an indexed
        /// member.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public int GetKeyDefault(string Key, int Default)
        {
            int returnValue = 0;
            try
            {
                // A value that is present but not numeric also lands in the catch, so the stored
                // text is overwritten with the default.
                returnValue = Convert.ToInt32(_section.Settings[Key].Value);
            }
            catch
            {
                returnValue = Default;
                AddKey(Key, Default);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets a double name/value pair from the config in an indexed
        /// member.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public double GetKeyDefault(string Key, double Default)
        {
            double returnValue = 0;
            try
            {
                returnValue = Convert.ToDouble(_section.Settings[Key].Value);
            }
            catch
            {
                returnValue = Default;
                AddKey(Key, Default);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets a bool name/value pair from the config in an indexed
        /// member.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        /// 
        public bool GetKeyDefault(string Key, bool Default)
        {
            bool returnValue = false;
            try
            {
                // Only the exact text "Yes" counts as true. "yes", "True" or "1" read as false
                // and, because no exception is thrown, are kept unchanged rather than replaced.
                returnValue = (_section.Settings[Key].Value == "Yes");
            }
            catch
            {
                returnValue = Default;
                AddKey(Key, Default);
            }
            return returnValue;
        }

        /// <summary>
        /// Gets a DateTime name/value pair from the config in an indexed
        /// member.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        /// 
        public DateTime GetKeyDefault(string Key, DateTime Default)
        {
            DateTime returnValue = DateTime.MinValue;
            try
            {
                // The stored text must be exactly 14 digits, for example "20240131235959".
                // Anything else is replaced by the default.
                returnValue = DateTime.ParseExact(_section.Settings[Key].Value, "yyyyMMddHHmmss", null);
            }
            catch
            {
                returnValue = Default;
                AddKey(Key, Default);
            }
            return returnValue;
        }

        /// <summary>
        /// Adds the passed Key name/value pair to the config file. Changes the
        /// value if the Key already exists; does nothing if an error occurs.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        private void AddKey(string Key, string Value)
        {
            try
            {
                // This checks for the key first, because Settings.Add on a key that already exists
                // appends the value with a comma instead of replacing it.
                if (GetKey(Key) == null)
                {
                    _section.Settings.Add(Key, Value);
                }
                else
                {
                    ChangeKey(Key, Value);
                }
            }
            catch { ; }

        }

        /// <summary>
        /// Adds an integer name/value pair to the config file.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        private void AddKey(string Key, int Value)
        {
            AddKey(Key, Value.ToString());
        }

        /// <summary>
        /// Adds a double name/value pair to the config file.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        private void AddKey(string Key, double Value)
        {
            AddKey(Key, Value.ToString());
        }

        /// <summary>
        /// Adds a bool name/value pair to the config file.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        private void AddKey(string Key, bool Value)
        {
            string str;
            if (Value == true)
                str = "Yes";
            else
                str = "No";
            AddKey(Key, str);
        }

        /// <summary>
        /// Adds a DateTime name/value pair to the config file.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        private void AddKey(string Key, DateTime Value)
        {
            AddKey(Key, Value.ToString("yyyyMMddHHmmss"));
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Commits changes made by the Add and Change key.
        /// </summary>
        public void Save()
        {
            try
            {
                // Failures while saving, such as the folder missing or access being denied, are
                // swallowed, so callers cannot tell whether anything was written.
                _config.Save();
            }
            catch { ; }
        }

        /// <summary>
        /// Changes the value of the passed Key name/value pair, adding it
        /// if it does not exist.
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void ChangeKey(string Key, string Value)
        {
            try
            {
                // The same presence test as in AddKey applies; Add is only used for new keys so
                // that the value is not appended to an existing one.
                if (GetKey(Key) != null)
                {
                    _section.Settings[Key].Value = Value;
                }
                else
                {
                    _section.Settings.Add(Key, Value);
                }
            }
            catch { ; }
        }

        /// <summary>
        /// Changes the value of the passed Key name/value pair . 
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void ChangeKey(string Key, int Value)
        {
            ChangeKey(Key, Value.ToString());
        }

        /// <summary>
        /// Changes the value of the passed Key name/value pair . 
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void ChangeKey(string Key, double Value)
        {
            ChangeKey(Key, Value.ToString());
        }

        /// <summary>
        /// Changes the value of the passed Key name/value pair . 
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void ChangeKey(string Key, bool Value)
        {
            string str;
            if (Value == true)
                str = "Yes";
            else
                str = "No";
            ChangeKey(Key, str);
        }

        /// <summary>
        /// Changes the value of the passed Key name/value pair. 
        /// Changes are not persisted until Save() is called.
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void ChangeKey(string Key, DateTime Value)
        {
            string str = Value.ToString("yyyyMMddHHmmss");
            ChangeKey(Key, str);
        }
        #endregion
    }
}
