/*
 * Runs a live sound-pressure-level display: two meter controls read from one shared SPLProcess. On
 * load it copies the configured input channels into SPLProcess and the meters, then opens the
 * first selected input card. It then starts a background thread that, about every 100 ms, posts
 * one ComputeSPL call per meter to the UI thread. ComputeSPL adds a per-channel calibration offset
 * to each reading before showing it. Closing the form closes the sound device and clears
 * RunningFlag so the loop ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Elite.galnoFen.Common;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;

namespace Elite.galnoFen.App.SPL
{
    public partial class FormSPLNew : FormBase
    {
        Thread ShowSplThread;
        /// <summary>
        /// Set by the constructor and cleared in FormSPLNew_FormClosed, so Instance returns null
        /// once the form has closed.
        /// </summary>
        private static FormSPLNew _instance;
        public static FormSPLNew Instance
        {
            get
            {
                return _instance;
            }
        }

        SPLProcess SPLProcess = new SPLProcess();
        List<UCSplMeterNew> SplMeterList = new List<UCSplMeterNew>();
        bool RunningFlag = true;
        public FormSPLNew()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            lbTitle.Text = "SPL测量";
            lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.SetTitleLeft();
            _instance = this;
            SPLProcess.CaptureTime = 100;
        }
        private void FormSPLNew_Load(object sender, EventArgs e)
        {
            LoadAudioChannel();
            // When no channel is an input, LoadAudioChannel has already warned and closed the
            // form, so neither the thread nor the timing record is started.
            if (GlobalConfig.instance.ChanelInfos.Where(a => a.IsIn).Count() <= 0) return;
            //生成计算SPL的线程
            ShowSplThread = new Thread(() => ShowSpl())
            {
                IsBackground = true
            };
            ShowSplThread.Start();
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordStartTime, RecordOperationDurationHelper.ModuleName.SPL);

            #region 实例化监听定时器
            // Registered under the name FormSPLTask so that FormSPLNew_FormClosing can stop it by
            // that name; its body records the SPL module's end time.
            TaskHelper.CreateTaskOne("FormSPLTask", () =>
            {
                RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone,
                RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.SPL);
            }, TaskCreationOptions.None, 10000);
            #endregion 实例化监听定时器
        }

        private void FormSPLNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            SPLProcess.CloseSoundDevice(null);
            // The background loop checks this flag only after each 100 ms sleep, so it ends within
            // about one cycle.
            RunningFlag = false;
            Thread.Sleep(1);
            FormSPLNew._instance = null;
        }
        private void LoadAudioChannel()
        {
            if (GlobalConfig.instance.ChanelInfos.Where(a => a.IsIn).Count() <= 0)
            {
                MessageForm.Show("请选择输入声卡后再进行测试！", false);
                this.Close();
                return;
            }
            List<KeyValuePair<string, string>> chanels = new List<KeyValuePair<string, string>>();
            foreach (var c in GlobalConfig.instance.ChanelInfos)
            {
                if (!c.IsIn) continue;
                // Inserting at index 0 stores the input channels in reverse of their configured
                // order; every input channel goes to SPLProcess, but only selected ones reach the
                // meters' list.
                SPLProcess.Chanels.Insert(0,
                new ChanelInfo()
                {
                    ChannelNO = c.ChannelNO,
                    DeviceNO = c.DeviceNO,
                    Color = Color.Blue,
                    DeviceName = c.DeviceName
                });
                if (c.IsSelected) chanels.Add(new KeyValuePair<string, string>(c.DeviceChannelNO, $"通道{c.ChannelNO}"));
            }

            // Both meters share one channel list; meter 1 starts on the first selected channel and
            // meter 2 on the second.
            ucSplMeterNew1.Channels = chanels;
            ucSplMeterNew1.SetChannelIndex(0);
            ucSplMeterNew2.Channels = chanels;
            ucSplMeterNew2.SetChannelIndex(1);
            SplMeterList.Add(ucSplMeterNew1);
            SplMeterList.Add(ucSplMeterNew2);

            SPLProcess.InitSPL();

            foreach (var item in GlobalConfig.instance.InputAudioCard)
            {
                if (item.IsSelected)
                {
                    // Only the first selected input card is opened; the break skips the rest.
                    SPLProcess.OpenSoundDevice(item, false, 1000);
                    break;
                }
            }
        }

        /// <summary>
        /// 计算SPL值
        /// </summary>
        private void ShowSpl()
        {
            while (RunningFlag)
            {
                try
                {
                    // Exceptions are logged and the loop continues, so one failed cycle does not
                    // stop the display.
                    IntervalAction();
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(string.Format("UCSplMeter.cs/ShowSpl() Exception:{0}{1}", Environment.NewLine, ex));
                }
                Thread.Sleep(100);
            }
        }
        private void IntervalAction()
        {
            foreach (UCSplMeterNew control in SplMeterList)
            {
                // BeginInvoke queues ComputeSPL on the UI thread without waiting, since it reads
                // and updates the meter controls.
                this.BeginInvoke(new Action(() =>
                {
                    ComputeSPL(control);
                }));
            }
        }
        public void ComputeSPL(UCSplMeterNew uCSpl)
        {
            string channel = uCSpl.Channel;
            float weightT = uCSpl.WeightT;
            NoiseWeightingType weightingtype = uCSpl.WeightingType;
            uCSpl.ChangeRangOfCalibration();

            SplComputeInfo info = SPLProcess.GetNoiseNew(channel, weightT, weightingtype);
            // A null result leaves the meter unchanged for this cycle.
            if (info == null) return;
            // The offset comes from the calibration table that matches the meter's weighting: A,
            // C, or Z for any other type. A channel missing from that table gets 0.
            float Calibration = 0;
            if (weightingtype == NoiseWeightingType.WEIGHTING_TYPE_A)
            {
                if (GlobalConfig.instance.Calibration_A.ContainsKey(channel))
                    Calibration = (float)Business.GlobalConfig.instance.Calibration_A[channel];
            }
            else if (weightingtype == NoiseWeightingType.WEIGHTING_TYPE_C)
            {
                if (GlobalConfig.instance.Calibration_C.ContainsKey(channel))
                    Calibration = (float)Business.GlobalConfig.instance.Calibration_C[channel];
            }
            else
            {
                if (GlobalConfig.instance.Calibration_Z.ContainsKey(channel))
                    Calibration = (float)Business.GlobalConfig.instance.Calibration_Z[channel];
            }
            // The offset is added to the level and the peak but not to the peak factor; for
            // example, Noise 60, PeakVolume 70 and an offset of 2.5 show 62.5 and 72.5.
            uCSpl.ShowSpl(info.Noise + Calibration, info.PeakFactor, info.PeakVolume + Calibration);
        }

        private void FormSPLNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            TaskHelper.CloseTaskOne("FormSPLTask", 10);
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime, RecordOperationDurationHelper.ModuleName.SPL);
        }
    }
}
