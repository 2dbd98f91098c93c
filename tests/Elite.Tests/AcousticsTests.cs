/*
 * Drives the Business measurement classes with signals built in memory and checks each reading
 * against the value that follows from how the signal was made. The signals are sines, seeded
 * noise, delayed and scaled copies, and a decaying noise burst. The SPL, transfer-function and
 * gain processes take audio as 480-sample blocks (10 ms at 48 kHz) through AddAudioToAlgorithm.
 * The RTA instead reads a WAV file named by an environment variable while its device is open.
 * Tests that change the GlobalConfig singleton undo the change in finally. Levels are in dB, so a
 * factor of 0.5 shows as about -6.02 and 2 as about +6.02.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// Measurements through the Business callers of the acoustics library, on signals made here.
    /// </summary>
    public class AcousticsTests
    {
        /// <summary>
        /// Sample rate used both to synthesise the signals and as the one-second length of most of
        /// them, so sample i falls at time i / Fs.
        /// </summary>
        const int Fs = 48000;

        /// <summary>
        /// Amplitude is a fraction of the 16-bit range: 0.5 gives peaks of about 16383.5, which is
        /// 20·log10(0.5) ≈ -6.02 dB below a full-scale sine.
        /// </summary>
        static float[] Sine(double f, double amplitude, int n)
        {
            return Enumerable.Range(0, n).Select(i => (float)(amplitude * 32767 * Math.Sin(2 * Math.PI * f * i / Fs))).ToArray();
        }

        /// <summary>
        /// Uniform white noise within ±8000 from a seeded Random, so every run sees the same
        /// samples.
        /// </summary>
        static float[] Noise(int n, int seed)
        {
            var rnd = new Random(seed);
            return Enumerable.Range(0, n).Select(i => (float)(8000 * (rnd.NextDouble() * 2 - 1))).ToArray();
        }

        /// <summary>
        /// Copies len samples from start; Array.Copy throws if the block runs past the end, which
        /// the callers avoid because every signal length here is a multiple of 480.
        /// </summary>
        static float[] Block(float[] x, int start, int len)
        {
            float[] b = new float[len];
            Array.Copy(x, start, b, 0, len);
            return b;
        }

        [Fact]
        public void RtaPutsA1kHzSineInItsBandAtItsLevel()
        {
            // The stand-in sound card carries a WAV file of a 1 kHz sine at -20 dB full scale.
            string wav = Path.Combine(Path.GetTempPath(), "rta" + Guid.NewGuid().ToString("N") + ".wav");
            // 16-bit mono at Fs for one second; samples are scaled to ±1 floats for WriteSamples,
            // and 3276.7 / 32768 ≈ 0.1 gives -20 dBFS.
            using (var w = new WaveFileWriter(wav, new WaveFormat(Fs, 16, 1)))
                w.WriteSamples(Sine(1000, 0.1, Fs).Select(v => v / 32768f).ToArray(), 0, Fs);
            var input = new SoundOperate().GetInputDevices()[0];
            var rta = new RTAProcess();
            rta.Chanels.Add(new ChanelInfo { DeviceName = input.DeviceName, ChannelNO = 1 });
            rta.Banding = 3;
            rta.AverageTime = 400;
            rta.InitRTA();
            // The variable is set only across OpenSoundDevice and cleared in finally, so no later
            // device open picks up the file.
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", wav);
            try { rta.OpenSoundDevice(input); }
            finally { Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null); }
            // Gives the analyser time to fill several 400 ms averages from the one-second file
            // before a frame is read.
            Thread.Sleep(1500);
            // Frames are keyed by device name, an underscore and the channel number.
            float[] frame = rta.GetRTAData()[input.DeviceName + "_1"];
            rta.CloseSoundDevice();

            int peak = Array.IndexOf(frame, frame.Max());
            Assert.Equal(1000f, rta.CurrentOctaveBand.GetBandCenterFrequency(peak));
            Assert.InRange(frame[peak], -20.5, -19.5);
            // The bands two steps either side of the peak must sit at least 40 dB under it, so the
            // tone is not smeared into its neighbours.
            Assert.True(frame[peak - 2] < -60 && frame[peak + 2] < -60);
        }

        [Fact]
        public void AWeightingIsFlatAt1kHzAndMinus19dBAt100Hz()
        {
            var spl = new SPLProcess();
            var channel = new ChanelInfo { DeviceName = "splTest", ChannelNO = 1 };
            // ChanelInfos belongs to the shared singleton, so the channel is removed in finally
            // even when an assertion fails.
            GlobalConfig.instance.ChanelInfos.Add(channel);
            try
            {
                spl.InitSPL();
                foreach (double f in new[] { 1000.0, 100.0 })
                {
                    spl.InitSPL("splTest", 1);
                    float[] x = Sine(f, 0.5, Fs);
                    // One second of audio as 100 blocks of 480 samples, each passed as a
                    // one-channel array.
                    for (int i = 0; i < x.Length; i += 480) spl.AddAudioToAlgorithm("splTest", new[] { Block(x, i, 480) });
                    float a = spl.GetNoiseNew("splTest_1", 0.125f, NoiseWeightingType.WEIGHTING_TYPE_A).Noise;
                    float z = spl.GetNoiseNew("splTest_1", 0.125f, NoiseWeightingType.WEIGHTING_TYPE_Z).Noise;
                    // A half-scale sine reads about -6.02 dB unweighted; ±0.3 dB is allowed.
                    Assert.InRange(z, -6.3, -5.7);
                    // A minus Z isolates the weighting: near 0 at 1 kHz and near the standard
                    // -19.1 dB of A-weighting at 100 Hz, each inside its own window.
                    Assert.InRange(a - z, f == 1000 ? -0.2 : -19.6, f == 1000 ? 0.2 : -18.6);
                    spl.InitSPL();
                }
                // An unregistered channel key gives null rather than a zero reading.
                Assert.Null(spl.GetNoiseNew("noSuchChannel_1", 0.125f, NoiseWeightingType.WEIGHTING_TYPE_A));
            }
            finally { GlobalConfig.instance.ChanelInfos.Remove(channel); }
        }

        [Fact]
        public void TransferFunctionGivesTheGainAndDelayOfTheSystem()
        {
            // The measured signal is the reference through a gain of 0.5 and a delay of 240 samples.
            float[] r = Noise(4 * Fs, 1);
            float[] m = new float[r.Length];
            // The first 240 samples of m stay zero; 240 / 48000 = 5 ms and 20·log10(0.5) ≈ -6.02
            // dB are the values expected back.
            for (int i = 240; i < r.Length; i++) m[i] = 0.5f * r[i - 240];
            var tf = new TFProcess();
            tf.InitTF();
            tf.SetChannel("tf_1", "tf_2");
            // Blocks are passed measured first and reference second, matching the "tf_1" / "tf_2"
            // pair set above.
            for (int i = 0; i < r.Length; i += 480) tf.AddAudioToAlgorithm("tf", new[] { Block(m, i, 480), Block(r, i, 480) });

            // Delay comes back in milliseconds: 240 samples at 48 kHz is 5 ms.
            float delay = tf.GetTF("tf", 1, "tf", 2, 2000).Delay;
            Assert.InRange(delay, 4.99, 5.01);

            // An empty string is the success result of inserting the measured delay on the
            // measured channel.
            Assert.Equal("", tf.InsertDelay(delay, "tf_1"));
            TFComputeInfo resp = tf.GetResponse("tf", 1, "tf", 2, 2000);
            Assert.Equal(32768, resp.FrequencyArray.Length);
            // Over bins 20 to 15999 the gain must be -6 ±0.1 dB, coherence near 1 because m is an
            // exact scaled copy, and phase within ±1 once the delay is compensated.
            for (int k = 20; k < 16000; k++)
            {
                Assert.InRange(resp.FrequencyArray[k], -6.1, -5.9);
                Assert.True(resp.CoherenceArray[k] > 0.99);
                Assert.InRange(resp.PhaseArray[k], -1, 1);
            }
        }

        [Fact]
        public void SoundGainFindsTheDelayAndTheGain()
        {
            // The reference is channel 1 of device "gain", and blocks below are passed reference
            // first.
            var gain = new SoundGainProcess { RefChannelName = "gain_1" };
            gain.InitGain(0, 0);
            float[] r = Noise(3 * Fs, 2);
            float[] m = new float[r.Length];
            // m is the reference doubled and delayed by 480 samples, which is 10 ms and
            // 20·log10(2) ≈ +6.02 dB.
            for (int i = 480; i < r.Length; i++) m[i] = 2 * r[i - 480];
            for (int i = 0; i < r.Length; i += 480) gain.AddAudioToAlgorithm("gain", new[] { Block(r, i, 480), Block(m, i, 480) });

            // GetDelayTime returns 1 on success and leaves the delay in DelayTime, in
            // milliseconds.
            Assert.Equal(1, gain.GetDelayTime("gain"));
            Assert.InRange(gain.DelayTime, 9.99, 10.01);
            Assert.InRange(gain.GetGainData("gain"), 5.9, 6.1);
            Assert.InRange(gain.GetAverageGain("gain"), 5.9, 6.1);
            // An unknown device yields float.MaxValue as its no-data value.
            Assert.Equal(float.MaxValue, gain.GetGainData("noSuchDevice"));
        }

        [Fact]
        public void ThdOfASineWithOnePercentThirdHarmonic()
        {
            // The 3 kHz tone is one hundredth of the 1 kHz amplitude, so the third harmonic alone
            // makes THD 0.005 / 0.5 = 0.01.
            float[] x = Sine(1000, 0.5, Fs), h = Sine(3000, 0.005, Fs);
            for (int i = 0; i < x.Length; i++) x[i] += h[i];
            var process = new THDProcess();
            process.MeasureAudio.AddRange(x);
            Assert.Equal(0, process.GetTHD());
            // THD holds one point per frequency, X in Hz and Y as a ratio rather than a
            // percentage.
            Assert.InRange(process.THD.Single(p => p.X == 1000).Y, 0.0095, 0.0105);
            Assert.Equal(0f, process.THD.Single(p => p.X == 250).Y);   // no tone there: no reading
        }

        [Fact]
        public void ReverberationTimeOfAnExponentialDecay()
        {
            // Noise decaying by 60 dB in 1.2 s, after half a second of quiet and over a low noise floor.
            const double rt = 1.2;
            var rnd = new Random(3);
            // Half a second of near silence and three seconds of decay: 24000 + 144000 = 168000
            // samples.
            float[] x = new float[Fs / 2 + 3 * Fs];
            for (int i = 0; i < x.Length; i++)
            {
                double t = (double)(i - Fs / 2) / Fs;
                // The envelope falls 60 dB (10^-3 in amplitude) when t reaches rt. The 0.2 floor
                // lies 100 dB under the 20000 start and is reached only at t = 2 s, below the T30
                // range.
                x[i] = (float)((t >= 0 ? 20000 * Math.Pow(10, -3 * t / rt) : 0) * (rnd.NextDouble() * 2 - 1) + 0.2 * (rnd.NextDouble() * 2 - 1));
            }
            string capture = GlobalConfig.instance.CapturePath;
            // GetRT writes under CapturePath, so it points at a fresh temp folder with its
            // RT/Audio subfolder created, and the old path is restored in finally.
            GlobalConfig.instance.CapturePath = Path.Combine(Path.GetTempPath(), "rt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(GlobalConfig.instance.CapturePath, "RT", "Audio"));
            try
            {
                var process = new RTProcess();
                // GetRT returns a task; Result blocks until it finishes and must be 0.
                Assert.Equal(0, process.GetRT(x, x.Length, 0).Result);
                ReverbTime result = process.reverbTime;
                // Eight per-band results, with the broadband one held separately in reverbAll.
                Assert.Equal(8, result.len);
                // T20 and T30 must each land within 10% of 1.2 s, that is 1.08 to 1.32 s.
                Assert.InRange(result.reverbAll.t20, 0.9 * rt, 1.1 * rt);
                Assert.InRange(result.reverbAll.t30, 0.9 * rt, 1.1 * rt);
                for (int band = 2; band <= 5; band++)   // 500 Hz .. 4 kHz
                    Assert.InRange(result.reverb[band].t20, 0.9 * rt, 1.1 * rt);
            }
            finally { GlobalConfig.instance.CapturePath = capture; }
        }

        [Fact]
        public void GeneratorsGiveTheFrequencyAndLevelAskedFor()
        {
            // On an ASIO output the generator hands its samples on 12 dB down.
            var gen = new SignalGeneratorProcess();
            // Only IsAsio is set on the device, which selects the 12 dB attenuation checked below.
            gen.StartSinePlay(new SoundDeviceInfo { IsAsio = true });
            // 10^(-12/20) ≈ 0.251, so a 0.5 sine should peak near 0.5·32767·0.251 ≈ 4115.
            double down = Math.Pow(10, -12 / 20.0);

            gen.SetSignal(EnumSignalType.Sine, 0.5f, 440);
            float[] sine = gen.GetAudioData(Fs);
            // Upward zero crossings over one second count the cycles, so 440 ±1 is expected.
            int crossings = Enumerable.Range(1, Fs - 1).Count(i => sine[i - 1] < 0 && sine[i] >= 0);
            Assert.InRange(crossings, 439, 441);
            Assert.InRange(sine.Max(v => Math.Abs(v)), 0.5 * 32767 * down * 0.99, 0.5 * 32767 * down * 1.001);
            // The sine's block is shorter than the cache: reading on past its end starts it again.
            var more = System.Threading.Tasks.Task.Run(() => { for (int k = 0; k < 6; k++) gen.GetAudioData(Fs); });
            // Six more one-second reads must finish within five seconds; a read that stalled past
            // the block end would fail this wait.
            Assert.True(more.Wait(5000));

            gen.SetSignal(EnumSignalType.PinkNoise, 0.25f);
            // Ten seconds of pink noise give the peak check many samples; its window is 1% either
            // side of the scaled level.
            float[] pink = gen.GetAudioData(10 * Fs);
            Assert.InRange(pink.Max(v => Math.Abs(v)), 0.25 * 32767 * down * 0.99, 0.25 * 32767 * down * 1.01);
        }

        [Fact]
        public void OfflineLicenceAlwaysRefuses()
        {
            string file = Path.Combine(Path.GetTempPath(), "lic" + Guid.NewGuid().ToString("N"));
            // Each licence call must fail: CreateScrip returns non-zero and leaves no file behind.
            Assert.NotEqual(0, LoginProcess.Instance.CreateScrip("13800000000", "secret", file));
            Assert.False(File.Exists(file));
            Assert.NotEqual(0, LoginProcess.Instance.SetFunctionalModule(file, "[\"rta\"]"));
            Assert.False(File.Exists(file));
            // Even with a file present, GetFunctionalModule returns -1.
            File.WriteAllText(file, "[\"rta\"]");
            string info = "unset";
            Assert.Equal(-1, LoginProcess.Instance.GetFunctionalModule(file, ref info));
            Assert.NotEqual(0, LoginProcess.Instance.CheckScrip("13800000000", "secret", file));
            File.Delete(file);
        }
    }
}
