/*
 * Request shape with six string fields in lower case: phone, timestamp, sign, unit and child-unit
 * ids, and sn.
 */
namespace Elite.galnoFen.Business.Dto
{
    public class CalFileDownloadDto
    {
        public string phone { get; set; }
        public string timestamp { get; set; }
        public string sign { get; set; }
        public string unitId { get; set; }
        public string childUnitId { get; set; }
        public string sn { get; set; }
    }
}
