/*
 * Wraps the HTTP calls of the evaluation workflow as RestSharp POST requests to routes under the
 * host given at construction, and reads an agent id from a local config file. Each call method
 * builds its own client and request, sends the DTO as a JSON body (or, for the objective upload,
 * as multipart form fields plus a file), and returns the raw RestResponse without reading its
 * status or content. Most methods catch exceptions, log them through Serilog and return null,
 * while SSQEFinish and GetHistoryInfo let exceptions through. ApiDomain is the only state the
 * methods share, and no call depends on another having run first.
 */
using Elite.galnoFen.Business.Dto;
using RestSharp;
using Serilog;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using RestSharp.Authenticators;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Elite.galnoFen.Business.WebApi
{
    public class SSQEService
    {
        /// <summary>
        /// Base address for every request; route strings are relative and are combined with it by
        /// RestClient, and nothing shown changes it after construction.
        /// </summary>
        private string ApiDomain = "";

        public SSQEService(string apiDomain)
        {
            ApiDomain = apiDomain;
        }

        #region 工程师评价
        /// <summary>
        /// Callers must handle two failure shapes: null when building or sending the request
        /// throws, and a non-null response whose status code shows an HTTP or network error.
        /// </summary>
        public RestResponse GetUserEvalData(GetUserEvalDataDto getUserEvalDataDto)
        {
            try
            {
                // A new RestClient is made on every call, so the only thing calls share is
                // ApiDomain.
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("ssqeEvalUser/getTitleUser", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(getUserEvalDataDto, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(GetUserEvalData)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Same request pattern as GetUserEvalData with a different route and DTO; the response is
        /// passed back unparsed.
        /// </summary>
        public RestResponse GetUserEvalTitleOption(GetUserEvalTitleOptionDto getUserEvalTitleOptionDto)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("ssqeEvalUser/getTitleUserEval", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(getUserEvalTitleOptionDto, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(GetUserEvalTitleOption)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Posts the creation DTO as JSON and returns the raw response; any id or result the server
        /// sends back has to be read from its content by the caller.
        /// </summary>
        public RestResponse CreateEval(SSQECreateEvalInfoDto getEvalUserListDto)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("ssqeInfo/ssqeInfoData", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(getEvalUserListDto, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(CreateEval)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Builds a JSON string of the same fields that UploadObjectiveFile sends as form
        /// parameters.
        /// </summary>
        private string GetObjectiveInfo(SSQEObjectiveDto objectiveDto)
        {
            // JObject keeps insertion order, so the serialized JSON lists the keys in this order:
            // phone, timestamp, sign, childUnitId, unitId, infoId, type.
            JObject info = new JObject();
            info["phone"] = objectiveDto.phone;
            info["timestamp"] = objectiveDto.timestamp;
            info["sign"] = objectiveDto.sign;
            info["childUnitId"] = objectiveDto.childUnitId;
            info["unitId"] = objectiveDto.unitId;
            info["infoId"] = objectiveDto.infoId;
            info["type"] = objectiveDto.type;

            // SerializeObject with no formatting argument writes the JSON on a single line.
            return JsonConvert.SerializeObject(info);
        }


        /// <summary>
        /// The files argument is a single local file path, not a list; the DTO fields and that file
        /// travel together in one form post.
        /// </summary>
        public RestResponse UploadObjectiveFile(SSQEObjectiveDto objectiveDto,string files)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("File/UploadSsqeObjectiveDataAndOutputReport", Method.Post);

                request.RequestFormat = DataFormat.Json;
                // Multipart is forced so the fields and the file go in one form post.
                request.AlwaysMultipartFormData = true;

                var fileName = Path.GetFileNameWithoutExtension(files);

                request.AddParameter("phone", objectiveDto.phone, true);
                request.AddParameter("timestamp", objectiveDto.timestamp, true);
                request.AddParameter("sign", objectiveDto.sign, true);

                request.AddParameter("childUnitId", objectiveDto.childUnitId, true);
                // childUnitId and unitId are passed without ToString, unlike the two fields below.
                request.AddParameter("unitId", objectiveDto.unitId, true);
                // Numeric fields are sent as strings, as form values must be.
                request.AddParameter("infoId", objectiveDto.infoId.ToString(), true);
                request.AddParameter("type", objectiveDto.type.ToString(), true);

                // Sent under the form name "files"; the path must point to an existing file.
                request.AddFile("files", files);

                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(CreateEval)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Has no try/catch, so network exceptions reach the caller, unlike the other calls here.
        /// </summary>
        public RestResponse SSQEFinish(SSQEStatusDto statusDto)
        {
            // Exceptions from building or sending the request reach the caller, so a failed call
            // here throws where the caught methods would return null.
            var client = new RestClient(ApiDomain);

            var request = new RestRequest("SsqeInfo/UpdateSsqeInfoStatusData", Method.Post);
            request.AddHeader("Content-type", "application/json");
            request.AddJsonBody(statusDto, "application/json");
            return client.Execute(request);
        }

        /// <summary>
        /// Also has no try/catch, so failures surface as exceptions rather than as a null response.
        /// </summary>
        public RestResponse GetHistoryInfo(SSQEHistoryDto dto)
        {
            var client = new RestClient(ApiDomain);

            var request = new RestRequest("SsqeInfo/list", Method.Post);
            request.AddHeader("Content-type", "application/json");
            request.AddJsonBody(dto, "application/json");
            return client.Execute(request);
        }

        /// <summary>
        /// Reads the agent id from the first line of seller.conf; returns 0 if the file is missing,
        /// empty or cannot be parsed.
        /// </summary>
        public int GetAgentID()
        {
            // The file is looked up in the capture folder from the global config; a missing file
            // counts as no agent id.
            string path = Path.Combine(GlobalConfig.instance.CapturePath, "seller.conf");
            if (!File.Exists(path))
            {
                return 0;
            }
            // Only the first line is examined; any further lines are ignored.
            string[] infos = File.ReadAllLines(path);
            if (infos.Length == 0)
            {
                return 0;
            }
            // 支持
            int agentId;
            // A plain integer first line is used as is.
            if (int.TryParse(infos[0], out agentId))
            {
                return agentId;
            }

            // 回读
            var strlists = infos[0].Split('.');
            // With no dot there is no second-to-last segment to read, so 0 is returned.
            if (strlists.Length < 2)
            {
                return 0;
            }
            // Takes the segment before the last dot, for example "shop_42.conf" gives "shop_42".
            int prev = strlists.Length - 2;
            string value = strlists[prev];
            // The id is the part after the last underscore: "shop_42" splits into "shop" and "42",
            // giving 42; "shop" alone has no underscore and returns 0.
            var raws = value.Split('_');
            if (raws.Length < 2)
            {
                return 0;
            }

            int val;
            // A non-numeric tail also returns 0, so 0 stands for every failure case and cannot be
            // told apart from a real id of 0.
            if (!int.TryParse(raws[raws.Length - 1], out val))
            {
                return 0;
            }
            return val;
        }
        #endregion

        #region 创建标题以及查询进度
        /// <summary>
        /// Posts the title DTO and returns the raw response, or null if the call throws.
        /// </summary>
        public RestResponse CreateTitle(SSQETitleInfoDto info)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("ssqeEvalItem/AddSsqeEvalItemData", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(info, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(CreateTitle)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Same pattern: posts the progress DTO and returns the response unparsed, with null only
        /// on exception.
        /// </summary>
        public RestResponse UpdateProgress(SSQEUpdateProgressDto info)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("ssqeEvalItem/IsStartAnswer", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(info, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(UpdateProgress)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Returns the server reply as is; reading the title count from its content is left to the
        /// caller.
        /// </summary>
        public RestResponse GetEvalProgress(SSQEGetEvalProgressDto info)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("SsqeEval/GetTitleNum", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(info, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(GetEvalProgress)}() Exception:{ex}");
                return null;
            }
        }


        /// <summary>
        /// Posts the song query and returns the response unparsed, or null on exception.
        /// </summary>
        public RestResponse GetSongList(SSQEGetSongDto info)
        {
            try
            {
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("SsqeFileDown/EvalProjectSongList", Method.Post);
                request.AddHeader("Content-type", "application/json");
                request.AddJsonBody(info, "application/json");
                return client.Execute(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(GetSongList)}() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// Async variant so large song downloads do not block the caller; it returns null on
        /// exception.
        /// </summary>
        public async Task<RestResponse> DownLoadSong(SSQEDownloadSongDto info)
        {
            try
            {
                // ExecuteAsync is awaited inside the try, so exceptions raised while the request
                // runs are also caught, logged and turned into a null result.
                var client = new RestClient(ApiDomain);
                var request = new RestRequest("SsqeFileDown/GetSongFile", Method.Post);
                request.AddJsonBody(info, "application/json");
                return await client.ExecuteAsync(request);
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(SSQEService)}.cs/{nameof(DownLoadSong)}() Exception:{ex}");
                return null;
            }
        }
        #endregion
    }
}
