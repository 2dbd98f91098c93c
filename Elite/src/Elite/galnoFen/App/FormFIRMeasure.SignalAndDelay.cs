/*
 * Runs the test-signal generator, the current channel's name, colour, visibility and start/stop
 * controls, the two-channel delay calculation, the chart series order and the keyboard and mouse
 * shortcuts of the FIR measurement form. Switching the signal on creates one
 * SignalGeneratorProcess bound to the current channel's TFProcess and keeps it until the switch is
 * turned off. Level and type changes reach it through SetSignalParam. The delay calculation reads
 * the two visible captures from their binary files, smooths magnitude and phase, and asks
 * TFProcess.Instance for forward and reverse delays. It then builds both coupling curves.
 * ProcessCmdKey and the chart mouse handlers route keys and the wheel into these same handlers and
 * into the magnitude Y-axis window held in m_tfYRange.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Elite.galnoFen.App.Utility;
using System.Runtime.Serialization.Formatters.Binary;
using Serilog;
using System.Windows.Forms.DataVisualization.Charting;
using eliteExtControl;
using RestSharp;
using Elite.Common.Controls;
using System.Runtime.Serialization;

namespace Elite.galnoFen.App
{
    public partial class FormFIRMeasure : Form
    {
        #region TF Signal

        /// <summary>
        /// On switch-on, the first selected output card is found and a generator is created only if
        /// none exists. Both directions of the generator/process link are then rebound, the current
        /// type and level are applied, and the audio thread is started. Finally the current channel
        /// is shown. If no output card is selected, outputCardInfo stays null and is passed as null
        /// to StartPlay. Switching off stops playback and drops the reference, so the next
        /// switch-on builds a fresh generator.
        /// </summary>
        private void btnSignalSwitch_ValueChanged(object sender, bool value)
        {
            if (btnSignalSwitch.Active)
            {
                SoundDeviceInfo outputCardInfo = null;
                // Only the first card flagged IsSelected is used; the break ignores any later
                // selected cards.
                foreach (SoundDeviceInfo device in GlobalConfig.instance.OutputAudioCard)
                {
                    if (device.IsSelected)
                    {
                        outputCardInfo = device;
                        break;
                    }
                }
                TFProcess TFProcess = UCTFChannelNew1.TFProcess;
                if (outputCardInfo != null)
                {
                    // For a non-ASIO card, m_inNum on the channel's TFProcess is set to 5. For an
                    // ASIO card, or when no card is selected, it is left as it was.
                    if (!outputCardInfo.IsAsio)
                    {
                        TFProcess.m_inNum = 5;
                    }
                }
                //2023-03-22,原来的做法是每次点击开关都会创建一个信号发生，启动后就释放了。
                //这样无声FIR里的输出就会有无声FIR自己的一个信号发生器，
                //而TF的信号发生器是在点击开关创建的，那么就会同时有两个发声的信号。在测量耦合频响曲线时，就会出现输出问题
                if (TF_signalGeneratorProcess == null)
                {
                    TF_signalGeneratorProcess = new SignalGeneratorProcess(TFProcess);
                    TF_signalGeneratorProcess.StartPlay(outputCardInfo);
                }

                // Rebinding happens on every switch-on, so a reused generator still points at the
                // current channel's TFProcess and that process points back at it.
                TF_signalGeneratorProcess.SetProcess(TFProcess);
                TFProcess.SetSignalGenerator(TF_signalGeneratorProcess);
                SetSignalParam();
                TF_signalGeneratorProcess.StartAddAudioThread();
                SetCurrentChannelVisible(true);
            }
            else
            {
                if (TF_signalGeneratorProcess != null)
                {
                    TF_signalGeneratorProcess.StopPlay();
                    // With the field null, SetSignalParam does nothing until the signal is
                    // switched on again.
                    TF_signalGeneratorProcess = null;
                }
            }
        }

        private void cbSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSignalParam();
        }

        /// <summary>
        /// A typed level below the text box Minimum is replaced by -99, and one above 0 by 0, so
        /// the level stays a non-positive dB figure. The clamped value is pushed to the generator
        /// and stored in GlobalConfig.TF_SignalLevel.
        /// </summary>
        private void tbSignalLevel_TextChanged(object sender, EventArgs e)
        {
            if (tbSignalLevel.IntValue < tbSignalLevel.Minimum)
            {
                tbSignalLevel.IntValue = -99;
            }
            if (tbSignalLevel.IntValue > 0)
            {
                tbSignalLevel.IntValue = 0;
            }
            SetSignalParam();
            GlobalConfig.instance.TF_SignalLevel = tbSignalLevel.IntValue;
        }

        /// <summary>
        /// Steps the level down by 1 dB, applying the same lower clamp as typed input.
        /// </summary>
        private void btnSignalDec_Click(object sender, EventArgs e)
        {
            tbSignalLevel.IntValue--;
            if (tbSignalLevel.IntValue < tbSignalLevel.Minimum)
            {
                tbSignalLevel.IntValue = -99;
            }
            SetSignalParam();
        }

        /// <summary>
        /// Steps the level up by 1 dB, never letting it go above 0 dB.
        /// </summary>
        private void btnSignalAdd_Click(object sender, EventArgs e)
        {
            tbSignalLevel.IntValue++;
            if (tbSignalLevel.IntValue > 0)
            {
                tbSignalLevel.IntValue = 0;
            }
            SetSignalParam();
        }

        /// <summary>
        /// Only acts while a generator exists. Every combo index, including out-of-range ones,
        /// currently maps to PinkNoise. The dB level is converted to a linear gain before it is
        /// sent.
        /// </summary>
        private void SetSignalParam()
        {
            if (TF_signalGeneratorProcess != null)
            {
                EnumSignalType enumsignal;
                switch (cbSignal.SelectedIndex)
                {
                    case 0:
                        enumsignal = EnumSignalType.PinkNoise;
                        break;
                    case 1:
                        enumsignal = EnumSignalType.PinkNoise;
                        break;
                    default:
                        enumsignal = EnumSignalType.PinkNoise;
                        break;
                }
                // Converts dB to linear amplitude as 10^(dB/20). For example, -20 gives 0.1, -6
                // gives about 0.501 and 0 gives 1.
                float fgain = (float)Math.Pow(10, (tbSignalLevel.IntValue / 20f));
                TF_signalGeneratorProcess.SetSignal(enumsignal, fgain, 1000f);//不管啥噪声，都设置在 1000Hz
            }
        }

        #endregion

        #region Current TF Control

        /// <summary>
        /// Swaps the name label for an edit box that holds the name without its extension. Enter or
        /// losing focus commits the edit through Rename, and Escape cancels it.
        /// </summary>
        private void ReName_Click(object sender, EventArgs e)
        {
            txtName.Text = StringHelper.GetFileNameNoExt(lbName.Text);
            txtName.Visible = true;
            lbName.Visible = false;
            txtName.Focus();
            txtName.SelectAll();
        }

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Rename();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape puts the label text back into the box and hides it without calling Rename
                // itself.
                txtName.Text = lbName.Text;
                txtName.Visible = false;
                lbName.Visible = true;
            }
        }

        /// <summary>
        /// Replaces the first ClickTFChannel entry that equals the old label text, then rebuilds
        /// the series combo box. Each entry's key is the full name and its display text is the name
        /// without extension. The label and the channel info take the new name even when the old
        /// name was not found in ClickTFChannel.
        /// </summary>
        private void Rename()
        {
            int si = ClickTFChannel.FindIndex(t => t == lbName.Text);
            if (si >= 0)
            {
                ClickTFChannel[si] = txtName.Text;
                int siselectedIndex = cbSelectedSeries.SelectedIndex;
                List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
                for (int j = 0; j < ClickTFChannel.Count; j++)
                {
                    lst.Add(new KeyValuePair<string, string>(ClickTFChannel[j], StringHelper.GetFileNameNoExt(ClickTFChannel[j])));
                }
                cbSelectedSeries.DisplayMember = "Value";
                cbSelectedSeries.ValueMember = "Key";
                // Assigning DataSource resets the combo's selection, which is why the index is
                // saved beforehand and restored afterwards.
                cbSelectedSeries.DataSource = lst;
                // Restoring by index works because the renamed entry keeps its position in the
                // list.
                cbSelectedSeries.SelectedIndex = siselectedIndex;
            }
            lbName.Text = txtName.Text;
            UCTFChannelNew1.ChannelTFInfo.Name = lbName.Text;
            txtName.Visible = false;
            lbName.Visible = true;
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            Rename();
        }

        /// <summary>
        /// Escape, Enter and Backspace pass through untouched so that KeyUp and normal editing
        /// still work. Characters not allowed in file names are blocked with a tip. Any other
        /// printable character is rejected when the new text, minus the selection it would replace,
        /// measures more than 18 by Tools.GetTextBoxLength. For example, text plus the new
        /// character measuring 19 with nothing selected gives 19 &gt; 18, so the key is rejected;
        /// with 2 units selected it gives 17 and the key is accepted.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x1B || e.KeyChar == '\r')
                return;

            if (e.KeyChar == 0x8)
                return;

            char[] invalids = Path.GetInvalidFileNameChars();
            if (invalids.Contains(e.KeyChar))
            {
                e.Handled = true;
                ShowInfoTip("名称不能包含下列任意字符：\r\n\\ / : * ? \" < > |", 2000, true);
            }

            // Control characters that reach this point skip the length limit.
            if (Char.IsControl(e.KeyChar))
                return;

            if (Tools.GetTextBoxLength(txtName.Text + e.KeyChar.ToString()) -
                Tools.GetTextBoxLength(txtName.SelectedText) > 18)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 设置大图是否可见
        /// </summary>
        /// <param name="flag"></param>
        private void SetCurrentChannelVisible(bool flag)
        {
            // The flag and the eye icon are set first, then the current channel's name is added to
            // or removed from the click history to match.
            CurrentChannelVisble = flag;
            pbCurrentVisible.Image = CurrentChannelVisble ? Properties.Resources.Frame_2x : Properties.Resources.diseye;
            if (CurrentChannelVisble)
            {
                AddToHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name);
            }
            else
            {
                RemoveFromHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name);
            }
        }

        /// <summary>
        /// Toggles visibility, repeating the same icon and history steps as
        /// SetCurrentChannelVisible.
        /// </summary>
        private void pbCurrentVisible_Click(object sender, EventArgs e)
        {
            CurrentChannelVisble = !CurrentChannelVisble;
            pbCurrentVisible.Image = CurrentChannelVisble ? Properties.Resources.Frame_2x : Properties.Resources.diseye;
            if (CurrentChannelVisble)
            {
                AddToHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name);
            }
            else
            {
                RemoveFromHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name);
            }
        }

        /// <summary>
        /// Starting also forces the current channel visible. The button icon is updated before
        /// UCTFChannelNew1.StartOrStop runs, and the CurrentChannelRunning flag is toggled here
        /// rather than read back from the control.
        /// </summary>
        private void btnStartOrStopChannel_Click(object sender, EventArgs e)
        {
            CurrentChannelRunning = !CurrentChannelRunning;
            if (CurrentChannelRunning)
            {
                SetCurrentChannelVisible(true);
            }
            btnStartOrStopChannel.Image = CurrentChannelRunning ? Properties.Resources.btnStopTF : Properties.Resources.btnStartTF;
            UCTFChannelNew1.StartOrStop();
        }

        private void SetEngineColor_Click(object sender, EventArgs e)
        {
            try
            {
                // If LastSelectedCtrl is not a UCTFChannelNew, the cast throws; the catch below
                // logs it and nothing changes.
                UCTFChannelNew ctf = (UCTFChannelNew)LastSelectedCtrl;
                ColorDialog dlg = new ColorDialog();
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color color = dlg.Color;
                    // A colour already used by any other channel in ListOfChannels is refused, so
                    // each channel keeps a distinct colour. Color's == compares ARGB value and
                    // naming, so a named colour and the same ARGB built by value count as
                    // different.
                    foreach (UCTFChannelNew uc in ListOfChannels)
                    {
                        if (color == uc.ChannelColor && uc != ctf)
                        {
                            ShowInfoTip("该颜色已被占用，请选择其他颜色", 2000, true);
                            return;
                        }
                    }
                    ctf.ChannelColor = color;
                    btnStartOrStopChannel.BackColor = color;
                    pbIcon.BackColor = color;
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormFIRMeasure.cs/SetEngineColor_Click() Exception:{Environment.NewLine}{ex}");
            }
        }
        #endregion

        #region Measurement

        /// <summary>
        /// 延时计算初始化
        /// </summary>
        private void DelayInit()
        {
            // Hides the delay panel. For each of the forward and reverse coupling curves currently
            // shown, it clears that curve from the chart, resets its flag and disables its save
            // icon. It then restores auto mode with the frequency boxes disabled and clears both
            // result texts. Chart range selection is not touched here; callers turn it off with
            // CancelCheckFrequency.
            PanelDelayCalculator.Visible = false;
            if (m_forwardCheck)
            {
                pbForward.Image = Properties.Resources.diseye;
                ClearConnectingChart("正向延时");
                m_forwardCheck = false;
                pbForwardSave.Image = Properties.Resources.saveIcon;
                pbForwardSave.Enabled = false;
            }
            if (m_reverseCheck)
            {
                pbReverse.Image = Properties.Resources.diseye;
                ClearConnectingChart("反向延时");
                m_reverseCheck = false;
                pbReverseSave.Image = Properties.Resources.saveIcon;
                pbReverseSave.Enabled = false;
            }
            btnAutoDelay.Selected = true;
            btnManualDelay.Selected = false;
            tbStartHz.Enabled = false;
            tbEndHz.Enabled = false;

            pbForward.Visible = false;
            pbReverse.Visible = false;

            pbForwardSave.Visible = false;
            pbReverseSave.Visible = false;

            lbDelayDescribe.Text = string.Empty;
            lbReDelayDescribe.Text = string.Empty;
        }

        /// <summary>
        /// When CheckFileFFTPoint fails, the delay state is reset and the switch is forced off.
        /// Otherwise manual mode is selected, which also enables range dragging on the chart, and
        /// the panel visibility then follows the switch. Turning the switch off resets the state,
        /// re-evaluates CheckDelayEnable and disables range dragging.
        /// </summary>
        private void btnDelayEnable_ActiveChanged(object sender, EventArgs e)
        {
            if (!CheckFileFFTPoint())
            {
                DelayInit();
                btnDelayEnable.Active = false;
                CancelCheckFrequency();
                return;
            }
            else
            {
                // The null sender and args are harmless because the manual-mode handler uses
                // neither.
                btnManualDelay_Click(null, null);
            }
            PanelDelayCalculator.Visible = btnDelayEnable.Active;
            if (btnDelayEnable.Active == false)
            {
                DelayInit();
                CheckDelayEnable();
                CancelCheckFrequency();
            }
        }

        /// <summary>
        /// 延时计算频率区间规定
        /// </summary>
        private void CancelCheckFrequency()
        {
            // Turns off mouse drag-selection of an X range on the magnitude chart; manual mode is
            // what turns it back on.
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
        }

        private void btnAutoDelay_Click(object sender, EventArgs e)
        {
            btnAutoDelay.Selected = true;
            btnManualDelay.Selected = false;
            tbStartHz.Enabled = false;
            tbEndHz.Enabled = false;
            CancelCheckFrequency();
        }

        private void btnManualDelay_Click(object sender, EventArgs e)
        {
            btnAutoDelay.Selected = false;
            btnManualDelay.Selected = true;
            tbStartHz.Enabled = true;
            tbEndHz.Enabled = true;
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = btnManualDelay.Selected;
        }

        /// <summary>
        /// 开始计算延时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartCalculateDelay_Click(object sender, EventArgs e)
        {
            // Needs exactly two visible captures. Visible capture 0 becomes the current channel
            // and capture 1 the reference, in ListOfCapture order.
            if (ListOfCapture.Count(t => t.IsVisible) == 2)
            {
                pbForward.Visible = false;
                pbReverse.Visible = false;
                pbForwardSave.Visible = false;
                pbReverseSave.Visible = false;
                lbDelayDescribe.Text = string.Empty;
                lbReDelayDescribe.Text = string.Empty;
                // Any coupling curve still shown from an earlier run is passed through its
                // eye-button handler before new results are produced.
                if (m_forwardCheck)
                {
                    pbForward_Click(null, null);
                }
                if (m_reverseCheck)
                {
                    pbReverse_Click(null, null);
                }

                float coeThreshold, magDifThreshold;
                // If either key is missing or not a number, TryParse leaves the threshold at 0.
                float.TryParse(MyConfigHelper.GetAppConfig("CoeThreshold"), out coeThreshold);
                float.TryParse(MyConfigHelper.GetAppConfig("MagDifThreshold"), out magDifThreshold);

                TFProcess.Instance.DelayCalculateInit(coeThreshold, magDifThreshold);

                List<UCTFCaptureListNew> capturelist = new List<UCTFCaptureListNew>();
                capturelist = ListOfCapture.FindAll(t => t.IsVisible);

                float[][] TFArray = new float[capturelist.Count][];
                float[][] FrequencyArray = new float[capturelist.Count][];
                float[][] PhaseArray = new float[capturelist.Count][];
                float[][] CoherenceArray = new float[capturelist.Count][];

                // Each capture is read from CapturePath\TF\ChannelName with BinaryFormatter. A
                // deserialization failure closes the stream, logs the error, shows its message and
                // aborts the whole calculation.
                for (int i = 0; i < capturelist.Count; i++)
                {
                    string FilePathName = System.IO.Path.Combine(GlobalConfig.instance.CapturePath, "TF", capturelist[i].ChannelName);
                    FileStream fs = new FileStream(FilePathName, FileMode.Open, FileAccess.Read);
                    IFormatter formatter = new BinaryFormatter();
                    TFSaveFileInfo itemInfo;
                    try
                    {
                        itemInfo = formatter.Deserialize(fs) as TFSaveFileInfo;
                    }
                    catch (Exception ex)
                    {
                        fs.Dispose();
                        Log.Error($"FormFIRMeasure.cs/btnStartCalculateDelay_Click() Exception:{Environment.NewLine}{ex}");
                        ShowInfoTip(ex.Message, 2000, true);
                        return;
                    }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();

                    // TFArray holds each capture's frequency axis and FrequencyArray its Frequency
                    // data, which is smoothed with the magnitude setting. When no Fre array was
                    // saved and Phase has FFTPoint entries, the axis is built as
                    // j*SampleRate/FFTPoint rounded to 6 decimals. For example, 48000 Hz and 4096
                    // points give bin 1 = 11.71875 Hz and bin 10 = 117.1875 Hz.
                    if (itemInfo.FFTPoint == itemInfo.Phase.Length && itemInfo.Fre == null)
                    {
                        TFArray[i] = new float[itemInfo.FFTPoint];
                        for (int j = 0; j < itemInfo.FFTPoint; j++)
                        {
                            TFArray[i][j] = (float)(Math.Round(j * 1.0 * itemInfo.SampleRate / itemInfo.FFTPoint, 6, MidpointRounding.AwayFromZero));
                        }
                    }
                    else
                    {
                        TFArray[i] = new float[itemInfo.Fre.Length];
                        Array.Copy(itemInfo.Fre, TFArray[i], itemInfo.Fre.Length);
                    }
                    FrequencyArray[i] = new float[itemInfo.Frequency.Length];
                    Array.Copy(itemInfo.Frequency, FrequencyArray[i], itemInfo.Frequency.Length);
                    PhaseArray[i] = new float[itemInfo.Phase.Length];
                    CoherenceArray[i] = new float[itemInfo.Coherence.Length];
                    Array.Copy(itemInfo.Phase, PhaseArray[i], itemInfo.Phase.Length);
                    Array.Copy(itemInfo.Coherence, CoherenceArray[i], itemInfo.Coherence.Length);
                }

                // The delay routines fill delay and reDelay by ref. The starting values and the
                // smoothing results are overwritten, and only the delay routine's return code is
                // tested.
                float delay = float.MinValue;
                float reDelay = float.MinValue;
                int result = int.MinValue;
                // Smoothing widths are taken from the combo boxes' SelectedText through
                // GetBandingValue.
                int magCb = GetBandingValue(cbMagSmooth.SelectedText);
                int phaseCb = GetBandingValue(cbPhaseSmooth.SelectedText);

                float[] TF1Array = null;
                float[] TF2Array = null;
                result = TFProcess.Instance.SmoothProcess(TFArray[0], FrequencyArray[0], out TF1Array, magCb);
                result = TFProcess.Instance.PhaseSmoothProcess(TFArray[0], PhaseArray[0], out float[] TFPhase1Array, phaseCb);
                result = TFProcess.Instance.SmoothProcess(TFArray[1], FrequencyArray[1], out TF2Array, magCb);
                result = TFProcess.Instance.PhaseSmoothProcess(TFArray[1], PhaseArray[1], out float[] TFPhase2Array, phaseCb);

                // Each TFComputeInfo gets its own copies of the frequency axis, the smoothed
                // magnitude, the smoothed phase and the raw coherence.
                TFComputeInfo currentChannel = new TFComputeInfo();
                currentChannel.TFArray = new float[TFArray[0].Length];
                currentChannel.FrequencyArray = new float[TF1Array.Length];
                currentChannel.PhaseArray = new float[TFPhase1Array.Length];
                currentChannel.CoherenceArray = new float[CoherenceArray[0].Length];
                Array.Copy(TFArray[0], currentChannel.TFArray, TFArray[0].Length);
                Array.Copy(TF1Array, currentChannel.FrequencyArray, TF1Array.Length);
                Array.Copy(TFPhase1Array, currentChannel.PhaseArray, TFPhase1Array.Length);
                Array.Copy(CoherenceArray[0], currentChannel.CoherenceArray, CoherenceArray[0].Length);

                TFComputeInfo referenceChannel = new TFComputeInfo();
                referenceChannel.TFArray = new float[TFArray[1].Length];
                referenceChannel.FrequencyArray = new float[TF2Array.Length];
                referenceChannel.PhaseArray = new float[TFPhase2Array.Length];
                referenceChannel.CoherenceArray = new float[CoherenceArray[1].Length];
                Array.Copy(TFArray[1], referenceChannel.TFArray, TFArray[1].Length);
                Array.Copy(TF2Array, referenceChannel.FrequencyArray, TF2Array.Length);
                Array.Copy(TFPhase2Array, referenceChannel.PhaseArray, TFPhase2Array.Length);
                Array.Copy(CoherenceArray[1], referenceChannel.CoherenceArray, CoherenceArray[1].Length);

                // Only the frequency-axis lengths are compared. A mismatch stops the calculation
                // before any delay is computed.
                if (currentChannel.TFArray.Length != referenceChannel.TFArray.Length)
                {
                    ShowInfoTip("曲线长度不一致！", 2000, true);
                    return;
                }

                // Manual mode passes the start and end Hz boxes as the range; auto mode passes no
                // range.
                if (btnAutoDelay.Selected)
                {
                    result = TFProcess.Instance.AutoPhaseDelay(currentChannel, referenceChannel, ref delay, ref reDelay);
                }
                else
                {
                    result = TFProcess.Instance.ManualPhaseDelay(tbStartHz.IntValue, tbEndHz.IntValue, currentChannel, referenceChannel, ref delay, ref reDelay);
                }
                try
                {
                    StringBuilder strB = new StringBuilder();
                    // A result of 0 means success. m_delay and m_reDelay keep the signed values
                    // before the sign is removed for display.
                    if (result == 0)
                    {
                        pbForward.Visible = true;
                        pbReverse.Visible = true;
                        pbForwardSave.Visible = true;
                        pbReverseSave.Visible = true;
                        m_delay = delay;
                        m_reDelay = reDelay;

                        // The sign decides which capture should be delayed: a value of 0 or more
                        // names capture 0, a negative value names capture 1 with its absolute
                        // value. For example, -1.234 is shown as capture 1 needing 1.23 ms.
                        if (delay >= 0)
                        {
                            string channelName = StringHelper.GetFileNameNoExt(capturelist[0].ChannelName);
                            strB.Append("同相结果：\"" + channelName + "\"加延时" + delay.ToString("f2") + "ms");
                        }
                        else
                        {
                            string channelName = StringHelper.GetFileNameNoExt(capturelist[1].ChannelName);
                            delay = Math.Abs(delay);
                            strB.Append("同相结果：\"" + channelName + "\"加延时" + delay.ToString("f2") + "ms");
                        }
                        lbDelayDescribe.Text = strB.ToString();
                        strB.Clear();
                        if (reDelay >= 0)
                        {
                            string channelName = StringHelper.GetFileNameNoExt(capturelist[0].ChannelName);
                            strB.Append("反相结果：\"" + channelName + "\"加延时" + reDelay.ToString("f2") + "ms");
                        }
                        else
                        {
                            string channelName = StringHelper.GetFileNameNoExt(capturelist[1].ChannelName);
                            reDelay = Math.Abs(reDelay);
                            strB.Append("反相结果：\"" + channelName + "\"加延时" + reDelay.ToString("f2") + "ms");
                        }
                        lbReDelayDescribe.Text = strB.ToString();

                        #region 同反相耦合曲线组合计算

                        // Coupling curves are computed only after a successful delay. A null
                        // return marks a failure, and the tip says which curve, or both, failed.
                        CouplingInfoForward = CouplingProcess(true);
                        CouplingInfoReverse = CouplingProcess(false);

                        if (CouplingInfoForward == null && CouplingInfoReverse == null)
                        {
                            ShowInfoTip("同相和反向耦合曲线计算失败！", 2000, true);
                        }
                        else if (CouplingInfoForward == null)
                        {
                            ShowInfoTip("同相耦合曲线计算失败！", 2000, true);
                        }
                        else if (CouplingInfoReverse == null)
                        {
                            ShowInfoTip("反向耦合曲线计算失败！", 2000, true);
                        }
                        #endregion
                    }
                    else
                    {
                        ShowInfoTip("延时计算失败！", 2000, true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error($"FormFIRMeasure.cs/btnStartCalculateDelay_Click() Exception:{Environment.NewLine}{ex}");
                }
            }
            else
            {
                ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
            }
        }

        private void UITipOfDelayCalculator_Click(object sender, EventArgs e)
        {
            // The tooltip text stored in m_phaseDelayToolTip is attached to the icon on click.
            uiToolTip1.SetToolTip(UITipOfDelayCalculator, m_phaseDelayToolTip);
        }

        #endregion

        #region 合并滤波曲线事件

        /// <summary>
        /// Rebuilds the series combo box from ClickTFChannel, keyed by full name and displayed
        /// without extension, then selects the last entry. With an empty list nothing is selected.
        /// </summary>
        private void AddSeriesToCombox()
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();
            for (int j = 0; j < ClickTFChannel.Count; j++)
            {
                lst.Add(new KeyValuePair<string, string>(ClickTFChannel[j], StringHelper.GetFileNameNoExt(ClickTFChannel[j])));
            }
            cbSelectedSeries.DisplayMember = "Value";
            cbSelectedSeries.ValueMember = "Key";
            cbSelectedSeries.DataSource = lst;
            if (ClickTFChannel.Count > 0)
            {
                cbSelectedSeries.SelectedItem = lst[ClickTFChannel.Count - 1];
            }
        }

        private void cbSelectedSeries_DropDownClosed(object sender, EventArgs e)
        {
            // SelectedValue is the full series name, because ValueMember is the key.
            if (cbSelectedSeries.SelectedValue != null)
                SeriesBringToFront(cbSelectedSeries.SelectedValue.ToString());
        }

        /// <summary>
        /// The chart draws series in collection order, so removing a series and adding it again
        /// moves it to the end and draws it above the others. The current channel uses the fixed
        /// line names; any other series uses its name plus _fre, _coe or _phase. A series that is
        /// not found is skipped.
        /// </summary>
        private void SeriesBringToFront(string sSeriesName)
        {
            try
            {
                string frequencyLineName;
                string coherenceLineName;
                string phaseLineName;
                if (sSeriesName.Equals(UCTFChannelNew1.ChannelTFInfo.Name))
                {
                    frequencyLineName = FrequencyLineName;
                    coherenceLineName = CoherenceLineName;
                    phaseLineName = PhaseLineName;
                }
                else
                {
                    frequencyLineName = sSeriesName + "_fre";
                    coherenceLineName = sSeriesName + "_coe";
                    phaseLineName = sSeriesName + "_phase";
                }
                var seriesFrequency = ChartMagnitude.Series.FindByName(frequencyLineName);
                if (seriesFrequency != null)
                {
                    ChartMagnitude.Series.Remove(seriesFrequency);
                    ChartMagnitude.Series.Add(seriesFrequency);
                }
                var seriesCoherence = ChartMagnitude.Series.FindByName(coherenceLineName);
                if (seriesCoherence != null)
                {
                    ChartMagnitude.Series.Remove(seriesCoherence);
                    ChartMagnitude.Series.Add(seriesCoherence);
                }
                var seriesPhase = ChartPhase.Series.FindByName(phaseLineName);
                if (seriesPhase != null)
                {
                    ChartPhase.Series.Remove(seriesPhase);
                    ChartPhase.Series.Add(seriesPhase);
                }
            }
            catch (Exception ex)
            {
                Log.Error($"FormFIRMeasure.cs/SeriesBringToFront() Exception:{Environment.NewLine}{ex}");
            }
        }
        #endregion

        /// <summary>
        /// 设备列表下拉后改变通道、
        /// </summary>
        public void UpdateChannels()
        {           
            try
            {
                // A running channel is stopped through the button handler, reconfigured, then
                // started again the same way, so the flag and icon stay in step.
                if (UCTFChannelNew1.IsRunning)
                {
                    btnStartOrStopChannel_Click(null,null);
                    List<KeyValuePair<string, string>> chs = new List<KeyValuePair<string, string>>();
                    // The source list holds every selected input channel, keyed by DeviceChannelNO
                    // and shown as its channel number. Measure is then set to index 0 and
                    // reference to index 1.
                    foreach (ChanelInfo channel in GlobalConfig.instance.ChanelInfos)
                    {
                        if (channel.IsSelected && channel.IsIn)
                        {
                            chs.Add(new KeyValuePair<string, string>(channel.DeviceChannelNO, $"通道{channel.ChannelNO}"));
                        }
                    }
                    UCTFChannelNew1.MeasureChannelSource = chs;
                    UCTFChannelNew1.RefChannelSource = chs;
                    UCTFChannelNew1.SetChannelIndex(0, 1);
                    // If no input card is selected, FirstOrDefault returns null and reading
                    // DeviceName throws. The catch logs the error, and in this branch the channel
                    // is then left stopped.
                    UCTFChannelNew1.ChannelTFInfo.SoundDeviceName = GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected).DeviceName;
                    btnStartOrStopChannel_Click(null, null);
                }
                else
                {
                    List<KeyValuePair<string, string>> chs = new List<KeyValuePair<string, string>>();
                    foreach (ChanelInfo channel in GlobalConfig.instance.ChanelInfos)
                    {
                        if (channel.IsSelected && channel.IsIn)
                        {
                            chs.Add(new KeyValuePair<string, string>(channel.DeviceChannelNO, $"通道{channel.ChannelNO}"));
                        }
                    }
                    UCTFChannelNew1.MeasureChannelSource = chs;
                    UCTFChannelNew1.RefChannelSource = chs;
                    UCTFChannelNew1.SetChannelIndex(0, 1);
                    UCTFChannelNew1.ChannelTFInfo.SoundDeviceName = GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected).DeviceName;
                }
            }
            catch (Exception ex)
            {

                Serilog.Log.Error($"FormFIRMeasure.cs/UpdateChannels() Exception:{Environment.NewLine}{ex}");
            }
        }
        #region 快捷键
        private void FormTF_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Runs before the focused control sees the key; returning true consumes it. During a
        /// rename every key is passed on, and text boxes get default handling so typing is not
        /// turned into shortcuts. WParam carries the virtual-key code. Apart from Ctrl+Q, the code
        /// does not check modifiers, and any other key returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_isStartRename)
                return false;
            if (Control.FromHandle(msg.HWnd) is TextBoxBase)
                return base.ProcessCmdKey(ref msg, keyData);

            int wp = msg.WParam.ToInt32();
            if (wp == 38)//up
            {
                // Up and Down shift the magnitude Y window by 3 dB per key press.
                m_tfYRange += 3;
                UpdateTFYRange();
                ChartMagnitude.Focus();
            }
            else if (wp == 40)//down
            {
                m_tfYRange -= 3;
                UpdateTFYRange();
                ChartMagnitude.Focus();
            }
            else if (wp == 81)//ctrl + Q
            {
                if (keyData == (Keys.Q | Keys.Control))
                {
                    // Ctrl+Q clears the selection on every capture in ListOfCapture.
                    foreach (UCTFCaptureListNew uc in ListOfCapture)
                    {
                        uc.Selected = false;
                    }
                }
            }
            else if (wp == 71)//G
            {
                if (!btnSignalSwitch.Active)
                {
                    cbSignal.SelectedIndex = 0;//要放在btnSignalSwitch.Active = !btnSignalSwitch.Active;之前
                }
                btnSignalSwitch.Active = !btnSignalSwitch.Active;
            }
            else if (wp == 68)//D
            {
                // D toggles delay calculation only while its switch is enabled; turning it on also
                // runs the calculation straight away.
                if (btnDelayEnable.Enabled)
                {
                    btnDelayEnable.Active = !btnDelayEnable.Active;
                    if (btnDelayEnable.Active)
                    {
                        btnStartCalculateDelay_Click(null, null);
                    }
                }
            }
            else if (wp == 70)//F
            {
                if (UCTFChannelNew1 != null)
                {
                    // F asks the current channel control to run FindDelay.
                    UCTFChannelNew1.FindDelay();
                }
            }
            else if (wp == 32)//空格
            {
                btnCapture_Click(null, null);
            }
            else if (wp == 46)// Delete
            {
                miCaptureDelete_Click(null, null);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 滚动滚轮修改y轴范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChartMagnitude_MouseWheel(object sender, MouseEventArgs e)
        {
            // The hot zone spans horizontally from l to l + width*(1 - plotWidth/100) + 10, and
            // vertically between the plot area's top and bottom. Here l and t add the chart's and
            // both panels' offsets. For example, a width of 800 with a plot area 90% wide gives a
            // zone 90 px wide. Each wheel event inside the zone moves the Y window by 1 dB.
            int l = ChartMagnitude.Location.X + tableLayoutPanel2.Location.X + tableLayoutPanel4.Location.X;
            int r = l + (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100)) + 10;

            int t = ChartMagnitude.Location.Y + tableLayoutPanel2.Location.Y + tableLayoutPanel4.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100);
            int b = ChartMagnitude.Location.Y + tableLayoutPanel2.Location.Y + tableLayoutPanel4.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100);

            if (e.Location.X > l && e.Location.X < r && e.Location.Y > t && e.Location.Y < b)
            {
                if (e.Delta > 0)
                {
                    m_tfYRange++;
                    UpdateTFYRange();
                }
                else if (e.Delta < 0)
                {
                    m_tfYRange--;
                    UpdateTFYRange();
                }
            }
        }

        /// <summary>
        /// 双击还原y轴范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChartMagnitude_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the same zone as the wheel handler, but measured from the chart's own origin. A
            // double-click inside it resets the offset to 0, giving the default -18 to 18 window.
            int l = 0;
            int r = (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100)) + 10;
            int t = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100);
            int b = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100);

            if (e.Location.X > l && e.Location.X < r && e.Location.Y > t && e.Location.Y < b)
            {
                m_tfYRange = 0;
                UpdateTFYRange();
            }
        }

        /// <summary>
        /// Builds a 36-unit window centred on m_tfYRange and clamps it inside Const.TF_ChartYMin
        /// and TF_ChartYMax. When it clamps, the offset is written back so further scrolling past a
        /// limit does not build up. For example, with a minimum of -60, an offset of -50 gives t =
        /// -68, so the window becomes -60 to -24 and the offset becomes -42.
        /// </summary>
        private void UpdateTFYRange()
        {
            int t = -18 + m_tfYRange;
            int b = 18 + m_tfYRange;
            if (t < Const.TF_ChartYMin)
            {
                t = Const.TF_ChartYMin;
                b = t + 36;
                m_tfYRange = t + 18;
            }
            else if (b > Const.TF_ChartYMax)
            {
                b = Const.TF_ChartYMax;
                t = b - 36;
                m_tfYRange = b - 18;
            }
            ChartMagnitude.ChartAreas[0].AxisY.Minimum = t;
            ChartMagnitude.ChartAreas[0].AxisY.Maximum = b;
        }

        #endregion

    }
}
