/*
 * Reads and writes the appSettings and connectionStrings sections of the running executable's
 * configuration file through System.Configuration. Each write opens the file with
 * OpenExeConfiguration, changes one entry, saves only the modified parts and then refreshes the
 * section, so later ConfigurationManager reads see the new value without a restart. GetConfigValue
 * opens the file afresh on every call. GetConnectionValue reads ConfigurationManager's cached
 * section, so UpdateConnectionStringsConfig must refresh after saving for that read to see the
 * change.
 */
using System.Collections.Generic;
using System.Configuration;

namespace ValreRa.Libs.Libs.IO
{
    /*
     系统配置文件：用于系统的配置
     */
    public class ConfigTools
    {
        #region ==AppSettings节点==
        /// <summary>
        /// 修改Key的Value值，修改方法
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static bool SetConfigValue(string key, string value)
        {
            try
            {
                //op->程序中，exe程序
                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // An existing key has its value overwritten and a new key is appended, so this
                // method never adds a duplicate key.
                if (cfa.AppSettings.Settings[key] != null)
                {
                    cfa.AppSettings.Settings[key].Value = value;
                }
                else
                {
                    cfa.AppSettings.Settings.Add(key, value);
                }
                cfa.Save(ConfigurationSaveMode.Modified);
                //重新载入
                ConfigurationManager.RefreshSection("appSettings");
                return true;
            }
            catch
            {
                // Any failure, including being unable to save the file, is reported only through
                // this false result.
                return false;
            }
        }
        /// <summary>
        /// 获得Key的Value值，读取方法
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetConfigValue(string key)
        {
            //op->程序中，exe程序
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (cfa.AppSettings.Settings[key] != null)
            {
                return cfa.AppSettings.Settings[key].Value;
            }
            // A missing key yields an empty string, which callers cannot tell apart from a key set
            // to an empty value.
            return string.Empty;
        }
        #endregion

        #region ==ConnectionStrings节点==
        /// <summary>
        /// 获取连接字符串
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetConnectionValue(string key)
        {
            if (ConfigurationManager.ConnectionStrings[key] != null)
            {
                return ConfigurationManager.ConnectionStrings[key].ConnectionString;
            }
            return string.Empty;
        }
        /// <summary>
        /// 连接字符串
        /// </summary>
        /// <param name="key"></param>
        /// <param name="conString"></param>
        public static void UpdateConnectionStringsConfig(string key, string conString)
        {
            bool exist = false;

            // Existence is checked against ConfigurationManager's loaded view, not against
            // myConfig opened below.
            if (ConfigurationManager.ConnectionStrings[key] != null)
            {
                exist = true;
            }

            ConnectionStringSettings mySettings = new ConnectionStringSettings(key, conString);

            Configuration myConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (exist)
            {
                // The old entry is removed and replaced by one built from only the name and
                // connection string, so any provider name it had is not kept.
                myConfig.ConnectionStrings.ConnectionStrings.Remove(key);
            }
            myConfig.ConnectionStrings.ConnectionStrings.Add(mySettings);

            myConfig.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
        }
        #endregion
    }
}
