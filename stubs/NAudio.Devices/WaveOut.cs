// Stand-in for the sound card device layer: the WinMM and DirectSound output devices of the stand-in card
// (see SoundCard.cs). What they play is written onto the card's bus, which its inputs capture.
using System;
using System.Collections.Generic;
using System.Threading;
using NAudio.Wave;

namespace NAudio.Wave
{
    public struct WaveOutCapabilities
    {
        internal WaveOutCapabilities(string productName, int channels, Guid productGuid)
        {
            ProductName = productName;
            Channels = channels;
            ProductGuid = productGuid;
        }

        public string ProductName { get; }
        public int Channels { get; }
        public Guid ProductGuid { get; }
    }

    /// <summary>
    /// Plays a wave provider on the card's outputs from a background thread at real-time pace. A mono
    /// source plays on both outputs. PlaybackStopped is raised on Stop, at the end of the source and on
    /// an error, on the synchronisation context the device was made on.
    /// </summary>
    public class WaveOutEvent : IWavePlayer
    {
        private readonly Pacer pacer = new Pacer();
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private IWaveProvider source;
        private ISampleProvider samples;

        public int DeviceNumber { get; set; } = -1;
        public float Volume { get; set; } = 1f;
        public PlaybackState PlaybackState { get; private set; }
        public WaveFormat OutputWaveFormat { get { return source?.WaveFormat; } }
        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            source = waveProvider;
            samples = waveProvider.ToSampleProvider();
        }

        public void Play()
        {
            if (PlaybackState == PlaybackState.Playing) return;
            PlaybackState = PlaybackState.Playing;
            BusWriter writer = new BusWriter(samples, SoundCard.Now + SoundCard.Block);
            writer.WriteUntil(SoundCard.Now + SoundCard.Lead, Volume);
            pacer.Start(10, () =>
            {
                // At the end of the source, stop once what was written has been heard.
                if (!writer.WriteUntil(SoundCard.Now + SoundCard.Lead, Volume) && SoundCard.Now >= writer.Frame) Finish(null);
            }, e =>
            {
                writer.Cancel();
                if (e != null) Finish(e);
            });
        }

        public void Pause()
        {
            pacer.Stop();
            PlaybackState = PlaybackState.Paused;
        }

        public void Stop()
        {
            Finish(null);
        }

        private void Finish(Exception e)
        {
            lock (pacer)
            {
                if (PlaybackState == PlaybackState.Stopped) return;
                pacer.Stop();
                PlaybackState = PlaybackState.Stopped;
            }
            EventHandler<StoppedEventArgs> handler = PlaybackStopped;
            if (handler != null) SoundCard.Raise(context, () => handler(this, new StoppedEventArgs(e)));
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>The window-callback flavour of the same output device.</summary>
    public class WaveOut : WaveOutEvent
    {
        public static int DeviceCount { get { return 1; } }

        public static WaveOutCapabilities GetCapabilities(int devNumber)
        {
            return new WaveOutCapabilities(SoundCard.OutputName, SoundCard.Channels, SoundCard.OutputGuid);
        }
    }
}

/// <summary>
/// The card's output as a DirectSound device. NAudio.Core 2.2.1 holds a NAudio.Wave.DirectSoundOut that
/// drives DirectSound through COM; a second type of that name in NAudio.Wave would be ambiguous, so this
/// one sits in the global namespace, where C# finds it before a `using NAudio.Wave` import.
/// </summary>
public class DirectSoundOut : WaveOutEvent
{
    public DirectSoundOut(Guid device)
    {
    }

    public DirectSoundOut(Guid device, int latency)
    {
    }

    public static IEnumerable<DirectSoundDeviceInfo> Devices
    {
        get { return new[] { new DirectSoundDeviceInfo { Guid = SoundCard.OutputGuid, Description = SoundCard.OutputName, ModuleName = "" } }; }
    }
}
