// Stand-in for the sound card device layer: one card with two inputs and two outputs. What its outputs
// play is mixed on an in-process bus that its inputs capture (loopback). When a WAV file is named by the
// environment variable ELITE_SOUNDCARD_INPUT or the appSettings key SoundCardInput, the inputs carry that
// file instead, looped. Capture and playback run on threads paced by the wall clock.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave.SampleProviders;

namespace NAudio.Wave
{
    internal static class SoundCard
    {
        public const string InputName = "Line In (Stand-in Sound Card)";
        public const string OutputName = "Line Out (Stand-in Sound Card)";
        public const string AsioName = "Stand-in Sound Card ASIO";
        public static readonly Guid InputGuid = new Guid("5e1f3a20-7c1d-4b9e-8f00-000000000001");
        public static readonly Guid OutputGuid = new Guid("5e1f3a20-7c1d-4b9e-8f00-000000000002");
        public const int Channels = 2;
        public const int Rate = 48000;
        /// <summary>Frames written per step (10 ms).</summary>
        public const int Block = Rate / 100;
        /// <summary>How far ahead of the clock outputs keep written (200 ms).</summary>
        public const int Lead = Rate / 5;

        private static readonly WaveFormat busFormat = WaveFormat.CreateIeeeFloatWaveFormat(Rate, Channels);
        private static readonly float[] ring = new float[10 * Rate * Channels];
        private static readonly long[] stamps = new long[10 * Rate];
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        /// <summary>The bus frame that is being heard now.</summary>
        public static long Now { get { return (long)(clock.Elapsed.TotalSeconds * Rate); } }

        /// <summary>Adds count interleaved samples to the bus from the given frame on.</summary>
        public static void Mix(long frame, float[] samples, int count)
        {
            lock (ring)
            {
                for (int i = 0; i < count / Channels; i++, frame++)
                {
                    int slot = (int)(frame % stamps.Length);
                    if (stamps[slot] != frame)
                    {
                        stamps[slot] = frame;
                        Array.Clear(ring, slot * Channels, Channels);
                    }
                    for (int c = 0; c < Channels; c++) ring[slot * Channels + c] += samples[i * Channels + c];
                }
            }
        }

        /// <summary>What the outputs play, from the current frame on.</summary>
        public static ISampleProvider Loopback()
        {
            return new BusReader(Now);
        }

        /// <summary>What the inputs carry: the named WAV file, looped, or else the outputs.</summary>
        public static ISampleProvider Input()
        {
            string file = Environment.GetEnvironmentVariable("ELITE_SOUNDCARD_INPUT");
            if (string.IsNullOrEmpty(file)) file = ConfigurationManager.AppSettings["SoundCardInput"];
            return string.IsNullOrEmpty(file) ? Loopback() : new FileLoop(file);
        }

        /// <summary>Maps the source onto the given channel count and sample rate.</summary>
        public static ISampleProvider Adapt(ISampleProvider source, int rate, int channels)
        {
            if (source.WaveFormat.Channels != channels) source = new MultiplexingSampleProvider(new[] { source }, channels);
            return source.WaveFormat.SampleRate == rate ? source : new WdlResamplingSampleProvider(source, rate);
        }

        /// <summary>Returns, on each call, the next buffer of the given frame count in the caller's format.</summary>
        public static Func<WaveInEventArgs> Capture(ISampleProvider source, WaveFormat format, int frames)
        {
            ISampleProvider samples = Adapt(source, format.SampleRate, format.Channels);
            float[] buffer = new float[frames * format.Channels];
            return () =>
            {
                int count = samples.Read(buffer, 0, buffer.Length);
                byte[] bytes = new byte[buffer.Length * format.BitsPerSample / 8];
                return new WaveInEventArgs(bytes, ToBytes(buffer, count, bytes, format));
            };
        }

        private static int ToBytes(float[] samples, int count, byte[] bytes, WaveFormat format)
        {
            if (format.Encoding == WaveFormatEncoding.IeeeFloat)
            {
                Buffer.BlockCopy(samples, 0, bytes, 0, count * 4);
                return count * 4;
            }
            int size = format.BitsPerSample / 8;
            for (int i = 0; i < count; i++)
            {
                long value = ToInteger(samples[i], format.BitsPerSample);
                for (int b = 0; b < size; b++) bytes[i * size + b] = (byte)(value >> (8 * b));
            }
            return count * size;
        }

