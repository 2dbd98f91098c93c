/*
 * Pairs a control with a flag that says whether it is being added (true) or edited; both are plain
 * get/set properties with no checks.
 */
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    /// <summary>
    /// 控件参数结构
    /// </summary>
    public class ControlObject
    {
        private Control ctrl = null;
        private bool _bAdd = false;

        /// <summary>
        /// 控件
        /// </summary>
        public Control Ctrl
        {
            get { return ctrl; }
            set { ctrl = value; }
        }

        /// <summary>
        /// 是否为添加， 否则为修改
        /// </summary>
        public bool IsAdd
        {
            get { return _bAdd; }
            set { _bAdd = value; }
        }
    }
}
