/*
 * Imports JSON measurement files for a sound insulation test and plots them, computes insulation
 * results from an area and a receiving-room volume, and exports a report. Selected files are
 * copied into the SI\import folder under the capture path, then handed to the checkbox panel. The
 * panel's visibility and colour events drive the data chart: a child node plots one file, and a
 * parent node plots the average of its children. The Compute button stores its result in m_report,
 * and both the result chart and export read from m_report. The expected order is import, compute,
 * then export.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Sunny.UI;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.SI
{
    /// <summary>
    /// 隔声测量：导入声源室(S)、接收室(R)、背景噪声(BR)和混响时间(TR)数据，计算隔声量并导出报告
    /// </summary>
    public partial class FormSI : FormBase
    {
        /// <summary>
        /// Set by the constructor and cleared in FormClosed, so Instance holds the last constructed
        /// form and is null once it closes.
        /// </summary>
        private static FormSI _instance;
        public static FormSI Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Null until a compute succeeds. Import resets it, so new data needs a new compute before
        /// the result curve or export works.
        /// </summary>
        private InsulationReportInfo m_report = null;

        public FormSI(bool isSSQE)
        {
            InitializeComponent();
            lbTitle.Text = "隔声测量";
            lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.SetTitleLeft();
            // Index 0 selects "D". This raises cbType_SelectedIndexChanged, which only clears the
            // result chart while m_report is still null.
            cbType.SelectedIndex = 0;
            _instance = this;
        }

        private void FormSI_FormClosed(object sender, FormClosedEventArgs e)
        {
            _instance = null;
        }

        /// <summary>
        /// 导入数据：选中的json文件放入CapturePath\SI\import后加载
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string importPath = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "import");
            Directory.CreateDirectory(importPath);
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = importPath;
            dialog.Filter = "隔声数据(*.json)|*.json";
            dialog.Multiselect = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ImportFiles(dialog.FileNames);
            }
        }

        private void ImportFiles(string[] fileNames)
        {
            string importPath = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "import");
            Directory.CreateDirectory(importPath);
            // Each file is copied into the import folder under its own name, overwriting any
            // existing copy. The copy is skipped when the file already lives there, since copying
            // a file onto itself would fail. Files are sorted by name so the panel always receives
            // them in the same order.
            FileInfo[] files = fileNames.Select(f =>
            {
                string target = Path.Combine(importPath, Path.GetFileName(f));
                if (Path.GetFullPath(f) != Path.GetFullPath(target)) File.Copy(f, target, true);
                return new FileInfo(target);
            }).OrderBy(f => f.Name).ToArray();
            // Clears the old curves, result and report before loading, so nothing from the
            // previous data set is left showing.
            chartData.Series.Clear();
            chartResult.Series.Clear();
            m_report = null;
            lbResult.Text = "";
            if (!ucsiCheckBoxPanel1.LoadFile(files))
            {
                UIMessageTip.Show("文件名错误(例如S_1_01.json)", null, 2000, true);
                return;
            }
            // Only non-parent nodes are switched on here; parent average curves are left for the
            // user to enable.
            foreach (UCSICheckBox node in ucsiCheckBoxPanel1.GetChannelList().Where(x => !x.IsParent))
            {
                node.IsVisible = true;
            }
        }

        /// <summary>
        /// 添加测量数据曲线（子节点：json文件数据；父节点：平均值）
        /// </summary>
        public void AddChartCurve(UCSICheckBox node)
        {
            // Drops any series with this name first, because a chart series collection rejects
            // duplicate names and a redraw must replace the old curve.
            chartData.Series.Remove(chartData.Series.FindByName(node.NodeName));
            Series series = new Series(node.NodeName);
            series.ChartType = SeriesChartType.FastLine;
            series.Color = node.NodeColor;
            series.Enabled = node.IsVisible;
            // 混响时间(秒)用次坐标轴，声压级(dB)用主坐标轴
            series.YAxisType = node.NodeName.ToUpper().StartsWith("TR") ? AxisType.Secondary : AxisType.Primary;
            // A parent averages over its child nodes; a child is treated as a one-element list
            // holding itself.
            var nodes = node.IsParent ? node.Nodes : new System.Collections.Generic.List<UCSICheckBox>() { node };
            // Files that fail to deserialize are skipped. If none remain, no series is added at
            // all.
            var infos = nodes.Select(x => ReadImportFile(x.NodeName)).Where(x => x != null).ToArray();
            if (infos.Length == 0) return;
            var volumes = infos.Select(x => new InsulationInVolume() { volume = x.Info }).ToArray();
            // A child plots its file's raw values. A parent whose name starts with TR is averaged
            // with GetSINoiseAverage; every other parent uses GetSIAverage.
            float[] values = !node.IsParent ? infos[0].Info
                : node.NodeName.ToUpper().StartsWith("TR") ? SIProcess.Instance.GetSINoiseAverage(volumes) : SIProcess.Instance.GetSIAverage(volumes);
            // X positions come from the first file's frequency keys, and plotting stops at the
            // shorter array. For example, 21 values against 18 keys give 18 points.
            for (int i = 0; i < values.Length && i < infos[0].FrequencyKeys.Length; i++)
            {
                series.Points.AddXY(infos[0].FrequencyKeys[i], values[i]);
            }
            chartData.Series.Add(series);
        }

        /// <summary>
        /// 显示或移除曲线
        /// </summary>
        public void AddSeriesToChart(UCSICheckBox node, bool isShow)
        {
            // Hiding removes the series instead of disabling it. Showing it again therefore
            // rebuilds it through AddChartCurve, which rereads the files.
            Series series = chartData.Series.FindByName(node.NodeName);
            if (!isShow)
            {
                chartData.Series.Remove(series);
                return;
            }
            if (series == null)
            {
                AddChartCurve(node);
            }
            else
            {
                series.Enabled = true;
            }
        }

        private SIImportFileInfo ReadImportFile(string name)
        {
            // The node name must equal the file name without ".json", because that is the only
            // link back to the imported data.
            string jsonPath = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "import", name + ".json");
            return Sunny.UI.Json.DeserializeFromFile<SIImportFileInfo>(jsonPath, Encoding.UTF8);
        }

        private void ucsiCheckBoxPanel1_MyVisibleChange(object sender, EventArgs e)
        {
            UCSICheckBox node = sender as UCSICheckBox;
            AddSeriesToChart(node, node.IsVisible);
        }

        private void ucsiCheckBoxPanel1_MyColorChange(object sender, EventArgs e)
        {
            UCSICheckBox node = sender as UCSICheckBox;
            // Only an existing series is recoloured. A hidden curve has been removed, so it picks
            // up NodeColor when it is rebuilt.
            Series series = chartData.Series.FindByName(node.NodeName);
            if (series != null) series.Color = node.NodeColor;
        }

        /// <summary>
        /// 计算隔声量
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Both values must parse and be greater than zero; "0" or "abc" for the area is
            // rejected. The source-room volume is not checked here and is only read at export.
            if (!float.TryParse(tbArea.Text, out float area) || area <= 0 || !float.TryParse(tbRecvVolume.Text, out float volume) || volume <= 0)
            {
                UIMessageTip.Show("请输入正确的面积和接收室体积", null, 2000, true);
                return;
            }
            // If the panel cannot build the input, the method returns without showing a message of
            // its own.
            if (!ucsiCheckBoxPanel1.GetInsulationIn(area, volume, out InsulationIn insulationIn)) return;
            InsulationResult result = SIProcess.Instance.GetInsulation(insulationIn);
            if (result == null)
            {
                UIMessageTip.Show("计算失败，请检查数据频带数", null, 2000, true);
                return;
            }
            // All four frequency-range variants are kept for the report, but lbResult shows only
            // the 100–3150 set.
            m_report = new InsulationReportInfo()
            {
                D = result.D,
                Dn = result.Dn,
                DnStandard = result.DnStandard,
                Dnt = result.Dnt,
                DntStandard = result.DntStandard,
                R = result.R,
                RStandard = result.RStandard,
                datas100_3150 = GetDatas(result, result.FS100_3150),
                datas100_5000 = GetDatas(result, result.FS100_5000),
                datas50_3150 = GetDatas(result, result.FS50_3150),
                datas50_5000 = GetDatas(result, result.FS50_5000)
            };
            var d = m_report.datas100_3150;
            lbResult.Text = $"Dw(C;Ctr) = {d.Dw}({d.Dw_C};{d.Dw_Ctr}) dB\r\nDnw(C;Ctr) = {d.Dnw}({d.Dnw_C};{d.Dnw_Ctr}) dB\r\n"
                + $"DnTw(C;Ctr) = {d.DnTw}({d.DnTw_C};{d.DnTw_Ctr}) dB\r\nR'w(C;Ctr) = {d.Rw}({d.Rw_C};{d.Rw_Ctr}) dB";
            ShowResultCurve();
        }

        /// <summary>
        /// The weighted values (Dw, Dnw, DnTw, Rw) come from the overall result and are the same
        /// for every range. Only the C and Ctr terms come from the given spectrum, so the four
        /// InsulationDatas differ only in those terms.
        /// </summary>
        private InsulationDatas GetDatas(InsulationResult result, InsulationFreSpectrum fs)
        {
            return new InsulationDatas()
            {
                Dw = result.Dw, Dw_C = fs.Dw_C, Dw_Ctr = fs.Dw_Ctr,
                Dnw = result.Dnw, Dnw_C = fs.Dnw_C, Dnw_Ctr = fs.Dnw_Ctr,
                DnTw = result.DnTw, DnTw_C = fs.DnTw_C, DnTw_Ctr = fs.DnTw_Ctr,
                Rw = result.Rw, Rw_C = fs.Rw_C, Rw_Ctr = fs.Rw_Ctr
            };
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowResultCurve();
        }

        /// <summary>
        /// 显示所选类型(D/Dn/DnT/R')的隔声曲线及其参考曲线
        /// </summary>
        private void ShowResultCurve()
        {
            chartResult.Series.Clear();
            if (m_report == null) return;
            // The combo index is cast directly to EnumInsulationType, so the designer's item order
            // (D, Dn, DnT, R') must match the enum's values.
            FormSIImage.AddInsulationSeries(chartResult, (EnumInsulationType)cbType.SelectedIndex, m_report);
        }

        /// <summary>
        /// 导出报告
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (m_report == null)
            {
                UIMessageTip.Show("请先计算隔声量", null, 2000, true);
                return;
            }
            // Values that fail to parse leave 0, and export continues with that 0. Area and
            // receiving volume may also have been edited since the last compute.
            float.TryParse(tbSourceVolume.Text, out float sourceVolume);
            float.TryParse(tbRecvVolume.Text, out float recvVolume);
            float.TryParse(tbArea.Text, out float area);
            InsulationBaseInfo info = new InsulationBaseInfo()
            {
                date = DateTime.Now.ToString("yyyy-MM-dd"),
                volume_sourceRoom = sourceVolume,
                volume_recvRoom = recvVolume,
                size_insulation = area,
                reportID = tbReportID.Text,
                testingAgency = tbAgency.Text,
                tester = tbTester.Text
            };
            SIExportForm form = new SIExportForm();
            form.InitReportParam(info, m_report);
            form.ShowDialog();
        }
    }
}
