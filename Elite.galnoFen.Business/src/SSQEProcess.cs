/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using Newtonsoft.Json;
using Elite.galnoFen.Common;
using Serilog;

namespace Elite.galnoFen.Business
{
    public class SSQEProcess
    {
        public SSQEProcess()
        {
        }
    }
}
