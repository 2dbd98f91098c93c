/*
 * Describes one sound card as built by SoundOperate. WaveIn and WaveOut devices keep their wave
 * index in DeviceNO. ASIO devices get DeviceNO -1 and IsAsio true. IsIn defaults to true and
 * ChannelOutputCount to 0.
 */
using System;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声卡信息类
    /// </summary>
    public class SoundDeviceInfo
    {
        public int DeviceNO { get; set; }
        public string DeviceName { get; set; }
        public string DeviceStatus { get; set; }
        public bool IsSelected { get; set; }
        public int ChannelCount { get; set; }

        public Guid Guid { get;set;}

        public bool IsAsio
        {
            get;
            set;
        } = false;

        public bool IsIn
        {
            get;
            set;
        } = true;


        public int ChannelOutputCount
        {
            get;
            set;
        } = 0;
    }
}
