/*
 * Turns a ComboBox into a multi-select picker: clicking the box opens a ToolStripDropDown that
 * holds a checkbox TreeView and a bottom bar of three links, and the box's Text shows the checked
 * node texts joined by commas. A single check goes through AfterCheck to ShowText, which updates
 * lsSelectText step by step, and then NodeCheckedChanged fires. The bulk actions unhook AfterCheck
 * while they change nodes, rebuild the text once with ReSetText, and raise NodeCheckedChanged with
 * null arguments. Mouse-down messages on the box go to ShowDropDown, which opens or hides the
 * popup and uses tsDown.Tag as the open flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Elite.Common.Controls
{
    public class ComboBoxTreeView : ComboBox
    {
        #region 私有变量

        /// <summary>
        /// These are the Win32 left-button down and double-click messages; WndProc sends both to
        /// ShowDropDown in place of the native combo behaviour.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        private ToolStripControlHost tsPnl = null;
        private ToolStripDropDown tsDown = null;
        private TreeView treeView = null;
        private Panel pnlBottom = null;
        /// <summary>
        /// Holds the texts of checked nodes in the order they were checked, and Text is built from
        /// it; after any change made with AfterCheck unhooked, ReSetText must rebuild it.
        /// </summary>
        private List<string> lsSelectText = new List<string>();

        #endregion

        #region 自定义事件
        /// <summary>
        /// Raised with the TreeView as sender; bulk actions pass null event args, so handlers must
        /// not rely on e.
        /// </summary>
        public event EventHandler NodeCheckedChanged = null;
        #endregion

        #region 构造函数
        public ComboBoxTreeView()
        {
            Panel pnlContainTreeView = new Panel { BackColor = Color.Transparent };

            pnlBottom = new Panel { BackColor = Color.Transparent };
            LinkLabel linkSelectAll = new LinkLabel { Text = "全选", AutoSize = false, Width = 40, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
            // Unhooking AfterCheck keeps SelectAll from running ShowText and the event once per
            // node, and the text is rebuilt once afterwards; removing a newly created delegate
            // works because delegates compare equal by target and method.
            linkSelectAll.Click += new EventHandler((a, b) =>
                {
                    treeView.AfterCheck -= new TreeViewEventHandler(treeView_AfterCheck);
                    SelectAll();
                    treeView.AfterCheck += new TreeViewEventHandler(treeView_AfterCheck);
                    ReSetText();
                    onNodeCheckedChanged(null);
                });
            pnlBottom.Controls.Add(linkSelectAll);
            linkSelectAll.Dock = DockStyle.Left;

            LinkLabel linkCancel = new LinkLabel { Text = "反选", AutoSize = false, Width = 40, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
            // Same pattern around UnSelectAll, which flips every top-level node rather than only
            // unchecking them.
            linkCancel.Click += new EventHandler((a, b) =>
            {
                treeView.AfterCheck -= new TreeViewEventHandler(treeView_AfterCheck);
                UnSelectAll();
                treeView.AfterCheck += new TreeViewEventHandler(treeView_AfterCheck);
                ReSetText();
                onNodeCheckedChanged(null);
            });
            

            pnlBottom.Controls.Add(linkCancel);
            linkCancel.Dock = DockStyle.Left;
            // With DockStyle.Left, controls further back in the z-order dock first, so bringing
            // each later link to the front lines the links up left to right in the order they were
            // added.
            linkCancel.BringToFront();



            LinkLabel linkClear = new LinkLabel { Text = "清空", AutoSize = false, Width = 40, TextAlign = ContentAlignment.MiddleLeft,BackColor = Color.Transparent };
            // Clear does its own unhooking, text rebuild and event raising.
            linkClear.Click += new EventHandler((a, b) => { Clear(); });
            pnlBottom.Controls.Add(linkClear);
            linkClear.Dock = DockStyle.Left;
            linkClear.BringToFront();

            pnlContainTreeView.Controls.Add(pnlBottom);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 18;

            treeView = new TreeView { CheckBoxes = true, BorderStyle = BorderStyle.None, ShowLines = false, ShowPlusMinus = false, ShowRootLines = false, Font = UIDefaultStyle.FormFont };
            treeView.AfterCheck += new TreeViewEventHandler(treeView_AfterCheck);
            treeView.MouseDown += new MouseEventHandler(treeView_MouseDown);

            pnlContainTreeView.Controls.Add(treeView);
            treeView.Dock = DockStyle.Fill;
            // The Fill-docked tree is brought to the front so it takes only the space left above
            // the 18-pixel bottom bar.
            treeView.BringToFront();

            // AutoSize is off so ShowDropDown can set the host size explicitly before each show.
            tsPnl = new ToolStripControlHost(pnlContainTreeView) { AutoSize = false };
            tsDown = new ToolStripDropDown();
            tsDown.Items.Add(tsPnl);
            // Clearing Tag after ShowDropDown means the next call opens the popup again instead of
            // treating it as already open.
            Click += new EventHandler((a, b) =>
                {
                    ShowDropDown();
                    tsDown.Tag = null;
                });
        }
        #endregion

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A hit on the checkbox itself is left to the TreeView, which toggles it; toggling
                // here as well would reverse that change.
                TreeViewHitTestInfo Hit = treeView.HitTest(e.Location); //HitTest      找出鼠标所在的节点
                if (Hit != null && Hit.Location == TreeViewHitTestLocations.StateImage)
                {
                    return;  //不是此正常事件，所以不处理
                }

                // Any other click, for example on the node label, toggles the node under the
                // cursor; a click where no node is found lands in the empty catch and changes
                // nothing.
                TreeNode node = treeView.GetNodeAt(new Point(e.X, e.Y));
                node.Checked = !node.Checked;
            }
            catch { }
        }

        /// <summary>
        /// Toggles the clicked node; setting Checked raises AfterCheck, so the text update and the
        /// event follow just as for a checkbox click.
        /// </summary>
        public void treeView_Click(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Checked)
            {
                e.Node.Checked = false;
            }
            else
            {
                e.Node.Checked = true;
            }
        }

        private void onNodeCheckedChanged(TreeViewEventArgs e)
        {
            if (NodeCheckedChanged != null) 
                NodeCheckedChanged(treeView, e);
        }

        /// <summary>
        /// Per-node path: it runs after every check change made while the handler is hooked, and it
        /// updates the text before notifying listeners.
        /// </summary>
        public void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            ShowText(e);
            onNodeCheckedChanged(e);
        }

        /// <summary>
        /// 重设选择文字
        /// </summary>
        private void ReSetText()
        {
            // Rebuilds from scratch over top-level nodes only, in node order rather than check
            // order. Example: nodes A (checked), B and C (checked) give lsSelectText [A, C] and
            // Text "A,C".
            lsSelectText.Clear();

            Text = string.Empty;
            if (treeView.Nodes.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder(300);
                foreach (TreeNode item in treeView.Nodes)
                {
                    if (item.Checked)
                    {
                        strBuilder.Append(item.Text + ",");
                        lsSelectText.Add(item.Text);
                    }
                }

                Text += strBuilder.ToString();
            }
            if (!string.IsNullOrEmpty(Text))
            {
                // Drops the trailing comma left by the loop.
                Text = Text.Substring(0, Text.Length - 1);
            }
        }
        /// <summary>
        /// 展示选择框中显示文字
        /// </summary>
        /// <param name="e"></param>
        private void ShowText(TreeViewEventArgs e)
        {
            if (e.Node.Checked)
            {
                // Unchecking removes only the first entry with that text, so nodes with equal
                // texts each keep one entry while checked.
                lsSelectText.Add(e.Node.Text);
            }
            else
            {
                lsSelectText.Remove(e.Node.Text);
            }

            // Example: the list [A, B] builds "A,B,", and the trim below leaves "A,B"; an empty
            // list leaves Text empty.
            Text = string.Empty;
            if (lsSelectText.Count > 0)
            {
                foreach (string item in lsSelectText)
                {
                    Text += item + ",";
                }
            }
            if (!string.IsNullOrEmpty(Text))
            {
                Text = Text.Substring(0, Text.Length - 1);
            }
        }

        private void ShowDropDown()
        {
            if (tsDown != null)
            {
                // Tag holds true while the popup is open from this method, so a second mouse-down
                // hides it instead of opening it again.
                if (tsDown.Tag != null && bool.Parse(tsDown.Tag.ToString()))
                {
                    tsDown.Visible = false;
                    tsDown.Tag = null;
                }
                else
                {
                    // The link bar is shown only when there are nodes to act on.
                    pnlBottom.Visible = TreeView != null && TreeView.Nodes.Count > 0;
                    tsPnl.Size = new Size(DropDownWidth - 2, DisPlayHeight());
                    // Opens directly below the combo box, offset by its height.
                    tsDown.Show(this, 0, Height);
                    tsDown.Visible = true;
                    tsDown.Tag = true;
                }
            }
        }

        /// <summary>
        /// Popup height is 120 pixels for up to four nodes; otherwise it is 16 per node plus 18 for
        /// the link bar, capped at 300. Example: 10 nodes give 178, and 18 nodes give 306, which is
        /// capped to 300.
        /// </summary>
        private int DisPlayHeight()
        {
            if (TreeView == null || TreeView.Nodes.Count <= 4) return 120;

            return TreeView.Nodes.Count * 16 + 18 >= 300 ? 300 : TreeView.Nodes.Count * 16 + 18;
        }

        /// <summary>
        /// 消息机制类
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Mouse-down and double-click never reach the base ComboBox, so its own list does not
            // open; every other message goes through normally.
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else base.WndProc(ref m);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The popup pieces are not child controls of the combo box, so they are disposed here
            // explicitly before the base disposal.
            if (disposing)
            {
                if (tsPnl != null)
                {
                    tsPnl.Dispose();
                    tsPnl = null;
                }
                if (tsDown != null)
                {
                    tsDown.Dispose();
                    tsDown = null;
                }
                if (treeView != null)
                {
                    treeView.Dispose();
                    treeView = null;
                }
                if (pnlBottom != null)
                {
                    pnlBottom.Dispose();
                    pnlBottom = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports every command key as handled, so keys that reach this stage are not passed on to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return true;
        }

        public TreeView TreeView
        {
            get
            {
                return treeView;
            }
        }

        /// <summary>
        /// Unchecks every top-level node with AfterCheck unhooked and redraw suspended, then
        /// rebuilds the text and raises the event once; the finally block hooks AfterCheck again
        /// and resumes drawing even if a step throws.
        /// </summary>
        public void Clear()
        {
            try
            {
                TreeView.BeginUpdate();
                treeView.AfterCheck -= new TreeViewEventHandler(treeView_AfterCheck);
                if (TreeView != null)
                {
                    for (int i = 0; i < TreeView.Nodes.Count; i++)
                    {
                        if (TreeView.Nodes[i].Checked)
                        {
                            TreeView.Nodes[i].Checked = false;
                        }
                    }
                    ReSetText();
                    onNodeCheckedChanged(null);
                }
            }
            catch
            {

                throw;
            }
            finally
            {

                treeView.AfterCheck += new TreeViewEventHandler(treeView_AfterCheck);
                TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Checks each unchecked top-level node; the caller unhooks AfterCheck first and calls
        /// ReSetText afterwards.
        /// </summary>
        private void SelectAll()
        {
            try
            {
                TreeView.BeginUpdate();
                if (TreeView != null)
                {
                    for (int i = 0; i < TreeView.Nodes.Count; i++)
                    {
                        if (!TreeView.Nodes[i].Checked)
                        {
                            TreeView.Nodes[i].Checked = true;
                        }
                    }
                }
            }
            catch
            {

                throw;
            }
            finally
            {
                TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Inverts every top-level node, so checked nodes become unchecked and the reverse.
        /// Example: A checked and B unchecked become A unchecked and B checked.
        /// </summary>
        private void UnSelectAll()
        {
            try
            {
                TreeView.BeginUpdate();
                if (TreeView != null)
                {
                    for (int i = 0; i < TreeView.Nodes.Count; i++)
                    {
                        TreeView.Nodes[i].Checked = !TreeView.Nodes[i].Checked;
                    }
                }
            }
            catch
            {

                throw;
            }
            finally
            {
                TreeView.EndUpdate();
            }
        }
    }
}
