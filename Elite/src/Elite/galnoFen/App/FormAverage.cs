/*
 * Builds one averaged transfer-function capture from several saved ones. SetFileList supplies the
 * file names and a default result name. OK validates the name, deserialises each file from the TF
 * capture folder, averages the files through TFProcess and serialises the result as a new .etf
 * file. The first listed file supplies the measurement settings copied into the result. Any
 * failure is shown in the red tip label and leaves the dialog open.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Averages the chosen transfer-function captures (files in CapturePath\TF) into a new capture
    /// under the name entered. OK closes with DialogResult.OK once the new .etf is written.
    /// </summary>
    public class FormAverage : FormBase
    {
        private readonly ListBox lstFile = new ListBox { Dock = DockStyle.Fill };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Bottom };
        private readonly Label lbTip = new Label { Dock = DockStyle.Bottom, ForeColor = Color.Red, Height = 24 };
        /// <summary>
        /// File names relative to the TF folder, including extension. Order matters because the
        /// first entry supplies the settings for the result.
        /// </summary>
        private List<string> m_files = new List<string>();

        public FormAverage()
        {
            Text = lbTitle.Text = "曲线平均";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 320);
            pbMax.Visible = pbMin.Visible = false;

            Panel body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 12, 20, 0) };
            body.Controls.Add(lstFile);
            body.Controls.Add(new Label { Text = "平均后的曲线名称", Dock = DockStyle.Bottom, Height = 24 });
            body.Controls.Add(txtName);
            body.Controls.Add(lbTip);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 6, 12, 0) };
            Button btnCancel = new Button { Text = "取消", Size = new Size(90, 32), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { Text = "确定", Size = new Size(90, 32) };
            btnOk.Click += btnOk_Click;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);

            Controls.Add(body);
            Controls.Add(buttons);
            body.BringToFront();
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The capture file names (with extension) to average.
        /// </summary>
        public void SetFileList(List<string> files)
        {
            // Keeps a reference to the caller's list, not a copy, and must run before OK is
            // pressed.
            m_files = files;
            lstFile.Items.Clear();
            lstFile.Items.AddRange(files.Select(f => (object)Path.GetFileNameWithoutExtension(f)).ToArray());
            // The default name is the prefix 平均_ plus the first file's bare name, so a.etf and
            // b.etf give 平均_a; an empty list gives only the prefix.
            txtName.Text = "平均_" + Path.GetFileNameWithoutExtension(files.FirstOrDefault() ?? "");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string folder = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            // Rejects an empty name or one containing characters invalid in file names; a
            // backslash is also tested on its own.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
            {
                lbTip.Text = "名称为空或含有不能用于文件名的字符！";
                return;
            }
            // A name already used by a capture file in the TF folder is refused, and the user has
            // to enter another.
            if (File.Exists(Path.Combine(folder, name + ".etf")))
            {
                lbTip.Text = "该名称已存在！";
                return;
            }
            try
            {
                // Each file must hold a serialised TFSaveFileInfo. Any read, deserialise or cast
                // failure lands in the catch below, which logs it and shows the failure tip.
                BinaryFormatter formatter = new BinaryFormatter();
                List<TFSaveFileInfo> infos = new List<TFSaveFileInfo>();
                foreach (string file in m_files)
                {
                    using (FileStream fs = new FileStream(Path.Combine(folder, file), FileMode.Open, FileAccess.Read))
                        infos.Add((TFSaveFileInfo)formatter.Deserialize(fs));
                }
                // Every capture is converted to TFComputeInfo first, so a file without a stored
                // frequency axis gets one built by ToComputeInfo.
                TFComputeInfo average = TFProcess.Instance.GetAverageCurve(infos.Select(ToComputeInfo).ToList());
                if (average == null)
                {
                    lbTip.Text = "曲线平均失败！";
                    return;
                }
                TFSaveFileInfo first = infos[0];
                // Frequency axis, magnitude, phase and coherence come from the average. Key,
                // sample rate, window, averaging, device, channels and version are copied from the
                // first capture. FFTPoint is set to the averaged axis length, and the remark lists
                // the source names.
                TFSaveFileInfo result = new TFSaveFileInfo
                {
                    Fre = average.TFArray,
                    Frequency = average.FrequencyArray,
                    Phase = average.PhaseArray,
                    Coherence = average.CoherenceArray,
                    Key = first.Key,
                    SampleRate = first.SampleRate,
                    FFTPoint = average.TFArray.Length,
                    Window = first.Window,
                    LineColor = Tools.GetRandomColor(),
                    Average = first.Average,
                    SoundDevice = first.SoundDevice,
                    MeasureChannel = first.MeasureChannel,
                    RefChannel = first.RefChannel,
                    VersionInfo = first.VersionInfo,
                    Remark = "平均：" + string.Join("，", m_files.Select(Path.GetFileNameWithoutExtension)),
                    Filename = name + ".etf",
                    IsAverage = true,
                    CreateTime = DateTime.Now
                };
                // FileMode.Create would replace an existing file, but the existence check above
                // has already refused taken names.
                using (FileStream fs = new FileStream(Path.Combine(folder, result.Filename), FileMode.Create, FileAccess.Write))
                    formatter.Serialize(fs, result);
                // Closing with OK tells the caller that the new file exists.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error($"FormAverage.cs/btnOk_Click() Exception:{Environment.NewLine}{ex}");
                lbTip.Text = "曲线平均失败！";
            }
        }

        /// <summary>
        /// Files without a frequency axis hold one value per FFT point at k*SampleRate/FFTPoint.
        /// </summary>
        private static TFComputeInfo ToComputeInfo(TFSaveFileInfo info)
        {
            // Fre is the frequency axis. When it is null, the axis is rebuilt as
            // k*SampleRate/FFTPoint in float arithmetic; with SampleRate 48000 and FFTPoint 4 this
            // gives 0, 12000, 24000 and 36000.
            float[] fre = info.Fre ?? Enumerable.Range(0, info.FFTPoint).Select(k => (float)k * info.SampleRate / info.FFTPoint).ToArray();
            // TFArray carries the frequency axis and FrequencyArray the magnitude values, the same
            // order the smoothing calls in the measurement form take them in.
            return new TFComputeInfo { TFArray = fre, FrequencyArray = info.Frequency, PhaseArray = info.Phase, CoherenceArray = info.Coherence };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}
