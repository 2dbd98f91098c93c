/*
 * Reads and rewrites the configuration file that belongs to the running executable, covering both
 * the connectionStrings and the appSettings sections. Every method locates that file from the
 * executable's path and opens it again, so nothing is cached between calls. The update methods
 * remove any existing entry, add the new one, save, and then refresh the section so later reads in
 * the same process see the new value. Lookups differ in how they fail: a missing connection string
 * raises an exception, while a missing or unreadable app setting returns null.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Utility
{
    public class MyConfigHelper
    {
        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        /// <param name="connectionName"></param>
        /// <returns></returns>
        public static string GetConnectionStringsConfig(string connectionName)
        {
            // OpenExeConfiguration, given the executable path, opens the file beside it whose name
            // is the executable name with ".config" appended.
            string file = System.Windows.Forms.Application.ExecutablePath;
            //添加引用“System.Configuration”
            Configuration cfa = ConfigurationManager.OpenExeConfiguration(file);
            // The indexer returns null for an unknown name, so a missing connection string fails
            // here with a NullReferenceException that reaches the caller, since this method has no
            // try block.
            string connectionStr = cfa.ConnectionStrings.ConnectionStrings[connectionName].ConnectionString;

            return connectionStr;
        }

        /// <summary>
        /// 修改数据库连接字符串
        /// </summary>
        /// <param name="newName"></param>
        /// <param name="newConString"></param>
        /// <param name="newProviderName"></param>
        /// 
        public static void UpdateConnectionStringsConfig(string newName, string newConString, string newProviderName)
        {
            //获取当前可执行文件的物理路径
            string file = System.Windows.Forms.Application.ExecutablePath;
            //添加引用“System.Configuration”
            Configuration config = ConfigurationManager.OpenExeConfiguration(file);
            // Replacing is done as remove-then-add, so the name, connection string and provider
            // all take the new values; a name not yet present is simply added.
            bool exist = false; //记录该连接串是否已经存在
                                //如果要更改的连接串已经存在
            if (config.ConnectionStrings.ConnectionStrings[newName] != null)
            {
                exist = true;
            }
            //如果连接串已存在，首先删除它
            if (exist)
            {
                // The old element is removed first so that the Add below inserts a fresh element
                // under the same name instead of meeting an existing one.
                config.ConnectionStrings.ConnectionStrings.Remove(newName);
            }
            //新建一个连接字符串实例
            ConnectionStringSettings mySettings =
                new ConnectionStringSettings(newName, newConString, newProviderName);
            //将新的连接串添加到配置文件中
            config.ConnectionStrings.ConnectionStrings.Add(mySettings);
            //保存对配置文件所作的更改
            config.Save(ConfigurationSaveMode.Modified);
            //强制重新载入配置文件的ConnectionStrings配置节
            ConfigurationManager.RefreshSection("ConnectionStrings");
        }

        /// <summary>
        /// 根据健获取对应的值
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string GetAppConfig(string strKey)
        {
            // Any failure, such as an unreadable config file, returns null just as a missing key
            // does, so callers cannot tell the two cases apart.
            try
            {
                string file = System.Windows.Forms.Application.ExecutablePath;
                Configuration config = ConfigurationManager.OpenExeConfiguration(file);
                foreach (string key in config.AppSettings.Settings.AllKeys)
                {
                    // The comparison is ordinal and case-sensitive, so asking for "port" does not
                    // find a key written as "Port".
                    if (key == strKey)
                    {
                        return config.AppSettings.Settings[strKey].Value.ToString();
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 修改appsettings中配置
        /// </summary>
        /// <param name="newKey"></param>要修改的key值
        /// <param name="newValue"></param>要修改key的值
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            //获取当前应用程序配置文件路径
            string file = System.Windows.Forms.Application.ExecutablePath;
            //打开指定应用程序的配置文件
            Configuration config = ConfigurationManager.OpenExeConfiguration(file);
            // The loop only sets the flag; the key is removed after the scan, so the collection is
            // never changed while it is being enumerated.
            bool exist = false; //解析需要修改的Key是否存在
                                //遍历需要修改的Key值是否存在
            foreach (string key in config.AppSettings.Settings.AllKeys)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }
            //如果新Key（要修改的）存在就删除
            if (exist)
            {
                config.AppSettings.Settings.Remove(newKey);
            }
            //添加新的appSettings
            config.AppSettings.Settings.Add(newKey, newValue);
            // Modified mode writes only the changed settings, and RefreshSection drops the cached
            // appSettings so ConfigurationManager.AppSettings returns the new value without a
            // restart.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
