/*
 * Runs the start screen of a sound-quality evaluation. The new-project tab fills the editor
 * control in one of two ways: a blank project, or a template file deserialized into the parent
 * FormSSQE. The "next" button validates the editor fields and then hands them to that parent,
 * which moves to the next step. On load, the history tab fetches past records from the server
 * through SSQEService, fills the grid and builds historyTable, which is keyed by the 1-based row
 * number. Clicking the view column finds the record and converts it into an SSQEInfo by parsing
 * its embedded JSON strings and downloading its objective file. The result then goes to
 * FormSSQE.Instance, the parent form that every handler here reads from or writes to.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Serilog;
using Sunny.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Timer = System.Timers.Timer;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Start screen of an evaluation. The first tab creates a project or loads a template; the
    /// second lists past evaluations from the server and opens one.
    /// </summary>
    public class FormSSQENewItem : Form
    {
        /// <summary>
        /// Backing field for Instance; it is null before any form is constructed.
        /// </summary>
        private static FormSSQENewItem _instance;
        /// <summary>
        /// Public flag that other code can read to learn whether the project fields passed
        /// validation; only btnNext_Click sets it to true.
        /// </summary>
        public bool IsConfigureSuccess = false;

        /// <summary>
        /// Read-only access; only the constructor and the closing handler change the backing field.
        /// </summary>
        public static FormSSQENewItem Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The getter builds a new object from the editor fields each time, so changing the
        /// returned object does not update the controls.
        /// </summary>
        public SSQENewProjectInfo SSQENewProjectInfo
        {
            get
            {
                var projectInfo = new SSQENewProjectInfo();
                projectInfo.Name = ucssqeNewItem1.SSQEName;
                projectInfo.Date = ucssqeNewItem1.SSQEDate;
                projectInfo.Place = ucssqeNewItem1.SSQEPlace;

                return projectInfo;
            }
            // The value must not be null, because its properties are read without a check.
            set
            {
                var projectInfo = value;
                ucssqeNewItem1.SSQEName = projectInfo.Name;
                ucssqeNewItem1.SSQEDate = projectInfo.Date;
                ucssqeNewItem1.SSQEPlace = projectInfo.Place;
            }
        }
        /// <summary>
        /// Maps the number shown in each row's index cell to that row's SSQEHistoryInfo record;
        /// ShowHistoryInfo rebuilds it and the cell-click handler reads it.
        /// </summary>
        Hashtable historyTable = new Hashtable();

        public FormSSQENewItem()
        {
            InitializeComponent();
            // The latest constructed form becomes the shared instance; closing clears it, so
            // Instance is null after close.
            _instance = this;
        }

        private void btnCreateItem_Click(object sender, EventArgs e)
        {
            // Starting a new project clears name and place and sets the date to today as
            // year-month-day.
            ucssqeNewItem1.SSQEDate = DateTime.Now.ToString("yyyy-MM-dd");
            ucssqeNewItem1.SSQEName = "";
            ucssqeNewItem1.SSQEPlace = "";
            // The editor starts hidden (set in InitializeComponent); either start button shows it.
            ucssqeNewItem1.Visible = true;
            // The parent form may not exist, so the null-conditional call just skips the status
            // update in that case.
            FormSSQE.Instance?.SetStatusStartTest();
            // Either way of starting a project resets the flag until the "next" button validates
            // the fields.
            IsConfigureSuccess = false;
        }

        private void UpdateHistory()
        {
        }

        /// <summary>
        /// Lets the user pick a template, stores the whole deserialized SSQEInfo in the parent form
        /// and copies its project fields into the editor.
        /// </summary>
        private void btnLoadMould_Click(object sender, EventArgs e)
        {
            FileDialog fileDialog = new OpenFileDialog();
            string path = Application.StartupPath +
                          Directory.GetCurrentDirectory();

            fileDialog.InitialDirectory = path;
            // Only files with the essqe extension are listed in the dialog.
            fileDialog.Filter = "导入评价模版(*.essqe)|*.essqe";
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes.
            fileDialog.RestoreDirectory = true;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = fileDialog.FileName;
                // For a name that does not exist, an empty file is created and the fields keep
                // their current text.
                if (!File.Exists(filePath))
                {
                    FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    fs.Close();
                }
                else
                {
                    FormSSQE.Instance?.SetStatusStartTest();

                    string jsonString = File.ReadAllText(filePath);
                    // Requires the parent form to exist, since Instance is dereferenced directly.
                    // The template replaces the parent's whole SSQEInfo, not just the project
                    // fields.
                    FormSSQE.Instance.SSQEInfo = JsonConvert.DeserializeObject<SSQEInfo>(jsonString);
                    // Objective data carried in a template is dropped; only the configuration is
                    // reused.
                    FormSSQE.Instance.SSQEInfo?.objectiveInfo?.Clear();
                    // If the template has no projectInfo, each field receives null rather than
                    // keeping its old text.
                    ucssqeNewItem1.SSQEName = FormSSQE.Instance.SSQEInfo?.projectInfo?.Name;
                    ucssqeNewItem1.SSQEDate = FormSSQE.Instance.SSQEInfo?.projectInfo?.Date;
                    ucssqeNewItem1.SSQEPlace = FormSSQE.Instance.SSQEInfo?.projectInfo?.Place;
                    IsConfigureSuccess = false;
                }

                // The editor is shown whether the file was loaded or just created.
                ucssqeNewItem1.Visible = true;
            }
        }

        private void FormSSQENewItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            _instance = null;
        }

       

        /// <summary>
        /// The request runs synchronously inside Load, so the form waits for the server reply or
        /// failure before it finishes loading.
        /// </summary>
        private void FormSSQENewItem_Load(object sender, EventArgs e)
        {
            // History is loaded once, when the form loads.
            SSQEHistoryVo historyVo = GetHistoryInfo();
            ShowHistoryInfo(historyVo);
        }

        /// <summary>
        /// Adds one grid row per record, in the order the server returned them, and builds the key
        /// table to match the rows.
        /// </summary>
        private void ShowHistoryInfo(SSQEHistoryVo historyVo)
        {
            // A null result from GetHistoryInfo and an empty list take the same path.
            var dataList = historyVo?.ssqeInfoDataList;
            // With no history the grid stays empty and only a log entry is written.
            if (dataList == null || dataList.Count <= 0)
            {
                Log.Error("FormSSQENewItem.cs/ShowHistoryInfo() 历史数据为空");
                return;
            }

            int index = 0;
            // Cleared first because Hashtable.Add throws on a key that is already present.
            historyTable.Clear();
            foreach (var historyInfo in dataList)
            {
                // Rows[index] is the row just added only while the grid starts empty and has no
                // placeholder row for new entries (AllowUserToAddRows is false).
                dgvHistory.Rows.Add();
                // For example, the third record is written while index is 2, so its row shows 3
                // and its table key becomes 3.
                dgvHistory.Rows[index].Cells["index"].Value = index + 1;
                dgvHistory.Rows[index].Cells["name"].Value = historyInfo.projectName;
                dgvHistory.Rows[index].Cells["date"].Value = historyInfo.listenBeginTime;
                dgvHistory.Rows[index].Cells["place"].Value = historyInfo.address;
                index++;

                // The key is the 1-based number already written to the "index" cell, because index
                // was incremented above. The cell click reads that cell back and uses it as the
                // lookup key, so both must stay the same value.
                historyTable.Add(index, historyInfo);
            }
        }

        /// <summary>
        /// Builds a signed request for the current user, sends it through SSQEService and unwraps
        /// the ApiResult envelope around the data.
        /// </summary>
        private SSQEHistoryVo GetHistoryInfo()
        {
            // The base address of the service comes from the ServerApi app setting.
            var api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            // One timestamp is used both as a request field and as an input to the signature, so
            // the two must come from this single call.
            string timestamp = Business.Tools.GetTimeStamp();
            // Only page 1 is requested, with up to 1000 records within the fixed time range.
            var infoDto = new SSQEHistoryDto
            {
                Phone = GlobalData.CurrentUser.Phone,
                Timestamp = timestamp,
                Sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone,
                    GlobalData.CurrentUserToken),
                UnitId = "YOUR_UNIT_ID",
                AgentId = api.GetAgentID(),
                ChildUnitId = GlobalData.CurrentUser.ChildUnitId,
                pageIndex = 1,
                pageSize = 1000,
                beginTime = "2023-01-01 00:00:00",
                endTime = "2099-12-12 23:59:59",
            };

            RestResponse response = api.GetHistoryInfo(infoDto);
            // Every failure path returns null, which ShowHistoryInfo treats as an empty history.
            if (response == null)
            {
                Log.Error("FormSSQENewItem.cs/GetHistoryInfo() Error:接收数据为空");
                return null;
            }

            if (response.StatusCode != HttpStatusCode.OK)
            {
                Log.Error("FormSSQENewItem.cs/GetHistoryInfo() Error:接收错误");
                return null;
            }

            // A reply with HTTP 200 can still carry an application error, so the wrapper's own
            // Code is checked separately from the HTTP status.
            var res = JsonConvert.DeserializeObject<ApiResult<SSQEHistoryVo>>(response.Content);
            if (res.Code != Code.C200)
            {
                Log.Error("FormSSQENewItem.cs/GetHistoryInfo() Error:" + res.Message);
                return null;
            }

            // Data may itself be null; ShowHistoryInfo treats that as no history.
            SSQEHistoryVo ssqeHistoryVo = res.Data;
            return ssqeHistoryVo;
        }

        /// <summary>
        /// Checks name, date and place in that order and stops at the first missing one, so each
        /// click shows at most one message.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The field is empty or still shows its placeholder text. These strings must match the
            // placeholders set in InitializeComponent.
            if (ucssqeNewItem1.SSQEName == "" || ucssqeNewItem1.SSQEName == "请输入评价项目名称")
            {
                MessageForm.Show("请输入评价项目名称！", false);
            }
            else if (ucssqeNewItem1.SSQEDate == "" || ucssqeNewItem1.SSQEDate == "请输入评价日期")
            {
                MessageForm.Show("请输入评价日期！", false);
            }
            else if (ucssqeNewItem1.SSQEPlace == "" || ucssqeNewItem1.SSQEPlace == "请输入评价地点")
            {
                MessageForm.Show("请输入评价地点！", false);
            }
            else
            {
                // Built from the editor in the same way as the SSQENewProjectInfo getter.
                var projectInfo = new SSQENewProjectInfo();
                projectInfo.Name = ucssqeNewItem1.SSQEName;
                projectInfo.Date = ucssqeNewItem1.SSQEDate;
                projectInfo.Place = ucssqeNewItem1.SSQEPlace;
                // IsConfigureSuccess is set only when the parent form exists, and before the step
                // changes.
                if (FormSSQE.Instance != null)
                {
                    IsConfigureSuccess = true;
                    // The parent receives the project info before NextStep switches it to the
                    // Step_NP step.
                    FormSSQE.Instance.UpdateSSQEInfo(projectInfo);
                    FormSSQE.Instance.NextStep(SSQEStep.Step_NP);
                }
            }
        }

        /// <summary>
        /// 查看所选历史项目
        /// </summary>
        private void dgvHistory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is "check", the fifth column passed to Columns.AddRange. Reordering the
            // columns changes this index.
            if (e.ColumnIndex == 4) // 按钮列 查看
            {
                // An exception from the cast, the lookup, the conversion or the objective download
                // is logged, and the click then has no other effect.
                try
                {
                    // The cell holds the boxed int from ShowHistoryInfo, so the cast and the
                    // Hashtable lookup match by value.
                    int row = (int)dgvHistory.Rows[e.RowIndex].Cells["index"].Value;
                    // A row number that is not a key is logged instead of opened.
                    if (historyTable.Contains(row))
                    {
                        SSQEHistoryInfo info = (SSQEHistoryInfo)historyTable[row];
                        // The conversion runs before the parent check, so the global id update and
                        // any file download happen even when no parent form exists.
                        SSQEInfo ssqeInfo = GetSSQEInfo(info);
                        if (FormSSQE.Instance != null)
                        {
                            // The editor is hidden before the parent form switches to the history
                            // view.
                            ucssqeNewItem1.Visible = false;
                            FormSSQE.Instance.SSQEInfo = ssqeInfo;
                            FormSSQE.Instance.ShowHistoryStep();
                        }
                    }
                    else
                    {
                        Log.Error($"FormSSQENewItem.cs/dgvHistory_CellContentClick() 未找到历史数据《{row}》");
                    }

                }
                catch (Exception exception)
                {
                    Log.Error("FormSSQENewItem.cs/dgvHistory_CellContentClick() Error:" + exception.Message);
                }
            }
        }

        /// <summary>
        /// 根据服务器的信息生成本地数据
        /// </summary>
        private SSQEInfo GetSSQEInfo(SSQEHistoryInfo historyInfo)
        {
            // Maps the flat server record onto the nested SSQEInfo sections in turn: listener
            // setup, method and samples, objective data, room data and project info.
            var info = new SSQEInfo();
            // As a side effect, this records the opened history record's id globally.
            GlobalData.Current_SSQE_InfoId = historyInfo.infoId;
            //EvalManSetInfo
            info.evalManSetInfo = new EvalManSetInfo();
            // The total is derived, not read. For example, 3 men plus 2 women gives 5.
            info.evalManSetInfo.TotalNumOfPeople = historyInfo.hearUserNumBoy + historyInfo.hearUserNumGirl;
            info.evalManSetInfo.NumOfMan = historyInfo.hearUserNumBoy;
            info.evalManSetInfo.NumOfWoman = historyInfo.hearUserNumGirl;
            info.evalManSetInfo.SpeakerSpace = historyInfo.distanceLoudspeaker;
            info.evalManSetInfo.WallSpace = historyInfo.distanceWall;

            //EvalPrepareInfo
            info.evalPrepareInfo = new EvalPrepareInfo();
            // Only this exact mode string selects couple comparison; any other value, including
            // null, gives sequence comparison.
            info.evalPrepareInfo.Method = historyInfo.mode == "对偶比较法"
                ? EvalMethod.Dual
                : EvalMethod.SeriesCategory;
            // sampleDetails is a JSON array string; each element becomes one SSQE_SampleInfo, in
            // the same order.
            if (historyInfo.sampleDetails != null)
            {
                var sampleInfo = JsonConvert.DeserializeObject<List<SSQEHistorySampleInfo>>(historyInfo.sampleDetails);
                for (int i = 0; i < sampleInfo.Count; i++)
                {
                    var tmp = new SSQE_SampleInfo();
                    tmp.Name = sampleInfo[i].sampleName;
                    tmp.Model = sampleInfo[i].sampleModel;
                    // Type and type name come from the record itself, so every sample gets the
                    // same values.
                    tmp.Type = historyInfo.sampleType;
                    tmp.TypeName = historyInfo.sampleTypeName;
                    tmp.Version = sampleInfo[i].sampleVer;
                    tmp.Code = sampleInfo[i].sampleId;
                    // Adds to a SampleInfo list that is not created here, so a new EvalPrepareInfo
                    // must already provide it.
                    info.evalPrepareInfo.SampleInfo.Add(tmp);
                }
            }

            if (historyInfo.objectiveUrl != null)
            {
                // When objectiveUrl is null, objectiveInfo keeps whatever value the SSQEInfo
                // constructor gives it.
                info.objectiveInfo = GetObjectiveList(historyInfo.objectiveUrl);
            }

            //SSQEAreaInfo
            info.ssqeAreaInfo = new SSQEAreaInfo();
            // The room size and name are copied as they are, with no unit conversion.
            info.ssqeAreaInfo.Length = historyInfo.roomLong;
            info.ssqeAreaInfo.Width = historyInfo.roomWide;
            info.ssqeAreaInfo.Height = historyInfo.roomHigh;
            info.ssqeAreaInfo.Place = historyInfo.roomName;

            // The arrays are created only when the matching JSON is present; otherwise
            // SSQEAreaInfo keeps whatever it was constructed with.
            int index = 0;
            if (historyInfo.reverb != null)
            {
                var reverbList = JsonConvert.DeserializeObject<List<SSQEReverbInfo>>(historyInfo.reverb);
                // For example, two reverb entries give a Reverb array of length 2 and a
                // ReverbStandard array of 2 by 2.
                info.ssqeAreaInfo.Reverb = new float[reverbList.Count];
                // Each reverb entry has two standard values: column 0 comes from reverbStandard1
                // and column 1 from reverbStandard2.
                info.ssqeAreaInfo.ReverbStandard = new float[reverbList.Count, 2];
                foreach (var info1 in reverbList)
                {
                    info.ssqeAreaInfo.Reverb[index] = info1.reverb;
                    info.ssqeAreaInfo.ReverbStandard[index, 0] = info1.reverbStandard1;
                    info.ssqeAreaInfo.ReverbStandard[index, 1] = info1.reverbStandard2;
                    index++;
                }
            }

            // The shared counter is reset before each list so each array is filled from 0.
            index = 0;
            if (historyInfo.background != null)
            {
                var backgroundList = JsonConvert.DeserializeObject<List<SSQEBackGroundNoiseInfo>>(historyInfo.background);
                // Noise and NoiseStandard get the same length, one slot per background entry.
                info.ssqeAreaInfo.Noise = new float[backgroundList.Count];
                info.ssqeAreaInfo.NoiseStandard = new float[backgroundList.Count];
                foreach (var info1 in backgroundList)
                {
                    info.ssqeAreaInfo.Noise[index] = info1.noise;
                    info.ssqeAreaInfo.NoiseStandard[index] = info1.noiseStandard;
                    index++;
                }
            }

            index = 0;
            if (historyInfo.sound != null)
            {
                // sound is a plain JSON array of numbers, so each element is copied straight into
                // Insulation.
                var soundList = JsonConvert.DeserializeObject<List<float>>(historyInfo.sound);
                info.ssqeAreaInfo.Insulation = new float[soundList.Count];
                foreach (var info1 in soundList)
                {
                    info.ssqeAreaInfo.Insulation[index] = info1;
                    index++;
                }
            }

            info.projectInfo = new SSQENewProjectInfo();
            // The date comes from listenBeginTime, the same field the grid shows in its date
            // column.
            info.projectInfo.Name = historyInfo.projectName;
            info.projectInfo.Date = historyInfo.listenBeginTime;
            info.projectInfo.Place = historyInfo.address;

            return info;
        }

        /// <summary>
        /// 获取客观系数字典
        /// </summary>
        private Hashtable GetObjectiveList(string url)
        {
            // The file has a fixed name and is overwritten on every download. A failed download
            // throws out of this method and is caught by the cell-click handler.
            string savePath = Path.Combine(GlobalConfig.instance.CapturePath,
                "SSQE", "Objective", "HistoryObjective.txt");
            // CreateDirectory does nothing if the folders already exist; it makes sure the path is
            // valid before DownloadFile writes to it.
            Directory.CreateDirectory(Path.GetDirectoryName(savePath));
            // 下载客观数据文件
            using (WebClient client = new WebClient())
            {
                // DownloadFile blocks until the whole file is saved or the call throws.
                client.DownloadFile(url, savePath);
            }

            if (!File.Exists(savePath))
            {
                Log.Error("FormSSQENewItem.cs/GetObjectiveList() 文件《" + savePath + "》未找到！");
                return null;
            }

            var jsonString = File.ReadAllText(savePath);
            var objectiveInfo = new Hashtable();

            // Without a target type, DeserializeObject returns a JToken. An empty file gives null,
            // which the check below catches; a top-level array would make the cast throw.
            var parameter = JsonConvert.DeserializeObject(jsonString);
            var json = (JObject)parameter;
            if (json == null)
            {
                Log.Error("FormSSQENewItem/GetObjectiveList() 文件《" + savePath + "》数据错误");
                return null;
            }

            // Numbering starts at 1, so an entry named key0 is never read.
            int index = 1;
            // The file lists its entries as key1, key2, … and each holds the name of another
            // property. Reading stops at the first missing number, so a gap hides every later
            // entry.
            while (json.Property($"key{index}") != null)
            {
                var info = new ObjectiveInfo();
                string name = json[$"key{index}"].ToString();
                // If the named property is missing, json[name] is null and ToString throws, which
                // ends the method.
                string str = json[name].ToString();
                // The named property holds a JSON string, not an object, so it is parsed a second
                // time. For example, key1 = "A" and json["A"] = "{\"tf\":…}".
                var item = (JObject)JsonConvert.DeserializeObject(str);
                if (item.Property("tf") != null)
                {
                    string tf = item["tf"].ToString();
                    // isResponse records that a tf property was present, even when GetPoints
                    // returns null for it.
                    info.Response = GetPoints(tf);
                    info.isResponse = true;
                }

                if (item.Property("thd") != null)
                {
                    string thd = item["thd"].ToString();
                    info.Thd = GetPoints(thd);
                    info.isTHD = true;
                }

                if (item.Property("custom") != null)
                {
                    string customStr = item["custom"].ToString();
                    // custom is a JSON array of objects, each with a key and a value property.
                    var customArray = JArray.Parse(customStr);
                    foreach (var custom in customArray)
                    {
                        var o = new SSQE_O_Item();
                        o.Item = custom["key"].ToString();
                        o.Value = custom["value"].ToString();
                        info.O_Item.Add(o.Item, o);
                    }
                }

                // An entry is kept only if it has a response curve, a THD curve or at least one
                // custom item.
                if (info.isResponse || info.isTHD || info.O_Item.Count > 0 )
                {
                    // Hashtable.Add throws if two keyN entries name the same property.
                    objectiveInfo.Add(name, info);
                }

                index++;
            }

            return objectiveInfo;
        }

        private List<PointF> GetPoints(string info)
        {
            // The input is a JSON object holding a fre array and a value array.
            var json = (JObject)JsonConvert.DeserializeObject(info);
            // A missing fre or value property leaves an empty string, and JArray.Parse rejects
            // that with an exception.
            string frequency = string.Empty;
            string value = string.Empty;

            if (json.Property("fre") != null)
            {
                frequency = json["fre"].ToString();
            }

            if (json.Property("value") != null)
            {
                value = json["value"].ToString();
            }

            var arrayFre = JArray.Parse(frequency);
            // An empty array means there is no curve, which is reported to the caller as null.
            if (arrayFre == null || arrayFre.Count <= 0)
            {
                return null;
            }

            var arrayValue = JArray.Parse(value);
            if (arrayValue == null || arrayValue.Count <= 0)
            {
                return null;
            }

            return GetPoints(arrayFre, arrayValue);
        }

        private List<PointF> GetPoints(JArray arrayFre, JArray arrayValue)
        {
            int lengthFre = arrayFre.Count;
            int lengthValue = arrayValue.Count;

            // Frequencies and values are paired by position, so counts that differ yield no curve.
            if (lengthFre != lengthValue)
            {
                return null;
            }

            int length = lengthFre;
            // The values are first copied into two arrays and then paired into points by index.
            float[] frequency = new float[length];
            float[] value = new float[length];

            int index = 0;
            foreach (var item in arrayFre)
            {
                // The explicit JToken conversion throws on an entry that is not numeric.
                float fre = (float)item;
                frequency[index] = fre;
                index++;
            }

            index = 0;
            foreach (var item in arrayValue)
            {
                float val = (float)item;
                value[index] = val;
                index++;
            }

            var points = new List<PointF>();
            // For example, fre [100, 200] and value [80, 82] become points (100, 80) and (200,
            // 82).
            for (int i = 0; i < length; i++)
            {
                var point1 = new PointF(frequency[i], value[i]);
                points.Add(point1);
            }

            return points;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer components are disposed only when the form is disposed explicitly; the base
        /// form then releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a one-row table holding the tab control. The new-project tab holds
        /// the editor panel and three buttons, and the history tab holds the grid with its five
        /// columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSSQENewItem));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            uiTabControl1 = new UITabControl();
            tabPage1 = new TabPage();
            btnNext = new UIButton();
            panel1 = new Panel();
            ucssqeNewItem1 = new UCSSQENewItem();
            pictureBox1 = new PictureBox();
            btnLoadMould = new UISymbolButton();
            btnCreateItem = new UISymbolButton();
            tabPage2 = new TabPage();
            dgvHistory = new UCUIDataGridView();
            index = new DataGridViewTextBoxColumn();
            name = new DataGridViewTextBoxColumn();
            date = new DataGridViewTextBoxColumn();
            place = new DataGridViewTextBoxColumn();
            check = new DataGridViewImageColumn();
            dataGridViewImageColumn1 = new DataGridViewImageColumn();
            tableLayoutPanel1.SuspendLayout();
            uiTabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvHistory).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(uiTabControl1, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1074, 711);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // uiTabControl1
            // 
            uiTabControl1.Controls.Add(tabPage1);
            uiTabControl1.Controls.Add(tabPage2);
            uiTabControl1.Dock = DockStyle.Fill;
            uiTabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            uiTabControl1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTabControl1.ItemSize = new Size(80, 23);
            uiTabControl1.Location = new Point(22, 22);
            uiTabControl1.MainPage = "";
            uiTabControl1.Margin = new Padding(22);
            uiTabControl1.MenuStyle = UIMenuStyle.Custom;
            uiTabControl1.Name = "uiTabControl1";
            uiTabControl1.SelectedIndex = 0;
            uiTabControl1.Size = new Size(1030, 667);
            uiTabControl1.SizeMode = TabSizeMode.Fixed;
            uiTabControl1.Style = UIStyle.Custom;
            uiTabControl1.TabBackColor = Color.FromArgb(49, 52, 61);
            uiTabControl1.TabIndex = 1;
            uiTabControl1.TabSelectedColor = Color.FromArgb(33, 128, 98);
            uiTabControl1.TabSelectedForeColor = Color.White;
            uiTabControl1.TabSelectedHighColor = Color.FromArgb(33, 128, 98);
            uiTabControl1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiTabControl1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.FromArgb(45, 48, 58);
            tabPage1.Controls.Add(btnNext);
            tabPage1.Controls.Add(panel1);
            tabPage1.Controls.Add(btnLoadMould);
            tabPage1.Controls.Add(btnCreateItem);
            tabPage1.Location = new Point(0, 23);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(1030, 644);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "新建项目";
            // 
            // btnNext
            // 
            btnNext.BackColor = Color.FromArgb(37, 82, 67);
            btnNext.Cursor = Cursors.Hand;
            btnNext.FillColor = Color.FromArgb(37, 82, 67);
            btnNext.FillColor2 = Color.FromArgb(37, 82, 67);
            btnNext.FillDisableColor = Color.FromArgb(140, 162, 170);
            btnNext.FillHoverColor = Color.FromArgb(58, 174, 137);
            btnNext.FillPressColor = Color.FromArgb(22, 61, 49);
            btnNext.FillSelectedColor = Color.FromArgb(22, 61, 49);
            btnNext.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnNext.ForeDisableColor = Color.White;
            btnNext.Location = new Point(878, 606);
            btnNext.MinimumSize = new Size(1, 1);
            btnNext.Name = "btnNext";
            btnNext.RectColor = Color.FromArgb(37, 82, 67);
            btnNext.RectDisableColor = Color.FromArgb(140, 162, 170);
            btnNext.RectHoverColor = Color.FromArgb(58, 174, 137);
            btnNext.RectPressColor = Color.FromArgb(22, 61, 49);
            btnNext.RectSelectedColor = Color.FromArgb(22, 61, 49);
            btnNext.Size = new Size(140, 24);
            btnNext.Style = UIStyle.Custom;
            btnNext.StyleCustomMode = true;
            btnNext.TabIndex = 95;
            btnNext.Text = "完成，进入下一步";
            btnNext.TipsFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnNext.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnNext.Click += new EventHandler(btnNext_Click);
            // 
            // panel1
            // 
            panel1.BackgroundImageLayout = ImageLayout.Zoom;
            panel1.Controls.Add(ucssqeNewItem1);
            panel1.Controls.Add(pictureBox1);
            panel1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            panel1.Location = new Point(198, 149);
            panel1.Name = "panel1";
            panel1.Size = new Size(582, 352);
            panel1.TabIndex = 74;
            // 
            // ucssqeNewItem1
            // 
            ucssqeNewItem1.BackColor = Color.FromArgb(40, 43, 52);
            ucssqeNewItem1.Dock = DockStyle.Fill;
            ucssqeNewItem1.Location = new Point(0, 0);
            ucssqeNewItem1.Name = "ucssqeNewItem1";
            ucssqeNewItem1.Size = new Size(582, 352);
            ucssqeNewItem1.SSQEDate = "请输入评价日期";
            ucssqeNewItem1.SSQEName = "请输入评价项目名称";
            ucssqeNewItem1.SSQEPlace = "请输入评价地点";
            ucssqeNewItem1.TabIndex = 1;
            ucssqeNewItem1.Visible = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox1.Location = new Point(232, 102);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(118, 118);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // btnLoadMould
            // 
            btnLoadMould.Cursor = Cursors.Hand;
            btnLoadMould.FillColor = Color.FromArgb(33, 128, 98);
            btnLoadMould.FillColor2 = Color.FromArgb(33, 128, 98);
            btnLoadMould.FillDisableColor = Color.FromArgb(178, 190, 186);
            btnLoadMould.FillHoverColor = Color.FromArgb(83, 217, 175);
            btnLoadMould.FillPressColor = Color.FromArgb(34, 141, 107);
            btnLoadMould.FillSelectedColor = Color.FromArgb(34, 141, 107);
            btnLoadMould.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnLoadMould.ForeDisableColor = Color.White;
            btnLoadMould.Image = Properties.Resources.SSQELoad;
            btnLoadMould.Location = new Point(555, 76);
            btnLoadMould.MinimumSize = new Size(1, 1);
            btnLoadMould.Name = "btnLoadMould";
            btnLoadMould.RectColor = Color.FromArgb(33, 128, 98);
            btnLoadMould.RectDisableColor = Color.FromArgb(178, 190, 186);
            btnLoadMould.RectHoverColor = Color.FromArgb(83, 217, 175);
            btnLoadMould.RectPressColor = Color.FromArgb(34, 141, 107);
            btnLoadMould.RectSelectedColor = Color.FromArgb(34, 141, 107);
            btnLoadMould.Size = new Size(120, 35);
            btnLoadMould.Style = UIStyle.Custom;
            btnLoadMould.StyleCustomMode = true;
            btnLoadMould.SymbolDisableColor = Color.White;
            btnLoadMould.TabIndex = 73;
            btnLoadMould.Text = "导入评价模板";
            btnLoadMould.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnLoadMould.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnLoadMould.Click += new EventHandler(btnLoadMould_Click);
            // 
            // btnCreateItem
            // 
            btnCreateItem.Cursor = Cursors.Hand;
            btnCreateItem.FillColor = Color.FromArgb(33, 128, 98);
            btnCreateItem.FillColor2 = Color.FromArgb(33, 128, 98);
            btnCreateItem.FillDisableColor = Color.FromArgb(178, 190, 186);
            btnCreateItem.FillHoverColor = Color.FromArgb(83, 217, 175);
            btnCreateItem.FillPressColor = Color.FromArgb(34, 141, 107);
            btnCreateItem.FillSelectedColor = Color.FromArgb(34, 141, 107);
            btnCreateItem.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCreateItem.ForeDisableColor = Color.White;
            btnCreateItem.Image = Properties.Resources.SSQECreate;
            btnCreateItem.Location = new Point(322, 76);
            btnCreateItem.MinimumSize = new Size(1, 1);
            btnCreateItem.Name = "btnCreateItem";
            btnCreateItem.RectColor = Color.FromArgb(33, 128, 98);
            btnCreateItem.RectDisableColor = Color.FromArgb(178, 190, 186);
            btnCreateItem.RectHoverColor = Color.FromArgb(83, 217, 175);
            btnCreateItem.RectPressColor = Color.FromArgb(34, 141, 107);
            btnCreateItem.RectSelectedColor = Color.FromArgb(34, 141, 107);
            btnCreateItem.Size = new Size(120, 35);
            btnCreateItem.Style = UIStyle.Custom;
            btnCreateItem.StyleCustomMode = true;
            btnCreateItem.SymbolDisableColor = Color.White;
            btnCreateItem.TabIndex = 72;
            btnCreateItem.Text = "新建评价项目";
            btnCreateItem.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCreateItem.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            btnCreateItem.Click += new EventHandler(btnCreateItem_Click);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.FromArgb(45, 48, 58);
            tabPage2.Controls.Add(dgvHistory);
            tabPage2.Location = new Point(0, 23);
            tabPage2.Margin = new Padding(28, 3, 3, 3);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(1030, 644);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "历史项目";
            // 
            // dgvHistory
            // 
            dgvHistory.AllowUserToAddRows = false;
            dgvHistory.AllowUserToDeleteRows = false;
            dgvHistory.AllowUserToResizeColumns = false;
            dgvHistory.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(45, 48, 58);
            dgvHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvHistory.BackgroundColor = Color.FromArgb(45, 48, 58);
            dgvHistory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(45, 48, 58);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvHistory.ColumnHeadersHeight = 32;
            dgvHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvHistory.Columns.AddRange(new DataGridViewColumn[] { index, name, date, place, check });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvHistory.DefaultCellStyle = dataGridViewCellStyle3;
            dgvHistory.Dock = DockStyle.Fill;
            dgvHistory.EnableHeadersVisualStyles = false;
            dgvHistory.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvHistory.GridColor = Color.FromArgb(55, 59, 68);
            dgvHistory.Location = new Point(0, 0);
            dgvHistory.MultiSelect = false;
            dgvHistory.Name = "dgvHistory";
            dgvHistory.ReadOnly = true;
            dgvHistory.RectColor = Color.FromArgb(55, 59, 68);
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvHistory.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(45, 48, 58);
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(192, 193, 196);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(45, 48, 58);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(192, 193, 196);
            dgvHistory.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvHistory.RowTemplate.Height = 34;
            dgvHistory.ScrollBarBackColor = Color.FromArgb(45, 48, 58);
            dgvHistory.ScrollBarColor = Color.FromArgb(94, 94, 94);
            dgvHistory.ScrollBarRectColor = Color.FromArgb(45, 48, 58);
            dgvHistory.SelectedIndex = -1;
            dgvHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvHistory.Size = new Size(1030, 644);
            dgvHistory.StripeEvenColor = Color.FromArgb(45, 48, 58);
            dgvHistory.StripeOddColor = Color.FromArgb(45, 48, 58);
            dgvHistory.Style = UIStyle.Custom;
            dgvHistory.StyleCustomMode = true;
            dgvHistory.TabIndex = 17;
            dgvHistory.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            dgvHistory.CellContentClick += new DataGridViewCellEventHandler(dgvHistory_CellContentClick);
            // 
            // index
            // 
            index.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            index.DefaultCellStyle = dataGridViewCellStyle6;
            index.FillWeight = 30F;
            index.HeaderText = "序号";
            index.Name = "index";
            index.ReadOnly = true;
            index.Resizable = DataGridViewTriState.False;
            index.SortMode = DataGridViewColumnSortMode.NotSortable;
            index.Width = 94;
            // 
            // name
            // 
            name.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            name.DefaultCellStyle = dataGridViewCellStyle7;
            name.HeaderText = "项目名称";
            name.Name = "name";
            name.ReadOnly = true;
            name.Resizable = DataGridViewTriState.False;
            name.SortMode = DataGridViewColumnSortMode.NotSortable;
            name.Width = 350;
            // 
            // date
            // 
            date.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            date.DefaultCellStyle = dataGridViewCellStyle8;
            date.HeaderText = "评价日期";
            date.Name = "date";
            date.ReadOnly = true;
            date.SortMode = DataGridViewColumnSortMode.NotSortable;
            date.Width = 240;
            // 
            // place
            // 
            place.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            place.DefaultCellStyle = dataGridViewCellStyle9;
            place.FillWeight = 120F;
            place.HeaderText = "评价地点";
            place.Name = "place";
            place.ReadOnly = true;
            place.SortMode = DataGridViewColumnSortMode.NotSortable;
            place.Width = 243;
            // 
            // check
            // 
            check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            check.FillWeight = 20F;
            check.HeaderText = "查看";
            check.Image = Properties.Resources.SSQECheck1;
            check.Name = "check";
            check.ReadOnly = true;
            check.Resizable = DataGridViewTriState.True;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1.FillWeight = 20F;
            dataGridViewImageColumn1.HeaderText = "导入";
            dataGridViewImageColumn1.Image = Properties.Resources.SSQECheck1;
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewImageColumn1.Width = 53;
            // 
            // FormSSQENewItem
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(49, 52, 61);
            ClientSize = new Size(1074, 711);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormSSQENewItem";
            Text = "FormSSQENewItem";
            FormClosing += new FormClosingEventHandler(FormSSQENewItem_FormClosing);
            Load += new EventHandler(FormSSQENewItem_Load);
            tableLayoutPanel1.ResumeLayout(false);
            uiTabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvHistory).EndInit();
            ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private UITabControl uiTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private UISymbolButton btnLoadMould;
        private UISymbolButton btnCreateItem;
        private Panel panel1;
        private PictureBox pictureBox1;
        /// <summary>
        /// Editor control whose SSQEName, SSQEDate and SSQEPlace texts hold the project fields; it
        /// starts with placeholder text.
        /// </summary>
        private UCSSQENewItem ucssqeNewItem1;
        /// <summary>
        /// History grid; the click handler checks column 4 and reads the index cell of the clicked
        /// row.
        /// </summary>
        private UCUIDataGridView dgvHistory;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private UIButton btnNext;
        /// <summary>
        /// The index column's cells hold the historyTable keys. Local variables named index in
        /// several methods hide this field inside those methods.
        /// </summary>
        private DataGridViewTextBoxColumn index;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn date;
        private DataGridViewTextBoxColumn place;
        private DataGridViewImageColumn check;
    }
}
