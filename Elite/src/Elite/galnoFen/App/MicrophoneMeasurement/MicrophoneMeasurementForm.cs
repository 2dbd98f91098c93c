/*
 * Drives a borderless window that loads saved transfer-function curves (.etf files) for a
 * reference microphone and a measured microphone, plots their smoothed magnitude and phase on two
 * charts with an octave-spaced X axis, and derives, shows and exports a third curve from the pair.
 * Files come from two capture folders at load time or from the import dialogs, are kept in two
 * Hashtables keyed by file name, and are redrawn through ShowLoadCurve whenever a combo selection
 * changes. Creating a curve stores both its raw and processed forms, which the save handler and
 * the cursor readout depend on. Mouse moves on either chart set a shared cursor index that a
 * background thread turns into label text about every 300 ms through BeginInvoke, while a 100 ms
 * timer clears specially named series on the UI thread.
 */
namespace Elite.galnoFen.App.MicrophoneMeasurement
{
    using Elite.Common.Controls;
    using Elite.galnoFen.App.Forms;
    using Elite.galnoFen.App.Properties;
    using Elite.galnoFen.App.Utility;
    using Elite.galnoFen.Business;
    using Elite.galnoFen.Common;
    using Sunny.UI;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class MicrophoneMeasurementForm : Form
    {
        #region 私有属性

        /// <summary>
        /// Holds the most recently constructed window; set at the end of the constructor and reset
        /// to null in FormClosing, so Instance reads null after the window closes.
        /// </summary>
        private static MicrophoneMeasurementForm _instance;

        public static MicrophoneMeasurementForm Instance
        { get { return _instance; } }

        /// <summary>
        /// Series names that TimerCallBack looks for; the series this form creates itself are named
        /// by chartNameStandard, chartNameTest and chartNameExport.
        /// </summary>
        private const string PhaseLineName = "相位曲线";
        private const string FrequencyLineName = "Frequency";
        /// <summary>
        /// Alpha is 20 of 255, so grid lines are drawn faint over the dark chart area.
        /// </summary>
        private readonly Color MajorLineColor = Color.FromArgb(20, 185, 185, 185);// 网格曲线颜色
        private readonly Color ChartLabelForeColor = Color.FromArgb(184, 255, 255, 255);// 曲线标签Label颜色
        private System.Threading.Timer timerRender;   //定时器
        private Thread ThreadMousePointPaint; // 显示光标线数值线程
        /// <summary>
        /// Raw curve from the last Create click; ShowLoadCurve resets it to null, so saving works
        /// only until the next selection change or import.
        /// </summary>
        private TFComputeInfo m_CurrentCurve = null; // 当前导出的曲线列表
        /// <summary>
        /// Processed form of the same curve; MousePointPaint indexes its Frequency and Phase lists
        /// with CursorAtX to fill the readout labels.
        /// </summary>
        private TFProcessedComputeInfo m_CurrentPoint = null;

        private const string chartNameStandard = "Standard";
        private const string chartNameTest = "Test";
        private const string chartNameExport = "Export";
        /// <summary>
        /// Both tables map a file name without extension to its deserialized TFSaveFileInfo; the
        /// combo boxes list the same keys, and ShowLoadCurve and the Create handler look entries up
        /// by the selected item's text.
        /// </summary>
        private Hashtable m_listMeasure = new Hashtable(); // 被测话筒列表
        private Hashtable m_listRef = new Hashtable(); // 标准话筒列表
        private Color color_standard = Color.Green;
        private Color color_test = Color.Blue;
        private Color color_export = Color.Red;

        /// <summary>
        /// Negated press point within the dragged control; adding it to the screen cursor position
        /// gives the window location that keeps the grabbed point under the cursor.
        /// </summary>
        private Point mouseOff; // X Y坐标
        private bool leftFlag; // 左键坐标
        /// <summary>
        /// Point frequencies written only by the TFComputeInfo overload of GetsResultOfProcessed;
        /// it stays null until a curve is created and is passed to GetTFBandIndex on every chart
        /// mouse move.
        /// </summary>
        private float[] FrequencyArray = null; // 频率轴数组
        /// <summary>
        /// A value of -1 means no cursor point, and MousePointPaint then shows "--" in all three
        /// labels.
        /// </summary>
        private int CursorAtX = -1; // X轴光标位置为加倍频程后坐标（非实际频率点位置）
        /// <summary>
        /// Cleared in FormClosing to end the loop in paint on the background thread.
        /// </summary>
        private bool running = true; // 线程是否运行
        /// <summary>
        /// Offset in dB added to both ends of the default -18..18 magnitude range; the wheel
        /// changes it by 1, double-click resets it to 0, and UpdateTFYRange clamps it.
        /// </summary>
        private int m_tfYRange = 0;// y轴偏移

        #endregion 私有属性

        #region 窗口加载

        /// <summary> 构造函数 </summary>
        public MicrophoneMeasurementForm()
        {
            // Must run first: the chart setup below reconfigures the ChartArea and replaces the
            // Series that InitializeComponent creates.
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            InitializeChartPhase(); //  创建相位图表
            InitializeChartMagnitude(); // 创建幅值图表
            // The wheel handler is attached to the form rather than a chart, so it receives form
            // client coordinates and hit-tests them against the magnitude plot itself.
            this.MouseWheel += ChartMagnitude_MouseWheel;
            _instance = this;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pbMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                // The button image always shows the state the window is in after the click.
                this.pbMax.BackgroundImage = Resources.Maximize_1;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                // A borderless form maximizes to the whole screen; capping MaximumSize at the
                // working area keeps the maximized window within it.
                this.MaximumSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                this.WindowState = FormWindowState.Maximized;
                this.pbMax.BackgroundImage = Resources.maximum;
            }
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void tableHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The header table sits at the form origin with no margin, so its coordinates
                // match the form's and the negated press point is the exact offset to keep.
                this.mouseOff = new System.Drawing.Point(-e.X, -e.Y);
                this.leftFlag = true;
            }
        }

        private void tableHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void tableHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                // Releasing the button ends the drag; later moves no longer relocate the form.
                this.leftFlag = false;
            }
        }

        /// <summary>
        /// Same drag as the header handlers but started on the title label, whose own coordinates
        /// are shifted by an extra 6 pixels in each direction before negation.
        /// </summary>
        private void pbHead_MouseDown(object sender, MouseEventArgs e)
        {
            // 按下时获取鼠标坐标,松开时重置Leftflag为false
            if (e.Button == MouseButtons.Left)
            {
                // 取负值的目的是保证pbMove姿态不变
                this.mouseOff = new System.Drawing.Point(-e.X - 6, -e.Y - 6);
                this.leftFlag = true;
            }
        }

        private void pbHead_MouseMove(object sender, MouseEventArgs e)
        {
            // 按下鼠标左键移动时调用传递的控件点位
            if (this.leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void pbHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                this.leftFlag = false;
            }
        }

        #endregion 窗口加载

        /// <summary>
        /// Replaces the reference entry with one chosen .etf file: it deserializes the file through
        /// TFSaveFileBinder, fills in Fre when needed, makes it the only item in the reference
        /// table and combo, then redraws.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FileDialog openFileDialog = new OpenFileDialog();
            //设置当前路径
            var icsDir = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            openFileDialog.InitialDirectory = icsDir;
            openFileDialog.RestoreDirectory = true;
            //设置文件类型
            openFileDialog.Filter = @"files (*.etf)|*.etf";//设置要选择的文件的类型
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //获取文件路径
                string localFilePath = openFileDialog.FileName;
                FileStream fs = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                // The stream is closed after this block whether or not reading succeeds; a failed
                // read leaves the previous table and combo contents untouched, because clearing
                // happens only after Deserialize returns.
                try
                {
                    // The "as" cast yields null for an object of another type; the next line then
                    // throws and the empty catch ends the import without a message.
                    TFSaveFileInfo file = formatter.Deserialize(fs) as TFSaveFileInfo;
                    // Rebuilds Fre only when it was not stored and Frequency has one entry per FFT
                    // bin; each entry is i times SampleRate over FFTPoint rounded to 6 places,
                    // e.g. 48000 Hz over 32768 points gives bin 1 = 1.464844 and bin 100 =
                    // 146.484375.
                    if (file.FFTPoint == file.Frequency.Length && file.Fre == null)
                    {
                        file.Fre = new float[file.Frequency.Length];
                        for (int i = 0; i < file.FFTPoint; ++i)
                        {
                            file.Fre[i] = (float)Math.Round(i * 1.0 * file.SampleRate / file.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    file.Filename = Path.GetFileNameWithoutExtension(localFilePath);
                    m_listRef.Clear();
                    // Add right after Clear cannot meet a duplicate key, since the table then
                    // holds only this entry.
                    m_listRef.Add(file.Filename, file);

                    cbRefCurve.Items.Clear();
                    cbRefCurve.Items.Add(file.Filename);
                    // The explicit ShowLoadCurve call below redraws whether or not this selection
                    // raises a change event, and also runs after a failed read.
                    if (cbRefCurve.Items.Count == 1)
                    {
                        cbRefCurve.SelectedIndex = 0;
                    }
                }
                catch { }
                fs.Flush();
                fs.Close();
                fs.Dispose();
                ShowLoadCurve();
            }
        }

        /// <summary>
        /// Builds the candidate path by plain string concatenation, so path must end with a
        /// separator for the result to name a file inside that folder; returns whether that file
        /// exists.
        /// </summary>
        private bool CheckSameFile(string file, string path)
        {
            string filename = Path.GetFileName(file);
            string entryFile = path + filename;
            bool isExist = File.Exists(entryFile);
            if (isExist)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same steps as the reference import, applied to the measured-microphone table and combo.
        /// </summary>
        private void btnMeasureImport_Click(object sender, EventArgs e)
        {
            FileDialog openFileDialog = new OpenFileDialog();
            //设置当前路径
            var icsDir = Path.Combine(GlobalConfig.instance.CapturePath, "TF");
            openFileDialog.InitialDirectory = icsDir;
            openFileDialog.RestoreDirectory = true;
            //设置文件类型
            openFileDialog.Filter = @"files (*.etf)|*.etf";//设置要选择的文件的类型
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //获取文件路径
                string localFilePath = openFileDialog.FileName;
                //文件流操作
                FileStream fs = new FileStream(localFilePath, FileMode.Open, FileAccess.Read);
                IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                //反序列化
                try
                {
                    TFSaveFileInfo file = formatter.Deserialize(fs) as TFSaveFileInfo;
                    // Unlike the reference import, this test checks the Phase length and ignores
                    // any stored Fre, so a matching file always gets Fre recomputed from
                    // SampleRate and FFTPoint.
                    if (file.FFTPoint == file.Phase.Length)
                    {
                        file.Fre = new float[file.Frequency.Length];
                        for (int i = 0; i < file.FFTPoint; ++i)
                        {
                            file.Fre[i] = (float)Math.Round(i * 1.0 * file.SampleRate / file.FFTPoint, 6, MidpointRounding.AwayFromZero);
                        }
                    }
                    file.Filename = Path.GetFileNameWithoutExtension(localFilePath);
                    m_listMeasure.Clear();
                    m_listMeasure.Add(file.Filename, file);
                    cbMeasureCurve.Items.Clear();
                    cbMeasureCurve.Items.Add(file.Filename);
                    if (cbMeasureCurve.Items.Count == 1)
                    {
                        cbMeasureCurve.SelectedIndex = 0;
                    }
                }
                catch { }
                fs.Flush();
                fs.Close();
                fs.Dispose();
                ShowLoadCurve();
            }
        }

        /// <summary>
        /// Configures the phase chart: scrollbars outside the plot, a gray vertical cursor with the
        /// horizontal one hidden, a fixed -180..180 degree Y axis in 30-degree steps, and an X axis
        /// in the octave band's decimal coordinates, then replaces the series with three named
        /// ones.
        /// </summary>
        private void InitializeChartPhase()
        {
            // 设置 X轴、Y轴滚动
            ChartPhase.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ChartPhase.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            ChartPhase.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            ChartPhase.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            ChartPhase.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            ChartPhase.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartPhase.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            // User range selection is off, but IsUserEnabled lets the X cursor follow clicks; the
            // mouse-move handlers also set its Position directly.
            ChartPhase.ChartAreas[0].CursorX.IsUserEnabled = true;
            ChartPhase.ChartAreas[0].CursorX.LineColor = Color.Gray;
            ChartPhase.ChartAreas[0].CursorY.LineColor = Color.Transparent; // 设置光标线透明
            ChartPhase.ChartAreas[0].BackColor = Color.FromArgb(19, 21, 27);
            Axis AxisPhase = ChartPhase.ChartAreas[0].AxisY;
            AxisPhase.MajorGrid.LineColor = MajorLineColor;
            AxisPhase.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisPhase.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            AxisPhase.Interval = 30; // Y轴间隔
            AxisPhase.Minimum = -180;
            AxisPhase.Maximum = 180;
            AxisPhase.MinorGrid.Enabled = false;
            AxisPhase.MinorTickMark.Enabled = false;
            AxisPhase.MajorTickMark.Enabled = false;

            //X轴
            Axis AxisTFBand = ChartPhase.ChartAreas[0].AxisX;
            AxisTFBand.MajorGrid.LineColor = MajorLineColor;
            AxisTFBand.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisTFBand.Interval = 0.1;
            // The X range runs from 1.322 to the length of OctaveBand.AxisXTick minus 1.678, in
            // the same coordinates GetDecimalX returns for point frequencies.
            AxisTFBand.Minimum = 1.322;
            AxisTFBand.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            AxisTFBand.MinorGrid.Enabled = false;
            AxisTFBand.MajorTickMark.Enabled = false;
            AxisTFBand.MajorGrid.Enabled = true;
            // Major grid lines every 0.333 units, three per labelled step.
            AxisTFBand.MajorGrid.Interval = 0.333;
            AxisTFBand.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            AxisTFBand.IsLabelAutoFit = false;

            string[] AxisX = { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            //添加自定义label
            for (int i = 0; i < AxisX.Length; i++)
            {
                CustomLabel label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                // FromPosition stays 0, so label i spans 0..2i and is centered at i; the 13 labels
                // thus land on whole units 0 through 12, each roughly double the frequency of the
                // one before.
                label.ToPosition = i * 2;
                label.Text = AxisX[i].ToString();
                AxisTFBand.CustomLabels.Add(label);
            }

            // Removes the Series1 added by InitializeComponent so only the three named series
            // below exist; ShowLoadCurve and the Create handler find them by these names.
            ChartPhase.Series.Clear();

            // Fixed colors per role: green for the reference file, blue for the measured file, red
            // for the derived curve.
            Series s1 = new Series(chartNameStandard);
            s1.ChartType = SeriesChartType.FastLine;
            s1.Color = color_standard;
            s1.IsVisibleInLegend = false;
            // 必须添加一个无效数据点否则显示异常：添加频率 点会导致滚动条不可移动
            s1.Points.Add(new DataPoint(1.0, 0));
            ChartPhase.Series.Add(s1);

            Series s2 = new Series(chartNameTest);
            s2.ChartType = SeriesChartType.FastLine;
            s2.Color = color_test;
            s2.IsVisibleInLegend = false;
            // 必须添加一个无效数据点否则显示异常：添加频率 点会导致滚动条不可移动
            s2.Points.Add(new DataPoint(1.0, 0));
            ChartPhase.Series.Add(s2);

            Series s3 = new Series(chartNameExport);
            s3.ChartType = SeriesChartType.FastLine;
            s3.Color = color_export;
            s3.IsVisibleInLegend = false;
            // 必须添加一个无效数据点否则显示异常：添加频率 点会导致滚动条不可移动
            s3.Points.Add(new DataPoint(1.0, 0));
            ChartPhase.Series.Add(s3);
        }

        /// <summary>
        /// Same layout as the phase chart but with a -18..18 dB Y axis in 3 dB steps;
        /// UpdateTFYRange later shifts this 36 dB window without changing its width.
        /// </summary>
        private void InitializeChartMagnitude()
        {
            // 设置 X轴、Y轴滚动
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.Size = 20;
            ChartMagnitude.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            ChartMagnitude.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            ChartMagnitude.ChartAreas[0].CursorX.LineColor = Color.Gray;
            ChartMagnitude.ChartAreas[0].CursorY.LineColor = Color.Transparent; // 设置光标线透明
            ChartMagnitude.ChartAreas[0].BackColor = Color.FromArgb(19, 21, 27);
            Axis AxisDB = ChartMagnitude.ChartAreas[0].AxisY;
            AxisDB.MajorGrid.LineColor = MajorLineColor;
            AxisDB.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisDB.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            AxisDB.Interval = 3; // Y轴间隔
            AxisDB.Minimum = -18;
            AxisDB.Maximum = 18;
            AxisDB.MinorGrid.Enabled = false;
            AxisDB.MinorTickMark.Enabled = false;
            AxisDB.MajorTickMark.Enabled = false;

            //X轴
            Axis AxisTFBand = ChartMagnitude.ChartAreas[0].AxisX;
            AxisTFBand.Interval = 0.1;
            AxisTFBand.Minimum = 1.322;
            AxisTFBand.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            AxisTFBand.MinorGrid.Enabled = false;
            AxisTFBand.MajorTickMark.Enabled = false;
            AxisTFBand.MajorGrid.Enabled = true;
            AxisTFBand.MajorGrid.Interval = 0.333;
            AxisTFBand.MajorGrid.LineColor = MajorLineColor;
            AxisTFBand.LabelStyle.ForeColor = ChartLabelForeColor;
            AxisTFBand.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            AxisTFBand.IsLabelAutoFit = false;

            string[] AxisX = { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            //添加自定义label
            for (int i = 0; i < AxisX.Length; i++)
            {
                CustomLabel label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                label.ToPosition = i * 2;
                label.Text = AxisX[i].ToString();
                AxisTFBand.CustomLabels.Add(label);
            }

            ChartMagnitude.Series.Clear();
            Series s1 = new Series(chartNameStandard);
            s1.ChartType = SeriesChartType.FastLine;
            s1.Color = color_standard;
            s1.IsVisibleInLegend = false;
            // Same placeholder point as the phase series; it is cleared the first time a curve is
            // drawn into the series.
            s1.Points.Add(new DataPoint(1.0, 0));
            ChartMagnitude.Series.Add(s1);

            Series s2 = new Series(chartNameTest);
            s2.ChartType = SeriesChartType.FastLine;
            s2.Color = color_test;
            s2.IsVisibleInLegend = false;
            s2.Points.Add(new DataPoint(1.0, 0));
            ChartMagnitude.Series.Add(s2);

            Series s3 = new Series(chartNameExport);
            s3.ChartType = SeriesChartType.FastLine;
            s3.Color = color_export;
            s3.IsVisibleInLegend = false;
            s3.Points.Add(new DataPoint(1.0, 0));
            ChartMagnitude.Series.Add(s3);
        }

        /// <summary>
        /// Turns a computed curve into display points: it picks a point set, smooths amplitude and
        /// phase with factor 3, and for each chosen point pairs its frequency with the smoothed
        /// values at that point's Index. Null input gives three empty lists.
        /// </summary>
        private TFProcessedComputeInfo GetsResultOfProcessed(TFComputeInfo ComputeInfo)
        {
            List<PointF> Frequency_Array = new List<PointF>();
            List<PointF> Phase_Array = new List<PointF>();
            List<PointF> Coherence_Array = new List<PointF>();
            if (ComputeInfo != null)
            {
                List<TFPointsInfo> TFPoints = TFProcess.Instance.TFPointsInfos;
                // The cached point set fits the configured FFT size; any other TFArray length gets
                // a fresh set built for 48000 Hz with the arguments 1000 and 10.
                if (ComputeInfo.TFArray.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                {
                    TFPoints = TFProcess.Instance.GetPointsInfo(ComputeInfo.TFArray.Length, 48000, 1000, 10);
                }
                // Side effect: the cursor lookup table is rebuilt here, sized to TFArray.Length
                // and filled in point-set order; entries past the number of chosen points stay 0.
                FrequencyArray = new float[ComputeInfo.TFArray.Length];
                TFProcess.Instance.PhaseSmoothProcess(ComputeInfo.TFArray, ComputeInfo.PhaseArray, out float[] Phase, 3);
                float[] Amplitude = null;
                TFProcess.Instance.SmoothProcess(ComputeInfo.TFArray, ComputeInfo.FrequencyArray, out Amplitude, 3);
                int j = 0;
                foreach (TFPointsInfo TFPoint in TFPoints)
                {
                    FrequencyArray[j] = TFPoint.Frequency;
                    j++;
                    // Each PointF holds the point frequency in Hz as X and, as Y, the smoothed
                    // magnitude, the smoothed phase or the unsmoothed coherence value.
                    Frequency_Array.Add(new PointF(TFPoint.Frequency, Amplitude[TFPoint.Index]));
                    Phase_Array.Add(new PointF(TFPoint.Frequency, Phase[TFPoint.Index]));
                    Coherence_Array.Add(new PointF(TFPoint.Frequency, ComputeInfo.CoherenceArray[TFPoint.Index]));
                }
            }

            TFProcessedComputeInfo result = new TFProcessedComputeInfo()
            {
                Frequency = Frequency_Array,
                Phase = Phase_Array,
                Coherence = Coherence_Array
            };
            return result;
        }

        /// <summary>
        /// File variant: builds the point set from the file's own Fre length and SampleRate and
        /// leaves FrequencyArray untouched, so loading or switching files never changes the cursor
        /// lookup table.
        /// </summary>
        private TFProcessedComputeInfo GetsResultOfProcessed(TFSaveFileInfo ComputeInfo)
        {
            List<PointF> Frequency_Array = new List<PointF>();
            List<PointF> Phase_Array = new List<PointF>();
            List<PointF> Coherence_Array = new List<PointF>();
            if (ComputeInfo != null)
            {
                List<TFPointsInfo> TFPoints = TFProcess.Instance.TFPointsInfos;
                if (ComputeInfo.Fre.Length != Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints))
                {
                    TFPoints = TFProcess.Instance.GetPointsInfo(ComputeInfo.Fre.Length, ComputeInfo.SampleRate, 1000, 10);
                }
                TFProcess.Instance.PhaseSmoothProcess(ComputeInfo.Fre, ComputeInfo.Phase, out float[] Phase, 3);
                float[] Amplitude = null;
                TFProcess.Instance.SmoothProcess(ComputeInfo.Fre, ComputeInfo.Frequency, out Amplitude, 3);
                foreach (TFPointsInfo TFPoint in TFPoints)
                {
                    Frequency_Array.Add(new PointF(TFPoint.Frequency, Amplitude[TFPoint.Index]));
                    Phase_Array.Add(new PointF(TFPoint.Frequency, Phase[TFPoint.Index]));
                    Coherence_Array.Add(new PointF(TFPoint.Frequency, ComputeInfo.Coherence[TFPoint.Index]));
                }
            }

            TFProcessedComputeInfo result = new TFProcessedComputeInfo()
            {
                Frequency = Frequency_Array,
                Phase = Phase_Array,
                Coherence = Coherence_Array
            };
            return result;
        }

        /// <summary>
        /// Finds the series by name, creating a black one if missing, then replaces all its points;
        /// points below 20 Hz are dropped and each kept frequency is mapped to the X axis through
        /// GetDecimalX of the current octave band.
        /// </summary>
        private void ShowMagnitudeCurve(TFProcessedComputeInfo info, string name)
        {
            Series TF_Series = ChartMagnitude.Series.FindByName(name);
            if (TF_Series == null)
            {
                TF_Series = new Series(name);
                TF_Series.ChartType = SeriesChartType.FastLine;
                TF_Series.Color = Color.Black;
                TF_Series.IsVisibleInLegend = false;
                TF_Series.Points.Add(new DataPoint(1.0, 0));
                ChartMagnitude.Series.Add(TF_Series);
            }

            // Clearing first also drops the placeholder point, so every draw starts from an empty
            // series.
            TF_Series.Points.Clear();
            for (int i = 0; i < info.Frequency.Count; i++)
            {
                // 20 Hz is the lowest frequency drawn; the cursor readout applies the same limit.
                if (info.Frequency[i].X < 20) continue;
                float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Frequency[i].X);
                float y = info.Frequency[i].Y;
                TF_Series.Points.Add(new DataPoint(X, y));
            }
        }

        private void ShowPhaseCurve(TFProcessedComputeInfo info, string name)
        {
            Series TF_Series = ChartPhase.Series.FindByName(name);
            if (TF_Series == null)
            {
                TF_Series = new Series(name);
                TF_Series.ChartType = SeriesChartType.FastLine;
                TF_Series.Color = Color.Black;
                TF_Series.IsVisibleInLegend = false;
                TF_Series.Points.Add(new DataPoint(1.0, 0));
                ChartPhase.Series.Add(TF_Series);
            }

            TF_Series.Points.Clear();
            for (int i = 0; i < info.Phase.Count; i++)
            {
                if (info.Phase[i].X < 20) continue;
                float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(info.Phase[i].X);
                float y = info.Phase[i].Y;
                // A jump of 180 degrees or more between neighbours is treated as a wrap, and an
                // empty point breaks the FastLine there; e.g. 175 then -178 differ by 353, so a
                // gap is inserted. The comparison uses index i-1 even when that point was skipped
                // below 20 Hz.
                if (i > 0 && Math.Abs(info.Phase[i].Y - info.Phase[i - 1].Y) >= 180)
                {
                    TF_Series.Points.Add(new DataPoint
                    {
                        IsEmpty = true
                    });
                }
                // Values above the axis maximum, 180 as set up, are drawn at the maximum; values
                // below the minimum are added unchanged.
                if (info.Phase[i].Y > ChartPhase.ChartAreas[0].AxisY.Maximum)
                {
                    TF_Series.Points.Add(new DataPoint(X, ChartPhase.ChartAreas[0].AxisY.Maximum));
                    continue;
                }
                TF_Series.Points.Add(new DataPoint(X, info.Phase[i].Y));
            }
        }

        /// <summary>
        /// Empties the named series in both charts but keeps the series objects, so later draws
        /// reuse them; a name with no series is ignored.
        /// </summary>
        private void ClearCurve(string name)
        {
            Series TF_Series1 = ChartPhase.Series.FindByName(name);
            if (TF_Series1 != null)
            {
                TF_Series1.Points.Clear();
            }
            Series TF_Series2 = ChartMagnitude.Series.FindByName(name);
            if (TF_Series2 != null)
            {
                TF_Series2.Points.Clear();
            }
        }

        /// <summary>
        /// Redraws the loaded files: the derived curve is forgotten and the readout reset first,
        /// then the selected reference is drawn, then the selected measured file, and only when
        /// both are drawn is the derived series cleared. Without a reference selection it stops
        /// before touching the measured curve.
        /// </summary>
        private void ShowLoadCurve()
        {
            m_CurrentCurve = null;
            m_CurrentPoint = null;
            lbCursorFre.Text = "--";
            lbCursorMagnitude.Text = "--";
            lbCursorPhase.Text = "--";
            // Refresh repaints at once instead of waiting for the next paint message.
            lbCursorFre.Refresh();
            lbCursorMagnitude.Refresh();
            lbCursorPhase.Refresh();
            if (cbRefCurve.SelectedItem == null)
            {
                return;
            }
            var key = cbRefCurve.SelectedItem.ToString();
            if (!m_listRef.Contains(key))
            {
                return;
            }
            TFSaveFileInfo info = (TFSaveFileInfo)m_listRef[key];
            TFProcessedComputeInfo result = GetsResultOfProcessed(info);
            ShowMagnitudeCurve(result, chartNameStandard);
            ShowPhaseCurve(result, chartNameStandard);

            if (cbMeasureCurve.SelectedItem == null)
            {
                return;
            }
            var key1 = cbMeasureCurve.SelectedItem.ToString();
            if (!m_listMeasure.Contains(key1))
            {
                return;
            }
            TFSaveFileInfo info1 = (TFSaveFileInfo)m_listMeasure[key1];
            TFProcessedComputeInfo result1 = GetsResultOfProcessed(info1);
            ShowMagnitudeCurve(result1, chartNameTest);
            ShowPhaseCurve(result1, chartNameTest);

            ClearCurve(chartNameExport);
        }

        /// <summary>
        /// Checks both selections, measured first, and reports the first one missing; then draws
        /// the result of MicProcess.GetDiffCurve in the export series after hiding the two source
        /// curves.
        /// </summary>
        private void btnCreateCurve_Click(object sender, EventArgs e)
        {
            MicProcess micProcess = new MicProcess();
            if (cbMeasureCurve.SelectedItem == null)
            {
                MessageForm.Show("被测话筒曲线为空！", false);
                return;
            }
            var key = cbMeasureCurve.SelectedItem.ToString();
            if (!m_listMeasure.Contains(key))
            {
                MessageForm.Show("被测话筒曲线未找到！", false);
                return;
            }
            if (cbRefCurve.SelectedItem == null)
            {
                MessageForm.Show("标准话筒曲线为空！", false);
                return;
            }
            var key1 = cbRefCurve.SelectedItem.ToString();
            if (!m_listRef.Contains(key1))
            {
                MessageForm.Show("标准话筒曲线未找到！", false);
                return;
            }

            TFSaveFileInfo newInfo = (TFSaveFileInfo)m_listMeasure[key];
            TFSaveFileInfo refInfo = (TFSaveFileInfo)m_listRef[key1];

            TFComputeInfo info = micProcess.GetDiffCurve(newInfo, refInfo);
            // This overload also rebuilds FrequencyArray, giving the cursor a lookup table built
            // from the same point set as m_CurrentPoint.
            TFProcessedComputeInfo result = GetsResultOfProcessed(info);
            ClearCurve(chartNameStandard);
            ClearCurve(chartNameTest);
            ShowMagnitudeCurve(result, chartNameExport);
            ShowPhaseCurve(result, chartNameExport);
            // Both are stored only after drawing; the save handler reads m_CurrentCurve and the
            // cursor readout reads m_CurrentPoint.
            m_CurrentCurve = info;
            m_CurrentPoint = result;
        }

        private void btnSaveCurve_Click(object sender, EventArgs e)
        {
            if (m_CurrentCurve == null)
            {
                MessageForm.Show("未生成曲线！", false);
                return;
            }
            SaveFileDialog sfDialog = new SaveFileDialog();
            string dir = Application.StartupPath + Directory.GetCurrentDirectory();
            sfDialog.InitialDirectory = dir;
            //设置文件类型
            sfDialog.Filter = @"导出曲线(*.txt)|*.txt|导出曲线(*.etf)|*.etf";
            if (sfDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = sfDialog.FileName;
                // An existing file is never overwritten here; the user is told and nothing is
                // written.
                if (File.Exists(filePath))
                {
                    MessageForm.Show("文件名称已存在！", false);
                    return;
                }
                string ext = Path.GetExtension(filePath);
                // The match is exact and case-sensitive, so an extension such as .TXT writes
                // nothing.
                if (ext == ".txt")
                {
                    ExportTxtFile(filePath);
                }
                else if (ext == ".etf")
                {
                    ExportEtfFile(filePath);
                }
            }
        }

        /// <summary>
        /// Writes the current derived curve as tab-separated text after a header line: TFArray with
        /// 6 decimals, then FrequencyArray and PhaseArray with 2 decimals each.
        /// </summary>
        private void ExportTxtFile(string name)
        {
            try
            {
                var create = File.Create(name);
                StreamWriter sw = new StreamWriter(create);
                sw.WriteLine("Frequency (Hz)\tMagnitude (dB)\tPhase (degrees)\tCoherence");

                // The loop length comes from FrequencyArray; TFArray and PhaseArray are read with
                // the same index.
                int TF_FFT_Num = m_CurrentCurve.FrequencyArray.Length;
                int SampleRate = GlobalConfig.instance.SampleRate;

                for (int i = 0; i < TF_FFT_Num; i++)
                {
                    // Stops at the first TFArray value above half the configured sample rate, by
                    // integer division (48000 gives 24000), and skips values at or below 0; e.g.
                    // values 0, 1.46, 2.93 write two lines, starting at 1.46.
                    if (m_CurrentCurve.TFArray[i] > GlobalConfig.instance.SampleRate / 2) break;
                    if (m_CurrentCurve.TFArray[i] <= 0) { continue; }
                    sw.WriteLine((m_CurrentCurve.TFArray[i]).ToString("F6") + "\t" +
                                 (m_CurrentCurve.FrequencyArray[i]).ToString("F2") + "\t" +
                                 (m_CurrentCurve.PhaseArray[i]).ToString("F2"));
                }
                // Closing the writer also closes the FileStream it wraps; an exception anywhere
                // above is only logged.
                sw.Close();
                sw.Dispose();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("MicrophoneMeasurementForm.cs/ExportTxtFile() Exception:{0}{1}",
                    Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// Wraps the derived curve in a TFSaveFileInfo and serializes it with BinaryFormatter,
        /// producing the same file type the import handlers read.
        /// </summary>
        private void ExportEtfFile(string name)
        {
            try
            {
                int fftpoint = Convert.ToInt32(GlobalConfig.instance.TF_FFTPoints);
                // FFTPoint is the configured size unless TFArray has another length, in which case
                // EnumHelper.GetFFTType of that length, converted to an int, is used.
                if (m_CurrentCurve.TFArray.Length != fftpoint)
                {
                    fftpoint = Convert.ToInt32(EnumHelper.GetFFTType(m_CurrentCurve.TFArray.Length));
                }
                // Sample rate and window come from the current configuration, not from the source
                // files; IsAverage and IsCoupling are always true and the line color is random.
                TFSaveFileInfo info = new TFSaveFileInfo()
                {
                    IsAverage = true,
                    Fre = m_CurrentCurve.TFArray,
                    Frequency = m_CurrentCurve.FrequencyArray,
                    Phase = m_CurrentCurve.PhaseArray,
                    Coherence = m_CurrentCurve.CoherenceArray,
                    SampleRate = GlobalConfig.instance.SampleRate,
                    FFTPoint = fftpoint,
                    Window = GlobalConfig.instance.DataWindow.ToString(),
                    LineColor = Tools.GetRandomColor(),
                    VersionInfo = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    Remark = string.Empty,
                    Filename = Path.GetFileNameWithoutExtension(name),
                    IsCoupling = true,
                    CreateTime = DateTime.Now,
                };

                // No binder is set on write; the import paths set TFSaveFileBinder when reading.
                IFormatter formatter = new BinaryFormatter();
                string path = name;
                // FileMode.Create would truncate an existing file, but btnSaveCurve_Click has
                // already rejected existing paths.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                formatter.Serialize(fs, info);
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("MicrophoneMeasurementForm.cs/ExportEtfFile() Exception:{0}{1}",
                    Environment.NewLine, ex));
            }
        }

        /// <summary> 更新相位鼠标十字坐标 </summary>
        private void ChartPhase_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Ignores positions within the border width of the right or bottom edge of the
                // chart.
                if (e.X >= ChartPhase.Size.Width - ChartPhase.BorderlineWidth || e.Y > ChartPhase.Size.Height - ChartPhase.BorderlineWidth)
                {
                    return;
                }
                if (ChartPhase.Series.Count <= 0)
                {
                    return;
                }
                // 显示光标线
                var value = ChartPhase.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                // GetTFBandIndex maps the axis value to an index into FrequencyArray and returns
                // the snapped axis position in CursorX; both charts' cursors move together, and
                // the index is left in CursorAtX for the paint thread. Any exception is swallowed.
                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(value, FrequencyArray, out float CursorX, false);
                ChartMagnitude.ChartAreas[0].CursorX.Position = CursorX;
                ChartPhase.ChartAreas[0].CursorX.Position = CursorX;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the phase handler, so the cursor stays synchronized whichever chart the mouse is
        /// over.
        /// </summary>
        private void ChartMagnitude_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.X >= ChartMagnitude.Size.Width - ChartMagnitude.BorderlineWidth || e.Y > ChartMagnitude.Size.Height - ChartMagnitude.BorderlineWidth)
                {
                    return;
                }
                if (ChartMagnitude.Series.Count <= 0)
                {
                    return;
                }
                // 显示光标线
                var value = ChartMagnitude.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                CursorAtX = TFProcess.Instance.CurrentOctaveBand.GetTFBandIndex(value, FrequencyArray, out float CursorX, false);
                ChartMagnitude.ChartAreas[0].CursorX.Position = CursorX;
                ChartPhase.ChartAreas[0].CursorX.Position = CursorX;
            }
            catch { }
        }

        /// <summary>
        /// Runs on a thread-pool thread every 100 ms and marshals to the UI thread with
        /// BeginInvoke, where it clears the points of series named FrequencyLineName or
        /// PhaseLineName and colors them blue, skipping series named zero or init; SuspendUpdates
        /// and ResumeUpdates bracket each loop so each chart repaints once.
        /// </summary>
        private void TimerCallBack(object state)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        ChartMagnitude.Series.SuspendUpdates();
                        foreach (Series item in ChartMagnitude.Series)
                        {
                            if (item.Name == "zero" || item.Name == "init") continue;
                            if (item.Name == FrequencyLineName)
                            {
                                item.Points.Clear();
                                item.Color = Color.Blue;
                            }
                        }
                        ChartMagnitude.Series.ResumeUpdates();
                        ChartPhase.Series.SuspendUpdates();
                        foreach (Series item in ChartPhase.Series)
                        {
                            if (item.Name == "init") continue;
                            if (item.Name == PhaseLineName)
                            {
                                item.Points.Clear();
                                item.Color = Color.Blue;
                            }
                        }
                        ChartPhase.Series.ResumeUpdates();
                    }
                    ));
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("FormTF.cs/TimerCallBack() Exception:{0}{1}",
                    Environment.NewLine, ex));
            }
        }

        /// <summary> 显示X轴光标频率位置线 </summary>
        private IAsyncResult MousePointPaint()
        {
            IAsyncResult ar = null;
            try
            {
                if (this.InvokeRequired)
                {
                    ar = this.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            if (CursorAtX > -1)
                            {
                                if (m_CurrentPoint == null) return;
                                // The index is used directly on m_CurrentPoint's lists; an
                                // out-of-range index throws and is logged by the catch below.
                                float freq = m_CurrentPoint.Frequency[CursorAtX].X;
                                float mag = m_CurrentPoint.Frequency[CursorAtX].Y;
                                float phase = m_CurrentPoint.Phase[CursorAtX].Y;
                                // Below 20 Hz the readout shows "--", matching the 20 Hz cut-off
                                // used when drawing.
                                if (freq < 20)
                                {
                                    ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                    ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                    lbCursorFre.Text = "--";
                                    lbCursorMagnitude.Text = "--";
                                    lbCursorPhase.Text = "--";
                                    lbCursorFre.Refresh();
                                    lbCursorMagnitude.Refresh();
                                    lbCursorPhase.Refresh();
                                    return;
                                }

                                // Example: magnitude -3.456 shows as -3.46dB and phase 12.34 as
                                // 12.3°.
                                lbCursorFre.Text = Tools.FromatFrequency(freq);
                                lbCursorMagnitude.Text = string.Format("{0:0.00}dB", mag);
                                lbCursorPhase.Text = string.Format("{0:0.0}°", phase);
                                lbCursorFre.Refresh();
                                lbCursorMagnitude.Refresh();
                                lbCursorPhase.Refresh();
                            }
                            else
                            {
                                // A negative CursorAtX resets the readout the same way as a point
                                // below 20 Hz.
                                ChartMagnitude.ChartAreas[0].CursorY.Position = -1;
                                ChartPhase.ChartAreas[0].CursorY.Position = -1;
                                lbCursorFre.Text = "--";
                                lbCursorMagnitude.Text = "--";
                                lbCursorPhase.Text = "--";
                                lbCursorFre.Refresh();
                                lbCursorMagnitude.Refresh();
                                lbCursorPhase.Refresh();
                            }
                        }
                        catch (Exception ex)
                        {
                            Serilog.Log.Error(string.Format("FormTF.cs/TimerCallBack() 显示光标十字线频率:{0}{1}",
                    Environment.NewLine, ex));
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(string.Format("FormTF.cs/MousePointPaint() Exception:{0}{1}",
                    Environment.NewLine, ex));
            }
            return ar;
        }

        /// <summary>
        /// Background loop that repeats the readout update about every 300 ms until running is
        /// cleared.
        /// </summary>
        private void paint()
        {
            while (running)
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    IAsyncResult ar = MousePointPaint();
                    // Waits for the UI thread to finish the update before timing; if
                    // MousePointPaint returned null this throws, the catch logs it and the loop
                    // goes on.
                    ar.AsyncWaitHandle.WaitOne();
                    DateTime ds = DateTime.Now; TimeSpan ts = ds - dt;
                    // Sleeps only the rest of the 300 ms period: an update taking 40 ms is
                    // followed by 260 ms of sleep, one taking 300 ms or more by none.
                    int sleeptime = 300 - (int)ts.TotalMilliseconds;
                    if (sleeptime > 0)
                        Thread.Sleep(sleeptime);
                    else
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(string.Format("FormTF.cs/paint() Exception:{0}{1}",
                    Environment.NewLine, ex));
                }
            }
        }

        /// <summary> 频响曲线上下界滚轮事件 </summary>
        private void ChartMagnitude_MouseWheel(object sender, MouseEventArgs e)
        {
            // Bounds are in form client coordinates built from the chart's, the table's and
            // panel1's locations; the strip runs from the chart's left edge across the part not
            // covered by the chart area plus 6 pixels, vertically between the chart area's top and
            // bottom percentages.
            int left = ChartMagnitude.Location.X + uiTableLayoutPanel1.Location.X;
            int right = left + (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100f)) + 6;
            int top = ChartMagnitude.Location.Y + uiTableLayoutPanel1.Location.Y + panel1.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100f);
            int bottom = ChartMagnitude.Location.Y + uiTableLayoutPanel1.Location.Y + panel1.Location.Y + (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100f);

            if (e.Location.X > left && e.Location.X < right && e.Location.Y > top && e.Location.Y < bottom)
            {
                // Wheel up moves the window 1 dB higher and wheel down 1 dB lower per event,
                // whatever the size of Delta.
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
        /// Keeps a 36 dB window centered on m_tfYRange inside
        /// Const.TF_ChartYMin..Const.TF_ChartYMax; e.g. an offset of 5 gives -13..23.
        /// </summary>
        private void UpdateTFYRange()
        {
            int min = -18 + m_tfYRange;
            int max = 18 + m_tfYRange;
            if (min < Const.TF_ChartYMin)
            {
                min = Const.TF_ChartYMin;
                max = min + 36;
                // Writing back the clamped offset keeps -18 plus the offset equal to the minimum,
                // so further wheel-down events stay at the limit instead of accumulating.
                m_tfYRange = min + 18;
            }
            else if (max > Const.TF_ChartYMax)
            {
                max = Const.TF_ChartYMax;
                min = max - 36;
                // Same write-back at the top: 18 plus the offset equals the maximum.
                m_tfYRange = max - 18;
            }
            ChartMagnitude.ChartAreas[0].AxisY.Minimum = min;
            ChartMagnitude.ChartAreas[0].AxisY.Maximum = max;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void MicrophoneMeasurementForm_Load(object sender, EventArgs e)
        {
            // Init loads both folders into the tables and combos before the timer and the paint
            // thread start.
            Init();
            // Due time 0 and period 100 ms; the callback runs on a thread-pool thread.
            timerRender = new System.Threading.Timer(TimerCallBack, null, 0, 100);
            ThreadMousePointPaint = new Thread(() =>
            {
                paint();
            }) { IsBackground = true };
            ThreadMousePointPaint.Start();

            //记录模块打开与关闭时间
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordStartTime,
                RecordOperationDurationHelper.ModuleName.Mic);
            // Registers a task named FormMicTask that records the end time; FormClosing closes it
            // by the same name and records the end time itself.
            TaskHelper.CreateTaskOne("FormMicTask", () =>
            {
                RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime,
                    RecordOperationDurationHelper.ModuleName.Mic);
            }, TaskCreationOptions.None, 1000 * 10);
        }

        private void Init()
        {
            // Reference files load first, so when the measured combo gets its selection both
            // curves can be drawn.
            RefFileInit();
            MeasureFileInit();
        }

        private void MeasureFileInit()
        {
            string path = Path.Combine(GlobalConfig.instance.CapturePath, @"TF\MeasureMic");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            try
            {
                //获取指定路径下所有文件
                DirectoryInfo TheFolder = new DirectoryInfo(path);
                FileInfo[] files = TheFolder.GetFiles("*.etf");
                // Sorts newest first, then the loop reads from the end, so files are added oldest
                // first; e.g. creation order A, B, C sorts to C, B, A, and the combo receives A,
                // B, C with A selected.
                Array.Sort(files, delegate (FileInfo x, FileInfo y) { return y.CreationTime.CompareTo(x.CreationTime); });
                List<TFSaveFileInfo> Targetlist = new List<TFSaveFileInfo>();
                for (int i = 0; i < files.Length; ++i)
                {
                    //遍历文件
                    int num = (files.Length - 1) - i;
                    FileStream fs = new FileStream(files[num].FullName, FileMode.Open, FileAccess.Read);
                    IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                    //反序列化
                    try
                    {
                        TFSaveFileInfo file = formatter.Deserialize(fs) as TFSaveFileInfo;
                        file.Filename = Path.GetFileNameWithoutExtension(files[num].Name);
                        // A failed read, including a duplicate key from Add, is skipped by the
                        // empty catch; Fre is used as stored, without the recomputation the import
                        // handlers do.
                        m_listMeasure.Add(file.Filename, file);
                        cbMeasureCurve.Items.Add(file.Filename);
                        // Set on every file, but it stays at index 0, the oldest file.
                        cbMeasureCurve.SelectedIndex = 0;
                    }
                    catch { }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("获取话筒测量标准话筒曲线失败：" + ex.Message);
            }
        }

        private void RefFileInit()
        {
            string path = Path.Combine(GlobalConfig.instance.CapturePath, @"TF\RefMic");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            try
            {
                //获取指定路径下所有文件
                DirectoryInfo TheFolder = new DirectoryInfo(path);
                // Same ordering and selection as MeasureFileInit, for the reference folder.
                FileInfo[] files = TheFolder.GetFiles("*.etf");
                Array.Sort(files, delegate (FileInfo x, FileInfo y) { return y.CreationTime.CompareTo(x.CreationTime); });
                List<TFSaveFileInfo> Targetlist = new List<TFSaveFileInfo>();
                for (int i = 0; i < files.Length; ++i)
                {
                    //遍历文件
                    int num = (files.Length - 1) - i;
                    FileStream fs = new FileStream(files[num].FullName, FileMode.Open, FileAccess.Read);
                    IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                    //反序列化
                    try
                    {
                        TFSaveFileInfo file = formatter.Deserialize(fs) as TFSaveFileInfo;
                        file.Filename = Path.GetFileNameWithoutExtension(files[num].Name);
                        m_listRef.Add(file.Filename, file);
                        cbRefCurve.Items.Add(file.Filename);
                        cbRefCurve.SelectedIndex = 0;
                    }
                    catch { }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("获取话筒测量被测话筒曲线失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Reads every .etf and .txt file in the MicrophoneMeasurement/bz folder under the capture
        /// path through the same binder; files that fail to load are left out, and null is returned
        /// if listing the folder throws.
        /// </summary>
        public List<TFSaveFileInfo> GetAllFiles()
        {
            string path = Path.Combine(GlobalConfig.instance.CapturePath, "MicrophoneMeasurement/bz");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            try
            {
                //获取指定路径下所有文件
                DirectoryInfo TheFolder = new DirectoryInfo(path);
                // A file that is not a serialized TFSaveFileInfo fails in Deserialize or gives
                // null from the cast, which makes the next line throw; either way the empty catch
                // skips it.
                FileInfo[] files = TheFolder.GetFiles("*.etf").Concat(TheFolder.GetFiles("*.txt")).ToArray();
                List<TFSaveFileInfo> Targetlist = new List<TFSaveFileInfo>();
                for (int i = 0; i < files.Length; ++i)
                {
                    //遍历文件
                    FileStream fs = new FileStream(files[i].FullName, FileMode.Open, FileAccess.Read);
                    IFormatter formatter = new BinaryFormatter { Binder = new FormTF.TFSaveFileBinder() };
                    //反序列化
                    try
                    {
                        TFSaveFileInfo file = formatter.Deserialize(fs) as TFSaveFileInfo;
                        file.Filename = Path.GetFileNameWithoutExtension(files[i].Name);
                        Targetlist.Add(file);
                    }
                    catch { }
                    fs.Flush();
                    fs.Close();
                    fs.Dispose();
                }
                return Targetlist;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error("获取所有文件失败GetCaptrueLists：" + ex.Message);
                return null;
            }
        }

        private void MicrophoneMeasurementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared before the timer is disposed and the thread stopped, so neither the paint
            // loop nor the timer keeps posting updates to the closing form.
            running = false;
            timerRender.Dispose();
            // The null-conditional skips the call if the thread was never created.
            ThreadMousePointPaint?.Abort();
            m_CurrentCurve = null;
            _instance = null;

            TaskHelper.CloseTaskOne("FormMicTask", 10);
            //记录模块打开与关闭时间 action为1代表关闭
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, RecordOperationDurationHelper.ModifyType.RecordEndTime,
                RecordOperationDurationHelper.ModuleName.Mic);
        }

        /// <summary>
        /// Any selection change redraws both loaded curves and drops the derived curve.
        /// </summary>
        private void cbRefCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLoadCurve();
        }

        private void cbMeasureCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLoadCurve();
        }

        /// <summary>
        /// Shows a transient tip for delay milliseconds; floating is passed through to
        /// UIMessageTip.
        /// </summary>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            UIMessageTip.Show(text, null, delay, floating);
        }

        /// <summary> 双击重置频响曲线的y轴范围 </summary>
        private void ChartMagnitude_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Chart-local coordinates here, unlike the wheel handler; the hit strip is the chart's
            // left part not covered by the chart area plus 16 pixels.
            int left = 0;
            int right = (int)(ChartMagnitude.Width * (1 - ChartMagnitude.ChartAreas[0].Position.Width / 100f)) + 16;
            int top = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Y / 100f);
            int bottom = (int)(ChartMagnitude.Height * ChartMagnitude.ChartAreas[0].Position.Bottom / 100f);

            if (e.Location.X > left && e.Location.X < right && e.Location.Y > top && e.Location.Y < bottom)
            {
                // Back to the default -18..18 dB window, still clamped to the Const limits.
                m_tfYRange = 0;
                UpdateTFYRange();
            }
        }

        /// <summary>
        /// InitializeComponent sets this button's Visible to false; when shown it runs the
        /// reference file through GetChangeInfo and draws the result in the measured series.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (cbRefCurve.SelectedItem == null)
            {
                return;
            }
            var key = cbRefCurve.SelectedItem.ToString();
            if (!m_listRef.Contains(key))
            {
                return;
            }
            TFSaveFileInfo info = (TFSaveFileInfo)m_listRef[key];
            TFSaveFileInfo changeInfo = GetChangeInfo(info);
            TFProcessedComputeInfo result = GetsResultOfProcessed(changeInfo);
            ShowMagnitudeCurve(result, chartNameTest);
            ShowPhaseCurve(result, chartNameTest);
        }

        /// <summary>
        /// Passes the file's arrays to TFProcess.GetCurveChange, asks for a save path, writes the
        /// result if a path was chosen, and returns it either way.
        /// </summary>
        private TFSaveFileInfo GetChangeInfo(TFSaveFileInfo info)
        {
            TFComputeInfo curve = new TFComputeInfo()
            {
                TFArray = info.Fre,
                FrequencyArray = info.Frequency,
                PhaseArray = info.Phase,
                CoherenceArray = info.Coherence,
            };
            var newcurve = TFProcess.Instance.GetCurveChange(curve);
            SaveFileDialog sfDialog = new SaveFileDialog();
            string dir = Application.StartupPath + Directory.GetCurrentDirectory();
            sfDialog.InitialDirectory = dir;
            //设置文件类型
            sfDialog.Filter = @"导出曲线(*.txt)|*.txt|导出曲线(*.etf)|*.etf";
            string Name = "";
            // Cancelling leaves Name empty, so Filename becomes empty and nothing is written.
            if (sfDialog.ShowDialog() == DialogResult.OK)
            {
                Name = sfDialog.FileName;
            }

            // FFTPoint is fixed at 32768 here, unlike ExportEtfFile, which derives it from the
            // array length.
            var newinfo = new TFSaveFileInfo()
            {
                IsAverage = true,
                Fre = newcurve.TFArray,
                Frequency = newcurve.FrequencyArray,
                Phase = newcurve.PhaseArray,
                Coherence = newcurve.CoherenceArray,
                SampleRate = GlobalConfig.instance.SampleRate,
                FFTPoint = 32768,
                Window = GlobalConfig.instance.DataWindow.ToString(),
                LineColor = Tools.GetRandomColor(),
                VersionInfo = Assembly.GetExecutingAssembly().GetName().Version.ToString(),       //版本号
                Remark = string.Empty,
                Filename = Path.GetFileNameWithoutExtension(Name),
                IsCoupling = true,
                CreateTime = DateTime.Now,
            };
            if (Name != "")
            {
                IFormatter formatter = new BinaryFormatter();
                string path = Name;
                // FileMode.Create overwrites an existing file; the dialog's own overwrite prompt
                // is the only check on this path.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                formatter.Serialize(fs, newinfo);
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
            return newinfo;
        }
    }
}
