/*
 * Checks three measurement windows against inputs whose answers are known in advance. The gain
 * test plays a generated stereo WAV on the default output while FormSoundGain reads the first
 * input device, then reads delay, gain and noise from the form's labels with Number. The two
 * insulation tests write band-level JSON files with WriteSIData and import them through FormSI's
 * private ImportFiles. They then check the chart series, the computed D and R' values, and the PDF
 * that SIExportForm builds from the form's report. Get and Call reach private fields and methods
 * by reflection, and each test resets the global settings it changed and deletes its temporary
 * files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App;
using Elite.galnoFen.App.SI;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Newtonsoft.Json;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// Sound amplification gain (FormSoundGain) and sound insulation (FormSI, SIExportForm), opened as the
    /// main window's handlers open them.
    /// </summary>
    public class GainSITests
    {
        /// <summary>
        /// Font file handed to ReportFontPath for the PDF report. It is an absolute path on the
        /// test machine's file system.
        /// </summary>
        const string ReportFont = "/usr/share/fonts/truetype/arphic-gbsn00lp/gbsn00lp.ttf";

        static T Get<T>(object form, string field)
        {
            // Looks only at non-public instance fields. A wrong name makes GetField return null,
            // and the GetValue call then throws.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        static float Number(Label label)
        {
            // Takes the first signed decimal in the label, so a text such as "-12.03 dB" gives
            // -12.03. A label with no digits yields an empty match, and float.Parse throws.
            return float.Parse(Regex.Match(label.Text, @"-?\d+(\.\d+)?").Value);
        }

        [Fact]
        public void GainOnTheLoopbackReadsBackAKnownAttenuation()
        {
            // The card's outputs play noise on channel 1 and the same noise 12.04 dB lower (x 0.25) and
            // 10 ms (480 samples) later on channel 2; its inputs carry that back.
            const int fs = 48000;
            string wav = Path.Combine(Path.GetTempPath(), "gain" + Guid.NewGuid().ToString("N") + ".wav");
            var rnd = new Random(3);
            // Five seconds of uniform noise in ±0.3, drawn from a fixed seed.
            float[] noise = Enumerable.Range(0, 5 * fs).Select(i => (float)(0.3 * (rnd.NextDouble() * 2 - 1))).ToArray();
            using (var w = new WaveFileWriter(wav, new WaveFormat(fs, 16, 2)))
                for (int i = 0; i < noise.Length; i++) w.WriteSamples(new[] { noise[i], i < 480 ? 0 : 0.25f * noise[i - 480] }, 0, 2);
            // Kept so it can be put back in finally, since the test replaces the input card list.
            var cards = GlobalConfig.instance.InputAudioCard;
            var input = new SoundOperate().GetInputDevices()[0];
            input.IsSelected = true;
            GlobalConfig.instance.InputAudioCard = new System.Collections.Generic.List<SoundDeviceInfo> { input };
            var player = new WaveOutEvent();
            var form = new FormSoundGain();
            try
            {
                player.Init(new WaveFileReader(wav));
                // Playback starts before the form opens, so the input already carries the signal
                // when measuring begins.
                player.Play();
                form.Show();
                // The open form is registered as Instance, and after Close the property must be
                // null again.
                Assert.Same(form, FormSoundGain.Instance);
                Get<Sunny.UI.UIButton>(form, "btnStart").PerformClick();
                // Until the delay is found, and half a second more.
                for (int i = 0, after = 0; i < 200 && after < 25; i++, after += Get<Label>(form, "lbDelay").Text.Contains(".") ? 1 : 0)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // The expected values come from the WAV: a 10 ms delay and -12.04 dB gain, each
                // with a small margin.
                Assert.InRange(Number(Get<Label>(form, "lbDelay")), 9.9, 10.1);
                Assert.InRange(Number(Get<Label>(form, "lbGain")), -12.4, -11.7);
                Assert.InRange(Number(Get<Label>(form, "lbAverageGain")), -12.4, -11.7);
                // The measured channel is 12.04 dB quieter, so its noise reading must lie more
                // than 11 dB below the reference's.
                Assert.True(Number(Get<Label>(form, "lbRefNoise")) > Number(Get<Label>(form, "lbMeasureNoise")) + 11);
            }
            finally
            {
                form.Close();
                player.Dispose();
                GlobalConfig.instance.InputAudioCard = cards;
                File.Delete(wav);
            }
            Assert.Null(FormSoundGain.Instance);
        }

        /// <summary>Writes CapturePath\SI\import-style data: 16 third-octave bands, 100..3150 Hz.</summary>
        static string[] WriteSIData(string folder, params (string name, float level)[] files)
        {
            // Gets the band frequencies from 100 to 3150 Hz. Each file gives every band the same
            // level.
            float[] fre = SIProcess.Instance.GetFrequency(100, 3150);
            Directory.CreateDirectory(folder);
            // ToArray forces the lazy Select, so every file is written before the method returns.
            return files.Select(f =>
            {
                string path = Path.Combine(folder, f.name + ".json");
                File.WriteAllText(path, JsonConvert.SerializeObject(new SIImportFileInfo { FrequencyKeys = fre, Info = fre.Select(x => f.level).ToArray() }));
                return path;
            }).ToArray();
        }

        [Fact]
        public void SixteenImportedGroupsAllShow()
        {
            string root = Path.Combine(Path.GetTempPath(), "si" + Guid.NewGuid().ToString("N"));
            GlobalConfig.instance.CapturePath = root;
            // Four groups times four positions give names from S_1_01 through TR_4_01. TR files
            // hold 0.5 (a time) and the others hold 50 (a level).
            var groups = new[] { "S", "R", "BR", "TR" }.SelectMany(g => Enumerable.Range(1, 4).Select(n => (g + "_" + n + "_01", g == "TR" ? 0.5f : 50f)));
            string[] files = WriteSIData(Path.Combine(root, "data"), groups.ToArray());
            var form = new FormSI(false);
            try
            {
                form.Show();
                Call(form, "ImportFiles", new object[] { files });
                // Each imported file must become one enabled series, 16 in all.
                Assert.Equal(16, Get<Chart>(form, "chartData").Series.Count(s => s.Enabled));
            }
            finally
            {
                form.Close();
                GlobalConfig.instance.CapturePath = null;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void InsulationOfImportedRoomDataAndItsPdfReport()
        {
            string root = Path.Combine(Path.GetTempPath(), "si" + Guid.NewGuid().ToString("N"));
            GlobalConfig.instance.CapturePath = root;
            GlobalConfig.instance.ReportFontPath = ReportFont;
            // Source room 90 dB, receiving room 50 dB (two positions each), background 20 dB, T = 0.5 s.
            string[] files = WriteSIData(Path.Combine(root, "data"), ("S_1_01", 90), ("S_1_02", 90), ("R_1_01", 50), ("R_1_02", 50), ("BR_1_01", 20), ("TR_1_01", 0.5f));
            var form = new FormSI(false);
            try
            {
                form.Show();
                Call(form, "ImportFiles", new object[] { files });
                // Six files give six enabled series.
                Assert.Equal(6, Get<Chart>(form, "chartData").Series.Count(s => s.Enabled));
                // Importing also copies each file into CapturePath\SI\import.
                Assert.True(File.Exists(Path.Combine(root, "SI", "import", "S_1_01.json")));

                Get<Sunny.UI.UITextBox>(form, "tbArea").Text = "10";
                Get<Sunny.UI.UITextBox>(form, "tbRecvVolume").Text = "50";
                // Area 10 and receiving-room volume 50 feed the computation behind the expected
                // values.
                Get<Sunny.UI.UIButton>(form, "btnCompute").PerformClick();
                // D = 90 - 50 = 40 dB; A = 0.16 V / T = 16 m², so R' = D + 10 lg(S / A) = 37.96 dB.
                Assert.StartsWith("Dw(C;Ctr) = 40(", Get<Label>(form, "lbResult").Text);
                var report = Get<InsulationReportInfo>(form, "m_report");
                // Every band of D and R is compared to two decimal places. The constant input
                // levels make all bands equal.
                Assert.All(report.D, d => Assert.Equal(40, d, 2));
                Assert.All(report.R, r => Assert.Equal(37.96, r, 2));
                // Index 3 of the type list shows the series named R', whose first point must carry
                // the same 37.96.
                Get<Sunny.UI.UIComboBox>(form, "cbType").SelectedIndex = 3;
                Assert.Equal(37.96, Get<Chart>(form, "chartResult").Series["R'"].Points[0].YValues[0], 2);

                string pdf = Path.Combine(root, "report.pdf");
                using (var export = new SIExportForm())
                {
                    export.InitReportParam(new InsulationBaseInfo { reportID = "SI-1", date = "2024-01-01" }, report);
                    // CreatePdf is private and reports success as a bool.
                    Assert.True((bool)Call(export, "CreatePdf", pdf));
                }
                var reader = new iTextSharp.text.pdf.PdfReader(pdf);
                // The report built from this data must have four pages.
                Assert.Equal(4, reader.NumberOfPages);
                reader.Close();
                // Each of the four result charts, D, Dn, Dnt and R, must have been written as a
                // non-empty JPEG under CapturePath\SI.
                Assert.True(new[] { "D", "Dn", "Dnt", "R" }.All(n => new FileInfo(Path.Combine(root, "SI", n + ".jpg")).Length > 0));
            }
            finally
            {
                form.Close();
                GlobalConfig.instance.CapturePath = null;
                Directory.Delete(root, true);
            }
        }
    }
}
