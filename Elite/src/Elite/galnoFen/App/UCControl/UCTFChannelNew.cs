/*
 * Lets the user pick a measure channel and a reference channel, whose keys are "device_number"
 * strings, copies each pick into channelTFInfo and TFProcess.SetChannel, and applies the delay
 * typed in tbDelay through TFProcess.InsertDelay. StartOrStop or the start button opens the first
 * selected input card and starts a background thread. That thread posts level-meter updates to the
 * UI thread every HeartBeatInterval ms and stores each non-null TFProcess.GetResponse result in
 * ComputeInfo. GetsResultOfProcessed smooths that result by PhaseOctave and FrequencyOctave into
 * point lists, and SaveDataToFile writes it to disk. Dispose closes the sound device and ends the
 * worker thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Serilog;
using Sunny.UI;
using Timer = System.Threading.Timer;
using Elite.galnoFen.Business;
using System.Threading;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;


namespace Elite.galnoFen.App.UCControl
{
    /// <summary>
    /// 传递函数-通道，二轮
    /// </summary>
    public partial class UCTFChannelNew : UserControl
    {
        /// <summary>
        /// 副本、测量通道
        /// </summary>
        private List<KeyValuePair<string, string>> measureChannelSource;
        /// <summary>
        /// The setter binds the combo box to a copy of the caller's list, showing each Value and
        /// using each Key as the "device_number" channel key. Clone turns a null value into an
        /// empty list, so after any assignment the field is non-null.
        /// </summary>
        public List<KeyValuePair<string, string>> MeasureChannelSource
        {
            get { return measureChannelSource; }
            set 
            { 
                measureChannelSource = Clone<KeyValuePair<string, string>>(value);
                if (measureChannelSource != null)
                {
                    cbMeasureChannel.DisplayMember = "Value";
                    cbMeasureChannel.ValueMember = "Key";
                    cbMeasureChannel.DataSource = measureChannelSource;
                }
            }
        }

        /// <summary>
        /// 副本、参考通道
        /// </summary>
        private List<KeyValuePair<string, string>> refChannelSource;
        public List<KeyValuePair<string, string>> RefChannelSource
        {
            get { return refChannelSource; }
            set 
            {
                refChannelSource = Clone<KeyValuePair<string, string>>(value);
                if (refChannelSource != null)
                {
                    cbRefChannel.DisplayMember = "Value";
                    cbRefChannel.ValueMember = "Key";
                    // The entry is appended to the copy only, so the caller's list is unchanged.
                    // Because it is always the last item, cbRefChannel_SelectedIndexChanged
                    // recognises it by index Count - 1. Its key "0_0" is the value that
                    // IntervalAction and btnStart_Click test for.
                    refChannelSource.Add(new KeyValuePair<string, string>("0_0", "内部通道"));
                    cbRefChannel.DataSource = refChannelSource;
                }
            }
        }

        /// <summary>
        /// Returns an empty list for null, a new list holding the same elements when given a
        /// List&lt;T&gt;, and null for any other object. For example, a two-item list gives a
        /// separate two-item list that can be added to without touching the original.
        /// </summary>
        public static List<T> Clone<T>(object List)
        {
            if (List == null)
                return new List<T>();
            var source = List as List<T>;
            return source == null ? null : new List<T>(source);
        }

        /// <summary>
        /// Holds the delay last accepted by InsertDelay. It feeds lbLastDelay and
        /// lbDelayDifference, and Escape in tbDelay restores it.
        /// </summary>
        private float lastDelay = 0;

        public event EventHandler MySelectedChange;

        /// <summary>
        /// Written by the worker thread in IntervalAction and read by GetsResultOfProcessed and
        /// SaveDataToFile. It is replaced only by a non-null response, so it keeps the last good
        /// result.
        /// </summary>
        public TFComputeInfo ComputeInfo = null;

        private Thread GetResponseThread = null;
        private delegate void GetResponseThreadDelegate();

        private int IntervalCount = 0;
        /// <summary>
        /// Milliseconds ComputeThread sleeps after each IntervalAction, so one pass takes about 100
        /// ms plus the time GetResponse needs.
        /// </summary>
        private int HeartBeatInterval =100;

        public TFProcess TFProcess = new TFProcess();

        private Image StopImage = Properties.Resources.停止;
        private Image StartImage = Properties.Resources.三角3;
        /// <summary>
        /// Channel keys of the current selections, in "device_number" form. They stay empty until
        /// the matching SelectedIndexChanged handler runs, and IntervalAction reads them on the UI
        /// thread.
        /// </summary>
        private string MeasureChannel = string.Empty;
        private string RefSoundChannel = string.Empty;
        /// <summary>
        /// ComputeThread tests this field on each pass, so clearing it ends the loop after the
        /// current sleep. The IsRunning setter also swaps the start button image.
        /// </summary>
        private bool isRunning = false;
        /// <summary>
        /// 运行状态
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning; }
            set
            {
                isRunning = value;
                btnStart.BackgroundImage = isRunning ? StopImage : StartImage;
            }
        }


        /// <summary>
        /// The setter ignores null, so this object is never null. The many channelTFInfo member
        /// accesses below depend on that.
        /// </summary>
        private TFInfo channelTFInfo = new TFInfo();

        public TFInfo ChannelTFInfo
        {
            get { return channelTFInfo; }
            set
            {
                if (value != null)
                {
                    channelTFInfo = value;
                }
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool isSelected = false;
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// 通道颜色
        /// </summary>
        public Color ChannelColor
        {
            // Reads the colour back from the light. Setting it also recolours both channel-name
            // labels.
            get { return ChannelColorLight.OnColor; }
            set
            {
                lbMeasureName.ForeColor = value;
                lbRefName.ForeColor = value;
                ChannelColorLight.OnColor = value;
            }
        }

        /// <summary>
        /// 相位平滑分数
        /// </summary>
        private int phaseOctave = 0;
        /// <summary>
        /// 0 skips phase smoothing in SmoothProcessed; any other value is passed to
        /// TFProcess.PhaseSmoothProcess.
        /// </summary>
        public int PhaseOctave
        {
            get { return phaseOctave; }
            set { phaseOctave = value; }
        }

        /// <summary>
        /// 频响平滑分数
        /// </summary>
        private int frequencyOctave = 0;
        /// <summary>
        /// 0 skips magnitude smoothing in SmoothProcessed; any other value is passed to
        /// TFProcess.SmoothProcess.
        /// </summary>
        public int FrequencyOctave
        {
            get { return frequencyOctave; }
            set { frequencyOctave = value; }
        }

        public UCTFChannelNew()
        {
            InitializeComponent();
            // Leaving the delay box commits its text through InsertDelay, the same path as the
            // insert button.
            tbDelay.LostFocus += TbDelay_LostFocus;
        }

        private void TbDelay_LostFocus(object sender, EventArgs e)
        {
            InsertDelay();
        }

        /// <summary>
        /// An index past the last item falls back to 0. For example, with 3 items a measureIndex of
        /// 5 selects index 0. Smaller indexes are passed through unchanged, and an empty combo box
        /// is left alone.
        /// </summary>
        public void SetChannelIndex(int measureIndex, int refIndex)
        {
            if (cbMeasureChannel.Items.Count > 0)
            {
                cbMeasureChannel.SelectedIndex = measureIndex > cbMeasureChannel.Items.Count - 1 ? 0 : measureIndex;
            }
            if (cbRefChannel.Items.Count > 0)
            {
                cbRefChannel.SelectedIndex = refIndex > cbRefChannel.Items.Count - 1 ? 0 : refIndex;
            }
        }

        #region 方法

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="text">提示信息</param>
        /// <param name="delay">隐藏时间，默认2000ms</param>
        /// <param name="floating">控制容器是否跟随移动，默认true</param>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            UIMessageTip.Show(text, null, delay, floating);
        }

        /// <summary>
        /// 计算线程
        /// </summary>
        void ComputeThread()
        {
            try
            {
                // Runs on the thread started in btnStart_Click. Stopping only clears isRunning;
                // nothing here waits for the thread.
                while (isRunning)
                {
                    IntervalAction(null);
                    Thread.Sleep(HeartBeatInterval);
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/ComputeThread() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }


        #region 定时器动作
        /// <summary>
        /// 定时器动作
        /// </summary>
        /// <param name="state"></param>
        void IntervalAction(object state)
        {
            try
            {
                // The level updates touch controls, so they are posted to the UI thread.
                // BeginInvoke does not wait, so GetResponse below runs on the worker while the
                // post is pending.
                this.BeginInvoke(new Action(() =>
                {
                    //更新声级超级显示
                    int vol = TFProcess.GetVolume(MeasureChannel);
                    // Levels below -90 are clamped to -90. For example, -120 shows as "-90 dBFS".
                    if (vol < -90)
                    {
                        vol = -90;
                    }
                    MeasureVolumeBar.Volume = vol;
                    lbMeasureDb.Text = MeasureVolumeBar.Volume.ToString() + " dBFS";

                    //更新声级超级显示
                    if (RefSoundChannel.Equals("0_0"))
                    {
                        vol = TFProcess.GetSignalGeneratorVolume();
                        if (vol < -90)
                        {
                            vol = -90;
                            RefVolumeBar.Volume = vol;
                            lbRefDb.Text = "-- dBFS";
                        }
                        else
                        {
                            RefVolumeBar.Volume = vol;
                            lbRefDb.Text = RefVolumeBar.Volume.ToString() + " dBFS";
                        }
                    }
                    else
                    {
                        vol = TFProcess.GetVolume(RefSoundChannel);
                        if (vol < -90)
                        {
                            vol = -90;
                        }
                        RefVolumeBar.Volume = vol;
                        lbRefDb.Text = RefVolumeBar.Volume.ToString() + " dBFS";
                    }
                }));
                //更新传函结果
                var data = TFProcess.GetResponse(channelTFInfo.MeasureDeviceName, channelTFInfo.MeasureChannelNo, channelTFInfo.ReferenceDeviceName, channelTFInfo.ReferenceChannelNo, channelTFInfo.Duration);
                if (data!=null)
                {
                    ComputeInfo = data;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/IntervalAction() Exception:{0}{1}", Environment.NewLine, ex));
            }

        }
        #endregion

        /// <summary>
        /// 开始停止
        /// </summary>
        public void StartOrStop()
        {
            // Runs the same toggle as clicking the start button.
            btnStart_Click(null, null);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The flag is flipped first, so the branch below sees the new state. The Start branch
            // opens devices and spawns the thread. The Stop branch only closes the sound device
            // and lets the loop see isRunning false.
            IsRunning = !IsRunning;
            if (isRunning)
            {


                TFProcess.InitTF();
                // This local, not the MeasureChannel field, is the key here; it is built from
                // channelTFInfo.
                var MeasureChannel = $"{channelTFInfo.MeasureDeviceName}_{channelTFInfo.MeasureChannelNo}";
                // Text that does not parse as a float inserts no delay here, and unlike
                // InsertDelay no tip is shown.
                if (float.TryParse(tbDelay.Text, out float delay))
                    TFProcess.InsertDelay(delay, MeasureChannel);
                TFProcess.Banding = 3;
                // Every source key is split on '_'. A key with no '_' or a non-numeric number part
                // throws here, and this method does not catch it. Each channel is inserted at
                // index 0, so Chanels ends up in reverse source order, and every entry uses
                // SoundDeviceName.
                foreach (var kvp in measureChannelSource)
                {
                    string[] strs = kvp.Key.Split('_');
                    string deviceName = strs[0];
                    int no = int.Parse(strs[1]);
                    this.TFProcess.Chanels.Insert(0,new ChanelInfo() { ChannelNO = no, DeviceNO = 0, DeviceName = channelTFInfo.SoundDeviceName });
                }

                // Only the first input card marked IsSelected is opened.
                foreach (var cardInfo in Elite.galnoFen.Business.GlobalConfig.instance.InputAudioCard)
                {
                    if (cardInfo.IsSelected)
                    {
                        TFProcess.OpenSoundDevice(cardInfo, true);
                        break;
                    }
                }
                var refChannel = $"{channelTFInfo.ReferenceDeviceName}_{channelTFInfo.ReferenceChannelNo}";
                // For the internal reference, the generator buffer is refreshed only when
                // FormTF.Instance and its generator process exist. m_inNum is set to 5 only when
                // the first selected output card is not ASIO.
                if (refChannel == "0_0")
                {
                    if (FormTF.Instance != null && FormTF.Instance.TF_signalGeneratorProcess != null)
                    {                      
                        FormTF.Instance?.TF_signalGeneratorProcess?.UpdateBuffer();


                        SoundDeviceInfo output = null;
                        foreach (var cardInfo in Elite.galnoFen.Business.GlobalConfig.instance.OutputAudioCard)
                        {
                            if (cardInfo.IsSelected)
                            {
                                output = cardInfo;
                                break;
                            }
                        }
                        if (output != null)
                        {
                            if (!output.IsAsio)
                            {
                                TFProcess.m_inNum = 5;
                            }
                        }

                    }
                }
                // IsBackground lets the process exit while the loop is still running.
                GetResponseThread = new Thread(new ThreadStart(
                   () =>
                   {
                       ComputeThread();
                   }
                    ))
                { IsBackground = true };
                GetResponseThread.Start();
            }
            else
            {
                TFProcess.CloseSoundDevice();
            }  
            
        }

        private void ClickToSelect(object sender, EventArgs e)
        {
        }

        private void btnFindDelay_Click(object sender, EventArgs e)
        {
            try
            {
                // GetTFTask does its work through BeginInvoke, so this returns before the search
                // finishes.
                GetTFTask(null);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/btnFindDelay_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
            
        }

        public void FindDelay()
        {
            btnFindDelay_Click(null, null);
        }

        private void GetTFTask(object state)
        {
            try
            {
                // The lambda runs GetTF on the UI thread, so the UI waits while it computes. The
                // inner catch is needed because exceptions thrown there do not reach the outer
                // handler.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        var info = TFProcess.GetTF(channelTFInfo.MeasureDeviceName, channelTFInfo.MeasureChannelNo, channelTFInfo.ReferenceDeviceName, channelTFInfo.ReferenceChannelNo, channelTFInfo.Duration);
                        if (info != null)
                        {
                            // The found delay is rounded to two decimals, for example 3.456
                            // becomes "3.46", and is then committed by InsertDelay. A null result
                            // leaves the box unchanged.
                            tbDelay.Text = info.Delay.ToString("f2");
                            InsertDelay();

                            Log.Information("延时查找，结果：" + tbDelay.Text);
                        }                                    
                    }
                    catch (Exception ex)
                    {
                        Log.Error(string.Format("UCTFChannel.cs/GetTFTask() Exception:{0}{1}", Environment.NewLine, ex));
                    }
                }));              
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/GetTFTask() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        private void btnInsertDelay_Click(object sender, EventArgs e)
        {
            InsertDelay();
        }

        /// <summary>
        /// The text that does not parse shows a tip and leaves lastDelay unchanged. The delay is
        /// keyed to the measure channel in channelTFInfo. A non-empty string from
        /// TFProcess.InsertDelay is shown as a message and counts as failure. Focus loss, both
        /// selection handlers and delay search all call this, so committing the same value again
        /// shows a difference of 0.00.
        /// </summary>
        private void InsertDelay()
        {
            try
            {
                if (!float.TryParse(tbDelay.Text, out float delay))
                {
                    ShowInfoTip("延时数据错误");
                    return;
                }
                //插入延时
                string key = string.Format("{0}_{1}", channelTFInfo.MeasureDeviceName, channelTFInfo.MeasureChannelNo);
                string result = TFProcess.InsertDelay(delay, key);
                if (!string.IsNullOrEmpty(result))
                {
                    ShowInfoTip(result);
                }
                else
                {
                    // Shows the previous value and the change before updating lastDelay. For
                    // example, 1.50 followed by 2.25 shows "1.50" and "0.75".
                    lbLastDelay.Text = lastDelay.ToString("f2");
                    lbDelayDifference.Text = (delay - lastDelay).ToString("f2");
                    lastDelay = delay;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/btnInsertDelay_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }            
        }

        /// <summary>
        /// Last reference index the handler accepted; the handler restores it when the internal
        /// entry is refused.
        /// </summary>
        private int m_refSelectedIndex = 1;
        private void cbRefChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last item is the "0_0" entry appended in RefChannelSource. It is refused while
            // FormTF has a generator process. Restoring the old index sets SelectedIndex, which
            // raises this event again with that index.
            if (cbRefChannel.SelectedIndex == cbRefChannel.Items.Count - 1)
            {//选择内部通道 
             
                if (FormTF.Instance != null && FormTF.Instance.TF_signalGeneratorProcess != null)
                {
                    MessageForm.Show("参考通道选择内部通道时，请先关闭信号发声器！");
                    this.cbRefChannel.SelectedIndex = m_refSelectedIndex;                   
                    return;
                }
            }
            if (cbRefChannel.SelectedValue == null) return;
            RefSoundChannel = cbRefChannel.SelectedValue.ToString();


            // The key is split into device name and channel number. A key with no '_' or a
            // non-numeric second part throws here. "0_0" gives device "0" and channel 0.
            string[] strs = RefSoundChannel.Split('_');
            channelTFInfo.ReferenceDeviceName = strs[0];
            channelTFInfo.ReferenceChannelNo = Convert.ToInt32(strs[1]);
            m_refSelectedIndex = cbRefChannel.SelectedIndex;
            var refChannel = $"{channelTFInfo.ReferenceDeviceName}_{channelTFInfo.ReferenceChannelNo}";
            if (refChannel == "0_0")
            {
                if (FormTF.Instance != null && FormTF.Instance.TF_signalGeneratorProcess != null)
                {
                    FormTF.Instance?.TF_signalGeneratorProcess?.UpdateBuffer();


                    SoundDeviceInfo output = null;
                    foreach (var cardInfo in Elite.galnoFen.Business.GlobalConfig.instance.OutputAudioCard)
                    {
                        if (cardInfo.IsSelected)
                        {
                            output = cardInfo;
                            break;
                        }
                    }
                    if (output != null)
                    {
                        if (!output.IsAsio)
                        {
                            TFProcess.m_inNum = 5;
                        }
                    }

                }
            }
            // MeasureChannel is still empty if no measure channel has been chosen yet. InsertDelay
            // then re-applies the current delay for the measure channel.
            TFProcess.SetChannel(MeasureChannel, RefSoundChannel);
            InsertDelay();
        }

        private void cbMeasureChannel_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cbMeasureChannel.SelectedValue == null) return;
            // The measure channel changes, so the delay is committed again to the new key built
            // from channelTFInfo.
            MeasureChannel = cbMeasureChannel.SelectedValue.ToString();
            string[] strs = MeasureChannel.Split('_');
            channelTFInfo.MeasureDeviceName = strs[0];
            channelTFInfo.MeasureChannelNo = Convert.ToInt32(strs[1]);
            TFProcess.SetChannel(MeasureChannel, RefSoundChannel);
            InsertDelay();
        }

        private void tbDelay_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter asks focus to move to lbDelay, the same call uiPanel1_Click makes. Escape only
            // puts back the last accepted text; it does not call InsertDelay.
            if (e.KeyCode == Keys.Enter)
            {
                lbDelay.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                tbDelay.Text = lastDelay.ToString("f2");
            }
        }

        /// <summary>
        /// 获取FPP曲线平滑后的数据
        /// </summary>
        /// <returns></returns>
        public TFProcessedComputeInfo GetsResultOfProcessed()
        {
            try
            {
                // Returns null until the worker has stored a response.
                if (ComputeInfo == null)
                {
                    return null;
                }

                // SmoothProcessed returns null on an exception. In that case the three lists stay
                // empty, but a result carrying Compression is still returned.
                var computeInfo = SmoothProcessed(ComputeInfo);
                List<PointF> frequency = new List<PointF>();
                List<PointF> phase = new List<PointF>();
                List<PointF> coherence = new List<PointF>();

                if (computeInfo != null)
                {

                    var ls = TFProcess.TFPointsInfos;
                    // The shared point table matches the configured FFT size. When the stored
                    // array length differs, for example 2048 entries against a configured 4096, a
                    // table for that length is used instead. Each entry's Index picks the value
                    // plotted at its Frequency.
                    if (ComputeInfo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                    {
                        ls = Elite.galnoFen.Business.TFProcess.Instance.GetPointsInfo(ComputeInfo.TFArray.Length);
                    }
                    foreach (TFPointsInfo info in ls)
                    {
                        frequency.Add(new PointF(info.Frequency, computeInfo.FrequencyArray[info.Index]));
                        phase.Add(new PointF(info.Frequency, computeInfo.PhaseArray[info.Index]));
                        coherence.Add(new PointF(info.Frequency, computeInfo.CoherenceArray[info.Index]));
                    }
                }

                var result = new global::Elite.galnoFen.Business.TFProcessedComputeInfo
                {
                    Compression = ComputeInfo.Compression,
                    Frequency = frequency,
                    Phase = phase,
                    Coherence = coherence
                };
                return result;
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/GetsResultOfProcessed() Exception:{0}{1}", Environment.NewLine, ex));
                return null;
            }
        }

        /// <summary>
        /// 对数据进行平滑处理
        /// </summary>
        /// <returns></returns>
        TFComputeInfo SmoothProcessed(TFComputeInfo computeInfo)
        {
            // The new object points at the same arrays; nothing is copied. Only the phase and
            // magnitude arrays are replaced by smoothed ones. TFArray and CoherenceArray stay as
            // they were, and Compression is not carried over, which is why GetsResultOfProcessed
            // reads it from ComputeInfo.
            try
            {
                if (computeInfo==null)
                {
                    return null;
                }

                var newComputeInfo = new TFComputeInfo
                {
                    TFArray = computeInfo.TFArray,
                    FrequencyArray = computeInfo.FrequencyArray,
                    PhaseArray = computeInfo.PhaseArray,
                    CoherenceArray = computeInfo.CoherenceArray
                };

                if (phaseOctave != 0)
                {
                    var result = TFProcess.PhaseSmoothProcess(computeInfo.TFArray, computeInfo.PhaseArray, out float[] array, phaseOctave);
                    // A return code of 0 means the smoothed array is used. Any other code keeps
                    // the unsmoothed phase and logs the code.
                    if (result == 0)
                    {
                        newComputeInfo.PhaseArray = array;
                    }
                    else
                    {
                        newComputeInfo.PhaseArray = computeInfo.PhaseArray;
                        Log.Error($"Phase SmoothProcessed Error：Result:{result}");
                    }
                }
                if (frequencyOctave != 0)
                {
                    float[] array = new float[0];
                    var result = TFProcess.SmoothProcess(computeInfo.TFArray, computeInfo.FrequencyArray, out array, frequencyOctave);
                    // Follows the same rule as phase: 0 uses the smoothed array, and any other
                    // code keeps the input and logs.
                    if (result == 0)
                    {
                        newComputeInfo.FrequencyArray = array;
                    }
                    else
                    {
                        newComputeInfo.FrequencyArray = computeInfo.FrequencyArray;
                        Log.Error($"Frequency SmoothProcessed Error：Result:{result}");
                    }
                }
                return newComputeInfo;
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("UCTFChannel.cs/SmoothProcessed() Exception:{0}{1}", Environment.NewLine, ex));
                return null;
            }
        }

        /// <summary>
        /// 保存数据到文件中
        /// </summary>
        /// <param name="sFileName">文件名</param>
        /// <returns></returns>
        public bool SaveDataToFile(string sFileName,int offset)
        {
            // The TF folder under CapturePath is created even when there is no result to save. In
            // that case the method returns false.
            try
            {
                string path = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                if (ComputeInfo==null)
                {
                    return false;
                }
                

                // Stores the raw, unsmoothed arrays. Delay is read from the text box's current
                // value, not from lastDelay, and LineColor is random on each save.
                var saveFileInfo = new TFSaveFileInfo
                {
                    Fre = ComputeInfo.TFArray,
                    Frequency = ComputeInfo.FrequencyArray,
                    Phase = ComputeInfo.PhaseArray,
                    Coherence = ComputeInfo.CoherenceArray,
                    Key = MeasureChannel,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints),
                    Window = GlobalConfig.instance.DataWindow.ToString(),
                    Delay = (float)tbDelay.DoubleValue,
                    LineColor = Tools.GetRandomColor(),
                    Average = channelTFInfo.Duration.ToString(),
                    SoundDevice = channelTFInfo.SoundDeviceName,
                    MeasureChannel = $"通道{channelTFInfo.MeasureChannelNo}",
                    RefChannel = $"通道{channelTFInfo.ReferenceChannelNo}",
                    VersionInfo = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    Remark = string.Empty,
                    Filename = sFileName, 
                    Offset=offset,
                    CreateTime=DateTime.Now
                };


                System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                string strFile = path + @"\" + sFileName;
                // FileMode.Create replaces an existing file of the same name in the TF folder.
                System.IO.FileStream fs = new System.IO.FileStream(strFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                formatter.Serialize(fs, saveFileInfo);
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex)
            { 
                // Any failure is logged, shown as a tip and reported as false.
                string strLog = "UCTFChannel.cs/SaveDataToFile()失败，" + ex.Message;
                Log.Error(strLog);
                ShowInfoTip(strLog);
                return false;
            }
            return true;
        }
        #endregion

        private void uiPanel1_Click(object sender, EventArgs e)
        {
            // Moving focus away from tbDelay lets its LostFocus handler commit the typed delay.
            lbDelay.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The sound device is closed on every dispose, even if the control was never started.
            // Clearing isRunning ends the loop, and the thread is aborted in case it is still
            // running.
            TFProcess.CloseSoundDevice();
            isRunning = false;
            if (GetResponseThread != null)
            {
                GetResponseThread.Abort();
                GetResponseThread = null;
            }
            base.Dispose(disposing);
        }
    }
}
