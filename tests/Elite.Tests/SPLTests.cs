/*
 * Drives the SPL meter window end to end. A one-second sine is written as a 48 kHz mono WAV, and
 * its path goes into ELITE_SOUNDCARD_INPUT. The global config is then pointed at the single input
 * device SoundOperate reports. The form is opened, its weighting combo box is switched, and the
 * displayed level is parsed. The two sine tests clear the variable in finally so later tests see
 * no fed input. The third test empties the channel list and uses a timer that closes message boxes
 * to check that the form reports the missing input and shuts down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.SPL;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    public class SPLTests
    {
        /// <summary>
        /// Keeps the WinForms message loop turning for about ms milliseconds so queued window
        /// messages and timer ticks get handled on this thread. The 10 ms sleep between DoEvents
        /// calls keeps the loop from spinning at full CPU.
        /// </summary>
        static void Pump(int ms)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The stand-in card's inputs carry a sine of the given frequency and peak (16-bit scale);
        /// its first input is the one selected channel.
        /// </summary>
        static void FeedSine(double frequency, double peak)
        {
            string file = Path.Combine(Path.GetTempPath(), "spl" + Guid.NewGuid().ToString("N") + ".wav");
            // One second of samples at 48000 Hz, where sample i is peak·sin(2π·f·i/48000). At 1000
            // Hz a cycle spans 48 samples and at 100 Hz 480, so whole cycles fill the second. The
            // peak must stay within 32767 for the short cast.
            short[] samples = Enumerable.Range(0, 48000).Select(i => (short)Math.Round(peak * Math.Sin(2 * Math.PI * frequency * i / 48000))).ToArray();
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(48000, 16, 1)))
                writer.WriteSamples(samples, 0, samples.Length);
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", file);

            // Single() throws unless exactly one input device is reported.
            SoundDeviceInfo card = new SoundOperate().GetInputDevices().Single();
            card.IsSelected = true;
            // The config gets one selected input card and one selected input channel, number 1,
            // tied to that card by name and number, at the WAV's sample rate.
            GlobalConfig.instance.SampleRate = 48000;
            GlobalConfig.instance.InputAudioCard = new[] { card }.ToList();
            GlobalConfig.instance.ChanelInfos = new[] { new ChanelInfo { ChannelNO = 1, DeviceName = card.DeviceName, DeviceNO = card.DeviceNO, IsIn = true, IsSelected = true } }.ToList();
        }

        /// <summary>
        /// Opens the meter window as the main window's SPL button does, picks the weighting on the
        /// first meter and reads the level it shows.
        /// </summary>
        static float[] ReadLevels(params string[] weightings)
        {
            using (FormSPLNew form = new FormSPLNew())
            {
                form.Show();
                // Controls are found by name through Tools.GetAllControls, and First throws if the
                // meter, its weighting box or its level label is renamed.
                Control meter = Tools.GetAllControls(form).First(c => c.Name == "ucSplMeterNew1");
                ComboBox weighting = Tools.GetAllControls(meter).OfType<ComboBox>().First(c => c.Name == "cbWeighting");
                Label level = Tools.GetAllControls(meter).OfType<Label>().First(c => c.Name == "lbSpl");
                // Weightings are applied in the order given, each followed by 1.2 s of pumping
                // before the label is read, so the result array matches that order.
                float[] result = weightings.Select(w =>
                {
                    weighting.SelectedItem = w;
                    Pump(1200);
                    // float.Parse uses the current culture, so the label must hold a number
                    // written in it.
                    return float.Parse(level.Text);
                }).ToArray();
                form.Close();
                return result;
            }
        }

        [Fact]
        public void MeterShowsTheLevelOfA1kHzSineAlikeInAAndZ()
        {
            try
            {
                // Peak 3277 of 32767: 20 dB below full scale, where the level reads 0 dB.
                FeedSine(1000, 3277);
                // Index 0 is A and index 1 is Z. At 1 kHz the A curve is near 0 dB, so both
                // readings must agree within 0.2 dB.
                float[] az = ReadLevels("A", "Z");
                Assert.InRange(az[0], -20.2, -19.8);
                Assert.InRange(az[1], -20.2, -19.8);
                Assert.InRange(Math.Abs(az[0] - az[1]), 0, 0.2);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
            }
        }

        [Fact]
        public void AAndCDifferByTheirWeightingAt100Hz()
        {
            try
            {
                FeedSine(100, 3277);
                float[] ac = ReadLevels("A", "C");
                // IEC 61672 at 100 Hz: A -19.1 dB, C -0.3 dB.
                Assert.InRange(ac[1] - ac[0], 18.5, 19.1);
                // C at 100 Hz sits about 0.3 dB under the -20 level of the 1 kHz case, which gives
                // about -20.3; the window allows 0.3 dB either side.
                Assert.InRange(ac[1], -20.6, -20.0);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
            }
        }

        [Fact]
        public void WithoutAnInputChannelTheFormSaysSoAndCloses()
        {
            // An empty channel list means no input is selected, which is the case under test.
            GlobalConfig.instance.ChanelInfos = new System.Collections.Generic.List<ChanelInfo>();
            string said = null;
            // The timer ticks on the UI thread during Pump and closes every FormMessage it finds.
            // It records, as the message shown, the text of the first label that differs from the
            // window caption.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (FormMessage message in Application.OpenForms.OfType<FormMessage>().ToList())
                {
                    said = Tools.GetAllControls(message).OfType<Label>().First(l => l.Text != message.Text).Text;
                    message.Close();
                }
            };
            timer.Start();
            FormSPLNew form = new FormSPLNew();
            form.Show();
            // 200 ms gives the 100 ms timer one or two ticks.
            Pump(200);
            timer.Dispose();
            Assert.Equal("请选择输入声卡后再进行测试！", said);
            // The form must be gone or hidden, its static Instance cleared, and FormSPLTask absent
            // from TaskHelper's task names. A null list from GetTaskName counts as empty.
            Assert.True(form.IsDisposed || !form.Visible);
            Assert.Null(FormSPLNew.Instance);
            Assert.DoesNotContain("FormSPLTask", Elite.galnoFen.Common.TaskHelper.GetTaskName() ?? new System.Collections.Generic.List<string>());
        }
    }
}
