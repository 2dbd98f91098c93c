/*
 * Plain holder pairing a float value with a DateTime timestamp.
 */
using System;

namespace Elite.galnoFen.Business
{
    public class PeakDataInfo
    {
        public DateTime CreateTime;
        public float Value;
    }
}
