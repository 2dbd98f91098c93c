/*
 * Runs a six-step sound quality evaluation in one window: new project, evaluation preparation,
 * site preparation, listening group, evaluation execution and data summary. Each step's page is
 * shown inside panelDesktop as a borderless child form. A step button first checks that every
 * earlier page exists and reports IsConfigureSuccess, and NextStep marks a step done and then
 * clicks the next button. The pages send their results back through the UpdateSSQEInfo overloads,
 * which build the SSQEInfo held here, and they reach this form through the static Instance. Menu
 * state methods set the buttons' Enabled flags and done icons, and two methods send objective
 * results and the finished status through SSQEService.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Utility;
using Elite.galnoFen.Business;
using Elite.galnoFen.Business.Dto;
using Elite.galnoFen.Business.Vo;
using Elite.galnoFen.Business.WebApi;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormSSQE : FormBase
    {
         
        /// <summary>
        /// 单例
        /// </summary>
        private static FormSSQE _instance;

        /// <summary>
        /// Gives other forms a way to reach the current workflow window. It reads null before any
        /// FormSSQE is built and again after one has finished closing. Callers must check for null
        /// before they use it.
        /// </summary>
        public static FormSSQE Instance
        {
            get { return FormSSQE._instance; }
        }

        #region SSQEInfo

        /// <summary>
        /// 保存流程List
        /// </summary>
        private SSQEInfo m_ssqeInfo = null;

        /// <summary>
        /// 音质评价实例里保存List信息
        /// </summary>
        public SSQEInfo SSQEInfo
        {
            get { return this.m_ssqeInfo; }
            set { this.m_ssqeInfo = value; }
        }

        /// <summary>
        /// true:客观评价,false:主观评价
        /// </summary>
        private bool IsObjective = true;

        #endregion

        #region 按钮颜色

        /// <summary>
        /// 选中颜色
        /// </summary>
        private Color colorButtonSelect = Color.FromArgb(33, 128, 98);

        /// <summary>
        /// 未选中颜色
        /// </summary>
        private Color colorButtonNormal = Color.FromArgb(38, 76, 66);

        #endregion

        /// <summary>
        /// The form's title label is set up after InitializeComponent, so the designer's controls
        /// and layout are in place first.
        /// </summary>
        public FormSSQE()
        {
            InitializeComponent();
            // The font is built in code and uses the same face and charset byte (134) as the
            // designer's buttons, only at 10.5 points.
            this.lbTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Text = "音质评价";
            // Runs after the text is set, so the title is placed using the final caption.
            SetTitleLeft();
            // The instance is registered last. If a second FormSSQE is ever built, it replaces the
            // first one as the form that Instance returns.
            _instance = this;
        }

        #region 更新数据

        /// <summary>
        /// 客观数据传递信息
        /// </summary>
        /// <param name="table"></param>
        public void UpdateSSQEInfo(Hashtable table)
        {
            // Every UpdateSSQEInfo overload creates the container on first use, so the pages can
            // report their results in any order. SetStatusStartTest sets the container back to
            // null, and the next update creates it again.
            if (this.m_ssqeInfo == null)
            {
                this.m_ssqeInfo = new SSQEInfo();
            }

            // The objective hashtable is also created lazily, the first time objective results
            // arrive.
            if (this.m_ssqeInfo.objectiveInfo == null)
            {
                this.m_ssqeInfo.objectiveInfo = new Hashtable();
            }

            // Merges the entries rather than replacing the table. A key already stored is
            // overwritten, a new key is added, and stored keys missing from the incoming table are
            // kept. For example, stored {A, B} merged with incoming {B, C} gives {A, B (new
            // value), C}. The foreach casts each key to string and each value to ObjectiveInfo, so
            // a key or value of another type throws InvalidCastException.
            foreach (string key in table.Keys)
            {
                ObjectiveInfo value = (ObjectiveInfo)table[key];
                if (this.m_ssqeInfo.objectiveInfo.Contains(key))
                {
                    this.m_ssqeInfo.objectiveInfo[key] = value;
                }
                else
                {
                    this.m_ssqeInfo.objectiveInfo.Add(key, value);
                }
            }
        }

        /// <summary>
        /// 场地信息传递
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSSQEInfo(SSQEAreaInfo info)
        {
            if (this.m_ssqeInfo == null)
            {
                this.m_ssqeInfo = new SSQEInfo();
            }

            if (this.m_ssqeInfo.ssqeAreaInfo == null)
            {
                this.m_ssqeInfo.ssqeAreaInfo = new SSQEAreaInfo();
            }

            // The four scalar fields always overwrite the stored values. The array fields below
            // change only when the incoming array is non-null, so a null array in info keeps
            // whatever was stored before.
            this.m_ssqeInfo.ssqeAreaInfo.Length = info.Length;
            this.m_ssqeInfo.ssqeAreaInfo.Width = info.Width;
            this.m_ssqeInfo.ssqeAreaInfo.Height = info.Height;
            this.m_ssqeInfo.ssqeAreaInfo.Place = info.Place;

            // An array is allocated here only the first time reverb data arrives. Later calls
            // reuse it unless the length check below finds a different size.
            if (this.m_ssqeInfo.ssqeAreaInfo.Reverb == null && info.Reverb != null)
            {
                this.m_ssqeInfo.ssqeAreaInfo.Reverb = new float[info.Reverb.Length];
            }

            if (info.Reverb != null)
            {
                // If the incoming array's length differs from the stored one, a new array of that
                // size is allocated. The copy loop then never indexes past either array. For
                // example, a stored length of 8 and an incoming length of 6 gives a fresh
                // 6-element array.
                if (this.m_ssqeInfo.ssqeAreaInfo.Reverb.Length != info.Reverb.Length)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Reverb = new float[info.Reverb.Length];
                }

                // Copies element by element into the form's own array, so later writes to
                // info.Reverb do not change the stored data.
                for (int i = 0; i < info.Reverb.Length; i++)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Reverb[i] = info.Reverb[i];
                }
            }

            if (info.ReverbStandard != null && this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard == null)
            {
                // The standard table is always allocated as 8 rows by 2 columns, whatever shape
                // the incoming table has.
                this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard = new float[8, 2];
            }

            if (info.ReverbStandard != null)
            {
                // Length on a two-dimensional array is the total element count, so a stored 8×2
                // table (16 elements) is reallocated only when the incoming table does not have 16
                // elements.
                if (this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard.Length != info.ReverbStandard.Length)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard = new float[8, 2];
                }

                // Copies exactly rows 0 to 7 from both columns. The incoming table therefore needs
                // at least 8 rows and 2 columns, or the indexing throws IndexOutOfRangeException.
                for (int i = 0; i < 8; i++)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard[i, 0] = info.ReverbStandard[i, 0];
                    this.m_ssqeInfo.ssqeAreaInfo.ReverbStandard[i, 1] = info.ReverbStandard[i, 1];
                }
            }

            // Noise data follows the same pattern as Reverb: allocate on first arrival, reallocate
            // on a size change, then copy each element.
            if (this.m_ssqeInfo.ssqeAreaInfo.Noise == null && info.Noise != null)
            {
                this.m_ssqeInfo.ssqeAreaInfo.Noise = new float[info.Noise.Length];
            }

            if (info.Noise != null)
            {
                if (this.m_ssqeInfo.ssqeAreaInfo.Noise.Length != info.Noise.Length)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Noise = new float[info.Noise.Length];
                }

                for (int i = 0; i < info.Noise.Length; i++)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Noise[i] = info.Noise[i];
                }
            }

            // NoiseStandard is a one-dimensional array, so unlike ReverbStandard it takes its size
            // from the incoming Length.
            if (info.NoiseStandard != null && this.m_ssqeInfo.ssqeAreaInfo.NoiseStandard == null)
            {
                this.m_ssqeInfo.ssqeAreaInfo.NoiseStandard = new float[info.NoiseStandard.Length];
            }

            if (info.NoiseStandard != null)
            {
                if (this.m_ssqeInfo.ssqeAreaInfo.NoiseStandard.Length != info.NoiseStandard.Length)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.NoiseStandard = new float[info.NoiseStandard.Length];
                }

                for (int i = 0; i < info.NoiseStandard.Length; i++)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.NoiseStandard[i] = info.NoiseStandard[i];
                }
            }

            // Insulation follows the same allocate, resize and copy steps as the other
            // one-dimensional arrays.
            if (this.m_ssqeInfo.ssqeAreaInfo.Insulation == null && info.Insulation != null)
            {
                this.m_ssqeInfo.ssqeAreaInfo.Insulation = new float[info.Insulation.Length];
            }

            if (info.Insulation != null)
            {
                if (this.m_ssqeInfo.ssqeAreaInfo.Insulation.Length != info.Insulation.Length)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Insulation = new float[info.Insulation.Length];
                }

                for (int i = 0; i < info.Insulation.Length; i++)
                {
                    this.m_ssqeInfo.ssqeAreaInfo.Insulation[i] = info.Insulation[i];
                }
            }
        }

        /// <summary>
        /// 评价准备信息
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSSQEInfo(EvalPrepareInfo info)
        {
            if (this.m_ssqeInfo == null)
            {
                this.m_ssqeInfo = new SSQEInfo();
            }

            if (this.m_ssqeInfo.evalPrepareInfo == null)
            {
                this.m_ssqeInfo.evalPrepareInfo = new EvalPrepareInfo();
            }

            // Clears the stored sample list and refills it from info, so it ends with the same
            // items in the same order rather than accumulating items across calls. The items are
            // added as the same object references.
            this.m_ssqeInfo.evalPrepareInfo.SampleInfo.Clear();
            foreach (SSQE_SampleInfo item in info.SampleInfo)
            {
                this.m_ssqeInfo.evalPrepareInfo.SampleInfo.Add(item);
            }

            // The subjective item list is replaced in the same way.
            this.m_ssqeInfo.evalPrepareInfo.S_Item.Clear();
            foreach (SSQE_S_Item item in info.S_Item)
            {
                this.m_ssqeInfo.evalPrepareInfo.S_Item.Add(item);
            }

            // These two flags record whether the frequency response ("频响") item or the distortion
            // ("失真") item is checked. Together they decide whether an objective run is possible.
            bool objective = false;
            bool subjective = false;

            // The objective item list is replaced, and the two flags are set during the same pass
            // over the items.
            this.m_ssqeInfo.evalPrepareInfo.O_Item.Clear();
            foreach (SSQE_O_Item item in info.O_Item)
            {
                this.m_ssqeInfo.evalPrepareInfo.O_Item.Add(item);
                if (item.Item == "频响" && item.IsChecked)
                {
                    objective = true;
                }

                if (item.Item == "失真" && item.IsChecked)
                {
                    subjective = true;
                }
            }

            this.m_ssqeInfo.evalPrepareInfo.Method = info.Method;       //评价方法
            // The form's IsObjective starts from the value in info. It is then forced to false
            // when neither of the two objective items is checked. For example, info.IsObjective
            // true with only "频响" checked stays true, while true with nothing checked becomes
            // false. The copy stored in evalPrepareInfo keeps the unforced value, and
            // UploadObjectiveInfo reads that copy.
            this.m_ssqeInfo.evalPrepareInfo.IsObjective = info.IsObjective;
            this.IsObjective = this.m_ssqeInfo.evalPrepareInfo.IsObjective;
            if (!objective && !subjective)
            {
                IsObjective = false;
            }

            //改样本和扬声器，需要重置数据
            if (FormSSQEObjective.Instance != null)
            {
                // Only reaches an objective page that already exists. That page gets the same
                // sample list that is now stored here.
                FormSSQEObjective.Instance.UpdateLoudspeakerBox(this.m_ssqeInfo.evalPrepareInfo.SampleInfo);
            }

            //如果修改了评价信息，那么在评价执行界面应该进行刷新，重新测试
            if (FormEvalExecute.Instance != null)
            {
                FormEvalExecute.Instance.Close();
            }
        }

        /// <summary>
        /// 更新项目名称
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSSQEInfo(SSQENewProjectInfo info)
        {
            if (this.m_ssqeInfo == null)
            {
                this.m_ssqeInfo = new SSQEInfo();
            }

            if (this.m_ssqeInfo.projectInfo == null)
            {
                this.m_ssqeInfo.projectInfo = new SSQENewProjectInfo();
            }

            // Overwrites only these three fields on the stored object. Any other fields of the
            // stored project info keep their values.
            this.m_ssqeInfo.projectInfo.Name = info.Name;
            this.m_ssqeInfo.projectInfo.Date = info.Date;
            this.m_ssqeInfo.projectInfo.Place = info.Place;
        }

        /// <summary>
        /// 听音小组信息
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSSQEInfo(EvalManSetInfo info)
        {
            if (this.m_ssqeInfo == null)
            {
                this.m_ssqeInfo = new SSQEInfo();
            }

            if (this.m_ssqeInfo.evalManSetInfo == null)
            {
                this.m_ssqeInfo.evalManSetInfo = new EvalManSetInfo();
            }

            // Copies the five group settings onto the stored object rather than storing info
            // itself, so later changes to the caller's object do not reach the stored data.
            this.m_ssqeInfo.evalManSetInfo.NumOfMan = info.NumOfMan;
            this.m_ssqeInfo.evalManSetInfo.NumOfWoman = info.NumOfWoman;
            this.m_ssqeInfo.evalManSetInfo.TotalNumOfPeople = info.TotalNumOfPeople;
            this.m_ssqeInfo.evalManSetInfo.WallSpace = info.WallSpace;
            this.m_ssqeInfo.evalManSetInfo.SpeakerSpace = info.SpeakerSpace;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 清空所有按钮状态
        /// </summary>
        private void ClearSelect()
        {
            // Every step handler calls this before highlighting its own button. As a result,
            // exactly one button shows colorButtonSelect after a successful click, and the other
            // five show colorButtonNormal.
            btnCreateItem.FillColor = this.colorButtonNormal;
            btnEvaluationPreparation.FillColor = this.colorButtonNormal;
            btnSitePreparation.FillColor = this.colorButtonNormal;
            btnListeningGroup.FillColor = this.colorButtonNormal;
            btnEvaluationExecution.FillColor = this.colorButtonNormal;
            btnDataSummary.FillColor = this.colorButtonNormal;
        }

        /// <summary>
        /// 新建项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateItem_Click(object sender, EventArgs e)
        {
            // The new-project page has no prerequisite. It is built on first use and reused
            // afterwards. Clearing TopLevel is required before a Form can be added to another
            // control's Controls collection; WinForms throws otherwise.
            if (FormSSQENewItem.Instance == null)
            {
                FormSSQENewItem nav = new FormSSQENewItem();
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                // The panel's Tag is set to the page just shown. Every step handler, StepChange
                // and ShowHistoryStep do the same.
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }
            else
            {
                // An existing page gets the same embedding steps again. BringToFront puts it above
                // the other pages already in panelDesktop.
                FormSSQENewItem nav = FormSSQENewItem.Instance;
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }

            // The highlight moves only after the page is shown. A handler that returns early
            // because of a failed prerequisite leaves the previous highlight unchanged.
            this.ClearSelect();
            btnCreateItem.FillColor = this.colorButtonSelect;
        }

        /// <summary>
        /// 评价准备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEvaluationPreparation_Click(object sender, EventArgs e)
        {
            // Evaluation preparation needs a configured new-project page. Each later button
            // repeats the earlier checks and adds its own, so the steps unlock strictly in order.
            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"新建项目\"！");
                return;
            }

            if (FormEvaluationPreparation.Instance == null)
            {
                FormEvaluationPreparation nav = new FormEvaluationPreparation();
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }
            else
            {
                FormEvaluationPreparation nav = FormEvaluationPreparation.Instance;
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }

            this.ClearSelect();
            btnEvaluationPreparation.FillColor = this.colorButtonSelect;
        }

        /// <summary>
        /// 场地准备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSitePreparation_Click(object sender, EventArgs e)
        {
            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"新建项目\"！");
                return;
            }
            // Site preparation also needs the evaluation preparation page to report success. It
            // shows a message and returns for whichever step is missing first.
            if (FormEvaluationPreparation.Instance == null || !FormEvaluationPreparation.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"评价准备\"");
                return;
            }

            if (FormSSQEArea.Instance == null)
            {
                FormSSQEArea nav = new FormSSQEArea();
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }
            else
            {
                FormSSQEArea nav = FormSSQEArea.Instance;
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }

            this.ClearSelect();
            btnSitePreparation.FillColor = this.colorButtonSelect;
        }

        /// <summary>
        /// 听音小组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnListeningGroup_Click(object sender, EventArgs e)
        {
            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"新建项目\"！");
                return;
            }
            if (FormEvaluationPreparation.Instance == null || !FormEvaluationPreparation.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"评价准备\"");
                return;
            }
            // The listening group is the fourth step, so all three earlier pages must report
            // IsConfigureSuccess.
            if (FormSSQEArea.Instance == null || !FormSSQEArea.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"场地准备\"");
                return;
            }

            //听音小组
            if (FormEvalManSet.Instance == null)
            {
                FormEvalManSet E = new FormEvalManSet();
                E.TopLevel = false;
                E.FormBorderStyle = FormBorderStyle.None;
                E.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(E);
                this.panelDesktop.Tag = E;
                E.BringToFront();
                E.Show();
            }
            else
            {
                FormEvalManSet E = FormEvalManSet.Instance;
                E.TopLevel = false;
                E.FormBorderStyle = FormBorderStyle.None;
                E.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(E);
                this.panelDesktop.Tag = E;
                E.BringToFront();
                E.Show();
            }

            this.ClearSelect();
            btnListeningGroup.FillColor = this.colorButtonSelect;
        }

        /// <summary>
        /// 评价执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEvaluationExecution_Click(object sender, EventArgs e)
        {
            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"新建项目\"！");
                return;
            }
            if (FormEvaluationPreparation.Instance == null || !FormEvaluationPreparation.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"评价准备\"");
                return;
            }
            if (FormSSQEArea.Instance == null || !FormSSQEArea.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"场地准备\"");
                return;
            }
            if (FormEvalManSet.Instance == null || !FormEvalManSet.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"听音小组\"");
                return;
            }

            //判断是客观还是主观
            this.StepChange(IsObjective);

            this.ClearSelect();
            btnEvaluationExecution.FillColor = this.colorButtonSelect;
        }

        /// <summary>
        /// 数据汇总
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDataSummary_Click(object sender, EventArgs e)
        {
            if (FormSSQENewItem.Instance == null || !FormSSQENewItem.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"新建项目\"！");
                return;
            }
            if (FormEvaluationPreparation.Instance == null || !FormEvaluationPreparation.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"评价准备\"");
                return;
            }

            if (FormSSQEArea.Instance == null || !FormSSQEArea.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"场地准备\"");
                return;
            }
            if (FormEvalManSet.Instance == null || !FormEvalManSet.Instance.IsConfigureSuccess)
            {
                MessageForm.Show("请先完成\"听音小组\"");
                return;
            }

            // Data summary also needs an execution page that reports IsFinish. This is checked on
            // FormEvalExecute even when the objective path showed FormSSQEObjective.
            if (FormEvalExecute.Instance == null || !FormEvalExecute.Instance.IsFinish)
            {
                MessageForm.Show("请先完成音质评价！");
                return;
            }

            if (FormSSQEDataSummary.Instance == null)
            {
                FormSSQEDataSummary nav = new FormSSQEDataSummary();
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }
            else
            {
                FormSSQEDataSummary nav = FormSSQEDataSummary.Instance;
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }

            this.ClearSelect();
            btnDataSummary.FillColor = this.colorButtonSelect;
        }

        #endregion

        private void FormSSQE_Load(object sender, EventArgs e)
        {
            // Counts the channels in GlobalConfig that are not inputs. With zero output channels
            // the form closes at once and the timer never starts, so the step animation and the
            // first page never appear.
            int out_count = GlobalConfig.instance.ChanelInfos.Count(t => !t.IsIn);
            if (out_count <= 0)
            {
                MessageForm.Show("请选择输出声卡后再进行测试！");
                this.Close();
                return;
            }

            // The timer is only started here; its 200 ms interval and Tick handler come from
            // InitializeComponent. The work is deferred to the tick, so it runs after Load has
            // returned.
            this.showTimer.Start();
        }

        private void showTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes the tick run only once. Without this, another tick
            // would fire 200 ms later and show the dialog again.
            this.showTimer.Stop();
            FormSSQEStep step = new FormSSQEStep();
            // ShowDialog blocks until the step dialog closes, so the new-project page opens only
            // after it. The click handler is then called directly with null arguments; the
            // handlers here do not read sender or e.
            step.ShowDialog();              //过场动画
            this.btnCreateItem_Click(null, null);
        }

        /// <summary>
        /// 根据进展状态，渲染不同颜色的button图片
        /// </summary>
        /// <param name="step"></param>
        /// <param name="status">true：完成,false:正在做</param>
        public void SetTableStatus(SSQEStep step, bool status)
        {
            // The check image is the default. It stays unless status is false, in which case the
            // step's own icon (SSQE1 to SSQE6, the same icons the designer assigns) is put back.
            Image image = Properties.Resources.SSQECheck;

            // This starting value is the button used when step matches no case; in that case
            // btnEvaluationPreparation gets the check image, or SSQE1 when status is false.
            UISymbolButton button = btnEvaluationPreparation;

            switch (step)
            {
                case SSQEStep.Step_NP:
                    button = this.btnCreateItem;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE1;
                    }

                    break;
                case SSQEStep.Step_EP:
                    button = btnEvaluationPreparation;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE2;
                    }

                    break;
                case SSQEStep.Step_SP:
                    button = btnSitePreparation;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE3;
                    }

                    break;
                case SSQEStep.Step_LG:
                    button = btnListeningGroup;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE4;
                    }

                    break;
                case SSQEStep.Step_EE:
                    button = btnEvaluationExecution;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE5;
                    }

                    break;
                case SSQEStep.Step_DS:
                    button = btnDataSummary;
                    if (!status)
                    {
                        image = Properties.Resources.SSQE6;
                    }

                    break;
                default:
                    if (!status)
                    {
                        image = Properties.Resources.SSQE1;
                    }

                    break;
            }

            // Only the Image changes here. Enabled and the fill color are handled by
            // SetButtonEnabled and ClearSelect.
            button.Image = image;
        }

        /// <summary>
        /// 进入客观或者主观测试的前菜单
        /// </summary>
        /// <param name="isObjective">是否为客观测试</param>
        public void StepChange(bool isObjective)
        {
            //是客观测试
            this.IsObjective = isObjective;
            // The objective path always shows a FormSSQEObjective page, built if needed and
            // embedded like the step pages. Then it calls InitMenu through Instance, which needs
            // Instance to be set once the page has been built.
            if (isObjective)
            {
                if (FormSSQEObjective.Instance == null)
                {
                    FormSSQEObjective nav = new FormSSQEObjective();
                    nav.TopLevel = false;
                    nav.FormBorderStyle = FormBorderStyle.None;
                    nav.Dock = DockStyle.Fill;
                    this.panelDesktop.Controls.Add(nav);
                    this.panelDesktop.Tag = nav;
                    nav.BringToFront();
                    nav.Show();
                }
                else
                {
                    FormSSQEObjective nav = FormSSQEObjective.Instance;
                    nav.TopLevel = false;
                    nav.FormBorderStyle = FormBorderStyle.None;
                    nav.Dock = DockStyle.Fill;
                    this.panelDesktop.Controls.Add(nav);
                    this.panelDesktop.Tag = nav;
                    nav.BringToFront();
                    nav.Show();
                }

                FormSSQEObjective.Instance.InitMenu();      //这里是为了重置LOUDSPEAKER的菜单
            }
            else
            {
                // On the subjective path, a newly built execution page is embedded only if
                // RefreshData returns true. Otherwise nothing new appears in the panel, although
                // the caller still moves the highlight to the execution button.
                if (FormEvalExecute.Instance == null)
                {
                    FormEvalExecute nav = new FormEvalExecute();
                    if (nav.RefreshData())
                    {
                        nav.TopLevel = false;
                        nav.FormBorderStyle = FormBorderStyle.None;
                        nav.Dock = DockStyle.Fill;
                        this.panelDesktop.Controls.Add(nav);
                        this.panelDesktop.Tag = nav;
                        nav.BringToFront();
                        nav.Show();
                    }
                }
                else
                {
                    // An existing execution page is shown again without calling RefreshData, so it
                    // keeps its current data.
                    FormEvalExecute nav = FormEvalExecute.Instance;
                    nav.TopLevel = false;
                    nav.FormBorderStyle = FormBorderStyle.None;
                    nav.Dock = DockStyle.Fill;
                    this.panelDesktop.Controls.Add(nav);
                    this.panelDesktop.Tag = nav;
                    nav.BringToFront();
                    nav.Show();
                }
            }
        }

        /// <summary>
        /// 历史回溯直接渲染最后一步界面
        /// </summary>
        public void ShowHistoryStep()
        {
            // Marks the data summary step done (check image), then rebuilds its page, so a history
            // view always opens on a newly built summary.
            SSQEStep step = SSQEStep.Step_DS;
            SetTableStatus(step, true);
            if (FormSSQEDataSummary.Instance != null)
            {
                // Any open summary page is closed first. The null check below builds a new page
                // only when Instance reads null after that close.
                FormSSQEDataSummary.Instance.Close();
            }
            if (FormSSQEDataSummary.Instance == null)
            {
                FormSSQEDataSummary nav = new FormSSQEDataSummary();
                nav.TopLevel = false;
                nav.FormBorderStyle = FormBorderStyle.None;
                nav.Dock = DockStyle.Fill;
                this.panelDesktop.Controls.Add(nav);
                this.panelDesktop.Tag = nav;
                nav.BringToFront();
                nav.Show();
            }

            this.ClearSelect();
            // The literal color equals colorButtonSelect.
            btnDataSummary.FillColor = Color.FromArgb(33, 128, 98);

            // Runs last and resets every step icon, including the one just set to the check image
            // above, to its not-done icon. It also disables the four middle buttons, leaving new
            // project and data summary usable.
            SetStatusHistoryCheck();
        }

        /// <summary>
        /// 音质评价完成
        /// </summary>
        public void FinishSSQETest()
        {
            // Disables the four middle steps and leaves new project and data summary enabled, so
            // after a finished evaluation the user can only start over or view the summary.
            List<SSQEStep> list = new List<SSQEStep>();
            list.Add(SSQEStep.Step_EP);
            list.Add(SSQEStep.Step_SP);
            list.Add(SSQEStep.Step_LG);
            list.Add(SSQEStep.Step_EE);
            SetButtonEnabled(list, false);
        }

        /// <summary>
        /// Marks the given step done, then clicks the next step's button, which runs that button's
        /// prerequisite checks. For example, NextStep(Step_SP) puts the check image on site
        /// preparation and then calls btnListeningGroup_Click. Step_DS only gets the check image,
        /// because no step follows it.
        /// </summary>
        public void NextStep(SSQEStep step)
        {
            SetTableStatus(step, true);
            
            if (step == SSQEStep.Step_NP)
            {
                btnEvaluationPreparation_Click(null, null);
            }else if (step == SSQEStep.Step_EP)
            {
                btnSitePreparation_Click(null, null);
            }else if(step == SSQEStep.Step_SP)
            {
                btnListeningGroup_Click(null, null);
            }else if (step == SSQEStep.Step_LG)
            {
                this.btnEvaluationExecution_Click(null, null);
            }else if (step == SSQEStep.Step_EE)
            {
                btnDataSummary_Click(null, null);
            }
        }

        #region 上传接口
        /// <summary>
        /// 音质评价主体-窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSSQE_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region 关闭其他子窗口
            // Closes every step page that is open, so none stays alive after this form closes.
            // FormEvalExecute and FormSSQEObjective are both closed because either one may be the
            // execution page.
            if (FormSSQENewItem.Instance != null)
            {
                FormSSQENewItem.Instance.Close();
            }

            if (FormEvaluationPreparation.Instance != null)
            {
                FormEvaluationPreparation.Instance.Close();
            }

            if (FormSSQEArea.Instance != null)
            {
                FormSSQEArea.Instance.Close();
            }

            if (FormEvalManSet.Instance != null)
            {
                FormEvalManSet.Instance.Close();
            }

            if (FormSSQEObjective.Instance != null)
            {
                FormSSQEObjective.Instance.Close();
            }

            if (FormSSQEDataSummary.Instance != null)
            {
                FormSSQEDataSummary.Instance.Close();
            }

            if (FormEvalExecute.Instance != null)
            {
                FormEvalExecute.Instance.Close();
            }
            #endregion
            // Clearing the static reference makes Instance read null, so pages that check it stop
            // sending updates to a closed form.
            _instance = null;
        }

        /// <summary>
        /// 上传客观数据zip文件
        /// </summary>
        /// <returns></returns>
        public bool UploadObjectiveInfo()
        {
            // Returns true with nothing sent when there is no objective page, or when the
            // preparation settings say the run is not objective. This flag is the unforced one
            // stored in evalPrepareInfo, not the form's IsObjective field.
            if (FormSSQEObjective.Instance == null)
            {
                return true;
            }

            if (!this.m_ssqeInfo.evalPrepareInfo.IsObjective)
            {
                return true;
            }

            // The objective page writes its results and returns a zip path. That path is then
            // uploaded along with a request signed from the timestamp, the user's phone and the
            // current token.
            string zipfile = FormSSQEObjective.Instance.SaveSSQEObjectiveInfo();
            SSQEService api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timestamp = Tools.GetTimeStamp();
            SSQEObjectiveDto dto = new SSQEObjectiveDto()
            {
                phone = GlobalData.CurrentUser.Phone,
                timestamp = timestamp,
                sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                unitId = "YOUR_UNIT_ID",
                childUnitId = GlobalData.CurrentUser.ChildUnitId,
                infoId = GlobalData.Current_SSQE_InfoId,
                type = 1,
            };

            // There are four outcomes. A null response shows a network message and returns false.
            // HTTP 200 with Code.C200 falls through and returns true. HTTP 200 with any other code
            // shows the server's message, logs it and returns false. Any other status logs the
            // transport's inner exception message and returns false.
            RestResponse result = api.UploadObjectiveFile(dto, zipfile);
            if (result == null)
            {
                MessageForm.Show("网络异常，请稍后重试!");
                return false;
            }

            //判断是否响应成功
            if (result.StatusCode == System.Net.HttpStatusCode.OK)
            {
                //将响应数据反序列化为消息对象
                ApiResult<SSQETitleInfoVo> apiResult = JsonConvert.DeserializeObject<ApiResult<SSQETitleInfoVo>>(result.Content);

                // The success branch is empty on purpose, so control reaches the final return
                // true.
                if (apiResult.Code == Code.C200)
                {
                }
                else
                {
                    MessageForm.Show(apiResult.Message);
                    Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + apiResult.Message);
                    return false;
                }
            }
            else
            {
                MessageForm.Show("网络异常，请稍后重试!");
                Log.Error("FormSSQE.cs/UploadObjectiveInfo() Error:" + result.ErrorException?.InnerException?.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 音质评价任务完成
        /// </summary>
        public bool SSQEFinish()
        {
            // Reports the evaluation as finished, using the same signing scheme and the same four
            // outcomes as UploadObjectiveInfo. The server's success payload is deserialized but
            // not used.
            SSQEService api = new SSQEService(MyConfigHelper.GetAppConfig("ServerApi"));
            string timestamp = Tools.GetTimeStamp();
            SSQEStatusDto dto = new SSQEStatusDto()
            {
                phone = GlobalData.CurrentUser.Phone,
                timestamp = timestamp,
                sign = Tools.GetSign(timestamp, GlobalData.CurrentUser.Phone, GlobalData.CurrentUserToken),
                unitId = "YOUR_UNIT_ID",
                childUnitId = GlobalData.CurrentUser.ChildUnitId,
                infoId = GlobalData.Current_SSQE_InfoId,
                status = 2
            };

            RestResponse result = api.SSQEFinish(dto);
            if (result == null)
            {
                MessageForm.Show("网络异常，请稍后重试!");
                return false;
            }

            //判断是否响应成功
            if (result.StatusCode == System.Net.HttpStatusCode.OK)
            {
                //将响应数据反序列化为消息对象
                ApiResult<SSQETitleInfoVo> apiResult = JsonConvert.DeserializeObject<ApiResult<SSQETitleInfoVo>>(result.Content);

                if (apiResult.Code == Code.C200)
                {
                }
                else
                {
                    MessageForm.Show(apiResult.Message);
                    Log.Error("FormEvalExecute.cs/btnCreateLink_Click() Error:" + apiResult.Message);
                    return false;
                }
            }
            else
            {
                MessageForm.Show("网络异常，请稍后重试!");
                Log.Error("FormSSQE.cs/UploadObjectiveInfo() Error:" + result.ErrorException?.InnerException?.Message);
                return false;
            }

            return true;
        }

        #endregion

        #region 菜单状态管理

        /// <summary>
        /// 设置按钮是否禁用
        /// </summary>
        /// <param name="buttons"></param>
        /// <param name="flag"></param>
        private void SetButtonEnabled(List<SSQEStep> buttons, bool flag)
        {
            // The switch sets the named button's Enabled flag for each step in the list. An
            // unlisted step falls to the default case, which sets the button from the previous
            // item, or btnCreateItem if it is the first. Steps not in the list keep their current
            // state.
            UISymbolButton button = btnCreateItem;
            foreach (var item in buttons)
            {
                switch (item)
                {
                    case SSQEStep.Step_NP:
                        button = btnCreateItem;
                        button.Enabled = flag;
                        break;
                    case SSQEStep.Step_EP:
                        button = btnEvaluationPreparation;
                        button.Enabled = flag;
                        break;
                    case SSQEStep.Step_SP:
                        button = btnSitePreparation;
                        button.Enabled = flag;
                        break;
                    case SSQEStep.Step_LG:
                        button = btnListeningGroup;
                        button.Enabled = flag;
                        break;
                    case SSQEStep.Step_EE:
                        button = btnEvaluationExecution;
                        button.Enabled = flag;
                        break;
                    case SSQEStep.Step_DS:
                        button = btnDataSummary;
                        button.Enabled = flag;
                        break;
                    default:
                        button.Enabled = flag;
                        break;
                }
            }
        }

        /// <summary>
        /// 设置按钮的完成状态
        /// </summary>
        /// <param name="buttons"></param>
        /// <param name="status"></param>
        private void SetButtonStatus(List<SSQEStep> buttons, bool status)
        {
            // Calls SetTableStatus once per listed step, so status true shows the check image and
            // false puts back each step's own icon.
            foreach (var item in buttons)
            {
                SetTableStatus(item, status);
            }
        }

        /// <summary>
        /// 关闭子项目
        /// </summary>
        /// <param name="buttons"></param>
        private void CloseProject(List<SSQEStep> buttons)
        {
            // Closes the page of each listed step if it is open, and does nothing for steps whose
            // page is absent. Step_EE closes both possible execution pages, the objective one and
            // the subjective one.
            foreach (var item in buttons)
            {
                switch (item)
                {
                    case SSQEStep.Step_NP:
                        if (FormSSQENewItem.Instance != null)
                        {
                            FormSSQENewItem.Instance.Close();
                        }
                        break;
                    case SSQEStep.Step_EP:
                        if (FormEvaluationPreparation.Instance != null)
                        {
                            FormEvaluationPreparation.Instance.Close();
                        }
                        break;
                    case SSQEStep.Step_SP:
                        if (FormSSQEArea.Instance != null)
                        {
                            FormSSQEArea.Instance.Close();
                        }
                        break;
                    case SSQEStep.Step_LG:
                        if (FormEvalManSet.Instance != null)
                        {
                            FormEvalManSet.Instance.Close();
                        }
                        break;
                    case SSQEStep.Step_EE:
                        if (FormSSQEObjective.Instance != null)
                        {
                            FormSSQEObjective.Instance.Close();
                        }
                        if (FormEvalExecute.Instance != null)
                        {
                            FormEvalExecute.Instance.Close();
                        }

                        break;
                    case SSQEStep.Step_DS:
                        if (FormSSQEDataSummary.Instance != null)
                        {
                            FormSSQEDataSummary.Instance.Close();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 设置历史回溯的状态
        /// </summary>
        public void SetStatusHistoryCheck()
        {
            // Only the four middle steps are disabled. Data summary and new project are added
            // afterwards, so all six icons are reset while those two stay enabled.
            List<SSQEStep> list = new List<SSQEStep>();
            list.Add(SSQEStep.Step_EP);
            list.Add(SSQEStep.Step_SP);
            list.Add(SSQEStep.Step_LG);
            list.Add(SSQEStep.Step_EE);
            SetButtonEnabled(list, false);

            list.Add(SSQEStep.Step_DS);
            list.Add(SSQEStep.Step_NP);
            SetButtonStatus(list, false);
        }

        /// <summary>
        /// 设置开始评价之后的状态
        /// </summary>
        public void SetStatusStartEvaluate()
        {
            // Disables five buttons. Data summary is not in the list, so it keeps whatever Enabled
            // state it had.
            List<SSQEStep> list = new List<SSQEStep>();
            list.Add(SSQEStep.Step_NP);
            list.Add(SSQEStep.Step_EP);
            list.Add(SSQEStep.Step_SP);
            list.Add(SSQEStep.Step_LG);
            list.Add(SSQEStep.Step_EE);
            SetButtonEnabled(list, false);
        }

        /// <summary>
        /// 设置恢复状态时的状态
        /// </summary>
        public void SetStatusRecover()
        {
            // Enables all six buttons. The icons and the open pages are left as they are.
            List<SSQEStep> list = new List<SSQEStep>();
            list.Add(SSQEStep.Step_NP);
            list.Add(SSQEStep.Step_EP);
            list.Add(SSQEStep.Step_SP);
            list.Add(SSQEStep.Step_LG);
            list.Add(SSQEStep.Step_EE);
            list.Add(SSQEStep.Step_DS );
            SetButtonEnabled(list, true);
        }

        /// <summary>
        /// 设置启动测试的状态
        /// </summary>
        public void SetStatusStartTest()
        {
            List<SSQEStep> list = new List<SSQEStep>();
            list.Add(SSQEStep.Step_NP);
            list.Add(SSQEStep.Step_EP);
            list.Add(SSQEStep.Step_SP);
            list.Add(SSQEStep.Step_LG);
            list.Add(SSQEStep.Step_EE);
            list.Add(SSQEStep.Step_DS);

            // Enables every button and gives all six their not-done icons before the stored data
            // is cleared.
            SetButtonEnabled(list, true);
            SetButtonStatus(list, false);

            //销毁项目
            m_ssqeInfo = null;

            // New project is removed from the list before closing, so its page stays open while
            // every other step page is closed. The whole workflow must then be configured again
            // from the first page.
            list.Remove(SSQEStep.Step_NP);
            CloseProject(list);
        }

        #endregion
    }
}
