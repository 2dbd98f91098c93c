using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Elite.galnoFen.App;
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
                    Call(form, "btnStartOrStopChannel_Click", null, EventArgs.Empty);
                    Field<Sunny.UI.UITextBox>(form, "tbSignalLevel").IntValue = -10;
                    Field<Sunny.UI.UISwitch>(form, "btnSignalSwitch").Active = true;
                    Pump(3000);
                    Call(form, "btnCapture_Click", null, EventArgs.Empty);
                    var capture = Field<UCNewPanel>(form, "plCapList").Panel.Controls.OfType<UCTFCaptureListNew>().Single();

                    // As the capture menu's FIR export does: the saved capture, smoothed, to a filter file.
                    TFSaveFileInfo saved;
                    using (var fs = File.OpenRead(Path.Combine(GlobalConfig.instance.CapturePath, "TF", capture.ChannelNo)))
                        saved = (TFSaveFileInfo)new BinaryFormatter().Deserialize(fs);
                    var info = new TFComputeInfo { TFArray = saved.Fre, FrequencyArray = saved.Frequency, PhaseArray = saved.Phase, CoherenceArray = saved.Coherence };
                    info = (TFComputeInfo)form.GetType().GetMethod("SmoothProcessed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { info });
                    string wav = Path.Combine(GlobalConfig.instance.CapturePath, "fir.wav");
                    Assert.True(TFProcess.Instance.FirProcess(info.FrequencyArray, new FirInfo(), wav));

                    float[] taps;
                    using (var reader = new WaveFileReader(wav))
                    {
                        taps = new float[reader.SampleCount];
                        reader.ToSampleProvider().Read(taps, 0, taps.Length);
                    }
                    Assert.Equal(8192, taps.Length);
                    Assert.Equal(4096, Array.IndexOf(taps, taps.Max()));
                    Assert.InRange(taps[4096], 0.9, 1.1);
                    Assert.True(taps.Where((t, i) => i != 4096).All(t => Math.Abs(t) < 0.05));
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
