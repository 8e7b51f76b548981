using ETWDMS.Constant;
using System.Configuration;
using ValreRa.Libs.Libs.IO;

namespace ETWDMS.Configs
{
    public class AppConfig
    {
        public static string PresetDirectory
        {
            get 
            {
                // A missing key makes AppSettings return null and ToString throw, unlike the
                // parsed settings below.
                return ConfigurationManager.AppSettings["PresetDirectory"].ToString();
            }
            set
            {
                // Saved to the program's config file, so the value is kept at the next start.
                ConfigTools.SetConfigValue("PresetDirectory", value);
            }
        }

        public static string HistoryDirectory
        {
            get
            {
                return ConfigurationManager.AppSettings["HistoryDirectory"].ToString();
            }
            set
            {
                ConfigTools.SetConfigValue("HistoryDirectory", value);
            }
        }

        public static string LogDirectory
        {
            get
            {
                return ConfigurationManager.AppSettings["LogDirectory"].ToString();
            }
            set
            {
                ConfigTools.SetConfigValue("LogDirectory", value);
            }
        }

        public static string DocDirectory
        {
            get
            {
                return ConfigurationManager.AppSettings["DocDirectory"].ToString();
            }
            set
            {
                ConfigTools.SetConfigValue("DocDirectory", value);
            }
        }

        public static ConstantCommon.DataStorageMode DataStorageMode
        {
            get
            {
                try
                {
                    // A missing or non-numeric value falls back to File; an integer outside the
                    // enum is cast through unchecked.
                    return (ConstantCommon.DataStorageMode)int.Parse(ConfigurationManager.AppSettings["DataStorageMode"].ToString());
                }
                catch
                { 
                    return ConstantCommon.DataStorageMode.File; 
                }
            }
            set
            {
                ConfigTools.SetConfigValue("DataStorageMode", ((int)value).ToString());
            }
        }

        public static bool AutoSyncDatetime
        {
            get
            {
                try
                {
                    // Only "1" counts as on; any other number reads as off, and a missing or bad
                    // value gives false. The saved file is read, so a change is seen at once.
                    return int.Parse(ConfigTools.GetConfigValue("AutoSyncDatetime")) == 1;
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                // Stored as "1" or "0" in the config file, where the getter's comparison with 1
                // reads it back.
                ConfigTools.SetConfigValue("AutoSyncDatetime", value ? "1" : "0");
            }
        }
    }
}
