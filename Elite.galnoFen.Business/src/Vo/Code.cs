/*
 * Status codes whose numeric values equal the codes themselves. Each member carries a Common.Elite
 * attribute with its message string, so the message travels with the enum value.
 */
namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// 返回状态代码
    /// </summary>
    public enum Code
    {
        /// <summary>
        /// C200 and C201 are the success codes, and the rest report failures or waiting states.
        /// </summary>
        [Common.Elite("请求成功")]
        C200 = 200,
        [Common.Elite("个人中心扫二维码成功！")]
        C201 = 201,
        /// <summary>
        /// C500 is declared out of numeric order, which is harmless because every value is
        /// explicit.
        /// </summary>
        [Common.Elite(" 操作失败")]
        C500 = 500,
        [Common.Elite("参数不可为空！")]
        C100 = 100,
        [Common.Elite("手机号格式错误，请核对！")]
        C101 = 101,
        [Common.Elite("已超过最大登录次数！")]
        C102 = 102,
        [Common.Elite("密码错误！")]
        C103 = 103,
        [Common.Elite("邮箱格式错误！")]
        C104 = 104,
        [Common.Elite("未找到该手机账号，请核对！")]
        C105 = 105,
        [Common.Elite("手机号已注册！")]
        C106 = 106,
        [Common.Elite("邮箱已经存在！")]
        C107 = 107,
        [Common.Elite("签名校验错误！")]
        C108 = 108,
        [Common.Elite("昵称已经存在！")]
        C109 = 109,
        [Common.Elite("未找到该邮箱绑定账号，请核对！")]
        C110 = 110,
        [Common.Elite("验证码不存在或已过期！")]
        C111 = 111,
        [Common.Elite("验证码校验错误！")]
        C112 = 112,
        [Common.Elite("请求状态异常！")]
        C113 = 113,
        [Common.Elite("登入请求被拒绝！")]
        C114 = 114,
        [Common.Elite("二维码不存在或已过期！")]
        C115 = 115,
        [Common.Elite("此手机号已经绑定微信！")]
        C116 = 116,
        [Common.Elite("等待扫码！")]
        C117 = 117,
        [Common.Elite("用户拒绝授权！")]
        C118 = 118,
        [Common.Elite("微信数据错误！")]
        C119 = 119,
        [Common.Elite("微信未绑定！")]
        C120 = 120,
        [Common.Elite("此人已有邮箱，无法绑定！")]
        C121 = 121,
        /// <summary>
        /// The numbering jumps from 121 to 124, so casting 122 or 123 yields a value with no named
        /// member.
        /// </summary>
        [Common.Elite("您已经被禁用")]
        C124 = 124,
        /// <summary>
        /// The last two members drop the C prefix but continue the numbering at 125 and 126.
        /// </summary>
        [Common.Elite("您不在有效期内，请激活使用！")]
        UserActive = 125,
        [Common.Elite("您当前使用设备与账号绑定的设备不一致，请使用原设备登录或联系管理员解绑!")]
        HardwareIDError = 126
    }
}
