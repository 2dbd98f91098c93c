/*
 * Drives two transfer-function tools end to end, using reflection on private members and the
 * helpers imported statically from TFTests (Field, Call, Pump, CardSetup). The FIR test captures
 * one channel on FormFIRMeasure and reads the saved capture back. It smooths the capture with the
 * form's own method, exports it as a filter, and then checks the taps in the written WAV. The
 * microphone test calls CaptureTo twice, once with the generator on and once fed from a file, so
 * that RefMic and MeasureMic each hold one capture. MicrophoneMeasurementForm then builds and
 * exports the curve from those two captures.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Elite.galnoFen.App;
using Elite.galnoFen.App.MicrophoneMeasurement;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using NAudio.Wave;
using Xunit;
using static Elite.Tests.TFTests;

namespace Elite.Tests
{
    /// <summary>
    /// FIR measurement and microphone measurement. Nothing in the program opens FormFIRMeasure;
    /// it is opened here the way the other tools are.
    /// </summary>
    public class FIRMicTests
    {
        [Fact]
        public void FlatLoopbackGivesAFirFilterWithASingleMainTap()
        {
            using (new CardSetup())
            {
                var form = new FormFIRMeasure(false);
                try
                {
                    form.Show();
                    // The channel is started before the level and generator are set. The capture
                    // is taken only after three seconds of pumped events, so the signal has time
                    // to reach the input.
                    Call(form, "btnStartOrStopChannel_Click", null, EventArgs.Empty);
                    Field<Sunny.UI.UITextBox>(form, "tbSignalLevel").IntValue = -10;
                    Field<Sunny.UI.UISwitch>(form, "btnSignalSwitch").Active = true;
                    Pump(3000);
                    Call(form, "btnCapture_Click", null, EventArgs.Empty);
                    var capture = Field<UCNewPanel>(form, "plCapList").Panel.Controls.OfType<UCTFCaptureListNew>().Single();

                    // As the capture menu's FIR export does: the saved capture, smoothed, to a filter file.
                    TFSaveFileInfo saved;
                    // The capture is stored in BinaryFormatter form under CapturePath\TF, in a
                    // file named by the capture's ChannelNo, so it is read back with the same
                    // formatter.
                    using (var fs = File.OpenRead(Path.Combine(GlobalConfig.instance.CapturePath, "TF", capture.ChannelNo)))
                        saved = (TFSaveFileInfo)new BinaryFormatter().Deserialize(fs);
                    var info = new TFComputeInfo { TFArray = saved.Fre, FrequencyArray = saved.Frequency, PhaseArray = saved.Phase, CoherenceArray = saved.Coherence };
                    // SmoothProcessed is private and returns a new TFComputeInfo, so the result
                    // replaces info. Only its FrequencyArray goes on to the FIR export.
                    info = (TFComputeInfo)form.GetType().GetMethod("SmoothProcessed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { info });
                    string wav = Path.Combine(GlobalConfig.instance.CapturePath, "fir.wav");
                    // FirProcess writes the filter to the given WAV path using default FirInfo
                    // settings and returns true on success.
                    Assert.True(TFProcess.Instance.FirProcess(info.FrequencyArray, new FirInfo(), wav));

                    float[] taps;
                    using (var reader = new WaveFileReader(wav))
                    {
                        // The array gets one float per sample the reader reports. The sample
                        // provider converts the stored samples to floats whatever their format.
                        taps = new float[reader.SampleCount];
                        reader.ToSampleProvider().Read(taps, 0, taps.Length);
                    }
                    // A flat response must give a centred impulse: 8192 taps, the largest at index
                    // 4096 (8192 / 2) with a value close to 1, and every other tap under 0.05 in
                    // magnitude.
                    Assert.Equal(8192, taps.Length);
                    Assert.Equal(4096, Array.IndexOf(taps, taps.Max()));
                    Assert.InRange(taps[4096], 0.9, 1.1);
                    // The index overload of Where skips the centre tap, so only the side taps are
                    // checked.
                    Assert.True(taps.Where((t, i) => i != 4096).All(t => Math.Abs(t) < 0.05));
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Captures one transfer function on FormTF (input 1 measured against input 2) and moves
        /// the .etf into the given folder under CapturePath\TF.
        /// </summary>
        static void CaptureTo(string folder, string name, bool generator)
        {
            var form = new FormTF(false);
            try
            {
                form.Show();
                // The variable is cleared after Show rather than before. That way a file set by
                // the caller is in place while the form opens, and later forms start without it.
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", null);
                Field<Sunny.UI.UIComboBox>(form, "cbSignal").SelectedIndex = 1;
                // The generator is on for the reference capture and off when the input comes from
                // a file.
                Field<Sunny.UI.UISwitch>(form, "btnSignalSwitch").Active = generator;
                Pump(6000);
                Call(form, "btnCapture_Click", null, EventArgs.Empty);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
            string tf = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            Directory.CreateDirectory(Path.Combine(tf, folder));
            // The first capture in TF gets this fixed file name, and moving it out frees the name
            // for the next CaptureTo call. File.Move throws if folder\name.etf already exists, so
            // each pair can be captured only once per CapturePath.
            File.Move(Path.Combine(tf, "测量结果-1.etf"), Path.Combine(tf, folder, name + ".etf"));
        }

        [Fact]
        public void MicrophoneCurveIsTheDifferenceOfTheTwoCaptures()
        {
            using (new CardSetup())
            {
                // Reference microphone: the loopback, 0 dB. Measured microphone: input 1 carries
                // half of input 2, -6.02 dB.
                CaptureTo("RefMic", "ref", true);
                string wav = Path.Combine(GlobalConfig.instance.CapturePath, "half.wav");
                var rnd = new Random(3);
                // Writes four seconds of 48 kHz stereo float. The left channel (input 1) is half
                // of the right (input 2), and 20 lg 0.5 = -6.02 dB. v is uniform in ±0.25 from a
                // fixed seed, so every run writes the same samples.
                using (var w = new WaveFileWriter(wav, WaveFormat.CreateIeeeFloatWaveFormat(48000, 2)))
                    for (int i = 0; i < 4 * 48000; i++) { float v = (float)(rnd.NextDouble() - 0.5) * 0.5f; w.WriteSample(0.5f * v); w.WriteSample(v); }
                // Set before CaptureTo so that the measured capture reads this file instead of the
                // loopback.
                Environment.SetEnvironmentVariable("ELITE_SOUNDCARD_INPUT", wav);
                CaptureTo("MeasureMic", "measured", false);

                var form = new MicrophoneMeasurementForm();
                try
                {
                    form.Show();
                    // Builds the curve from the captures now under RefMic and MeasureMic.
                    // ExportTxtFile is private and takes the target path.
                    Call(form, "btnCreateCurve_Click", null, EventArgs.Empty);
                    string txt = Path.Combine(GlobalConfig.instance.CapturePath, "mic.txt");
                    Call(form, "ExportTxtFile", txt);

                    // The first line is skipped as a header. Every other line holds tab-separated
                    // numbers, frequency first and level second.
                    var rows = File.ReadAllLines(txt).Skip(1).Select(l => l.Split('\t').Select(float.Parse).ToArray()).ToList();
                    Assert.True(rows.Count > 10000);
                    // Between 50 Hz and 16 kHz the level must lie within 0.3 dB of -6.02.
                    foreach (var row in rows.Where(r => r[0] >= 50 && r[0] <= 16000))
                        Assert.InRange(row[1], -6.32, -5.72);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }
    }
}
