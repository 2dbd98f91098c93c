/*
 * Holds three shared fonts of one family at small, big and large sizes behind a single static
 * instance reached through GetInstance.
 */
using System.Drawing;

namespace Elite.Common.Controls
{
    /// <summary>
    /// 可自定义的字体类
    /// </summary>
    public sealed class MyFontStyle
    {
        /// <summary>
        /// Every caller reads this one instance, so a font replaced through a setter is seen by
        /// every later reader.
        /// </summary>
        public static readonly MyFontStyle _fontSize = new MyFontStyle();

        public static MyFontStyle GetInstance
        {
            get
            {
                return _fontSize;
            }
        }

        /// <summary>
        /// Sizes are 9, 10.5 and 15 points, and the fonts are created once when the instance is
        /// built.
        /// </summary>
        private Font _Small = new Font("宋体", (float)9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private Font _Big = new Font("宋体", (float)10.5, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private Font _Large = new Font("宋体", (float)15, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));

        /// <summary>
        /// 小号字体
        /// </summary>
        public Font Small
        {
            get
            {
                return _Small;
            }
            set
            {
                _Small = value;
            }
        }

        /// <summary>
        /// 大号字体
        /// </summary>
        public Font Big
        {
            get
            {
                return _Big;
            }
            set
            {
                _Big = value;
            }
        }

        /// <summary>
        /// 巨大 字体
        /// </summary>
        public Font Large
        {
            get
            {
                return _Large;
            }
            set
            {
                _Large = value;
            }
        }
    }
}
