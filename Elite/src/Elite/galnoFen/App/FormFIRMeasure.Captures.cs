/*
 * Manages the transfer-function capture files kept as .etf files in the TF folder under the
 * configured capture path, and shows each one as a row control in the capture list panel.
 * GetCaptureList reads and deserializes every file, and LoadCaptureList turns the records into
 * UCTFCaptureListNew rows, tracked in ListOfCapture, with raw and sampled magnitude, phase and
 * coherence data. The context-menu handlers act on the right-clicked row
 * (muCaptureList.SourceControl) or on the rows flagged Selected, and then edit, copy, move, export
 * or delete the files on disk. Handlers that add or remove files call LoadCaptureList again so the
 * panel rows and ListOfCapture match the folder contents. CheckDelayEnable and CheckFileFFTPoint
 * only allow delay calculation when exactly two rows are displayed and their files have the same
 * FFT point count.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App
{
    public partial class FormFIRMeasure : Form
    {
        /// <summary>
        /// 将列表中的文件加载进界面
        /// </summary>
        void LoadCaptureList()
        {
            // A null result means reading the folder failed, and an empty list means no readable
            // files. In both cases the existing rows are left as they are.
            List<TFSaveFileInfo> list = GetCaptureList();
            if (list == null)//列表为空
                return;
            if (list.Count <= 0)//列表为空
                return;

            // nYPos counts the rows placed so far at a 34-pixel pitch. nIndexMove carries a
            // vertical shift taken from rows that are scrolled above the visible area.
            int nYPos = 0;
            int nIndexMove = 0;
            foreach (TFSaveFileInfo item in list)
            {
                //遍历到的文件没有在界面中加载，则加载进界面中
                UCTFCaptureListNew nrListTFProcessor = null;
                // Rows are keyed by control Name, which is the file name. A file that already has
                // a row is only repositioned and is never rebuilt, so a second load does not
                // duplicate rows.
                if (!plCapList.Panel.Controls.ContainsKey(item.Filename))
                {
                    // The scroll position is reset before a new row is placed, so the Y value
                    // worked out from nYPos is measured from the top of the list and not from the
                    // scrolled view.
                    plCapList.Panel.VerticalScroll.Value = 0;
                    plCapList.SetVBarValue = 0;

                    //控件不存在则创建
                    nrListTFProcessor = new UCTFCaptureListNew();
                    nrListTFProcessor.Name = item.Filename;
                    nrListTFProcessor.ChannelName = item.Filename;
                    nrListTFProcessor.ChannelNo = item.Filename;
                    nrListTFProcessor.ChannelColor = item.LineColor;
                    nrListTFProcessor.MyVisibleChange += this.ucCaptureList_MyVisbleChange;//添加MyVisibleChange事件
                    // Each row is 32 pixels high on a 34-pixel pitch, which leaves a 2-pixel gap.
                    // For example, the third new row (nYPos 2) is placed at Y = 68.
                    nrListTFProcessor.SetBounds(0, nYPos * 34, 168, 32);
                    nrListTFProcessor.Parent = plCapList.Panel;
                    nrListTFProcessor.ContextMenuStrip = this.muCaptureList;
                    List<TFPointsInfo> points;
                    // When the file stores no frequency axis but has one phase value per FFT bin,
                    // the axis is rebuilt from the bin spacing. Otherwise the stored Fre array is
                    // used as it stands. The sampled points are requested with the same arguments
                    // on both paths.
                    if (item.Phase.Length == item.FFTPoint && item.Fre == null)
                    {
                        nrListTFProcessor.m_tFComputeInfo.TFArray = new float[item.FFTPoint];
                        for (int i = 0; i < item.FFTPoint; ++i)
                        {
                            // Bin i maps to i * SampleRate / FFTPoint Hz, rounded to six decimals
                            // with midpoint values rounded away from zero. For example, SampleRate
                            // 48000 and FFTPoint 1024 give 46.875 Hz for i = 1 and 0 Hz for i = 0.
                            nrListTFProcessor.m_tFComputeInfo.TFArray[i] = (float)Math.Round((i * 1.0 * item.SampleRate) / item.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }

                        points = TFProcess.Instance.GetPointsInfo(item.FFTPoint, item.SampleRate, 1000f, 10);
                    }
                    else
                    {
                        nrListTFProcessor.m_tFComputeInfo.TFArray = item.Fre;

                        points = TFProcess.Instance.GetPointsInfo(item.FFTPoint, item.SampleRate, 1000f, 10);
                    }
                    // FrequencyArray holds the per-bin values that the export writes in the
                    // Magnitude (dB) column, so it is not an axis despite its name.
                    nrListTFProcessor.m_tFComputeInfo.FrequencyArray = item.Frequency;
                    nrListTFProcessor.m_tFComputeInfo.CoherenceArray = item.Coherence;
                    nrListTFProcessor.m_tFComputeInfo.PhaseArray = item.Phase;
                    nrListTFProcessor.IsCoupling = item.IsCoupling;
                    nrListTFProcessor.m_tFProcessedComputeInfo.Frequency = new List<PointF>();
                    nrListTFProcessor.m_tFProcessedComputeInfo.Coherence = new List<PointF>();
                    nrListTFProcessor.m_tFProcessedComputeInfo.Phase = new List<PointF>();
                    nrListTFProcessor.IsCtrlSelectDelegate += ucCaptureList_IsCtrlSelectDelegate;//委托事件订阅
                    // Each sampled point pairs its frequency with the values at point.Index in the
                    // magnitude, phase and coherence arrays. Every Index must therefore be within
                    // the length of all three arrays, or the load throws. FrequencyPoint keeps the
                    // sampled frequencies in the same order.
                    int index = 0;
                    nrListTFProcessor.FrequencyPoint = new float[points.Count];
                    foreach (TFPointsInfo point in points)
                    {
                        nrListTFProcessor.m_tFProcessedComputeInfo.Frequency.Add(new PointF(point.Frequency, nrListTFProcessor.m_tFComputeInfo.FrequencyArray[point.Index]));
                        nrListTFProcessor.m_tFProcessedComputeInfo.Phase.Add(new PointF(point.Frequency, item.Phase[point.Index]));
                        nrListTFProcessor.m_tFProcessedComputeInfo.Coherence.Add(new PointF(point.Frequency, item.Coherence[point.Index]));

                        nrListTFProcessor.FrequencyPoint[index] = point.Frequency;
                        index++;
                    }
                    plCapList.Panel.Controls.Add(nrListTFProcessor);//panelCapList的子容器中动态添加控件
                    this.ListOfCapture.Add(nrListTFProcessor);


                    // The file's stored amplitude offset is passed on under the row's ChannelName,
                    // which at this point is the file name including its extension.
                    AddDBOffset(nrListTFProcessor.ChannelName, item.Offset);

                    ++nYPos;
                }
                else//已经加载进界面
                {
                    // The existing row is found by the file name used as its control key.
                    nrListTFProcessor = plCapList.Panel.Controls[item.Filename] as UCTFCaptureListNew;
                    // A row with a negative Y is scrolled above the view and is not moved. Its Y +
                    // 34 becomes the shift added to later rows. For example, a row at Y = -68 sets
                    // the shift to -34, so the next placed row with nYPos 0 lands at Y = -34.
                    if (nrListTFProcessor.Location.Y < 0)
                    {
                        nIndexMove = nrListTFProcessor.Location.Y + 34;
                    }
                    else//在可视区域有效
                    {
                        // Rows that are in view are packed down the list in file order, with any
                        // shift from scrolled-off rows applied.
                        nrListTFProcessor.Location = new Point(0, nYPos * 34 + nIndexMove);
                        ++nYPos;
                    }
                }
            }
        }

        /// <summary>
        /// 检查通道测量文件的FFT点数是否一致
        /// </summary>
        bool CheckFileFFTPoint()
        {
            //波形未选择两个
            if (ListOfCapture.Count(t => t.IsVisible) != 2)
            {
                // The tip is shown only when delay calculation is already switched on. Either way
                // the check fails unless exactly two rows are displayed.
                if (btnDelayEnable.Active)
                    ShowInfoTip("请注意\"延时计算\"开启条件!", 2000, true);
                return false;
            }

            //文件全路径
            List<UCTFCaptureListNew> items = new List<UCTFCaptureListNew>();
            // The first two displayed rows in ListOfCapture order are compared. Their ChannelName
            // is used as the file name inside the TF folder.
            items = ListOfCapture.FindAll(t => t.IsVisible == true);//待比较的数据
            string fullName = Path.Combine(GlobalConfig.instance.CapturePath, "TF", items[0].ChannelName);
            FileStream fs = new FileStream(fullName, FileMode.Open, FileAccess.Read);
            IFormatter formatter = new BinaryFormatter();
            // The first reader stream is closed before the second file is opened, so at most one
            // file is held open at a time.
            TFSaveFileInfo File1 = formatter.Deserialize(fs) as TFSaveFileInfo;

            fs.Flush();
            fs.Close();
            fs.Dispose();

            fullName = Path.Combine(GlobalConfig.instance.CapturePath, "TF", items[1].ChannelName);
            fs = new FileStream(fullName, FileMode.Open, FileAccess.Read);
            formatter = new BinaryFormatter();
            TFSaveFileInfo File2 = formatter.Deserialize(fs) as TFSaveFileInfo;

            fs.Flush();
            fs.Close();
            fs.Dispose();

            //文件N个值不一致
            if (File1.FFTPoint != File2.FFTPoint)
            {
                ShowInfoTip("曲线长度不一致！", 2000);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查是否满足延时计算开启条件
        /// </summary>
        void CheckDelayEnable()
        {
            //波形选择两个
            if (ListOfCapture.Count(t => t.IsVisible) == 2)
            {
                // Exactly two displayed rows enable the delay button.
                this.btnDelayEnable.Enabled = true;
            }
            else//未满足延时计算开启条件
            {
                // With any other count, the button is disabled only when it is not active. An
                // active delay button stays enabled so it can still be switched off.
                if (!btnDelayEnable.Active)
                    this.btnDelayEnable.Enabled = false;
            }
        }

        /// <summary>
        /// 加载波形列表
        /// </summary>
        /// <returns></returns>
        public List<TFSaveFileInfo> GetCaptureList()
        {
            string pathTf = Path.Combine(GlobalConfig.instance.CapturePath, "TF");

            // A missing TF folder is created, so a first run returns an empty list and not null.
            if (!Directory.Exists(pathTf))
            {
                Directory.CreateDirectory(pathTf);
            }

            try
            {
                DirectoryInfo dir = new DirectoryInfo(pathTf);
                FileInfo[] files = dir.GetFiles("*.etf");
                // Files are sorted by creation time with the newest first. LoadCaptureList then
                // places new rows in this order, so the newest capture appears at the top.
                Array.Sort(files, delegate (FileInfo x, FileInfo y) { return y.CreationTime.CompareTo(x.CreationTime); });
                List<TFSaveFileInfo> list = new List<TFSaveFileInfo>();
                for (int i = 0; i < files.Length; ++i)
                {
                    FileStream fs = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read);
                    // This formatter uses TFSaveFileBinder to resolve the serialized types, which
                    // the other readers in this class do not set.
                    IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                    try
                    {
                        TFSaveFileInfo info = formatter.Deserialize(fs) as TFSaveFileInfo;
                        // Filename is overwritten with the real name on disk, so the row key
                        // matches the file even if the file was renamed or copied after it was
                        // saved.
                        info.Filename = files[i].Name;
                        // A file that fails to deserialize, or that yields a non-TFSaveFileInfo
                        // result (null after the cast, so setting Filename throws), is skipped by
                        // the empty catch. The rest of the folder still loads.
                        list.Add(info);
                    }
                    catch
                    {
                        //补偿值文件空或有问题
                    }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }

                return list;
            }
            catch (Exception ex)
            {
                //忽略加载异常
                Log.Error("获取采集列表失败GetCaptrueList：" + ex.Message);
                // Only failures outside the per-file loop, such as listing the folder, reach this
                // point. They return null, which callers treat as an empty list.
                return null;
            }
        }

        #region 波形列表左对齐右键菜单

        /// <summary>
        /// 更改颜色
        /// </summary>
        private void miSetColor_Click(object sender, EventArgs e)
        {
            try
            {
                // SourceControl is the row the context menu was opened on.
                UCTFCaptureListNew nrList = this.muCaptureList.SourceControl as UCTFCaptureListNew;//右击的波形

                //保存文件名
                string strOriginalName = GlobalConfig.instance.CapturePath + @"\TF\" + nrList.ChannelNo;
                //文件不存在
                if (!File.Exists(strOriginalName))
                {
                    ShowInfoTip("文件不存在！", 2000);
                    return;
                }

                ColorDialog MyDialog = new ColorDialog();
                DialogResult result = MyDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color color = MyDialog.Color;
                    nrList.ChannelColor = color;
                    // Chart series are matched through their Tag, which holds the row's ChannelNo.
                    // Only displayed rows have series, so hidden rows only get the control color
                    // and the file update.
                    if (nrList.IsVisible == true)//已显示
                    {
                        foreach (Series item in ChartMagnitude.Series.ToArray())
                        {
                            //查找到对应的显示波形
                            if ((string)item.Tag == nrList.ChannelNo)
                                item.Color = color;
                        }

                        foreach (Series item in ChartPhase.Series.ToArray())
                        {
                            //查找到对应的显示波形
                            if ((string)item.Tag == nrList.ChannelNo)
                                item.Color = color;
                        }
                    }

                    // The new color is also saved to the file: the record is read, LineColor is
                    // replaced, and the record is serialized back to the same path. The read
                    // stream is closed first, so the file is not open twice.
                    FileStream fs = new FileStream(strOriginalName, FileMode.Open, FileAccess.Read);

                    IFormatter formatter = new BinaryFormatter();
                    TFSaveFileInfo info = formatter.Deserialize(fs) as TFSaveFileInfo;
                    info.Filename = nrList.ChannelNo;
                    info.LineColor = color;

                    fs.Flush();
                    fs.Close();
                    fs.Dispose();

                    FileStream fs1 = new FileStream(strOriginalName, FileMode.Open, FileAccess.Write);

                    formatter.Serialize(fs1, info);

                    fs1.Flush();
                    fs1.Close();
                    fs1.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormFIRMeasure.cs/miSetColor_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// 查看历史通道信息
        /// </summary>
        private void miDetail_Click(object sender, EventArgs e)
        {
            try
            {
                UCTFCaptureListNew nrList = this.muCaptureList.SourceControl as UCTFCaptureListNew;

                //保存文件名
                string strOriginalName = GlobalConfig.instance.CapturePath + @"\TF\" + nrList.ChannelNo;

                if (!File.Exists(strOriginalName))
                {
                    ShowInfoTip("文件不存在！", 2000);
                    return;
                }

                FileStream fs = new FileStream(strOriginalName, FileMode.Open, FileAccess.Read);
                IFormatter formatter = new BinaryFormatter();
                TFSaveFileInfo info = formatter.Deserialize(fs) as TFSaveFileInfo;
                info.Filename = nrList.ChannelNo;

                fs.Flush();
                fs.Close();
                fs.Dispose();

                SmaartFileInfo TFdetail = new SmaartFileInfo(); ;
                // Files produced by averaging show only date, sample rate, FFT size and version.
                // Other files add window, delay, averaging, offset, device and channel details.
                if (info.IsAverage == true)
                {
                    TFdetail.FileName = Path.GetFileNameWithoutExtension(nrList.ChannelName);
                    TFdetail.LineColor = info.LineColor;
                    TFdetail.FileComment = info.Remark;
                    TFdetail.DetailInfo = "日期：" + info.CreateTime.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine +
                        string.Format("采样率：{0}{1}", info.SampleRate, Environment.NewLine) +
                        "FFT：" + EnumHelper.GetFFText(info.FFTPoint) + Environment.NewLine +
                        "版本：" + info.VersionInfo + Environment.NewLine;
                }
                else
                {
                    string strAvg;
                    // The stored Average string is shown as one of three labels for the three
                    // listed values. Any other value shows an empty label.
                    switch (info.Average)
                    {
                        case "500":
                            strAvg = "快";
                            break;
                        case "3000":
                            strAvg = "中";
                            break;
                        case "10000":
                            strAvg = "慢";
                            break;
                        default:
                            strAvg = string.Empty;
                            break;
                    }
                    TFdetail.FileName = Path.GetFileNameWithoutExtension(nrList.ChannelName);
                    TFdetail.LineColor = info.LineColor;
                    TFdetail.FileComment = info.Remark;
                    TFdetail.DetailInfo = "日期：" + info.CreateTime.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine +
                        string.Format("采样率：{0}{1}", info.SampleRate, Environment.NewLine) +
                        "FFT：" + EnumHelper.GetFFText(info.FFTPoint) + Environment.NewLine +
                        "窗：" + info.Window + Environment.NewLine +
                        string.Format("延时：{0}{1}", info.Delay, Environment.NewLine) +
                        "平均：" + strAvg + Environment.NewLine +
                        string.Format("幅度补偿：{0}{1}", info.Offset, Environment.NewLine) +
                        "设备：" + info.SoundDevice + Environment.NewLine +
                        "测量通道：" + info.MeasureChannel + Environment.NewLine +
                        "参考通道：" + info.RefChannel + Environment.NewLine +
                        "版本：" + info.VersionInfo + Environment.NewLine;
                }
                DlgRTADetailInfo Dlg = new DlgRTADetailInfo();
                Dlg.SetTFDetailInfo(TFdetail);
                Dlg.ShowDialog();
                //恢复列表左侧
                nrList.Recover(true);
            }
            catch (Exception ex)
            {
                Log.Error("查看详细信息失败 miDetail_Click：" + ex.Message);
                ShowInfoTip(ex.Message, 2000);
            }
        }

        /// <summary>
        /// 重命名右键菜单
        /// </summary>
        private void miRename_Click(object sender, EventArgs e)
        {
            UCTFCaptureListNew uc = this.muCaptureList.SourceControl as UCTFCaptureListNew;//右击的波形
            // A displayed capture cannot be renamed. The handler stops here before touching the
            // charts or the file.
            if (uc.IsVisible)//已显示
            {
                //提示
                Elite.galnoFen.App.Forms.MessageForm.Show("数据正在显示，无法重命名！", false);
                return;
            }

            // Any chart series still tagged with this ChannelNo are cleared and removed from both
            // charts, and the row is marked hidden, so nothing keeps pointing at the old file
            // name.
            foreach (Series item in ChartMagnitude.Series.ToArray())
            {
                //查找到对应的显示波形
                if ((string)item.Tag == uc.ChannelNo)
                {
                    item.Points.Clear();
                    ChartMagnitude.Series.Remove(item);
                    uc.IsVisible = false;
                }
            }

            foreach (Series item in ChartPhase.Series.ToArray())
            {
                //查找到对应的显示波形
                if ((string)item.Tag == uc.ChannelNo)
                {
                    item.Points.Clear();
                    ChartPhase.Series.Remove(item);
                    uc.IsVisible = false;
                }
            }

            // The row is taken out of ListOfSelectedCapture by ChannelNo before the file name
            // changes. miHide later matches rows by that name.
            foreach (UCTFCaptureListNew item in ListOfSelectedCapture.ToArray())
            {
                if (item.ChannelNo == uc.ChannelNo)
                    ListOfSelectedCapture.RemoveAll(t => t.ChannelNo == uc.ChannelNo);
            }

            uc.CapturePath = Path.Combine(GlobalConfig.instance.CapturePath, "TF");

            string pathOriginal = uc.CapturePath + @"\" + uc.ChannelName;
            FormTFRename dlg = new FormTFRename(pathOriginal);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The new name always gets the .etf extension. For example, entering "A" moves the
                // file to "A.etf" in the TF folder.
                string pathSave = uc.CapturePath + @"\" + dlg.ReName + ".etf";
                try
                {
                    File.Move(pathOriginal, pathSave);
                }
                catch (Exception ex)
                {
                    // If the move fails, for example because the target already exists, the error
                    // is shown and the row keeps its old names.
                    Elite.galnoFen.App.Forms.MessageForm.Show(ex.Message, false);
                    return;
                }
                // ChannelName is set without the extension, while ChannelNo and the control Name
                // include it. Name must match the file name so that LoadCaptureList finds this row
                // again by key.
                uc.ChannelName = dlg.ReName;
                uc.ChannelNo = dlg.ReName + ".etf";
                uc.Name = dlg.ReName + ".etf";
            }
        }

        /// <summary>
        /// 导入曲线右键菜单
        /// </summary>
        private void miImportData_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "trf files (*.etf)|*.etf";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (ofd.ShowDialog() == DialogResult.Cancel) return;

            try
            {
                string path = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                foreach (string sFilePath in ofd.FileNames)
                {
                    // Imported files always get a numeric suffix, and the first free number is
                    // chosen. For example, importing "room.etf" when "room-1.etf" already exists
                    // in the TF folder produces "room-2.etf".
                    string name = Path.GetFileNameWithoutExtension(sFilePath);
                    //判断是否存在重复命名的文件
                    string[] files = Directory.GetFiles(path, "*.etf");
                    int result = 1;
                    string destName;
                    while (true)
                    {
                        destName = name + "-" + result + ".etf";
                        bool flagEqual = false;
                        for (int i = 0; i < files.Length; ++i)
                        {
                            string destFile = Path.GetFileName(files[i]);
                            if (destName == destFile)
                            {
                                flagEqual = true;
                                break;
                            }
                        }
                        if (!flagEqual) break;
                        ++result;
                    }

                    File.Copy(sFilePath, Path.Combine(path, destName));//复制文件到捕获目录
                }
                // A single reload after all copies adds rows for the new files. Rows for existing
                // files are only repositioned.
                LoadCaptureList();//导入完成加载
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("导入数据失败 FormFIRMeasure.cs/miImportData_Click() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// 导出曲线
        /// </summary>
        private void miExportData_Click(object sender, EventArgs e)
        {
            // Export works on rows flagged Selected, not on the right-clicked row.
            if (ListOfCapture.Count(a => a.Selected == true) == 0) //没有需要导出的通道
            {
                ShowInfoTip("请选择需要导出曲线的文件！", 2000);
            }
            else
            {
                if (dlgFolder.ShowDialog() != DialogResult.OK) return;
                try
                {
                    foreach (UCTFCaptureListNew item in ListOfCapture)
                    {
                        if (!item.Selected) continue;
                        //保存文件名
                        string strOriginalName = GlobalConfig.instance.CapturePath + @"\TF\" + item.ChannelNo;
                        // A missing file stops the whole export. Rows after it are not exported,
                        // and their Recover call is skipped.
                        if (!File.Exists(strOriginalName))
                        {
                            ShowInfoTip("文件" + item.ChannelNo + "不存在！", 2000);
                            return;
                        }
                        FileStream fs = new FileStream(strOriginalName, FileMode.Open, FileAccess.Read);
                        IFormatter formatter = new BinaryFormatter();
                        TFSaveFileInfo info = formatter.Deserialize(fs) as TFSaveFileInfo;
                        info.Filename = item.ChannelNo;

                        TFComputeInfo exportNr = new TFComputeInfo();
                        // Unlike LoadCaptureList, this branch checks only that the phase length
                        // equals FFTPoint before rebuilding the bin frequencies. Otherwise the
                        // stored Fre array is copied.
                        if (info.FFTPoint == info.Phase.Length)//相位相同
                        {
                            exportNr.TFArray = new float[info.FFTPoint];
                            for (int i = 0; i < info.FFTPoint; ++i)
                            {
                                exportNr.TFArray[i] = (float)Math.Round((i * 1.0 * info.SampleRate) / info.FFTPoint, 6, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            exportNr.TFArray = new float[info.Fre.Length];
                            Array.Copy(info.Fre, exportNr.TFArray, info.Fre.Length);
                        }

                        // The arrays are copied into a fresh TFComputeInfo, and SmoothProcessed
                        // returns the object whose arrays are exported. The deserialized record is
                        // only read.
                        exportNr.FrequencyArray = new float[info.Frequency.Length];
                        exportNr.PhaseArray = new float[info.Phase.Length];
                        exportNr.CoherenceArray = new float[info.Coherence.Length];
                        Array.Copy(info.Frequency, exportNr.FrequencyArray, info.Frequency.Length);
                        Array.Copy(info.Phase, exportNr.PhaseArray, info.Phase.Length);
                        Array.Copy(info.Coherence, exportNr.CoherenceArray, info.Coherence.Length);

                        exportNr = SmoothProcessed(exportNr);

                        fs.Flush();
                        fs.Close();
                        fs.Dispose();

                        // The output keeps the capture's file name with its extension changed to
                        // .txt, inside the chosen folder. An existing file with that name is
                        // replaced by File.Create.
                        string path = dlgFolder.SelectedPath + @"\" + item.ChannelNo;

                        path = Path.ChangeExtension(path, ".txt");
                        FileStream fs1 = File.Create(path);
                        StreamWriter sw = new StreamWriter(fs1);
                        sw.WriteLine("Frequency (Hz)\tMagnitude (dB)\tPhase (degrees)\tCoherence");
                        for (int i = 0; i < exportNr.TFArray.Length; ++i)
                        {
                            // Rows stop at the first frequency above half the sample rate (24000
                            // Hz at 48000) and skip frequencies of zero or less, such as the 0 Hz
                            // bin. Values are written tab-separated, with frequency to six
                            // decimals and the others to two.
                            if (exportNr.TFArray[i] > info.SampleRate / 2)
                            {
                                break;
                            }
                            else if (exportNr.TFArray[i] <= 0)
                            {
                                continue;
                            }
                            sw.WriteLine(exportNr.TFArray[i].ToString("F6") + "\t" + exportNr.FrequencyArray[i].ToString("F2") + "\t" + exportNr.PhaseArray[i].ToString("F2") + "\t" + exportNr.CoherenceArray[i].ToString("F2"));
                        }
                        sw.Close();
                        sw.Dispose();
                        fs1.Close();
                        // Recover(true) is called per exported row after its text file is closed.
                        item.Recover(true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("导出数据失败 miExportData_Click：" + ex.Message);
                    ShowInfoTip(ex.Message, 2000);
                    this.ShowInTaskbar = false;
                }
            }
        }

        /// <summary>
        /// 通道另存为右键菜单
        /// </summary>
        private void miSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "trf files (*.etf)|*.etf";//大小写有区别
            // The save dialog opens in the TF folder, which is created if it is missing.
            sfd.InitialDirectory = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            sfd.FilterIndex = 2;
            sfd.RestoreDirectory = true;
            if (!Directory.Exists(sfd.InitialDirectory))
            {
                Directory.CreateDirectory(sfd.InitialDirectory);
            }

            UCTFCaptureListNew nrList = this.muCaptureList.SourceControl as UCTFCaptureListNew;//右击的波形
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string strFileName = sfd.FileName;
                // When the copy fails, the method returns before calling Recover on the row. A
                // copy saved into the TF folder with the .etf extension shows up as a new row
                // after the reload.
                if (!SaveDataToFileAS(nrList.ChannelNo, strFileName))
                {
                    return;
                };

                LoadCaptureList();//导入完成加载
            }

            nrList.Recover(true);//恢复列表左侧
        }

        /// <summary>
        /// 通道打开文件位置右键菜单
        /// </summary>
        private void miFileLocation_Click(object sender, EventArgs e)
        {
            UCTFCaptureListNew nrList = this.muCaptureList.SourceControl as UCTFCaptureListNew;//右击的波形

            ProcessStartInfo psi = new ProcessStartInfo("Explorer.exe");
            // Explorer is started with the /select switch on the quoted file path, which opens the
            // folder with the capture file highlighted.
            psi.Arguments = "/e,/select,\"" + GlobalConfig.instance.CapturePath + @"\TF\" + nrList.ChannelNo + "\"";
            Process.Start(psi);

            nrList.Recover(true);
        }

        /// <summary>
        /// 删除右键菜单
        /// </summary>
        private void miCaptureDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows flagged Selected, only the right-clicked row is deleted. Otherwise
                // every Selected row is processed, and the right-clicked row is ignored.
                if (ListOfCapture.Count(a => a.Selected == true) == 0) //单选中删除示例
                {
                    UCTFCaptureListNew nrList = this.muCaptureList.SourceControl as UCTFCaptureListNew;//删除菜单中所对应的控件
                    if (nrList == null)
                    {
                        return;
                    }
                    if (nrList.IsVisible)
                    {
                        //提示
                        Elite.galnoFen.App.Forms.MessageForm.Show("数据\"" + Path.GetFileNameWithoutExtension(nrList.ChannelNo) + "\"正在显示，无法删除！", false);
                        return;
                    }

                    FormMessage dlgConfirm = new FormMessage("信息提示", "确定删除吗？");
                    dlgConfirm.ShowDialog();
                    // Deletion goes ahead only when the confirmation form reports IsAccessible as
                    // true after it closes. The early returns in this handler skip the reload at
                    // the end.
                    if (!dlgConfirm.IsAccessible) return;

                    File.Delete(GlobalConfig.instance.CapturePath + @"\TF\" + nrList.ChannelNo);

                    plCapList.Panel.Controls.Remove(nrList); // 从列表中移除该节点 
                    ListOfCapture.Remove(nrList);
                    nrList = null;
                }
                else//多选中删除示例
                {
                    FormMessage dlgConfirm = new FormMessage("信息提示", "确定删除吗？");
                    dlgConfirm.ShowDialog();
                    if (!dlgConfirm.IsAccessible) return;

                    List<UCTFCaptureListNew> hiddenSelected = new List<UCTFCaptureListNew>();
                    List<UCTFCaptureListNew> visibleSelected = new List<UCTFCaptureListNew>();
                    // The loop walks ListOfCapture backwards and splits the Selected rows into
                    // displayed rows, which are refused, and hidden rows, which are deleted.
                    for (int i = ListOfCapture.Count - 1; i > -1; --i)
                    {
                        UCTFCaptureListNew item = ListOfCapture[i];
                        if (!item.Selected) continue;
                        if (item.IsVisible)
                        {
                            visibleSelected.Add(item);
                        }
                        else
                            hiddenSelected.Add(item);
                    }
                    if (visibleSelected.Count > 0)
                    {
                        string names = string.Empty;
                        int j = 0;
                        // The message names at most two displayed files and then appends an
                        // ellipsis. For example, displayed selections A, B and C give "A，B，...".
                        foreach (UCTFCaptureListNew item in visibleSelected)
                        {
                            if (j == 0)
                                names += Path.GetFileNameWithoutExtension(item.ChannelNo);
                            else if (j == 1)
                                names += "，" + Path.GetFileNameWithoutExtension(item.ChannelNo);
                            else
                            {
                                names += "，...";
                                break;
                            }
                            ++j;
                        }
                        //提示
                        Elite.galnoFen.App.Forms.MessageForm.Show("数据\"" + names + "\"正在显示，无法删除！", false);
                    }

                    // Each hidden selected file is deleted from disk, and its row is removed from
                    // both the panel and ListOfCapture. Displayed rows are left in place.
                    foreach (var item in hiddenSelected)
                    {
                        File.Delete(GlobalConfig.instance.CapturePath + @"\TF\" + item.ChannelNo);//移除对应文件

                        plCapList.Panel.Controls.Remove(item); // 从列表中移除该节点 
                        ListOfCapture.Remove(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormFIRMeasure.cs/miCaptureDelete_Click() Exception:{0}{1}", Environment.NewLine, ex));
                ShowInfoTip(ex.Message, 2000);
            }

            // The scroll is reset and the list reloaded even after a caught error, so the
            // remaining rows are packed from the top again.
            plCapList.Panel.AutoScrollPosition = new Point(0, 0);
            plCapList.SetVBarValue = 0;
            LoadCaptureList();//删除的同时自动加载数据并左对齐
        }
        #endregion

        /// <summary>
        /// 隐藏功能
        /// </summary>
        private void miHide_Click(object sender, EventArgs e)
        {
            // Each row in ListOfSelectedCapture is matched to ListOfCapture by ChannelNo, marked
            // hidden, removed from the charts and dropped from the double-click history. The list
            // is cleared only after the loop, because it cannot change while it is being
            // enumerated.
            foreach (UCTFCaptureListNew uc in ListOfSelectedCapture)
            {
                int indexNo = ListOfCapture.FindIndex((UCTFCaptureListNew x) => x.ChannelNo == uc.ChannelNo);
                if (indexNo != -1)
                {
                    ListOfCapture[indexNo].IsVisible = false;
                }
                DelteCaptureChart(uc);

                //移除历史双击列表对应的数据
                RemoveFromHistoryClickChannel(uc.ChannelNo);
            }
            ListOfSelectedCapture.Clear();
        }

        /// <summary>
        /// 历史通道平均功能
        /// </summary>
        private void miAverage_Click(object sender, EventArgs e)
        {
            // The ChannelNo values of the Selected rows, which are file names, are handed to the
            // averaging dialog.
            List<string> selectedchannelNo = new List<string>();//选中的波形
            foreach (UCTFCaptureListNew uc in ListOfCapture)
            {
                if (uc.Selected)
                {
                    selectedchannelNo.Add(uc.ChannelNo);
                }
            }
            if (selectedchannelNo.Count > 1)//1个以下的不进行平均操作
            {
                FormAverage dlg = new FormAverage();
                dlg.SetFileList(selectedchannelNo);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The list is reloaded only on OK, which adds a row for any new file the
                    // dialog wrote to the TF folder.
                    LoadCaptureList();
                }
            }
            else
            {
                ShowInfoTip("请至少选择两个历史数据文件！", 2000);
            }
        }

        /// <summary>
        /// 将RTA采集数据另存为文件
        /// </summary>
        public bool SaveDataToFileAS(string sSourceName, string sDistName)
        {
            try
            {
                //源文件文件路径全名
                sSourceName = Path.Combine(GlobalConfig.instance.CapturePath, "TF", sSourceName);
                // Saving onto the source's own full path is treated as success without copying,
                // because copying a file onto itself would fail. The comparison is an exact,
                // case-sensitive string match.
                if (string.Equals(sSourceName, sDistName))//在原文件夹里另存，不做处理
                {
                    return true;
                }
                // An existing destination file is overwritten. Any copy error is logged, shown as
                // a tip and reported to the caller as false.
                File.Copy(sSourceName, sDistName, true);
            }
            catch (Exception ex)
            {
                Log.Error("FormFIRMeasure.cs/SaveDataToFile()失败，" + ex.Message);
                ShowInfoTip(ex.Message, 2000);
                return false;
            }

            return true;
        }
    }
}
