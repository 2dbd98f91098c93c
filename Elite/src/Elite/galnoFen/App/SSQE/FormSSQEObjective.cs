/*
 * Drives the objective-evaluation step of an SSQE session: up to ten sample boxes across the top,
 * custom objective items in three rows of four, and two charts for amplitude response and
 * distortion. Selecting a box through UpdateLoudspeakerBox first saves the item values of the box
 * being left via UpdateObjectiveItem, then loads the new box's ObjectiveInfo and redraws both
 * charts and the item rows. The measurement buttons open modal FormTF or FormTHD dialogs, store
 * the returned curve in the current ObjectiveInfo and push ObjectiveTable to FormSSQE. All per-box
 * tables are keyed by the selected button's text, and the next-step button merges item values into
 * ObjectiveTable before handing control back to FormSSQE.
 */
using Elite.galnoFen.App.THD;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Newtonsoft.Json.Linq;
using Serilog;
using Sunny.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormSSQEObjective : Form
    {
        /// <summary>
        /// Set by the constructor and cleared in FormClosing, so Instance is null while no form is
        /// open; each newly constructed form replaces the previous reference.
        /// </summary>
        private static FormSSQEObjective _instance;
        public static FormSSQEObjective Instance { get { return _instance; } }

        /// <summary>
        /// Maps a box name (the selected button's text) to its ObjectiveInfo, which holds the
        /// response and THD curves and, after the next-step click, the custom item values; this is
        /// the table sent to FormSSQE and serialized by SaveSSQEObjectiveInfo.
        /// </summary>
        public Hashtable ObjectiveTable = new Hashtable();

        /// <summary>
        /// Box name to a List&lt;string&gt; of item names whose value is non-empty;
        /// UpdateButtonPass compares its length with ObjectiveItemCount to decide whether a box is
        /// complete.
        /// </summary>
        public Hashtable objectList = new Hashtable();
        /// <summary>
        /// Box name to a Hashtable of item name to SSQE_O_Item, written by UpdateObjectiveItem and
        /// read back by InitMenu and UpdateCurve to refill the rows when a box is shown again.
        /// </summary>
        public Hashtable objectTable = new Hashtable();
        /// <summary>
        /// The ObjectiveInfo of the selected box; it is the same object stored in ObjectiveTable
        /// under LoudspeakerBoxName, so the measurement handlers change the table entry through it.
        /// </summary>
        private ObjectiveInfo ObjectiveInfo = null;
        /// <summary>
        /// Text of the selected button and the key into all three per-box tables; it stays empty
        /// until UpdateLoudspeakerBox first runs.
        /// </summary>
        private string LoudspeakerBoxName = string.Empty;
        private int LoudspeakerBoxIndex = 0;
        /// <summary>
        /// Button number 1 to 10 to its UISymbolButton, filled by InitLoudspeakerBox; number k
        /// shows sample k, i.e. list[k - 1].
        /// </summary>
        private Hashtable LoudspeakerBoxTable = new Hashtable();

        /// <summary>
        /// The same fill colors the designer gives the buttons for selected and normal state;
        /// UpdateLoudspeakerBox applies them to mark the active box.
        /// </summary>
        private Color colorSelect = Color.FromArgb(33, 128, 98);
        private Color colorNormal = Color.FromArgb(22, 61, 49);

        /// <summary>
        /// Alpha 20 keeps the grid lines faint against the dark chart area, while labels use alpha
        /// 184.
        /// </summary>
        private Color MajorLineColor = Color.FromArgb(20, 185, 185, 185);
        private Color ChartLabelForeColor = Color.FromArgb(184, 255, 255, 255);

        /// <summary>
        /// Number of checked items other than 频响 and 失真, counted by InitMenu; UpdateObjectiveItem
        /// reads exactly this many items from the rows.
        /// </summary>
        int ObjectiveItemCount = 0;

        public FormSSQEObjective()
        {
            // Instance is assigned only after InitializeComponent has created the controls that
            // other forms reach through it.
            InitializeComponent();
            _instance = this;
        }

        /// <summary>
        /// Lets through backspace (code 8), digits, '.' and '-'; any other key is marked Handled
        /// and dropped. Only single characters are checked, so text such as "1.2.-3" still passes.
        /// </summary>
        private void tbFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            //char.IsDigit(c)  匹配0~9数字，只能输入0~9的数字
            if (!(e.KeyChar == 8 || char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }

        private void FormSSQEObjective_Load(object sender, EventArgs e)
        {
            // Both charts are set up before InitLoudspeakerBox because that method selects box 1,
            // and UpdateCurve then writes into the charts' series.
            InitTFChart();
            InitTHDChart();
            InitLoudspeakerBox();
        }

        /// <summary>
        /// Rebuilds the item rows from the checked O_Item list of FormSSQE's evalPrepareInfo, then
        /// refills the values saved for the current box. Everything is hidden and cleared first, so
        /// a missing info object or an empty list leaves no rows and no chart panels shown.
        /// </summary>
        public void InitMenu()
        {
            ucObjectiveItem1.Visible = false;
            ucObjectiveItem1.ClearAllItem();
            ucObjectiveItem2.Visible = false;
            ucObjectiveItem2.ClearAllItem();
            ucObjectiveItem3.Visible = false;
            ucObjectiveItem3.ClearAllItem();
            panelTF.Visible = false;
            panelTHD.Visible = false;

            EvalPrepareInfo subjctInfo = FormSSQE.Instance?.SSQEInfo?.evalPrepareInfo;
            if (subjctInfo == null)
            {
                return;
            }

            if (subjctInfo.O_Item.Count <= 0)
            {
                return;
            }

            // count numbers the custom items from 1 and item n goes to row (n - 1) / 4: items 1-4
            // land in ucObjectiveItem1, 5-8 in the second row and 9-12 in the third; a 13th item
            // gives No = 3, matches no case and is not shown.
            int count = 0;
            ObjectiveItemCount = 0;
            foreach (SSQE_O_Item item in subjctInfo.O_Item)
            {
                if (item.IsChecked)
                {
                    // The two measurement items only switch on their chart panel; they get no
                    // number and do not count toward ObjectiveItemCount.
                    if (item.Item == "频响")
                    {
                        panelTF.Visible = true;
                    }
                    else if (item.Item == "失真")
                    {
                        panelTHD.Visible = true;
                    }
                    else
                    {
                        count++;
                        int No = (count - 1) / 4;
                        switch (No)
                        {
                            case 0:
                                ucObjectiveItem1.Visible = true;
                                ucObjectiveItem1.ShowItem(item, count);
                                break;
                            case 1:
                                ucObjectiveItem2.Visible = true;
                                ucObjectiveItem2.ShowItem(item, count);
                                break;
                            case 2:
                                ucObjectiveItem3.Visible = true;
                                ucObjectiveItem3.ShowItem(item, count);
                                break;
                        }
                        ObjectiveItemCount++;
                    }
                }
            }

            // Values stored for the selected box are laid over the freshly cleared rows; each item
            // goes back to its saved Index, so row = (Index - 1) / 4, e.g. Index 6 gives row 1,
            // ucObjectiveItem2.
            Hashtable table = new Hashtable();
            if (objectTable.Contains(LoudspeakerBoxName))
            {
                table = (Hashtable)objectTable[LoudspeakerBoxName];
            }

            //清空数值
            ucObjectiveItem1.ClearValue();
            ucObjectiveItem2.ClearValue();
            ucObjectiveItem3.ClearValue();
            //更新已保存的数值
            foreach (SSQE_O_Item item in table.Values)
            {
                int Row = (item.Index - 1) / 4;
                switch (Row)
                {
                    case 0:
                        ucObjectiveItem1.Visible = true;
                        ucObjectiveItem1.ShowItem(item, item.Index);
                        break;
                    case 1:
                        ucObjectiveItem2.Visible = true;
                        ucObjectiveItem2.ShowItem(item, item.Index);
                        break;
                    case 2:
                        ucObjectiveItem3.Visible = true;
                        ucObjectiveItem3.ShowItem(item, item.Index);
                        break;
                }
            }
        }

        #region TF
        /// <summary>
        /// Sets up the amplitude chart with a fixed -18 to 18 Y range in steps of 3 and an X axis
        /// in the octave position units that ShowTFChart produces through GetDecimalX.
        /// </summary>
        private void InitTFChart()
        {
            ChartArea chartArea = ChartMagnitude.ChartAreas[0];
            //滚轮缩放
            chartArea.AxisX.ScrollBar.Enabled = true;
            chartArea.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea.AxisX.ScaleView.Zoomable = false;
            chartArea.AxisY.ScrollBar.Enabled = true;
            chartArea.AxisY.ScrollBar.Size = 20;
            chartArea.AxisY.ScrollBar.IsPositionedInside = false;
            chartArea.AxisY.ScaleView.Zoomable = false;
            chartArea.CursorX.IsUserSelectionEnabled = false;
            chartArea.CursorY.IsUserSelectionEnabled = false;
            //chartArea
            chartArea.CursorX.LineColor = Color.Gray;
            chartArea.CursorY.LineColor = Color.Transparent;
            chartArea.BackColor = Color.FromArgb(19, 21, 27);
            //Axis Y Propetry
            Axis axisY = chartArea.AxisY;
            axisY.MajorGrid.LineColor = MajorLineColor;
            axisY.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisY.Interval = 3;
            axisY.Minimum = -18;
            axisY.Maximum = 18;
            axisY.MinorGrid.Enabled = false;
            axisY.MinorTickMark.Enabled = false;
            axisY.MajorTickMark.Enabled = false;

            //Axis X Property
            Axis axisX = chartArea.AxisX;
            axisX.Interval = 0.1;
            // X starts at 1.322 and ends 1.678 short of the AxisXTick length, trimming the octave
            // scale at both ends.
            axisX.Minimum = 0.822 + 0.5;
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;

            axisX.MajorGrid.Enabled = true;
            // An interval of 0.333 draws three grid lines per X unit, i.e. per step between two
            // frequency labels.
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = MajorLineColor;

            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisX.IsLabelAutoFit = false;

            // FromPosition stays at its default of 0, so label i spans 0 to 2i and is centered at
            // i: "8" at 0, "16" at 1, "1k" at 7, one frequency label per X unit.
            string[] label = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < label.Length; i++)
            {
                CustomLabel customLabel = new CustomLabel();
                customLabel.GridTicks = GridTickTypes.TickMark;
                customLabel.ToPosition = i * 2;
                customLabel.Text = label[i];
                axisX.CustomLabels.Add(customLabel);
            }
            // A single point at (1, 0) is the curve shown before any measurement; UpdateCurve puts
            // the same point back for a box without a response.
            Series series = ChartMagnitude.Series[0];
            series.Points.Add(new DataPoint(1, 0));
        }
        #endregion

        #region THD
        /// <summary>
        /// Sets up the distortion chart with the same X scale and labels as the amplitude chart, so
        /// both curves line up by frequency, but with a logarithmic Y axis labeled in percent.
        /// </summary>
        private void InitTHDChart()
        {
            ChartArea chartArea = ChartTHD.ChartAreas[0];
            //chartArea
            chartArea.BackColor = Color.FromArgb(19, 21, 27);
            //滚轮缩放
            chartArea.AxisX.ScrollBar.Enabled = true;
            chartArea.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea.AxisY.ScrollBar.Enabled = true;
            chartArea.AxisY.ScrollBar.Size = 20;
            chartArea.AxisY.ScrollBar.IsPositionedInside = false;
            chartArea.CursorX.IsUserSelectionEnabled = false;
            chartArea.CursorY.IsUserSelectionEnabled = false;
            chartArea.CursorX.LineColor = Color.Gray;
            chartArea.CursorY.LineColor = Color.Transparent;

            //Axis Y Property
            Axis axisY = chartArea.AxisY;
            axisY.MajorGrid.LineColor = MajorLineColor;
            axisY.LabelStyle.ForeColor = ChartLabelForeColor;
            axisY.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            // Logarithmic range 0.0001 to 100; ShowTHDChart multiplies values by 100, so a value
            // of 0.01 plots at 1 and the "{0.###}%" format labels it 1%.
            axisY.Minimum = 0.0001;
            axisY.Maximum = 100;
            axisY.IsLogarithmic = true;
            axisY.MinorGrid.Enabled = false;
            axisY.MinorTickMark.Enabled = false;
            axisY.MajorTickMark.Enabled = false;
            axisY.IntervalOffset = 1;
            axisY.LabelStyle.Format = "{0.###}%";

            //Axis X Property
            Axis axisX = chartArea.AxisX;
            axisX.Interval = 0.1;
            axisX.Minimum = 0.822 + 0.5;
            axisX.Maximum = OctaveBand.AxisXTick.Length - 1.678;
            axisX.MinorGrid.Enabled = false;
            axisX.MajorTickMark.Enabled = false;

            axisX.MajorGrid.Enabled = true;
            axisX.MajorGrid.Interval = 0.333;
            axisX.MajorGrid.LineColor = MajorLineColor;

            axisX.LabelStyle.ForeColor = ChartLabelForeColor;
            axisX.LabelStyle.Font = new Font("Microsoft Sans Serif", 7.5f);
            axisX.IsLabelAutoFit = false;

            string[] label = new string[] { "8", "16", "31.5", "63", "125", "250", "500", "1k", "2k", "4k", "8k", "16k", "32k" };
            for (int i = 0; i < label.Length; i++)
            {
                CustomLabel customLabel = new CustomLabel();
                customLabel.GridTicks = GridTickTypes.TickMark;
                customLabel.ToPosition = i * 2;
                customLabel.Text = label[i];
                axisX.CustomLabels.Add(customLabel);
            }
            Series series = ChartTHD.Series[0];
            series.Points.Add(new DataPoint(1, 0));
        }
        #endregion

        //测量幅度响应
        private void btnStartResponse_Click(object sender, EventArgs e)
        {
            // Opens the response dialog modally; its result is taken only when IsAccessible is
            // true after it closes.
            FormTF frmTF = new FormTF(true);
            frmTF.ShowDialog();

            if (frmTF.IsAccessible)
            {
                TFProcessedComputeInfo info = frmTF.TFComputeInfo;
                ShowTFChart(info.Frequency);
                if (ObjectiveInfo == null)
                {
                    ObjectiveInfo = new ObjectiveInfo();
                }
                if (ObjectiveInfo.Response == null)
                {
                    ObjectiveInfo.Response = new List<PointF>();
                }
                // Cleared and refilled point by point, so a repeat measurement replaces the old
                // curve rather than appending, and the stored list is separate from
                // info.Frequency.
                ObjectiveInfo.Response.Clear();
                foreach (PointF point in info.Frequency)
                {
                    ObjectiveInfo.Response.Add(point);
                }
                ObjectiveInfo.isResponse = true;

                //更新按钮状态
                UpdateButtonPass();

                // Stored under the current box name before the whole table is passed to FormSSQE.
                if (ObjectiveTable.Contains(LoudspeakerBoxName))
                {
                    ObjectiveTable[LoudspeakerBoxName] = ObjectiveInfo;
                }
                else
                {
                    ObjectiveTable.Add(LoudspeakerBoxName, ObjectiveInfo);
                }

                //更新到SSQEInfo
                FormSSQE.Instance?.UpdateSSQEInfo(ObjectiveTable);
            }
        }

        /// <summary>
        /// Sets the current box's button image to the completed or normal resource. A visible chart
        /// panel whose measurement is still missing leaves the image unchanged; otherwise, when
        /// custom items exist, the box needs an objectList entry with at least ObjectiveItemCount
        /// filled names, e.g. 3 of 5 filled keeps the normal image and 5 of 5 switches it.
        /// ObjectiveInfo is read without a null check, so callers create it first.
        /// </summary>
        private void UpdateButtonPass()
        {
            //检查其它按钮是否通过，如果是则改变按钮状态
            if (panelTHD.Visible && !ObjectiveInfo.isTHD)
            { }
            else if (panelTF.Visible && !ObjectiveInfo.isResponse)
            { }
            else
            {
                if (ObjectiveItemCount > 0)
                {
                    if (!objectList.Contains(LoudspeakerBoxName))
                    {
                        return;
                    }
                    List<string> subList = (List<string>)objectList[LoudspeakerBoxName];
                    if (subList.Count < ObjectiveItemCount)
                    {
                        if (LoudspeakerBoxTable.Contains(LoudspeakerBoxIndex))
                        {
                            UISymbolButton uiSymbolButton = (UISymbolButton)LoudspeakerBoxTable[LoudspeakerBoxIndex];
                            uiSymbolButton.Image = Properties.Resources.客观评价音箱普通;
                        }
                        return;
                    }
                }

                if (LoudspeakerBoxTable.Contains(LoudspeakerBoxIndex))
                {
                    UISymbolButton uiSymbolButton = (UISymbolButton)LoudspeakerBoxTable[LoudspeakerBoxIndex];
                    uiSymbolButton.Image = Properties.Resources.客观评价音箱完成;
                }
            }
        }

        /// <summary>
        /// Reads the first ObjectiveItemCount items from the rows and files them under the selected
        /// box: objectList gets the names with a non-empty value, objectTable gets every item keyed
        /// by name. It must run before LoudspeakerBoxName changes, otherwise values typed for one
        /// box would be filed under the next.
        /// </summary>
        public void UpdateObjectiveItem()
        {
            if (ObjectiveInfo == null)
            {
                ObjectiveInfo = new ObjectiveInfo();
            }

            Hashtable table = new Hashtable();
            List<string> subList = new List<string>();
            // i counts from 0 while item numbers start at 1, so i / 4 equals the (n - 1) / 4 row
            // of InitMenu; an i of 12 or more matches no row and leaves item null.
            for (int i = 0; i < ObjectiveItemCount; i++)
            {
                int Row = i / 4;
                SSQE_O_Item item = null;
                switch (Row)
                {
                    case 0:
                        item = ucObjectiveItem1.GetItem(i + 1);
                        // Index is written back so InitMenu and UpdateCurve can return each item
                        // to the same slot later.
                        item.Index = i + 1;
                        break;
                    case 1:
                        item = ucObjectiveItem2.GetItem(i + 1);
                        item.Index = i + 1;
                        break;
                    case 2:
                        item = ucObjectiveItem3.GetItem(i + 1);
                        item.Index = i + 1;
                        break;
                }
                if (item != null)
                {
                    if (item.Value != "")
                    {
                        subList.Add(item.Item);
                    }
                    // Items are keyed by their name, so two items with the same name keep only the
                    // later one.
                    if (table.Contains(item.Item))
                    {
                        table[item.Item] = item;
                    }
                    else
                    {
                        table.Add(item.Item, item);
                    }
                }
            }

            // Nothing is stored while no box has been selected, as on the first call from
            // InitLoudspeakerBox during Load.
            if (LoudspeakerBoxName != string.Empty && LoudspeakerBoxName != "")
            {
                if (objectList.Contains(LoudspeakerBoxName))
                {
                    objectList[LoudspeakerBoxName] = subList;
                }
                else
                {
                    objectList.Add(LoudspeakerBoxName, subList);
                }

                //更新以前的数据
                if (objectTable.Contains(LoudspeakerBoxName))
                {
                    objectTable[LoudspeakerBoxName] = table;
                }
                else
                {
                    objectTable.Add(LoudspeakerBoxName, table);
                }

                //更新按钮状态
                UpdateButtonPass();
            }
        }

        /// <summary>
        /// Formats with two decimals, e.g. 3.14159 becomes "3.14".
        /// </summary>
        private string GetValue(float value)
        {
            return value.ToString("f2");
        }

        /// <summary>
        /// Serializes the table into one JSON object: box number N writes "keyN" with the box name
        /// and, under the name itself, an object with "tf" and "thd" holding parallel "fre" and
        /// "value" arrays plus a "custom" array of key/value pairs. Each part is written only when
        /// measured or non-empty, e.g. a box "A-1" with only a response gives
        /// {"key1":"A-1","A-1":{"tf":{"fre":[...],"value":[...]}}}.
        /// </summary>
        private string GetObjectiveJsonInfo(Hashtable table)
        {
            JObject json = new JObject();
            int No = 0;
            foreach (string key in table.Keys)
            {
                ObjectiveInfo objectiveTable = (ObjectiveInfo)table[key];
                JObject subJson = new JObject();
                if (objectiveTable.isResponse)
                {
                    JObject freObject = new JObject();
                    JArray keyArray = new JArray();
                    JArray valueArray = new JArray();
                    foreach (PointF point in objectiveTable.Response)
                    {
                        keyArray.Add(point.X);
                        valueArray.Add(point.Y);
                    }

                    freObject["fre"] = keyArray;
                    freObject["value"] = valueArray;
                    subJson["tf"] = freObject;
                }
                if (objectiveTable.isTHD)
                {
                    JObject freObject = new JObject();
                    JArray keyArray = new JArray();
                    JArray valueArray = new JArray();
                    foreach (PointF point in objectiveTable.Thd)
                    {
                        keyArray.Add(point.X);
                        valueArray.Add(point.Y);
                    }

                    freObject["fre"] = keyArray;
                    freObject["value"] = valueArray;
                    subJson["thd"] = freObject;
                }

                JArray custom = new JArray();
                foreach (SSQE_O_Item item in objectiveTable.O_Item.Values)
                {
                    JObject c_item = new JObject();
                    c_item["key"] = item.Item;
                    c_item["value"] = item.Value;
                    custom.Add(c_item);
                }
                if (custom.Count > 0)
                {
                    subJson["custom"] = custom;
                }

                // N follows the Hashtable's enumeration order, which is not defined, so the number
                // given to a box can differ between runs.
                No++;
                json[string.Format("key{0}", No)] = key;
                json[key] = subJson;
            }
            return json.ToString();
        }

        /// <summary>
        /// Writes the JSON to a new file under CapturePath/SSQE/Objective named "SSQEObjectInfo"
        /// plus the user's Phone and a yyyyMMddHHmmss timestamp, and returns its full path; any
        /// exception is logged and null is returned, so callers must check for null.
        /// </summary>
        public string SaveSSQEObjectiveInfo()
        {
            DateTime currentTime = DateTime.Now;
            string filename = "SSQEObjectInfo" + GlobalData.CurrentUser.Phone + currentTime.ToString("yyyyMMddHHmmss") + ".txt";
            string path_directory = Path.Combine(GlobalConfig.instance.CapturePath, "SSQE", "Objective");
            string path_file = Path.Combine(path_directory, filename);

            try
            {
                //创建新的信息文件
                if (!Directory.Exists(path_directory)) Directory.CreateDirectory(path_directory);
                // FileMode.Create overwrites an existing file of the same name, which arises only
                // for two saves by the same user within one second.
                FileStream fs = new FileStream(path_file, FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fs);
                streamWriter.Write(GetObjectiveJsonInfo(ObjectiveTable));

                streamWriter.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                Log.Error("FormSSQEObjective.cs/SaveSSQEObjectiveInfo(),Exception:" + ex.Message);
                return null;
            }

            return path_file;
        }

        /// <summary>
        /// Redraws the amplitude curve, replacing earlier points. Frequencies below 20 Hz are
        /// dropped and each X goes through the response process's octave band so it lands on the
        /// chart's octave scale; Y is plotted as given.
        /// </summary>
        private void ShowTFChart(List<PointF> Frequency)
        {
            Series series = ChartMagnitude.Series[0];
            if (series == null)
            {
                return;
            }
            // FastLine replaces the Spline type set in the designer.
            series.ChartType = SeriesChartType.FastLine;
            series.IsVisibleInLegend = false;
            series.YAxisType = AxisType.Primary;

            series.Points.Clear();

            for (int i = 0; i < Frequency.Count; i++)
            {
                if (Frequency[i].X < 20f)
                {
                    continue;
                }

                float X = TFProcess.Instance.CurrentOctaveBand.GetDecimalX(Frequency[i].X);
                float Y = Frequency[i].Y;

                if (Y > ChartMagnitude.ChartAreas[0].AxisY.Maximum)
                {
                    series.Points.Add(new DataPoint(X, Y));
                }
                else
                {
                    series.Points.Add(new DataPoint(X, Y));
                }
            }
        }

        //测量失真
        private void btnStartThd_Click(object sender, EventArgs e)
        {
            // Same flow as the response button but for distortion, using the capture list of the
            // THD dialog.
            FormTHD frmTHD = new FormTHD(true);
            frmTHD.ShowDialog();

            if (frmTHD.IsAccessible)
            {
                UCTHDCaptureList thd_info_table = frmTHD.m_thdCapture;
                ShowTHDChart(thd_info_table.THDInfo);
                if (ObjectiveInfo == null)
                {
                    ObjectiveInfo = new ObjectiveInfo();
                }
                // The dialog's list object itself is stored, not a copy as for the response.
                ObjectiveInfo.Thd = thd_info_table.THDInfo;
                ObjectiveInfo.isTHD = true;

                //更新按钮状态
                UpdateButtonPass();

                if (ObjectiveTable.Contains(LoudspeakerBoxName))
                {
                    ObjectiveTable[LoudspeakerBoxName] = ObjectiveInfo;
                }
                else
                {
                    ObjectiveTable.Add(LoudspeakerBoxName, ObjectiveInfo);
                }

                //更新到SSQEInfo
                FormSSQE.Instance?.UpdateSSQEInfo(ObjectiveTable);
            }
        }

        /// <summary>
        /// Redraws the distortion curve over 19 &lt; f &lt; 20000 Hz with both ends excluded, e.g.
        /// 19 is dropped and 19.5 kept. Values are scaled by 100 to match the percent labels; a 0
        /// is added as an empty point because the logarithmic Y axis cannot place zero, which
        /// leaves a gap in the line.
        /// </summary>
        private void ShowTHDChart(List<PointF> THDInfo)
        {
            Series series = ChartTHD.Series[0];
            if (series == null)
            {
                return;
            }

            series.IsVisibleInLegend = false;
            series.YAxisType = AxisType.Primary;

            series.Points.Clear();

            for (int i = 0; i < THDInfo.Count; i++)
            {
                if (THDInfo[i].X <= 19f || THDInfo[i].X >= 20000f)
                {
                    continue;
                }

                float X = THDProcess.Instance.CurrentOctaveBand.GetDecimalX(THDInfo[i].X);
                float Y = THDInfo[i].Y * 100f;

                if (Y == 0f)
                {
                    DataPoint dataPoint = new DataPoint(X, Y);
                    dataPoint.IsEmpty = true;
                    series.Points.Add(dataPoint);
                    continue;
                }

                if (Y > ChartTHD.ChartAreas[0].AxisY.Maximum)
                {
                    series.Points.Add(new DataPoint(X, Y));
                }
                else
                {
                    series.Points.Add(new DataPoint(X, Y));
                }
            }
        }

        private void FormSSQEObjective_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the static reference tells other code through Instance that the form is
            // gone.
            _instance = null;
        }

        //下一步
        private void btnSubjective_Click(object sender, EventArgs e)
        {
            // Files the current box's values first, then copies each box's item table into the
            // O_Item of its ObjectiveInfo, replacing earlier contents. Boxes without an
            // ObjectiveTable entry are skipped, though any box that was ever selected has one,
            // since UpdateLoudspeakerBox creates it.
            UpdateObjectiveItem();

            if (objectTable.Count > 0)
            {
                foreach (string key in objectTable.Keys)
                {
                    Hashtable ob = (Hashtable)objectTable[key];
                    ObjectiveInfo objectiveInfo = null;
                    if (ObjectiveTable.Contains(key))
                    {
                        objectiveInfo = (ObjectiveInfo)ObjectiveTable[key];
                    }

                    if (objectiveInfo != null)
                    {
                        objectiveInfo.O_Item.Clear();
                        foreach (SSQE_O_Item item in ob.Values)
                        {
                            objectiveInfo.O_Item.Add(item.Item, item);
                        }
                        ObjectiveTable[key] = objectiveInfo;
                    }
                }

                if (FormSSQE.Instance != null)
                {
                    FormSSQE.Instance.UpdateSSQEInfo(ObjectiveTable);
                }
            }

            // The step change runs even when objectTable is empty; only the data push depends on
            // it.
            if (FormSSQE.Instance != null)
            {
                FormSSQE.Instance.StepChange(false);
            }
        }
        #region 更新音箱列表
        /// <summary>
        /// Relabels the buttons for a new sample list without touching images or selection: button
        /// k shows list[k - 1] as Name-Code and buttons past the list length are hidden, e.g. 4
        /// samples hide buttons 5 to 10. The selected box keeps its old name as key until another
        /// button is clicked.
        /// </summary>
        public void UpdateLoudspeakerBox(List<SSQE_SampleInfo> list)
        {
            if (list.Count < 0) return;

            foreach (int key in LoudspeakerBoxTable.Keys)
            {
                UISymbolButton uiSymbol = (UISymbolButton)LoudspeakerBoxTable[key];
                if (key > list.Count)
                {
                    uiSymbol.Visible = false;
                }
                else
                {
                    uiSymbol.Visible = true;
                    SSQE_SampleInfo info = list[key - 1];
                    uiSymbol.Text = info.Name + "-" + info.Code;
                }
            }
        }
        /// <summary>
        /// Binds numbers 1-10 to the designer's buttons, labels them from FormSSQE's sample list
        /// the same way as UpdateLoudspeakerBox(List), resets every image to the normal one, then
        /// selects box 1, which also draws its curves. With no samples all ten buttons are hidden,
        /// yet box 1 is still selected with its current text.
        /// </summary>
        private void InitLoudspeakerBox()
        {
            List<SSQE_SampleInfo> list = new List<SSQE_SampleInfo>();
            if (FormSSQE.Instance != null && FormSSQE.Instance.SSQEInfo != null
                && FormSSQE.Instance.SSQEInfo.evalPrepareInfo?.SampleInfo != null)
            {
                foreach (SSQE_SampleInfo info in FormSSQE.Instance.SSQEInfo.evalPrepareInfo?.SampleInfo)
                {
                    list.Add(info);
                }
            }

            // Cleared first so a second call doesn't throw on Add with an existing key.
            LoudspeakerBoxTable.Clear();
            LoudspeakerBoxTable.Add(1, btnLoudspeakerBox1);
            LoudspeakerBoxTable.Add(2, btnLoudspeakerBox2);
            LoudspeakerBoxTable.Add(3, btnLoudspeakerBox3);
            LoudspeakerBoxTable.Add(4, btnLoudspeakerBox4);
            LoudspeakerBoxTable.Add(5, btnLoudspeakerBox5);
            LoudspeakerBoxTable.Add(6, btnLoudspeakerBox6);
            LoudspeakerBoxTable.Add(7, btnLoudspeakerBox7);
            LoudspeakerBoxTable.Add(8, btnLoudspeakerBox8);
            LoudspeakerBoxTable.Add(9, btnLoudspeakerBox9);
            LoudspeakerBoxTable.Add(10, btnLoudspeakerBox10);

            if (list.Count >= 0)
            {
                foreach (int key in LoudspeakerBoxTable.Keys)
                {
                    UISymbolButton uiSymbol = (UISymbolButton)LoudspeakerBoxTable[key];
                    uiSymbol.Image = Properties.Resources.客观评价音箱普通;
                    if (key > list.Count)
                    {
                        uiSymbol.Visible = false;
                    }
                    else
                    {
                        uiSymbol.Visible = true;
                        SSQE_SampleInfo info = list[key - 1];
                        uiSymbol.Text = info.Name + "-" + info.Code;
                    }
                }
            }
            btnLoudspeakerBox1_Click(null, null);
        }

        /// <summary>
        /// UpdateObjectiveItem must come first so the rows' values are filed under the box being
        /// left before LoudspeakerBoxName switches. The chosen button is highlighted, its text
        /// becomes the key, and its ObjectiveInfo is fetched or created and registered, so later
        /// measurements update the table entry directly.
        /// </summary>
        private void UpdateLoudspeakerBox(int index)
        {
            UpdateObjectiveItem();
            foreach (int key in LoudspeakerBoxTable.Keys)
            {
                if (key == index)
                {
                    UISymbolButton uiSymbol = (UISymbolButton)LoudspeakerBoxTable[key];
                    uiSymbol.FillColor = colorSelect;
                    uiSymbol.RectColor = colorSelect;

                    LoudspeakerBoxName = uiSymbol.Text;
                    LoudspeakerBoxIndex = index;
                }
                else
                {
                    UISymbolButton uiSymbolBox = (UISymbolButton)LoudspeakerBoxTable[key];
                    uiSymbolBox.FillColor = colorNormal;
                    uiSymbolBox.RectColor = colorNormal;
                }
            }

            // Stays empty only when index matched no button and none was chosen before; nothing is
            // loaded then.
            if (LoudspeakerBoxName == string.Empty)
            {
                return;
            }

            if (ObjectiveTable.Contains(LoudspeakerBoxName))
            {
                ObjectiveInfo = (ObjectiveInfo)ObjectiveTable[LoudspeakerBoxName];
            }
            else
            {
                ObjectiveInfo = new ObjectiveInfo();
                ObjectiveTable.Add(LoudspeakerBoxName, ObjectiveInfo);
            }
            UpdateCurve(ObjectiveInfo);
        }

        /// <summary>
        /// Shows a box's stored state: each chart gets its stored curve or the single (1, 0) point,
        /// then the rows are cleared and refilled from objectTable at each item's saved Index.
        /// </summary>
        private void UpdateCurve(ObjectiveInfo info)
        {
            if (info == null)
            {
                return;
            }

            if (info.isResponse && info.Response != null)
            {
                ShowTFChart(info.Response);
            }
            else
            {
                Series series = ChartMagnitude.Series[0];
                if (series == null)
                {
                    return;
                }

                series.Points.Clear();

                series.Points.Add(new DataPoint(1, 0));
            }

            if (info.isTHD && info.Thd != null)
            {
                ShowTHDChart(info.Thd);
            }
            else
            {
                Series series = ChartTHD.Series[0];
                if (series == null)
                {
                    return;
                }

                series.Points.Clear();

                series.Points.Add(new DataPoint(1, 0));
            }

            Hashtable table = new Hashtable();
            if (objectTable.Contains(LoudspeakerBoxName))
            {
                table = (Hashtable)objectTable[LoudspeakerBoxName];
            }

            //清空数值
            ucObjectiveItem1.ClearValue();
            ucObjectiveItem2.ClearValue();
            ucObjectiveItem3.ClearValue();
            //更新已保存的数值
            foreach (SSQE_O_Item item in table.Values)
            {
                int Row = (item.Index - 1) / 4;
                switch (Row)
                {
                    case 0:
                        ucObjectiveItem1.Visible = true;
                        ucObjectiveItem1.ShowItem(item, item.Index);
                        break;
                    case 1:
                        ucObjectiveItem2.Visible = true;
                        ucObjectiveItem2.ShowItem(item, item.Index);
                        break;
                    case 2:
                        ucObjectiveItem3.Visible = true;
                        ucObjectiveItem3.ShowItem(item, item.Index);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Each of the ten handlers passes its fixed number, the key under which InitLoudspeakerBox
        /// stored its button; InitLoudspeakerBox also calls this one with null arguments, which it
        /// ignores.
        /// </summary>
        private void btnLoudspeakerBox1_Click(object sender, EventArgs e)
        {
            int index = 1;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox2_Click(object sender, EventArgs e)
        {
            int index = 2;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox3_Click(object sender, EventArgs e)
        {
            int index = 3;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox4_Click(object sender, EventArgs e)
        {
            int index = 4;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox5_Click(object sender, EventArgs e)
        {
            int index = 5;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox6_Click(object sender, EventArgs e)
        {
            int index = 6;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox7_Click(object sender, EventArgs e)
        {
            int index = 7;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox8_Click(object sender, EventArgs e)
        {
            int index = 8;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox9_Click(object sender, EventArgs e)
        {
            int index = 9;
            UpdateLoudspeakerBox(index);
        }

        private void btnLoudspeakerBox10_Click(object sender, EventArgs e)
        {
            int index = 10;
            UpdateLoudspeakerBox(index);
        }
    }
}
