/*
 * Builds a read-only summary of one listening evaluation. Load first turns FormSSQE's shared
 * SSQEInfo into header text for the label. It then fetches every listener's answers from the
 * server in a signed request and groups them into one grid row per question, tallying the options
 * chosen. The static Instance is set when the form is built and cleared when it closes, so other
 * code reaches the open form through it. The server request runs inside Load, before the form is
 * first shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using RestSharp;
using Serilog;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Step 6 of the listening test: the evaluation as the SSQEInfo holds it (project, room,
    /// listeners, samples, objective values) and, per question, how the listeners answered, as
    /// the server holds it.
    /// </summary>
    public class FormSSQEDataSummary : Form
    {
        /// <summary>
        /// This holds the form constructed most recently, and it returns to null once that form
        /// starts closing.
        /// </summary>
        private static FormSSQEDataSummary _instance;
        public static FormSSQEDataSummary Instance { get { return _instance; } }

        private Label lbInfo;
        private UCUIDataGridView dgvResult;

        public FormSSQEDataSummary()
        {
            InitializeComponent();
            _instance = this;
        }

        private void FormSSQEDataSummary_Load(object sender, EventArgs e)
        {
            // If FormSSQE has no instance, null is passed and the header stays empty.
            lbInfo.Text = GetInfoText(FormSSQE.Instance?.SSQEInfo);
            List<GetUserEvalTitleOptionVo> answers = GetAnswers();
            // One row per question, in question order: the options chosen and how often.
            foreach (var question in answers.GroupBy(t => t.serialNumber ?? 0).OrderBy(t => t.Key))
            {
                // The row's evaluation item, sample and title come only from the first answer in
                // the group.
                GetUserEvalTitleOptionVo first = question.First();
                // Each answer's key is its titleOption; if that is null it is the option number as
                // text, and if that is also null it is "". Keys are sorted and counted, so answers
                // A, A, B give "A：2人；B：1人".
                string result = string.Join("；", question.GroupBy(t => t.titleOption ?? t.option?.ToString() ?? "")
                    .OrderBy(t => t.Key).Select(t => $"{t.Key}：{t.Count()}人"));
                // A null serial number is treated as 0, so it merges with question 0. The
                // displayed number adds 1, so serial 0 shows as 1. The five values follow the five
                // column headers in order.
                dgvResult.Rows.Add(question.Key + 1, first.evalProject, first.deviceName, first.title, result);
            }
        }

        private static string GetInfoText(SSQEInfo info)
        {
            if (info == null)
            {
                return "";
            }
            StringBuilder text = new StringBuilder();
            if (info.projectInfo != null)
            {
                text.AppendLine($"项目：{info.projectInfo.Name}    日期：{info.projectInfo.Date}    地点：{info.projectInfo.Place}");
            }
            SSQEAreaInfo area = info.ssqeAreaInfo;
            if (area != null)
            {
                // Volume is length × width × height; for example 5 × 4 × 3 gives 60.0.
                text.Append($"试听室：{area.Place}  {area.Length:f2}×{area.Width:f2}×{area.Height:f2}m  容积：{area.Length * area.Width * area.Height:f1}m³");
                if (area.Reverb != null)
                {
                    // A reverberation value of 0 is shown as "--", and other values get two
                    // decimals, so {0, 0.45} becomes "-- 0.45".
                    text.Append("  混响时间(s)：" + string.Join(" ", area.Reverb.Select(t => t == 0 ? "--" : t.ToString("f2"))));
                }
                text.AppendLine();
            }
            if (info.evalManSetInfo != null)
            {
                EvalManSetInfo man = info.evalManSetInfo;
                text.AppendLine($"听音人数：{man.TotalNumOfPeople}（男{man.NumOfMan}，女{man.NumOfWoman}）  距墙面：{man.WallSpace:f2}m  距扬声器：{man.SpeakerSpace:f2}m");
            }
            if (info.evalPrepareInfo != null)
            {
                EvalPrepareInfo prepare = info.evalPrepareInfo;
                // Any method other than Dual gets the second label.
                text.AppendLine("评价方法：" + (prepare.Method == EvalMethod.Dual ? "对偶比较法" : "系列范畴法") + "  样品："
                    + string.Join("，", prepare.SampleInfo.Select(t => $"{t.Code} {t.Name} {t.Model} {t.Version}")));
            }
            if (info.objectiveInfo != null)
            {
                // objectiveInfo is untyped, so its keys and values are cast. Sorting the keys
                // gives a fixed line order. The measurement flags are listed before the custom
                // item=value pairs.
                foreach (string key in info.objectiveInfo.Keys.Cast<string>().OrderBy(t => t))
                {
                    ObjectiveInfo objective = (ObjectiveInfo)info.objectiveInfo[key];
                    List<string> values = new List<string>();
                    if (objective.isResponse) values.Add("频响");
                    if (objective.isTHD) values.Add("失真");
                    values.AddRange(objective.O_Item.Values.Cast<SSQE_O_Item>().Select(t => $"{t.Item}={t.Value}"));
                    text.AppendLine($"客观 {key}：{string.Join("，", values)}");
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// Every listener's answers to the current evaluation; empty if the server can't be read.
        /// </summary>
        private static List<GetUserEvalTitleOptionVo> GetAnswers()
        {
            SSQEService api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            // The same timestamp goes into the request and into the signature, which is also built
            // from the phone and the token.
            string timestamp = Tools.GetTimeStamp();
            GetUserEvalTitleOptionDto dto = new GetUserEvalTitleOptionDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timestamp,
                Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = api.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                InfoId = GlobalData.Current_SSQE_InfoId
            };
            RestResponse response = api.GetUserEvalTitleOption(dto);
            // A missing response or a non-OK HTTP status is logged and yields an empty list,
            // leaving the grid with no rows.
            if (response == null || response.StatusCode != HttpStatusCode.OK)
            {
                Log.Error("FormSSQEDataSummary.cs/GetAnswers() Error:接收错误");
                return new List<GetUserEvalTitleOptionVo>();
            }
            ApiResult<List<GetUserEvalTitleOptionVo>> result = JsonConvert.DeserializeObject<ApiResult<List<GetUserEvalTitleOptionVo>>>(response.Content);
            // An application code other than C200, or missing Data, is handled the same way: it is
            // logged and returns empty.
            if (result.Code != Code.C200 || result.Data == null)
            {
                Log.Error("FormSSQEDataSummary.cs/GetAnswers() Error:" + result.Message);
                return new List<GetUserEvalTitleOptionVo>();
            }
            return result.Data;
        }

        private void FormSSQEDataSummary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This clears the shared reference so Instance never points at a closing form.
            _instance = null;
        }

        /// <summary>
        /// lbInfo is added after dgvResult. WinForms docks controls from the back of the z-order
        /// forward, so the label claims its 150-pixel top band first and the Fill grid takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(49, 52, 61);
            ClientSize = new Size(1074, 711);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormSSQEDataSummary";
            Text = "FormSSQEDataSummary";
            lbInfo = new Label
            {
                Name = "lbInfo", Dock = DockStyle.Top, Height = 150, Padding = new Padding(22, 12, 22, 0), ForeColor = Color.White,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            dgvResult = new UCUIDataGridView
            {
                Name = "dgvResult", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, EnableHeadersVisualStyles = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.FromArgb(45, 48, 58), GridColor = Color.FromArgb(55, 59, 68),
                StripeEvenColor = Color.FromArgb(45, 48, 58), StripeOddColor = Color.FromArgb(40, 43, 52),
                Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            dgvResult.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(45, 48, 58);
            dgvResult.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvResult.DefaultCellStyle.ForeColor = Color.FromArgb(192, 193, 196);
            foreach (string header in new[] { "序号", "评价项", "样品", "题目", "评价结果" })
            {
                dgvResult.Columns.Add(header, header);
            }
            Controls.Add(dgvResult);
            Controls.Add(lbInfo);
            FormClosing += FormSSQEDataSummary_FormClosing;
            Load += FormSSQEDataSummary_Load;
            ResumeLayout(false);
        }
    }
}
