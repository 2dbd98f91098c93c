/*
 * A drop-down picker of series. AddSerie and ClearSerie only edit an in-memory list. Clicking the
 * arrow rebuilds the ListView from that list, gives each entry a generated 16×16 icon, resizes the
 * control to fit and shows the first entry as current. Clicking another row moves it to the top,
 * highlights it, updates the caption and raises MySelectedChange with its Code. MinWindow shrinks
 * the control back to the size captured at its first Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Common;

namespace Elite.galnoFen.App.UCControl
{
    public partial class UCSeriesList : UserControl
    {
        private List<SerieInfo> SerieInfos;//系列信息

        /// <summary>
        /// 系列选择发生改变
        /// </summary>
        public event EventHandler MySelectedChange;

        public event EventHandler MyDropDown;

        public UCSeriesList()
        {
            InitializeComponent();
            SerieInfos = new List<SerieInfo>();
        }

        /// <summary>
        /// Compares the handle with this control and its direct children only, not deeper
        /// descendants. Reading Handle creates a control's window handle if it does not exist yet.
        /// </summary>
        public bool IsEventCreatedByMe(IntPtr hwnd)
        {
            if (this.Handle == hwnd)
                return true;
            else
            {
                foreach (Control con in this.Controls)
                {
                    if (con.Handle == hwnd)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Captured once at the first Load. Before that it is empty, so MinWindow would set the
        /// size to 0×0.
        /// </summary>
        private Size MiniSize = Size.Empty;

        public void MinWindow()
        {
            this.Size = MiniSize;
        }

        public void AddSerie(string sName, string sCode, Color color, bool IsCapture)
        {
            SerieInfos.Add(new SerieInfo() { Color = color, Name = sName, Code = sCode,IsCapture= IsCapture });
        }

        /// <summary>
        /// 清空系列名称
        /// </summary>
        public void ClearSerie()
        {
            SerieInfos.Clear();
        }

        public void SetText(string sText)
        {
            this.lbSelected.Text = sText;
        }

        private void UCSeriesList_Load(object sender, EventArgs e)
        {
            if (MiniSize.IsEmpty)
                MiniSize = Size;
        }
        /// <summary>
        /// 获取下拉列表中的小图标
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private Image GetImage(Color color, bool IsCapture)
        {
            // Capture entries get the color as a background under the file image. Other entries
            // get a background-colored square with an anti-aliased filled circle in the series
            // color.
            Bitmap bitmap = new Bitmap(16, 16);
            Graphics g = Graphics.FromImage(bitmap);
            if (IsCapture)
            {
                g.FillRectangle(new SolidBrush(color), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                g.DrawImage(Resources.文件, 0, 0, bitmap.Width, bitmap.Height);
            }
            else
            {
                g.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(new SolidBrush(color), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }

            return bitmap;
        }

        /// <summary>
        /// MyDropDown is raised before the rebuild, with the arrow picture box as sender, so a
        /// handler can refill the list with ClearSerie and AddSerie first. Each click builds a new
        /// ImageList, and each item's ImageIndex points at the image just added. A dBOffset of 0
        /// shows as a blank third column, and Tag keeps the Code for the selection event.
        /// </summary>
        private void pbDown_Click(object sender, EventArgs e)
        {
            if (MyDropDown != null)
            {
                MyDropDown(sender, e);
            }

            lstSeries.Items.Clear();
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            lstSeries.SmallImageList = imageList;
            foreach (SerieInfo item in SerieInfos)
            {
                Image image = GetImage(item.Color, item.IsCapture);
                imageList.Images.Add(image);
                ListViewItem listItem = new ListViewItem();
                listItem.ImageIndex = imageList.Images.Count - 1;
                listItem.BackColor = Color.FromArgb(49, 52, 61);
                listItem.Text = item.Name;
                listItem.SubItems.Add(item.Name);
                listItem.SubItems.Add(item.dBOffset==0?"": item.dBOffset.ToString());
                listItem.Tag = item.Code;
                lstSeries.Items.Add(listItem);
            }

            // With no series, the previous size and caption are left unchanged.
            if (lstSeries.Items.Count == 0) return;

            lstSeries.Items[0].SubItems[0].BackColor = Color.FromArgb(113, 185, 185, 185);
            lstSeries.Items[0].SubItems[1].BackColor = Color.FromArgb(113, 185, 185, 185);

            lbSelected.Text = lstSeries.Items[0].Text;

            // Each row gets 20 px. For example, 3 series give a 60 px list and a control of
            // 164×95.
            lstSeries.Height = SerieInfos.Count * 20;
            this.Width = lstSeries.Width + 4;
            this.Height = lstSeries.Height + 35;
        }

        /// <summary>
        /// Ignored with fewer than two rows. The hit row is highlighted and the old top row is
        /// reset to the dark color, then the hit row is moved to index 0 and selected. The event is
        /// raised with lbSelected as sender and the moved row's Code from its Tag.
        /// </summary>
        private void lstSeries_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo info = lstSeries.HitTest(e.X, e.Y);

            if (lstSeries.Items.Count < 2) return;
            if (info.Item != null)
            {
                info.Item.SubItems[0].BackColor = Color.FromArgb(113, 185, 185, 185);
                info.Item.SubItems[1].BackColor = Color.FromArgb(113, 185, 185, 185);

                lstSeries.Items[0].SubItems[0].BackColor = Color.FromArgb(49, 52, 61);
                lstSeries.Items[0].SubItems[1].BackColor = Color.FromArgb(49, 52, 61);

                lstSeries.Items[0].Selected = true;
                lstSeries.Items.Remove(info.Item);
                lstSeries.Items.Insert(0, info.Item);
                lstSeries.Items[0].Selected = true;
                lstSeries.FocusedItem = lstSeries.Items[0];

                lbSelected.Text = info.Item.Text;

                if (MySelectedChange != null)
                {
                    MyEventArgs arg = new MyEventArgs();
                    arg.Param1 = lstSeries.Items[0].Tag.ToString();
                    MySelectedChange(lbSelected, arg);
                }
            }
        }

        private void lstSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

    }

    /// <summary>
    /// One picker entry. Code is what the selection event reports, and dBOffset appears in the
    /// third column only when non-zero; AddSerie leaves it at 0.
    /// </summary>
    public class SerieInfo
    {
        public int dBOffset { get; set; } = 0;

        public Color Color { get; set; }

        /// <summary>
        /// 是否显示为文件图标
        /// </summary>
        public bool IsCapture { get; set; }

        public string Name { get; set; }
        public string Code { get; set; }

        public SerieInfo()
        { }

    }
}
