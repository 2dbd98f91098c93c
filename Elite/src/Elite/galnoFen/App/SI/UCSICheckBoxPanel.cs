/*
 * Shows imported measurement files as a two-level list of check boxes and turns the checked ones
 * into input for the insulation calculation. LoadFile groups files by the first two
 * underscore-separated parts of their names, puts one parent row above each group, gives each
 * group one colour, stacks the rows from the top and registers each child as a chart curve on
 * FormSI. Child events are passed on through this control's own events, while expand, colour and
 * delete actions are handled here and end with SortCheckBox restacking the visible rows.
 * GetInsulationIn later picks checked children by name prefix and reads their saved JSON data.
 * CheckBoxListOfAll is the shared state, and the layout depends on its order: each parent followed
 * by its children.
 */
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using Newtonsoft.Json;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Elite.galnoFen.App.SI
{
    public partial class UCSICheckBoxPanel : UserControl
    {
        /// <summary>
        /// Every row in display order, parents and children together; SortCheckBox positions rows
        /// by walking this list, so a child must stay after its parent.
        /// </summary>
        private List<UCSICheckBox> CheckBoxListOfAll = new List<UCSICheckBox>();
        /// <summary>
        /// Horizontal indent in pixels for child rows, so they sit to the right of their parent.
        /// </summary>
        private const Int32 childOffset = 15;
        /// <summary>
        /// These four events pass on the matching events of any loaded box, with that box as
        /// sender.
        /// </summary>
        public event EventHandler MyCheckChange;
        public event EventHandler MyVisibleChange;
        public event EventHandler MyColorChange;
        public event EventHandler MyBoxDelete;
        /// <summary>
        /// One colour per file group, indexed by LoadFile and wrapped round when there are more
        /// groups than entries.
        /// </summary>
        private List<Color> DefaultColorList = new List<Color>()
        {
            ColorTranslator.FromHtml("#32C496"),
            ColorTranslator.FromHtml("#92B4D8"),
            ColorTranslator.FromHtml("#E6F7C3"),
            ColorTranslator.FromHtml("#C1FAEA"),
            ColorTranslator.FromHtml("#C4A1CA"),
            ColorTranslator.FromHtml("#BD91F6"),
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

        public UCSICheckBoxPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 读取文件，生成相应的checkBox
        /// </summary>
        /// <param name="fileList"></param>
        public bool LoadFile(FileInfo[] fileList)
        {
            try
            {
                // Old boxes are taken off the panel and unlinked from their tree before being
                // disposed, so nothing from a previous load stays visible or referenced.
                plCapList.Panel.Controls.Clear();
                foreach (var checkBox in CheckBoxListOfAll)
                {
                    checkBox.Nodes.Clear();
                    checkBox.ParentNodes = null;
                    checkBox.Parent = null;
                    checkBox.Dispose();
                }
                CheckBoxListOfAll.Clear();
                // j counts the rows placed so far; row y is (height + 2) * j, so with a height of
                // 30 the rows land at 0, 32, 64 and so on.
                int j = 0;
                int colorIndex = -1;
                UCSICheckBox parentCheckBox = null;
                for (int i = 0; i < fileList.Length; i++)
                {
                    UCSICheckBox ucChannel = new UCSICheckBox();

                    Size size = ucChannel.Size;
                    // The name is split on underscores, and its first two parts name the group;
                    // "S_01_a" belongs to group "S_01".
                    string[] s1 = Path.GetFileNameWithoutExtension(fileList[i].Name).Split('_');
                    // A name with fewer than three parts stops the whole load; boxes already added
                    // for earlier files stay on the panel.
                    if (s1.Length < 3)
                    {
                        Log.Error("UCSICheckBoxPanel.cs/LoadFile() Error:文件名错误");
                        return false;
                    }
                    // A new parent is made when the current file's group differs from the last
                    // one, so files of one group must be adjacent in fileList, or the same group
                    // name gets a second parent.
                    if (parentCheckBox == null || parentCheckBox.NodeName != s1[0] + "_" + s1[1] + "平均值")
                    {
                        // Each group takes the next colour in the list. After the last colour the
                        // list starts again from the first.
                        colorIndex = (colorIndex + 1) % DefaultColorList.Count;
                        // The box made in this pass becomes the group's parent row; it gets the
                        // expand handler, which children don't.
                        ucChannel.IsParent = true;
                        ucChannel.NodeName = s1[0] + "_" + s1[1] + "平均值";
                        ucChannel.NodeColor = DefaultColorList[colorIndex];
                        parentCheckBox = ucChannel;
                        ucChannel.SetBounds(0, (size.Height + 2) * j, size.Width, size.Height);
                        j++;
                        ucChannel.MyVisibleChange += UCSICheckBox_MyVisbleChange;
                        ucChannel.MyExpandChange += UCSICheckBox_MyExpandChange;
                        ucChannel.MyCheckChange += UCSICheckBox_MyCheckChange;
                        ucChannel.MyColorChange += UCSICheckBox_MyColorChange;
                        ucChannel.ContextMenuStrip = uiContextMenuStrip1;
                        ucChannel.IsChecked = true;
                        ucChannel.Parent = plCapList.Panel;
                        plCapList.Panel.Controls.Add(ucChannel);
                        CheckBoxListOfAll.Add(ucChannel);
                        // Stepping i back makes the same file run again; its group now matches, so
                        // it becomes the first child. For "S_01_a", "S_01_b", "R_02_a": parent
                        // S_01, child a, child b, parent R_02, child a.
                        i--;
                    }
                    else
                    {
                        ucChannel.IsParent = false;
                        ucChannel.NodeName = Path.GetFileNameWithoutExtension(fileList[i].Name);
                        // Children take their parent's colour, so a group draws in one colour.
                        ucChannel.NodeColor = DefaultColorList[colorIndex];
                        parentCheckBox.Nodes.Add(ucChannel);
                        ucChannel.ParentNodes = parentCheckBox;
                        if (ucChannel.Visible)
                        {
                            // Children are indented by childOffset and narrowed by the same
                            // amount, so their right edge lines up with the parent's.
                            ucChannel.SetBounds(childOffset, (size.Height + 2) * j, size.Width - childOffset, size.Height);
                            j++;
                        }
                        ucChannel.MyVisibleChange += UCSICheckBox_MyVisbleChange;
                        ucChannel.MyCheckChange += UCSICheckBox_MyCheckChange;
                        ucChannel.MyColorChange += UCSICheckBox_MyColorChange;
                        ucChannel.ContextMenuStrip = uiContextMenuStrip1;
                        ucChannel.IsChecked = true;
                        ucChannel.Parent = plCapList.Panel;
                        plCapList.Panel.Controls.Add(ucChannel);
                        CheckBoxListOfAll.Add(ucChannel);
                        // Only children become chart curves; parents are just headers here.
                        if (FormSI.Instance != null)
                        {
                            FormSI.Instance.AddChartCurve(ucChannel);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"UCSICheckBoxPanel.cs/LoadFile() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }
        public List<UCSICheckBox> GetChannelList()
        {
            // Returns the list itself, so a caller sees later loads and deletions, and changes it
            // makes affect this panel.
            return CheckBoxListOfAll;
        }

        private void UCSICheckBox_MyCheckChange(object sender, EventArgs e)
        {
            MyCheckChange?.Invoke(sender, e);
        }
        private void UCSICheckBox_MyColorChange(object sender, EventArgs e)
        {
            MyColorChange?.Invoke(sender, e);
        }
        private void UCSICheckBox_MyVisbleChange(object sender, EventArgs e)
        {
            MyVisibleChange?.Invoke(sender, e);
        }
        //扩展/关闭子逻道
        private void UCSICheckBox_MyExpandChange(object sender, EventArgs e)
        {
            //扩展子逻道
            var args = e as MyEventArgs;
            // Param2 is compared case-insensitively: "true" shows every child of the sender, and
            // any other text hides them all.
            foreach (UCSICheckBox ucCheckBox in (sender as UCSICheckBox).Nodes)
            {
                if (args.Param2.ToLower().Equals("true"))
                {
                    ucCheckBox.Visible = true;
                }
                else
                {
                    ucCheckBox.Visible = false;
                }
            }
            // Restacking closes the gaps left by hidden children or opens room for the shown ones.
            SortCheckBox();
        }
        //排序checkBox
        private void SortCheckBox()
        {
            int j = 0;
            // The scroll position goes back to the top first, so the y values set below count from
            // the top of the content.
            plCapList.Panel.VerticalScroll.Value = 0;
            plCapList.SetVBarValue = 0;
            for (int i = 0; i < CheckBoxListOfAll.Count; i++)
            {
                var ucChannel = CheckBoxListOfAll[i];
                Size size = ucChannel.Size;
                // Parents always take a row; a hidden child takes none, so the rows below move up.
                if (ucChannel.IsParent)
                {
                    ucChannel.SetBounds(0, (size.Height + 2) * j, size.Width, size.Height);
                    j++;
                }
                else
                {
                    if (ucChannel.Visible)
                    {
                        ucChannel.SetBounds(childOffset, (size.Height + 2) * j, size.Width, size.Height);
                        j++;
                    }
                }
            }
        }
        //获取参数
        public bool GetInsulationIn(float wallArea, float RevRoomV, out InsulationIn insulationIn)
        {
            // Each of the four groups below is the checked child rows whose names start with the
            // given prefix, compared in upper case; any empty group shows a tip and returns false.
            insulationIn = new InsulationIn();
            List<UCSICheckBox> checkBoxList;
            try
            {
                if (CheckBoxListOfAll.Count == 0)
                {
                    this.ShowInfoTip("请先导入数据！");
                    return false;
                }
                //获取S文件列表
                checkBoxList = new List<UCSICheckBox>();
                checkBoxList = CheckBoxListOfAll.Where(x => !x.IsParent
                    && x.IsChecked == true
                    && x.NodeName.ToUpper().StartsWith("S".ToUpper())).ToList();
                // The count is stored before the empty check, so on failure it still holds 0.
                insulationIn.Ls_count = checkBoxList.Count();
                if (checkBoxList.Count == 0)
                {
                    this.ShowInfoTip("S文件未选择");
                    return false;
                }
                //读取数据
                if (!ReadDataFromList(checkBoxList, out insulationIn.Ls))
                    return false;
                //获取R文件列表
                checkBoxList = new List<UCSICheckBox>();
                checkBoxList = CheckBoxListOfAll.Where(x => !x.IsParent
                    && x.IsChecked == true
                    && x.NodeName.ToUpper().StartsWith("R".ToUpper())).ToList();
                insulationIn.Lr_count = checkBoxList.Count();
                if (checkBoxList.Count == 0)
                {
                    this.ShowInfoTip("R文件未选择");
                    return false;
                }
                //读取数据
                if (!ReadDataFromList(checkBoxList, out insulationIn.Lr))
                    return false;
                //获取BR文件列表
                checkBoxList = new List<UCSICheckBox>();
                checkBoxList = CheckBoxListOfAll.Where(x => !x.IsParent
                    && x.IsChecked == true
                    && x.NodeName.ToUpper().StartsWith("BR".ToUpper())).ToList();
                insulationIn.Lrb_count = checkBoxList.Count();
                if (checkBoxList.Count == 0)
                {
                    this.ShowInfoTip("BR文件未选择");
                    return false;
                }
                //读取数据
                if (!ReadDataFromList(checkBoxList, out insulationIn.Lrb))
                    return false;
                //获取TR文件列表
                checkBoxList = new List<UCSICheckBox>();
                checkBoxList = CheckBoxListOfAll.Where(x => !x.IsParent
                    && x.IsChecked == true
                    && x.NodeName.ToUpper().StartsWith("TR".ToUpper())).ToList();
                if (checkBoxList.Count == 0)
                {
                    this.ShowInfoTip("TR文件未选择");
                    return false;
                }
                //读取数据
                if (!ReadDataFromList(checkBoxList, out InsulationInVolume[] volumes))
                    return false;
                // Unlike S, R and BR, whose volumes are kept one per file, the TR files are
                // combined into one averaged array, and its length gives the number of frequency
                // bands.
                insulationIn.reverb = SIProcess.Instance.GetSIAverage(volumes);
                insulationIn.point = insulationIn.reverb.Length;
                insulationIn.wallArea = wallArea;
                insulationIn.RevRoomV = RevRoomV;
                // Band counts 16, 18, 19 and 21 each map to one spectrum type; any other count
                // leaves type as the new InsulationIn set it.
                if (insulationIn.point == 16)
                {
                    insulationIn.type = EnumInsulationFreSpectrumType.FS100_3150;
                }
                else if (insulationIn.point == 18)
                {
                    insulationIn.type = EnumInsulationFreSpectrumType.FS100_5000;
                }
                else if (insulationIn.point == 19)
                {
                    insulationIn.type = EnumInsulationFreSpectrumType.FS50_3150;
                }
                else if (insulationIn.point == 21)
                {
                    insulationIn.type = EnumInsulationFreSpectrumType.FS50_5000;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error($"UCSICheckBoxPanel.cs/GetInsulationIn() Exception:{Environment.NewLine}{ex}");
                return false;
            }
        }

        /// <summary>
        /// Rows named TR-something are one kind, and all other rows, parents included, are the
        /// other kind.
        /// </summary>
        public void ClearSIChannel(UCSICheckBox checkBox)
        {
            foreach (UCSICheckBox item in plCapList.Panel.Controls)
            {
                // Rows of the kind opposite to checkBox are skipped and left as they are.
                if (item.NodeName.Substring(0, 2) == "TR" && checkBox.NodeName.Substring(0, 2) != "TR")//勾选S,R,BR时，取消其他TR逻道
                    continue;
                else if (checkBox.NodeName.Substring(0, 2) == "TR" && item.NodeName.Substring(0, 2) != "TR")//勾选TR时，取消其他S,R,BR逻道
                    continue;
                else
                {
                    // Among rows of checkBox's own kind, each one not named like checkBox has
                    // IsVisible set to false, and checkBox itself stays as it is.
                    if (item.NodeName != checkBox.NodeName)
                        item.IsVisible = false;
                    else
                        continue;
                }
            }
        }

        #region test
        /// <summary>
        /// For each box, reads &lt;CapturePath&gt;\SI\import\&lt;NodeName&gt;.json, so "S_01_a"
        /// reads S_01_a.json, and copies its Info array into a new volume at the same index as the
        /// box.
        /// </summary>
        private bool ReadDataFromList(List<UCSICheckBox> list, out InsulationInVolume[] volumes)
        {
            volumes = new InsulationInVolume[list.Count];
            string SIPath = Path.Combine(GlobalConfig.instance.CapturePath, "SI\\import");
            for (int i = 0; i < list.Count; i++)
            {
                string channelName = list[i].NodeName;
                string jsonPath = Path.Combine(SIPath, channelName + ".json");
                SIImportFileInfo fileInfo = Sunny.UI.Json.DeserializeFromFile<SIImportFileInfo>(jsonPath, Encoding.UTF8);
                // On the first file that can't be read the method shows a tip and returns false;
                // volumes keeps the entries filled so far.
                if (fileInfo == null)
                {
                    this.ShowInfoTip("读取文件失败!");
                    return false;
                }
                volumes[i] = new InsulationInVolume();
                volumes[i].volume = new float[fileInfo.Info.Length];
                Array.Copy(fileInfo.Info, volumes[i].volume, fileInfo.Info.Length);
            }
            return true;
        }
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            // delay is the display time in milliseconds, 2000 by default.
            UIMessageTip.Show(text, null, delay, floating);
        }
        //滚动条测试
        public void LoadTest()
        {
            // Builds 20 rows without reading files: rows 0, 5, 10 and 15 become parents, each with
            // the next four as children; rows are placed by i, and only the expand handler is
            // wired.
            CheckBoxListOfAll.Clear();
            plCapList.Panel.Controls.Clear();
            UCSICheckBox parentCheckBox = null;
            for (int i = 0; i < 20; i++)
            {
                UCSICheckBox ucChannel = new UCSICheckBox();
                ucChannel.NodeName = "测试" + i.ToString();
                Size size = ucChannel.Size;
                if (i % 5 == 0)
                {
                    ucChannel.IsParent = true;
                    parentCheckBox = ucChannel;
                }
                else
                    ucChannel.IsParent = false;

                if (ucChannel.IsParent)
                {
                    ucChannel.SetBounds(0, (size.Height + 2) * i, size.Width, size.Height);
                    ucChannel.MyExpandChange += UCSICheckBox_MyExpandChange;
                }
                else
                {
                    parentCheckBox.Nodes.Add(ucChannel);
                    if (ucChannel.Visible)
                        ucChannel.SetBounds(childOffset, (size.Height + 2) * i, size.Width - childOffset, size.Height);
                }
                ucChannel.Parent = plCapList.Panel;
                plCapList.Panel.Controls.Add(ucChannel);
                CheckBoxListOfAll.Add(ucChannel);
            }
        }
        #endregion

        private void SetColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked menu item's owner is the shared context menu, and its SourceControl
                // is the box that was right-clicked.
                var uiItem = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
                UCSICheckBox source = (UCSICheckBox)uiItem.SourceControl;
                ColorDialog colorDialog = new ColorDialog();
                var result = colorDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Color color = colorDialog.Color;
                    // The chosen colour is rejected if any box other than the clicked one already
                    // has it.
                    foreach (var item in CheckBoxListOfAll)
                    {
                        if (color == item.NodeColor && item != source)
                        {
                            this.ShowInfoTip("该颜色已被占用，请选择其他颜色");
                            return;
                        }
                    }
                    // Whether a parent or a child was clicked, the whole group, parent and
                    // children, gets the new colour.
                    if (source.IsParent)
                    {
                        foreach (var item in source.Nodes)
                        {
                            item.NodeColor = color;
                        }
                        source.NodeColor = color;
                    }
                    else
                    {
                        foreach (var item in source.ParentNodes.Nodes)//更改颜色
                        {
                            item.NodeColor = color;
                        }
                        source.ParentNodes.NodeColor = color;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error($"UCSICheckBoxPanel.cs/SetColor_Click() Exception:{Environment.NewLine}{ex}");
            }
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            //删除checkbox
            var uiItem = (sender as ToolStripMenuItem).Owner as UIContextMenuStrip;
            UCSICheckBox source = (UCSICheckBox)uiItem.SourceControl;
            // Deleting a parent removes every child first, taking each child's series off the
            // chart and out of the panel and the list, and then removes the parent the same way.
            if (source.IsParent)//删除父节点
            {
                foreach (UCSICheckBox node in source.Nodes)
                {
                    node.IsVisible = false;
                    FormSI.Instance?.AddSeriesToChart(node, false);
                    plCapList.Panel.Controls.Remove(node);
                    CheckBoxListOfAll.Remove(node);
                }
                source.Nodes.Clear();
                source.IsVisible = false;
                FormSI.Instance?.AddSeriesToChart(source, false);
                plCapList.Panel.Controls.Remove(source);
                CheckBoxListOfAll.Remove(source);
            }
            else//删除子节点
            {
                // Deleting a child unlinks it from its parent as well as from the chart, the panel
                // and the list.
                source.IsVisible = false;
                FormSI.Instance?.AddSeriesToChart(source, false);
                source.ParentNodes.Nodes.Remove(source);
                plCapList.Panel.Controls.Remove(source);
                CheckBoxListOfAll.Remove(source);
                // If siblings remain and the parent is visible, IsVisible is set again to true; a
                // parent with no children left is hidden and removed too.
                if (source.ParentNodes.Nodes.Count > 0)
                {
                    if (source.ParentNodes.IsVisible)
                    {
                        source.ParentNodes.IsVisible = true;//刷新
                    }
                }
                else
                {
                    source.ParentNodes.IsVisible = false;
                    plCapList.Panel.Controls.Remove(source.ParentNodes);
                    CheckBoxListOfAll.Remove(source.ParentNodes);
                }
            }
            // Restacking runs after either kind of delete so the remaining rows close up.
            SortCheckBox();
        }
    }
}