        public static long ToInteger(float sample, int bits)
        {
            double scale = Math.Pow(2, bits - 1);
            return (long)Math.Max(-scale, Math.Min(scale - 1, Math.Round(sample * scale)));
        }

        /// <summary>Calls the handler on the context the device was made on, if it has one.</summary>
        public static void Raise(SynchronizationContext context, Action handler)
        {
            if (context == null) handler();
            else context.Post(state => handler(), null);
        }

        private sealed class BusReader : ISampleProvider
        {
            private long frame;

            public BusReader(long frame)
            {
                this.frame = frame;
            }

            public WaveFormat WaveFormat { get { return busFormat; } }

            public int Read(float[] buffer, int offset, int count)
            {
                lock (ring)
                {
                    for (int i = 0; i < count / Channels; i++, frame++)
                    {
                        int slot = (int)(frame % stamps.Length);
                        for (int c = 0; c < Channels; c++)
                            buffer[offset + i * Channels + c] = stamps[slot] == frame ? ring[slot * Channels + c] : 0f;
                    }
                }
                return count;
            }
        }

        private sealed class FileLoop : ISampleProvider, IDisposable
        {
            private readonly AudioFileReader reader;

            public FileLoop(string file)
            {
                reader = new AudioFileReader(file);
            }

            public WaveFormat WaveFormat { get { return reader.WaveFormat; } }

            public int Read(float[] buffer, int offset, int count)
            {
                int total = 0;
                while (total < count)
                {
                    int read = reader.Read(buffer, offset + total, count - total);
                    if (read == 0)
                    {
                        if (reader.Position == 0) break;
                        reader.Position = 0;
                    }
                    total += read;
                }
                return total;
            }

            public void Dispose()
            {
                reader.Dispose();
            }
        }
    }

    /// <summary>Writes a source onto the bus ahead of the clock.</summary>
    internal sealed class BusWriter
    {
        private readonly ISampleProvider samples;
        private readonly Queue<float[]> written = new Queue<float[]>();
        private long frame;

        public BusWriter(ISampleProvider source, long frame)
        {
            samples = SoundCard.Adapt(source, SoundCard.Rate, SoundCard.Channels);
            this.frame = frame;
        }

        /// <summary>The bus frame up to which the source has been written.</summary>
        public long Frame { get { return frame; } }

        /// <summary>Writes up to the given bus frame; false once the source has ended.</summary>
        public bool WriteUntil(long until, float volume)
        {
            while (frame < until)
            {
                float[] block = new float[SoundCard.Block * SoundCard.Channels];
                int count = samples.Read(block, 0, block.Length);
                if (count == 0) return false;
                for (int i = 0; i < count; i++) block[i] *= volume;
                SoundCard.Mix(frame, block, block.Length);
                frame += SoundCard.Block;
                written.Enqueue(block);
                if (written.Count > 2 * SoundCard.Lead / SoundCard.Block) written.Dequeue();
            }
            return true;
        }

        /// <summary>Takes back what was written for frames not yet heard, as a device does on Stop.</summary>
        public void Cancel()
        {
            long start = frame - written.Count * SoundCard.Block, now = SoundCard.Now;
            foreach (float[] block in written)
            {
                float[] back = new float[block.Length];
                for (int i = 0; i < block.Length; i++) back[i] = start + i / SoundCard.Channels >= now ? -block[i] : 0f;
                SoundCard.Mix(start, back, back.Length);
                start += SoundCard.Block;
            }
            written.Clear();
        }
    }

    /// <summary>Runs a step every period on a background thread, paced by the wall clock.</summary>
    internal sealed class Pacer
    {
        private sealed class Run { public volatile bool On = true; }
        private Run run;

        /// <summary>ended runs on the thread when it stops, with the exception that stopped it, if any.</summary>
        public void Start(double periodMs, Action step, Action<Exception> ended)
        {
            Run current = run = new Run();
            new Thread(() =>
            {
                Exception error = null;
                Stopwatch clock = Stopwatch.StartNew();
                try
                {
                    for (long k = 1; current.On; k++)
                    {
                        int wait = (int)Math.Ceiling(k * periodMs - clock.Elapsed.TotalMilliseconds);
                        if (wait > 0) Thread.Sleep(wait);
                        if (current.On) step();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                    current.On = false;
                }
                if (ended != null) ended(error);
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (run != null) run.On = false;
            run = null;
        }
    }
}
