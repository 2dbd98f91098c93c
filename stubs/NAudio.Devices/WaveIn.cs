// Stand-in for the sound card device layer: the WinMM input device of the stand-in card (see SoundCard.cs).
using System;

namespace NAudio.Wave
{
    public struct WaveInCapabilities
    {
        internal WaveInCapabilities(string productName, int channels, Guid productGuid)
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
    /// Captures the card's inputs on a background thread, one buffer of BufferMilliseconds every
    /// BufferMilliseconds, in WaveFormat.
    /// </summary>
    public class WaveInEvent : IDisposable
    {
        private readonly Pacer pacer = new Pacer();

        public static int DeviceCount { get { return 1; } }

        public static WaveInCapabilities GetCapabilities(int devNumber)
        {
            return new WaveInCapabilities(SoundCard.InputName, SoundCard.Channels, SoundCard.InputGuid);
        }

        public int DeviceNumber { get; set; }
        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);
        public int BufferMilliseconds { get; set; } = 100;
        public int NumberOfBuffers { get; set; } = 2;
        public event EventHandler<WaveInEventArgs> DataAvailable;

        public void StartRecording()
        {
            ISampleProvider source = SoundCard.Input();
            Func<WaveInEventArgs> next = SoundCard.Capture(source, WaveFormat, WaveFormat.SampleRate * BufferMilliseconds / 1000);
            pacer.Start(BufferMilliseconds, () => DataAvailable?.Invoke(this, next()), e => (source as IDisposable)?.Dispose());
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

    /// <summary>The window-callback flavour of the same input device.</summary>
    public class WaveIn : WaveInEvent
    {
    }
}
