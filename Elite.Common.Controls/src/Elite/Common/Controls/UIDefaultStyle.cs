/*
 * Process-wide style values held as public static fields, so any code may reassign them and every
 * later read sees the new value; nothing here tells a control that already read a value that it
 * has changed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    /// <summary>
    /// Shared style settings read by the controls of this library; StyleSet in the program sets
    /// them once at start, before any form is created.
    /// </summary>
    public static class UIDefaultStyle
    {
        /// <summary>
        /// Every reader gets this same Font object, not a copy of its own.
        /// </summary>
        public static Font FormFont = new Font("微软雅黑", 9F);
        public static Image LabelImage;
        public static Color FormBackColor = Color.FromArgb(247, 247, 247);

        public static Color ButtonBaseColor = Color.FromArgb(231, 231, 231);
        public static Color ButtonBorderColor = Color.FromArgb(132, 132, 132);

        /// <summary>
        /// Each tab start and end pair holds the same colour by default.
        /// </summary>
        public static Color TabColorStart = Color.FromArgb(77, 83, 97);
        public static Color TabColorEnd = Color.FromArgb(77, 83, 97);
        public static Color TabBorderColor = Color.FromArgb(132, 132, 132);
        public static Color TabSelectedBorderColor = Color.FromArgb(132, 132, 132);
        public static Color TabSelectedColorStart = Color.FromArgb(33, 128, 98);
        public static Color TabSelectedColorEnd = Color.FromArgb(33, 128, 98);
        public static Color TabSelectedColor = Color.White;

        public static Color GridborderColor = Color.FromArgb(132, 132, 132);
        public static Color HeaderborderColor = Color.FromArgb(132, 132, 132);
        public static Color DataGridColorStart = Color.FromArgb(247, 247, 247);
        public static Color DataGridColorEnd = Color.FromArgb(201, 201, 201);
        public static Color DataGridColumnHeadersDefaultCellStyleColor = Color.FromArgb(132, 132, 132);
        /// <summary>
        /// These three cell styles, like LabelImage, have no initializer and stay null until
        /// something assigns them.
        /// </summary>
        public static DataGridViewCellStyle DataGridColumnHeadersDefaultCellStyle;
        public static DataGridViewCellStyle DataGridDefaultCellStyle;
        public static DataGridViewCellStyle DataGridAlternatingRowsDefaultCellStyle;
    }
}
