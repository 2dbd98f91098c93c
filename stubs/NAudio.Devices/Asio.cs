// Stand-in for the sound card device layer: the ASIO driver of the stand-in card (see SoundCard.cs).
// Its inputs carry what the card's inputs carry; what it writes to its outputs goes onto the card's bus.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using NAudio.Wave.Asio;

namespace NAudio.Wave.Asio
{
    public enum AsioSampleType
    {
        Int16MSB = 0,
        Int24MSB = 1,
        Int32MSB = 2,
        Float32MSB = 3,
        Float64MSB = 4,
        Int32MSB16 = 8,
        Int32MSB18 = 9,
        Int32MSB20 = 10,
        Int32MSB24 = 11,
        Int16LSB = 16,
        Int24LSB = 17,
        Int32LSB = 18,
        Float32LSB = 19,
        Float64LSB = 20,
        Int32LSB16 = 24,
        Int32LSB18 = 25,
        Int32LSB20 = 26,
        Int32LSB24 = 27,
        DSDInt8LSB1 = 32,
        DSDInt8MSB1 = 33,
        DSDInt8NER8 = 40,
    }
}

namespace NAudio.Wave
{
    /// <summary>One driver buffer: a block of unmanaged Int32LSB samples per input and per output channel.</summary>
    public class AsioAudioAvailableEventArgs : EventArgs
    {
        public AsioAudioAvailableEventArgs(IntPtr[] inputBuffers, IntPtr[] outputBuffers, int samplesPerBuffer, AsioSampleType asioSampleType)
        {
            InputBuffers = inputBuffers;
            OutputBuffers = outputBuffers;
            SamplesPerBuffer = samplesPerBuffer;
            AsioSampleType = asioSampleType;
        }

        public IntPtr[] InputBuffers { get; }
        public IntPtr[] OutputBuffers { get; }
        public int SamplesPerBuffer { get; }
        public AsioSampleType AsioSampleType { get; }
        /// <summary>Set by the handler when it filled OutputBuffers; otherwise the outputs play the source.</summary>
        public bool WrittenToOutputBuffers { get; set; }
    }

    /// <summary>
    /// Runs the driver on a background thread, one buffer of 512 frames per buffer period: fills the input
    /// buffers, raises AudioAvailable, then plays the output buffers (or the source given to Init).
    /// </summary>
    public class AsioOut : IWavePlayer
    {
        /// <summary>
        /// The buffer size is fixed here, unlike NAudio, which takes the preferred buffer size the
        /// installed driver reports.
        /// </summary>
        private const int FramesPerBuffer = 512;
        private readonly Pacer pacer = new Pacer();
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private IWaveProvider source;
        private ISampleProvider playback;
        private int sampleRate;
        private int inputs;
        private int outputs;

        public AsioOut(string driverName)
        {
            DriverName = driverName;
        }

        public static string[] GetDriverNames()
        {
            // Always one fixed driver name, unlike NAudio, which lists the ASIO drivers registered
            // on the machine.
            return new[] { SoundCard.AsioName };
        }

        public static bool isSupported()
        {
            // Always true here, unlike NAudio, which reports support only when at least one ASIO
            // driver is found.
            return true;
        }

        public string DriverName { get; }
        public int DriverInputChannelCount { get { return SoundCard.Channels; } }
        public int DriverOutputChannelCount { get { return SoundCard.Channels; } }
        public bool AutoStop { get; set; } = true;
        public float Volume { get; set; } = 1f;
        public PlaybackState PlaybackState { get; private set; }
        public WaveFormat OutputWaveFormat { get { return source?.WaveFormat; } }
        public event EventHandler<AsioAudioAvailableEventArgs> AudioAvailable;
        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public void Init(IWaveProvider waveProvider)
        {
            InitRecordAndPlayback(waveProvider, 0, 0);
        }

        /// <summary>With no provider the driver runs at recordOnlySampleRate and has no outputs.</summary>
        public void InitRecordAndPlayback(IWaveProvider waveProvider, int recordChannels, int recordOnlySampleRate)
        {
            source = waveProvider;
            playback = waveProvider?.ToSampleProvider();
            sampleRate = waveProvider == null ? recordOnlySampleRate : waveProvider.WaveFormat.SampleRate;
            inputs = recordChannels;
            outputs = waveProvider == null ? 0 : waveProvider.WaveFormat.Channels;
        }

        public void Play()
        {
            if (PlaybackState == PlaybackState.Playing) return;
            PlaybackState = PlaybackState.Playing;
            int inputs = this.inputs, outputs = this.outputs, n = FramesPerBuffer;
            ISampleProvider input = inputs == 0 ? null : SoundCard.Adapt(SoundCard.Input(), sampleRate, inputs);
            BufferedWaveProvider played = outputs == 0 ? null : new BufferedWaveProvider(WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, outputs));
            long origin = SoundCard.Now + SoundCard.Lead;
            BusWriter writer = outputs == 0 ? null : new BusWriter(played.ToSampleProvider(), origin);
            float[] samples = new float[n * Math.Max(inputs, outputs)];
            int[] channel = new int[n];
            long frames = 0, end = -1;
            pacer.Start(1000.0 * n / sampleRate, () =>
            {
                bool written = false;
                if (inputs > 0)
                {
                    // Driver buffers are valid for one callback only.
                    IntPtr[] inputBuffers = Enumerable.Range(0, inputs).Select(i => Marshal.AllocHGlobal(n * 4)).ToArray();
                    IntPtr[] outputBuffers = Enumerable.Range(0, outputs).Select(i => Marshal.AllocHGlobal(n * 4)).ToArray();
                    try
                    {
                        input.Read(samples, 0, n * inputs);
                        for (int c = 0; c < inputs; c++)
                        {
                            for (int j = 0; j < n; j++) channel[j] = (int)SoundCard.ToInteger(samples[j * inputs + c], 32);
                            Marshal.Copy(channel, 0, inputBuffers[c], n);
                        }
                        // The sample type is always Int32LSB here, while with NAudio it is
                        // whatever format the driver uses.
                        AsioAudioAvailableEventArgs args = new AsioAudioAvailableEventArgs(inputBuffers, outputBuffers, n, AsioSampleType.Int32LSB);
                        AudioAvailable?.Invoke(this, args);
                        written = args.WrittenToOutputBuffers;
                        for (int c = 0; written && c < outputs; c++)
                        {
                            Marshal.Copy(outputBuffers[c], channel, 0, n);
                            for (int j = 0; j < n; j++) samples[j * outputs + c] = channel[j] / 2147483648f;
                        }
                    }
                    finally
                    {
                        foreach (IntPtr buffer in inputBuffers.Concat(outputBuffers)) Marshal.FreeHGlobal(buffer);
                    }
                }
                if (outputs == 0) return;
                if (!written)
                {
                    Array.Clear(samples, 0, samples.Length);
                    if (playback.Read(samples, 0, n * outputs) == 0 && AutoStop && end < 0) end = frames;
                }
                byte[] bytes = new byte[n * outputs * 4];
                Buffer.BlockCopy(samples, 0, bytes, 0, bytes.Length);
                played.AddSamples(bytes, 0, bytes.Length);
                frames += n;
                // One buffer stays queued so the bus is never written behind the clock.
                writer.WriteUntil(origin + (frames - n) * SoundCard.Rate / sampleRate, Volume);
                // At the end of the source, stop once what was played has been heard.
                if (end >= 0 && SoundCard.Now >= origin + end * SoundCard.Rate / sampleRate) Finish(null);
            }, e =>
            {
                (input as IDisposable)?.Dispose();
                writer?.Cancel();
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
}
