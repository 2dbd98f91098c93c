/*
 * A node control for a two-level checkbox tree. Each node shows a name, a colour, a visibility eye
 * and, on parent nodes, an expand icon. The caller links a parent to its children through Nodes,
 * and each child back to its parent through ParentNodes. Clicks keep the parent and child checked
 * states in step. Changes to visibility, expansion, check state and colour are reported through
 * four events whose MyEventArgs carry the node name in Param1 and the new value as a string in
 * Param2.
 */
using Elite.galnoFen.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SI
{
    public partial class UCSICheckBox : UserControl
    {

        /// <summary>
        /// NodeColor and IsVisible are set here before any handler can subscribe, so their events
        /// reach no one. The setters still apply the checkbox colour and the hidden-eye image.
        /// </summary>
        public UCSICheckBox()
        {
            InitializeComponent();
            NodeColor = System.Drawing.Color.FromArgb(50, 196, 150); 
            NodeName = "节点1";
            IsParent = false;
            Nodes = new List<UCSICheckBox>();
            IsVisible = false;
        }
        public event EventHandler MyVisibleChange;
        public event EventHandler MyExpandChange;
        public event EventHandler MyCheckChange;
        public event EventHandler MyColorChange;

        /// <summary>
        /// Holds the children of a parent node and is filled by the caller. Every non-parent node
        /// must have ParentNodes set before it is clicked.
        /// </summary>
        public List<UCSICheckBox> Nodes;
        public UCSICheckBox ParentNodes;

        private bool isParent = false;
        /// <summary>
        /// Setting it shows or hides the expand icon, and for parents widens the visibility icon
        /// from 18 to 24 pixels.
        /// </summary>
        public bool IsParent
        { 
            get
            {
                return isParent;
            }
            set
            {
                isParent = value;
                pbExpand.Visible = isParent;
                if (isParent)
                {
                    pbVisible.Size = new System.Drawing.Size(24, 35);
                }
                else
                {
                    pbVisible.Size = new System.Drawing.Size(18, 35);
                }
            }
        }

        private string nodeName;

        public string NodeName
        {
            get
            {
                return nodeName;
            }
            set
            {
                nodeName = value;
                this.cbName.Text = nodeName;
            }
        }

        /// <summary>
        /// The colour is kept on cbName rather than in a field. Param2 is ToArgb as a decimal
        /// string: the default (50,196,150) with alpha 255 is 0xFF32C496, which is sent as
        /// "-13450090".
        /// </summary>
        public System.Drawing.Color NodeColor
        {
            get
            {
                return this.cbName.ForeColor;
            }
            set
            {
                this.cbName.ForeColor = value;
                this.cbName.CheckBoxColor= value;
                if (MyColorChange != null)
                {
                    MyEventArgs args = new MyEventArgs()
                    {
                        Param1 = this.NodeName,
                        Param2 = value.ToArgb().ToString()
                    };
                    MyColorChange(this, args);
                }
            }
        }

        private bool isVisible = false;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            // The event fires on every set, even when the value does not change; Param2 is "True"
            // or "False".
            set
            {
                isVisible = value;
                this.pbVisible.Image = isVisible ? Elite.galnoFen.App.Properties.Resources.Frame_2x : Elite.galnoFen.App.Properties.Resources.diseye;
                if (MyVisibleChange != null)
                {
                    MyEventArgs args = new MyEventArgs()
                    {
                        Param1 = this.NodeName,
                        Param2 = this.IsVisible.ToString()
                    };
                    MyVisibleChange(this, args);
                }
            }
        }

        private void pbVisible_Click(object sender, EventArgs e)
        {
            IsVisible = !IsVisible;
        }

        /// <summary>
        /// Starts true to match the siExpand image set in the designer. Each click flips it, swaps
        /// the icon and reports the new state.
        /// </summary>
        private bool isExpand = true;
        private void pbExpand_Click(object sender, EventArgs e)
        {
            isExpand = !isExpand;
            this.pbExpand.Image = isExpand ? Elite.galnoFen.App.Properties.Resources.siExpand :Elite.galnoFen.App.Properties.Resources.siCollapse;
            if (MyExpandChange != null)
            {
                MyEventArgs args = new MyEventArgs()
                {
                    Param1 = this.NodeName,
                    Param2 = isExpand.ToString()
                };
                MyExpandChange(this, args);
            }
        }

        /// <summary>
        /// Reads and writes cbName directly. Propagation lives in cbName_Click, and
        /// cbName_CheckedChanged is empty, so setting this property does not update the parent or
        /// the children.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.cbName.Checked;
            }
            set
            {
                this.cbName.Checked = value;
            }
        }

        /// <summary>
        /// Runs after the click has toggled cbName, so Checked holds the new state. A parent pushes
        /// its state to every child by writing their cbName directly, which skips the children's
        /// own handlers and events. A checked child checks the parent only when every node in the
        /// parent's Nodes, itself included, is checked. For example, with two of three siblings
        /// checked, clicking the third checks the parent.
        /// </summary>
        private void cbName_Click(object sender, EventArgs e)
        {
            if (this.IsParent)
            {
                foreach (UCSICheckBox node in Nodes)
                {
                    if (node != null)
                    {
                        node.cbName.Checked = this.cbName.Checked;
                    }
                }
            }
            else
            {
                if (this.cbName.Checked)
                {
                    foreach(UCSICheckBox node in ParentNodes.Nodes)
                    {
                        // The early return after raising the event stops MyCheckChange from firing
                        // a second time for the same click.
                        if (!node.cbName.Checked)
                        {
                            ParentNodes.cbName.Checked = false;
                            if (MyCheckChange != null)
                            {
                                MyEventArgs e1 = new MyEventArgs()
                                {
                                    Param1 = NodeName,
                                    Param2 = cbName.Checked.ToString()
                                };
                                MyCheckChange(this, e1);
                            }
                            return;
                        }
                    }
                    ParentNodes.cbName.Checked = true;
                }
                else
                {
                    ParentNodes.cbName.Checked = false;
                }
            }

            if (MyCheckChange != null)
            {
                MyEventArgs e1 = new MyEventArgs()
                {
                    Param1 = NodeName,
                    Param2 = cbName.Checked.ToString()
                };
                MyCheckChange(this, e1);
            }
        }

        private void cbName_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
