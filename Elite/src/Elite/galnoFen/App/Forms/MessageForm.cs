using System.Windows.Forms;

namespace Elite.galnoFen.App.Forms
{
    /// <summary>
    /// Shows a message in the program's message box and returns how the user closed it.
    /// </summary>
    public static class MessageForm
    {
        /// <summary>
        /// A message with an OK button; isWarning shows it with a warning title.
        /// </summary>
        public static DialogResult Show(string message, bool isWarning = false)
        {
            using (FormMessage form = new FormMessage(isWarning ? "警告" : "温馨提示", message, "确定", false))
                return form.ShowDialog();
        }

        /// <summary>
        /// A question with its own OK text and a cancel button.
        /// </summary>
        public static DialogResult Show(string title, string message, string okText)
        {
            using (FormMessage form = new FormMessage(title, message, okText, true))
                return form.ShowDialog();
        }
    }
}
