/*
 * Lets the user pick one of four evaluation categories, shows that category's items as checkboxes
 * in a flow panel, and returns the ticked items when the dialog closes with OK. Picking a category
 * rebuilds the panel from the matching ItemType collection and ends it with a "自定义" label that
 * opens a dialog for adding one custom item. The "全选" box and the item boxes keep each other in
 * step through their event handlers. A caller reads GetS_Items after ShowDialog returns OK.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormSSQEAdd_S_Item : FormBase
    {
        public FormSSQEAdd_S_Item()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            pbMax.Visible = false;
            pbMin.Visible = false;
            this.lbTitle.Text = "添加评价项";
            this.Text = this.lbTitle.Text;
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lbTitle.Font = new Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
            // Runs after InitializeComponent has wired SelectedIndexChanged, so any index change
            // raised while the list is filled is handled by rebuilding the checkbox panel.
            cbItems_Init();
        }
        /// <summary>
        /// Builds a new list from the panel's checked UICheckBox controls, using each box's Text as
        /// the item, in panel order. The trailing symbol label is not a UICheckBox and is skipped.
        /// The list is empty if nothing is ticked.
        /// </summary>
        public List<SSQE_S_Item> GetS_Items()
        {
            List<SSQE_S_Item> list = new List<SSQE_S_Item>();
            foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
            {
                if (c is UICheckBox cb)
                {
                    if (cb.Checked)
                    {
                        list.Add(new SSQE_S_Item() { Item = cb.Text });
                    }
                }
            }
            return list;
        }

        #region cbItems

        private void cbItems_Init()
        {
            // Replaces the designer's single placeholder entry. The position of each name must
            // match the case numbers in CreateCheckBox: 0 standard, 1 bass, 2 stereo, 3 whole.
            List<String> list = new List<string>() { "标准", "低音", "立体声", "整体评价" };
            this.cbItems.DataSource = list;
            this.cbItems.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the category is checked here. Setting DialogResult to OK closes a form shown
            // with ShowDialog and lets the caller read GetS_Items.
            if (String.IsNullOrEmpty(cbItems.SelectedItem.ToString().Trim()))
            {
                ShowInfoTip("请选择评价项");
            }
            else
                this.DialogResult = DialogResult.OK;
        }
        public void ShowInfoTip(string text, int delay = 2000, bool floating = true)
        {
            // Shows a transient tip; with the defaults it lasts 2000 ms and floats.
            UIMessageTip.Show(text, null, delay, floating);
        }
        #endregion

        private void cbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            CreateCheckBox(cbItems.SelectedIndex);
        }

        /// <summary>
        /// Clears the panel and rebuilds it for the category at index. It starts every box
        /// unchecked, so cbAll is cleared first. Because cbAll reacts to Click rather than to a
        /// change of state, this does not touch the item boxes.
        /// </summary>
        private void CreateCheckBox(int index)
        {
            uiFlowLayoutPanel1.Panel.Controls.Clear();
            cbAll.Checked = false;
            // An index outside 0 to 3, such as -1 when nothing is selected, adds no boxes, and the
            // panel then holds only the custom label.
            switch (index)
            {
                case 0:
                    // Copies the shared collection into a fresh array before the boxes are built
                    // from it.
                    String[] Standard_Items = new string[ItemType.Standard_Item.Count];
                    ItemType.Standard_Item.CopyTo(Standard_Items);
                    for (int i = 0; i < Standard_Items.Length; i++)
                    {
                        var cb = CreateBox(Standard_Items[i], false);
                        this.uiFlowLayoutPanel1.Panel.Controls.Add(cb);
                    }
                    break;
                case 1:
                    String[] Bass_Items = new string[ItemType.Bass_Item.Count];
                    ItemType.Bass_Item.CopyTo(Bass_Items);
                    for (int i = 0; i < Bass_Items.Length; i++)
                    {
                        var cb = CreateBox(Bass_Items[i], false);
                        this.uiFlowLayoutPanel1.Panel.Controls.Add(cb);
                    }
                    break;
                case 2:
                    String[] Stereo_Items = new string[ItemType.Stereo_Item.Count];
                    ItemType.Stereo_Item.CopyTo(Stereo_Items);
                    for (int i = 0; i < Stereo_Items.Length; i++)
                    {
                        var cb = CreateBox(Stereo_Items[i], false);
                        this.uiFlowLayoutPanel1.Panel.Controls.Add(cb);
                    }
                    break;
                case 3:
                    String[] Whole_Items = new string[ItemType.Whole_Item.Count];
                    ItemType.Whole_Item.CopyTo(Whole_Items);
                    for (int i = 0; i < Whole_Items.Length; i++)
                    {
                        var cb = CreateBox(Whole_Items[i], false);
                        this.uiFlowLayoutPanel1.Panel.Controls.Add(cb);
                    }
                    break;
            }
            // Appended after the boxes so the custom-entry label is always the last control in the
            // panel.
            AddSymbolLabel();
        }

        /// <summary>
        /// Checked is set before CheckedChanged is attached, so a new box raises no change event
        /// and does not update cbAll when it is created.
        /// </summary>
        private UICheckBox CreateBox(string item, bool isChecked)
        {
            UICheckBox cb = new UICheckBox();
            cb.CheckBoxColor = Color.FromArgb(33, 128, 98);
            cb.Checked = isChecked;
            cb.Cursor = System.Windows.Forms.Cursors.Hand;
            cb.Font = new Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cb.ForeColor = Color.FromArgb(33, 128, 98);
            cb.Padding = new Padding(22, 0, 0, 0);
            cb.BackColor = Color.Transparent;
            cb.Size = new Size(65, 22);
            cb.Style = UIStyle.Custom;
            cb.StyleCustomMode = true;
            cb.Text = item;
            cb.CheckedChanged += Cb_CheckedChanged;
            return cb;
        }

        private UISymbolLabel CreateSymbolLable()
        {
            UISymbolLabel SymbolLabel1 = new UISymbolLabel();
            SymbolLabel1.Font = new Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            SymbolLabel1.ForeColor = Color.FromArgb(33, 128, 98);
            SymbolLabel1.MinimumSize = new Size(1, 1);
            SymbolLabel1.Name = "SymbolLabel1";
            SymbolLabel1.Padding = new Padding(22, 0, 0, 0);
            SymbolLabel1.Size = new Size(65, 22);
            SymbolLabel1.Style = UIStyle.Custom;
            SymbolLabel1.StyleCustomMode = true;
            // Symbol code taken as given by the Sunny.UI symbol label.
            SymbolLabel1.Symbol = 361694;
            SymbolLabel1.SymbolColor = Color.FromArgb(33, 128, 98);
            SymbolLabel1.SymbolOffset = new Point(4, 2);
            SymbolLabel1.TabIndex = 110;
            SymbolLabel1.Text = "自定义";
            SymbolLabel1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            SymbolLabel1.Click += SymbolLabel1_Click;
            return SymbolLabel1;
        }

        private void AddSymbolLabel()
        {
            UISymbolLabel SymbolLabel1 = CreateSymbolLable();
            this.uiFlowLayoutPanel1.Panel.Controls.Add(SymbolLabel1);
        }

        /// <summary>
        /// Takes the label out so a new box can be added ahead of it. AddSymbolLabel then puts a
        /// fresh label back at the end.
        /// </summary>
        private void RemoveSymbolLabel()
        {
            foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
            {
                if (c is UISymbolLabel)
                {
                    uiFlowLayoutPanel1.Panel.Controls.Remove(c);
                }
            }
        }

        private void SymbolLabel1_Click(object sender, EventArgs e)
        {
            FormSSQEAdd_S_Item_Custom frm = new FormSSQEAdd_S_Item_Custom();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Matching is exact and case-sensitive against the Text of every box on the panel,
                // including the category's built-in items.
                string item = frm.GetItem();
                //判断是否重复
                foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
                {
                    if (c is UICheckBox cb)
                    {
                        if (cb.Text == item)
                        {
                            MessageForm.Show($"已存在\"{item}\"指标！", true);
                            return;
                        }
                    }
                }
                RemoveSymbolLabel();
                // A custom item starts ticked. Removing the label, adding the box and re-adding
                // the label keeps the label last.
                var cbbox = CreateBox(item, true);
                this.uiFlowLayoutPanel1.Panel.Controls.Add(cbbox);
                AddSymbolLabel();
            }
        }

        /// <summary>
        /// Sets cbAll only when every item box is ticked. For example, with three boxes of which
        /// one is unticked, the loop stops at that box and cbAll is cleared.
        /// </summary>
        private void Cb_CheckedChanged(object sender, EventArgs e)
        {
            bool allchecked = true;
            foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
            {
                if (c is UICheckBox cb)
                {
                    if (!cb.Checked)
                    {
                        allchecked = false;
                        break;
                    }
                }
            }
            if (allchecked)
            {
                cbAll.Checked = true;
            }
            else
            {
                cbAll.Checked = false;
            }
        }

        /// <summary>
        /// Copies cbAll's state, as it stands when Click is handled, to every item box. Each
        /// assignment that changes a box raises Cb_CheckedChanged, so cbAll is worked out again,
        /// and after the last box it matches the state applied.
        /// </summary>
        private void cbAll_Click(object sender, EventArgs e)
        {
            if (cbAll.Checked)
            {
                foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
                {
                    if (c is UICheckBox cb)
                    {
                        cb.Checked = true;
                    }
                }
            }
            else
            {
                foreach (Control c in uiFlowLayoutPanel1.Panel.Controls)
                {
                    if (c is UICheckBox cb)
                    {
                        cb.Checked = false;
                    }
                }
            }
        }
    }
}
