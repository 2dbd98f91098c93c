/*
 * Drives FormRTA against a sine file that the card's input reads through ELITE_SOUNDCARD_INPUT.
 * xUnit builds the class anew for each test. The constructor therefore writes the file and loads
 * one input card with its channels into the global settings. Dispose closes any form, clears the
 * variable, hands the kept config to CopyInfo and deletes the folder. The tests read the live
 * chart, the howl list and a capture, check that a banding change reaches an open form, and check
 * that the rename dialog refuses an existing name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.UcControl;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// The real-time spectrum, opened as the main window's RTA button does once a card is set up,
    /// with the stand-in card's input carrying a 1 kHz sine at -6 dB full scale.
    /// </summary>
    public class RTATests : IDisposable
    {
        /// <summary>
        /// Taken when the instance is built and handed back to CopyInfo in Dispose.
        /// </summary>
        readonly GlobalConfig oldConfig = GlobalConfig.instance;
        readonly string dir = Path.Combine(Path.GetTempPath(), "rtaTest" + Guid.NewGuid().ToString("N"));
        readonly SoundDeviceInfo input;
        FormRTA form;

        public RTATests()
        {
            Directory.CreateDirectory(dir);
            string wav = Path.Combine(dir, "sine.wav");
            // One second of mono 16-bit audio at 48 kHz: 48 samples per cycle and exactly 1000
            // cycles. The amplitude is 0.5, which is 20 lg 0.5 = -6.02 dBFS.
            using (var w = new WaveFileWriter(wav, new WaveFormat(48000, 16, 1)))
                w.WriteSamples(Enumerable.Range(0, 48000).Select(i => (float)(0.5 * Math.Sin(2 * Math.PI * 1000 * i / 48000))).ToArray(), 0, 48000);
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", wav);

            // The channel setup: the stand-in card selected as input card, its two inputs as channels.
            input = new SoundOperate().GetInputDevices()[0];
            input.IsSelected = true;
            // Every test starts with 1/3 banding; the banding test changes it afterwards.
            var config = new GlobalConfig { CapturePath = dir, RTA_Banding = "1/3" };
            config.InputAudioCard.Add(input);
            // Adds one channel entry per card input, numbered from 1, so the first entry is named
            // 输入通道1 as the tests expect.
            for (int n = 1; n <= input.ChannelCount; n++)
                config.ChanelInfos.Add(new ChanelInfo { DeviceName = input.DeviceName, DeviceNO = input.DeviceNO, ChannelNO = n, Name = "输入通道" + n, IsIn = true });
            GlobalConfig.instance.CopyInfo(config);
        }

        public void Dispose()
        {
            // form is null in the rename test, which opens no FormRTA.
            form?.Close();
            Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
            GlobalConfig.instance.CopyInfo(oldConfig);
            Directory.Delete(dir, true);
        }

        static void Pump(int ms)
        {
            var sw = Stopwatch.StartNew();
            // Keeps the form's events running for the given time, in 10 ms steps.
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
        }

        T Find<T>(string name) where T : Control
        {
            // Searches the whole control tree. A null name takes the first control of the type,
            // and First throws if nothing matches.
            return Tools.GetAllControls(form).OfType<T>().First(c => name == null || c.Name == name);
        }

        [Fact]
        public void LiveSpectrumPeaksAt1kHzAndACaptureReadsBackWhatItSaved()
        {
            form = new FormRTA();
            form.Show();
            Pump(100);
            var strip = Find<UcChannelPlay>(null);
            Assert.Equal("输入通道1", strip.ChannelName);
            strip.Run();
            Pump(1500);

            var chart = Find<Chart>("chartRTA");
            var band = RTAProcess.Instance.CurrentOctaveBand;
            var live = chart.Series["输入通道1"].Points.Select(p => p.YValues[0]).ToList();
            // Index of the highest bar; its band centre must be 1000 Hz.
            int peak = live.IndexOf(live.Max());
            Assert.Equal(1000f, band.GetBandCenterFrequency(peak));

            // The tone is loud enough (above the howl threshold) to be listed as a howl.
            Find<Sunny.UI.UISwitch>("swNoiseDetection").Active = true;
            Pump(1200);
            // Items read as a frequency with an Hz suffix, and any item within 5 Hz of 1000
            // passes.
            Assert.Contains(Find<Sunny.UI.UIListBox>("listNoiseDetection").Items.Cast<string>(), t => Math.Abs(float.Parse(t.Replace("Hz", "")) - 1000) < 5);

            // Capture: the file lands in the list and is shown with the level it saved.
            Find<Button>("btnSave").PerformClick();
            // The capture's name is the channel name followed by -1.ert, and a list entry with
            // that name must be visible.
            Assert.True(Find<UCCaptureList>("输入通道1-1.ert").IsVisible);
            var shown = RTAProcess.Instance.CaptureDatas["输入通道1-1.ert"];
            Assert.Equal(peak, shown.MaxIndex);
            // The saved level must equal the live chart value less 100, within 1 dB.
            Assert.InRange(shown.Values[peak] - (live[peak] - 100), -1, 1);
            var saved = RTAProcess.Instance.GetCaptrueList().Single();
            Assert.Equal(new object[] { "输入通道1-1.ert", "输入通道1", input.DeviceName, 48000, 1000 },
                new object[] { saved.filename, saved.Channel, saved.SoundDevice, saved.SampleRate, saved.Average });
        }

        [Fact]
        public void ABandingChangedInTheSettingsReachesTheOpenRta()
        {
            form = new FormRTA();
            form.Show();
            Pump(100);
            GlobalConfig.instance.RTA_Banding = "1/12";
            // The setting is changed and its change event raised with the key before the strip
            // runs. The chart the strip draws must therefore already use 1/12 bands.
            GlobalConfig.instance.InvokeConfigChange(new[] { "RTA_Banding" });
            Find<UcChannelPlay>(null).Run();
            Pump(600);
            Assert.Equal("1/12", Find<Sunny.UI.UIComboBox>("cbBanding").SelectedValue);
            Assert.Equal(OctaveBand.GetFrequencyCount(12), Find<Chart>("chartRTA").Series["输入通道1"].Points.Count);
        }

        [Fact]
        public void RenameRefusesTheNameOfAnotherCaptureAndGivesANewOne()
        {
            File.WriteAllText(Path.Combine(dir, "a.ert"), "");
            File.WriteAllText(Path.Combine(dir, "b.ert"), "");
            using (var dlg = new Elite.galnoFen.App.TF.FormTFRename(dir + "\\a.ert"))
            {
                dlg.Show();
                var box = Tools.GetAllControls(dlg).OfType<TextBox>().Single();
                var ok = Tools.GetAllControls(dlg).OfType<Button>().Single(b => b.Text == "确定");
                // The box starts with the file name without its extension.
                Assert.Equal("a", box.Text);
                box.Text = "b";
                ok.PerformClick();
                // b.ert already exists, so that name is refused and ReName stays null. c is free,
                // so it is accepted with DialogResult OK.
                Assert.Null(dlg.ReName);
                box.Text = "c";
                ok.PerformClick();
                Assert.Equal("c", dlg.ReName);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }
    }
}
