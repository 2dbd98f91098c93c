/*
 * Runs a pulse reverberation measurement on FormRT, with the card's input read from a generated
 * WAV of a decaying room answer. The test swaps the capture path, sweep duration, input card and
 * channel list in GlobalConfig, then restores them and clears ELITE_SOUNDCARD_INPUT in finally.
 * The first form measures, checks T20 per band, the recorded audio and the noise row, and then
 * captures. A second form must list the saved .ertf and read the same decay back. Find and Click
 * locate controls by name across the form's control tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Elite.galnoFen.App.RT;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    public class RTTests
    {
        [Fact]
        public void PulseMeasurementReadsTheRoomsDecayBackAndKeepsItsCapture()
        {
            // A room answering a pulse: 1.5 s of quiet, then noise decaying by 60 dB in 0.8 s.
            const double rt = 0.8;
            const int fs = 48000;
            var rnd = new Random(5);
            short[] samples = new short[4 * fs];
            for (int i = 0; i < samples.Length; i++)
            {
                double t = (i - 1.5 * fs) / fs;
                // The amplitude 20000 falls by a factor of 10^(-3t/rt), so at t = 0.8 s it is 20,
                // which is 60 dB down. The constant 3 keeps a low noise floor before and after the
                // decay, and the peak of 20003 still fits in a short.
                samples[i] = (short)(((t >= 0 ? 20000 * Math.Pow(10, -3 * t / rt) : 0) + 3) * (rnd.NextDouble() * 2 - 1));
            }
            string dir = Path.Combine(Path.GetTempPath(), "rt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string wav = Path.Combine(dir, "room.wav");
            using (var writer = new WaveFileWriter(wav, new WaveFormat(fs, 16, 1)))
                writer.WriteSamples(samples, 0, samples.Length);

            GlobalConfig config = GlobalConfig.instance;
            // Kept so they can be put back in finally.
            string capturePath = config.CapturePath, sweep = config.RT_SweepDuration;
            List<SoundDeviceInfo> inputs = config.InputAudioCard;
            List<ChanelInfo> channels = config.ChanelInfos;
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", wav);
            try
            {
                SoundDeviceInfo card = new SoundOperate().GetInputDevices().Single();
                card.IsSelected = true;
                config.CapturePath = dir;
                config.RT_SweepDuration = "64";
                config.InputAudioCard = new List<SoundDeviceInfo> { card };
                // A single input, on channel 1 of the selected card.
                config.ChanelInfos = new List<ChanelInfo> { new ChanelInfo { DeviceName = card.DeviceName, ChannelNO = 1, IsIn = true } };

                using (FormRT form = new FormRT(false))
                {
                    form.Show();
                    Click(form, "rbPulse");
                    Click(form, "btnStart");
                    // The form reports running right after Start, and the loop then waits up to 10
                    // s for a result.
                    Assert.True(form.IsRunning);
                    Stopwatch clock = Stopwatch.StartNew();
                    while (form.reverbTime == null && clock.ElapsedMilliseconds < 10000)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // Once reverbTime is set, the measurement must have stopped.
                    Assert.False(form.IsRunning);
                    Assert.NotNull(form.reverbTime);
                    for (int band = 2; band <= 6; band++)   // 500 Hz .. 8 kHz
                        Assert.InRange(form.reverbTime.reverb[band].t20, 0.9 * rt, 1.1 * rt);
                    // The measurement must keep exactly one recording under RT\Audio.
                    Assert.Single(Directory.GetFiles(Path.Combine(dir, "RT", "Audio"), "*.wav"));
                    DataGridViewRow noise = Find<DataGridView>(form, "dgvResult").Rows[2];   // 63 Hz .. 8 kHz
                    for (int cell = 1; cell <= 8; cell++)
                        Assert.True(float.TryParse((string)noise.Cells[cell].Value, out _), "noise cell " + cell);

                    Click(form, "btnCapture");
                }
                // Capturing must have written exactly one .ertf file under CapturePath\RT.
                string saved = Directory.GetFiles(Path.Combine(dir, "RT"), "*.ertf").Single();
                using (FormRT form = new FormRT(false))
                {
                    form.Show();
                    // A fresh form must list the saved file by its name and carry the decay read
                    // back from it.
                    UCRTCaptureList row = Find<UCRTCaptureList>(form, Path.GetFileName(saved));
                    Assert.InRange(row.reverbTime.reverb[3].t20, 0.9 * rt, 1.1 * rt);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
                config.CapturePath = capturePath;
                config.RT_SweepDuration = sweep;
                config.InputAudioCard = inputs;
                config.ChanelInfos = channels;
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Single throws when no control, or more than one, carries the name.
            return Tools.GetAllControls(form).OfType<T>().Single(c => c.Name == name);
        }

        static void Click(Control form, string name)
        {
            Control control = Find<Control>(form, name);
            // Only radio buttons and buttons are expected; any other control fails the cast.
            // DoEvents afterwards lets the work queued by the click run.
            if (control is RadioButton radio) radio.PerformClick(); else ((Button)control).PerformClick();
            Application.DoEvents();
        }
    }
}
