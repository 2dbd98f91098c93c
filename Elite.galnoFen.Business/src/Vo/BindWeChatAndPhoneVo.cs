/*
 * Reply holding a token, the UserInfo profile and a client module list, the same members as
 * LoginVo.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Vo
{
    public class BindWeChatAndPhoneVo
    {
        public string Token { get; set; }

        public UserInfo UserInfo { get; set; }

        public List<ClientModuleVo> clientModuleList { get; set; }

    }
}
