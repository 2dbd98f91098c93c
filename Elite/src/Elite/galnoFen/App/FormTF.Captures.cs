/*
 * Saves the selected transfer-function channel as a .etf capture file under the TF subfolder of
 * the configured capture path, turns every .etf file there into a row in the capture list panel,
 * and handles the list's context-menu actions: colour, details, rename, import, text export,
 * save-as and showing the file in Explorer. Each file is a TFSaveFileInfo written with
 * BinaryFormatter, and each row control is named after its file name. ListOfCapture, the panel's
 * control collection and chart series tagged with that name tie the parts together. Capturing
 * writes the file first, then calls LoadCaptureList, then looks up the new row by name, so that
 * order must hold.
 */
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.App.SSQE;

namespace Elite.galnoFen.App
{
    public partial class FormTF : Form
    {
        #region "测量"
        /// <summary>
        /// 抓取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            // Capturing needs a selected measurement channel, and the control is cast to
            // UCTFChannelNew on the next step, so a control of another type would throw
            // InvalidCastException there.
            if (LastSelectedCtrl == null)
            {
                ShowInfoTip("请先选中需要保存数据的测量通道！", 2000, true);
                return;
            }

            UCTFChannelNew selectedCtrl = (UCTFChannelNew)LastSelectedCtrl;
            string filename = selectedCtrl.ChannelTFInfo.Name + ".etf";

            if (string.IsNullOrEmpty(filename))
            {
                ShowInfoTip("抓取失败！通道名称为空！", 2000, true);
                return;
            }
            // The existing file names are read once and every candidate name is checked against
            // this snapshot; Directory.GetFiles throws if the TF folder does not exist yet.
            string[] fileStrings = Directory.GetFiles(GlobalConfig.instance.CapturePath + "\\TF", "*.etf");
            string captureName = "测量结果";
            // The initial identity from the naming rules is used only when the rules switch is on;
            // otherwise the base name stays the fixed default.
            int captureIdentity = m_captureNameRules.InitialAngle;
            if (switchNameRules.Active)
            {
                // With naming rules on, the identity comes from CheckLastCaptureFile applied to
                // the file GetLastFile picks, or stays at InitialAngle when it returns null. The
                // base name becomes rule name + "_" + identity, e.g. "Mic_30".
                string lastFile = GetLastFile(fileStrings);
                if (lastFile != null)
                {
                    captureIdentity = CheckLastCaptureFile(lastFile, m_captureNameRules);
                }
                captureName = m_captureNameRules.Name + "_" + captureIdentity;
            }
            // Suffixes are tried from 1 upward until a name matches no existing file. Without
            // rules the names are "测量结果-1.etf", "-2" and so on, so if -1 and -2 exist the loop
            // stops at 3. With rules the bare name "Mic_30.etf" is tried first, then
            // "Mic_30(1).etf", "Mic_30(2).etf".
            int suffixIndex = 1;
            while (true)
            {
                filename = captureName + "-" + suffixIndex + ".etf";
                if (switchNameRules.Active)
                {
                    if (suffixIndex - 1 == 0)
                        filename = captureName + ".etf";
                    else
                        filename = captureName + "(" + (suffixIndex - 1) + ").etf";
                }
                bool isAccept = true;
                for (int i = 0; i < fileStrings.Length; i++)
                {
                    string loadFileName = Path.GetFileName(fileStrings[i]);
                    if (filename == loadFileName)
                    {
                        isAccept = false;
                        break;
                    }
                }
                if (isAccept)
                {
                    break;
                }
                suffixIndex++;
            }
            // The dB offset registered for this channel name goes to SaveDataToFile. A false
            // result is reported as "no test data" and returns before the list is reloaded or the
            // form changes state.
            int dBOffset = GetDBOffset(selectedCtrl.ChannelTFInfo.Name);
            if (!selectedCtrl.SaveDataToFile(filename, dBOffset))
            {
                ShowInfoTip("暂无测试数据！", 2000, true);
                return;
            }
            // Reloading creates a row for the new file. The Find below works because
            // LoadCaptureList names each new row after its bare file name, which is what filename
            // holds here. The row is then shown by calling its visibility click handler directly.
            LoadCaptureList();

