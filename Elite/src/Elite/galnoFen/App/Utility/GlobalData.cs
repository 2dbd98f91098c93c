using Elite.galnoFen.Business;

namespace Elite.galnoFen.App.Utility
{
    /// <summary>
    /// 保存全局的数据类
    /// </summary>
    public class GlobalData
    {
        /// <summary>
        /// 正在使用的用户信息。
        /// </summary>
        public static Business.Vo.UserInfo CurrentUser = new Business.Vo.UserInfo();

        /// <summary>
        /// 当前用户的保持会话的TOKEN.
        /// </summary>
        public static string CurrentUserToken = string.Empty;


        /// <summary>
        /// 场巡任务记录Id
        /// </summary>
        public static int Current_SSQE_InfoId = 0;

    }
}
