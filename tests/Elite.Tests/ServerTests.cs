/*
 * Checks the HTTP API the program's services call, against Elite.StubServer.exe started under mono
 * by StubServerFixture. The fixture copies the data folder beside the test assembly into a new
 * temp DataDir, picks a free loopback port when given 0, and starts the server. It waits up to 20
 * s for a line starting with listening, then exposes ServerApi and DataDir; Dispose kills the
 * process and deletes the folder. ServerTests shares one fixture per class, logs in through
 * UserService, signs calls with Tools.GetSign as the screens do, and asserts the codes and data
 * each service returns.
 */
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// Starts the stand-in server on a free loopback port with a copy of its seed data, as the
    /// program's ServerApi setting would name it, and stops it afterwards.
    /// </summary>
    public class StubServerFixture : IDisposable
    {
        /// <summary>
        /// ServerApi is the base URL the services are built with, and DataDir is the folder the
        /// server reads and writes its JSON and files in.
        /// </summary>
        public readonly string ServerApi;
        public readonly string DataDir;
        readonly Process process;

        public StubServerFixture() : this(0)
        {
        }

        /// <summary>Port 0 takes a free port.</summary>
        protected StubServerFixture(int port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            DataDir = Path.Combine(Path.GetTempPath(), "stub" + Guid.NewGuid().ToString("N"));
            foreach (var f in Directory.GetFiles(Path.Combine(dir, "data"), "*", SearchOption.AllDirectories))
            {
                // Substring drops the data folder path and its separator, so a file at
                // base/data/x/y.json lands at DataDir/x/y.json.
                string to = Path.Combine(DataDir, f.Substring(Path.Combine(dir, "data").Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            if (port == 0)
            {
                // Binding port 0 lets the system choose a free port. The listener is stopped so
                // the server can bind that port itself.
                var free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            // UseShellExecute must be false for standard output to be redirected, and the
            // redirection is how readiness is detected.
            process = Process.Start(new ProcessStartInfo("mono", $"Elite.StubServer.exe --port {port} --data \"{DataDir}\"")
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The server's first line says the listener is up.
            var up = new ManualResetEventSlim();
            // The handler is attached before BeginOutputReadLine so no early line is missed.
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("listening")) up.Set(); };
            process.BeginOutputReadLine();
            if (!up.Wait(20000))
            {
                // On timeout the process is killed and DataDir removed before the exception, since
                // xUnit will not call Dispose on a fixture whose constructor threw.
                Dispose();
                throw new TimeoutException("stand-in server did not start");
            }
            ServerApi = $"http://127.0.0.1:{port}";
        }

        public void Dispose()
        {
            process.Kill();
            // The wait lets the process release files in DataDir before the folder is deleted.
            process.WaitForExit(5000);
            Directory.Delete(DataDir, true);
        }
    }

    public class ServerTests : IClassFixture<StubServerFixture>
    {
        const string Phone = "13800000000";
        readonly StubServerFixture server;

        public ServerTests(StubServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Set by SignIn and reused for every signed call in the test.
        /// </summary>
        string timestamp, sign;

        /// <summary>Logs in, then signs as the screens do, with the token of that login.</summary>
        void SignIn()
        {
            var login = Read<LoginVo>(new UserService(server.ServerApi).Login(new LoginDto { Phone = Phone, Password = "123456" }));
            timestamp = Tools.GetTimeStamp();
            // The sign combines the timestamp, the phone and the token of this login.
            sign = Tools.GetSign(timestamp, Phone, login.Data.Token);
        }

        static ApiResult<T> Read<T>(RestResponse response)
        {
            // Any HTTP status but 200 fails the test before the body is parsed as ApiResult<T>.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonConvert.DeserializeObject<ApiResult<T>>(response.Content);
        }

        [Fact]
        public void LoginWithRightPasswordGivesTokenAndNoLicensedModule()
        {
            var service = new UserService(server.ServerApi);
            var result = Read<LoginVo>(service.Login(new LoginDto { Phone = Phone, Password = "123456", hardware = "HW" }));

            Assert.Equal(200, (int)result.Code);
            Assert.False(string.IsNullOrEmpty(result.Data.Token));
            Assert.Equal(Phone, result.Data.UserInfo.Phone);
            Assert.Empty(result.Data.clientModuleList);
        }

        [Fact]
        public void LoginWithWrongPasswordOrUnknownPhoneIsRefused()
        {
            var service = new UserService(server.ServerApi);

            var wrong = Read<LoginVo>(service.Login(new LoginDto { Phone = Phone, Password = "nope" }));
            var unknown = Read<LoginVo>(service.Login(new LoginDto { Phone = "13911112222", Password = "123456" }));

            // The two refusals carry distinct codes, and the wrong password returns no data.
            Assert.Equal(103, (int)wrong.Code);
            Assert.Null(wrong.Data);
            Assert.Equal(105, (int)unknown.Code);
        }

        [Fact]
        public void SelectUserReturnsTheAccountToASignedCallOnly()
        {
            var service = new UserService(server.ServerApi);
            SignIn();
            var result = Read<UserInfo>(service.GetUserInfo(new GetUserInfoDto { Phone = Phone, Timestamp = timestamp, Sign = sign }));
            // The same timestamp with a sign that does not match is refused with 108, while the
            // real sign passes.
            var forged = Read<UserInfo>(service.GetUserInfo(new GetUserInfoDto { Phone = Phone, Timestamp = timestamp, Sign = "0123" }));

            Assert.Equal(200, (int)result.Code);
            Assert.Equal(108, (int)forged.Code);
            Assert.Equal("Test", result.Data.Name);
            // Re-serialising the returned user must yield no hardware field.
            Assert.Null(JObject.Parse(JsonConvert.SerializeObject(result.Data))["hardware"]);
        }

        [Fact]
        public void WeChatQRCodeIsNeverScanned()
        {
            var service = new UserService(server.ServerApi);
            // .Result blocks until the async call completes.
            var code = Read<GetQRCodeUrlVo>(service.GetQRCodeUrl(new GetQRCodeUrlDto { wxType = 1 }).Result);
            var waiting = Read<GetWeChatLoginResultVo>(service.GetWeChatLoginResult(new GetWeChatLoginResultDto { State = code.Data.State }).Result);
            var unknown = Read<GetWeChatLoginResultVo>(service.GetWeChatLoginResult(new GetWeChatLoginResultDto { State = "other" }).Result);

            // A state the server issued but nobody scanned gives 117, and a state it never issued
            // gives 115.
            Assert.Equal(117, (int)waiting.Code);
            Assert.Equal(115, (int)unknown.Code);
        }

        [Fact]
        public void PayOrderStaysUnpaid()
        {
            var service = new UserService(server.ServerApi);
            SignIn();
            var order = Read<WechatPayCreateOrderVo>(service.ObtainWechatOrderQRCode(new WechatPayCreateOrderDto { Phone = Phone, Timestamp = timestamp, Sign = sign, Type = 1 }).Result);
            // The order is queried back by its OutTradeNo, and its tradeState stays NOTPAY.
            var paid = Read<JObject>(service.GetWechatPayResult(new WechatPayResultDto { Phone = Phone, Timestamp = timestamp, Sign = sign, OutTradeNo = order.Data.OutTradeNo }).Result);

            Assert.False(string.IsNullOrEmpty(order.Data.QrcodeUrl));
            Assert.Equal(200, (int)paid.Code);
            Assert.Equal("NOTPAY", (string)paid.Data["tradeState"]);
        }

        [Fact]
        public void MicCurveOfASerialNumberDownloads()
        {
            var service = new CalFileDownLoadService(server.ServerApi);
            SignIn();
            var found = Read<CalFileDownloadVo>(service.DownLoadCalFile(new CalFileDownloadDto { phone = Phone, timestamp = timestamp, sign = sign, sn = "MIC0001" }).Result);
            var missing = Read<CalFileDownloadVo>(service.DownLoadCalFile(new CalFileDownloadDto { phone = Phone, timestamp = timestamp, sign = sign, sn = "NONE" }).Result);

            string file = Path.Combine(server.DataDir, "curve.txt");
            // The fileUrl is saved into DataDir. Only lines of exactly two tab-separated fields
            // count as curve points, and at least three are required.
            new DownloadFileService(server.ServerApi).GetObjectiveInfo(found.Data.fileUrl, file);
            var lines = File.ReadAllLines(file).Where(l => l.Split('\t').Length == 2).ToList();
            Assert.Equal("MIC0001.txt", found.Data.fileName);
            Assert.True(lines.Count >= 3);
            // A serial number with no curve gives 500.
            Assert.Equal(500, (int)missing.Code);
        }

        [Fact]
        public void SsqeEvaluationIsCreatedListedAndTracked()
        {
            var service = new SSQEService(server.ServerApi);
            SignIn();
            var created = Read<SSQECreateEvalInfoVo>(service.CreateEval(new SSQECreateEvalInfoDto
            {
                Phone = Phone, Timestamp = timestamp, Sign = sign, projectName = "Speakers", listenBeginTime = "2024-05-01 10:00:00", address = "Lab",
                roomLong = 5, roomWide = 4, roomHigh = 3, roomVolume = 60, sampleNum = 2, mode = "Dual"
            }));
            // The new id ties the titles, progress, upload and history below to this evaluation.
            int infoId = created.Data.InfoId;
            var titles = Read<SSQETitleInfoVo>(service.CreateTitle(new SSQETitleInfoDto
            {
                Phone = Phone, Timestamp = timestamp, Sign = sign,
                ssqeEvalItemList = new List<SsqeEvalItemListItem>
                {
                    new SsqeEvalItemListItem { infoId = infoId, serialNumber = 0, evalProject = "偏爱度", title = "t0" },
                    new SsqeEvalItemListItem { infoId = infoId, serialNumber = 1, evalProject = "低音", title = "t1" }
                }
            }));
            // Progress updates for serial 0, created above, succeed; serial 9 was never created
            // and gives 500.
            var started = Read<SSQEUpdateProgressVo>(service.UpdateProgress(new SSQEUpdateProgressDto { Phone = Phone, Timestamp = timestamp, Sign = sign, infoId = infoId, serialNumber = 0, startComment = 1 }));
            var absent = Read<SSQEUpdateProgressVo>(service.UpdateProgress(new SSQEUpdateProgressDto { Phone = Phone, Timestamp = timestamp, Sign = sign, infoId = infoId, serialNumber = 9, startComment = 1 }));
            // Progress lists both created questions, sorted before comparison since the order is
            // not assumed.
            var progress = Read<List<AnswerStatus>>(service.GetEvalProgress(new SSQEGetEvalProgressDto { Phone = Phone, Timestamp = timestamp, Sign = sign, infoId = infoId }));

            string objective = Path.Combine(server.DataDir, "SSQEObjectInfo.txt");
            File.WriteAllText(objective, "{\"key1\":\"S1\"}");
            // Type 1 upload of the small JSON file; the history entry's objectiveUrl must later
            // return exactly that content.
            var uploaded = Read<SSQETitleInfoVo>(service.UploadObjectiveFile(new SSQEObjectiveDto { phone = Phone, timestamp = timestamp, sign = sign, infoId = infoId, type = 1 }, objective));
            // Page size 1000 over a wide time window so the new evaluation is sure to be listed.
            var history = Read<SSQEHistoryVo>(service.GetHistoryInfo(new SSQEHistoryDto
            {
                Phone = Phone, Timestamp = timestamp, Sign = sign, pageIndex = 1, pageSize = 1000, beginTime = "2023-01-01 00:00:00", endTime = "2099-12-12 23:59:59"
            }));

            Assert.True(infoId > 0);
            Assert.Equal(200, (int)titles.Code);
            Assert.Equal(200, (int)started.Code);
            Assert.Equal(500, (int)absent.Code);
            Assert.Equal(new[] { 0, 1 }, progress.Data.Select(s => s.serialNumber).OrderBy(n => n));
            Assert.Equal(200, (int)uploaded.Code);
            var listed = history.Data.ssqeInfoDataList.Single(i => i.infoId == infoId);
            Assert.Equal("Speakers", listed.projectName);
            Assert.Equal("{\"key1\":\"S1\"}", new WebClient().DownloadString(listed.objectiveUrl));
        }
    }
}
