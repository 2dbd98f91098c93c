/*
 * Configures the preparation step of a listening test: method, grade count, sample list,
 * subjective items each paired with a song, and objective items shown as check boxes. Load
 * restores these from FormSSQE's saved data or, with none, seeds two default objective items. The
 * add, edit and delete buttons change in-memory lists and redraw the grids. Picking a subjective
 * item queries the server for its songs, and picking a song downloads it to disk. Next requires
 * samples and subjective items, then sends everything to FormSSQE and advances; every edit clears
 * IsConfigureSuccess.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using Sunny.UI;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Step 2 of the listening test: the method, the samples, the subjective items with the song
    /// each is heard with, the objective items and the grade count of the series-category method.
    /// </summary>
    public class FormEvaluationPreparation : Form
    {
        private static FormEvaluationPreparation _instance;
        public static FormEvaluationPreparation Instance { get { return _instance; } }
        /// <summary>
        /// True only after a successful Next; any change on the page sets it back to false.
        /// </summary>
        public bool IsConfigureSuccess = false;

        /// <summary>
        /// The grids are always redrawn from these lists, so a grid row index equals the list index
        /// used by the edit and delete handlers.
        /// </summary>
        private readonly List<SSQE_SampleInfo> samples = new List<SSQE_SampleInfo>();
        private readonly List<SSQE_S_Item> s_Items = new List<SSQE_S_Item>();
        private readonly List<SSQE_O_Item> o_Items = new List<SSQE_O_Item>();
        /// <summary>The server's songs for the selected subjective item, in the song box's order.</summary>
        private List<SSQEGetSongVo> songs = new List<SSQEGetSongVo>();

        private UIRadioButton rbDual, rbSeriesCategory;
        private UCNewComboBox cbLevel, cbSong;
        private UIButton btnLevelSetting;
        private UITextBox tbType;
        private UICheckBox cbObjective;
        private UCUIDataGridView dgvSample, dgvS_Item;
        private FlowLayoutPanel flpO_Item;
        private Label lbSong;

        public FormEvaluationPreparation()
        {
            InitializeComponent();
            _instance = this;
        }

        /// <summary>
        /// What the page holds now; the lists are copies, their items the page's own.
        /// </summary>
        public EvalPrepareInfo GetEvalPrepareInfo()
        {
            // Level parses the combo text, which is always one of the listed grade counts because
            // the box is a drop-down list that starts at index 0.
            EvalPrepareInfo info = new EvalPrepareInfo
            {
                Method = rbDual.Checked ? EvalMethod.Dual : EvalMethod.SeriesCategory,
                IsObjective = cbObjective.Checked,
                Level = int.Parse(cbLevel.Text)
            };
            // Samples are renumbered on every call, e.g. the third gets Index 2 and Code 3号, and
            // every sample takes the single type typed in tbType.
            for (int i = 0; i < samples.Count; i++)
            {
                samples[i].Index = i;
                samples[i].Code = $"{i + 1}号";
                samples[i].Type = tbType.Text.Trim();
                info.SampleInfo.Add(samples[i]);
            }
            for (int i = 0; i < s_Items.Count; i++)
            {
                s_Items[i].Index = i;
                info.S_Item.Add(s_Items[i]);
            }
            // Each CheckBox found in the panel carries its item in Tag; its checked state is
            // copied back and its Index is its position among the items gathered so far.
            foreach (CheckBox cb in flpO_Item.Controls.OfType<CheckBox>())
            {
                SSQE_O_Item item = (SSQE_O_Item)cb.Tag;
                item.IsChecked = cb.Checked;
                item.Index = info.O_Item.Count;
                info.O_Item.Add(item);
            }
            return info;
        }

        private void FormEvaluationPreparation_Load(object sender, EventArgs e)
        {
            // The chain yields null when FormSSQE is not open or holds no preparation data yet.
            EvalPrepareInfo info = FormSSQE.Instance?.SSQEInfo?.evalPrepareInfo;
            if (info == null)
            {
                // A fresh page starts with these two objective items, both checked.
                AddO_Item(new SSQE_O_Item { Item = "频响", IsChecked = true });
                AddO_Item(new SSQE_O_Item { Item = "失真", IsChecked = true });
                return;
            }
            // A template or an earlier visit: the page shows what the evaluation already holds.
            rbDual.Checked = info.Method == EvalMethod.Dual;
            rbSeriesCategory.Checked = info.Method == EvalMethod.SeriesCategory;
            cbObjective.Checked = info.IsObjective;
            // A saved level that is not in the list leaves the box at its default.
            if (cbLevel.Items.Contains(info.Level.ToString()))
            {
                cbLevel.Text = info.Level.ToString();
            }
            if (info.SampleInfo.Count > 0)
            {
                // The type box takes the first sample's type, since all samples receive one shared
                // type when collected.
                tbType.Text = info.SampleInfo[0].Type;
            }
            // The lists are appended to rather than replaced, so Load is expected to run once per
            // page.
            samples.AddRange(info.SampleInfo);
            s_Items.AddRange(info.S_Item);
            foreach (SSQE_O_Item item in info.O_Item)
            {
                AddO_Item(item);
            }
            ShowSamples();
            ShowS_Items();
        }

        #region 样品

        private void btnAddSample_Click(object sender, EventArgs e)
        {
            FormSSQEAddSample form = new FormSSQEAddSample();
            // Only an OK result adds the sample; cancelling leaves the list unchanged.
            if (form.ShowDialog() == DialogResult.OK)
            {
                samples.Add(form.GetSampleInfo());
                ShowSamples();
                IsConfigureSuccess = false;
            }
        }

        private void btnEditSample_Click(object sender, EventArgs e)
        {
            // The index is checked against the list as well as for an empty selection.
            int index = dgvSample.SelectedIndex;
            if (index < 0 || index >= samples.Count)
            {
                MessageForm.Show("请先选择样品！", false);
                return;
            }
            FormSSQEAddSample form = new FormSSQEAddSample();
            form.SetSampleInfo(samples[index]);
            if (form.ShowDialog() == DialogResult.OK)
            {
                form.GetSampleInfo();
                ShowSamples();
                IsConfigureSuccess = false;
            }
        }

        private void btnDeleteSample_Click(object sender, EventArgs e)
        {
            int index = dgvSample.SelectedIndex;
            if (index < 0 || index >= samples.Count)
            {
                MessageForm.Show("请先选择样品！", false);
                return;
            }
            samples.RemoveAt(index);
            ShowSamples();
            IsConfigureSuccess = false;
        }

        private void ShowSamples()
        {
            dgvSample.Rows.Clear();
            for (int i = 0; i < samples.Count; i++)
            {
                dgvSample.Rows.Add($"{i + 1}号", samples[i].Name, samples[i].Model, samples[i].Version);
            }
        }

        #endregion

        #region 主观评价项

        private void btnAddS_Item_Click(object sender, EventArgs e)
        {
            FormSSQEAdd_S_Item form = new FormSSQEAdd_S_Item();
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (SSQE_S_Item item in form.GetS_Items())
                {
                    // An item whose name is already listed is skipped, so adding the same item
                    // again keeps the first one and its song.
                    if (!s_Items.Any(t => t.Item == item.Item))
                    {
                        s_Items.Add(item);
                    }
                }
                ShowS_Items();
                IsConfigureSuccess = false;
            }
        }

        private void btnDeleteS_Item_Click(object sender, EventArgs e)
        {
            int index = dgvS_Item.SelectedIndex;
            if (index < 0 || index >= s_Items.Count)
            {
                MessageForm.Show("请先选择评价项！", false);
                return;
            }
            s_Items.RemoveAt(index);
            ShowS_Items();
            IsConfigureSuccess = false;
        }

        private void ShowS_Items()
        {
            dgvS_Item.Rows.Clear();
            for (int i = 0; i < s_Items.Count; i++)
            {
                dgvS_Item.Rows.Add(i + 1, s_Items[i].Item, s_Items[i].SongName);
            }
        }

        /// <summary>
        /// The song box offers the server's songs for the selected item.
        /// </summary>
        private void dgvS_Item_SelectionChanged(object sender, EventArgs e)
        {
            // The handler is detached while the song box is refilled, so clearing and selecting
            // here never start a download; it is attached again at the end on every path.
            cbSong.SelectedIndexChanged -= cbSong_SelectedIndexChanged;
            cbSong.Items.Clear();
            // songs is reset first so a stale list never lines up with the cleared box.
            songs = new List<SSQEGetSongVo>();
            int index = dgvS_Item.SelectedIndex;
            // The 偏爱度 item gets no song list; for it, or with no valid selection, the box stays
            // empty and lbSong keeps its previous text.
            if (index >= 0 && index < s_Items.Count && s_Items[index].Item != "偏爱度")
            {
                songs = GetSongList(s_Items[index].Item);
                foreach (SSQEGetSongVo song in songs)
                {
                    cbSong.Items.Add(song.songName);
                }
                // FindIndex gives -1, leaving nothing selected, when the item uses a local file or
                // its saved song is not among the server's songs.
                cbSong.SelectedIndex = songs.FindIndex(t => t.songName == s_Items[index].SongName && !s_Items[index].IsLocal);
                lbSong.Text = $"“{s_Items[index].Item}”的曲目：";
            }
            cbSong.SelectedIndexChanged += cbSong_SelectedIndexChanged;
        }

        private List<SSQEGetSongVo> GetSongList(string evalProject)
        {
            // Each request is signed from a fresh timestamp, the user's phone and the current
            // token.
            SSQEService api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timestamp = Tools.GetTimeStamp();
            SSQEGetSongDto dto = new SSQEGetSongDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timestamp,
                Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = api.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                evalProject = evalProject
            };
            RestResponse response = api.GetSongList(dto);
            // Transport failures and API errors both come back as an empty list, never null, so
            // callers iterate without checks.
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                Log.Error("FormEvaluationPreparation.cs/GetSongList() Error:接收错误");
                return new List<SSQEGetSongVo>();
            }
            ApiResult<List<SSQEGetSongVo>> result = JsonConvert.DeserializeObject<ApiResult<List<SSQEGetSongVo>>>(response.Content);
            if (result.Code != Code.C200 || result.Data == null)
            {
                Log.Error("FormEvaluationPreparation.cs/GetSongList() Error:" + result.Message);
                return new List<SSQEGetSongVo>();
            }
            return result.Data;
        }

        /// <summary>
        /// A server song is downloaded (kept encrypted, as the player expects) into
        /// CapturePath\SSQE\Song and becomes the selected item's song.
        /// </summary>
        private async void cbSong_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when the box was cleared or the subjective item selection is invalid.
            int index = dgvS_Item.SelectedIndex;
            if (cbSong.SelectedIndex < 0 || index < 0 || index >= s_Items.Count)
            {
                return;
            }
            // The item is captured before the await, so the download goes to the item chosen at
            // the start even if the selection moves while it runs.
            SSQE_S_Item item = s_Items[index];
            SSQEGetSongVo song = songs[cbSong.SelectedIndex];
            SSQEService api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timestamp = Tools.GetTimeStamp();
            SSQEDownloadSongDto dto = new SSQEDownloadSongDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timestamp,
                Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = api.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                physicsUrl = song.physicsUrl
            };
            // The box is disabled during the download so a second pick cannot start an overlapping
            // one.
            cbSong.Enabled = false;
            RestResponse response = await api.DownLoadSong(dto);
            cbSong.Enabled = true;
            // On failure the item keeps its previous song.
            if (response == null || response.StatusCode != HttpStatusCode.OK || response.RawBytes == null)
            {
                MessageForm.Show("曲目下载失败，请稍后重试!", false);
                return;
            }
            string folder = Path.Combine(GlobalConfig.instance.CapturePath, "SSQE", "Song");
            Directory.CreateDirectory(folder);
            // The player decrypts into SSQE\Cache.
            Directory.CreateDirectory(Path.Combine(GlobalConfig.instance.CapturePath, "SSQE", "Cache"));
            // The file name is the URL's last segment, e.g. x/y/song.mp3 becomes
            // SSQE\Song\song.mp3; an existing file of that name is overwritten.
            string path = Path.Combine(folder, Path.GetFileName(song.physicsUrl));
            File.WriteAllBytes(path, response.RawBytes);
            item.SongName = song.songName;
            item.SongPath = path;
            item.IsLocal = false;
            ShowSongName(item);
        }

        private void btnLocalSong_Click(object sender, EventArgs e)
        {
            int index = dgvS_Item.SelectedIndex;
            if (index < 0 || index >= s_Items.Count)
            {
                MessageForm.Show("请先选择评价项！", false);
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog { Filter = "音频文件(*.wav;*.mp3)|*.wav;*.mp3" };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SSQE_S_Item item = s_Items[index];
                // A local file keeps its full path; the shown name drops the extension, e.g.
                // demo.wav shows as demo.
                item.SongName = Path.GetFileNameWithoutExtension(dialog.FileName);
                item.SongPath = dialog.FileName;
                item.IsLocal = true;
                ShowSongName(item);
            }
        }

        private void ShowSongName(SSQE_S_Item item)
        {
            // Only the song cell of the item's row is updated instead of rebuilding the grid, so
            // the current row stays selected.
            int row = s_Items.IndexOf(item);
            if (row >= 0 && row < dgvS_Item.Rows.Count)
            {
                dgvS_Item.Rows[row].Cells[2].Value = item.SongName;
            }
            IsConfigureSuccess = false;
        }

        #endregion

        #region 客观评价项

        private void btnAddO_Item_Click(object sender, EventArgs e)
        {
            FormSSQEAdd_O_Item form = new FormSSQEAdd_O_Item();
            if (form.ShowDialog() == DialogResult.OK)
            {
                SSQE_O_Item item = form.GetO_Item();
                // Objective items are matched by their shown text, so a name already present is
                // refused and nothing is added.
                if (flpO_Item.Controls.OfType<CheckBox>().Any(t => t.Text == item.Item))
                {
                    MessageForm.Show($"已存在\"{item.Item}\"指标！", true);
                    return;
                }
                item.IsChecked = true;
                AddO_Item(item);
                IsConfigureSuccess = false;
            }
        }

        private void AddO_Item(SSQE_O_Item item)
        {
            UICheckBox cb = new UICheckBox
            {
                Text = item.Item, Checked = item.IsChecked, Tag = item, AutoSize = true, ForeColor = Color.FromArgb(33, 128, 98),
                CheckBoxColor = Color.FromArgb(33, 128, 98), Cursor = Cursors.Hand,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            // Toggling any objective item invalidates the confirmed configuration.
            cb.CheckedChanged += (s, e) => IsConfigureSuccess = false;
            flpO_Item.Controls.Add(cb);
        }

        #endregion

        private void cbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grade setting dialog is available only for 7 grades.
            btnLevelSetting.Enabled = cbLevel.Text == "7";
            IsConfigureSuccess = false;
        }

        private void btnLevelSetting_Click(object sender, EventArgs e)
        {
            new FormSSQELevelSetting7().ShowDialog();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Songs are not required here; only at least one sample and one subjective item are.
            if (samples.Count == 0)
            {
                MessageForm.Show("请添加评价样品！", false);
                return;
            }
            if (s_Items.Count == 0)
            {
                MessageForm.Show("请添加主观评价项！", false);
                return;
            }
            // Without FormSSQE open nothing is stored and IsConfigureSuccess stays false.
            if (FormSSQE.Instance != null)
            {
                IsConfigureSuccess = true;
                FormSSQE.Instance.UpdateSSQEInfo(GetEvalPrepareInfo());
                FormSSQE.Instance.NextStep(SSQEStep.Step_EP);
            }
        }

        private void FormEvaluationPreparation_FormClosing(object sender, FormClosingEventArgs e)
        {
            _instance = null;
        }

        #region 界面

        /// <summary>
        /// Shared by all instances and by the builder helpers below.
        /// </summary>
        private static readonly Color Green = Color.FromArgb(33, 128, 98);
        private static readonly Font TextFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);

        /// <summary>
        /// Builds the whole page in code. cbLevel gets SelectedIndex 0 before its handler is
        /// attached, and btnLevelSetting is created only after that; attaching the handler earlier
        /// would run it while btnLevelSetting is still null.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(49, 52, 61);
            ClientSize = new Size(1074, 711);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormEvaluationPreparation";
            Text = "FormEvaluationPreparation";

            AddLabel("评价方法：", 30, 24);
            rbDual = new UIRadioButton { Name = "rbDual", Text = "对偶比较法", Checked = true, Location = new Point(120, 20), Size = new Size(120, 28), ForeColor = Color.White, Font = TextFont, RadioButtonColor = Green };
            rbSeriesCategory = new UIRadioButton { Name = "rbSeriesCategory", Text = "系列范畴法", Location = new Point(250, 20), Size = new Size(120, 28), ForeColor = Color.White, Font = TextFont, RadioButtonColor = Green };
            rbDual.CheckedChanged += (s, e) => IsConfigureSuccess = false;
            Controls.Add(rbDual);
            Controls.Add(rbSeriesCategory);

            AddLabel("评价等级：", 400, 24);
            cbLevel = new UCNewComboBox { Name = "cbLevel", Location = new Point(490, 20), Size = new Size(80, 28), DropDownStyle = UIDropDownStyle.DropDownList, Font = TextFont };
            cbLevel.Items.AddRange(new object[] { "5", "7", "9", "11" });
            cbLevel.SelectedIndex = 0;
            cbLevel.SelectedIndexChanged += cbLevel_SelectedIndexChanged;
            Controls.Add(cbLevel);
            btnLevelSetting = AddButton("等级设置", 580, 20, btnLevelSetting_Click);
            btnLevelSetting.Enabled = false;

            AddLabel("样品类型：", 730, 24);
            tbType = new UITextBox { Name = "tbType", Text = "音箱", Location = new Point(820, 20), Size = new Size(150, 28), Radius = 8, ForeColor = Color.White, FillColor = Color.FromArgb(37, 86, 70), RectColor = Color.Transparent, Font = TextFont };
            Controls.Add(tbType);

            AddLabel("评价样品", 30, 70);
            dgvSample = AddGrid("dgvSample", 30, 100, 480, 230, "编号", "名称", "型号", "版本");
            AddButton("添加样品", 30, 340, btnAddSample_Click);
            AddButton("编辑样品", 140, 340, btnEditSample_Click);
            AddButton("删除样品", 250, 340, btnDeleteSample_Click);

            AddLabel("主观评价项", 560, 70);
            dgvS_Item = AddGrid("dgvS_Item", 560, 100, 480, 230, "序号", "评价项", "曲目");
            dgvS_Item.SelectionChanged += dgvS_Item_SelectionChanged;
            AddButton("添加评价项", 560, 340, btnAddS_Item_Click);
            AddButton("删除评价项", 670, 340, btnDeleteS_Item_Click);
            lbSong = AddLabel("曲目：", 560, 392);
            cbSong = new UCNewComboBox { Name = "cbSong", Location = new Point(720, 388), Size = new Size(200, 28), DropDownStyle = UIDropDownStyle.DropDownList, Font = TextFont, DropDownAutoWidth = true };
            cbSong.SelectedIndexChanged += cbSong_SelectedIndexChanged;
            Controls.Add(cbSong);
            AddButton("本地曲目", 930, 388, btnLocalSong_Click);

            AddLabel("评价维度：", 30, 392);
            Controls.Add(new UICheckBox { Text = "主观", Checked = true, Enabled = false, Location = new Point(120, 388), Size = new Size(70, 28), ForeColor = Color.White, Font = TextFont, CheckBoxColor = Green });
            cbObjective = new UICheckBox { Name = "cbObjective", Text = "客观", Checked = true, Location = new Point(200, 388), Size = new Size(70, 28), ForeColor = Color.White, Font = TextFont, CheckBoxColor = Green };
            cbObjective.CheckedChanged += (s, e) => IsConfigureSuccess = false;
            Controls.Add(cbObjective);

            AddLabel("客观评价项", 30, 440);
            flpO_Item = new FlowLayoutPanel { Name = "flpO_Item", Location = new Point(30, 470), Size = new Size(480, 100), BackColor = Color.FromArgb(45, 48, 58), AutoScroll = true };
            Controls.Add(flpO_Item);
            AddButton("添加客观项", 30, 580, btnAddO_Item_Click);

            UIButton btnNext = AddButton("完成，进入下一步", 878, 640, btnNext_Click);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(140, 28);

            FormClosing += FormEvaluationPreparation_FormClosing;
            Load += FormEvaluationPreparation_Load;
            ResumeLayout(false);
        }

        private Label AddLabel(string text, int x, int y)
        {
            Label label = new Label { Text = text, AutoSize = true, ForeColor = Color.White, Location = new Point(x, y), Font = TextFont };
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Every button gets the same size and colours; the caller may resize it afterwards, as
        /// Next does.
        /// </summary>
        private UIButton AddButton(string text, int x, int y, EventHandler click)
        {
            UIButton button = new UIButton
            {
                Text = text, Location = new Point(x, y), Size = new Size(100, 28), Cursor = Cursors.Hand, FillColor = Green,
                RectColor = Green, FillHoverColor = Color.FromArgb(58, 174, 137), FillPressColor = Color.FromArgb(22, 61, 49),
                Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Builds a read-only grid with single full-row selection and one column per header, using
        /// the header as both column name and caption, then adds it to the form and returns it.
        /// </summary>
        private UCUIDataGridView AddGrid(string name, int x, int y, int width, int height, params string[] headers)
        {
            UCUIDataGridView grid = new UCUIDataGridView
            {
                Name = name, Location = new Point(x, y), Size = new Size(width, height), AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, AllowUserToResizeRows = false, ReadOnly = true, RowHeadersVisible = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, EnableHeadersVisualStyles = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.FromArgb(45, 48, 58),
                GridColor = Color.FromArgb(55, 59, 68), StripeEvenColor = Color.FromArgb(45, 48, 58), StripeOddColor = Color.FromArgb(40, 43, 52),
                Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(45, 48, 58);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            grid.DefaultCellStyle.ForeColor = Color.FromArgb(192, 193, 196);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromArgb(37, 82, 67);
            foreach (string header in headers)
            {
                grid.Columns.Add(header, header);
            }
            Controls.Add(grid);
            return grid;
        }

        #endregion
    }
}
