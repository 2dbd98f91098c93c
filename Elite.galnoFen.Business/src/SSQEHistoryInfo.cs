/*
 * Two flat records with camelCase properties. One describes a sample. The other describes a stored
 * listening session: project, address and room size, listener counts by sex, a sample summary,
 * mode, two URL strings, listener distances, and text fields for reverb, background and sound. All
 * are plain get/set properties with no validation. roomVolume is stored on its own and is not
 * computed here from the three dimensions.
 */
namespace Elite.galnoFen.Business
{
    public class SSQEHistorySampleInfo
    {
        public string sampleName { get; set; }
        public string sampleId { get; set; }
        public string sampleModel { get; set; }
        public string sampleVer { get; set; }
    }

    public class SSQEHistoryInfo
    {
        public int infoId { get; set; }
        public string projectName { get; set; }
        public string listenBeginTime { get; set; }
        public string address { get; set; }
        public string roomName { get; set; }
        public float roomLong { get; set; }
        public float roomWide { get; set; }
        public float roomHigh { get; set; }
        public float roomVolume { get; set; }
        public int hearUserNumBoy { get; set; }
        public int hearUserNumGirl { get; set; }
        public string sampleType { get; set; }
        public string sampleTypeName { get; set; }
        public int sampleNum { get; set; }
        public string sampleDetails { get; set; }
        public string mode { get; set; }
        public string objectiveUrl { get; set; }
        public string outputReportUrl { get; set; }
        public float distanceWall { get; set; }
        public float distanceLoudspeaker { get; set; }
        public string remark { get; set; }
        public string reverb { get; set; }
        public string background { get; set; }
        public string sound { get; set; }
    }
}
