/*
 * One reply row pairing an id and sn with a file name, a file URL and a remark.
 */
namespace Elite.galnoFen.Business.Vo
{
    public class CalFileDownloadVo
    {
        public int id { get; set; }
        public string sn { get; set; }
        public string fileName { get; set; }
        public string fileUrl { get; set; }
        public string remark { get; set; }
    }
}
