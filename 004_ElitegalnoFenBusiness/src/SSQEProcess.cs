using Newtonsoft.Json;
using static Elite.galnoFen.Common.CommonEnum;
using Elite.galnoFen.Common;
using Serilog;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Has no members yet. Its constructor takes no arguments and does nothing.
    /// </summary>
    public class SSQEProcess
    {
        public SSQEProcess()
        {
        }
    }
}
