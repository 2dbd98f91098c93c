/*
 * Lists sound cards through NAudio as SoundDeviceInfo. GetAsioDevices keeps an ASIO driver only if
 * it opens and starts. The wave listings walk WaveIn or WaveOut devices and swap each product name
 * for a matching Core Audio endpoint name. When given a list, such as the ASIO result, they drop
 * wave devices whose names match an entry in it. An exception while enumerating returns null
 * instead of a list.
 */
using Elite.galnoFen.Common;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 声卡操作类
    /// </summary>
    public class SoundOperate
    {
        /// <summary>
        /// 获取输入设备列表
        /// </summary>
        public List<SoundDeviceInfo> GetInputDevices(List<SoundDeviceInfo> sounds=null)
        {
            
            // Passing null keeps every input device. Passing a list drops the wave devices that
            // CheckIsAsio matches against it.
            return GetSoundDevices(sounds, true);
        }

        /// <summary>
        /// 获取输出设备列表
        /// </summary>
        /// <returns></returns>
        public List<SoundDeviceInfo> GetOutputDevices(List<SoundDeviceInfo> sounds = null)
        {
            return GetSoundDevices(sounds, false);
        }

        public List<SoundDeviceInfo> GetAsioDevices()
        {
            try
            {
                List<SoundDeviceInfo> sounds = new List<SoundDeviceInfo>();
                // Driver names are read before the support check. An unsupported system or an
                // empty driver list returns an empty list, not null.
                string[] asioNames = AsioOut.GetDriverNames();
                if(!AsioOut.isSupported())
                {
                    Log.Information("不支持ASIO声卡！");
                    return sounds;
                }
                if (asioNames.Length == 0)
                {

                    return sounds;
                }
                for (int i = 0; i < asioNames.Length; i++)
                {
                    try
                    {
                        AsioOut asioDevice = new AsioOut(asioNames[i]);
                        // Opens every input channel at the configured sample rate with no playback
                        // source, only to prove the driver can run.
                        asioDevice.InitRecordAndPlayback(null, asioDevice.DriverInputChannelCount, GlobalConfig.instance.SampleRate);
                        try
                        {
                            // A driver that fails to start is disposed and skipped. A driver that
                            // fails even to open falls to the catch below and is skipped too.
                            asioDevice.Play();
                        }
                        catch (Exception ex)
                        {
                            asioDevice.Dispose();
                            Log.Information("打开ASIO声卡" + asioNames[i] + "失败,原因：" + ex.Message + "！");
                            continue;
                        }
                        // ASIO entries have no wave index, so DeviceNO is -1 and IsAsio marks
                        // them.
                        SoundDeviceInfo sound = new SoundDeviceInfo()
                        {
                            DeviceName = asioNames[i],
                            ChannelCount = asioDevice.DriverInputChannelCount,
                            ChannelOutputCount = asioDevice.DriverOutputChannelCount,
                            DeviceStatus = "就绪",
                            DeviceNO = -1,
                            IsAsio = true
                        };
                        sounds.Add(sound);
                        // The probe device is stopped and disposed before the next driver is
                        // tried.
                        asioDevice.Stop();
                        asioDevice.Dispose();
                        asioDevice = null;
                        Log.Information("搜索到ASIO声卡" + sound.DeviceName);
                    }
                    catch(Exception ex)
                    {
                        Log.Information("打开ASIO声卡" + asioNames[i] + "失败,原因：" + ex.Message + "！");
                    }

                }
                return sounds;
            }
            catch (Exception ex)
            {
                Log.Error("获取ASIO声卡设备列表方法失败，错误为" + ex.Message);
                // Failures outside the per-driver handling, such as in GetDriverNames or
                // isSupported, return null.
                return null;
            }
        }

        /// <summary>
        /// Returns the friendly names of active capture or render endpoints. These replace the wave
        /// capability product names, which are limited to 31 characters.
        /// </summary>
        private List<string> GetDeviceFullName(bool IsIn)
        {
            MMDeviceEnumerator devEnum = new MMDeviceEnumerator();
            DataFlow flow = IsIn ? DataFlow.Capture : DataFlow.Render;
            MMDeviceCollection collection = devEnum.EnumerateAudioEndPoints(flow, DeviceState.Active);
            List<string> result = new List<string>();
            for (int i = 0; i < collection.Count; i++)
            {
                result.Add(collection[i].FriendlyName);
            }
            return result;
        }

        /// <summary>
        /// Returns the words before the first word equal to "ASIO": "Foo Bar ASIO Driver" gives
        /// "Foo Bar". If no word is "ASIO", or it is the first word, the result is empty.
        /// </summary>
        private string GetAsioName(string name)
        {
            string[] items = name.Split(' ');
            int AsioPostion = 0;
            for(int i=0;i< items.Length;i++)
            {
                if(items[i]== "ASIO")
                {
                    AsioPostion = i;
                    break;
                }
            }
            string result = "";
            for(int i=0;i< AsioPostion;i++)
            {
                if (i == 0)result += items[i];
                else result += " " + items[i];
            }
            return result;
        }

        /// <summary>
        /// Returns false, meaning exclude, when devName contains the name of any listed entry. For
        /// entries containing "ASIO Driver", it also returns false when devName contains their
        /// prefix before "ASIO". For example, "Foo Bar ASIO Driver" excludes "Line In (Foo Bar)".
        /// An empty prefix matches every name.
        /// </summary>
        private bool CheckIsAsio(List<SoundDeviceInfo> sounds, string devName)
        {
            foreach (var item in sounds)
            {
                if (item.DeviceName.Contains("ASIO Driver"))
                {
                    if (devName.Contains(GetAsioName(item.DeviceName)))
                    {
                        return false;
                    }
                }
                if (devName.Contains(item.DeviceName))
                {
                    return false;
                }

            }
            return true;
        }

        private List<SoundDeviceInfo> GetSoundDevices(List<SoundDeviceInfo> sounds, bool IsIn)
        {
            List<SoundDeviceInfo> _sounds = new List<SoundDeviceInfo>();
            try
            {
                // Wave indexes and Core Audio endpoints are separate enumerations, so they are
                // paired by substring match, not by position.
                int numberOfDevices = IsIn ? WaveIn.DeviceCount : WaveOut.DeviceCount;
                List<string> devFullName = GetDeviceFullName(IsIn);
                for (int i = 0; i < numberOfDevices; i++)
                {
                    SoundDeviceInfo sound = new SoundDeviceInfo();


                    if (IsIn)
                    {
                        WaveInCapabilities capabilities = WaveIn.GetCapabilities(i);
                        
                        sound.DeviceName = capabilities.ProductName;
                        sound.DeviceStatus = "就绪";
                        sound.ChannelCount = capabilities.Channels;
                        sound.DeviceNO = i;
                        sound.Guid = capabilities.ProductGuid;
                        sound.IsIn = IsIn;
                        // The first endpoint name containing the product name wins and is removed,
                        // so repeated product names take successive full names. Removing inside
                        // foreach works only because break follows at once. With no match, the
                        // short name stays.
                        foreach (var item in devFullName)
                        {
                            if (item.Contains(capabilities.ProductName))
                            {
                                sound.DeviceName = item;
                                devFullName.Remove(item);
                                break;
                            }
                        }
                        
                    }
                    else
                    {
                        WaveOutCapabilities capabilities = WaveOut.GetCapabilities(i);
                        sound.DeviceName = capabilities.ProductName;
                        sound.DeviceStatus = "就绪";
                        sound.ChannelCount = capabilities.Channels;
                        sound.DeviceNO = i;
                        sound.Guid = capabilities.ProductGuid;
                        sound.IsIn = IsIn;
                        foreach (var item in devFullName)
                        {
                            if (item.Contains(capabilities.ProductName))
                            {
                                sound.DeviceName = item;
                                devFullName.Remove(item);
                                break;
                            }
                        }
                    }
                    // Without a filter list every device is kept. The log line below runs even for
                    // devices that are filtered out.
                    if (sounds == null)
                    {
                        _sounds.Add(sound);
                    }
                    else
                    {
                        if (CheckIsAsio(sounds,sound.DeviceName))
                        {
                            _sounds.Add(sound);
                        }
                    }
                    Log.Information("搜索到WAVE声卡" + sound.DeviceName);
                }       
            }
            catch (Exception ex)
            {
                string typename = IsIn ? "输入" : "输出";
                Log.Error("获取声卡"+ typename + "设备列表方法失败，错误为" + ex.Message);
                // Devices already found are discarded.
                return null;
            }
            return _sounds;
        }

        public void SetDefaultSoundCard(int id)
        {

        }
    }
}
