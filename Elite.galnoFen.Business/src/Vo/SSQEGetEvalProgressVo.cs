/*
 * Progress reply listing AnswerStatus entries, each pairing a serialNumber with a userNum count.
 */
using System.Collections.Generic;

namespace Elite.galnoFen.Business.Vo
{
    public class AnswerStatus
    {
        public int serialNumber { get; set; }
        public int userNum { get; set; }
    }
    public class SSQEGetEvalProgressVo
    {
        public List<AnswerStatus> Status { get; set; }
    }
}
