/*
 * Checks the audio capture path end to end. The Capture subclass records the first channel of
 * every block the capture process passes to its algorithm hook. Wait polls that record until a
 * condition holds or five seconds pass. One test feeds the input from a WAV file named in an
 * environment variable; the other plays a signal through the output and finds it again in the
 * capture.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    public class SoundCardTests
    {
        // Collects what the capture path hands to the measurement algorithms, as TFProcess and the
        // other processes receive it.
        class Capture : WaveInProcess
        {
            public readonly List<float> Left = new List<float>();

            public override void AddAudioToAlgorithm(string devName, float[][] audio)
            {
                // The lock is needed because blocks arrive on the capture callback while Wait
                // takes snapshots from the test thread.
                lock (Left) Left.AddRange(audio[0]);
            }

            /// <summary>
            /// Polls every 20 ms for up to 5 s. On timeout it returns whatever has been collected,
            /// so the caller's assertion reports the shortfall.
            /// </summary>
            public float[] Wait(Func<float[], bool> done)
            {
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 5000)
                {
                    float[] got;
                    lock (Left) got = Left.ToArray();
                    if (done(got)) return got;
                    Thread.Sleep(20);
                }
                lock (Left) return Left.ToArray();
            }
        }

        static short[] Signal(int length)
        {
            // A 997 Hz cosine at 48 kHz, scaled by 9000, plus i % 5 (0 to 4). Every value stays
            // within -9000 to 9004 and fits a short. Sample 0 is 9000, so it is never zero.
            return Enumerable.Range(0, length).Select(i => (short)(9000 * Math.Cos(2 * Math.PI * 997 * i / 48000) + i % 5)).ToArray();
        }

        static Capture OpenInput()
        {
            Capture capture = new Capture();
            // Single requires exactly one input device.
            capture.OpenSoundDevice(new SoundOperate().GetInputDevices().Single());
            return capture;
        }

        [Fact]
        public void CaptureDeliversTheSamplesOfTheWavFileFeedingTheCard()
        {
            short[] samples = Signal(12000);
            string file = Path.Combine(Path.GetTempPath(), "card" + Guid.NewGuid().ToString("N") + ".wav");
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(48000, 16, 1)))
                writer.WriteSamples(samples, 0, samples.Length);
            // The input device reads this file while the variable is set; the finally block clears
            // it.
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", file);
            try
            {
                Capture capture = OpenInput();
                // Waits for 12000 + 480 = 12480 samples, enough to see the wrap back to the file's
                // start.
                float[] got = capture.Wait(g => g.Length >= samples.Length + 480);
                capture.CloseSoundDevice();

                // The file loops, so the captured stream goes on with the file's first samples.
                Assert.Equal(samples.Concat(samples.Take(480)).Select(s => (float)s), got.Take(samples.Length + 480));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
            }
        }

        [Fact]
        public void PlayedSignalComesBackThroughCapture()
        {
            short[] samples = Signal(24000);
            // 24000 shorts become 48000 bytes, two per sample in BitConverter's byte order.
            byte[] bytes = samples.SelectMany(BitConverter.GetBytes).ToArray();
            Capture capture = OpenInput();
            SignalGeneratorProcess generator = new SignalGeneratorProcess();
            Assert.True(generator.StartPlay(new SoundOperate().GetOutputDevices().Single()));
            generator.AddAudio(bytes);

            // Silence comes before the played signal. The first nonzero sample marks where it
            // starts, and the wait lasts until a full signal length follows that point.
            float[] got = capture.Wait(g => Array.FindIndex(g, v => v != 0) is int start && start >= 0 && g.Length >= start + samples.Length);
            generator.StopPlay();
            capture.CloseSoundDevice();

            int first = Array.FindIndex(got, v => v != 0);
            Assert.True(first >= 0, "nothing played came back");
            // The signal must come back unchanged from its first sample on.
            Assert.Equal(samples.Select(s => (float)s), got.Skip(first).Take(samples.Length));
        }
    }
}
