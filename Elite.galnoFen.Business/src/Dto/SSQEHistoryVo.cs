/*
 * Holds one page of history records together with the total record count.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Dto
{
    public class SSQEHistoryVo
    {
        public int totalCount { get; set; }
        public List<SSQEHistoryInfo> ssqeInfoDataList { get; set; }
    }
}
