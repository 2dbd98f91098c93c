/*
 * Runs the listening-evaluation step of a sound-quality assessment, turning the configured samples
 * and evaluation items into a scoring grid of song players and completion cells. RefreshData
 * checks that the earlier configuration forms are finished, then builds the grid for the pairwise
 * or series-category method. btnCreateLink_Click registers the evaluation and its question list
 * with the server and shows a QR code. The start button and each completion cell then open
 * questions one by one by serial number. Only one polling task runs at a time: each new poll
 * cancels the previous one through LastCts, and every poll marshals its results onto the UI
 * thread.
 */
using Elite.Common.Controls;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormEvalExecute : Form
    {
        /// <summary>
        /// Singleton handle: set in the constructor, and cleared when RefreshData rejects the setup
        /// or the form closes, so other forms can tell whether a usable instance exists.
        /// </summary>
        private static FormEvalExecute _instance;
        public static FormEvalExecute Instance { get { return _instance; } }
        /// <summary>
        /// The song-player control that last started or stopped audio. The next Play call and the
        /// player's play-over event use it to reset that control's button state.
        /// </summary>
        private UCSongPlay LastUCSongPlay;
        /// <summary>
        /// One player is shared by every UCSongPlay in the grid, so starting any song replaces
        /// whatever was playing.
        /// </summary>
        NAudioPlayFileNew AudioPlayer;   //试听播放器
        public bool IsFinish { get { return isFinish; } }
        /// <summary>
        /// Becomes true only in btnNext_Click, after the objective data upload and the finish call
        /// both succeed.
        /// </summary>
        bool isFinish = false;
        EvalPrepareInfo _EvalPrepareInfo;
        EvalManSetInfo _EvalManSetInfo;
        /// <summary>
        /// Sample codes in the order of _EvalPrepareInfo.SampleInfo. Column order in the grid and
        /// option letters in the questions both follow this order.
        /// </summary>
        string[] SampleCode;//样品编号
        /// <summary>
        /// For the pairwise method, the sample groups that form the grid columns and the per-item
        /// questions. With a single sample it holds just that one sample.
        /// </summary>
        string[][] CombinationsResult;
        /// <summary>
        /// Completion cells tagged with their question serial number. The Tag must equal the
        /// serialNumber the server uses, because start, progress lookups and Complete_Click all
        /// find cells by Tag.
        /// </summary>
        private List<UCComplete> ListOfCompletes = new List<UCComplete>();
        /// <summary>
        /// Holds the outer task returned by StartNew. With an async lambda, that task finishes at
        /// the first await, not when polling ends.
        /// </summary>
        private Task TaskQuery;
        /// <summary>
        /// Cancellation source of the current polling loop. Every place that starts a new loop
        /// cancels this one first, so at most one loop keeps running.
        /// </summary>
        private System.Threading.CancellationTokenSource LastCts;

        #region Private Method
        public FormEvalExecute()
        {
            InitializeComponent();
            // The play-over event fires when playback ends on its own, and the handler resets the
            // last control's button.
            AudioPlayer = new NAudioPlayFileNew();
            AudioPlayer.PlayOverEvent += AudioPlayer_PlayStoppedEvent;
            ucScrollPanel1.Panel.AutoScrollMargin = new Size(30, 30);

            // The designer placed these controls directly in ucScrollPanel1. Moving them into its
            // inner Panel lets them scroll with the content, and the AutoScrollMargin above keeps
            // 30 px of space after the last control.
            tlp.Parent = ucScrollPanel1.Panel;
            tlpEvalStep.Parent = ucScrollPanel1.Panel;
            btnCreateLink.Parent = ucScrollPanel1.Panel;
            btnSaveModel.Parent = ucScrollPanel1.Panel;
            _instance = this;
        }

        private void AudioPlayer_PlayStoppedEvent(object sender, EventArgs e)
        {
            // Null until a song has been played at least once.
            LastUCSongPlay?.StopPlay();
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Returns false and clears _instance at the first unmet prerequisite, in this order: new
        /// project, evaluation preparation, venue, listening group, then at least one sample. Each
        /// failure shows the matching prompt. On success it fills the header labels and builds the
        /// grid for the chosen method.
        /// </summary>
        public bool RefreshData()
        {
            DateTime start = DateTime.Now;

            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                Forms.MessageForm.Show("请先完成\"新建项目\"！", false);
                _instance = null;
                return false;
            }

            if (FormEvaluationPreparation.Instance == null||!FormEvaluationPreparation.Instance.IsConfigureSuccess)
            {
                Forms.MessageForm.Show("请先完成\"评价准备\"", false);
                _instance = null;
                return false;
            }
            // The preparation info is read right after its form's check passes; the code below
            // uses its sample list, method and items.
            _EvalPrepareInfo = FormEvaluationPreparation.Instance.GetEvalPrepareInfo();
            if (FormSSQEArea.Instance == null || !FormSSQEArea.Instance.IsConfigureSuccess)
            {
                Forms.MessageForm.Show("请先完成\"场地准备\"", false);
                _instance = null;
                return false;
            }
            if (FormEvalManSet.Instance == null || !FormEvalManSet.Instance.IsConfigureSuccess)
            {
                Forms.MessageForm.Show("请先完成\"听音小组\"", false);
                _instance = null;
                return false;
            }
            _EvalManSetInfo = FormEvalManSet.Instance.GetManInfo();
            List<SSQE_SampleInfo> listOfSample = _EvalPrepareInfo.SampleInfo;
            SampleCode = new string[listOfSample.Count];
            for (int i = 0; i < listOfSample.Count; i++)
            {
                SampleCode[i] = listOfSample[i].Code;
            }
            // An empty sample list is caught here, before either grid builder runs. This keeps the
            // 568 / SampleCode.Length division in UpdateGridSeriesCategory from getting zero.
            if (SampleCode.Length == 0)
            {
                Forms.MessageForm.Show("请先在\"评价准备\"中完成样品的创建", false);
                _instance = null;
                return false;
            }
            lbEvalDate.Text = DateTime.Now.ToShortDateString();
            // The device type label takes its text from the first sample only. With a type name it
            // shows type, a dash run, then the name; without one it shows the type alone, or an
            // empty string when the type is null.
            if (string.IsNullOrEmpty(listOfSample[0].TypeName))
            {
                lbSpeakerType.Text = listOfSample[0].Type ?? "";
            }
            else
            {
                lbSpeakerType.Text = listOfSample[0].Type + "-----" + listOfSample[0].TypeName;
            }
            // A method outside the two cases leaves the name empty, so the title still renders but
            // with empty brackets.
            string evalMethodName = string.Empty;
            switch (_EvalPrepareInfo.Method)
            {
                case EvalMethod.Dual: evalMethodName = "对偶比较法"; break;
                case EvalMethod.SeriesCategory: evalMethodName = "系列范畴法"; break;
            }
            lbGridName.Text = listOfSample[0].Type + listOfSample[0].TypeName + "设备音质主观评价（" + evalMethodName + "）用记分表";
            lbPosition.Text = FormSSQEArea.Instance.SSQEAreaInfo.Place;

            switch (_EvalPrepareInfo.Method)
            {
                case EvalMethod.Dual:
                    // Pairs are only requested for two or more samples. A single sample becomes
                    // one group by itself, so the grid still gets one column.
                    if (SampleCode.Length > 1)
                    {
                        CombinationsResult = Combinations.GetCombinations(SampleCode, 2);
                    }
                    else
                    {
                        CombinationsResult = new string[1][];
                        CombinationsResult[0] = SampleCode;
                    }
                    if (CombinationsResult.Length == 0)
                    {
                        Forms.MessageForm.Show("请先在\"评价准备\"中完成样品的创建", false);
                        _instance = null;
                        return false;
                    }
                    //生成网格
                    UpdateGrid();
                    break;
                case EvalMethod.SeriesCategory:
                    UpdateGridSeriesCategory();
                    break;
            }
            DateTime end = DateTime.Now;
            var time = end - start;
            // Elapsed build time in milliseconds goes to the console only.
            Console.WriteLine(time.TotalMilliseconds.ToString());
            return true;
        }
        /// <summary>
        /// Series-category grid: one header column per sample and one row per evaluation item, with
        /// a completion cell for each sample and item. The preference item appears only once, after
        /// the last sample, spanning all sample columns. Cells are tagged in sample-major order,
        /// the same order CreateQAndS_SeriesCategory numbers its questions.
        /// </summary>
        private void UpdateGridSeriesCategory()
        {
            tlpEvalStep.SuspendLayout();
            tlpEvalStep.DoubleBuffered(true);
            int width = 0;
            // Sample columns split the 568 px header width evenly up to five samples: three
            // samples give 568 / 3 = 189 px each. From six samples on, each column is fixed at 113
            // px and the grid grows wider instead.
            if (SampleCode.Length > 5)
            {
                width = 113;
            }
            else
            {
                width = 568 / SampleCode.Length;
            }
            bool isFirst = true;
            foreach (var item in SampleCode)
            {
                // The designer's fourth column (index 3) holds the first sample. Each further
                // sample adds a column, so ColumnCount - 1 is always the column just made for the
                // current sample.
                if (!isFirst)
                {
                    tlpEvalStep.ColumnCount++;
                    tlpEvalStep.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
                }
                else
                {
                    tlpEvalStep.ColumnStyles[3].SizeType = SizeType.Absolute;
                    tlpEvalStep.ColumnStyles[3].Width = width;
                    isFirst = false;
                }
                Label label11 = new Label();
                label11.ForeColor = Color.White;
                label11.Font = label18.Font;
                label11.Text = item;
                label11.Dock = DockStyle.Fill;
                label11.TextAlign = ContentAlignment.MiddleCenter;
                label11.AutoSize = true;
                // Sample headers go in row 1, under the merged header panel that sits in row 0.
                tlpEvalStep.Controls.Add(label11, tlpEvalStep.ColumnCount - 1, 1);
            }
            tlpEvalStep.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The header panel starts at column 3 and spans ColumnCount - 3 columns, which is the
            // number of samples. For three samples, ColumnCount is 6 and the span is 3.
            tlpEvalStep.SetColumnSpan(plEvalObject, tlpEvalStep.ColumnCount - 3);
            List<SSQE_S_Item> listOfItem = _EvalPrepareInfo.S_Item;
            for (int i = 0; i < listOfItem.Count; i++)
            {
                tlpEvalStep.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                Label label1 = new Label();
                label1.ForeColor = Color.White;
                label1.Font = label18.Font;
                // The designer grid already has rows 0 and 1. The first item is placed at row
                // RowCount = 2 and numbered RowCount - 1 = 1, the second at row 3 and numbered 2,
                // and so on.
                label1.Text = (tlpEvalStep.RowCount - 1).ToString();
                label1.Dock = DockStyle.Fill;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                label1.AutoSize = true;
                tlpEvalStep.Controls.Add(label1, 0, tlpEvalStep.RowCount);
                label1 = new Label();
                label1.ForeColor = Color.White;
                label1.Font = label18.Font;
                label1.Text = listOfItem[i].Item;
                label1.Dock = DockStyle.Fill;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                label1.AutoSize = true;
                tlpEvalStep.Controls.Add(label1, 1, tlpEvalStep.RowCount);
                UCSongPlay ucSongPlay = new UCSongPlay();
                ucSongPlay.Dock = DockStyle.Fill;
                ucSongPlay.SongName = listOfItem[i].SongName;
                ucSongPlay.SongPath = listOfItem[i].SongPath;
                ucSongPlay.IsLocal = listOfItem[i].IsLocal;
                // Every song player reports to the same Play handler, which keeps a single player
                // active.
                ucSongPlay.MyPlayEvent += Play;
                tlpEvalStep.Controls.Add(ucSongPlay, 2, tlpEvalStep.RowCount);
                tlpEvalStep.RowCount++;
            }
            int serialNum = 0;
            for (int ii = 0; ii < SampleCode.Length; ii++)
            {
                for (int j = 0; j < listOfItem.Count; j++)
                {
                    // For every sample except the last, meeting the preference item stops that
                    // sample's item loop, so no cell is made for it there or for any item after
                    // it. On the last sample it adds one cell spanning all sample columns.
                    if (listOfItem[j].Item.Equals("偏爱度"))
                    {
                        if (ii != SampleCode.Length - 1)
                        {
                            break;
                        }
                        UCComplete ucComplete = new UCComplete();
                        ucComplete.Dock = DockStyle.Fill;
                        ucComplete.Margin = new Padding(3, 0, 3, 0);
                        // serialNum counts up across both loops. With two samples and items [X,
                        // Y], the tags are X/s1=0, Y/s1=1, X/s2=2, Y/s2=3.
                        ucComplete.Tag = serialNum;
                        ucComplete.TotalNum = this._EvalManSetInfo.TotalNumOfPeople;
                        ucComplete.MyCompleteEvent += Complete_Click;
                        ListOfCompletes.Add(ucComplete);
                        // Item j sits in row 2 + j, matching the row the item loop above gave it;
                        // sample ii sits in column 3 + ii.
                        tlpEvalStep.Controls.Add(ucComplete, 3, 2 + j);
                        tlpEvalStep.SetColumnSpan(ucComplete, SampleCode.Length);
                        serialNum++;
                    }
                    else
                    {
                        UCComplete ucComplete1 = new UCComplete();
                        ucComplete1.Dock = DockStyle.Fill;
                        ucComplete1.Tag = serialNum;
                        ucComplete1.TotalNum = this._EvalManSetInfo.TotalNumOfPeople;
                        ucComplete1.MyCompleteEvent += Complete_Click;
                        ListOfCompletes.Add(ucComplete1);
                        tlpEvalStep.Controls.Add(ucComplete1, 3 + ii, 2 + j);
                        serialNum++;
                    }
                }
            }
            tlpEvalStep.ResumeLayout();
        }
        /// <summary>
        /// Pairwise grid: one column per entry of CombinationsResult, each headed by its codes
        /// joined with spaces, and one row per evaluation item. Non-preference items get one
        /// completion cell per combination; the preference item gets a single cell spanning all
        /// columns. Cells are tagged in item-major order, matching CreateQAndS_Dual.
        /// </summary>
        private void UpdateGrid()
        {
            tlpEvalStep.SuspendLayout();
            tlpEvalStep.DoubleBuffered(true);
            // Every combination column is fixed at 189 px, whatever the sample count.
            int width = 189;

            // Each group becomes one space-separated header string. A group of S1 and S2 becomes
            // "S1 S2", and a one-sample group is just its code.
            string[] combinationsResultStr = new string[CombinationsResult.Count()];
            for (int i = 0; i < CombinationsResult.Count(); i++)
            {
                for (int j = 0; j < CombinationsResult[i].Length; j++)
                {
                    if (j < CombinationsResult[i].Length - 1)
                    {
                        combinationsResultStr[i] = combinationsResultStr[i] + CombinationsResult[i][j] + " ";
                    }
                    else
                    {
                        combinationsResultStr[i] = combinationsResultStr[i] + CombinationsResult[i][j];
                    }
                }
            }
            bool isFirst = true;
            foreach (var item in combinationsResultStr)
            {
                if (!isFirst)
                {
                    tlpEvalStep.ColumnCount++;
                    tlpEvalStep.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, width));
                }
                else
                {
                    tlpEvalStep.ColumnStyles[3].SizeType = SizeType.Absolute;
                    tlpEvalStep.ColumnStyles[3].Width = width;
                    isFirst = false;
                }
                Label label11 = new Label();
                label11.ForeColor = Color.White;
                label11.Font = label18.Font;
                label11.Text = item;
                label11.Dock = DockStyle.Fill;
                label11.TextAlign = ContentAlignment.MiddleCenter;
                label11.AutoSize = true;
                tlpEvalStep.Controls.Add(label11, tlpEvalStep.ColumnCount - 1, 1);
            }
            tlpEvalStep.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpEvalStep.SetColumnSpan(plEvalObject, tlpEvalStep.ColumnCount - 3);
            List<SSQE_S_Item> listOfItem = _EvalPrepareInfo.S_Item;
            int serialNum = 0;
            for (int i = 0; i < listOfItem.Count; i++)
            {
                tlpEvalStep.RowStyles.Add(new RowStyle(SizeType.Absolute, 40));
                Label label1 = new Label();
                label1.ForeColor = Color.White;
                label1.Font = label18.Font;
                // Rows are numbered the same way as in the series-category grid: the first item
                // goes in row 2 and is labelled 1.
                label1.Text = (tlpEvalStep.RowCount - 1).ToString();
                label1.Dock = DockStyle.Fill;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                label1.AutoSize = true;
                tlpEvalStep.Controls.Add(label1, 0, tlpEvalStep.RowCount);
                label1 = new Label();
                label1.ForeColor = Color.White;
                label1.Font = label18.Font;
                label1.Text = listOfItem[i].Item;
                label1.Dock = DockStyle.Fill;
                label1.TextAlign = ContentAlignment.MiddleCenter;
                label1.AutoSize = true;
                tlpEvalStep.Controls.Add(label1, 1, tlpEvalStep.RowCount);
                UCSongPlay ucSongPlay = new UCSongPlay();
                ucSongPlay.Dock = DockStyle.Fill;
                ucSongPlay.SongName = listOfItem[i].SongName;
                ucSongPlay.SongPath = listOfItem[i].SongPath;
                ucSongPlay.IsLocal = listOfItem[i].IsLocal;
                ucSongPlay.MyPlayEvent += this.Play;
                tlpEvalStep.Controls.Add(ucSongPlay, 2, tlpEvalStep.RowCount);
                // The preference item is matched by its exact item text. It takes one serial
                // number, while every other item takes one per combination.
                if (listOfItem[i].Item.Equals("偏爱度"))
                {
                    UCComplete ucComplete = new UCComplete();
                    ucComplete.Dock = DockStyle.Fill;
                    ucComplete.Margin = new Padding(3, 0, 3, 0);
                    ucComplete.Tag = serialNum;
                    ucComplete.TotalNum = this._EvalManSetInfo.TotalNumOfPeople;
                    ucComplete.MyCompleteEvent += Complete_Click;
                    ListOfCompletes.Add(ucComplete);
                    // Cells are placed in the row of the current item, before RowCount is
                    // incremented at the end of the loop.
                    tlpEvalStep.Controls.Add(ucComplete, 3, tlpEvalStep.RowCount);
                    tlpEvalStep.SetColumnSpan(ucComplete, combinationsResultStr.Length);
                    serialNum++;
                }
                else
                {
                    for (int j = 0; j < combinationsResultStr.Length; j++)
                    {
                        UCComplete ucComplete1 = new UCComplete();
                        ucComplete1.Dock = DockStyle.Fill;
                        ucComplete1.Tag = serialNum;
                        ucComplete1.TotalNum = this._EvalManSetInfo.TotalNumOfPeople;
                        ucComplete1.MyCompleteEvent += Complete_Click;
                        ListOfCompletes.Add(ucComplete1);
                        tlpEvalStep.Controls.Add(ucComplete1, 3 + j, tlpEvalStep.RowCount);
                        serialNum++;
                    }
                }
                tlpEvalStep.RowCount++;
            }
            tlpEvalStep.ResumeLayout();
        }

        private void FormEvalManSet_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles a song player's play or stop request. The event args carry the file path in
        /// Param1, "True" in Param2 to start, and "True" in Param3 to loop. The audio device is the
        /// first output card marked selected in GlobalConfig.
        /// </summary>
        private void Play(object sender, EventArgs e)
        {
            var current = sender as UCSongPlay;
            var message = e as Common.MyEventArgs;
            SoundDeviceInfo Device = null;
            foreach (var item in GlobalConfig.instance.OutputAudioCard)
            {
                if (item.IsSelected)
                {
                    Device = item;
                    break;
                }
            }
            // A start request checks that the file exists and that the player opened it on the
            // chosen device. Either failure shows a tip and resets the requesting control before
            // returning.
            if (message.Param2 == "True")
            {
                if (!File.Exists(message.Param1))
                {
                    ShowInfoTip("未找到音频文件" + message.Param1);
                    current.StopPlay();
                    return;
                }

                bool isLoop;
                if (message.Param3 == "True")
                {
                    isLoop = true;
                }
                else
                {
                    isLoop = false;
                }
                if (!AudioPlayer.OpenFileWave(message.Param1, Device.DeviceName, isLoop))
                {
                    ShowInfoTip("播放失败");
                    current.StopPlay();
                    return;
                }
                AudioPlayer.PlayAction();
                // The previous control is reset only after the new song has started, and only when
                // a different control made the request.
                if (LastUCSongPlay != null && !LastUCSongPlay.Equals(current))
                {
                    LastUCSongPlay.StopPlay();
                }
            }
            else
            {
                // A stop request only halts the player; the requesting control has already changed
                // its own state.
                AudioPlayer.StopAction();
            }
            // The requester becomes the last control in both branches, so the play-over event
            // resets the right button.
            LastUCSongPlay = current;
        }
        /// <summary>
        /// Shows a floating tip through Sunny.UI; delay is in milliseconds.
        /// </summary>
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            UIMessageTip.Show(text, null, delay, floating);
        }
        /// <summary>
        /// The button works in two modes, chosen by its text. Before a link exists, it registers
        /// the evaluation and then its question list on the server. After that, the text changes
        /// and later clicks only show the QR code again. Any exception is logged and the click ends
        /// without a message.
        /// </summary>
        private void btnCreateLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The link already exists: show the QR code for the stored evaluation id again and
                // allow starting.
                if (btnCreateLink.Text == "查看评价链接")
                {
                    FormSSQEQrCode form = new FormSSQEQrCode();
                    string url = string.Format("https://survey.example/#/mobileIndex?infoId={0}", GlobalData.Current_SSQE_InfoId);
                    form.SetQrCode(url);
                    form.ShowDialog();
                    btnStartEval.Enabled = true;
                }
                else
                {
                    // Stops the preparation poll left from an earlier successful creation before
                    // the server records are rebuilt.
                    if (LastCts != null)
                    {
                        LastCts.Cancel();
                    }
                    // Nothing is sent unless the user confirms the warning that details cannot
                    // change after the link is made.
                    if (Forms.MessageForm.Show("请核查评价信息\r\n生成评价链接后不可更改", false)==DialogResult.OK)
                    {
                        SSQEService ssqeService = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
                        string timestamp = Tools.GetTimeStamp();
                        string eval = string.Empty;
                        switch (_EvalPrepareInfo.Method)
                        {
                            case EvalMethod.Dual: eval = "对偶比较法"; break;
                            case EvalMethod.SeriesCategory: eval = "系列范畴法"; break;
                        }
                        List<SampleDetailsItem> sampleDetailsItems = new List<SampleDetailsItem>();
                        for (int i = 0; i < _EvalPrepareInfo.SampleInfo.Count; i++)
                        {
                            SampleDetailsItem sample = new SampleDetailsItem();
                            sample.sampleName = _EvalPrepareInfo.SampleInfo[i].Name;
                            sample.sampleModel = _EvalPrepareInfo.SampleInfo[i].Model;
                            sample.sampleVer = _EvalPrepareInfo.SampleInfo[i].Version;
                            sampleDetailsItems.Add(sample);
                        }
                        List<SSQEReverbInfo> ssqeReverbInfos = new List<SSQEReverbInfo>();
                        if (FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Reverb != null)
                        {
                            // Reverberation value i is paired with fres[i], the octave-band
                            // centres from 63 Hz to 8 kHz, along with its two standard limits from
                            // row i of ReverbStandard.
                            float[] fres = new float[8] { 63, 125, 250, 500, 1000, 2000, 4000, 8000 };
                            for (int i = 0; i < FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Reverb.Length; i++)
                            {
                                SSQEReverbInfo info = new SSQEReverbInfo();
                                info.fre = fres[i];
                                info.reverb = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Reverb[i];
                                info.reverbStandard1 = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.ReverbStandard[i, 0];
                                info.reverbStandard2 = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.ReverbStandard[i, 1];
                                ssqeReverbInfos.Add(info);
                            }
                        }
                        List<SSQEBackGroundNoiseInfo> ssqeBackGroundNoiseInfos = new List<SSQEBackGroundNoiseInfo>();
                        if (FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Noise != null)
                        {
                            // Noise values use nine bands, starting at 31.5 Hz, one more than
                            // reverberation uses.
                            float[] fres = new float[9] { 31.5f, 63, 125, 250, 500, 1000, 2000, 4000, 8000 };
                            for (int i = 0; i < FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Noise.Length; i++)
                            {
                                SSQEBackGroundNoiseInfo info = new SSQEBackGroundNoiseInfo();
                                info.fre = fres[i];
                                info.noise = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Noise[i];
                                info.noiseStandard = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.NoiseStandard[i];
                                ssqeBackGroundNoiseInfos.Add(info);
                            }
                        }
                        List<float> insulation = new List<float>();
                        if (FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Insulation != null)
                        {
                            for (int i = 0; i < FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Insulation.Length; i++)
                            {
                                insulation.Add(FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Insulation[i]);
                            }
                        }
                        // Signed request: the sign is built from the timestamp, phone and token.
                        // Room volume is computed here as length × width × height, so 5 × 4 × 3
                        // gives 60. Lists are sent as JSON strings.
                        SSQECreateEvalInfoDto ssqeCreateEvalInfoDto = new SSQECreateEvalInfoDto()
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            Timestamp = timestamp,
                            Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                            UnitId = "YOUR_UNIT_ID",
                            AgentId = ssqeService.GetAgentID(),
                            ChildUnitId= GlobalData.CurrentUser.ChildUnitId,
                            infoId = 0,
                            projectName = FormSSQE.Instance.SSQEInfo.projectInfo.Name,
                            listenBeginTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                            address = FormSSQE.Instance.SSQEInfo.projectInfo.Place,
                            roomName = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Place,
                            roomLong = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Length,
                            roomWide = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Width,
                            roomHigh = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Height,
                            roomVolume = FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Length * FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Width * FormSSQE.Instance.SSQEInfo.ssqeAreaInfo.Height,
                            hearUserNumBoy = FormSSQE.Instance.SSQEInfo.evalManSetInfo.NumOfMan,
                            hearUserNumGirl = FormSSQE.Instance.SSQEInfo.evalManSetInfo.NumOfWoman,
                            sampleType = _EvalPrepareInfo.SampleInfo[0].Type,
                            sampleTypeName = _EvalPrepareInfo.SampleInfo[0].TypeName,
                            sampleNum = _EvalPrepareInfo.SampleInfo.Count,
                            sampleDetails = JsonConvert.SerializeObject(sampleDetailsItems),
                            mode = eval,
                            distanceWall = FormSSQE.Instance.SSQEInfo.evalManSetInfo.WallSpace,
                            distanceLoudspeaker = FormSSQE.Instance.SSQEInfo.evalManSetInfo.SpeakerSpace,
                            remark = "",
                            reverb = JsonConvert.SerializeObject(ssqeReverbInfos),
                            background = JsonConvert.SerializeObject(ssqeBackGroundNoiseInfos),
                            sound = JsonConvert.SerializeObject(insulation),
                        };
                        RestResponse result = ssqeService.CreateEval(ssqeCreateEvalInfoDto);
                        if (result == null)
                        {
                            Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                            return;
                        }
                        // The new evaluation id must be stored in GlobalData before CreateQAndS
                        // runs, because every question copies its infoId from there.
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            ApiResult<SSQECreateEvalInfoVo> data = JsonConvert.DeserializeObject<ApiResult<SSQECreateEvalInfoVo>>(result.Content);
                            if (data.Code == Code.C200)
                            {
                                GlobalData.Current_SSQE_InfoId = data.Data.InfoId;
                                lbEvalNo.Text = data.Data.InfoId.ToString();
                            }
                            else
                            {
                                Forms.MessageForm.Show(data.Message, false);
                                Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + data.Message);
                                return;
                            }
                        }
                        else
                        {
                            Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                            Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + result.ErrorException.InnerException?.Message);
                            return;
                        }
                        // The question list is built from the same sample and item order as the
                        // grid, so server serial numbers line up with the completion cell tags.
                        List<SsqeEvalItemListItem> ssqeEvalItemListItems = CreateQAndS(_EvalPrepareInfo);
                        // A fresh timestamp and sign are made for the second request.
                        timestamp = Tools.GetTimeStamp();
                        SSQETitleInfoDto ssqeTitleInfoDto = new SSQETitleInfoDto()
                        {
                            Phone = GlobalData.CurrentUser.Phone,
                            Timestamp = timestamp,
                            Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                            UnitId = "YOUR_UNIT_ID",
                            ssqeEvalItemList = ssqeEvalItemListItems,
                            AgentId = ssqeService.GetAgentID(),
                            ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                        };
                        result = ssqeService.CreateTitle(ssqeTitleInfoDto);
                        if (result == null)
                        {
                            Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                            return;
                        }
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            ApiResult<SSQETitleInfoVo> data = JsonConvert.DeserializeObject<ApiResult<SSQETitleInfoVo>>(result.Content);
                            if (data.Code == Code.C200)
                            {
                                // Only after both requests succeed: start polling how many
                                // listeners are ready, show the QR code, enable start, and switch
                                // the button to its view mode.
                                StartGetPrepareTask();
                                FormSSQEQrCode form = new FormSSQEQrCode();
                                string url = string.Format("https://survey.example/#/mobileIndex?infoId={0}", GlobalData.Current_SSQE_InfoId);
                                form.SetQrCode(url);
                                form.ShowDialog();
                                btnStartEval.Enabled = true;
                                btnCreateLink.Text = "查看评价链接";
                            }
                            else
                            {
                                Forms.MessageForm.Show(data.Message, false);
                                Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + data.Message);
                                return;
                            }
                        }
                        else
                        {
                            Forms.MessageForm.Show("网络异常，请稍后重试!", false);
                            Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + result.ErrorException.InnerException.Message);
                            return;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormEvalExecute.cs/btnCreateLink_Click() Exception:{0}{1}", Environment.NewLine, ex));
                return;
            }
        }

        /// <summary>
        /// Chooses the question builder for the evaluation method. Any other method yields null.
        /// </summary>
        private List<SsqeEvalItemListItem> CreateQAndS(EvalPrepareInfo evalPrepareInfo)
        {
            switch (evalPrepareInfo.Method)
            {
                case EvalMethod.Dual:
                    return CreateQAndS_Dual(evalPrepareInfo); 
                 case EvalMethod.SeriesCategory:
                    return  CreateQAndS_SeriesCategory(evalPrepareInfo);
            }
            return null;
        }

        /// <summary>
        /// Pairwise questions, item-major. The preference item gives one question offering every
        /// sample, lettered A, B, C and so on. Every other item gives one question per combination,
        /// with evalProjectSerialNumber set to the combination index. serialNumber runs on across
        /// all items. The item list is read from the _EvalPrepareInfo field.
        /// </summary>
        private List<SsqeEvalItemListItem> CreateQAndS_Dual(EvalPrepareInfo evalPrepareInfo)
        {
            List<SSQE_S_Item> listOfItem = _EvalPrepareInfo.S_Item;
            List<SsqeEvalItemListItem> ssqeEvalItemListItems = new List<SsqeEvalItemListItem>();
            int serialNum = 0;
            for (int i = 0; i < listOfItem.Count; i++)
            {
                if (listOfItem[i].Item.Equals("偏爱度"))
                {
                    SsqeEvalItemListItem sample = new SsqeEvalItemListItem();
                    sample.infoId = GlobalData.Current_SSQE_InfoId;
                    sample.serialNumber = serialNum;
                    sample.evalProjectSerialNumber = 0;
                    sample.evalProject = listOfItem[i].Item;
                    sample.content = listOfItem[i].Content;
                    sample.song = string.Empty;
                    sample.title = "通过以上听音您更喜爱哪个样品？";
                    for (int j = 0; j < SampleCode.Length; j++)
                    {
                        // Options are lettered from 'A' by index. With samples S1, S2 and S3 the
                        // options read "A. S1", "B. S2", "C. S3", one per line, and deviceName
                        // becomes "S1 S2 S3".
                        char sc = (char)('A' + j);
                        sample.option += $"{sc}. {SampleCode[j]}{Environment.NewLine}";
                        if (j < SampleCode.Length - 1)
                        {
                            sample.deviceName = sample.deviceName + SampleCode[j] + " ";
                        }
                        else
                        {
                            sample.deviceName += SampleCode[j];
                        }
                    }
                    sample.startComment = 0;
                    ssqeEvalItemListItems.Add(sample);
                    serialNum++;
                }
                else
                {
                    for (int j = 0; j < CombinationsResult.Count(); j++)
                    {
                        SsqeEvalItemListItem sample = new SsqeEvalItemListItem();
                        sample.infoId = GlobalData.Current_SSQE_InfoId;
                        sample.serialNumber = serialNum;
                        sample.evalProjectSerialNumber = j;
                        sample.evalProject = listOfItem[i].Item;
                        sample.content = listOfItem[i].Content;
                        sample.song = listOfItem[i].SongName;
                        sample.title = "根据评价项“" + listOfItem[i].Item + "”选择您喜爱的样品";
                        for (int k = 0; k < CombinationsResult[j].Length; k++)
                        {
                            char sc = (char)('A' + k);
                            sample.option += $"{sc}. {CombinationsResult[j][k]}{Environment.NewLine}";
                            if (k < CombinationsResult[j].Length - 1)
                            {
                                sample.deviceName = sample.deviceName + CombinationsResult[j][k] + " ";
                            }
                            else
                            {
                                sample.deviceName += CombinationsResult[j][k];
                            }
                        }
                        sample.startComment = 0;
                        ssqeEvalItemListItems.Add(sample);
                        serialNum++;
                    }
                }
            }
            return ssqeEvalItemListItems;
        }

        /// <summary>
        /// Series-category questions in the same sample-major order and preference placement as
        /// UpdateGridSeriesCategory. Each non-preference question rates one sample on the scale
        /// chosen by evalPrepareInfo.Level.
        /// </summary>
        private List<SsqeEvalItemListItem> CreateQAndS_SeriesCategory(EvalPrepareInfo evalPrepareInfo)
        {               
            List<SSQE_S_Item> listOfItem = _EvalPrepareInfo.S_Item;
            List<SsqeEvalItemListItem> ssqeEvalItemListItems = new List<SsqeEvalItemListItem>();
            int serialNum = 0;
            for (int i = 0; i < SampleCode.Length; i++)
            {
                for (int j = 0; j < listOfItem.Count; j++)
                {
                    if (listOfItem[j].Item.Equals("偏爱度"))
                    {
                        // Same rule as the grid: before the last sample, the preference item ends
                        // that sample's item loop. So the serial numbers here match the grid's
                        // cell tags.
                        if(i!= SampleCode.Length-1)
                        {
                            break;
                        }
                        SsqeEvalItemListItem sample = new SsqeEvalItemListItem();
                        sample.infoId = GlobalData.Current_SSQE_InfoId;
                        sample.serialNumber = serialNum;
                        sample.evalProjectSerialNumber = 0;
                        sample.evalProject = listOfItem[j].Item;
                        sample.content = listOfItem[j].Content;
                        sample.song = string.Empty;
                        sample.title = "通过以上听音您更喜爱哪个样品？";
                        for (int jj = 0; jj < SampleCode.Length; jj++)
                        {
                            char sc = (char)('A' + jj);
                            sample.option += $"{sc}. {SampleCode[jj]}{Environment.NewLine}";
                            if (jj < SampleCode.Length - 1)
                            {
                                sample.deviceName = sample.deviceName + SampleCode[jj] + " ";
                            }
                            else
                            {
                                sample.deviceName += SampleCode[jj];
                            }
                        }
                        sample.startComment = 0;
                        ssqeEvalItemListItems.Add(sample);
                        serialNum++;
                    }
                    else
                    {
                        SsqeEvalItemListItem sample = new SsqeEvalItemListItem();
                        sample.infoId = GlobalData.Current_SSQE_InfoId;
                        sample.serialNumber = serialNum;
                        // evalProjectSerialNumber here is the item index j, while the pairwise
                        // builder uses the combination index.
                        sample.evalProjectSerialNumber = j;
                        sample.evalProject = listOfItem[j].Item;
                        sample.content = listOfItem[j].Content;
                        sample.song = listOfItem[j].SongName;
                        sample.title = "根据评价项“" + listOfItem[j].Item + "”对音箱" + SampleCode[i] +"进行评价";
                        string[] levelList;
                        // Scales of 5, 7, 9 or 11 labels come from GlobalConfig. Any other level
                        // falls back to the 5-label scale, and each label becomes an option A, B,
                        // C and so on.
                        switch (evalPrepareInfo.Level)
                        {
                            case 5:levelList = GlobalConfig.instance.SSQE_LevelList_5;break;
                            case 7: levelList = GlobalConfig.instance.SSQE_LevelList_7; break;
                            case 9: levelList = GlobalConfig.instance.SSQE_LevelList_9; break;
                            case 11: levelList = GlobalConfig.instance.SSQE_LevelList_11; break;
                            default:levelList = GlobalConfig.instance.SSQE_LevelList_5;break;

                        }
                        for (int k = 0; k < levelList.Length; k++)
                        {
                            char sc = (char)('A' + k);
                            sample.option += $"{sc}. {levelList[k]}{Environment.NewLine}";
                            // deviceName is just this sample's code, the same on every pass.
                            sample.deviceName = SampleCode[i];
                        }
                        sample.startComment = 0;
                        ssqeEvalItemListItems.Add(sample);
                        serialNum++;
                    }
                }
            }
            return ssqeEvalItemListItems;
        }

        /// <summary>
        /// Polls the ready-listener count once a second until this loop's own token is cancelled.
        /// The token is checked only between passes, so one more poll can run after Cancel.
        /// </summary>
        private void StartGetPrepareTask()
        {
            CancellationTokenSource cts = new System.Threading.CancellationTokenSource();
            LastCts = cts;
            TaskQuery = Task.Factory.StartNew(async () =>
            {
                while (!cts.Token.IsCancellationRequested)
                {
                    GetUserPrepareInfo();
                    await Task.Delay(1000);
                }
            }, cts.Token);
        }

        /// <summary>
        /// Asks the server which listeners have joined the current evaluation id. It updates the
        /// "joined/required" label on the UI thread: red while under the group total, green once it
        /// is reached. Failures are logged and leave the label unchanged.
        /// </summary>
        private void GetUserPrepareInfo()
        {
            try
            {
                SSQEService ssqeService = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timestamp = Tools.GetTimeStamp();
                GetUserEvalDataDto getSSQEProgressInfoDto = new GetUserEvalDataDto()
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timestamp,
                    Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    UnitId = "YOUR_UNIT_ID",
                    InfoId = GlobalData.Current_SSQE_InfoId,
                    AgentId = ssqeService.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                };
                RestResponse results = ssqeService.GetUserEvalData(getSSQEProgressInfoDto);
                if (results == null)
                {
                    return;
                }
                if (results.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ApiResult<List<GetUserEvalDataVo>> list = JsonConvert.DeserializeObject<ApiResult<List<GetUserEvalDataVo>>>((results).Content);
                    if (list.Code == Code.C200)
                    {
                        // Runs on a pool thread, so the label is updated through Invoke. For 3
                        // joined out of 5, the label shows "3/5" in red.
                        this.Invoke(new Action(() =>
                        {
                            lbPrepareInfo.Text = $"{list.Data.Count}/{_EvalManSetInfo.TotalNumOfPeople}";
                            if (list.Data.Count < _EvalManSetInfo.TotalNumOfPeople)
                            {
                                lbPrepareInfo.ForeColor = Color.Red;
                            }
                            else
                            {
                                lbPrepareInfo.ForeColor = Color.Green;
                            }
                        }));
                    }
                    else
                    {
                        Log.Error("FormEvalExecute.cs/GetUserPrepareInfo() Error:" + list.Message);
                        return;
                    }
                }
                else
                {
                    Log.Error("FormEvalExecute.cs/GetUserPrepareInfo() Error:" + results.ErrorException.InnerException.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormEvalExecute.cs/GetUserPrepareInfo() Exception:{0}{1}", Environment.NewLine, ex));
            }
        }

        /// <summary>
        /// Opens question 0 on the server, then replaces the preparation poll with a progress poll
        /// for question 0. It enables the first completion cell and locks this form's buttons and
        /// the parent form's status.
        /// </summary>
        private void btnStartEval_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes until the server has opened question 0, so start can be pressed again.
                if (!UpdateTitleProgress(0))
                {
                    return;
                }
                if (LastCts != null)
                {
                    LastCts.Cancel();
                }
                CancellationTokenSource cts = new System.Threading.CancellationTokenSource();
                LastCts = cts;

                btnStartEval.Enabled = false;
                btnCreateLink.Enabled = false;
                // The cell tagged 0 is the first question in both grid layouts.
                ListOfCompletes.Where(a => (int)a.Tag == 0).FirstOrDefault().ButtonEnabled = true;
                TaskQuery = Task.Factory.StartNew(async () =>
                {
                    while (!cts.Token.IsCancellationRequested)
                    {
                        GetEvalProgress(0);
                        await Task.Delay(1000);
                    }
                }, cts.Token);
                SetButtonStatus(false);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("FormEvalExecute.cs/btnStartEval_Click() Exception:{0}{1}", Environment.NewLine, ex));
                return;
            }
        }

        /// <summary>
        /// One switch for the buttons that must not be used while an evaluation runs. It also tells
        /// FormSSQE to enter or leave its evaluating status.
        /// </summary>
        private void SetButtonStatus(bool flag)
        {
            btnObjective.Enabled = flag;
            btnCreateLink.Enabled = flag;
            btnSaveModel.Enabled = flag;
            btnStartEval.Enabled = flag;
            if (flag)
            {
                FormSSQE.Instance.SetStatusRecover();
            }
            else
            {
                FormSSQE.Instance.SetStatusStartEvaluate();
            }
        }

        /// <summary>
        /// Fetches the answer status of every question and passes the answered-user count for
        /// serialNum to its completion cell on the UI thread. No match, an empty list or a non-200
        /// code changes nothing.
        /// </summary>
        private void GetEvalProgress(int serialNum)
        {
            try
            {
                SSQEService ssqeService = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
                string timestamp = Tools.GetTimeStamp();
                SSQEGetEvalProgressDto ssqeGetEvalProgressDto = new SSQEGetEvalProgressDto()
                {
                    Phone = GlobalData.CurrentUser.Phone,
                    Timestamp = timestamp,
                    Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                    UnitId = "YOUR_UNIT_ID",
                    infoId = GlobalData.Current_SSQE_InfoId,
                    AgentId = ssqeService.GetAgentID(),
                    ChildUnitId = GlobalData.CurrentUser.ChildUnitId
                };
                RestResponse results = ssqeService.GetEvalProgress(ssqeGetEvalProgressDto);
                if (results == null)
                {
                    return;
                }
                if (results.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ApiResult<List<AnswerStatus>> data = JsonConvert.DeserializeObject<ApiResult<List<AnswerStatus>>>((results).Content);
                    if (data.Code == Code.C200 && data.Data.Count > 0)
                    {
                        // Matching is by serial number, so the cell Tag and the server
                        // serialNumber must agree.
                        AnswerStatus answerStatus = data.Data.Where(a => a.serialNumber == serialNum).FirstOrDefault();
                        if (answerStatus != null)
                        {
                            int num = answerStatus.userNum;
                            UCComplete ucComplete = ListOfCompletes.Where(a => (int)a.Tag == serialNum).FirstOrDefault();
                            this.Invoke(new Action(() =>
                            {
                                ucComplete.SetPercent(num);
                            }));
                        }
                    }
                }
                else
                {
                    Log.Error("FormEvalExecute.cs/GetEvalProgress() Error:" + results.ErrorException.InnerException.Message);
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error("FormEvalExecute.cs/UpdateProgress() Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Marks question serialNum as open on the server by sending startComment 1. A failed
        /// attempt is logged and shown as a tip, and the method returns false without retrying.
        /// </summary>
        private bool UpdateTitleProgress(int serialNum)
        {
            // startComment is sent as 1 here; the question builders create every question with 0.
            SSQEService ssqeService = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timestamp = Tools.GetTimeStamp();
            SSQEUpdateProgressDto ssqeUpdateProgressDto = new SSQEUpdateProgressDto()
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timestamp,
                Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                infoId = GlobalData.Current_SSQE_InfoId,
                serialNumber = serialNum,
                startComment = 1,
                AgentId = ssqeService.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId
            };
            RestResponse results = ssqeService.UpdateProgress(ssqeUpdateProgressDto);
            if (results == null)
            {
                ShowInfoTip("网络异常，请稍后重试!");
                Log.Error("FormEvalExecute.cs/UpdateTitleProgress() Error: no response");
                return false;
            }
            // Only HTTP 200 together with an API code of C200 counts as success; every other
            // outcome falls through to return false.
            if (results.StatusCode == System.Net.HttpStatusCode.OK)
            {
                ApiResult<SSQEUpdateProgressVo> ssqeUpdateProgressVo = JsonConvert.DeserializeObject<ApiResult<SSQEUpdateProgressVo>>((results).Content);
                if (ssqeUpdateProgressVo.Code == Code.C200)
                {
                    return true;
                }
                else
                {
                    ShowInfoTip("网络异常，请稍后重试!");
                    Log.Error("FormEvalExecute.cs/UpdateTitleProgress() Error:" + ssqeUpdateProgressVo.Message);
                }
            }
            else
            {
                ShowInfoTip("网络异常，请稍后重试!");
                Log.Error("FormEvalExecute.cs/UpdateTitleProgress() Error:" + results.ErrorException?.InnerException?.Message);
            }
            return false;
        }

        /// <summary>
        /// Finishes the question in the pressed cell and moves on to the cell tagged one higher.
        /// The next question is opened on the server before any local state changes. When there is
        /// no next cell, polling is cancelled and not restarted, which ends the sequence.
        /// </summary>
        private void Complete_Click(object sender, EventArgs e)
        {
            UCComplete uCComplete = sender as UCComplete;
            int serialNum = (int)uCComplete.Tag;
            // Tags are consecutive serial numbers, so serialNum + 1 is the next question in the
            // order the server was given.
            UCComplete uCComplete1 = ListOfCompletes.Where(a => (int)a.Tag == serialNum + 1).FirstOrDefault();
            // Nothing changes until the server has opened the next question, so this cell can be pressed again.
            if (uCComplete1 != null && !UpdateTitleProgress(serialNum + 1))
            {
                return;
            }
            if (LastCts != null)
            {
                LastCts.Cancel();
            }
            CancellationTokenSource cts = new System.Threading.CancellationTokenSource();
            LastCts = cts;
            // The finished cell is locked and the next one unlocked, so only one question can be
            // completed at a time.
            uCComplete.ButtonEnabled = false;
            if (uCComplete1 != null)
            {
                uCComplete1.ButtonEnabled = true;
                TaskQuery = Task.Factory.StartNew(async () =>
                {
                    while (!cts.Token.IsCancellationRequested)
                    {
                        GetEvalProgress(serialNum + 1);
                        await Task.Delay(1000);
                    }
                }, cts.Token);
            }
        }
        /// <summary>
        /// Finishes the whole assessment. It refuses while audio is playing. Then it uploads the
        /// objective data and calls SSQEFinish, stopping at the first that returns false. Only
        /// after both succeed does it mark the form finished, advance the parent step, unlock the
        /// buttons and finish the test.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (AudioPlayer.IsPlaying)
            {
                Forms.MessageForm.Show("请关闭播放！", false);
                return;
            }
            if (FormSSQE.Instance != null)
            {
                if (!FormSSQE.Instance.UploadObjectiveInfo())
                {
                    return;
                }
                if (!FormSSQE.Instance.SSQEFinish())
                {
                    return;
                }
                isFinish = true;
                FormSSQE.Instance.NextStep(SSQEStep.Step_EE);
                SetButtonStatus(true);
                FormSSQE.Instance.FinishSSQETest();
            }
        }
        #endregion

        /// <summary>
        /// Stops any polling loop, resets the global evaluation id to 0 and clears the singleton,
        /// so the next form starts without a link.
        /// </summary>
        private void FormEvalExecute_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (LastCts != null)
            {
                LastCts.Cancel();
            }
            GlobalData.Current_SSQE_InfoId = 0;
            _instance = null;
        }

        /// <summary>
        /// Saves the current FormSSQE assessment data as JSON to a chosen .essqe file. An existing
        /// file is overwritten by WriteAllText. If FormSSQE has no instance, the file holds the
        /// JSON text null.
        /// </summary>
        private void btnSaveModel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string directory = Application.StartupPath + Directory.GetCurrentDirectory();
            saveFileDialog.InitialDirectory = directory;
            saveFileDialog.Filter = "保存评价模版(*.essqe)|*.essqe";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string insert = saveFileDialog.FileName;
                if (!File.Exists(insert))
                {
                    FileStream fileStream = new FileStream(insert, FileMode.Create, FileAccess.ReadWrite);
                    fileStream.Close();
                }
                File.WriteAllText(insert, JsonConvert.SerializeObject(FormSSQE.Instance?.SSQEInfo));
            }
        }

        /// <summary>
        /// Switches the parent form to the objective step, but only when objective evaluation was
        /// chosen during preparation. Otherwise it prompts the user to choose it there.
        /// </summary>
        private void btnObjective_Click(object sender, EventArgs e)
        {
            if (FormSSQE.Instance != null)
            {
                if (FormSSQE.Instance.SSQEInfo?.evalPrepareInfo?.IsObjective == true)
                    FormSSQE.Instance.StepChange(true);
                else
                    MessageForm.Show("请在评价准备中选择评价维度的客观！", false);
            }
        }
    }
}
