using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// Gives each window the program's icon.
    /// </summary>
    public static class SetIconHelper
    {
        private static Icon icon;

        public static void SetFormIcon(Form form)
        {
            try
            {
                if (icon == null)
                    icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                form.Icon = icon;
            }
            catch
            {
                // Without an icon in the executable the form keeps the default one.
            }
        }
    }
}
