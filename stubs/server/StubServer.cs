// Stand-in for the maker's web service: sign-in and account, WeChat login and binding, WeChat pay,
// usage log, microphone curves, program and external program versions, SSQE listening-test data.
// It answers on 127.0.0.1 each endpoint the program's web API clients call, with the shapes of the
// Business DTO/VO classes inside ApiResult {code, message, data}, and keeps its data as JSON files
// in its data folder. WeChat never reports a scan, pay orders stay unpaid and the licensed-module
// list is always empty.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Elite.StubServer
{
    class Program
    {
        static void Main(string[] args)
        {
            string port = ConfigurationManager.AppSettings["Port"] ?? "5080";
            string data = ConfigurationManager.AppSettings["DataFolder"] ?? "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = args[i + 1];
                else if (args[i] == "--data") data = args[i + 1];
            }
            new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data)).Run(int.Parse(port));
        }
    }

    /// <summary>
    /// One request: its JSON body (or multipart fields) with camel-cased keys, its files, and the
    /// address the client used, for the links the answers give.
    /// </summary>
    class Call
    {
        public JObject Body = new JObject();
        public Dictionary<string, KeyValuePair<string, byte[]>> Files = new Dictionary<string, KeyValuePair<string, byte[]>>();
        public string BaseUrl;
        public HttpListenerRequest Request;

        public Call(HttpListenerRequest request)
        {
            Request = request;
            BaseUrl = "http://" + request.Url.Authority;
            byte[] raw;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                raw = ms.ToArray();
            }
            string type = request.ContentType ?? "";
            if (type.StartsWith("multipart/form-data"))
            {
                ReadMultipart(raw, type.Substring(type.IndexOf("boundary=") + 9).Trim('"'));
            }
            else if (raw.Length > 0)
            {
                using (var reader = new JsonTextReader(new StringReader(Encoding.UTF8.GetString(raw))) { DateParseHandling = DateParseHandling.None })
                {
                    Body = (JObject)Camel(JToken.Load(reader));
                }
            }
        }

        /// <summary>RestSharp may send PascalCase or camelCase names; the store keeps camelCase.</summary>
        static JToken Camel(JToken token)
        {
            if (token is JObject o)
            {
                var r = new JObject();
                foreach (var p in o.Properties())
                {
                    r[char.ToLowerInvariant(p.Name[0]) + p.Name.Substring(1)] = Camel(p.Value);
                }
                return r;
            }
            if (token is JArray a)
            {
                return new JArray(a.Select(Camel));
            }
            return token;
        }

        void ReadMultipart(byte[] raw, string boundary)
        {
            // Latin-1 maps bytes one to one, so binary file parts survive the split.
            var latin = Encoding.GetEncoding(28591);
            foreach (string part in latin.GetString(raw).Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int h = part.IndexOf("\r\n\r\n");
                if (h < 0) continue;
                string head = part.Substring(0, h);
                string content = part.Substring(h + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                string name = Regex.Match(head, "\\bname=\"?([^\";\r\n]+)").Groups[1].Value;
                var file = Regex.Match(head, "filename=\"?([^\";\r\n]+)");
                if (file.Success)
                    Files[name] = new KeyValuePair<string, byte[]>(Path.GetFileName(file.Groups[1].Value), latin.GetBytes(content));
                else
                    Body[char.ToLowerInvariant(name[0]) + name.Substring(1)] = Encoding.UTF8.GetString(latin.GetBytes(content));
            }
        }

        public string S(string key) => (string)Body[key];
        public int I(string key) => Body[key] == null || Body[key].Type == JTokenType.Null || (string)Body[key] == "" ? 0 : (int)Body[key];
    }

    class Reply
    {
        public int Status = 200;
        public string Type = "application/json; charset=utf-8";
        public byte[] Body;
    }

    class Server
    {
        // The messages of the Code enum in Business/Vo/Code.cs.
        static readonly Dictionary<int, string> Messages = new Dictionary<int, string>
        {
            [200] = "请求成功", [201] = "个人中心扫二维码成功！", [500] = " 操作失败", [100] = "参数不可为空！",
            [101] = "手机号格式错误，请核对！", [103] = "密码错误！", [104] = "邮箱格式错误！",
            [105] = "未找到该手机账号，请核对！", [106] = "手机号已注册！", [107] = "邮箱已经存在！", [108] = "签名校验错误！",
            [110] = "未找到该邮箱绑定账号，请核对！", [111] = "验证码不存在或已过期！", [112] = "验证码校验错误！",
            [115] = "二维码不存在或已过期！", [116] = "此手机号已经绑定微信！", [117] = "等待扫码！",
            [119] = "微信数据错误！", [121] = "此人已有邮箱，无法绑定！", [124] = "您已经被禁用",
            [125] = "您不在有效期内，请激活使用！",
            [126] = "您当前使用设备与账号绑定的设备不一致，请使用原设备登录或联系管理员解绑!"
        };
        // Account fields kept by the server only, never sent in a UserInfo.
        static readonly string[] PrivateFields = { "hardware", "disabled", "token", "validUntil", "authCode", "authCodeTime" };
        static readonly TimeSpan QrLifetime = TimeSpan.FromMinutes(5);
        static readonly TimeSpan AuthCodeLifetime = TimeSpan.FromMinutes(10);

        readonly string dataDir;
        readonly object gate = new object();
        readonly Dictionary<string, Func<Call, Reply>> routes;
        // QR states handed out, with the time they were made. No scan ever comes in.
        readonly Dictionary<string, DateTime> qrStates = new Dictionary<string, DateTime>();

        public Server(string dataDir)
        {
            this.dataDir = dataDir;
            routes = new Dictionary<string, Func<Call, Reply>>(StringComparer.OrdinalIgnoreCase)
            {
                ["user/login"] = Login,
                ["user/regist"] = Register,
                ["user/selectUser"] = SelectUser,
                ["user/updateUser"] = UpdateUser,
                ["user/updatePassword"] = UpdatePassword,
                ["user/sendEmail"] = SendEmail,
                ["user/forgetPassword"] = ForgetPassword,
                ["user/bindEmail"] = BindEmail,
                ["wechat/getQRCodeUrl"] = GetQRCodeUrl,
                ["wechat/qrconnect"] = QrConnectPage,
                ["wechat/wxLoginResult"] = WxLoginResult,
                ["wechat/wxBindCallBack"] = WxBind,
                ["wechat/unBandWechat"] = WxUnbind,
                ["WechatPay/WechatPayCreateOrder"] = CreateOrder,
                ["WechatPay/WechatPayResult"] = PayResult,
                ["WechatPay/order"] = c => Answer(200, Find(Load("orders"), "outTradeNo", c.Request.QueryString["outTradeNo"])),
                ["actionlog/addActionlog"] = AddActionlog,
                ["MicCurve/GetMicCurve"] = GetMicCurve,
                ["updateClient/GetVersionType"] = GetVersionType,
                ["SsqeInfo/list"] = SsqeList,
                ["ssqeInfo/ssqeInfoData"] = SsqeCreate,
                ["ssqeEvalItem/AddSsqeEvalItemData"] = SsqeAddItems,
                ["ssqeEvalUser/getTitleUser"] = c => Answer(200, new JArray(Rows("ssqeUsers", c.I("infoId")))),
                ["ssqeEvalUser/getTitleUserEval"] = SsqeUserAnswers,
                ["ssqeEvalItem/IsStartAnswer"] = SsqeStartAnswer,
                ["SsqeEval/GetTitleNum"] = SsqeProgress,
                ["File/UploadSsqeObjectiveDataAndOutputReport"] = SsqeUpload,
                ["SsqeInfo/UpdateSsqeInfoStatusData"] = SsqeStatus,
                ["SsqeFileDown/EvalProjectSongList"] = SongList,
                ["SsqeFileDown/GetSongFile"] = SongFile,
            };
        }

        public void Run(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{port}/ with data in {dataDir}");
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                if (path.StartsWith("files/", StringComparison.OrdinalIgnoreCase))
                {
                    reply = FileReply(Path.Combine(dataDir, Uri.UnescapeDataString(path)));
                }
                else if (routes.TryGetValue(path, out var route))
                {
                    var call = new Call(context.Request);
                    lock (gate)
                    {
                        reply = CheckSign(call) ?? route(call);
                    }
                }
                else
                {
                    reply = Answer(500, null, "no such endpoint: " + path);
                    reply.Status = 404;
                }
            }
            catch (Exception ex)
            {
                reply = Answer(500, null, ex.Message);
                reply.Status = 500;
            }
            Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} -> {reply.Status}");
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.Type;
            context.Response.ContentLength64 = reply.Body.Length;
            context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// A signed call must carry Tools.GetSign's MD5 of phone, timestamp and the token of the
        /// account's last login, in upper-case hex.
        /// </summary>
        Reply CheckSign(Call c)
        {
            if (c.S("sign") == null) return null;
            var account = Find(Load("accounts"), "phone", c.S("phone"));
            if (account == null) return Answer(105);
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(c.S("phone") + c.S("timestamp") + (string)account["token"]));
                return BitConverter.ToString(hash).Replace("-", "") == c.S("sign") ? null : Answer(108);
            }
        }

        static Reply Answer(int code, JToken data = null, string message = null)
        {
            var result = new JObject { ["code"] = code, ["message"] = message ?? Messages[code], ["data"] = data };
            return new Reply { Body = Encoding.UTF8.GetBytes(result.ToString(Formatting.None)) };
        }

        Reply FileReply(string path)
        {
            if (path.Contains("..") || !File.Exists(path))
            {
                var missing = Answer(500, null, "file not found");
                missing.Status = 404;
                return missing;
            }
            return new Reply { Type = "application/octet-stream", Body = File.ReadAllBytes(path) };
        }

        #region data files
        JArray Load(string name)
        {
            string path = Path.Combine(dataDir, name + ".json");
            if (!File.Exists(path)) return new JArray();
            using (var reader = new JsonTextReader(new StringReader(File.ReadAllText(path))) { DateParseHandling = DateParseHandling.None })
            {
                return JArray.Load(reader);
            }
        }

        void Save(string name, JArray rows)
        {
            File.WriteAllText(Path.Combine(dataDir, name + ".json"), rows.ToString());
        }

        static JObject Find(JArray rows, string key, string value)
        {
            return rows.Children<JObject>().FirstOrDefault(r => !string.IsNullOrEmpty(value) && (string)r[key] == value);
        }

        IEnumerable<JObject> Rows(string name, int infoId)
        {
            return Load(name).Children<JObject>().Where(r => (int)r["infoId"] == infoId);
        }

        static string Md5(string path)
        {
            if (!File.Exists(path)) return "";
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(File.ReadAllBytes(path)).Select(b => b.ToString("x2")));
            }
        }
        #endregion

        #region sign-in and account
        static long LeftoverDay(JObject account)
        {
            DateTime until;
            if (!DateTime.TryParse((string)account["validUntil"], out until)) return 0;
            return Math.Max(0, (long)(until.Date - DateTime.Today).TotalDays);
        }

        static JObject UserInfo(JObject account)
        {
            var info = (JObject)account.DeepClone();
            foreach (var field in PrivateFields) info.Remove(field);
            info["leftoverDay"] = LeftoverDay(account);
            return info;
        }

        /// <summary>LoginVo, GetWeChatLoginResultVo and BindWeChatAndPhoneVo: no licensed module, ever.</summary>
        static JObject LoginData(JObject account)
        {
            return new JObject { ["token"] = account["token"], ["userInfo"] = UserInfo(account), ["clientModuleList"] = new JArray() };
        }

        Reply Login(Call c)
        {
            if (string.IsNullOrEmpty(c.S("phone")) || string.IsNullOrEmpty(c.S("password"))) return Answer(100);
            var accounts = Load("accounts");
            var account = Find(accounts, "phone", c.S("phone"));
            if (account == null) return Answer(105);
            if ((string)account["password"] != c.S("password")) return Answer(103);
            if ((bool?)account["disabled"] == true) return Answer(124);
            // An account bound to a device refuses any other.
            string hardware = (string)account["hardware"];
            if (!string.IsNullOrEmpty(hardware) && hardware != c.S("hardware")) return Answer(126, LoginData(account));
            account["token"] = Guid.NewGuid().ToString("N");
            Save("accounts", accounts);
            // A trial account past its date is refused until it is upgraded.
            if ((int?)account["type"] != 1 && LeftoverDay(account) <= 0) return Answer(125, LoginData(account));
            return Answer(200, LoginData(account));
        }

        Reply Register(Call c)
        {
            string phone = c.S("phone"), email = c.S("email");
            if (string.IsNullOrEmpty(phone) || string.IsNullOrEmpty(c.S("password"))) return Answer(100);
            if (!Regex.IsMatch(phone, "^1\\d{10}$")) return Answer(101);
            if (!string.IsNullOrEmpty(email) && !Regex.IsMatch(email, "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$")) return Answer(104);
            var accounts = Load("accounts");
            if (Find(accounts, "phone", phone) != null) return Answer(106);
            if (Find(accounts, "email", email) != null) return Answer(107);
            accounts.Add(new JObject
            {
                ["id"] = accounts.Count == 0 ? 1 : accounts.Max(a => (int)a["id"]) + 1,
                ["name"] = phone, ["phone"] = phone, ["password"] = c.S("password"), ["email"] = email ?? "",
                ["company"] = c.S("company") ?? "", ["photoColor"] = 0, ["openId"] = "", ["childUnitId"] = "",
                ["type"] = 0, ["validUntil"] = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"),
                ["contactQrCode"] = "", ["moneyQrCode"] = "", ["amountTotal"] = 0, ["logo"] = "", ["hardware"] = ""
            });
            Save("accounts", accounts);
            return Answer(200, new JObject { ["clientModuleList"] = new JArray() });
        }

        /// <summary>Runs a call on the caller's account.</summary>
        Reply OnAccount(Call c, Func<JObject, JArray, Reply> action)
        {
            var accounts = Load("accounts");
            var account = Find(accounts, "phone", c.S("phone"));
            if (account == null) return Answer(105);
            var reply = action(account, accounts);
            Save("accounts", accounts);
            return reply;
        }

        Reply SelectUser(Call c) => OnAccount(c, (a, all) => Answer(200, UserInfo(a)));

        Reply UpdateUser(Call c) => OnAccount(c, (a, all) =>
        {
            a["name"] = c.S("name") ?? a["name"];
            a["company"] = c.S("company") ?? a["company"];
            a["photoColor"] = c.I("photoColor");
            return Answer(200, new JObject());
        });

        Reply UpdatePassword(Call c) => OnAccount(c, (a, all) =>
        {
            if (string.IsNullOrEmpty(c.S("password"))) return Answer(100);
            a["password"] = c.S("password");
            return Answer(200, new JObject());
        });

        Reply BindEmail(Call c) => OnAccount(c, (a, all) =>
        {
            string email = c.S("email");
            if (email == null || !Regex.IsMatch(email, "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$")) return Answer(104);
            if (!string.IsNullOrEmpty((string)a["email"])) return Answer(121);
            if (Find(all, "email", email) != null) return Answer(107);
            a["email"] = email;
            return Answer(200, new JObject());
        });

        /// <summary>No mail leaves this machine: the code is written to outbox.json in the data folder.</summary>
        Reply SendEmail(Call c)
        {
            var accounts = Load("accounts");
            var account = Find(accounts, "email", c.S("email"));
            if (account == null) return Answer(110);
            account["authCode"] = new Random().Next(100000, 1000000).ToString();
            account["authCodeTime"] = DateTime.Now;
            Save("accounts", accounts);
            var outbox = Load("outbox");
            outbox.Add(new JObject { ["to"] = c.S("email"), ["productName"] = c.S("productName"), ["authCode"] = account["authCode"], ["time"] = DateTime.Now });
            Save("outbox", outbox);
            return Answer(200, new JObject());
        }

        Reply ForgetPassword(Call c)
        {
            var accounts = Load("accounts");
            var account = Find(accounts, "email", c.S("email"));
            if (account == null) return Answer(110);
            if (account["authCode"] == null || DateTime.Now - (DateTime)account["authCodeTime"] > AuthCodeLifetime) return Answer(111);
            if ((string)account["authCode"] != c.S("authCode")) return Answer(112);
            if (string.IsNullOrEmpty(c.S("password"))) return Answer(100);
            account["password"] = c.S("password");
            account.Remove("authCode");
            account.Remove("authCodeTime");
            Save("accounts", accounts);
            return Answer(200, new JObject());
        }
        #endregion

        #region WeChat
        Reply GetQRCodeUrl(Call c)
        {
            string state = Guid.NewGuid().ToString("N");
            qrStates[state] = DateTime.Now;
            return Answer(200, new JObject
            {
                ["codeUrl"] = $"{c.BaseUrl}/wechat/confirm?uuid={state}",
                ["state"] = state,
                ["url"] = $"{c.BaseUrl}/wechat/qrconnect?state={state}"
            });
        }

        /// <summary>The page the login form loads: its QR image address carries the state.</summary>
        Reply QrConnectPage(Call c)
        {
            string state = c.Request.QueryString["state"];
            string html = $"<html><body><img class=\"qrcode lightBorder\" src=\"{c.BaseUrl}/wechat/qrcode/{state}\"></body></html>";
            return new Reply { Type = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(html) };
        }

        /// <summary>Nobody scans: a live code is waiting, anything else has expired.</summary>
        Reply WxLoginResult(Call c)
        {
            string state = c.S("state") ?? "";
            if (qrStates.TryGetValue(state, out var made) && DateTime.Now - made < QrLifetime) return Answer(117);
            qrStates.Remove(state);
            return Answer(115);
        }

        Reply WxBind(Call c) => OnAccount(c, (a, all) =>
        {
            string openId = c.S("openId");
            if (string.IsNullOrEmpty(openId)) return Answer(119);
            if (!string.IsNullOrEmpty((string)a["openId"]) || Find(all, "openId", openId) != null) return Answer(116);
            a["openId"] = openId;
            return Answer(200, LoginData(a));
        });

        Reply WxUnbind(Call c) => OnAccount(c, (a, all) =>
        {
            a["openId"] = "";
            return Answer(200, new JObject());
        });
        #endregion

        #region billing and usage log
        /// <summary>The price of each order type is in prices.json; an order stays NOTPAY.</summary>
        Reply CreateOrder(Call c) => OnAccount(c, (a, all) =>
        {
            var price = Load("prices").Children<JObject>().FirstOrDefault(p => (int)p["type"] == c.I("type"));
            if (price == null) return Answer(100);
            string outTradeNo = DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 10000);
            var orders = Load("orders");
            orders.Add(new JObject
            {
                ["outTradeNo"] = outTradeNo, ["phone"] = a["phone"], ["type"] = price["type"],
                ["amountTotal"] = price["amountTotal"], ["deadlineDay"] = price["deadlineDay"],
                ["tradeState"] = "NOTPAY", ["createTime"] = DateTime.Now
            });
            Save("orders", orders);
            return Answer(200, new JObject
            {
                ["qrcodeUrl"] = $"{c.BaseUrl}/WechatPay/order?outTradeNo={outTradeNo}",
                ["outTradeNo"] = outTradeNo, ["amountTotal"] = price["amountTotal"], ["deadlineDay"] = price["deadlineDay"]
            });
        });

        Reply PayResult(Call c)
        {
            var order = Find(Load("orders"), "outTradeNo", c.S("outTradeNo"));
            if (order == null || (string)order["phone"] != c.S("phone")) return Answer(500, null, "订单不存在");
            return Answer(200, new JObject { ["outTradeNo"] = order["outTradeNo"], ["tradeState"] = order["tradeState"], ["amountTotal"] = order["amountTotal"] });
        }

        Reply AddActionlog(Call c)
        {
            var log = Load("actionlog");
            c.Body["received"] = DateTime.Now;
            log.Add(c.Body);
            Save("actionlog", log);
            return Answer(200, new JObject());
        }
        #endregion

        #region microphone curves and versions
        /// <summary>The curve for a serial number is files/miccurve/SN.txt.</summary>
        Reply GetMicCurve(Call c)
        {
            string sn = c.S("sn");
            var files = Directory.GetFiles(Path.Combine(dataDir, "files", "miccurve")).Select(Path.GetFileName).OrderBy(n => n).ToList();
            int index = files.FindIndex(n => string.Equals(Path.GetFileNameWithoutExtension(n), sn, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrEmpty(sn) || index < 0) return Answer(500, null, "未找到该序列号的麦克风曲线");
            return Answer(200, new JObject
            {
                ["id"] = index + 1, ["sn"] = sn, ["fileName"] = files[index],
                ["fileUrl"] = $"{c.BaseUrl}/files/miccurve/{Uri.EscapeDataString(files[index])}", ["remark"] = ""
            });
        }

        /// <summary>
        /// One answer for both callers: the program's update check sends appType 1 with its
        /// productType, the external programs page only an appType. Size and MD5 come from the file.
        /// </summary>
        Reply GetVersionType(Call c)
        {
            string product = c.S("productType") ?? "";
            var entry = Load("versions").Children<JObject>().FirstOrDefault(v => (int)v["appType"] == c.I("appType")
                && string.Equals((string)v["productType"] ?? "", product, StringComparison.OrdinalIgnoreCase));
            if (entry == null) return Answer(500, null, "没有该程序的版本信息");
            string file = Path.Combine(dataDir, "files", (string)entry["file"]);
            var remark = new JObject();
            var lines = (JArray)entry["remark"] ?? new JArray();
            for (int i = 0; i < lines.Count; i++) remark[(i + 1).ToString()] = lines[i];
            return Answer(200, new JObject
            {
                ["version"] = entry["version"], ["force"] = (int?)entry["force"] ?? 0,
                ["downAddress"] = $"{c.BaseUrl}/files/{entry["file"]}",
                ["fileSize"] = File.Exists(file) ? (int)Math.Ceiling(new FileInfo(file).Length / 1048576.0) : 0, // MB ["checkSumOfFile"] = (string)entry["checkSumOfFile"] ?? Md5(file),
                ["remark"] = remark.ToString(Formatting.None),
                ["logo"] = entry["logo"] ?? "", ["type"] = (int?)entry["type"] ?? 0
            });
        }
        #endregion

        #region SSQE
        static readonly string[] RequestFields = { "phone", "timestamp", "sign", "unitId", "agentId", "childUnitId" };

        Reply SsqeList(Call c)
        {
            string begin = c.S("beginTime") ?? "", end = c.S("endTime") ?? "9999";
            var rows = Load("ssqeInfo").Children<JObject>()
                .Where(r => (string)r["phone"] == c.S("phone")
                    && string.CompareOrdinal((string)r["listenBeginTime"] ?? "", begin) >= 0
                    && string.CompareOrdinal((string)r["listenBeginTime"] ?? "", end) <= 0)
                .OrderByDescending(r => (int)r["infoId"]).ToList();
            int size = c.I("pageSize") > 0 ? c.I("pageSize") : rows.Count;
            var page = rows.Skip(Math.Max(0, c.I("pageIndex") - 1) * size).Take(size);
            return Answer(200, new JObject { ["totalCount"] = rows.Count, ["ssqeInfoDataList"] = new JArray(page) });
        }

        Reply SsqeCreate(Call c) => OnAccount(c, (a, all) =>
        {
            var infos = Load("ssqeInfo");
            var info = (JObject)c.Body.DeepClone();
            foreach (var field in RequestFields) info.Remove(field);
            var old = infos.Children<JObject>().FirstOrDefault(r => (int)r["infoId"] == c.I("infoId") && (string)r["phone"] == c.S("phone"));
            if (old == null) info["infoId"] = infos.Count == 0 ? 1 : infos.Max(r => (int)r["infoId"]) + 1;
            else old.Remove();
            info["phone"] = a["phone"];
            info["status"] = 1;
            info["objectiveUrl"] = old?["objectiveUrl"];
            info["outputReportUrl"] = old?["outputReportUrl"];
            infos.Add(info);
            Save("ssqeInfo", infos);
            return Answer(200, new JObject { ["infoId"] = info["infoId"] });
        });

        JObject SsqeInfo(JArray infos, Call c)
        {
            return infos.Children<JObject>().FirstOrDefault(r => (int)r["infoId"] == c.I("infoId") && (string)r["phone"] == c.S("phone"));
        }

        Reply SsqeAddItems(Call c)
        {
            var infos = Load("ssqeInfo");
            var items = Load("ssqeItems");
            foreach (JObject item in (JArray)c.Body["ssqeEvalItemList"] ?? new JArray())
            {
                if (!infos.Children<JObject>().Any(r => (int)r["infoId"] == (int)item["infoId"] && (string)r["phone"] == c.S("phone")))
                    return Answer(500, null, "评价不存在");
                items.Children<JObject>().FirstOrDefault(r => (int)r["infoId"] == (int)item["infoId"] && (int)r["serialNumber"] == (int)item["serialNumber"])?.Remove();
                items.Add(item);
            }
            Save("ssqeItems", items);
            return Answer(200, new JObject());
        }

        Reply SsqeUserAnswers(Call c)
        {
            var rows = Rows("ssqeAnswers", c.I("infoId")).Where(r => c.I("evalUserId") == 0 || (int)r["evalUserId"] == c.I("evalUserId"));
            return Answer(200, new JArray(rows));
        }

        Reply SsqeStartAnswer(Call c)
        {
            var items = Load("ssqeItems");
            var item = items.Children<JObject>().FirstOrDefault(r => (int)r["infoId"] == c.I("infoId") && (int)r["serialNumber"] == c.I("serialNumber"));
            if (item == null) return Answer(500, null, "题目不存在");
            item["startComment"] = c.I("startComment");
            Save("ssqeItems", items);
            return Answer(200, new JObject());
        }

        /// <summary>For each question of the evaluation, how many listeners have answered it.</summary>
        Reply SsqeProgress(Call c)
        {
            var answers = Rows("ssqeAnswers", c.I("infoId")).ToList();
            var status = Rows("ssqeItems", c.I("infoId")).Select(item => new JObject
            {
                ["serialNumber"] = item["serialNumber"],
                ["userNum"] = answers.Where(r => (int)r["serialNumber"] == (int)item["serialNumber"]).Select(r => (int)r["evalUserId"]).Distinct().Count()
            });
            return Answer(200, new JArray(status));
        }

        /// <summary>Type 1 is the objective data file, any other the report; each becomes a link on the evaluation.</summary>
        Reply SsqeUpload(Call c)
        {
            var infos = Load("ssqeInfo");
            var info = SsqeInfo(infos, c);
            if (info == null) return Answer(500, null, "评价不存在");
            if (!c.Files.TryGetValue("files", out var file)) return Answer(100);
            string folder = Path.Combine(dataDir, "files", "ssqe", info["infoId"].ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, file.Key), file.Value);
            info[c.I("type") == 1 ? "objectiveUrl" : "outputReportUrl"] = $"{c.BaseUrl}/files/ssqe/{info["infoId"]}/{Uri.EscapeDataString(file.Key)}";
            Save("ssqeInfo", infos);
            return Answer(200, new JObject());
        }

        Reply SsqeStatus(Call c)
        {
            var infos = Load("ssqeInfo");
            var info = SsqeInfo(infos, c);
            if (info == null) return Answer(500, null, "评价不存在");
            info["status"] = c.I("status");
            Save("ssqeInfo", infos);
            return Answer(200, new JObject());
        }

        /// <summary>songs.json names each song file in files/songs, stored already encrypted for the player.</summary>
        Reply SongList(Call c)
        {
            var songs = Load("songs").Children<JObject>().Where(s => (string)s["evalProject"] == c.S("evalProject")).Select(s => new JObject
            {
                ["evalProject"] = s["evalProject"], ["songName"] = s["songName"], ["physicsUrl"] = s["file"],
                ["networkUrl"] = $"{c.BaseUrl}/files/songs/{s["file"]}",
                ["checkSum"] = Md5(Path.Combine(dataDir, "files", "songs", (string)s["file"]))
            });
            return Answer(200, new JArray(songs));
        }

        Reply SongFile(Call c)
        {
            return FileReply(Path.Combine(dataDir, "files", "songs", c.S("physicsUrl") ?? ""));
        }
        #endregion
    }
}
