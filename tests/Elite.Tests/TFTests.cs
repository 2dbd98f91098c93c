/*
 * Runs the transfer-function window against the loopback card. CardSetup swaps the shared
 * GlobalConfig's device and channel lists and capture path for the test, and puts the previous
 * ones back on Dispose. Field and Call use reflection to reach the form's controls, fields and
 * handlers. Pump keeps messages flowing while the window measures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Elite.galnoFen.App;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Xunit;

namespace Elite.Tests
{
    /// <summary>
    /// The transfer-function screen on the stand-in card: both inputs carry what the output plays.
    /// </summary>
    public class TFTests
    {
        /// <summary>
        /// Selects the stand-in card (inputs 1 and 2, output 1) and a fresh capture folder; Dispose
        /// puts the previous settings back.
        /// </summary>
        public sealed class CardSetup : IDisposable
        {
            /// <summary>
            /// The original lists are held by reference. The constructor assigns new lists rather
            /// than changing these ones, so Dispose can restore them as they were.
            /// </summary>
            private readonly List<SoundDeviceInfo> inputs = GlobalConfig.instance.InputAudioCard, outputs = GlobalConfig.instance.OutputAudioCard;
            private readonly List<ChanelInfo> channels = GlobalConfig.instance.ChanelInfos;
            private readonly string capturePath = GlobalConfig.instance.CapturePath;

            public CardSetup()
            {
                var sound = new SoundOperate();
                SoundDeviceInfo input = sound.GetInputDevices()[0], output = sound.GetOutputDevices()[0];
                input.IsSelected = output.IsSelected = true;
                GlobalConfig.instance.InputAudioCard = new List<SoundDeviceInfo> { input };
                GlobalConfig.instance.OutputAudioCard = new List<SoundDeviceInfo> { output };
                // Two input channels on the same device, measured against each other, plus one
                // output channel.
                GlobalConfig.instance.ChanelInfos = new List<ChanelInfo>
                {
                    new ChanelInfo { DeviceName = input.DeviceName, ChannelNO = 1 },
                    new ChanelInfo { DeviceName = input.DeviceName, ChannelNO = 2 },
                    new ChanelInfo { DeviceName = output.DeviceName, ChannelNO = 1, IsIn = false },
                };
                GlobalConfig.instance.CapturePath = Path.Combine(Path.GetTempPath(), "tf" + Guid.NewGuid().ToString("N"));
                // The TF subfolder must exist, because captures are written into it.
                Directory.CreateDirectory(Path.Combine(GlobalConfig.instance.CapturePath, "TF"));
            }

            public void Dispose()
            {
                GlobalConfig.instance.InputAudioCard = inputs;
                GlobalConfig.instance.OutputAudioCard = outputs;
                GlobalConfig.instance.ChanelInfos = channels;
                GlobalConfig.instance.CapturePath = capturePath;
            }
        }

        public static T Field<T>(object o, string name)
        {
            // Looks only at the runtime type's fields, so a private field declared in a base class
            // is not found and GetValue then throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            // GetMethod by name alone throws if the method is overloaded.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static void Pump(int ms)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        }

        [Fact]
        public void LoopbackIsFlatWithFullCoherenceAndItsCaptureReopens()
        {
            using (new CardSetup())
            {
                var form = new FormTF(false);
                try
                {
                    form.Show();
                    // Pink noise at -10 dB from the generator; the channel measures input 1 against input 2.
                    Field<Sunny.UI.UIComboBox>(form, "cbSignal").SelectedIndex = 1;
                    Field<Sunny.UI.UITextBox>(form, "tbSignalLevel").IntValue = -10;
                    Field<Sunny.UI.UISwitch>(form, "btnSignalSwitch").Active = true;
                    var channel = Field<UCTFChannelNew>(form, "UCTFChannelNew1");
                    // Three seconds of playback and message pumping give the channel time to
                    // compute a result.
                    Pump(3000);

                    TFComputeInfo info = channel.ComputeInfo;
                    Assert.NotNull(info);
                    // Checks each bin from 20 Hz up to 20000 Hz, as given by TFArray. The loop
                    // stops at the first bin above 20000 or at the end of the array.
                    for (int k = 0; k < info.TFArray.Length && info.TFArray[k] <= 20000; k++)
                    {
                        if (info.TFArray[k] < 20) continue;
                        Assert.InRange(info.FrequencyArray[k], -0.5, 0.5);
                        Assert.True(info.CoherenceArray[k] > 0.95, info.TFArray[k] + " Hz: coherence " + info.CoherenceArray[k]);
                    }

                    // The handler is invoked with a null sender. The first capture is saved with
                    // the numbered name checked below.
                    Call(form, "btnCapture_Click", null, EventArgs.Empty);
                    string file = Path.Combine(GlobalConfig.instance.CapturePath, "TF", "测量结果-1.etf");
                    Assert.True(File.Exists(file));
                    form.Close();

                    // A new window lists the captures it finds in the TF folder, so the saved file
                    // must load back with the same number of points.
                    form = new FormTF(false);
                    var capture = Field<UCNewPanel>(form, "plCapList").Panel.Controls.OfType<UCTFCaptureListNew>().Single();
                    Assert.Equal("测量结果-1.etf", capture.ChannelName);
                    Assert.Equal(info.FrequencyArray.Length, capture.m_tFComputeInfo.FrequencyArray.Length);
                }
                finally
                {
                    // Closes whichever window the variable holds at that point: the reopened one
                    // if the test got that far, otherwise the first.
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void SeriesListClosesQuietlyWithEveryCurveHidden()
        {
            using (new CardSetup())
            {
                var form = new FormTF(false);
                try
                {
                    form.Show();
                    // ToList takes a copy, because removing a channel changes the form's list
                    // during the loop.
                    foreach (string name in Field<List<string>>(form, "ClickTFChannel").ToList())
                        Call(form, "RemoveFromHistoryClickChannel", name);
                    // The test passes if closing the series list with no curve shown throws
                    // nothing.
                    Call(form, "cbSelectedSeries_DropDownClosed", null, EventArgs.Empty);
                }
                finally
                {
                    form.Close();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void ReadBinderAcceptsTheLineColourOfACapture()
        {
            // The binder FormTF reads .etf files with (delay calculation, FIR export).
            var binder = (SerializationBinder)Activator.CreateInstance(typeof(FormTF).GetNestedType("TFSaveFileBinder", BindingFlags.NonPublic), true);
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new TFSaveFileInfo { LineColor = System.Drawing.Color.FromArgb(6, 191, 141), Fre = new float[4], CreateTime = DateTime.Now });
            stream.Position = 0;
            var back = (TFSaveFileInfo)new BinaryFormatter { Binder = binder }.Deserialize(stream);
            // The colour must survive a round trip through the binder.
            Assert.Equal(System.Drawing.Color.FromArgb(6, 191, 141), back.LineColor);
        }
    }
}
