/*
 * Sets up a transfer-function measurement window that shows phase and magnitude charts, a capture
 * list and the controls for a live measurement channel. The constructor builds the controls, loads
 * the capture list, fills the averaging and smoothing combo boxes from the global config and lays
 * out the phase chart, then stores itself as the static Instance. Init depends on those combo
 * boxes already being filled. It starts a 100 ms render timer and a background cursor-paint loop,
 * then binds the selected input channels to the first channel control. Lists of channels and
 * captures, the per-name dB offsets and the running flag are shared between these steps and the
 * paint thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Elite.galnoFen.Business;
using eliteExtControl;
using Elite.galnoFen.Common;
using QRCoder;
using Serilog;
using Sunny.UI;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace Elite.galnoFen.App {
    public partial class FormFIRMeasure : Form {
        /// <summary>
        /// Created in the constructor over the capture list panel; its ShiftSelectEvent replaces
        /// the whole selection in one step.
        /// </summary>
        private Utility.ShiftMessageFilter shiftMessageFilter;
        /// <summary>
        /// Shown as the tooltip on UITipOfDelayCalculator, which the constructor sets up.
        /// </summary>
        private const string m_phaseDelayToolTip = @"延时计算功能开启条件：
1.选择两条曲线在中间显示区";
        /// <summary>
        /// Assigned at the end of setup in each constructor call, so Instance returns the most
        /// recently constructed form.
        /// </summary>
        private static FormFIRMeasure _instance;
        private const string PhaseLineName = "Phase";
        private const string FrequencyLineName = "Frequency";
        private const string CoherenceLineName = "Coherence";
        /// <summary>
        /// Created in Init; it calls TimerCallBack at once and then every 100 ms on a thread-pool
        /// thread.
        /// </summary>
        private System.Threading.Timer timerRender;
        public SignalGeneratorProcess TF_signalGeneratorProcess;

        private bool m_isSoundEvaluation = false;
        private Color MajorLineColor = Color.FromArgb(20, 185, 185, 185);
        private Color ChartLabelForeColor = Color.FromArgb(184, 255, 255, 255);
        /// <summary>
        /// FrequencyDbOffsetList and dBOffsetMutex sit beside this field; Init reaches the offset
        /// table through GetDBOffset and AddDBOffset, keyed by the channel name.
        /// </summary>
        private int FrequencyDbOffset = 0;
        private Hashtable FrequencyDbOffsetList = new Hashtable();
        private Mutex dBOffsetMutex = new Mutex();
        private object LastSelectedCtrl = null;
        private bool CurrentChannelVisble = true;
        private UCControl.UCTFCaptureListNew LastSelectedCapture = null;
        /// <summary>
        /// Init adds UCTFChannelNew1 here as the first entry.
        /// </summary>
        private List<UCControl.UCTFChannelNew> ListOfChannels = new List<UCControl.UCTFChannelNew>();
        /// <summary>
        /// Ten, the same as the number of entries in DefaultColorList.
        /// </summary>
        private int MaxSelectedCapture = 10;
        private List<UCControl.UCTFCaptureListNew> ListOfCapture = new List<UCControl.UCTFCaptureListNew>();
        private List<UCControl.UCTFCaptureListNew> ListOfSelectedCapture = new List<UCControl.UCTFCaptureListNew>();
        private List<string> ClickTFChannel = new List<string>();
        /// <summary>
        /// Palette for channel curves; Init gives entry 0 to the first channel and to the
        /// start/stop button.
        /// </summary>
        private List<Color> DefaultColorList = new List<Color>() {
            ColorTranslator.FromHtml("#06BF8D"),
            ColorTranslator.FromHtml("0xF70A90"),
            ColorTranslator.FromHtml("0xE79800"),
            ColorTranslator.FromHtml("0xE7D000"),
            ColorTranslator.FromHtml("0x0078E7"),
            ColorTranslator.FromHtml("0x2000E7"),
            ColorTranslator.FromHtml("0x9D00E7"),
            ColorTranslator.FromHtml("0xE7006F"),
            ColorTranslator.FromHtml("0x00D9E7"),
            ColorTranslator.FromHtml("0x66E700")
        };
        public bool m_isStartRename = false;
        /// <summary>
        /// Stops the paint loop once it is false; the loop checks it only at the top of each pass.
        /// </summary>
        private bool running = true;
        private bool MyDown = false;
        private int CursorAtX = -1;
        public TFProcessedComputeInfo TFComputeInfo = null;
        private bool CurrentChannelRunning = false;
        private int m_tfYRange = 0;
        private float m_delay = 0f;
        private float m_reDelay = 0f;
        private bool m_forwardCheck = false;
        private bool m_reverseCheck = false;
        private TFComputeInfo CouplingInfoForward = null;
        private TFComputeInfo CouplingInfoReverse = null;
        private TFCaptureNameRules m_captureNameRules = new TFCaptureNameRules();
        private bool IsMouseDown = false;
        private Point MouseDownPoint = Point.Empty;
        private int startLocation = 0;

        private TableLayoutPanel tableLayoutPanel2;
        private UITitlePanel uiTitlePanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private UITitlePanel uiTitlePanel3;
        private UITitlePanel uiTitlePanel2;
        private Label label2;
        private UIComboBox cbMagSmooth;
        private Label label3;
        private UIComboBox cbPhaseSmooth;
        private Label label1;
        private UIComboBox cbAverage;
        private TableLayoutPanel tableLayoutPanel4;
        private UISwitch btnSignalSwitch;
        private UIComboBox cbSignal;
        private UITextBox tbSignalLevel;
        private UIButton btnSignalDec;
        private UIButton btnSignalAdd;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMagnitude;
        private Label label4;
        private UIContextMenuStrip uiContextMenuStrip1;
        private ToolStripMenuItem Detail;
        private ToolStripMenuItem RealTimeAverage;
        private ToolStripMenuItem SetColor;
        private ToolStripMenuItem Delete;
        private UIButton btnCapture;
        private Label lbCursorFre;
        private TableLayoutPanel tableLayoutPanel5;
        private Label lbCursorCoherence;
        private Label lbCursorPhase;
        private Label lbCursorMagnitude;
        private ContextMenuStrip muCaptureList;
        private ToolStripMenuItem miDetail;
        private ToolStripMenuItem miRename;
        private ToolStripMenuItem miSaveAs;
        private ToolStripMenuItem miFileLocation;
        private ToolStripMenuItem miCaptureDelete;
        private Label label5;
        private Label label6;
        private Panel panel1;
        private Label lbdB;
        private UIButton btndBAdd;
        private UIButton btndBReduce;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartPhase;
        private ToolStripMenuItem miExportData;
        private TableLayoutPanel tableLayoutPanel6;
        private PanelBuffered panelBuffered1;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private UISymbolButton UITipOfDelayCalculator;
        private Label label8;
        private UIToolTip uiToolTip1;
        private UISwitch btnDelayEnable;
        private UCControl.UCTFChannelNew UCTFChannelNew1;
        private UIImageButton btnStartOrStopChannel;
        private Label lbName;
        private PictureBox pbCurrentVisible;
        private ToolStripMenuItem miAverage;
        private ToolStripMenuItem miHide;
        private UIContextMenuStrip uiContextMenuStrip2;
        private ToolStripMenuItem SetEngineColor;
        private UIPanel PanelDelayCalculator;
        private Label label10;
        private UIButton btnAutoDelay;
        private UIButton btnManualDelay;
        private UITextBox tbEndHz;
        private UITextBox tbStartHz;
        private Label label13;
        private UIImageButton btnStartCalculateDelay;
        private Label label12;
        private Label label11;
        private Label lbDelayDescribe;
        private ToolStripMenuItem ReName;
        private UIComboBox cbSelectedSeries;
        private FolderBrowserDialog dlgFolder;
        private ToolStripMenuItem miSetColor;
        private ToolStripMenuItem miImportData;
        private Label label9;
        private UISwitch btnCoherenceEnabled;
        private PictureBox pbReverseSave;
        private PictureBox pbForwardSave;
        private PictureBox pbReverse;
        private PictureBox pbForward;
        private Label lbReDelayDescribe;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem miImportDataPanel;
        private ToolStripMenuItem miHidePanel;
        private TextBox txtName;
        private PictureBox pbIcon;
        private Label lbCompression;
        private UIPanel uiPanel3;
        private UISwitch switchNameRules;
        private Label label14;
        private UIImageButton btnNameRules;
        private Panel panel2;
        private UCControl.UCNewPanel plCapList;
        private ToolStripMenuItem miExportFIR;

        /// <summary>
        /// The calls run in a fixed order: InitializeComponent creates every control the later
        /// calls touch, and both charts lose their designer series before InitializeChartPhase adds
        /// its own. isSSQE only sets m_isSoundEvaluation.
        /// </summary>
        public FormFIRMeasure(bool isSSQE = false) {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            LoadCaptureList();
            GlobalConfig.instance.OnConfigChange += OnConfigChange;
            this.ChartPhase.Series.Clear();
            this.ChartMagnitude.Series.Clear();
            InitComboBox();
            InitializeChartPhase();
            InitializeChartMagnitude();
            this.MouseWheel += ChartMagnitude_MouseWheel;
            uiToolTip1.SetToolTip(UITipOfDelayCalculator, m_phaseDelayToolTip);


            _instance = this;
            // The filter watches plCapList.Panel, so shift selection covers only the capture list.
            shiftMessageFilter = new Utility.ShiftMessageFilter(plCapList.Panel);
            shiftMessageFilter.ShiftSelectEvent += ShiftMessageFilter_ShiftSelectEvent;
            m_isSoundEvaluation = isSSQE;

        }

        /// <summary>
        /// Clears Selected on every child of the capture panel, then sets it on each control in
        /// Param1. Every child and every entry must be a UCTFCaptureListNew; any other type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private void ShiftMessageFilter_ShiftSelectEvent(object sender, EventArgs e) {
            var selected = ((MyEventCtrlArgs)e);
            foreach (var c in plCapList.Panel.Controls) {
                ((UCControl.UCTFCaptureListNew)c).Selected = false;
            }
            foreach (var c2 in selected.Param1) {
                ((UCControl.UCTFCaptureListNew)c2).Selected = true;
            }
        }

        /// <summary>
        /// Each combo binds KeyValuePair items: the Value part is displayed and the Key part is
        /// returned as SelectedValue. Both smoothing lists use the key "0" for None and fractions
        /// such as "1/3" for the bandwidth.
        /// </summary>
        private void InitComboBox() {
            var ds = new List<KeyValuePair<string, string>>();
            ds.Add(new KeyValuePair<string, string>(Const.TF_AverageFast, "快"));
            ds.Add(new KeyValuePair<string, string>(Const.TF_AverageMid, "中"));
            ds.Add(new KeyValuePair<string, string>(Const.TF_AverageSlow, "慢"));
            cbAverage.DisplayMember = "Value";
            cbAverage.ValueMember = "Key";
            cbAverage.DataSource = ds;
            ds = new List<KeyValuePair<string, string>>();
            ds.Add(new KeyValuePair<string, string>("0", "None"));
            ds.Add(new KeyValuePair<string, string>("1/3", "1/3"));
            ds.Add(new KeyValuePair<string, string>("1/6", "1/6"));
            ds.Add(new KeyValuePair<string, string>("1/12", "1/12"));
            ds.Add(new KeyValuePair<string, string>("1/24", "1/24"));
            ds.Add(new KeyValuePair<string, string>("1/48", "1/48"));
            cbPhaseSmooth.DisplayMember = "Value";
            cbPhaseSmooth.ValueMember = "Key";
            cbPhaseSmooth.DataSource = ds;
            ds = new List<KeyValuePair<string, string>>();
            ds.Add(new KeyValuePair<string, string>("0", "None"));
            ds.Add(new KeyValuePair<string, string>("1/3", "1/3"));
            ds.Add(new KeyValuePair<string, string>("1/6", "1/6"));
            ds.Add(new KeyValuePair<string, string>("1/12", "1/12"));
            ds.Add(new KeyValuePair<string, string>("1/24", "1/24"));
            ds.Add(new KeyValuePair<string, string>("1/48", "1/48"));
            cbMagSmooth.DisplayMember = "Value";
            cbMagSmooth.ValueMember = "Key";
            cbMagSmooth.DataSource = ds;
            // Any stored averaging time other than 500, 3000 or 10000 is overwritten to "500" in
            // the global config itself, not only in the combo box.
            if (GlobalConfig.instance.TF_AverageTime != "500" &&
                GlobalConfig.instance.TF_AverageTime != "3000" &&
                GlobalConfig.instance.TF_AverageTime != "10000") {
                GlobalConfig.instance.TF_AverageTime = "500";
            }
            cbAverage.SelectedValue = GlobalConfig.instance.TF_AverageTime;
            cbPhaseSmooth.SelectedValue = GlobalConfig.instance.TF_PhaseSmooth;
            cbMagSmooth.SelectedValue = GlobalConfig.instance.TF_OrderSmooth;
            // Index 0 needs cbSignal to hold at least one item; an empty list makes this
            // assignment throw.
            cbSignal.SelectedIndex = 0;
        }

        public static FormFIRMeasure Instance {
            get { return _instance; }
        }

        /// <summary>
        /// The constructor already subscribes, and each call here adds another handler, so calls
        /// should pair with DelGlobalConfig to avoid duplicate notifications.
        /// </summary>
        public void AddGlobalConfig() {
            GlobalConfig.instance.OnConfigChange += OnConfigChange;
        }

        public void DelGlobalConfig() {
            if (GlobalConfig.instance.OnConfigChange != null) {
                GlobalConfig.instance.OnConfigChange -= OnConfigChange;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current text of the smoothing combo, through
        /// GetBandingValue.
        /// </summary>
        public int m_measureOctave => GetBandingValue(cbMagSmooth.SelectedText);
        public int m_phaseOctave => GetBandingValue(cbPhaseSmooth.SelectedText);

        /// <summary>
        /// The paint thread is a background thread, so it does not keep the process alive after the
        /// window closes. The channel list holds only channels that are both selected and inputs,
        /// with DeviceChannelNO as the key, and the same list feeds both the measure and the
        /// reference pickers.
        /// </summary>
        private void Init() {
            timerRender = new System.Threading.Timer(TimerCallBack, null, 0, 100);
            ThreadMousePointPaint = new Thread(() => {
                     paint();
                 }) {
                IsBackground = true
            };
            ThreadMousePointPaint.Start();
            var ds = new List<KeyValuePair<string, string>>();
            foreach (ChanelInfo c in GlobalConfig.instance.ChanelInfos) {
                if (c.IsSelected && c.IsIn) {
                    ds.Add(new KeyValuePair<string, string>(c.DeviceChannelNO, $"通道{c.ChannelNO}"));
                }
            }
            UCTFChannelNew1.MeasureChannelSource = ds;
            UCTFChannelNew1.RefChannelSource = ds;
            UCTFChannelNew1.SetChannelIndex(0, 1);
            UCTFChannelNew1.ChannelTFInfo.Name = lbName.Text;
            UCTFChannelNew1.ChannelTFInfo.SoundDeviceName =
                     GlobalConfig.instance.InputAudioCard.FirstOrDefault(t => t.IsSelected).DeviceName;
            // The averaging key is converted directly to the duration, so "3000" becomes 3000f.
            UCTFChannelNew1.ChannelTFInfo.Duration = Convert.ToSingle(cbAverage.SelectedValue);
            UCTFChannelNew1.PhaseOctave = GetBandingValue(cbPhaseSmooth.SelectedText);
            UCTFChannelNew1.FrequencyOctave = GetBandingValue(cbMagSmooth.SelectedText);
            LastSelectedCtrl = UCTFChannelNew1;
            ListOfChannels.Add(UCTFChannelNew1);
            SetCurrentChannelVisible(true);
            UCTFChannelNew1.ChannelColor = DefaultColorList[0];
            btnStartOrStopChannel.BackColor = DefaultColorList[0];
            // The offset already stored for this channel name is read first and then written back
            // under the same name.
            int dBOffset = GetDBOffset(UCTFChannelNew1.ChannelTFInfo.Name);
            AddDBOffset(UCTFChannelNew1.ChannelTFInfo.Name, dBOffset);
        }

        private Thread ThreadMousePointPaint;

        /// <summary>
        /// Each pass calls MousePointPaint, blocks on its wait handle until the paint completes,
        /// and then sleeps for whatever remains of a 300 ms budget. A 120 ms paint sleeps 180 ms,
        /// while a 350 ms paint starts the next pass at once. After an exception the error is
        /// logged and the loop continues without sleeping.
        /// </summary>
        void paint() {
            while (running) {
                try {
                    DateTime t1 = DateTime.Now;

                    var t = MousePointPaint();
                    t.AsyncWaitHandle.WaitOne();
                    DateTime t2 = DateTime.Now;
                    var sw1 = t2 - t1;

                    int sleepTime = 300 - (int)sw1.TotalMilliseconds;
                    if (sleepTime > 0) Thread.Sleep(sleepTime);
                    else {
                        continue;
                    }
                } catch (Exception ex) {
                    Log.Error($"FormFIRMeasure.cs/paint() Exception:{Environment.NewLine}{ex}");
                }
            }
        }

        /// <summary>
        /// Both Y axes span -180° to 180° in 30° steps, which gives 13 labelled lines on each side
        /// of the plot. Interactive cursor selection is turned off on both axes, and the Y cursor
        /// line is made transparent.
        /// </summary>
        private void InitializeChartPhase() {
            var area = ChartPhase.ChartAreas[0];
            area.AxisX.ScrollBar.Enabled = true;
            area.AxisX.ScrollBar.IsPositionedInside = false;
            area.AxisY.ScrollBar.Enabled = true;
            area.AxisY.ScrollBar.Size = 20;
            area.AxisY.ScrollBar.IsPositionedInside = false;
            area.CursorX.IsUserSelectionEnabled = false;
            area.CursorY.IsUserSelectionEnabled = false;
            area.CursorX.LineColor = Color.Gray;
            area.CursorY.LineColor = Color.Transparent;
            area.BackColor = Color.FromArgb(19, 21, 27);

            var axisY = area.AxisY;
            axisY.MajorGrid.LineColor = MajorLineColor;
            axisY.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisY.Interval = 30;
            axisY.Minimum = -180;
            axisY.Maximum = 180;
            axisY.MinorGrid.Enabled = false;
            axisY.MinorTickMark.Enabled = false;
            axisY.MajorTickMark.Enabled = false;
            axisY.LabelStyle.Format = "{0}°";

            var axisY2 = area.AxisY2;
            axisY2.Enabled = AxisEnabled.True;
            axisY2.MajorGrid.LineColor = MajorLineColor;
            axisY2.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY2.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisY2.Interval = 30;
            axisY2.Minimum = -180;
            axisY2.Maximum = 180;
            axisY2.MinorGrid.Enabled = false;
            axisY2.MinorTickMark.Enabled = false;
            axisY2.MajorTickMark.Enabled = false;
            axisY2.LabelStyle.Format = "{0}°";

            var axisX = area.AxisX;
            axisX.Interval = 0.1;
            axisX.Minimum = 1.322;
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;
            axisX.MajorGrid.Enabled = true;
            // With a 0.333 interval there are three major grid lines per X axis unit.
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = MajorLineColor;
            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisX.IsLabelAutoFit = false;

            // The 13 labels run from 8 Hz to 32k, with each one doubling the one before. Each
            // label's ToPosition is set to i*2, and FromPosition keeps its default.
            string[] labels = { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < labels.Length; i++) {
                var label = new CustomLabel();
                label.GridTicks = GridTickTypes.TickMark;
                label.ToPosition = i * 2;
                label.Text = labels[i];
                axisX.CustomLabels.Add(label);
            }

            // The chart is left with a one-point black series named init, followed by the Phase
            // series, which starts with no points and is looked up by PhaseLineName.
            ChartPhase.Series.Clear();
            var initSeries = new Series("init");
            initSeries.ChartType = SeriesChartType.FastLine;
            initSeries.Color = Color.Black;
            initSeries.Points.Add(new DataPoint(1, 0));
            ChartPhase.Series.Add(initSeries);
            var phaseSeries = new Series(PhaseLineName);
            phaseSeries.ChartType = SeriesChartType.FastLine;
            ChartPhase.Series.Add(phaseSeries);
        }
    }
}
