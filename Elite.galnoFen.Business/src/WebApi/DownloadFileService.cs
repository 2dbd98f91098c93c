/*
 * Queries an update server for version information about an external program type, and downloads
 * files by URL. GetVersionInfo calls GetExternalProgramsInfo, which posts the numeric program type
 * as JSON. GetVersionInfo then turns the response into a bool result, an out info object and a
 * user-facing error message.
 */
using System;
using System.Net;
using RestSharp;
using Elite.galnoFen.Business.Dto;
using Serilog;
using Elite.galnoFen.Business.Vo;
using Newtonsoft.Json;

namespace Elite.galnoFen.Business.WebApi
{
    public class DownloadFileService
    {
        private string ApiDomain = "";
        public DownloadFileService(string apiDomain)
        {
            ApiDomain = apiDomain;
        }

        private RestResponse GetExternalProgramsInfo(ExternalProgramType type)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("/updateClient/GetVersionType", Method.Post);
                request.AddHeader("Content-Type", "application/json");
                var dto = new GetExternalProgramsInfoDto()
                {
                    appType = (int)type
                };
                request.AddJsonBody(dto, "application/json");
                // Synchronous call; any exception is logged and reported as null, which
                // GetVersionInfo treats as a network failure.
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(DownloadFileService)}.cs/{nameof(GetExternalProgramsInfo)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Blocks until the file is written. Failures surface as WebClient exceptions rather than a
        /// false return, so true is the only value it returns.
        /// </summary>
        public bool GetObjectiveInfo(string addr,string path)
        {
            using (WebClient myWebClient = new WebClient())
            {
                myWebClient.DownloadFile(addr, path);
                return true;
            }
        }

        public bool GetVersionInfo(ExternalProgramType type, out GetExternalProgramsInfoVo info, out string ErrorMessage)
        {
            // Both out values are reset first, so every false path leaves info null. The catch
            // path also leaves ErrorMessage empty.
            ErrorMessage = string.Empty;
            info = null;
            try
            {
                var response = GetExternalProgramsInfo(type);
                if(response == null)
                {
                    ErrorMessage = "网络异常，请稍后重试!";
                    return false;
                }
                // Success needs both HTTP 200 and an API code of C200. A 200 response with another
                // code returns false and passes the server's message through.
                if(response.StatusCode == HttpStatusCode.OK)
                {
                    var apiResult = JsonConvert.DeserializeObject<ApiResult<GetExternalProgramsInfoVo>>(response.Content);
                    if(apiResult.Code == Code.C200)
                    {
                        info = apiResult.Data;
                        return true;
                    }
                    else
                    {
                        ErrorMessage = apiResult.Message;
                        Log.Error($"{nameof(DownloadFileService)}.cs/{nameof(GetVersionInfo)}() Type={type} Error:{apiResult.Message}");
                        return false;
                    }
                }
                else
                {
                    ErrorMessage = "网络异常，请稍后重试!";
                    Log.Error($"{nameof(DownloadFileService)}.cs/{nameof(GetVersionInfo)}() Type={type} Error:{response.ErrorException.InnerException.Message}");
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(DownloadFileService)}.cs/{nameof(GetVersionInfo)}() Type={type} Exception:{ex}");
                return false;
            }
        }
    }
}
