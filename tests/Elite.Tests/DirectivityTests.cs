/*
 * Drives FormDirectivity through its own buttons. Polar curve files are written to a temp folder,
 * the load and export buttons are clicked, and the modal dialogs those clicks open are answered by
 * a timer-driven User object. CurveFiles writes one file per angle with a flat magnitude across
 * frequency, so the 1 kHz series that Load returns carries each angle's level. The tests check the
 * normalised pattern at chosen angles, the mirroring of half-circle data, the JPEG export, and
 * that a bad file leaves the plotted curve unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.Directivity;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Xunit;

namespace Elite.Tests
{
    public class DirectivityTests
    {
        /// <summary>
        /// Answers the modal windows as a user would: the file dialog gets the path and its Open/Save
        /// button, the file list its 导入 button, a message box its OK (the text is kept).
        /// </summary>
        class User : IDisposable
        {
            /// <summary>
            /// This is the Windows Forms timer, which ticks through the UI message loop that a
            /// modal dialog keeps pumping, so it fires while PerformClick is blocked on the dialog.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };
            public string Path;
            public readonly List<string> Messages = new List<string>();

            public User()
            {
                FileDialogs.StartInTestFolder();
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied to a list because clicking a button closes forms and
                    // would change the collection during enumeration.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        List<Control> all = Tools.GetAllControls(f);
                        if (f.GetType().FullName.Contains("CommonDialog"))
                        {
                            // The exact-type and no-"*" tests skip the file-type filter box and
                            // pick the file name box.
                            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = Path;
                            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        }
                        else if (f is FormLoadFile)
                            all.OfType<Button>().First(b => b.Text == "导入").PerformClick();
                        else if (f is FormMessage)
                        {
                            // The message text is taken from the label whose text differs from the
                            // window title.
                            Messages.Add(all.OfType<Label>().First(l => l.Text != f.Text).Text);
                            all.OfType<Button>().First(b => b.Text == "确定").PerformClick();
                        }
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        /// <summary>
        /// Returns the new folder; files are named Spk_&lt;angle&gt;.txt.
        /// </summary>
        static string CurveFiles(IEnumerable<int> angles, Func<int, float> level)
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "directivity" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (int angle in angles)
            {
                // As the transfer-function export writes them: a header, then frequency and magnitude.
                var lines = new List<string> { "Frequency (Hz)\tMagnitude (dB)\tPhase (degrees)\tCoherence" };
                // Steps of 5% from 20 Hz give about 142 lines up to 20 kHz, all at the same level,
                // so a series picked by any frequency shows that level.
                for (double f = 20; f <= 20000; f *= 1.05)
                    lines.Add(f.ToString("F6") + "\t" + level(angle).ToString("F2") + "\t0.00\t1.00");
                File.WriteAllLines(System.IO.Path.Combine(dir, "Spk_" + angle + ".txt"), lines);
            }
            return dir;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return Tools.GetAllControls(form).OfType<T>().First(c => c.Name == name);
        }

        static Series Load(FormDirectivity form, User user, string file)
        {
            user.Path = file;
            Find<Button>(form, "btnLoadFile").PerformClick();
            // The series named "1000.00" is the 1 kHz pattern; FindByName gives null if it is
            // absent.
            return Tools.GetAllControls(form).OfType<Chart>().Single().Series.FindByName("1000.00");
        }

        [Fact]
        public void LoadedAnglesShowTheirPatternAtOneKilohertzAndExportAJpeg()
        {
            // 80 dB on axis, 1 dB less per 10° off axis: 0 at 0°, -9 at ±90°, -18 at 180° once normalised.
            string dir = CurveFiles(Enumerable.Range(0, 12).Select(i => i * 30 - 150), a => 80 - Math.Abs(a) / 10f);
            using (var user = new User())
            using (var form = new FormDirectivity())
            {
                form.Show();
                // Choosing one file brings in every angle in its folder, as the assertions on
                // other angles show.
                Series curve = Load(form, user, System.IO.Path.Combine(dir, "Spk_30.txt"));

                Assert.NotNull(curve);
                // One point per degree from 0 to 360 inclusive.
                Assert.Equal(361, curve.Points.Count);
                foreach (int angle in new[] { 0, 45, 90, 180, 270, 345 })
                {
                    // Angles past 180 map to their negative-side twin, so 345 expects -1.5; 45
                    // lies between the files for 30 and 60 and expects -4.5.
                    double expected = -Math.Min(angle, 360 - angle) / 10.0;
                    Assert.Equal(expected, curve.Points.First(p => p.XValue == angle).YValues[0], 3);
                }

                string jpg = System.IO.Path.Combine(dir, "plot.jpg");
                user.Path = jpg;
                Find<Button>(form, "btnExportImage").PerformClick();
                Assert.Equal("导出图像成功！", user.Messages.Last());
                using (var image = System.Drawing.Image.FromFile(jpg))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                form.Close();
            }
        }

        [Fact]
        public void HalfCircleIsMirroredAndABadFileKeepsThePreviousCurve()
        {
            // Only 0 to 180 are written; at 90° the level is -90 / 15 = -6 dB.
            string dir = CurveFiles(new[] { 0, 45, 90, 135, 180 }, a => -a / 15f);
            using (var user = new User())
            using (var form = new FormDirectivity())
            {
                form.Show();
                Series curve = Load(form, user, System.IO.Path.Combine(dir, "Spk_0.txt"));
                Assert.Equal(-6, curve.Points.First(p => p.XValue == 90).YValues[0], 3);
                // 270 has no file of its own, so its -6 comes from mirroring 90.
                Assert.Equal(-6, curve.Points.First(p => p.XValue == 270).YValues[0], 3);

                // Spoils one file of the set, so reloading the folder must end in the error
                // message.
                File.WriteAllText(System.IO.Path.Combine(dir, "Spk_45.txt"), "no curve here");
                Load(form, user, System.IO.Path.Combine(dir, "Spk_0.txt"));
                Assert.Equal("指向性文件错误！", user.Messages.Last());
                // curve is the series obtained before the failed load and must still hold -6 at
                // 270.
                Assert.Equal(-6, curve.Points.First(p => p.XValue == 270).YValues[0], 3);
                form.Close();
            }
        }
    }
}
