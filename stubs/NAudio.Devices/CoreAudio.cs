// Stand-in for the sound card device layer: the Core Audio endpoints of the stand-in card (see SoundCard.cs)
// and WASAPI loopback capture of what its outputs play.
using System;
using System.Collections.Generic;
using NAudio.CoreAudioApi;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render,
        Capture,
    }

    [Flags]
    public enum DeviceState
    {
        Active = 1,
    }

    public class MMDevice
    {
        internal MMDevice(string friendlyName)
        {
            FriendlyName = friendlyName;
        }

        public string FriendlyName { get; }
    }

    public class MMDeviceCollection
    {
        private readonly List<MMDevice> devices;

        internal MMDeviceCollection(List<MMDevice> devices)
        {
            this.devices = devices;
        }

        public int Count { get { return devices.Count; } }
        public MMDevice this[int index] { get { return devices[index]; } }
    }

    /// <summary>The card has one capture and one render endpoint, both always active.</summary>
    public class MMDeviceEnumerator
    {
        public MMDeviceCollection EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState dwStateMask)
        {
            List<MMDevice> devices = new List<MMDevice>();
            if ((dwStateMask & DeviceState.Active) != 0)
                devices.Add(new MMDevice(dataFlow == DataFlow.Capture ? NAudio.Wave.SoundCard.InputName : NAudio.Wave.SoundCard.OutputName));
            return new MMDeviceCollection(devices);
        }
    }
}

namespace NAudio.Wave
{
    /// <summary>Captures what the card's outputs play, 10 ms per buffer, as 32-bit float stereo.</summary>
    public class WasapiLoopbackCapture : IDisposable
    {
        private readonly Pacer pacer = new Pacer();

        public WasapiLoopbackCapture(MMDevice captureDevice)
        {
        }

        public WaveFormat WaveFormat { get; } = WaveFormat.CreateIeeeFloatWaveFormat(SoundCard.Rate, SoundCard.Channels);
        public event EventHandler<WaveInEventArgs> DataAvailable;

        public void StartRecording()
        {
            Func<WaveInEventArgs> next = SoundCard.Capture(SoundCard.Loopback(), WaveFormat, SoundCard.Block);
            pacer.Start(10, () => DataAvailable?.Invoke(this, next()), null);
        }

        public void StopRecording()
        {
            pacer.Stop();
        }

        public void Dispose()
        {
            pacer.Stop();
        }
    }
}
