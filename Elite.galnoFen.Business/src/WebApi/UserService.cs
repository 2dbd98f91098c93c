/*
 * HTTP client for the account, WeChat login and binding, usage-log and WeChat Pay endpoints of one
 * API host, plus a local reader for an agent id. The constructor fixes the host once. Each request
 * method then builds a fresh RestClient on that host, POSTs its DTO as a JSON body to a fixed
 * path, and hands back the raw RestResponse without parsing it. An exception thrown while building
 * or sending the request is logged with Serilog and becomes a null return. Register through
 * ChangePassword block the caller, while GetQRCodeUrl onward are awaitable. The host is the only
 * stored state, so the methods need no call order.
 */
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using RestSharp;
using Serilog;
using System;
using System.IO;
using System.Threading.Tasks;

namespace Elite.galnoFen.Business.WebApi
{
    /// <summary>
    /// Holds only the base host, so separate instances can point at different hosts.
    /// </summary>
    public class UserService
    {
        //获取接口域名
        private string ApiDomain;

        /// <summary>
        /// Takes the API base address. A null or empty value is replaced by a built-in default
        /// host, but a whitespace-only string is kept and passed to RestClient unchanged.
        /// </summary>
        public UserService(string apiDomain)
        {
            // The value is logged before and after the fallback, so the log shows both the address
            // passed in and the one actually used.
            Log.Information("UserService.cs/UserService 域名：" + apiDomain);
            if (null == apiDomain || "" == apiDomain || apiDomain == string.Empty)
            {
                apiDomain = "http://api.measure-host.example";
            }
            Log.Information("UserService.cs/UserService 域名：" + apiDomain);
            // Set only here; every request method reads it when it creates its RestClient.
            ApiDomain = apiDomain;
        }


        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="registerDto">注册请求参数</param>
        /// <returns></returns>
        public RestResponse Register(RegisterDto registerDto)
        {
            // The whole request runs inside one try block: creating the client, serializing
            // RegisterDto (phone, company, password, email, unit id, agent id) and calling
            // Execute. Execute is the blocking form, so the calling thread waits for the reply.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/regist", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(registerDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/Register() Exception:{ex}");
                // Null means an exception was thrown before a response existed. A non-null
                // response can still carry a failed status or an error body, which the caller has
                // to inspect.
                return null;
            }
        }

        /// <summary>
        /// 获取使用器的注册ID
        /// </summary>
        /// <returns></returns>
        public int GetAgentID()
        {
            // Reads only the first line of seller.conf under GlobalConfig.instance.CapturePath.
            // The method returns 0 whenever no id can be found, which matches the 0 default of the
            // DTOs' AgentId.
            string path = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "seller.conf");
            // A missing file is not treated as an error; the method just reports 0.
            if (!System.IO.File.Exists(path))
            {
                return 0;
            }
            // There is no try block in this method, so an IO failure while reading the file
            // reaches the caller instead of yielding 0.
            string[] arr = System.IO.File.ReadAllLines(path);
            // An empty file gives a zero-length array, and returning here keeps arr[0] below from
            // being read.
            if (arr.Length == 0)
            {
                return 0;
            }
            int factoryId = 0;
            // First form: the line is the number itself. int.TryParse allows surrounding spaces
            // and a sign, so " 21 " gives 21 and "-3" gives -3.
            if (int.TryParse(arr[0], out factoryId))
            {
                return factoryId;
            }
            // product_ver3.0.0_21.dll or product_ver3.0.0_21.exe
            string[] name = arr[0].Split('.');
            // 检查名称长度是否足够
            if (name.Length < 2)
            {
                // A line with no dot, such as "seller", splits into one part and so gives 0.
                return 0;
            }
            // Takes the second-to-last dot part, which skips the extension. For
            // product_ver3.0.0_21.exe the parts are product_ver3, 0, 0_21 and exe; lastIndex is 2,
            // so lib_exe is 0_21.
            int lastIndex = name.Length - 2;
            string lib_exe = name[lastIndex];

