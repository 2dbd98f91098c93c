/*
 * Handles the transfer-function window's capture-list menus, signal-generator controls, renaming
 * and visibility of the live channel, and the two-curve delay calculation, mostly as event
 * handlers that share FormTF's fields. Each capture entry in ListOfCapture stands for a file under
 * CapturePath\TF, so deleting one removes both the file and its list control and then rebuilds the
 * list. Signal settings all pass through SetSignalParam, which only acts while
 * TF_signalGeneratorProcess exists. The delay path reads exactly two visible capture files through
 * TFSaveFileBinder, smooths their magnitude and phase, and hands both to TFProcess.Instance, whose
 * signed result decides which file is reported as needing the delay.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormTF : Form
    {
        #region 右键 采集列表 控件 菜单「删除」

        /// <summary>
        /// With no ticked entries, deletes only the control the context menu was opened on;
        /// otherwise deletes every ticked entry that is not currently shown. A return inside the
        /// try skips the scroll reset and list reload at the end, so those run only after a
        /// completed delete or an exception.
        /// </summary>
        private void miCaptureDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The tick boxes decide the mode: a count of zero means the right-clicked control
                // is the target.
                if (ListOfCapture.Count(a => a.Selected == true) == 0)
                {
                    //没有复选框选中，未覆盖场景是操作控件删除
                    UCTFCaptureListNew uc = muCaptureList.SourceControl as UCTFCaptureListNew;
                    // The menu may have been opened on something other than a capture control, in
                    // which case there is nothing to delete.
                    if (uc == null)
                        return;
                    // An entry drawn on the charts must be hidden before it can be deleted.
                    if (uc.IsVisible)
                    {
                        MessageForm.Show("数据\"" + Path.GetFileNameWithoutExtension(uc.ChannelNo) + "\"正在显示，无法删除！", false);
                        return;
                    }

                    FormMessage frmMessage = new FormMessage("信息提示", "确定删除吗？");
                    frmMessage.ShowDialog();
                    // The dialog is modal, so this check runs only after the user has closed it.
                    if (frmMessage.IsAccessible == false)
                        return;

                    // The file name is the entry's ChannelNo under the TF sub-folder of the
                    // capture path, and the file is removed before the control, so a failed delete
                    // throws before the list changes.
                    File.Delete(GlobalConfig.instance.CapturePath + "\\TF\\" + uc.ChannelNo);
                    plCapList.Panel.Controls.Remove(uc);
                    ListOfCapture.Remove(uc);
                    uc = null;
                }
                else
                {
                    //用复选框,删除多个
                    FormMessage frmMessage = new FormMessage("信息提示", "确定删除吗？");
                    frmMessage.ShowDialog();
                    if (frmMessage.IsAccessible == false)
                        return;

                    // Ticked entries are split in two: shown ones are only reported, hidden ones
                    // are deleted.
                    List<UCTFCaptureListNew> hasDelUC = new List<UCTFCaptureListNew>();
                    List<UCTFCaptureListNew> noDelUC = new List<UCTFCaptureListNew>();
                    // The scan only reads the list, so both result lists end up in reverse list
                    // order.
                    for (int i = ListOfCapture.Count - 1; i > -1; i--)
                    {
                        UCTFCaptureListNew uc = ListOfCapture[i];
                        if (!uc.Selected)
                            continue;
                        if (uc.IsVisible)
                            noDelUC.Add(uc);
                        else
                            hasDelUC.Add(uc);
                    }
                    // At most two names are listed, then "，..." marks the rest; for shown entries
                    // A, B and C the message names "A，B，...", and for only A and B it names "A，B".
                    if (noDelUC.Count > 0)
                    {
                        string channelNames = string.Empty;
                        int i = 0;
                        foreach (var nUC in noDelUC)
                        {
                            if (i == 0)
                                channelNames += Path.GetFileNameWithoutExtension(nUC.ChannelNo);
                            else if (i == 1)
                                channelNames += "，" + Path.GetFileNameWithoutExtension(nUC.ChannelNo);
                            else
                            {
                                channelNames += "，...";
                                break;
                            }
                            i++;
                        }
                        MessageForm.Show("数据\"" + channelNames + "\"正在显示，无法删除！", false);
                    }
                    // Entries still shown are skipped, so one ticked delete can partly succeed
                    // while also reporting the rest.
                    foreach (var hUC in hasDelUC)
                    {
                        File.Delete(GlobalConfig.instance.CapturePath + "\\TF\\" + hUC.ChannelNo);
                        plCapList.Panel.Controls.Remove(hUC);
                        ListOfCapture.Remove(hUC);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0}{1}", "FormTF.cs/" + "miCaptureDelete_Click()", " Exception:" + Environment.NewLine + ex));
                ShowInfoTip(ex.Message, 2000, true);
            }
            // Scrolls the list back to the top before LoadCaptureList rebuilds it from disk.
            plCapList.Panel.AutoScrollPosition = new Point(0, 0);
            plCapList.SetVBarValue = 0;
            LoadCaptureList();
        }

        #endregion

        #region 右键 采集列表 控件 菜单「隐藏」

        /// <summary>
        /// Hides every entry in ListOfSelectedCapture: it clears its IsVisible flag, removes its
        /// curves from the charts and drops it from the clicked-channel history. The selection list
        /// is emptied afterwards, so running the command again does nothing until new entries are
        /// selected.
        /// </summary>
        private void miHide_Click(object sender, EventArgs e)
        {
            foreach (UCTFCaptureListNew uc in ListOfSelectedCapture)
            {
                // The entry is looked up by ChannelNo, so a selected entry no longer in
                // ListOfCapture still has its curves and history removed.
                int nIndex = ListOfCapture.FindIndex(x => x.ChannelNo == uc.ChannelNo);
                if (nIndex >= 0)
                {
                    ListOfCapture[nIndex].IsVisible = false;
                }
                DelteCaptureChart(uc);
                RemoveFromHistoryClickChannel(uc.ChannelNo); //精准删除 比如甚至可以只删除3个其中的1个
            }
            ListOfSelectedCapture.Clear();
        }

        #endregion

        #region 右键 采集列表 控件 菜单「平均」

        /// <summary>
        /// Averaging needs at least two ticked files; their ChannelNo values go to FormAverage, and
        /// the capture list is reloaded only when that dialog returns OK.
        /// </summary>
        private void miAverage_Click(object sender, EventArgs e)
        {
            List<String> fileList = new List<String>();//文件列表
            foreach (UCTFCaptureListNew uc in ListOfCapture)
            {
                if (uc.Selected)
                {
                    fileList.Add(uc.ChannelNo);
                }
            }
            if (fileList.Count > 1)
            {
                FormAverage f = new FormAverage();
                f.SetFileList(fileList);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    LoadCaptureList();
                }
            }
            else
            {
                ShowInfoTip("请至少选择两个历史数据文件！", 2000, true);
            }
        }

        #endregion


        /// <summary>
        /// 另存有两处：历史窗口，右键“另存为”， 实时窗口|按钮“历史数据”
        /// </summary>
        /// <param name="sSourceName">源文件名。即文件保存在capture目录下的名字。文件名意味着此时处于保存状态，若单保存用另一个接口。</param>
        /// <param name="sDistName">目标文件名，可能是另存为的（见注释）</param>
        /// <returns></returns>
        public bool SaveDataToFileAS(string sSourceName, String sDistName)
        {
            // Returns true both on a plain save and on a successful copy, and false only when the
            // path handling or the copy throws.
            try
            {
                // The source is always taken from CapturePath\TF, whatever folder the caller has
                // in mind.
                sSourceName = Path.Combine(GlobalConfig.instance.CapturePath, "TF", sSourceName);
                // A destination equal to the full source path means the file is already where it
                // should be, so nothing is copied.
                if (string.Equals(sSourceName, sDistName)) //说明本次调用是 保存，而非 另存为
                    return true;

                // The last argument lets an existing destination file be overwritten.
                File.Copy(sSourceName, sDistName, true);
            }
            catch (Exception ex)
            {
                Log.Error("FormTF.cs/SaveDataToFile()失败，" + ex.Message);
                ShowInfoTip(ex.Message, 2000, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Switching on picks the first output card marked IsSelected (null when none is), binds
        /// the generator to the live channel's process, applies the current signal settings and
        /// starts feeding audio; switching off stops playback and discards the generator, so the
        /// next switch-on builds a new one.
        /// </summary>
        private void btnSignalSwitch_ValueChanged(object sender, bool value)
        {
            if (btnSignalSwitch.Active)
            {
                SoundDeviceInfo signalInfo = null;
                foreach (SoundDeviceInfo item in GlobalConfig.instance.OutputAudioCard)
                {
                    if (item.IsSelected)
                    {
                        signalInfo = item;
                        break;
                    }
                }

                //关闭信号发生器后，再打开信号发生器
                var process = UCTFChannelNew1.TFProcess;
                if (signalInfo != null) //信号发生器 启动！
                {
                    // Only non-ASIO cards change m_inNum on the channel process, set to 5 here
                    // before the generator is linked.
                    if (signalInfo.IsAsio == false)
                    {
                        //传函：声卡选择信号源测试，会通道异常，需要重新选择后才正常
                        process.m_inNum = 5;
                    }
                }
                // A generator is created and started only when none exists; the process is
                // re-bound either way.
                if (TF_signalGeneratorProcess == null)
                {
                    TF_signalGeneratorProcess = new SignalGeneratorProcess(process);
                    TF_signalGeneratorProcess.StartPlay(signalInfo);
                }
                // The generator and the process are linked both ways, and both links must be in
                // place before audio is added.
                TF_signalGeneratorProcess.SetProcess(process);
                process.SetSignalGenerator(TF_signalGeneratorProcess);//和上面一行代码属于“已耦合代码”，本不必整这么麻烦
                // Parameters are applied before the audio thread starts, so the first output uses
                // the current signal type and level.
                SetSignalParam();
                TF_signalGeneratorProcess.StartAddAudioThread();
                // Turning the signal on also shows the live channel and adds it to the
                // clicked-channel history.
                SetCurrentChannelVisible(true);
            }
            else
            {
                if (TF_signalGeneratorProcess != null)//信号发生器 停止！
                {
                    TF_signalGeneratorProcess.StopPlay();
                    TF_signalGeneratorProcess = null;
                }
            }
        }

        private void cbSignal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change made while the generator is off is not lost, because switching on calls
            // SetSignalParam again.
            SetSignalParam();
        }

        /// <summary>
        /// Keeps the level in the dB range up to 0: values below Minimum become -99 and positive
        /// values become 0, then the result is applied and stored in TF_SignalLevel.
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
        /// Steps the level down by 1 dB, with the same lower limit as typed input.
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
        /// Steps the level up by 1 dB, never past 0.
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
        /// Converts the combo index into a signal type (index 1 gives pink noise, any other index
        /// gives sine) and the dB level into a linear amplitude for the generator.
        /// </summary>
        private void SetSignalParam()
        {
            if (TF_signalGeneratorProcess != null)
            {
                EnumSignalType signalType;
                switch (cbSignal.SelectedIndex)
                {
                    case 0:
                        signalType = EnumSignalType.Sine;
                        break;

                    case 1:
                        signalType = EnumSignalType.PinkNoise;
                        break;

                    default:
                        signalType = EnumSignalType.Sine;
                        break;
                }
                // Amplitude is 10^(dB/20): 0 dB gives 1.0, -6 dB gives about 0.501 and -20 dB
                // gives 0.1.
                float level = (float)Math.Pow(10, tbSignalLevel.IntValue / 20f);
                // The third argument is always 1000, whatever the selected type.
                TF_signalGeneratorProcess.SetSignal(signalType, level, 1000);
            }
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            // Opens FormTest without a modal loop, so the main window stays usable.
            FormTest formTest = new FormTest();
            formTest.Show();
        }

        private void ReName_Click(object sender, EventArgs e)
        {
            // Editing starts from the name without its extension, with all text selected so typing
            // replaces it.
            txtName.Text = StringHelper.GetFileNameNoExt(lbName.Text);
            txtName.Visible = true;
            lbName.Visible = false;
            txtName.Focus();
            txtName.SelectAll();
        }

        /// <summary>
        /// Enter commits through Rename; Escape puts the label text back into the box and returns
        /// to label view.
        /// </summary>
        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Rename();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                txtName.Text = lbName.Text;
                txtName.Visible = false;
                lbName.Visible = true;
            }
        }

        /// <summary>
        /// Replaces the label's old name with the typed name in ClickTFChannel and rebuilds the
        /// series combo, then updates the label and the live channel's info name. Only the combo
        /// rebuild depends on the old name being in the list.
        /// </summary>
        private void Rename()
        {
            int nameIndex = ClickTFChannel.FindIndex(t => t == lbName.Text);
            if (nameIndex >= 0)
            {
                ClickTFChannel[nameIndex] = txtName.Text;
                // The index is saved because setting DataSource resets the selection; the list
                // keeps its length, so the same index is still valid.
                int index = cbSelectedSeries.SelectedIndex;
                List<KeyValuePair<string, string>> source = new List<KeyValuePair<string, string>>();
                for (int i = 0; i < ClickTFChannel.Count(); i++)
                {
                    // Each combo item keeps the full name as its key and shows the name without
                    // its extension.
                    source.Add(new KeyValuePair<string, string>(ClickTFChannel[i], StringHelper.GetFileNameNoExt(ClickTFChannel[i])));
                }

                cbSelectedSeries.DisplayMember = "Value";
                cbSelectedSeries.ValueMember = "Key";
                cbSelectedSeries.DataSource = source;
                cbSelectedSeries.SelectedIndex = index;
            }

            lbName.Text = txtName.Text;
            UCTFChannelNew1.ChannelTFInfo.Name = lbName.Text;
            txtName.Visible = false;
            lbName.Visible = true;
        }
        /// <summary>
        /// Leaving the box commits the edit just as Enter does.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            Rename();
        }

        /// <summary>
        /// Filters typed keys: Escape (27), Enter and Backspace (8) always pass, characters that
        /// are invalid in file names are refused with a tip, and other printable keys are refused
        /// when the name would grow past 18 by Tools.GetTextBoxLength.
        /// </summary>
        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27 || e.KeyChar == '\r' || e.KeyChar == 8)
                return;
            char[] extension = Path.GetInvalidFileNameChars();
            if (extension.Contains(e.KeyChar))
            {
                e.Handled = true;
                ShowInfoTip("名称不能包含下列任意字符：\r\n\\ / : * ? \" < > |", 2000, true);
            }

            if (char.IsControl(e.KeyChar))
                return;
            // The selected text is subtracted because a typed key replaces the selection rather
            // than adding to it.
            if (Tools.GetTextBoxLength(txtName.Text + e.KeyChar.ToString()) - Tools.GetTextBoxLength(txtName.SelectedText) > 18)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Sets the visible flag and eye icon of the live channel, then adds its name to the
        /// clicked-channel history when visible or removes it when hidden.
        /// </summary>
        private void SetCurrentChannelVisible(bool flag)
        {
            CurrentChannelVisble = flag;
            pbCurrentVisible.Image = CurrentChannelVisble ? global::Elite.galnoFen.App.Properties.Resources.Frame_2x : global::Elite.galnoFen.App.Properties.Resources.diseye;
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
        /// Toggles the live channel's visibility, showing the Frame_2x icon when visible and diseye
        /// when hidden, and keeps the clicked-channel history in step with it.
        /// </summary>
        private void pbCurrentVisible_Click(object sender, EventArgs e)
        {
            CurrentChannelVisble = !CurrentChannelVisble;
            pbCurrentVisible.Image = CurrentChannelVisble ? global::Elite.galnoFen.App.Properties.Resources.Frame_2x : global::Elite.galnoFen.App.Properties.Resources.diseye;
            //对 当前频道 进行 显示｜隐藏 操作（按钮， pbCurrentVisible）
            if (CurrentChannelVisble)
            {
                AddToHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name); //此时的名称已经正确了，注意 实时传函，界面停止/开始按钮的时机
            }
            else
            {
                RemoveFromHistoryClickChannel(UCTFChannelNew1.ChannelTFInfo.Name);
            }
        }

        /// <summary>
        /// Starting the channel also makes it visible, but stopping leaves visibility as it is; the
        /// button image shows the stop icon while running.
        /// </summary>
        private void btnStartOrStopChannel_Click(object sender, EventArgs e)
        {
            CurrentChannelRunning = !CurrentChannelRunning;
            //如果左边按钮设置为启用而右边的未启用状态，将右边按钮置为启用状态
            if (CurrentChannelRunning)
            {
                SetCurrentChannelVisible(true);
            }
            btnStartOrStopChannel.Image = CurrentChannelRunning ? global::Elite.galnoFen.App.Properties.Resources.btnStopTF : global::Elite.galnoFen.App.Properties.Resources.btnStartTF;
            UCTFChannelNew1.StartOrStop();
        }

        /// <summary>
        /// Lets the user recolour the channel in LastSelectedCtrl, but refuses a colour that
        /// another channel in ListOfChannels already uses exactly. The new colour is also applied
        /// to the start/stop button and the channel icon.
        /// </summary>
        private void SetEngineColor_Click(object sender, EventArgs e)
        {
            try
            {
                // If LastSelectedCtrl is not a UCTFChannelNew the cast throws, and the catch below
                // only logs it.
                UCTFChannelNew uctc = (UCTFChannelNew)LastSelectedCtrl;
                ColorDialog colorDlg = new ColorDialog();
                DialogResult dr = colorDlg.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Color c = colorDlg.Color;
                    foreach (UCTFChannelNew item in ListOfChannels)
                    {
                        if (c == item.ChannelColor && item != uctc)
                        {
                            ShowInfoTip("该颜色已被占用，请选择其他颜色", 2000, true);
                            return;
                        }
                    }
                    uctc.ChannelColor = c;
                    btnStartOrStopChannel.BackColor = c;
                    pbIcon.BackColor = c;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0}{1}", "FormTF.cs/" + "SetEngineColor_Click()", " Exception:" + Environment.NewLine + ex));
            }
        }

        /// <summary>
        /// Resets the delay panel to its initial state: hides it, clears any shown forward or
        /// reverse coupling curve and disables its save icon, selects auto mode, disables the
        /// frequency boxes, hides the result icons and clears both result texts.
        /// </summary>
        private void DelayInit()
        {
            PanelDelayCalculator.Visible = false;
            // The coupling curves are cleared only when their flags are set, and each flag is
            // reset with its chart.
            if (m_forwardCheck)
            {
                pbForward.Image = global::Elite.galnoFen.App.Properties.Resources.diseye;
                ClearConnectingChart("正向延时");
                m_forwardCheck = false;
                pbForwardSave.Image = global::Elite.galnoFen.App.Properties.Resources.saveIcon;
                pbForwardSave.Enabled = false;
            }
            if (m_reverseCheck)
            {
                pbReverse.Image = global::Elite.galnoFen.App.Properties.Resources.diseye;
                ClearConnectingChart("反向延时");
                m_reverseCheck = false;
                pbReverseSave.Image = global::Elite.galnoFen.App.Properties.Resources.saveIcon;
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

        #region 前端
        /// <summary>
        /// Turning delay calculation on requires CheckFileFFTPoint to pass; if it fails, the panel
        /// is reset and the switch is forced back off. On success manual mode is selected first,
        /// which enables range selection on the magnitude chart, and turning the switch off undoes
        /// this.
        /// </summary>
        private void btnDelayEnable_ActiveChanged(object sender, EventArgs e)
        {
            if (!CheckFileFFTPoint())
            {
                DelayInit();
                btnDelayEnable.Active = false;
                CancelCheckFrequency();//文件读取检查，fft点数检查
            }
            else
            {
                // Called with null arguments, which the handler does not use.
                btnManualDelay_Click(null, null);
                PanelDelayCalculator.Visible = btnDelayEnable.Active;
                if (!btnDelayEnable.Active)
                {
                    DelayInit();
                    CheckDelayEnable();
                    CancelCheckFrequency();
                }
            }
        }

        /// <summary>
        /// Turns off dragging a frequency range on the magnitude chart's first chart area.
        /// </summary>
        private void CancelCheckFrequency()
        {
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
        }
        #endregion 前端

        /// <summary>
        /// Auto mode uses no user range, so both frequency boxes and chart range selection are
        /// disabled.
        /// </summary>
        private void btnAutoDelay_Click(object sender, EventArgs e)
        {
            btnAutoDelay.Selected = true;
            btnManualDelay.Selected = false;
            this.tbStartHz.Enabled = false;
            this.tbEndHz.Enabled = false;
            CancelCheckFrequency();
        }

        /// <summary>
        /// Manual mode enables the start and end frequency boxes and lets the user drag a range on
        /// the magnitude chart.
        /// </summary>
        private void btnManualDelay_Click(object sender, EventArgs e)
        {
            btnAutoDelay.Selected = false;
            btnManualDelay.Selected = true;
            this.tbStartHz.Enabled = true;
            this.tbEndHz.Enabled = true;
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = btnManualDelay.Selected;
        }

        /// <summary>
        /// 读取传函文件时只允许传函数据本身及基础类型
        /// </summary>
        internal sealed class TFSaveFileBinder : SerializationBinder
        {
            /// <summary>
            /// Only the assembly that defines TFSaveFileInfo, the core library and System.Drawing
            /// (for the line colour) are resolved. A type from any other assembly leaves type null
            /// and is rejected with a SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple assembly name is compared, so version, culture and key token in
                // the stored name make no difference.
                string name = new AssemblyName(assemblyName).Name;
                Type type = null;
                if (name == typeof(TFSaveFileInfo).Assembly.GetName().Name)
                    type = typeof(TFSaveFileInfo).Assembly.GetType(typeName);
                else if (name == typeof(object).Assembly.GetName().Name)
                    type = typeof(object).Assembly.GetType(typeName);
                else if (name == typeof(Color).Assembly.GetName().Name)
                    type = typeof(Color).Assembly.GetType(typeName);
                // GetType returns null for a name missing from the matched assembly, so unknown
                // and foreign types both end in the exception.
                if (type == null || !IsAllowedType(type))
                    throw new SerializationException("不允许的数据类型：" + typeName);
                return type;
            }

            /// <summary>
            /// Delegates are refused even from the data assembly, because that check runs first.
            /// Arrays are judged by their element type, and a generic type passes only if every
            /// type argument passes. Core-library types pass only when primitive, enum, string,
            /// decimal, DateTime, TimeSpan, Guid, Nullable&lt;&gt; or a generic type from
            /// System.Collections.Generic. For example List&lt;float&gt; passes, while
            /// Dictionary&lt;string, Action&gt; fails on its Action argument.
            /// </summary>
            private static bool IsAllowedType(Type type)
            {
                if (type.IsArray)
                    return IsAllowedType(type.GetElementType());
                if (typeof(Delegate).IsAssignableFrom(type))
                    return false;
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowedType))
                    return false;
                if (type.Assembly == typeof(TFSaveFileInfo).Assembly || type == typeof(Color))
                    return true;
                if (type.Assembly != typeof(object).Assembly)
                    return false;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
                    return true;
                return type.IsGenericType
                    && (type.Namespace == "System.Collections.Generic" || type.GetGenericTypeDefinition() == typeof(Nullable<>));
            }
        }

        /// <summary>
        /// 延时计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartCalculateDelay_Click(object sender, EventArgs e)
        {
            //要求当前界面已经显示了需要计算延时的传函
            if (ListOfCapture.Count(t => t.IsVisible == true) == 2)
            {
                // Earlier results are hidden and cleared first, so a failed run leaves no stale
                // values on screen.
                pbForward.Visible = false;
                pbReverse.Visible = false;
                pbForwardSave.Visible = false;
                pbReverseSave.Visible = false;
                lbDelayDescribe.Text = string.Empty;
                lbReDelayDescribe.Text = string.Empty;
                // Coupling curves from a previous run are toggled off through their own click
                // handlers while their flags are set.
                if (m_forwardCheck)
                {
                    pbForward_Click(null, null);
                }
                if (m_reverseCheck)
                {
                    pbReverse_Click(null, null);
                }

                float coeThreshold = 0;
                float magDifThreshold = 0;

                // A missing or unparsable setting leaves its threshold at 0.
                float.TryParse(MyConfigHelper.GetAppConfig("CoeThreshold"), out coeThreshold);
                float.TryParse(MyConfigHelper.GetAppConfig("MagDifThreshold"), out magDifThreshold);
                TFProcess.Instance.DelayCalculateInit(coeThreshold, magDifThreshold);

                List<UCTFCaptureListNew> HasClickCaptureUCtoList = new List<UCTFCaptureListNew>();
                HasClickCaptureUCtoList = ListOfCapture.FindAll(t => t.IsVisible == true);
                // One row per visible capture; the check above means exactly two, read as index 0
                // and 1 below.
                float[][] fre = new float[HasClickCaptureUCtoList.Count][];
                float[][] magnitude = new float[HasClickCaptureUCtoList.Count][];
                float[][] phase = new float[HasClickCaptureUCtoList.Count][];
                float[][] coherence = new float[HasClickCaptureUCtoList.Count][];

                for (int index = 0; index < HasClickCaptureUCtoList.Count; index++)
                {
                    // Files are opened by ChannelName under CapturePath\TF.
                    String filename = Path.Combine(GlobalConfig.instance.CapturePath, "TF", HasClickCaptureUCtoList[index].ChannelName);
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    IFormatter iFormatter = new BinaryFormatter();
                    // The binder limits which types the stream may create, and refused types throw
                    // inside the try below.
                    iFormatter.Binder = new TFSaveFileBinder();
                    TFSaveFileInfo saveFileInfo;
                    try
                    {
                        // On any deserialization error the stream is closed, the error is logged
                        // and shown, and the whole calculation stops.
                        saveFileInfo = iFormatter.Deserialize(fs) as TFSaveFileInfo;
                    }
                    catch (Exception ex)
                    {
                        fs.Dispose();
                        Log.Error(string.Format("{0}{1}", "FormTF.cs/" + "btnStartCalculateDelay_Click()", " Exception:" + Environment.NewLine + ex));
                        ShowInfoTip(ex.Message, 2000, true);
                        return;
                    }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();

                    #region 传函：传函数据导出来的传递函数数据波形和界面上看到的不一致
                    // Files without a stored frequency axis, whose phase has FFTPoint values, get
                    // one built from the bin spacing.
                    if (saveFileInfo.FFTPoint == saveFileInfo.Phase.Length && saveFileInfo.Fre == null)//根据fft点数生成的兼容新老文件的代码
                    {
                        fre[index] = new float[saveFileInfo.FFTPoint];
                        for (int i = 0; i < saveFileInfo.FFTPoint; i++)
                        {
                            //根据这个计算会引起界面上的曲线平移
                            fre[index][i] = (float)Math.Round(i * 1.0 * saveFileInfo.SampleRate / saveFileInfo.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        fre[index] = new float[saveFileInfo.Fre.Length];
                        Array.Copy(saveFileInfo.Fre, fre[index], saveFileInfo.Fre.Length);
                    }
                    #endregion 传函：传函数据导出来的传递函数数据波形和界面上看到的不一致

                    // The Frequency field holds the magnitude values, which are copied here.
                    magnitude[index] = new float[saveFileInfo.Frequency.Length];
                    Array.Copy(saveFileInfo.Frequency, magnitude[index], saveFileInfo.Frequency.Length);

                    phase[index] = new float[saveFileInfo.Phase.Length];
                    coherence[index] = new float[saveFileInfo.Coherence.Length];

                    Array.Copy(saveFileInfo.Phase, phase[index], saveFileInfo.Phase.Length);
                    Array.Copy(saveFileInfo.Coherence, coherence[index], saveFileInfo.Coherence.Length);
                }

                float delay = float.MinValue;
                float reDelay = float.MinValue;
                float[] y_0 = default;
                float[] phase_y_0 = default; ;//经过平滑处理过的相位
                float[] y_1 = default; ;//经过平滑处理过的幅值
                float[] phase_y_1 = default; //经过平滑处理过的相位
                int result = int.MinValue;
                // Both smoothing widths come from the text shown in their combo boxes.
                int magSmoothBanding = GetBandingValue(cbMagSmooth.SelectedText);
                int phaseSmoothBanding = GetBandingValue(cbPhaseSmooth.SelectedText);

                // Magnitude and phase of both files are smoothed with the same widths, so the two
                // curves are compared on equal terms.
                result = TFProcess.Instance.SmoothProcess(fre[0], magnitude[0], out y_0, magSmoothBanding); //幅值   
                result = TFProcess.Instance.PhaseSmoothProcess(fre[0], phase[0], out phase_y_0, phaseSmoothBanding);//相位

                result = TFProcess.Instance.SmoothProcess(fre[1], magnitude[1], out y_1, magSmoothBanding);//幅值   
                result = TFProcess.Instance.PhaseSmoothProcess(fre[1], phase[1], out phase_y_1, phaseSmoothBanding);//相位

                #region 延时预处理代码已前移

                // TFArray receives the frequency axis and FrequencyArray the smoothed magnitude,
                // because TFProcess reads them from those fields.
                TFComputeInfo TFInfo_1 = new TFComputeInfo();
                TFInfo_1.TFArray = new float[fre[0].Length];
                TFInfo_1.FrequencyArray = new float[y_0.Length];
                TFInfo_1.PhaseArray = new float[phase_y_0.Length];
                TFInfo_1.CoherenceArray = new float[coherence[0].Length];
                Array.Copy(fre[0], TFInfo_1.TFArray, fre[0].Length);
                Array.Copy(y_0, TFInfo_1.FrequencyArray, y_0.Length);
                Array.Copy(phase_y_0, TFInfo_1.PhaseArray, phase_y_0.Length);
                Array.Copy(coherence[0], TFInfo_1.CoherenceArray, coherence[0].Length);

                TFComputeInfo TFInfo_2 = new TFComputeInfo();
                TFInfo_2.TFArray = new float[fre[1].Length];
                TFInfo_2.FrequencyArray = new float[y_1.Length];
                TFInfo_2.PhaseArray = new float[phase_y_1.Length];
                TFInfo_2.CoherenceArray = new float[coherence[1].Length];
                Array.Copy(fre[1], TFInfo_2.TFArray, fre[1].Length);
                Array.Copy(y_1, TFInfo_2.FrequencyArray, y_1.Length);
                Array.Copy(phase_y_1, TFInfo_2.PhaseArray, phase_y_1.Length);
                Array.Copy(coherence[1], TFInfo_2.CoherenceArray, coherence[1].Length);
                #endregion
                // The two files must have the same number of frequency points; otherwise no delay
                // is calculated.
                if (TFInfo_1.TFArray.Length == TFInfo_2.TFArray.Length)
                {
                    if (btnAutoDelay.Selected)
                    {
                        result = TFProcess.Instance.AutoPhaseDelay(TFInfo_1, TFInfo_2, ref delay, ref reDelay);
                    }
                    else
                    {
                        // Manual mode limits the calculation to the start and end frequencies in
                        // the two boxes.
                        result = TFProcess.Instance.ManualPhaseDelay(tbStartHz.IntValue, tbEndHz.IntValue, TFInfo_1, TFInfo_2, ref delay, ref reDelay);
                    }
                    try
                    {
                        StringBuilder ReportAdd = new StringBuilder();
                        // A result of 0 means success, and only then are the delay fields and the
                        // results updated.
                        if (result == 0)
                        {
                            pbForward.Visible = true;
                            pbReverse.Visible = true;
                            pbForwardSave.Visible = true;
                            pbReverseSave.Visible = true;
                            // The signed values are stored before Math.Abs is applied below.
                            m_delay = delay;
                            m_reDelay = reDelay;

                            //先不实现频道改名功能
                            if (delay >= 0)
                            {
                                string channel = StringHelper.GetFileNameNoExt(HasClickCaptureUCtoList[0].ChannelName);
                                ReportAdd.Append($"同相结果：\"{channel}\"加延时{delay.ToString("f2")}ms");
                            }
                            else
                            {
                                string channel = StringHelper.GetFileNameNoExt(HasClickCaptureUCtoList[1].ChannelName);
                                delay = Math.Abs(delay);
                                ReportAdd.Append($"同相结果：\"{channel}\"加延时{delay.ToString("f2")}ms");
                            }
                            lbDelayDescribe.Text = ReportAdd.ToString();
                            ReportAdd.Clear();
                            // The reverse-phase delay follows the same sign rule.
                            if (reDelay >= 0)
                            {
                                string channel = StringHelper.GetFileNameNoExt(HasClickCaptureUCtoList[0].ChannelName);
                                ReportAdd.Append($"反相结果：\"{channel}\"加延时{reDelay.ToString("f2")}ms");
                            }
                            else
                            {
                                string channel = StringHelper.GetFileNameNoExt(HasClickCaptureUCtoList[1].ChannelName);
                                reDelay = Math.Abs(reDelay);
                                ReportAdd.Append($"反相结果：\"{channel}\"加延时{reDelay.ToString("f2")}ms");
                            }
                            lbReDelayDescribe.Text = ReportAdd.ToString();
                            // Both coupling curves are built after the delays are stored; a null
                            // result means that direction failed, and each failure gets its own
                            // message.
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
                        }
                        else
                        {
                            ShowInfoTip("延时计算失败！", 2000, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error(string.Format("{0}{1}", "FormTF.cs/" + "btnStartCalculateDelay_Click()", " Exception:" + Environment.NewLine + ex));
                    }
                }
                else
                {
                    ShowInfoTip("曲线长度不一致！", 2000, true);
                }
            }
            else
            {
                ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
            }
        }

        private void UITipOfDelayCalculator_Click(object sender, EventArgs e)
        {
            // The tooltip text is assigned on click from m_phaseDelayToolTip.
            uiToolTip1.SetToolTip(UITipOfDelayCalculator, m_phaseDelayToolTip);
        }

        /// <summary>
        /// Fills the series combo from ClickTFChannel, keyed by full name and showing the name
        /// without extension, and selects the last entry when the list is not empty.
        /// </summary>
        private void AddSeriesToCombox()
        {
            List<KeyValuePair<string, string>> source = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < ClickTFChannel.Count(); i++)
            {
                source.Add(new KeyValuePair<string, string>(ClickTFChannel[i], StringHelper.GetFileNameNoExt(ClickTFChannel[i])));
            }
            cbSelectedSeries.DisplayMember = "Value";
            cbSelectedSeries.ValueMember = "Key";
            cbSelectedSeries.DataSource = source;
            if (ClickTFChannel.Count > 0)
                cbSelectedSeries.SelectedItem = source[ClickTFChannel.Count - 1];
        }

        private void cbSelectedSeries_DropDownClosed(object sender, EventArgs e)
        {
            // SelectedValue is the item's key, the full series name.
            if (cbSelectedSeries.SelectedValue != null)
                SeriesBringToFront(cbSelectedSeries.SelectedValue.ToString());
        }

        /// <summary>
        /// Moves the named channel's magnitude, coherence and phase series to the top of their
        /// charts. The live channel uses the form's fixed series names, while history channels use
        /// the name with the _fre, _coe and _phase suffixes. A chart draws its series in collection
        /// order, so removing one and adding it back at the end draws it last, above the others; a
        /// series that is not found is skipped.
        /// </summary>
        private void SeriesBringToFront(string sSeriesName)
        {
            try
            {
                string sMag, sCoe, sPhase;
                if (sSeriesName.Equals(UCTFChannelNew1.ChannelTFInfo.Name))
                {
                    sMag = FrequencyLineName;
                    sCoe = CoherenceLineName;
                    sPhase = PhaseLineName;
                }
                else
                {
                    sMag = sSeriesName + "_fre";
                    sCoe = sSeriesName + "_coe";
                    sPhase = sSeriesName + "_phase";
                }

                Series serMag = ChartMagnitude.Series.FindByName(sMag);
                if (serMag != null)
                {
                    ChartMagnitude.Series.Remove(serMag);
                    ChartMagnitude.Series.Add(serMag);
                }
                Series serCoe = ChartMagnitude.Series.FindByName(sCoe);
                if (serCoe != null)
                {
                    ChartMagnitude.Series.Remove(serCoe);
                    ChartMagnitude.Series.Add(serCoe);
                }

                Series serPhase = ChartPhase.Series.FindByName(sPhase);
                if (serPhase != null)
                {
                    ChartPhase.Series.Remove(serPhase);
                    ChartPhase.Series.Add(serPhase);
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("{0}{1}", "FormTF.cs/" + "SeriesBringToFront()", " Exception:" + Environment.NewLine + ex));
            }
        }
    }
}
