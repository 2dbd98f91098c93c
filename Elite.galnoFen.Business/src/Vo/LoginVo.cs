/*
 * Reply shapes for login. LoginVo pairs a token with a UserInfo profile and a list of client
 * modules. UserInfo is also the profile type inside BindWeChatAndPhoneVo and
 * GetWeChatLoginResultVo. Because UserInfo initializes ChildUnitId to an empty string and
 * leftoverDay to 0, a new instance starts with those values rather than null. LogoJsonConverObject
 * is a separate pair of strings for a background image address and its time.
 */
using System;
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// 登录响应实体
    /// </summary>
    public class LoginVo
    {
        /// <summary>
        /// 用户登录验证Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo UserInfo { get; set; }

        /// <summary>
        /// A list that is not set stays null, so a caller should test it before looping over it.
        /// </summary>
        public List<ClientModuleVo> clientModuleList { get; set; }

    }

    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        public int Id { get; set; } 

        public string Name { get; set; }

        public string Phone { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public string Company { get; set; }

        public int PhotoColor { get; set; }

        public string OpenId { get; set; }
        /// <summary>
        /// 试听支付用户
        /// </summary>
        public string ChildUnitId { get; set; } = string.Empty;
        /// <summary>
        /// 剩余试听天数
        /// </summary>
        public long leftoverDay { get; set; } = 0;

        public string contactQrCode { get; set; }

        public string moneyQrCode { get; set; }

        public int AmountTotal { get; set; }

        /// <summary>
        /// 软件类型
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// logo
        /// </summary>
        public string Logo { get; set; }
    }

    /// <summary>
    /// Both members are strings, so the time value is not parsed here.
    /// </summary>
    public class LogoJsonConverObject
    {
        public string Panel2BackgroundImageAddress { get; set; }
        public string Panel2BackgroundImageTime { get; set; }
    }
}
