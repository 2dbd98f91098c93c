/*
 * Serializable value type holding nine float results. Because it is a struct, it is copied on
 * assignment, and every field defaults to zero.
 */
using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 脉冲响应数据
    /// </summary>
    [Serializable]
    public struct SignalReverb
    {                  
        public float t20;
        public float t30;
        public float edt;
        public float c50;
        public float c80;
        public float ts;
        public float st_early;
        public float st_late;
        public float maxValue;
    }
}
