/*
 * Runs a one-off background check that finds, downloads and verifies a newer client package, then
 * signals the host when a newer package is ready. On the worker thread, CheckUpdate compares the
 * server's version with the running assembly's version and stores the server info in m_updateInfo.
 * CheckAndDownload then uses that info to fetch sysupdate/update.zip, with up to three attempts,
 * each checked by MD5. Progress is persisted as JSON in sysupdate/UpdateInfo.dat through
 * UpdateInfoSave and UpdateInfoLoad. The thread then re-reads that file to decide whether to raise
 * UpdateOkEvent.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Reflection;
using Serilog;
using AutoUpdate;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Elite.Common.Controls;
using Elite.galnoFen.Business;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// 系统升级处理
    /// </summary>
    public class SystemUpdate
    {
        protected static SystemUpdate _instance;
        public static SystemUpdate Instance
        {
            get
            {
                if (_instance is null) _instance = new SystemUpdate();
                return _instance;
            }
        }

        #region
        private Thread thread = null; // 开启线程检查并下载升级包。
        /// <summary>
        /// Holds the server's info for a pending newer version. CheckUpdate sets or clears it, and
        /// CheckAndDownload reads it, so CheckUpdate must run first.
        /// </summary>
        private UpdateInfo m_updateInfo = null;
        /// <summary>
        /// Holds both UpdateInfo.dat and the downloaded update.zip.
        /// </summary>
        string SysUpdateDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysupdate");
        /// <summary>
        /// Raised from the worker thread, and only if it is assigned before the worker reaches the
        /// check.
        /// </summary>
        public Action UpdateOkEvent;
        #endregion

        public void Start()
		{
            // A call made while a worker still exists returns without starting another.
            if (thread is null)
            {
                thread = new Thread(new ThreadStart((Action)(() =>
                {
                    CheckAndDownload();
                    if (UpdateOkEvent != null)
                    {
                        UpdateInfo updateInfo = UpdateInfoLoad();
                        if (updateInfo == null) return;
                        var localVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        System.Version newVersion = new System.Version(updateInfo.version);
                        System.Version localVersion2 = new System.Version(localVersion);
                        if (newVersion > localVersion2 && updateInfo.IsDownloadOk != 0)
                        {
                            // BeginInvoke runs the handler asynchronously, so the worker does not
                            // wait for it.
                            UpdateOkEvent.BeginInvoke(null, null);
                        }
                    }
                    Stop();
                })));
            }
            else return;
            thread.IsBackground = true;
            thread.Priority = ThreadPriority.Lowest; // 优先级设置为最低, 传输是低速传输.
            thread.Start();
        }

        /// <summary>
        /// Exceptions from aborting are swallowed. Clearing the field lets a later Start create a
        /// new thread.
        /// </summary>
        public void Stop()
		{
            if (thread != null)
            {
                try
                {
                    thread.Abort();
                }
                catch
                {
                }
                thread = null;
            }
        }
        /// <summary>
        /// 读取升级信息
        /// </summary>
        /// <returns></returns>
        public UpdateInfo UpdateInfoLoad()
        {
            try
            {
                string filePath = System.IO.Path.Combine(SysUpdateDir, "UpdateInfo.dat");
                if (!File.Exists(filePath))
                {
                    return new UpdateInfo() { version = "0.0.0.0" };
                }
                string json = File.ReadAllText(filePath);
                UpdateInfo updateInfo = JsonConvert.DeserializeObject<UpdateInfo>(json); //反序列化
                return updateInfo;
            }
            catch (Exception ex)
            {
                Log.Error("UpdateInfoLoad，" + ex.Message);
                return new UpdateInfo() { version = "0.0.0.0" };
            }
        }
        /// <summary>
        /// 检查能否下载。
        /// </summary>
        /// <returns></returns>
        private bool CheckAndDownload()
		{
            try
            {
                var localVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                Log.Information("本地版本"+localVersion+"检查服务器版本是否有更新....");
                if (CheckUpdate(localVersion))
                {
                    string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sysupdate");
                    if (!System.IO.Directory.Exists(filePath))
                    {
                        System.IO.Directory.CreateDirectory(filePath);
                    }
                    filePath = System.IO.Path.Combine(filePath, "update.zip");
                    for (int i = 0; i < 3; i++)
                    {
                        // Deleting first means a failed download, which DownloadFileData only
                        // logs, leaves no file from an earlier attempt. The hash step then fails
                        // and the loop retries.
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }

                        HttpServer.Instance.DownloadFileData(m_updateInfo.updateAddr, filePath, null);

                        var fileHashMD5 = GetMD5HashFromFile(filePath);
                        // The comparison is ordinal and case-sensitive against lowercase hex, so
                        // the server's checksum must use the same form.
                        if (fileHashMD5 != m_updateInfo.checkSumOfFile)
                        {
                            Log.Information("md5校验不通过");
                            continue;
                        }
                        // Recording success lets CheckUpdate skip downloading this version again,
                        // and lets Start's check raise the event.
                        m_updateInfo.IsDownloadOk = 1;
                        UpdateInfoSave(m_updateInfo);
                        return true;
                    }

                }
            }
            catch (Exception ex)
            {
                Log.Error("SystemUpdate/CheckAndDownload Exception:" + Environment.NewLine + ex.Message);
            }
            // Reached when no newer version exists, when all three attempts fail the hash check,
            // or after a logged exception such as a malformed version string.
            return false;
        }

        /// <summary>
        /// 保存升级信息
        /// </summary>
        /// <param name="updateInfo"></param>
        public void UpdateInfoSave(UpdateInfo updateInfo)
		{
            try
            {
                string filePath = System.IO.Path.Combine(SysUpdateDir, "UpdateInfo.dat");
                string json = JsonConvert.SerializeObject(updateInfo); //序列化
                File.WriteAllText(filePath, json); //把该对象保存到本地
            }
            catch (Exception ex)
            {
                Log.Error("UpdateInfoSave失败，" + ex.Message);
            }
        }

		/// <summary>
		/// 检查升级信息.
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		private bool CheckUpdate(string version)
		{
			// Returns false when the server cannot be reached or reports a non-success code.
			UpdateInfo updateInfo = HttpServer.Instance.GetUpdateInfo(version);
			if (updateInfo is null) return false;
			if (updateInfo.code != Const.success_code)
			{
				Log.Error("UpdateForm.cs/CheckUpdate() Exception:" + Environment.NewLine + updateInfo.message);
				return false;
			}
			UpdateInfo localUpdateInfo = UpdateInfoLoad();
			if (localUpdateInfo is null) return false;
			System.Version localVersion = new System.Version(version);
			System.Version newVersion = new System.Version(updateInfo.version);
			System.Version updateFailVersion = new System.Version(localUpdateInfo.version);
			if (newVersion > localVersion)
			{
				// If the local record already names this version as downloaded, the download is
				// skipped. The same version with IsDownloadOk 0 is downloaded again.
				if (updateFailVersion == newVersion && localUpdateInfo.IsDownloadOk != 0) return false;
				m_updateInfo = updateInfo;
				// The server's info is saved before downloading, so UpdateInfo.dat names the
				// pending version even if every attempt fails.
				UpdateInfoSave(m_updateInfo);
				return true;
			}
			else
			{
				// A server version equal to or lower than the running one clears any pending info.
				m_updateInfo = null;
				return false;
			}
		}
		////获取文件的MD5  
		public string GetMD5HashFromFile(string fileName)
		{
			try
			{
				FileStream file = new FileStream(fileName, System.IO.FileMode.Open);
				System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
				byte[] retVal = md5.ComputeHash(file);
				file.Close();

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < retVal.Length; i++)
				{
					sb.Append(retVal[i].ToString("x2"));
				}
				return sb.ToString();
			}
			catch (Exception ex)
			{
				Log.Error("GetMD5HashFromFile error" + ex.Message);
				return "";
			}
		}
	}

}
