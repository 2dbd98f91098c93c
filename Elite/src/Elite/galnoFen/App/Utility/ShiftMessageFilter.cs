/*
 * Message filter for Shift-click range selection over a parent container's children, treated as a
 * vertical list. On a left-button release inside the parent, it finds the child whose vertical
 * span holds the click. Without Shift, that child becomes the anchor. With Shift, every child
 * whose top lies between the top of the anchor or the clicked child, whichever is higher, and the
 * bottom of the clicked child is collected and sent through ShiftSelectEvent as
 * MyEventCtrlArgs.Param1. Shift key-down and key-up messages set the flag, and the filter never
 * consumes messages.
 */
using Elite.galnoFen.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Utility
{
    public class ShiftMessageFilter : IMessageFilter
    {
        public event EventHandler ShiftSelectEvent;
        public ShiftMessageFilter(Control parent)
        {
            _parent = parent;
        }
        private bool _isShift = false;
        private Control _listLastSelected = null;
        private Control _parent = null;

        public bool PreFilterMessage(ref Message m)
        {
            // 0x0202 is WM_LBUTTONUP. Its coordinates are relative to the window in m.HWnd, which
            // may be a child rather than the parent.
            if (m.Msg == 0x0202)
            {
                //垂直方向y = 0xFFF是 lparam高位：垂直方向相对左上角坐标
                //水平方向z = 0xFFF是 lparam低位：水平方向相对左上角坐标
                uint uintPos = (uint)m.LParam;
                uint uintPosY = uintPos >> 16;   //取高位
                uint uintPosX = (ushort)uintPos; //取低位

                // Windows that are not WinForms controls give null and are ignored.
                Control Control_tmp = Control.FromHandle(m.HWnd);
                if (Control_tmp == null)
                {
                    return false;
                }
                System.Drawing.Point point_tmp = Control_tmp.PointToScreen(new System.Drawing.Point((int)uintPosX, (int)uintPosY));
                // The click, in screen coordinates, is tested against the parent's client area, so
                // clicks outside the parent are ignored.
                System.Drawing.Rectangle rect_tmp = this._parent.RectangleToScreen(this._parent.ClientRectangle);
                if (false == Sunny.UI.Drawing.InRect(point_tmp, rect_tmp))
                    return false;
                //转换为panel客户端坐标
                point_tmp = this._parent.PointToClient(point_tmp);
                #region 查找选中控件
                Control Control_finded = null;
                // Only Y is tested, with strict bounds, so a click exactly on a child's top edge
                // matches nothing. If children overlap vertically, the last match in Controls
                // order wins.
                foreach (Control Control_child in this._parent.Controls)
                {
                    if (Control_child.Location.Y < point_tmp.Y)
                    {
                        if (point_tmp.Y < Control_child.Location.Y + Control_child.Height)
                        {
                            Control_finded = Control_child;
                        }
                    }
                }
                #endregion
                if (Control_finded == null)
                {
                    return false;
                }

                if (!_isShift)
                {
                    _listLastSelected = Control_finded;
                }
                else
                {
                    // With no anchor yet, a placeholder at Y=0 makes the range start at the
                    // parent's top.
                    if (_listLastSelected == null)
                    {
                        _listLastSelected = new Control();
                        _listLastSelected.Location = new System.Drawing.Point(0, 0);
                    }
                    List<Control> ControlList = new List<Control>();
                    // Example: anchor top 40, clicked child top 100 and height 30 gives begin 40
                    // and end 130. Children with tops from 40 to 129 are collected.
                    int intBeginPosY = Control_finded.Location.Y > _listLastSelected.Location.Y ? _listLastSelected.Location.Y : Control_finded.Location.Y;
                    int intEndPosY = Control_finded.Location.Y < _listLastSelected.Location.Y ? _listLastSelected.Location.Y : Control_finded.Location.Y;
                    // The end uses the clicked child's height, so a range ending at the anchor
                    // stops at the clicked child's bottom. Example: anchor at 100, click at 40,
                    // height 30 gives end 130.
                    intEndPosY = intEndPosY + Control_finded.Height;
                    foreach (Control Control_child in this._parent.Controls)
                    {
                        if (_isShift)
                        {
                            if (_listLastSelected != null)
                            {
                                if (Control_child.Location.Y < intEndPosY && Control_child.Location.Y >= intBeginPosY)
                                {
                                    ControlList.Add(Control_child);
                                }
                            }
                        }
                    }
                    if (ControlList.Count > 0)
                    {
                        if (ShiftSelectEvent != null)
                        {
                            MyEventCtrlArgs tmp_MyEventCtrlArgs = new MyEventCtrlArgs();
                            tmp_MyEventCtrlArgs.Param1 = ControlList.ToArray();
                            // Delegate BeginInvoke runs the handlers on a thread-pool thread. They
                            // must marshal to the UI thread before touching controls.
                            this.ShiftSelectEvent.BeginInvoke(this, tmp_MyEventCtrlArgs, null, null);
                        }
                    }
                    // The flag is cleared after a range, so another range needs a new Shift
                    // key-down message.
                    _isShift = false;
                }
            }
            else if (m.Msg == 0x0100) //WM_KEYDOWN
            {
                // 0x10 is the Shift virtual-key code.
                if ((int)m.WParam == 0x10) //Shift
                {
                    _isShift = true;
                }
            }
            else if (m.Msg == 0x0101) //WM_KEYUP
            {
                if ((int)m.WParam == 0x10) //Shift
                {
                    _isShift = false;
                }
            }
            // Returning false lets clicks and keys still reach their controls.
            return false;
        }
    }
}
