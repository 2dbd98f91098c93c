/*
 * Holds the settings of one measurement channel and builds a text key from device name and channel
 * number that keeps inputs apart from outputs. Two static helpers scan a channel list to build
 * lookup tables: the distinct devices by number, and the channels of one device by channel number.
 * In both tables the first entry met for a key wins, and later duplicates are skipped.
 */
using Elite.galnoFen.Business;
using System.Collections.Generic;
using System.Drawing;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Settings of one measurement channel: device, channel number, volume, colour and type.
    /// </summary>
    public class ChanelInfo
    {
        public bool IsSelected { get; set; } = true;
        public int ChannelNO { get; set; } = 1;
        public int Volumn { get; set; } = 100;
        public string Name { get; set; } = "";
        public string DeviceName { get; set; } = "";
        public int DeviceNO { get; set; }
        public Color Color { get; set; }
        public int OrderNo { get; set; }
        public EnumMeasureType ChannelType { get; set; } = EnumMeasureType.emMeasurel;
        public bool IsEnabled { get; set; } = true;
        public bool IsIn { get; set; } = true;

        /// <summary>
        /// 设备编号+通道编号。
        /// </summary>
        public string DeviceChannelNO
        {
            get
            {
                // Input and output channels of the same device and number get different keys
                // because outputs carry the out_ prefix.
                if (IsIn)
                    return string.Format("{0}_{1}", DeviceName, ChannelNO);
                else
                    return string.Format("out_{0}_{1}", DeviceName, ChannelNO);
            }
        }
        /// <summary>
        /// 传声器频响校准文件路径
        /// </summary>
        public string MicCalibrationFile { get; set; } = "无";
        /// <returns>key:设备Id，Value：设备名称</returns>
        public static Dictionary<int, string> GetVoiceDevices(List<ChanelInfo> channels = null)
        {
            // Passing null, or leaving the argument out, uses the globally configured channel
            // list.
            if (channels == null) channels = GlobalConfig.instance.ChanelInfos;
            Dictionary<int, string> lstDev = new Dictionary<int, string>();
            foreach (var item in channels)
            {
                // When several channels share a DeviceNO, the first one's name is kept: device 2
                // listed under "A" and then "B" maps to "A".
                if (lstDev.ContainsKey(item.DeviceNO))
                {

                }
                else
                    lstDev.Add(item.DeviceNO, item.DeviceName);
            }
            return lstDev;
        }
        /// <summary>
        /// 依据设备Id，获取可用通道
        /// </summary>
        /// <param name="nDeviceNo"></param>
        /// <returns></returns>
        public static Dictionary<int, string> GetChannel(int nDeviceNo)
        {

            // Unlike GetVoiceDevices, this always reads the global list and cannot be given
            // another one.
            List<ChanelInfo> lstChanel = GlobalConfig.instance.ChanelInfos;
            Dictionary<int, string> lstDev = new Dictionary<int, string>();
            foreach (var item in lstChanel)
            {
                // Channels of other devices are skipped, as are repeats of a channel number
                // already taken for this device.
                if (item.DeviceNO != nDeviceNo || lstDev.ContainsKey(item.ChannelNO))
                {

                }
                else
                    lstDev.Add(item.ChannelNO, item.Name);
            }
            // A device number that no channel uses gives an empty dictionary, not null.
            return lstDev;
        }
    }
}
