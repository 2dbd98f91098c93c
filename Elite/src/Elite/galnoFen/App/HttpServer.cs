/*
 * Asks an update server whether a newer client exists, downloads files over HTTP, and reads this
 * installation's agent number from a local seller.conf file. GetUpdateInfo builds a JSON request
 * that includes the agent number from GetAgentID, sends it through CommunicationPost, and turns
 * the reply into an UpdateInfo. CommunicationPost returns null on any failure, and GetUpdateInfo
 * logs any parse failure and returns null. DownloadFileData streams a response to disk in 1 KB
 * chunks, logs any error instead of throwing, and can report progress. A single lazily created
 * instance is shared through Instance.
 */
using AutoUpdate;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// 负责下载相关的内容。
    /// </summary>
    class HttpServer
    {
        protected static HttpServer _instance;
        /// <summary>
        /// Creates the shared instance on first access and returns that same object afterwards.
        /// </summary>
        public static HttpServer Instance
        {
            get
            {
                if (_instance is null) _instance = new HttpServer();
                return _instance;
            }
        }

        /// <summary>
        /// 发送post请求  返回请求书 
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public string CommunicationPost(string addr, string cmd)
        {
            // ServicePointManager is process-wide, so this protocol setting also applies to every
            // later request the process makes.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls |
                SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12; // 解决The underlying connection was closed问题
            try
            {
                String apiurl = addr;
                HttpWebRequest httpwebrequest = (HttpWebRequest)WebRequest.Create(apiurl);
                byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(cmd);
                // The 5000 ms limit applies to obtaining the request stream and the response.
                httpwebrequest.Timeout = 5000;
                httpwebrequest.Method = "POST";
                httpwebrequest.ContentLength = bytes.Length;
                httpwebrequest.ContentType = "application/json";
                // At most one redirect is followed automatically.
                httpwebrequest.MaximumAutomaticRedirections = 1;
                httpwebrequest.AllowAutoRedirect = true;
                Stream stream = httpwebrequest.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpwebrequest.GetResponse();
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
                string json = sr.ReadToEnd();
                sr.Close();
                httpWebResponse.Close();
                return json;
            }
            catch
            {
                // Network errors, timeouts and error HTTP statuses (GetResponse raises
                // WebException for these) all end here, so callers receive null rather than an
                // exception.
                return null;
            }
        }

        public int DownloadUpdateFile(string addr, string path)
        {
            return 0;
        }

        /// <summary>
        /// Reports progress through action with the total length and the whole percent done. For a
        /// 2048-byte body, the first 1024-byte chunk reports (2048, 50) and the second reports
        /// (2048, 100).
        /// </summary>
        public void DownloadFileData(string URL, string filename, Action<int, int> action)
        {
            try
            {
                Stream responseStream;
                long totalDownloadedByte = 0;
                float percent = 0;
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                long totallength = response.ContentLength;
                responseStream = response.GetResponseStream();
                Stream fileStream = new FileStream(filename, FileMode.Create);
                byte[] bytes = new byte[1024];
                int count = responseStream.Read(bytes, 0, bytes.Length);
                percent = 0;
                while (count > 0)
                {
                    totalDownloadedByte += count;
                    fileStream.Write(bytes, 0, count);
                    count = responseStream.Read(bytes, 0, bytes.Length);
                    // The percentage uses only bytes already written, even though the next chunk
                    // has just been read.
                    percent = (float)totalDownloadedByte / totallength * 100;
                    if (action != null) action((int)totallength, (int)percent);

                }
                fileStream.Close();
                responseStream.Close();
            }
            catch (Exception ex)
            {
                Log.Error("下载更新包失败。" + ex.Message);
            }
        }

        /// <summary>
        /// Accepts either a bare number on the first line, such as "17", or a dotted name. For
        /// "shop.abc_42.conf" it takes the second-to-last dot part "abc_42", then the text after
        /// its last underscore, and returns 42. Returns 0 whenever the file, the line or a part is
        /// missing or not numeric.
        /// </summary>
        public int GetAgentID()
        {
            string Path = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "..\\seller.conf");
            if (!File.Exists(Path))
            {
                return 0;
            }
            string[] Lines = File.ReadAllLines(Path);
            if (Lines.Length == 0)
            {
                return 0;
            }
            if (int.TryParse(Lines[0], out int AgentID))
            {
                return AgentID;
            }
            // This is reached only when the whole first line is not an integer.
            var strs = Lines[0].Split('.');
            if (strs.Length < 2)
            {
                return 0;
            }
            int idX = strs.Length - 2;
            var parts = strs[idX].Split('_');
            if (parts.Length < 2)
            {
                return 0;
            }
            if (!int.TryParse(parts[parts.Length - 1], out var id2))
            {
                return 0;
            }
            return id2;

        }

        private string GetAgentIDInfo()
        {
            return GetAgentID().ToString();
        }
        public UpdateInfo GetUpdateInfo(string version)
        {
            // The update server comes from the UpdateApi setting, with the maker's address as default.
            string apiurl = (MyConfigHelper.GetAppConfig("UpdateApi") ?? "https://update.example") + "/updateClient/GetVersionType";
            JObject updateInfoReq = new JObject();
            updateInfoReq["appType"] = 1;
            updateInfoReq["productType"] = "zalralin";
            // The agent number is sent as a string, and 0 means none was found.
            updateInfoReq["AgentId"] = GetAgentIDInfo();
            updateInfoReq["version"] = version;
            string cmd = JsonConvert.SerializeObject(updateInfoReq);
            string rtnStr = CommunicationPost(apiurl, cmd);
            try
            {
                // A null or malformed reply, or any missing field below, throws and is caught, so
                // the method returns null.
                JObject rtnMsgInfo = (JObject)JsonConvert.DeserializeObject(rtnStr);
                UpdateInfo rtn = new UpdateInfo();
                rtn.code = (int)rtnMsgInfo["code"];
                // A non-success code fills only message and leaves the version fields unset.
                if (rtn.code != Const.success_code)
                {
                    rtn.message = rtnMsgInfo["message"].ToString();
                }
                else
                {
                    // The data field carries JSON encoded as a string, so it is parsed a second
                    // time.
                    string data = rtnMsgInfo["data"].ToString();
                    JObject dataMsg = (JObject)JsonConvert.DeserializeObject(data);
                    rtn.version = dataMsg["version"].ToString();
                    rtn.force = (int)dataMsg["force"];
                    rtn.updateAddr = dataMsg["downAddress"].ToString();
                    rtn.fileSize = (int)dataMsg["fileSize"];
                    rtn.checkSumOfFile = dataMsg["checkSumOfFile"].ToString();
                    string remark = dataMsg["remark"].ToString();
                    // The remark is also JSON in a string, with keys "1", "2", and so on. With two
                    // entries, remarks["1"] and then remarks["2"] are appended in that order. A
                    // gap in the numbering makes the lookup return null and ends in the catch.
                    JObject remarks = (JObject)JsonConvert.DeserializeObject(remark);
                    for (int i = 0; i < remarks.Count; i++)
                    {
                        string addRemark = remarks[(i + 1).ToString()].ToString();
                        rtn.remark.Add(addRemark);
                    }
                }
                return rtn;
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("获取升级信息失败，HttpServer.cs/GetUpdateInfo() Exception:{0}{1}", Environment.NewLine, ex));
                return null;
            }
        }
    }

}