            var savedCapture = ListOfCapture.Find(t => t.Name.Equals(filename));
            // 显示
            savedCapture.pbVisible_Click(null, null);
            // 录制模式 则保存打开页面 关闭测量
            if (GlobalConfig.instance.TF_AutoStopPlay == true)
            {
                // With auto-stop configured, turning the signal switch off after each capture is
                // the only stop step in this method.
                btnSignalSwitch.Active = false;
            }

            // In sound-evaluation mode the user decides whether this capture becomes the objective
            // data. OK copies the saved row's processed compute info into TFComputeInfo, clears
            // the mode and closes the form. Cancel leaves the form open with IsAccessible false.
            if(m_isSoundEvaluation)
            {
                FormSSQEMessage formSSQEMessage = new FormSSQEMessage("是否将该条数据\r\n作为评价客观数据","");
                if (formSSQEMessage.ShowDialog() == DialogResult.OK)
                {
                    this.IsAccessible = true; TFComputeInfo = savedCapture.m_tFProcessedComputeInfo;
                    m_isSoundEvaluation = false;
                    this.Close();
                }
                else
                {
                    this.IsAccessible = false;
                }
            }
        }

        /// <summary>
        /// 装载采集列表
        /// </summary>
        private void LoadCaptureList()
        {
            // GetCaptureList returns null when reading the folder fails and an empty list when
            // there are no files; both leave the panel as it is.
            List<TFSaveFileInfo> captureList = GetCaptureList();
            if (captureList == null)
                return;
            if (captureList.Count <= 0)
                return;

            // i counts rows placed in this pass, 34 px apart (32 px control plus a 2 px gap).
            // LocationYVaule carries the shift taken from a row that is already above the visible
            // top.
            int i = 0;
            int LocationYVaule = 0;
            foreach (TFSaveFileInfo tempItem in captureList)
            {
                UCTFCaptureListNew ucCaptureList = null;
                // Rows are keyed by file name, so a file already shown is only repositioned, never
                // rebuilt. Before a new row is added, scrolling is reset to the top so that i*34
                // is measured from the panel's unscrolled origin.
                if (!(plCapList.Panel.Controls.ContainsKey(tempItem.Filename)))
                {
                    plCapList.Panel.VerticalScroll.Value = 0;
                    plCapList.SetVBarValue = 0;

                    ucCaptureList = new UCTFCaptureListNew();
                    ucCaptureList.Name = tempItem.Filename;
                    ucCaptureList.ChannelName = tempItem.Filename;
                    ucCaptureList.ChannelNo = tempItem.Filename;
                    ucCaptureList.ChannelColor = tempItem.LineColor;
                    // Each new row gets the visibility, Ctrl-select and context-menu handlers that
                    // the chart and menu code rely on.
                    ucCaptureList.MyVisibleChange += new EventHandler(ucCaptureList_MyVisbleChange);
                    ucCaptureList.SetBounds(0, i * 34, 168, 32);
                    ucCaptureList.Parent = plCapList.Panel;
                    ucCaptureList.ContextMenuStrip = muCaptureList;
                    List<TFPointsInfo> pointsInfos;
                    // Files with no stored Fre array and FFTPoint phase values get their frequency
                    // axis rebuilt as bin k × SampleRate / FFTPoint, rounded to 6 decimals. For
                    // 48000 Hz and 4096 points, bin 1 is 11.71875 and bin 2048 is 24000. Other
                    // files use the stored Fre array as it is.
                    if (tempItem.Phase.Length == tempItem.FFTPoint && tempItem.Fre == null)
                    {
                        ucCaptureList.m_tFComputeInfo.TFArray = new float[tempItem.FFTPoint];
                        for (int TFIndex = 0; TFIndex < tempItem.FFTPoint; TFIndex++)
                        {
                            ucCaptureList.m_tFComputeInfo.TFArray[TFIndex] = (float)Math.Round(TFIndex * 1.0 * tempItem.SampleRate / tempItem.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }
                        // Both branches call GetPointsInfo with the same arguments, so the display
                        // points depend only on FFTPoint and SampleRate and not on the stored Fre
                        // array.
                        pointsInfos = TFProcess.Instance.GetPointsInfo(tempItem.FFTPoint, tempItem.SampleRate, 1000, 10);
                    }
                    else
                    {
                        ucCaptureList.m_tFComputeInfo.TFArray = tempItem.Fre;
                        pointsInfos = TFProcess.Instance.GetPointsInfo(tempItem.FFTPoint, tempItem.SampleRate, 1000, 10);
                    }
                    ucCaptureList.m_tFComputeInfo.FrequencyArray = tempItem.Frequency;
                    ucCaptureList.m_tFComputeInfo.CoherenceArray = tempItem.Coherence;
                    ucCaptureList.m_tFComputeInfo.PhaseArray = tempItem.Phase;
                    ucCaptureList.IsCoupling = tempItem.IsCoupling;
                    // The processed lists get one point per pointsInfos entry, pairing its
                    // frequency with the magnitude, phase and coherence values at its Index. Every
                    // Index must be inside the stored arrays.
                    ucCaptureList.m_tFProcessedComputeInfo.Frequency = new List<PointF>();
                    ucCaptureList.m_tFProcessedComputeInfo.Coherence = new List<PointF>();
                    ucCaptureList.m_tFProcessedComputeInfo.Phase = new List<PointF>();
                    ucCaptureList.IsCtrlSelectDelegate += new EventHandler(ucCaptureList_IsCtrlSelectDelegate);
                    int index = 0;
                    //赋值点数
                    ucCaptureList.FrequencyPoint = new float[pointsInfos.Count];
                    foreach (var item in pointsInfos)
                    {
                        ucCaptureList.m_tFProcessedComputeInfo.Frequency.Add(new PointF(item.Frequency, ucCaptureList.m_tFComputeInfo.FrequencyArray[item.Index]));
                        ucCaptureList.m_tFProcessedComputeInfo.Phase.Add(new PointF(item.Frequency, tempItem.Phase[item.Index]));
                        ucCaptureList.m_tFProcessedComputeInfo.Coherence.Add(new PointF(item.Frequency, tempItem.Coherence[item.Index]));
                        ucCaptureList.FrequencyPoint[index] = item.Frequency;
                        index++;
                    }

                    //填充测量通道后置通道名称
                    plCapList.Panel.Controls.Add(ucCaptureList);
                    // The panel and ListOfCapture hold the same row objects. The file's saved
                    // Offset is registered under the row's file name.
                    ListOfCapture.Add(ucCaptureList);
                    AddDBOffset(ucCaptureList.ChannelName, tempItem.Offset);
                    i++;
                }
                else
                {
                    // An existing row already above the top edge keeps its place and sets
                    // LocationYVaule to its Y + 34. Later existing rows go to i*34 plus that
                    // value. For example, a row at Y = -68 followed by another puts the second at
                    // 0*34 - 34 = -34, directly beneath it.
                    ucCaptureList = plCapList.Panel.Controls[tempItem.Filename] as UCTFCaptureListNew;
                    if (ucCaptureList.Location.Y < 0)  //位置不能向上偏移，其余错误情况排序，放在此处可解决问题
                        LocationYVaule = ucCaptureList.Location.Y + 34;
                    else
                    {
                        ucCaptureList.Location = new Point(0, i * 34 + LocationYVaule);
                        i++;
                    }
                }
            }
        }

        #endregion"测量"

        #region  "平滑"
        /// <summary>
        /// 检测FFT点数 并文件打开 做平滑 
        /// </summary>
        private bool CheckFileFFTPoint()
        {
            // Delay calculation needs exactly two visible captures. With any other count the
            // method returns false, and it warns only when the delay switch is on.
            if (ListOfCapture.Count(t => t.IsVisible) != 2)
            {
                if (btnDelayEnable.Active)
                {
                    ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
                }
                return false;
            }
            else
            {
                // The two visible captures are taken in ListOfCapture order. Each file is re-read
                // from the TF folder because FFTPoint is held only in the file data, not on the
                // row.
                List<UCTFCaptureListNew> sltCaptureList = new List<UCTFCaptureListNew>();
                sltCaptureList = ListOfCapture.FindAll(t => t.IsVisible == true);
                // 曲线1获取文件点数
                string filename = Path.Combine(GlobalConfig.instance.CapturePath, "TF", sltCaptureList[0].ChannelName);
                FileStream fsRd = new FileStream(filename, FileMode.Open, FileAccess.Read);
                IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                TFSaveFileInfo deserializedData = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                fsRd.Flush();
                fsRd.Close();
                fsRd.Dispose();
                // 曲线2获取文件点数
                filename = Path.Combine(GlobalConfig.instance.CapturePath, "TF", sltCaptureList[1].ChannelName);
                fsRd = new FileStream(filename, FileMode.Open, FileAccess.Read);
                formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                TFSaveFileInfo deserializedData1 = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                fsRd.Flush();
                fsRd.Close();
                fsRd.Dispose();
                // 判断FTT点数是否相等
                if (deserializedData.FFTPoint != deserializedData1.FFTPoint)
                {
                    ShowInfoTip("曲线长度不一致！", 2000, true);
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// 检查延时计算开关
        /// </summary>
        private void CheckDelayEnable()
        {
            // The switch is enabled with exactly two visible captures. Otherwise it is disabled
            // only when it is not active, so an active switch keeps its enabled state.
            if (ListOfCapture.Count(t => t.IsVisible) == 2)
            {
                btnDelayEnable.Enabled = true; 
            }
            else
            {
                if (!btnDelayEnable.Active)
                {
                    btnDelayEnable.Enabled = false;
                }
            }
        }
        #endregion"平滑"

        #region "文件操作相关"
        /// <summary>
        /// 获取采集列表
        /// </summary>
        public List<TFSaveFileInfo> GetCaptureList()
        {
            // Creating the folder first lets GetFiles run on a fresh install and yield an empty
            // list.
            string tfFolder = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            if (!Directory.Exists(tfFolder))
            {
                Directory.CreateDirectory(tfFolder);
            }
            try
            {
                DirectoryInfo folder = new DirectoryInfo(tfFolder);
                // 根据排序的升降序来对文件的创建日期排序
                FileInfo[] files = folder.GetFiles("*.etf");
                // Files are sorted by creation time, newest first, which sets the order of new
                // rows in the panel.
                Array.Sort(files, (x, y) => y.CreationTime.CompareTo(x.CreationTime));
                List<TFSaveFileInfo> captureList = new List<TFSaveFileInfo>();
                for (int i = 0; i < files.Length; i++)
                {
                    FileStream fsRd = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read);
                    // TFSaveFileBinder resolves the types during deserialization. A file that
                    // throws is skipped by the empty catch. A file that yields another type gives
                    // null from "as", and setting Filename then throws inside the same try, so it
                    // is skipped too.
                    IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new TFSaveFileBinder() };
                    try
                    {
                        TFSaveFileInfo deserializedData = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                        // Filename is overwritten with the name on disk, so a file renamed outside
                        // the program is listed under its current name.
                        deserializedData.Filename = files[i].Name;
                        captureList.Add(deserializedData);
                    }
                    catch { }
                    fsRd.Flush();
                    fsRd.Close();
                    fsRd.Dispose();
                }
                // Only errors outside the per-file try, such as enumerating the folder, reach the
                // outer catch, which logs them and returns null.
                return captureList;
            }
            catch (Exception ex)
            {
                Log.Error("获取采集列表失败GetCaptrueList：" + ex.Message);
                return null;
            }
        }       
        #endregion  "文件操作相关"

        #region  "菜单事件处理"
        /// <summary>
        /// 修改曲线颜色
        /// </summary>
        private void miSetColor_Click(object sender, EventArgs e)
        {
            // 不能在FormClosing事件中序列化文件，文件占用无法保存
            try
            {
                // SourceControl is the row that was right-clicked. Its ChannelNo is the file name
                // inside the TF folder.
                UCTFCaptureListNew uctemp = muCaptureList.SourceControl as UCTFCaptureListNew;
                string filename = GlobalConfig.instance.CapturePath + "\\TF\\" + uctemp.ChannelNo;
                if (!File.Exists(filename))
                {
                    ShowInfoTip("文件不存在！", 2000, true);
                    return;
                }
                //打开颜色面板设置颜色 
                ColorDialog MyDialog = new ColorDialog();
                // A colour is applied only on OK. Chart series are recoloured only when the row is
                // visible, since its series exist only then. They are matched by Tag equal to
                // ChannelNo and iterated over a snapshot.
                DialogResult result = MyDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color color = MyDialog.Color;
                    uctemp.ChannelColor = color;
                    // 右击的文件数据显示在视图上 修改颜色
                    if (uctemp.IsVisible)//已选
                    {
                        foreach (Series series in ChartMagnitude.Series.ToArray())
                            if ((string)series.Tag == uctemp.ChannelNo)
                            {
                                series.Color = color;
                            }
                        foreach (Series series in ChartPhase.Series.ToArray())
                            if ((string)series.Tag == uctemp.ChannelNo)
                            {
                                series.Color = color;
                            }
                    }
                    //修改文件时序列化该类更改数据文件名
                    FileStream fsRd = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    TFSaveFileInfo TFdata = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                    // 更改数据文件名
                    TFdata.Filename = uctemp.ChannelNo;
                    //设置颜色列表选中选项，删除设置列表颜色
                    TFdata.LineColor = color;
                    fsRd.Flush();
                    fsRd.Close();
                    fsRd.Dispose();
                    FileStream fsWt = new FileStream(filename, FileMode.Open, FileAccess.Write);
                    formatterRead.Serialize(fsWt, TFdata);
                    fsWt.Flush();
                    fsWt.Close();
                    fsWt.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormTF.cs/miSetColor_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// 详细信息显示菜单Click
        /// </summary>
        private void miDetail_Click(object sender, EventArgs e)
        {
                try
                {
                    // The details dialog reads the file itself instead of using the row's data, so
                    // it shows what is stored on disk.
                    UCTFCaptureListNew uctemp = muCaptureList.SourceControl as UCTFCaptureListNew;
                    string filename = GlobalConfig.instance.CapturePath + "\\TF\\" + uctemp.ChannelNo;
                    if (!File.Exists(filename))
                    {
                        ShowInfoTip("文件不存在！", 2000, true);
                        return;
                    }
                    FileStream fsRd = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    TFSaveFileInfo deserializedData = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                    deserializedData.Filename = uctemp.ChannelNo;
                    fsRd.Flush();
                    fsRd.Close();
                    fsRd.Dispose();

                    SmaartFileInfo sInfo = new SmaartFileInfo();
                    // Averaged captures show only date, sample rate, FFT size and version. Other
                    // captures add window, delay, averaging speed, offset, device and channels.
                    if (deserializedData.IsAverage)
                    {
                        sInfo.FileName = Path.GetFileNameWithoutExtension(uctemp.ChannelName);
                        sInfo.LineColor = deserializedData.LineColor;
                        sInfo.FileComment = deserializedData.Remark;
                        sInfo.DetailInfo = "日期：" + deserializedData.CreateTime.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine +
                            string.Format("采样率：{0}{1}", deserializedData.SampleRate, Environment.NewLine) +
                            "FFT：" + EnumHelper.GetFFText(deserializedData.FFTPoint) + Environment.NewLine +
                            "版本：" + deserializedData.VersionInfo + Environment.NewLine;
                    }
                    else
                    {
                        string avgString;
                        // The stored Average string maps "500" to fast, "3000" to medium and
                        // "10000" to slow; any other value shows an empty averaging entry.
                        switch (deserializedData.Average)
                        {
                            case "500":
                                avgString = "快";
                                break;
                            case "3000":
                                avgString = "中";
                                break;
                            case "10000":
                                avgString = "慢";
                                break;
                            default:
                                avgString = string.Empty;
                                break;
                        }
                        sInfo.FileName = Path.GetFileNameWithoutExtension(uctemp.ChannelName);
                        sInfo.LineColor = deserializedData.LineColor;
                        sInfo.FileComment = deserializedData.Remark;
                        sInfo.DetailInfo = "日期：" + deserializedData.CreateTime.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine +
                            string.Format("采样率：{0}{1}", deserializedData.SampleRate, Environment.NewLine) +
                            "FFT：" + EnumHelper.GetFFText(deserializedData.FFTPoint) + Environment.NewLine +
                            "窗：" + deserializedData.Window + Environment.NewLine +
                            string.Format("延时：{0}{1}", deserializedData.Delay, Environment.NewLine) +
                            "平均：" + avgString + Environment.NewLine +
                            string.Format("幅度补偿：{0}{1}", deserializedData.Offset, Environment.NewLine) +
                            "设备：" + deserializedData.SoundDevice + Environment.NewLine +
                            "测量通道：" + deserializedData.MeasureChannel + Environment.NewLine +
                            "参考通道：" + deserializedData.RefChannel + Environment.NewLine +
                            "版本：" + deserializedData.VersionInfo + Environment.NewLine;
                    }
                    DlgRTADetailInfo frm = new DlgRTADetailInfo();
                    frm.SetTFDetailInfo(sInfo);
                    frm.ShowDialog();
                    // The row's display state is restored after the modal dialog closes.
                    uctemp.Recover(true);
                }
                catch (Exception ex)
                {
                    Log.Error("查看详细信息失败 miDetail_Click：" + ex.Message);
                    ShowInfoTip(ex.Message, 2000, true);
                }
        }

        /// <summary>
        /// 重命名菜单Click
        /// </summary>
        private void miRename_Click(object sender, EventArgs e)
        {
                // A row that is shown on the chart cannot be renamed. The series with this row's
                // Tag are removed from both charts and its entries dropped from
                // ListOfSelectedCapture, iterating over snapshots so the collections can change
                // inside the loops.
                UCTFCaptureListNew uc = muCaptureList.SourceControl as UCTFCaptureListNew;
                if (uc.IsVisible)
                {
                    Forms.MessageForm.Show("数据正在显示，无法重命名！",false);
                    return;
                }
                foreach (Series series in ChartMagnitude.Series.ToArray())
                    if ((string)series.Tag == uc.ChannelNo)
                    {
                        series.Points.Clear();
                        ChartMagnitude.Series.Remove(series);
                        uc.IsVisible = false;
                    }
                foreach (Series series in ChartPhase.Series.ToArray())
                    if ((string)series.Tag == uc.ChannelNo)
                    {
                        series.Points.Clear();
                        ChartPhase.Series.Remove(series);
                        uc.IsVisible = false;
                    }

                // 删除选中的采集数据
                foreach (var item in ListOfSelectedCapture.ToArray())
                {
                    if(item.ChannelNo== uc.ChannelNo)
                    {
                        ListOfSelectedCapture.RemoveAll(t => t.ChannelNo == uc.ChannelNo);
                    }
                }
                uc.CapturePath = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                // The rename dialog receives the current full path. On OK the file is moved within
                // the same folder to the new name plus ".etf".
                string tempFileName = uc.CapturePath + "\\" + uc.ChannelName; //临时文件名
                Elite.galnoFen.App.TF.FormTFRename frmReName = new Elite.galnoFen.App.TF.FormTFRename(tempFileName);
                if (frmReName.ShowDialog() == DialogResult.OK)
                {
                    string destFileName = uc.CapturePath + "\\" + frmReName.ReName + ".etf"; //目标文件名
                    //重命名系统文件文件名
                    try
                    {
                        // If File.Move fails, the message is shown and the row keeps its old
                        // names, so it still matches the file on disk.
                        File.Move(tempFileName, destFileName);
                    }
                    catch (Exception ex)
                    {
                        Forms.MessageForm.Show(ex.Message, false);
                        return;
                    }
                    // ChannelName drops the extension, while ChannelNo and Name keep ".etf". Name
                    // must equal the file name because LoadCaptureList finds existing rows by that
                    // control key, and a mismatch would add a duplicate row.
                    uc.ChannelName = frmReName.ReName;
                    uc.ChannelNo = frmReName.ReName + ".etf";
                    uc.Name = frmReName.ReName + ".etf";
            }
        }

        /// <summary>
        /// 导入数据菜单Click
        /// </summary>
        private void miImportData_Click(object sender, EventArgs e)
        {
            // Several files can be chosen, and each is copied into the TF folder rather than
            // opened in place.
            OpenFileDialog sourceDlg = new OpenFileDialog();
            sourceDlg.Multiselect = true;
            sourceDlg.Filter = "trf files (*.etf)|*.etf";
            sourceDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (sourceDlg.ShowDialog() == DialogResult.Cancel)
                return;
            try
            {
                string destFilePath = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                if (!Directory.Exists(destFilePath))
                {
                    Directory.CreateDirectory(destFilePath);
                }
                // Each file is copied as name-N.etf with the first free N from 1, e.g. "room.etf"
                // becomes "room-2.etf" when "room-1.etf" exists. The folder is listed again for
                // every file, so two imports with the same name get different suffixes.
                foreach (string trfFilePath in sourceDlg.FileNames)
                {
                    string fileName = Path.GetFileNameWithoutExtension(trfFilePath);
                    string[] fileStrings = Directory.GetFiles(destFilePath, "*.etf");
                    int suffixIndex = 1;
                    string loadFileName;
                    while (true)
                    {
                        loadFileName = fileName + "-" + suffixIndex + ".etf";
                        bool isAccept = true;
                        for (int i = 0; i < fileStrings.Length; i++)
                        {
                            string sourceFileName = Path.GetFileName(fileStrings[i]);
                            if (loadFileName == sourceFileName)
                            {
                                isAccept = false;
                                break;
                            }
                        }
                        if (isAccept)
                        {
                            break;
                        }
                        suffixIndex++;
                    }
                    File.Copy(trfFilePath, Path.Combine(destFilePath, loadFileName));
                }
                // The list is reloaded once after all copies. If one copy throws, the files
                // already copied stay and the error is only logged.
                LoadCaptureList();
            }
            catch (Exception ex)
            {
                Log.Error(String.Format("导入数据失败 FormTF.cs/miImportData_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// 导出数据菜单Click
        /// </summary>
        private void miExportData_Click(object sender, EventArgs e)
        {
            // Only rows with Selected set are exported, and at least one is required before the
            // folder dialog opens.
            if (ListOfCapture.Count(a => a.Selected == true) == 0)
            {
                ShowInfoTip("请选择需要导出曲线的文件！", 2000, true);
                return;
            }
            if (dlgFolder.ShowDialog() != DialogResult.OK)
                return;          
            try
            {
                foreach (UCTFCaptureListNew uctemp in ListOfCapture)
                {
                    if (!uctemp.Selected)
                    {
                        continue;
                    }
                    string filename = GlobalConfig.instance.CapturePath + "\\TF\\" + uctemp.ChannelNo;
                    if (!File.Exists(filename))
                    {
                        // A missing file ends the whole export at that point; rows after it are
                        // not written.
                        ShowInfoTip("文件" + uctemp.ChannelNo + "不存在！", 2000, true);
                        return;
                    }
                    FileStream fsRd = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    TFSaveFileInfo deserializedData = formatterRead.Deserialize(fsRd) as TFSaveFileInfo;
                    deserializedData.Filename = uctemp.ChannelNo;
                    TFComputeInfo computeInfo = new TFComputeInfo();
                    // The frequency axis is rebuilt the same way as in LoadCaptureList when phase
                    // has FFTPoint values. Otherwise the stored Fre array is copied.
                    if (deserializedData.FFTPoint == deserializedData.Phase.Length)
                    {
                        computeInfo.TFArray = new float[deserializedData.FFTPoint];
                        for (int TFIndex = 0; TFIndex < deserializedData.FFTPoint; TFIndex++)
                        {
                            computeInfo.TFArray[TFIndex] = (float)Math.Round(TFIndex * 1.0 * deserializedData.SampleRate / deserializedData.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        computeInfo.TFArray = new float[deserializedData.Fre.Length];
                        Array.Copy(deserializedData.Fre, computeInfo.TFArray, deserializedData.Fre.Length);
                    }
                    computeInfo.FrequencyArray = new float[deserializedData.Frequency.Length];
                    computeInfo.PhaseArray = new float[deserializedData.Phase.Length];
                    computeInfo.CoherenceArray = new float[deserializedData.Coherence.Length];
                    
                    Array.Copy(deserializedData.Frequency, computeInfo.FrequencyArray, deserializedData.Frequency.Length);
                    Array.Copy(deserializedData.Phase,computeInfo.PhaseArray, deserializedData.Phase.Length);
                    Array.Copy(deserializedData.Coherence,computeInfo.CoherenceArray, deserializedData.Coherence.Length);
                    // The arrays are copies of the file data, and SmoothProcessed is applied to
                    // them before writing, so the text holds smoothed values.
                    computeInfo = SmoothProcessed(computeInfo);
                    fsRd.Flush();
                    fsRd.Close();
                    fsRd.Dispose();

                    // The text file keeps the capture's base name with a .txt extension in the
                    // chosen folder. File.Create overwrites an existing file of that name.
                    string savePath = dlgFolder.SelectedPath + "\\" + uctemp.ChannelNo; //目标文件名
                    savePath = Path.ChangeExtension(savePath, ".txt");


                    //保存数据到目标文件
                    FileStream fs = File.Create(savePath);
                    StreamWriter w = new StreamWriter(fs);
                    //写入表头字符
                    w.WriteLine("Frequency (Hz)\tMagnitude (dB)\tPhase (degrees)\tCoherence");

                    // Rows go out tab-separated. Frequencies of zero or below, such as bin 0, are
                    // skipped, and the loop ends at the first frequency above half the sample
                    // rate. With the rebuilt axis for 48000 Hz and 4096 points, bins 1 to 2048 are
                    // written, from 11.718750 to 24000.000000.
                    for (int i = 0; i < computeInfo.TFArray.Length; i++)
                    {
                        if (computeInfo.TFArray[i] > deserializedData.SampleRate/2)
                            break;
                        if (computeInfo.TFArray[i] <= 0)
                            continue;
                        w.WriteLine(computeInfo.TFArray[i].ToString("F6") + "\t" + computeInfo.FrequencyArray[i].ToString("F2") + "\t" + computeInfo.PhaseArray[i].ToString("F2") + "\t" + computeInfo.CoherenceArray[i].ToString("F2"));   
                    }

                    w.Close();
                    w.Dispose();
                    fs.Close();

                    // Each exported row's display state is restored as soon as its file is
                    // written.
                    uctemp.Recover(true);
                }               
            }
            catch (Exception ex)
            {
                Log.Error("导出数据失败 miExportData_Click：" + ex.Message);
                ShowInfoTip(ex.Message, 2000, true);
                this.ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// 另存为菜单Click
        /// </summary>
        private void miSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgSaveFile = new SaveFileDialog();

            dlgSaveFile.Filter = "trf files (*.etf)|*.etf";
            dlgSaveFile.InitialDirectory = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            dlgSaveFile.FilterIndex = 2;
            dlgSaveFile.RestoreDirectory = true;
            if (!Directory.Exists(dlgSaveFile.InitialDirectory))
            {
                Directory.CreateDirectory(dlgSaveFile.InitialDirectory);
            }
            UCTFCaptureListNew uctemp = muCaptureList.SourceControl as UCTFCaptureListNew;
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                string saveFileName = dlgSaveFile.FileName;
                // SaveDataToFileAS receives the bare source file name and the full target path. A
                // false result returns before the reload and before the row is restored.
                string sourceFileName = uctemp.ChannelNo;

                if (!SaveDataToFileAS(sourceFileName, saveFileName))
                {
                    return;
                }
                // GetCaptureList scans only the TF folder, so the reload lists the new file only
                // when it was saved there.
                LoadCaptureList();
            }
            uctemp.Recover(true);
        }

        /// <summary>
        /// 文件位置菜单Click
        /// </summary>
        private void miFileLocation_Click(object sender, EventArgs e)
        {
            UCTFCaptureListNew uc = muCaptureList.SourceControl as UCTFCaptureListNew;
            // Explorer's "/e,/select," arguments open the TF folder with the quoted capture file
            // highlighted.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            info.Arguments = "/e,/select,\"" + GlobalConfig.instance.CapturePath + "\\TF\\" + uc.ChannelNo + "\"";
            System.Diagnostics.Process.Start(info);
            uc.Recover(true);
        }
        #endregion"菜单事件处理"
    }
}