            // 检查最后一个元素是否有效
            string[] seller = lib_exe.Split('_');
            // If that part has no underscore there is no id suffix. For example, "tool.exe" gives
            // "tool", which is one piece, so the result is 0.
            if (seller.Length < 2)
            {
                return 0;
            }
            // Uses the text after the last underscore: 0_21 splits into 0 and 21, so the result is
            // 21. A non-numeric tail such as 0_beta gives 0.
            if (!int.TryParse(seller[seller.Length - 1], out factoryId))
            {
                return 0;
            }
            return factoryId;
        }


        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="loginDto">登录请求参数</param>
        /// <returns></returns>
        public RestResponse Login(LoginDto loginDto)
        {
            // Same pattern as Register, but it posts LoginDto with phone, password, hardware, unit
            // id and agent id. The call blocks until the reply arrives.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/login", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(loginDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/Login() Exception:{ex}");
                // On failure the caller gets null instead of an exception, and must check for null
                // before reading any property of the response.
                return null;
            }
        }

        /// <summary>
        /// 拿取用户信息
        /// </summary>
        /// <param name="selectUser">拿取用户信息请求参数</param>
        /// <returns></returns>
        public RestResponse GetUserInfo(GetUserInfoDto selectUser)
        {
            // Posts GetUserInfoDto: phone, Timestamp, Sign, and the unit, child-unit and agent
            // ids. Nothing here computes Timestamp or Sign; they are sent exactly as the caller
            // set them.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/selectUser", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(selectUser);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/Login() Exception:{ex}");
                // The catch covers serialization as well as transport, so a body that fails to
                // serialize also ends in null.
                return null;
            }
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="updateUserinfoDto">更新用户信息请求参数</param>
        /// <returns></returns>
        public RestResponse UpdateUserinfo(UpdateUserinfoDto updateUserinfoDto)
        {
            // Posts UpdateUserinfoDto unchanged. No field is checked on this side, so empty values
            // go to the server as they are.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/updateUser", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(updateUserinfoDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/UpdateUserinfo() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="sendAuthCodeDto">发送验证码请求参数</param>
        /// <returns></returns>
        public RestResponse SendAuthCode(SendAuthCodeDto sendAuthCodeDto)
        {
            // Posts SendAuthCodeDto to the sendEmail path and blocks until the reply arrives. The
            // response body is returned unread.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/sendEmail", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(sendAuthCodeDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/SendAuthCode() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 忘记密码
        /// </summary>
        /// <param name="forgetPasswordDto">忘记密码请求参数</param>
        /// <returns></returns>
        public RestResponse ForgetPassword(ForgetPasswordDto forgetPasswordDto)
        {
            // Unlike most request bodies here, ForgetPasswordDto carries no Phone, Timestamp or
            // Sign. It sends the new password together with the email, AuthCode and unit ids.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/forgetPassword", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(forgetPasswordDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/ForgetPassword() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="changePasswordDto">修改密码请求参数</param>
        /// <returns></returns>
        public RestResponse ChangePassword(ChangePasswordDto changePasswordDto)
        {
            // ChangePasswordDto adds Password and Email to the phone, Timestamp and Sign fields,
            // and it is posted to the updatePassword path.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/updatePassword", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(changePasswordDto);

                // 执行请求
                RestResponse response = client.Execute(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/ChangePassword() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 获取微信扫描二维码URL
        /// </summary>
        /// <param name="getQRCodeUrlDto">获取微信扫描二维码URL请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> GetQRCodeUrl(GetQRCodeUrlDto getQRCodeUrlDto)
        {
            // First of the awaitable methods. ExecuteAsync releases the calling thread while it
            // waits. Exceptions raised after the await are also caught here, so the returned task
            // completes with null instead of faulting.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/wechat/getQRCodeUrl", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(getQRCodeUrlDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/GetQRCodeUrl() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 得到微信登录结果
        /// </summary>
        /// <param name="getWeChatLoginResultDto">得到微信登录结果请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> GetWeChatLoginResult(GetWeChatLoginResultDto getWeChatLoginResultDto)
        {
            // Posts the State string with the unit and agent ids. Each call sends exactly one
            // request; checking again for a result is up to the caller.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/wechat/wxLoginResult", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(getWeChatLoginResultDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/GetWeChatLoginResult() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 绑定微信和手机
        /// </summary>
        /// <param name="bindWeChatAndPhoneDto">绑定微信和手机请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> BindWeChatAndPhone(BindWeChatAndPhoneDto bindWeChatAndPhoneDto)
        {
            // Sends OpenId, WxType, phone, hardware, unit ids, Timestamp and Sign to the
            // wxBindCallBack path.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/wechat/wxBindCallBack", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(bindWeChatAndPhoneDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/BindWeChatAndPhone() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 解绑微信和手机
        /// </summary>
        /// <param name="unbindWeChatAndPhoneDto">解绑微信和手机请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> UnbindWeChatAndPhone(UnbindWeChatAndPhoneDto unbindWeChatAndPhoneDto)
        {
            // Posts UnbindWeChatAndPhoneDto. The path segment unBandWechat is used exactly as
            // written, so renaming it changes the route that is called.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/wechat/unBandWechat", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(unbindWeChatAndPhoneDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/UnbindWeChatAndPhone() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 绑定邮箱
        /// </summary>
        /// <param name="bindEmail">绑定邮箱请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> BindEmail(BindEmailDto bindEmail)
        {
            // Sends the email address with phone, Timestamp, Sign and unit ids. The response comes
            // back unparsed.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/user/bindEmail", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(bindEmail);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/BindEmail() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 增加第三方软件授权时长
        /// </summary>
        /// <param name="addActionlogDto">增加第三方软件授权时长请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> AddOperatingDuration(AddActionlogDto addActionlogDto)
        {
            // The whole AddActionlogDto goes out in one JSON body, including its actionlogList of
            // per-day counters. Nothing here checks that the list is non-null or non-empty.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/actionlog/addActionlog", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(addActionlogDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/AddOperatingDuration() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 获取微信支付订单二维码
        /// </summary>
        /// <param name="wechatPayCreateOrderDto">获取微信支付订单二维码请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> ObtainWechatOrderQRCode(WechatPayCreateOrderDto wechatPayCreateOrderDto)
        {
            // Route segments here use mixed case, unlike the lower-case user and wechat paths, so
            // they must be kept exactly as written.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/WechatPay/WechatPayCreateOrder", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(wechatPayCreateOrderDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/ObtainWechatOrderQRCode() Exception:{ex}");
                return null;
            }
        }

        /// <summary>
        /// 得到微信支付结果
        /// </summary>
        /// <param name="wechatPayResultDto">得到微信支付结果请求参数</param>
        /// <returns></returns>
        public async Task<RestResponse> GetWechatPayResult(WechatPayResultDto wechatPayResultDto)
        {
            // Posts WechatPayResultDto to the WechatPayResult path. Each call sends one request,
            // and any repeated checking for the result is left to the caller.
            try
            {
                //创建一个url地址请求客户端
                RestClient client = new RestClient(ApiDomain);

                //创建一个restful请求
                //客户端目前已经支持GET、HEAD、POST、PUT、DELETE、CONNECT、OPTIONS、TRACE、PATCH
                var request = new RestRequest("/WechatPay/WechatPayResult", Method.Post);

                //添加请求json类型请求头
                request.AddHeader("Content-type", "application/json");

                //添加请求参数
                request.AddJsonBody(wechatPayResultDto);

                // 执行请求
                RestResponse response = await client.ExecuteAsync(request);

                //返回请求后得到的响应
                return response;
            }
            catch (Exception ex)
            {
                //日志纪录异常
                Log.Error($"UserService.cs/GetWechatPayResult() Exception:{ex}");
                return null;
            }
        }
    }
}
