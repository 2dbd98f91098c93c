/*
 * Registration reply that carries only the client module list.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Vo
{
    public class RegisterVo
    {
        public List<ClientModuleVo> clientModuleList { get; set; }
    }
}
