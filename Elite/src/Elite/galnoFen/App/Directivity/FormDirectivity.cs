/*
 * Loads a folder of per-angle response text files for one device and plots, for each ticked
 * frequency band, a polar curve of response against angle, scaled so the peak is 0 dB.
 * btnLoadFile_Click parses the file names with GetDeviceName and CheckFile, gathers one file per
 * angle, and reads the data on a worker thread through MicCurveProcess. The result lands in
 * m_directivityInfo, which the checkbox handlers pass to ShowDirectivityCurve or
 * DeleteDirectivityCurve. Chart series, the checkbox map, the colour map and the drawn curves
 * (m_listCurve, later exported through FormImage) are all keyed by the same band value.
 * FormDirectivity_Load must build these maps before any checkbox handler runs. The form is also
 * moved and sized through its own title-bar picture boxes.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;

using Elite.galnoFen.Common;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.App.Utility;
using static Elite.galnoFen.Business.RecordOperationDurationHelper;
using Elite.galnoFen.Business;
using System.Threading.Tasks;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 指向性测量窗口  
    /// </summary>
    public partial class FormDirectivity : Form
    {
        /// <summary>
        /// Set by the constructor and cleared in FormDirectivity_FormClosed, so Instance returns
        /// the most recently created window, or null once that window has closed.
        /// </summary>
        private static FormDirectivity _instance;
        public static FormDirectivity Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Drag state shared by the tableHead and pbHead mouse handlers: mouseOff holds the negated
        /// grab point inside the control, and leftFlag is true between a left-button press and its
        /// release.
        /// </summary>
        private Point mouseOff;
        private bool leftFlag;

        /// <summary>
        /// Device name parsed from the chosen file; it is assigned only after a successful load.
        /// </summary>
        private string m_devName = "";
        /// <summary>
        /// Angle to MicCurveFileInfo map of the last load that succeeded; it is replaced as a
        /// whole, never merged.
        /// </summary>
        private Hashtable m_listFile = new Hashtable();
        /// <summary>
        /// Parsed measurement data; it stays null until ReadCurveFile succeeds, and a failed read
        /// leaves the previous value in place.
        /// </summary>
        private DirectivityInfo m_directivityInfo =null;

        /// <summary>
        /// Grid line and axis label colours used by InitChart for both axes.
        /// </summary>
        private Color MajorLineColor = Color.FromArgb(1,77,11);
        private Color ChartLabelForeColor= Color.FromArgb(158, 158, 158);

        /// <summary>
        /// Band value (float) to its UICheckBox, filled by InitFrequency; lookups use the boxed
        /// float, so a key must be the exact same value, e.g. 31.5f.
        /// </summary>
        private Hashtable m_listFrequency = new Hashtable();
        /// <summary>
        /// Band value to curve colour, filled by InitColor from m_freqyency, so both maps share
        /// identical keys.
        /// </summary>
        private Hashtable m_listColor = new Hashtable();
        /// <summary>
        /// Band value to the ImageCurveInfo of each curve currently drawn; ShowDirectivityCurve
        /// adds entries, DeleteDirectivityCurve removes them, and export reads them.
        /// </summary>
        private Hashtable m_listCurve = new Hashtable();

        /// <summary>
        /// The 30 bands in ascending order; InitColor indexes it 0 to 29 to assign colours, and
        /// btnExportImage_Click walks it so curves are exported low to high.
        /// </summary>
        private float[] m_freqyency = new float[]
        {
            25.0f, 31.5f,40.0f,50.0f,63.0f,80.0f,
            100.0f,125.0f,160.0f,200.0f,250.0f,315.0f,400.0f,
            500.0f,630.0f,800.0f,1000.0f,
            1250.0f,1600.0f, 2000.0f,2500.0f,
            3150.0f, 4000.0f, 5000.0f,6300.0f,
            8000.0f, 10000.0f, 12500.0f, 16000.0f, 20000.0f
        };

        /// <summary>
        /// Written by the ReadCurveFile worker thread and read on the UI thread only after the
        /// progress dialog has closed.
        /// </summary>
        private bool m_isReadFileSucess = false;

        /// <summary>
        /// Registers this window as the static instance before anything can ask for
        /// FormDirectivity.Instance.
        /// </summary>
        public FormDirectivity()
        {
            InitializeComponent();
            _instance = this;

            SetIconHelper.SetFormIcon(this);
        }

        /// <summary>
        /// 最小化按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pbMin_MouseDown(object sender, MouseEventArgs e)
        {
            pbMin.BackgroundImage = Resources.minisize;
            pbMin.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbMin_MouseHover(object sender, EventArgs e)
        {
            pbMin.BackgroundImage = Resources.minisize;
            pbMin.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbMin_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pbMin_MouseUp(object sender, MouseEventArgs e)
        {

        }


        private void pbMax_Click(object sender, EventArgs e)
        {
            // The maximum size is capped to the working area of the screen that holds the form
            // before maximizing, so maximizing fills that area rather than the full screen bounds;
            // the button image switches with the state.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.MaximumSize = new Size(Screen.GetWorkingArea(this).Width, Screen.GetWorkingArea(this).Height);
                this.WindowState = FormWindowState.Maximized;
                pbMax.BackgroundImage = Resources.maximum;
                pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                // Restoring does not clear MaximumSize, so the cap from maximizing stays in force
                // while the form is at normal size.
                this.WindowState = FormWindowState.Normal;
                pbMax.BackgroundImage = Resources.Maximize_1;
                pbMax.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        private void pbMax_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void pbMax_MouseHover(object sender, EventArgs e)
        {


        }

        private void pbMax_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pbMax_MouseUp(object sender, MouseEventArgs e)
        {
        }


        private void pbExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void pbExit_MouseDown(object sender, MouseEventArgs e)
        {
            pbExit.BackgroundImage = Resources.close_home;
            pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbExit_MouseHover(object sender, EventArgs e)
        {
            pbExit.BackgroundImage = Resources.close_home;
            pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        /// <summary>
        /// All four exit-button mouse handlers set the same image, so the button looks the same in
        /// every mouse state.
        /// </summary>
        private void pbExit_MouseLeave(object sender, EventArgs e)
        {
            pbExit.BackgroundImage = Resources.close_home;
            pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void pbExit_MouseUp(object sender, MouseEventArgs e)
        {
            pbExit.BackgroundImage = Resources.close_home;
            pbExit.BackgroundImageLayout = ImageLayout.Zoom;
        }

        private void tableHead_MouseDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the header control; negating them lets the move handler
            // compute the form position as cursor minus grab point.
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值 
                leftFlag = true;
            }
        }

        private void tableHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Example: with a grab at (40, 10) and the cursor at screen point (540, 310), the
                // offset gives a form Location of (500, 300), so the grab point stays under the
                // cursor.
                Point mouseSet = MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置 
                Location = mouseSet;
            }
        }

        private void tableHead_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button ends the drag; later moves are ignored until the next left
            // press.
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        private void pbHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same as the tableHead drag, but the offset is 6 pixels larger on each axis, so
                // the form lands 6 pixels further up and left for the same grab point.
                mouseOff = new Point(-e.X - 6, -e.Y - 6); //得到变量的值 
                leftFlag = true;
            }
        }

        private void pbHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置 
                Location = mouseSet;
            }
        }

        private void pbHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        private void FormDirectivity_Load(object sender, EventArgs e)
        {
            // Order matters: InitFrequency and InitColor must run before any checkbox handler,
            // because those handlers and ShowDirectivityCurve look up both maps by band value.
            m_listFile.Clear();
            m_listCurve.Clear();
            InitFrequency();
            InitChart();
            InitColor();
            // The import rules tooltip is attached at load and again on each click of the tip
            // icon.
            this.uiToolTip1.SetToolTip(this.UITipOfDelayCalculator, m_toolTip);

            // Records the module start time for the current user's phone, then starts a task named
            // FormDirectivityTask that records an end time; FormDirectivity_FormClosing closes
            // that task by the same name.
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, ModifyType.RecordStartTime, ModuleName.Directivity);
            TaskHelper.CreateTaskOne("FormDirectivityTask", () =>
            {
                RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, ModifyType.RecordEndTime, ModuleName.Directivity);
            }, TaskCreationOptions.None, 10000);
        }

        private void InitChart()
        {
            // Both axes get scroll bars drawn outside the plot area; range selection by dragging
            // is off, and the cursor lines are gray.
            chartDirectivity.ChartAreas[0].AxisX.ScrollBar.Enabled = true;
            chartDirectivity.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = false;
            chartDirectivity.ChartAreas[0].AxisY.ScrollBar.Enabled = true;
            chartDirectivity.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = false;
            chartDirectivity.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
            chartDirectivity.ChartAreas[0].CursorY.IsUserSelectionEnabled = false;
            chartDirectivity.ChartAreas[0].CursorY.IsUserEnabled = true;
            chartDirectivity.ChartAreas[0].CursorX.LineColor = Color.Gray;
            chartDirectivity.ChartAreas[0].CursorY.LineColor = Color.Gray;

            Axis axisY = chartDirectivity.ChartAreas[0].AxisY;
            axisY.MajorGrid.LineColor = MajorLineColor;
            axisY.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 8);
            // Y runs from -30 dB to 0 dB in 5 dB steps, which matches the normalized curves: peak
            // at 0, floor at -25.
            axisY.Interval = 5;
            axisY.Minimum = -30;
            axisY.Maximum = 0;
            axisY.MinorGrid.Enabled = false;
            axisY.MajorTickMark.Enabled = false;
            axisY.MajorGrid.Enabled = true;
            axisY.IsLabelAutoFit = false;

            Axis axisX = chartDirectivity.ChartAreas[0].AxisX;
            // X is the angle axis, 0 to 360 degrees with a grid line every 30 degrees.
            axisX.Interval = 30;
            axisX.Minimum = 0;
            axisX.Maximum = 360;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;
            axisX.MajorGrid.Enabled = true;
            axisX.MajorGrid.LineColor = MajorLineColor;
            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 8);
            axisX.IsLabelAutoFit = false;
            // A CustomLabel is centred between FromPosition (left at 0) and ToPosition, so a
            // ToPosition of i*60 puts label i at i*30 degrees. Texts run 0° to 180° for i 0 to 6,
            // then i*30-360 gives -150° to -30° for i 7 to 11, so the second half of the circle is
            // labelled as negative angles.
            for (int i = 0; i < 12; i++)
            {
                CustomLabel label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                label.ToPosition = i * 2 * 30;
                if (i <= 6)
                {
                    label.Text = (i * 30).ToString() + "°";
                }
                else
                {
                    label.Text = (i * 30-360).ToString() + "°";
                }
                axisX.CustomLabels.Add(label);
            }

            // breakNum is 5, the Y step size in dB.
            int breakNum = Math.Abs(-5);
            for (int i = 1; i <= 6; i++)
            {
                CustomLabel label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                // For i = 1 to 6 the value is 5i - 30, giving -25, -20, -15, -10, -5 and 0; the
                // position is doubled so the label centre (0 + pos) / 2 falls on that value, e.g.
                // -20 dB gives pos -40 and centre -20.
                int pos = (int)((i * breakNum + (int)axisY.Minimum) * 2);
                // Only the 0 dB label reaches pos 0; it is set to -1 instead, which puts its
                // centre at -0.5, just under the top of the axis.
                if (pos >= 0)
                {
                    pos = -1;
                }
                label.ToPosition = pos;
                label.Text = (i * breakNum + (int)axisY.Minimum).ToString() + "dB";
                axisY.CustomLabels.Add(label);
            }

            Series series = chartDirectivity.Series[0];
            series.Points.Add(new double[2]);//添加背景 需先给曲线添加点，颜色才显示。
        }

        private void InitFrequency()
        {
            // Keys are the same float values as m_freqyency and as the literals in the cbFrequency
            // handlers; a mismatch would make the Contains check fail, and the handler would then
            // do nothing.
            m_listFrequency.Clear();
            m_listFrequency.Add(25.0f, cbFrequency_25Hz);
            m_listFrequency.Add(31.5f, cbFrequency_31_5Hz);
            m_listFrequency.Add(40.0f, cbFrequency_40Hz);
            m_listFrequency.Add(50.0f, cbFrequency_50Hz);
            m_listFrequency.Add(63.0f, cbFrequency_63Hz);
            m_listFrequency.Add(80.0f, cbFrequency_80Hz);
            m_listFrequency.Add(100.0f, cbFrequency_100Hz);
            m_listFrequency.Add(125.0f, cbFrequency_125Hz);
            m_listFrequency.Add(160.0f, cbFrequency_160Hz);
            m_listFrequency.Add(200.0f, cbFrequency_200Hz);
            m_listFrequency.Add(250.0f, cbFrequency_250Hz);
            m_listFrequency.Add(315.0f, cbFrequency_315Hz);
            m_listFrequency.Add(400.0f, cbFrequency_400Hz);
            m_listFrequency.Add(500.0f, cbFrequency_500Hz);
            m_listFrequency.Add(630.0f, cbFrequency_630Hz);
            m_listFrequency.Add(800.0f, cbFrequency_800Hz);
            m_listFrequency.Add(1000.0f, cbFrequency_1kHz);
            m_listFrequency.Add(1250.0f, cbFrequency_1_25kHz);
            m_listFrequency.Add(1600.0f, cbFrequency_1_6kHz);
            m_listFrequency.Add(2000.0f, cbFrequency_2kHz);
            m_listFrequency.Add(2500.0f, cbFrequency_2_5kHz);
            m_listFrequency.Add(3150.0f, cbFrequency_3_15kHz);
            m_listFrequency.Add(4000.0f, cbFrequency_4kHz);
            m_listFrequency.Add(5000.0f, cbFrequency_5kHz);
            m_listFrequency.Add(6300.0f, cbFrequency_6_3kHz);
            m_listFrequency.Add(8000.0f, cbFrequency_8kHz);
            m_listFrequency.Add(10000.0f, cbFrequency_10kHz);
            m_listFrequency.Add(12500.0f, cbFrequency_12_5kHz);
            m_listFrequency.Add(16000.0f, cbFrequency_16kHz);
            m_listFrequency.Add(20000.0f, cbFrequency_20kHz);
        }

        private void InitColor()
        {
            // Builds one colour per band from index i with step d = 20. The i % 6 branch picks
            // which channel starts high (255 - 20i), which sits around 128 and moves by ±10i with
            // alternating sign, and which rises as 20i. Values outside 0 to 255 are then folded by
            // GetColorNum.
            int d = 20;
            m_listColor.Clear();
            for (int i = 0; i < 30; i++)
            {
                int r = 0;
                int g = 0;
                int b = 0;
                // Example i = 0: r = 255, g = 128 + 0 = 128, b = 0. Example i = 1 (next branch): g
                // = 235, b = 128 + (20/2)*(-1) = 118, r = 20.
                if (i % 6 == 0)
                {
                    r = 255-(d*i);
                    g = 128 + (d*i/2 * (int)Math.Pow(-1, i));
                    b = d*i;
                }
                else if(i%6 ==1)
                {
                    g = 255-(d*i);
                    b = 128 + (d*i/2 * (int) Math.Pow(-1, i));
                    r = d*i;
                }
                else if (i % 6 == 2)
                {
                    b = 255-(d*i);
                    r = 128 + (d*i/2 * (int)Math.Pow(-1, i));
                    g = d * i;
                }
                else if (i % 6 == 3)
                {
                    r = 255-(d*i);
                    b = 128 + (d*i/2 * (int)Math.Pow(-1, i));
                    g = d*i;
                }
                else if (i % 6 == 4)
                {
                    g = 255-(d*i);
                    r = 128 + (d*i/2 * (int)Math.Pow(-1, i));
                    b = d*i;
                }
                else if (i % 6 == 5)
                {
                    b = 255-(d*i);
                    g = 128 + (d*i/2 * (int)Math.Pow(-1, i));
                    r = d*i;
                }

                // Example i = 13 (i % 6 == 1): g = 255 - 260 = -5, which folds to 250; b = 128 -
                // 130 = -2, which folds to 253; r = 260, which folds to 5.
                r = GetColorNum(r);
                b = GetColorNum(b);
                g = GetColorNum(g);

                // Arguments go in as red = r, green = b, blue = g, so for i = 0 the colour is
                // (255, 0, 128) and for i = 1 it is (20, 118, 235).
                Color color = Color.FromArgb(r, b, g);
                // Keyed by m_freqyency[i], so colour i belongs to the i-th band in ascending
                // order.
                m_listColor.Add(m_freqyency[i], color);
            }
        }

        private int GetColorNum(int num)
        {
            // Folds by 255, not 256, until the value lies in 0 to 255: 256 becomes 1, -70 becomes
            // 185, and 580 becomes 325 and then 70.
            while (true)
            {
                if (num < 0)
                    num += 255;
                else if (num > 255)
                    num -= 255;
                else
                    break;
            }
            return num;
        }

        private void FormDirectivity_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops loaded file and curve state and clears the static instance, so Instance
            // returns null after closing.
            m_listFile.Clear();
            m_listCurve.Clear();
            _instance = null;
        }

        /// <summary>
        /// 检测文件格式是否正确
        /// </summary>
        /// <param name="file"></param>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private bool CheckFile(string file,string devName,ref MicCurveFileInfo fileInfo)
        {
            // The extension check is an ordinal, case-sensitive comparison, so only a lowercase
            // ".txt" extension passes.
            string extension = Path.GetExtension(file);
            if (extension != ".txt")
            {
                return false;
            }
            // GetDeviceName only fails on an exception; an unparsable angle comes back as -999,
            // which fails the range test below.
            int result = GetDeviceName(file, ref fileInfo);
            if (result < 0)
            {
                return false;
            }
            try
            {
                // A file belongs to the set when its concatenated name equals the reference device
                // name and its angle is within -360 to 360 inclusive.
                if (fileInfo.name == devName && fileInfo.angle <= 360 && fileInfo.angle >= -360)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            // The chosen file only identifies the device and the folder; every matching file in
            // that folder is then loaded.
            FileDialog fileDialog = new OpenFileDialog();
            string currDir = Application.StartupPath;
            fileDialog.InitialDirectory = currDir + Directory.GetCurrentDirectory();
            fileDialog.Filter = "指向性文件(*.txt)|*.txt";
            fileDialog.RestoreDirectory = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Hashtable listFile = new Hashtable();
                MicCurveFileInfo fileInfo=new MicCurveFileInfo();
                // The chosen file must parse, and its angle must be in range; otherwise nothing
                // changes and an error message is shown.
                int result=GetDeviceName(fileDialog.FileName,ref fileInfo);
                if (result < 0)
                {
                    MessageForm.Show("文件选择错误！", false);
                    return;
                }
                if (fileInfo.angle > 360 || fileInfo.angle < -360)
                {
                    MessageForm.Show("文件选择错误！", false);
                    return;
                }
                // Scans every file in the chosen file's folder with CheckFile and keeps one entry
                // per angle in a new table, so the current state is untouched until the read
                // succeeds.
                string dir = Path.GetDirectoryName(fileDialog.FileName);
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                FileInfo[] files = dirInfo.GetFiles();
                foreach (FileInfo file in files)
                {
                    MicCurveFileInfo  tmpInfo=new MicCurveFileInfo();
                    bool isFind = CheckFile(file.FullName, fileInfo.name, ref tmpInfo);
                    if (isFind)
                    {
                        // For two files with the same angle, the one with the higher index from
                        // the "(n)" suffix wins; when indexes are equal, the file met first stays.
                        if (listFile.Contains(tmpInfo.angle))
                        {
                            MicCurveFileInfo tmpInfo2 =(MicCurveFileInfo)listFile[tmpInfo.angle];
                            if (tmpInfo2.index < tmpInfo.index)
                            {
                                listFile[tmpInfo.angle] = tmpInfo;
                            }
                        }
                        else
                        {
                            listFile.Add(tmpInfo.angle,tmpInfo);
                        }
                    }
                }
                // The chosen file itself can fail CheckFile, for example with an uppercase
                // extension, so an empty result is possible and is reported.
                if (listFile.Count <= 0)
                {
                    MessageForm.Show("未找到指向性文件！", false);
                    return;
                }

                // FormLoadFile shows the collected angle list for confirmation before anything is
                // read.
                FormLoadFile form = new FormLoadFile();
                form.ShowLoadFile(listFile);
                form.ShowDialog();
                // Reading goes ahead only when the confirmation dialog's IsAccessible is true
                // after it closes.
                if (form.IsAccessible)
                {
                    // Reading runs on a worker thread while FormPercent is shown modally.
                    // ReadCurveFile calls ShowPercent(100) when done, and m_isReadFileSucess is
                    // only checked after the dialog returns. FormPercent is made first, so
                    // FormPercent.Instance is there whenever the reader finishes.
                    FormPercent fromPercent = new FormPercent(listFile.Count);
                    Thread threadRead = new Thread(ReadCurveFile);
                    threadRead.Start(listFile);
                    fromPercent.ShowDialog();
                    if (!m_isReadFileSucess)
                    {
                        MessageForm.Show("指向性文件错误！", false);
                        return;
                    }
                    // Commits the new file set and device name and enables the frequency panel;
                    // that panel is where the checkbox handlers that read m_directivityInfo live.
                    m_listFile = listFile;
                    m_devName = fileInfo.name;
                    tableFrequency.Enabled = true;

                    // Old curve records are cleared first, then every box is unticked; the
                    // CheckedChanged handlers tied to ticked boxes delete the old series and reset
                    // their colours.
                    m_listCurve.Clear();
                    foreach (Sunny.UI.UICheckBox cb in m_listFrequency.Values)
                    {
                        cb.Checked = false;
                    }
                    // Ticking 1 kHz draws the first curve from the freshly read data through
                    // cbFrequency_1kHz_CheckedChanged.
                    cbFrequency_1kHz.Checked = true;
                }
            }
        }

        private void ReadCurveFile(object obj)
        {
            // Runs on the worker thread started in btnLoadFile_Click, with the angle-to-file table
            // as its argument.
            Hashtable listFile = (Hashtable) obj;
            MicCurveProcess curveConfig = new MicCurveProcess();
            DirectivityInfo info = curveConfig.GetDirectivityInfo(listFile);
            // A null result from GetDirectivityInfo marks failure and leaves m_directivityInfo as
            // it was; otherwise the new data replaces it.
            if (info == null)
            {
                m_isReadFileSucess = false;
            }
            else
            {
                m_isReadFileSucess = true;
                m_directivityInfo = info;
            }
            // Reporting 100 percent is the signal that lets the modal progress dialog finish and
            // btnLoadFile_Click continue.
            if (FormPercent.Instance != null)
            {
                FormPercent.Instance.ShowPercent(100);
            }
        }

        /// <summary>
        /// 绘制曲线
        /// </summary>
        /// <param name="info"></param>
        private void ShowDirectivityCurve(DirectivityInfo info,float f)
        {
            // Finds the column for band f; if f is not in info.frequency, num stays 0 and the
            // first column is plotted.
            int num = 0;
            for (int i = 0; i < info.frequency.Length; i++)
            {
                if (f == info.frequency[i])
                {
                    num = i;
                    break;
                }
            }

            // Angles are the Hashtable keys, so they are unique, and after sorting they ascend;
            // GetSmoothReponse relies on this for non-zero segment widths.
            int[] tmpAngle = new int[info.listResponse.Count];
            float[] tmpValue = new float[info.listResponse.Count];
            int count = 0;
            foreach (int key in info.listResponse.Keys)
            {
                tmpAngle[count] = key;
                count++;
            }
            Array.Sort(tmpAngle);
            // The peak search starts at -25, so the reference used for scaling is never below -25.
            float max = -25;
            for (int i = 0; i < tmpAngle.Length; i++)
            {
                if (info.listResponse.Contains(tmpAngle[i]))
                {
                    float[] tmp = (float[]) info.listResponse[tmpAngle[i]];
                    tmpValue[i] = tmp[num];
                    if (max < tmpValue[i])
                    {
                        max = tmpValue[i];
                    }
                }
            }

            // Scales so the peak becomes 0 dB, then floors at -25. Example: values -3, 0 and -40
            // become -3, 0 and -25. If every value is below -25, say -30, the reference stays -25
            // and -30 becomes -5.
            for (int i = 0; i < tmpValue.Length; i++)
            {
                tmpValue[i] = tmpValue[i] - max;
                if (tmpValue[i] < -25)
                {
                    tmpValue[i] = -25;
                }
            }


            // Expands the measured points to one value per whole degree by linear interpolation.
            DirectivetyCurveInfo curveInfo = GetSmoothReponse(tmpAngle, tmpValue, info.curveType);

            // The series name is the band value with two decimals, e.g. 1000 gives "1000.00" and
            // 31.5 gives "31.50"; DeleteDirectivityCurve finds the series with the same format.
            string title = f.ToString("f2");
            Series series = chartDirectivity.Series.FindByName(title);
            if (series == null)
            {
                series = new Series(title);
                chartDirectivity.Series.Add(series);
            }

            // An existing series for this band is reused and emptied, so redrawing never
            // duplicates it.
            series.Points.Clear();
            Color color = (Color) m_listColor[f];
            series.Color = color;
            series.ChartType = SeriesChartType.Polar;
            ImageCurveInfo curve = new ImageCurveInfo();
            // Hashtable.Add throws on a duplicate key, so any earlier record for this band is
            // removed before the Add at the end.
            if (m_listCurve.Contains(f))
            {
                m_listCurve.Remove(f);
            }

            int len=curveInfo.angle.Length;
            curve.curveX = new float[len];
            curve.curveY = new float[len];
            curve.curveType = info.curveType;

            // Full-circle data is drawn as measured, and the first point is appended again so the
            // polar line closes.
            if (info.curveType == CurveType.TYPE_CYCLE)
            {
                for (int i = 0; i < len; i++)
                {
                    series.Points.AddXY(curveInfo.angle[i], curveInfo.value[i]);
                    curve.curveX[i] = curveInfo.angle[i];
                    curve.curveY[i] = curveInfo.value[i];
                }
                series.Points.AddXY(curveInfo.angle[0], curveInfo.value[0]);
            }
            else if(info.curveType == CurveType.TYPE_LEFT)
            {
                // Half-circle data measured on one side is mirrored. First the mirror image is
                // added at 360 - angle, from the last point down to index 1, then the measured
                // points. The shared point at index 0 is added only once. For angles 0 to 180 this
                // traces 180 to 359 and then 0 to 180.
                for (int i = len - 1; i >0 ; i--)
                {
                    series.Points.AddXY(360f-curveInfo.angle[i],curveInfo.value[i]);
                }
                for (int i = 0; i < len; i++)
                {
                    series.Points.AddXY(curveInfo.angle[i], curveInfo.value[i]);
                    curve.curveX[i] = curveInfo.angle[i];
                    curve.curveY[i] = curveInfo.value[i];
                }
            }
            else if (info.curveType == CurveType.TYPE_RIGHT)
            {
                // Measured points come first, then their mirror at 360 - angle in reverse order,
                // including index 0. Only the measured half goes into the export record, together
                // with curveType.
                for (int i = 0; i < len; i++)
                {
                    series.Points.AddXY(curveInfo.angle[i], curveInfo.value[i]);
                    curve.curveX[i] = curveInfo.angle[i];
                    curve.curveY[i] = curveInfo.value[i];
                }
                for (int i = len-1; i >=0; i--)
                {
                    series.Points.AddXY(360f - curveInfo.angle[i], curveInfo.value[i]);
                }
            }
            // The checkbox takes the curve colour so it works as a legend.
            Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[f];
            cb.CheckBoxColor=color;

            curve.curveF = f;
            curve.curveColor = color;
            // The record kept here is what btnExportImage_Click sends to FormImage.
            m_listCurve.Add(f,curve);
        }

        /// <summary>
        /// 删除曲线
        /// </summary>
        /// <param name="f"></param>
        private void DeleteDirectivityCurve(float f)
        {
            // Builds the series name the same way ShowDirectivityCurve does; if no series exists,
            // the checkbox colour and m_listCurve are left untouched.
            string title = f.ToString("f2");
            Series series = chartDirectivity.Series.FindByName(title);
            if (series == null)
            {
                return;
            }

            // Removes the series from the chart, resets the checkbox colour to white and drops the
            // export record, undoing each step of ShowDirectivityCurve.
            series.Points.Clear();
            chartDirectivity.Series.Remove(series);
            Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[f];
            cb.CheckBoxColor=Color.White;
            if (m_listCurve.Contains(f))
            {
                m_listCurve.Remove(f);
            }
        }
        
        /// <summary>
        /// 对角度和对应的频率进行插值
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        private DirectivetyCurveInfo GetSmoothReponse(int[] angle, float[] res,CurveType type)
        {
            // Expects angles in ascending order with res at matching indexes, and returns arrays
            // indexed from 0 at the first output angle, one entry per degree.
            int len = angle.Length;
            int[] tmpAngle=new int[len];
            float[] tmpRes=new float[len];
            // For right-side data the lowest angle is moved to the end with 360 added. Example:
            // angles 0, 90, 180 and 270 become 90, 180, 270 and 360, with the 0° value now at 360.
            if (type == CurveType.TYPE_RIGHT)
            {
                for (int i = 0; i < len-1; i++)
                {
                    tmpAngle[i] = angle[i+1];
                    tmpRes[i] = res[i+1];

                }
                tmpAngle[len-1] = angle[0]+360;
                tmpRes[len - 1] = res[0];
                
            }
            else
            {
                for (int i = 0; i < len; i++)
                {
                    tmpAngle[i] = angle[i];
                    tmpRes[i] = res[i];
                }
            }

            // Length covers every whole degree from the first to the last angle, e.g. 90 to 360
            // gives 271. Full-circle data always gets 360 slots, the extra ones being filled by
            // the wrap segment below.
            int curveLen = tmpAngle[len - 1] - tmpAngle[0] + 1;
            if (type == CurveType.TYPE_CYCLE)
            {
                curveLen = 360;
            }

            DirectivetyCurveInfo info = new DirectivetyCurveInfo(curveLen);
            // Each pair of neighbours defines a line y = k*x + b through both points, evaluated at
            // every degree between them. Example: angles 0 and 90 with values 0 and -6 give k =
            // -0.0667 and b = 0, so 45° gets -3. Shared endpoints are written twice with the same
            // value.
            for (int i = 0; i < len - 1; i++)
            {
                float k = (tmpRes[i + 1] - tmpRes[i]) / (tmpAngle[i + 1]- tmpAngle[i]);
                float b = (tmpAngle[i + 1] * tmpRes[i] - tmpAngle[i] * tmpRes[i + 1]) / (tmpAngle[i + 1] - tmpAngle[i]);
                for (int j = tmpAngle[i]; j <= tmpAngle[i+1]; j++)
                {
                    info.value[j - tmpAngle[0]] = k*j+b;
                    info.angle[j-tmpAngle[0]] = j;
                }
            }

            // Full-circle data gets a closing segment from the last angle to the first angle plus
            // 360, which excludes the end itself. Example: angles 0 to 270 fill indexes 270 to 359
            // by blending from the 270° value back toward the 0° value.
            if (type == CurveType.TYPE_CYCLE)
            {
                float k = (tmpRes[0]-tmpRes[len-1])/(tmpAngle[0]+360- tmpAngle[len-1]);
                float b = ((tmpAngle[0] + 360) * tmpRes[len - 1] - tmpAngle[len - 1] * tmpRes[0]) / (tmpAngle[0] + 360 - tmpAngle[len - 1]);
                for (int i = tmpAngle[len - 1]; i < tmpAngle[0]+360; i++)
                {
                    info.value[i - tmpAngle[0]] = k * i + b;
                    info.angle[i-tmpAngle[0]] = i;
                }
            }
            
            return info;
        }

        /// <summary>
        /// 获取设备名
        /// </summary>
        /// <param name="file"></param>
        /// <returns>-1，失败。0，设备名。</returns>
        private int GetDeviceName(string file, ref MicCurveFileInfo fileInfo)
        {
            // Returns 0 whenever parsing runs without an exception; a bad angle is reported
            // through fileInfo.angle = -999 instead of the return value.
            string fileName = Path.GetFileNameWithoutExtension(file);

            try
            {
                // The last underscore part holds the angle, and everything before it forms the
                // device name. Example: "La110_50" gives name "La110" and angle 50.
                string[] subString = fileName.Split('_');
                string name = "";
                try
                {
                    string data = subString[subString.Length - 1];
                    int num;
                    // A plain integer such as "50" or "-30" is taken as the angle, and index is
                    // not touched.
                    if (int.TryParse(data, out num))
                    {
                        fileInfo.angle = num;
                    }
                    else
                    {
                        // Otherwise the part is read as angle(index). Example: "-30(1)" gives
                        // angle -30 and index 1; "abc(2)" gives angle -999 and index 2; "50(x)"
                        // gives angle 50 and leaves index unchanged.
                        string[] subData = data.Split('(');//名称-30(1)
                        if (int.TryParse(subData[0], out num))
                        {
                            fileInfo.angle = num;
                        }
                        else
                        {
                            fileInfo.angle = -999;
                        }
                        // Split always returns at least one element, so this test always passes;
                        // with no "(" the subData[1] access throws, and the catch below sets angle
                        // -999.
                        if (subData.Length >= 1)
                        {
                            string[] subIndex = subData[1].Split(')');
                            int tmpIndex;
                            if (int.TryParse(subIndex[0], out tmpIndex))
                            {
                                fileInfo.index = tmpIndex;
                            }
                        }
                    }
                }
                catch
                {
                    // A file name without an underscore ends up here: for "Speaker" the angle
                    // becomes -999 and the name becomes empty.
                    fileInfo.angle = -999;
                }

                // Parts are joined with nothing between them, so "A_B_90" gives name "AB".
                for (int i = 0; i < subString.Length - 1; i++)
                {
                    name += subString[i];
                }
                fileInfo.file = file;
                fileInfo.name = name;

                // The file path and name are set on every path that reaches this return.
                return 0;
            }
            catch
            {
                // Reached when fileName is null, for example, because Split then throws.
                return -1;
            }
        }

        private void cbFrequency_25Hz_CheckedChanged(object sender, EventArgs e)
        {
            // Each band handler follows this pattern: it looks up its own checkbox by the band
            // value, draws the curve when ticked and removes it when unticked. The literal must
            // equal the InitFrequency key.
            float freq = 25.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }

        }

        private void cbFrequency_31_5Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 31.5f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }

        }

        private void cbFrequency_40Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 40f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_50Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 50.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_63Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 63.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_80Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 80.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_100Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 100.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_125Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 125.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_160Hz_CheckedChanged(object sender, EventArgs e)
        {

            float freq = 160.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_200Hz_CheckedChanged(object sender, EventArgs e)
        {

            float freq = 200.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_250Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 250.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_315Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 315.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_400Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 400.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_500Hz_CheckedChanged(object sender, EventArgs e)
        {

            float freq = 500.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_630Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 630.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_800Hz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 800.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_1kHz_CheckedChanged(object sender, EventArgs e)
        {
            // The load path ticks this box in code, so this handler draws the first curve after
            // every successful load.
            float freq = 1000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_1_25kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 1250.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_1_6kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 1600.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_2kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 2000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_2_5kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 2500.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_3_15kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 3150.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_4kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 4000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_5kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 5000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_6_3kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 6300.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_8kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 8000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_10kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 10000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_12_5kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 12500.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_16kHz_CheckedChanged(object sender, EventArgs e)
        {
            float freq = 16000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox) m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void cbFrequency_20kHz_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the other band handlers; drawing uses m_directivityInfo, which is
            // filled by a successful load.
            float freq = 20000.0f;
            if (m_listFrequency.Contains(freq))
            {
                Sunny.UI.UICheckBox cb = (Sunny.UI.UICheckBox)m_listFrequency[freq];
                if (cb.Checked)
                {
                    ShowDirectivityCurve(m_directivityInfo, freq);
                }
                else
                {
                    DeleteDirectivityCurve(freq);
                }
            }
        }

        private void btnExportImage_Click(object sender, EventArgs e)
        {
            // Export needs at least one ticked band; the curves come from m_listCurve, which
            // ShowDirectivityCurve fills for each drawn band.
            bool isCheck = false;
            foreach (Sunny.UI.UICheckBox cb in m_listFrequency.Values)
            {
                if (cb.Checked)
                {
                    isCheck = true;
                    break;
                }
            }
            if (!isCheck)
            {
                MessageForm.Show("请导入文件或者选择对应频率生成曲线！", false);
                return;
            }


            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string currDir = Application.StartupPath;
            saveFileDialog.InitialDirectory = currDir + Directory.GetCurrentDirectory();
            saveFileDialog.Filter = "导出图像(*.jpg)|*.jpg";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string file = saveFileDialog.FileName;
                // An existing file is refused rather than overwritten.
                if (File.Exists(file))
                {
                    MessageForm.Show("图片名称已存在！", false);
                    return;
                }

                // FormImage receives the target path first and then each stored curve.
                FormImage form =new FormImage();
                form.InitImage(file);
                // Walking m_freqyency sends curves in ascending band order, whatever order they
                // were ticked in.
                for (int i = 0; i < 30; i++)
                {
                    if (m_listCurve.Contains(m_freqyency[i]))
                    {
                        ImageCurveInfo info = (ImageCurveInfo) m_listCurve[m_freqyency[i]];
                        form.ShowDirectivityCurve(info);
                    }
                }
                // With opacity 0 the modal image form runs without being visible.
                form.Opacity = 0.0;
                form.ShowDialog();
                // The success message is shown once the image form returns, with no result
                // checked.
                MessageForm.Show("导出图像成功！", false);
            }
        }

        /// <summary>
        /// Import rules shown as a tooltip: text files with the levels for each band, each named as
        /// model plus angle joined by an underscore (for example "La110_50.TXT"), and all angles
        /// kept in one folder so that picking one file imports them all.
        /// </summary>
        private const string m_toolTip = "指向性文件导入规则：\r\n1.TXT文件格式 ，包含各个频率幅度值；\r\n2.TXT文件名称：音箱名+角度，格式范例“La110_50.TXT”。其中La110是型号，50是角度，下划线代表空格 ；\r\n3.所有角度曲线放在一个文件夹内，导入时点击一条曲线就自动选中所有曲线进行导入；\r\n";

        private void UITipOfDelayCalculator_Click(object sender, EventArgs e)
        {
            // Sets the tooltip again on click, with the same text as at load.
            this.uiToolTip1.SetToolTip(this.UITipOfDelayCalculator, m_toolTip);
        }

        private void FormDirectivity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the task started at load by its name before recording the module end time.
            TaskHelper.CloseTaskOne("FormDirectivityTask", 10);
            RecordOperationDurationHelper.RecordStartOrEndTime(GlobalData.CurrentUser.Phone, ModifyType.RecordEndTime, ModuleName.Directivity);
        }
    }
}
