/*
 * Builds and shows a modal MsgBox through a family of static Show overloads; every overload except
 * the timed one ends in the five-argument Show(owner, msg, caption, btns, icon). Each call creates
 * a fresh MsgBox, then sets its icon, caption, message and buttons, beeps, and shows it through
 * ShowIt. ShowIt moves the call onto the owner's thread when needed. For every icon except None,
 * the caption argument is replaced by a fixed per-icon caption. The timed overload also passes the
 * box and the delay in milliseconds to a DelayClose before showing.
 */
#region Using Directives

using System.Windows.Forms;

#endregion

namespace Elite.Common.Controls
{
    public class MessageBoxC
    {
        public enum MsgBoxButtons
        {
            OK,
            OKCancel,
            OKNoCancel
        }

        public enum MsgBoxIcons
        {
            Good,
            Error,
            Info,
            Question,
            None
        }
        #region 私有方法

        /// <summary>
        /// Matches mbx.ShowDialog's owner overload so the method can be passed to Control.Invoke
        /// with the owner as its argument.
        /// </summary>
        private delegate DialogResult ShowItDelegate(Form owner);
        /// <summary>
        /// Private so the class is used only through its static methods.
        /// </summary>
        private MessageBoxC()
        {
        }

        /// <summary>
        /// With a null owner, or when already on the owner's thread, the dialog is shown on the
        /// calling thread.
        /// </summary>
        private static DialogResult ShowIt(Form owner, MsgBox mbx)
        {
            if (owner != null && owner.InvokeRequired )
            {
                ShowItDelegate d = new ShowItDelegate(mbx.ShowDialog);
                // Invoke runs ShowDialog on the owner's UI thread and returns its result boxed as
                // object, hence the cast.
                return (DialogResult)owner.Invoke(d, owner);
            }
            else
                return mbx.ShowDialog(owner);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string msg, string caption, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon, int iDuetime)

        /// <summary>
        /// iDuetime is in seconds.
        /// </summary>
        public static DialogResult Show(Form owner, string msg, string caption, 
                                                                        MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon, int iDuetime)
        {
            // ShowDialog blocks until the box closes, so the box is disposed only after the user,
            // or the delayed close, has answered.
            using (MsgBox mbx = new MsgBox())
            {
                mbx.SetIcon(icon);

                // Icons.None has no case, so only with None does the caller's caption reach the
                // dialog.
                switch (icon)
                {
                    case MessageBoxC.MsgBoxIcons.Error:
                        caption = "错误信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Good:
                        caption = "成功信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Info:
                        caption = "提示信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Question:
                        caption = "选择操作";
                        break;
                }

                mbx.SetCaption(caption);

                mbx.SetMsg(msg);

                mbx.LayoutBtns(btns);

                MsgBox.DoBeep(icon);

                DelayClose delayClose = new DelayClose();

                // The delay is converted to milliseconds, for example iDuetime 3 gives 3000.
                delayClose.DelayCloseMsg(iDuetime * 1000, mbx);

                return ShowIt(owner, mbx);
          
            }
           
        }


        #endregion 

        #region public static DialogResult Show(Form owner, string msg, string caption, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)

        /// <summary>
        /// Same sequence as the timed overload, without the DelayClose step.
        /// </summary>
        public static DialogResult Show(Form owner, string msg, string caption,
                                                                        MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)
        {
            using (MsgBox mbx = new MsgBox())
            {
                mbx.SetIcon(icon);

                switch (icon)
                {
                    case MessageBoxC.MsgBoxIcons.Error:
                        caption = "错误信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Good:
                        caption = "成功信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Info:
                        caption = "提示信息";
                        break;
                    case MessageBoxC.MsgBoxIcons.Question:
                        caption = "选择操作";
                        break;
                }

                mbx.SetCaption(caption);

                mbx.SetMsg(msg);

                mbx.LayoutBtns(btns);

                MsgBox.DoBeep(icon);

                return ShowIt(owner, mbx);
          
            }
        }

        #endregion

        #region  public static DialogResult Show(string msg, string caption, 

        public static DialogResult Show(string msg, string caption,
                                                                        MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)
        {
            return Show(null, msg, caption, btns, icon);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string msg, string caption, MessageBoxC.MsgBoxIcons icon)

        public static DialogResult Show(Form owner, string msg, string caption, MessageBoxC.MsgBoxIcons icon)
        {
            return Show(owner, msg, caption, MessageBoxC.MsgBoxButtons.OK, icon); 
        }

        #endregion

        #region public static DialogResult Show(string msg, string caption, MessageBoxC.MsgBoxIcons icon) 

        public static DialogResult Show(string msg, string caption, MessageBoxC.MsgBoxIcons icon) 
        {
            return Show(null, msg, caption, MessageBoxC.MsgBoxButtons.OK, icon);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string msg, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)

        public static DialogResult Show(Form owner, string msg, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)
        {
            // This default caption is shown only with Icons.None; the other icons overwrite it.
            return Show(owner, msg, "提示信息", btns, icon);
        }

        #endregion
        

        #region  public static DialogResult Show(string msg, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)

        public static DialogResult Show(string msg, MessageBoxC.MsgBoxButtons btns, MessageBoxC.MsgBoxIcons icon)
        {
            return Show(null, msg, "提示信息", btns, icon);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string msg, string caption)

        public static DialogResult Show(Form owner, string msg, string caption)
        {
            return Show(owner, msg, caption, MessageBoxC.MsgBoxIcons.Info);
        }

        #endregion

        #region public static DialogResult Show(string msg, string caption) 

        public static DialogResult Show(string msg, string caption) 
        {
            return Show(null, msg, caption, MessageBoxC.MsgBoxIcons.Info);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string msg, MessageBoxC.MsgBoxIcons icon)

        public static DialogResult Show(Form owner, string msg, MessageBoxC.MsgBoxIcons icon)
        {
            return Show(owner, msg, "提示信息", icon);
        }

        #endregion

        #region  public static DialogResult Show(string msg, MessageBoxC.MsgBoxIcons icon) 

        public static DialogResult Show(string msg, MessageBoxC.MsgBoxIcons icon) 
        {
            return Show(null, msg, "提示信息", icon);
        }

        #endregion

        #region public static DialogResult Show(Form owner, string fmt, params object[] args)

        public static DialogResult Show(Form owner, string fmt, params object[] args)
        {
            // Standard composite formatting, for example ("{0} rows", 5) gives "5 rows"; malformed
            // placeholders throw FormatException.
            string msg = string.Format(fmt, args);

            return Show(owner, msg, MessageBoxC.MsgBoxIcons.Info);
        }
      #endregion

        #region public static DialogResult Show(string fmt, params object[] args)

        /// <summary>
        /// A call with a single string binds here, so any literal braces in a plain message must be
        /// doubled.
        /// </summary>
        public static DialogResult Show(string fmt, params object[] args)
        {
            string msg = string.Format(fmt, args);

            // The cast selects the Form overload; a bare null also fits Show(string, string,
            // MsgBoxIcons), and the call would be ambiguous.
            return Show((Form)null, msg, MessageBoxC.MsgBoxIcons.Info);
        }

      #endregion
    }
}
