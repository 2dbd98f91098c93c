/*
 * Module entry; sort is a string, so text ordering puts "10" before "9".
 */
namespace Elite.galnoFen.Business.Vo
{
    public class ClientModuleVo
    {
        public string logo { get; set; }
        public string sort { get; set; }
        public string name { get; set; }
    }
}
