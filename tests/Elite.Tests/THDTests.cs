/*
 * Drives the THD form end to end. A WAV file of stepped sines with a known third harmonic is
 * written to a temporary folder, and the global config and an environment variable are pointed at
 * it. The form's private start handler is then invoked through reflection, and the message loop is
 * pumped until the start button's caption returns. The test then checks the per-step readings in
 * THDProcess.Instance, saves a capture and reads it back. Field and Click reach private instance
 * members by name, so a renamed member makes them throw rather than fail an assertion.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.THD;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    public class THDTests
    {
        static object Field(object form, string name)
        {
            // A missing field gives a null FieldInfo, so this throws instead of returning null.
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            // Handlers receive a null sender and EventArgs.Empty, so they must not read the
            // sender.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SteppedSineThroughALoopbackWithOnePercentThirdHarmonicReadsOnePercent()
        {
            // What the card's input carries: each octave step at half full scale plus its third
            // harmonic 40 dB down (1 %).
            float[] steps = { 31.5f, 63, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
            // Each step gets exactly StepLength samples, so the file's step boundaries line up
            // with where the process reads them.
            int stepLength = THDProcess.Instance.StepLength;
            string folder = Path.Combine(Path.GetTempPath(), "thd" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string wav = Path.Combine(folder, "loopback.wav");
            using (WaveFileWriter writer = new WaveFileWriter(wav, new WaveFormat(48000, 16, 1)))
                foreach (float f in steps)
                    for (int i = 0; i < stepLength; i++)
                        writer.WriteSample((float)(0.5 * Math.Sin(2 * Math.PI * f * i / 48000) + 0.005 * Math.Sin(2 * Math.PI * 3 * f * i / 48000)));

            string capturePath = GlobalConfig.instance.CapturePath;
            // Single throws unless exactly one input device and one output device are reported.
            SoundDeviceInfo input = new SoundOperate().GetInputDevices().Single(), output = new SoundOperate().GetOutputDevices().Single();
            input.IsSelected = output.IsSelected = true;
            GlobalConfig.instance.CapturePath = folder;
            GlobalConfig.instance.InputAudioCard = new[] { input }.ToList();
            GlobalConfig.instance.OutputAudioCard = new[] { output }.ToList();
            GlobalConfig.instance.ChanelInfos = new[] { new ChanelInfo { DeviceName = input.DeviceName, ChannelNO = 1 } }.ToList();
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", wav);
            FormTHD form = new FormTHD(false);
            try
            {
                form.Show();
                ((ComboBox)Field(form, "cbBanding")).SelectedValue = "1";
                Click(form, "btnStart_Click");
                Button start = (Button)Field(form, "btnStart");
                Stopwatch clock = Stopwatch.StartNew();
                // Waits up to 15 s, and DoEvents lets the form's posted work run on this thread
                // meanwhile.
                while (start.Text != "开始测量" && clock.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                var thd = THDProcess.Instance.THD;
                Assert.Equal(steps, thd.Select(p => p.X));
                foreach (var p in thd.Where(p => p.X <= 4000)) Assert.InRange(p.Y, 0.009f, 0.011f);
                // At 48 kHz the third harmonics of 8000 and 16000 Hz fall at 24000 and 48000 Hz,
                // where sin(πi) and sin(2πi) sample to zero, so only the fundamental is left.
                foreach (var p in thd.Where(p => p.X >= 8000)) Assert.InRange(p.Y, 0f, 0.001f);   // harmonic past the band

                // Capture: saved as .edf in the THD folder, listed, and read back the same.
                Click(form, "btnSave_Click");
                // Single also checks that the save wrote exactly one file.
                string saved = Directory.GetFiles(Path.Combine(folder, "THD"), "*.edf").Single();
                Assert.Equal("通道1-1.edf", Path.GetFileName(saved));
                Assert.Equal(thd, THDProcess.Instance.LoadDataFromFile(saved).THD);
                Assert.NotNull(((Chart)Field(form, "chartTHD")).Series.FindByName("通道1-1.edf"));
            }
            finally
            {
                form.Close();
                // Cleared so later tests in the process do not read this file.
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
                GlobalConfig.instance.CapturePath = capturePath;
            }
        }
    }
}
