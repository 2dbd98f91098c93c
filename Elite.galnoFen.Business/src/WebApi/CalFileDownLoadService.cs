/*
 * Posts a calibration-file request DTO as JSON to MicCurve/GetMicCurve under the domain given at
 * construction, and hands back the raw RestSharp response.
 */
using Elite.galnoFen.Business.Dto;
using RestSharp;
using Serilog;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using RestSharp.Authenticators;

namespace Elite.galnoFen.Business.WebApi
{
    public class CalFileDownLoadService
    {
        private string ApiDomain = "";

        public CalFileDownLoadService(string apiDomain)
        {
            ApiDomain = apiDomain;
        }

        #region 下载麦克文件
        public async Task<RestResponse> DownLoadCalFile(CalFileDownloadDto info)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("MicCurve/GetMicCurve", Method.Post);
                request.AddJsonBody(info, "application/json");
                return await client.ExecuteAsync(request);
            }
            catch (Exception ex)
            {
                // A null return means the request threw; an HTTP error status still comes back as
                // a response whose status the caller must check.
                Log.Error($"{nameof(SSQEService)}.cs/DownLoadSong() Exception:{ex}");
                return null;
            }
        }

        #endregion
    }
}
