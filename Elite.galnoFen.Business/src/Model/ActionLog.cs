/*
 * Usage log rows for a batch, each holding phone, unit and child-unit ids, hardware, a launch
 * count and a day, followed by start and end times for overall use and for each measurement
 * feature. AddActionlogDto's ActionlogListDto carries integer durations instead. These rows keep
 * each span as two strings, so a duration has to be worked out from a start and end pair, and the
 * code here does no parsing.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Model
{
    public class ActionLog
    {
        public List<ActionLogList> ActionLogLists { get; set; }
    }

    public class ActionLogList
    {
        public string Phone { get; set; }

        public string UnitId { get; set; }
        public string ChildUnitId { get; set; }
        public string Hardware { get; set; }

        public int LoginNum { get; set; }

        public string DateDay { get; set; }

        /// <summary>
        /// All start and end times are plain strings, so their format is whatever the code filling
        /// them writes.
        /// </summary>
        public string TotalDurationStartTime { get; set; }
        public string TotalDurationEndTime { get; set; }

        public string SplStartTime { get; set; }

        public string SplEndTime { get; set; }

        public string RtaStartTime { get; set; }

        public string RtaEndTime { get; set; }
        public string TfStartTime { get; set; }

        public string TfEndTime { get; set; }

        public string ReverbStartTime { get; set; }
        public string ReverbEndTime { get; set; }

        public string ThdStartTime { get; set; }

        public string ThdEndTime { get; set; }

        public string StiStartTime { get; set; }

        public string StiEndTime { get; set; }

        public string MicStartTime { get; set; }

        public string MicEndTime { get; set; }

        public string DirectivityStartTime { get; set; }
        public string DirectivityEndTime { get; set; }

    }
}
