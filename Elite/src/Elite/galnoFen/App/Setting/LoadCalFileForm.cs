/*
 * Manages a library of calibration files, held as a map from display name (file name without
 * extension) to full path and mirrored by the list box items. The caller fills the map with
 * ShowLoadFile and reads it back with GetListLoadFile. Local import checks the file with
 * CheckCalFile, then copies it into the Calibration folder. Server import takes the downloaded
 * path and checks it the same way. Hovering over a row selects it and places a delete icon on it,
 * and a drag on the title bar moves the borderless form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.Properties;
using Elite.galnoFen.Business;
using Sunny.UI.Win32;

namespace Elite.galnoFen.App.Setting
{
    public partial class LoadCalFileForm : Form
    {
        #region 所有变量

        /// <summary>
        /// Holds the negated cursor offset inside the form, so adding it to the screen cursor
        /// position gives the form's new Location; both drag handler pairs share it.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标记鼠标是否左键按下
        /// <summary>
        /// Keys are names without extension, values are full paths; Hashtable.Add throws on a
        /// duplicate key, so imports check the list items first.
        /// </summary>
        private Hashtable m_listFile = new Hashtable();
        #endregion
        #region 所有事件

        //初始化
        public LoadCalFileForm()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
        }


        private void tableClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //鼠标移到关闭按钮区域变色
        private void tableClose_MouseHover(object sender, EventArgs e)
        {
            this.tableClose.BackColor = System.Drawing.Color.FromArgb(28, 255, 255, 255);
        }

        //鼠标离开恢复原来的颜色
        private void tableClose_MouseLeave(object sender, EventArgs e)
        {
            // Restores the same green that the designer gives tableHead.
            this.tableClose.BackColor = System.Drawing.Color.FromArgb(50, 196, 150);
        }

        //鼠标按下
        private void lbTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The label sits 12 px into the header, so its X is subtracted to get a
                // form-relative offset: a click at e.X=10 gives mouseOff.X=-22, and a cursor at
                // screen X 500 puts the form at 478.
                mouseOff = new Point(-e.X - lbTitle.Location.X, -e.Y);//得到变量的值
                leftFlag = true;//点击左键按下时标注为true;    
            }
        }

        //鼠标左键按下时移动lable标签
        private void lbTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // MousePosition is in screen coordinates, which is what Location expects for a
                // top-level form.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);//设置移动后的位置
                Location = mouseSet;
            }
        }

        //松开关闭 移动效果
        private void lbTitle_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        //鼠标按下时 相当于标题栏效果
        private void tableHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The header starts at the form origin, so e.X and e.Y are already form-relative.
                mouseOff = new Point(-e.X, -e.Y);//得到变量的值
                leftFlag = true;//点击左键按下时标注为true;    
            }
        }

        //tablelayout总体随lable 移动
        private void tableHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);//设置移动后的位置
                Location = mouseSet;
            }
        }

        //标题栏的效果，鼠标释放后
        private void tableHead_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void btnLoadFile_Click(object sender, EventArgs e)
        {
            FileDialog dialog = new System.Windows.Forms.OpenFileDialog();

            var directoryPath = Application.StartupPath + Directory.GetCurrentDirectory();
            dialog.InitialDirectory = directoryPath;

            dialog.Filter = "校准文件(*.txt)|*.txt";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string strName = Path.GetFileNameWithoutExtension(dialog.FileName);
                // Duplicates are compared by name without extension, so a.txt in two folders
                // counts as the same file.
                foreach (string item in listLoadFile.Items)
                {
                    if (item == strName)
                    {
                        MessageForm.Show("文件名称不能相同！", false);
                        return;
                    }
                }
                string strInfo;
                // CheckCalFile reports its result in strInfo whether or not it succeeds, so the
                // message is shown on both paths.
                bool calResult = CalibrationProcess.Instance.CheckCalFile(dialog.FileName,out strInfo);
                if (!calResult)
                {
                    MessageForm.Show(strInfo,false);
                    return;
                }
                //提示日志信息
                MessageForm.Show(strInfo, false);

                string strFile = Path.GetFileName(dialog.FileName);
                string path = GlobalConfig.instance.CapturePath + "\\Calibration\\" + strFile;
                try
                {
                    // File.Copy does not overwrite; any exception here shows one message and
                    // returns before the map or list changes.
                    File.Copy(dialog.FileName, path);//拷贝，自定义文件名
                }
                catch (Exception)
                { 
                    MessageForm.Show("文件已存在！", false);
                    return;
                }

                // The map stores the copied path, not the file the user picked.
                m_listFile.Add(strName, path);
                listLoadFile.Items.Add(strName);
            }
        }

        //用于加载数据
        public void ShowLoadFile(Hashtable table)
        {
            // Entries are appended to what is already held; a key already in m_listFile makes Add
            // throw.
            foreach (string item in table.Keys)
            {
                string value = (string)table[item];
                m_listFile.Add(item, value);
                listLoadFile.Items.Add(item);
            }
        }

        //显示所有数据
        public Hashtable GetListLoadFile()
        {
            // Returns the field itself, so the caller sees later additions and deletions.
            return m_listFile;
        }

        private void listLoadFile_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void LoadCalFileForm_Load(object sender, EventArgs e)
        {
            // btnDelete is a child of the list box, and BringToFront keeps it drawn above the
            // items.
            this.btnDelete.BringToFront();
            //默认不显示
            this.btnDelete.Visible = false;
        }

        //做鼠标是否移到该区域，以及listbox的光标按钮
        private void listLoadFile_MouseMove(object sender, MouseEventArgs e)
        {
            // Removing the handler before adding it keeps a single subscription even though this
            // runs on every mouse move.
            this.listLoadFile.ListBox.MouseWheel -= new MouseEventHandler(listLoadFile_Scroll);
            this.listLoadFile.ListBox.MouseWheel += new MouseEventHandler(listLoadFile_Scroll);
            // IndexFromPoint gives -1 over empty space below the last row.
            int index = this.listLoadFile.IndexFromPoint(e.Location);
            if (index < 0)
            {
                this.listLoadFile.SelectedIndex = -1;
                btnDelete.Visible = false;
                return;
            }
            // Selection follows the cursor, and the delete click relies on it. The icon's row is
            // e.Y/30 (30 is ItemHeight): e.Y=75 gives row 2 and top (30-18)/2+2*30=66, with X
            // 24+392-80=336.
            this.listLoadFile.SelectedIndex = index;

            //鼠标当前位置
            int y = e.Y;

            //y除以单挑选项的高度至下取整（0-9）*单挑选项的高度
            int x = y / 30;
            //可用在所有mousemove的地方
            btnDelete.Location = new Point(listLoadFile.Location.X + listLoadFile.Width-80, (listLoadFile.ItemHeight- btnDelete.Height) / 2+x* listLoadFile.ItemHeight);
            btnDelete.Parent = listLoadFile;
            btnDelete.Visible = true;
            Console.WriteLine(string.Format("选中序号：{0}，btnDelete.Location:{1}", listLoadFile.SelectedIndex,btnDelete.Location));
        }

        //点击删除
        private void btnDelete_Click(object sender, EventArgs e)
        {
            FormMessage form = new FormMessage("", "确定要退出程序么?");
            form.ShowDialog();

            if (!form.IsAccessible) return;     //立即返回,必须点击OK的键
            // The key is read before the item is removed, because removal clears SelectedItem.
            string key = listLoadFile.SelectedItem.ToString();
            //移除需要删除的
            listLoadFile.Items.Remove(listLoadFile.SelectedItem);
            //添加判断
            if (m_listFile.Contains(key))
            {
                //移除已经删除的文件
                string strPath = (string)m_listFile[key];
                // The file on disk is deleted only when the name is mapped and the path exists;
                // for server imports this is the downloaded file itself.
                if (File.Exists(strPath))
                {
                    File.Delete(strPath);
                }
                m_listFile.Remove(key);
            }
        }

        private void btnLoadFileFromServer_Click(object sender, EventArgs e)
        {
            LoadCalFileFromServer formLoad = new LoadCalFileFromServer();
            //打开文件下载界面
            if (formLoad.ShowDialog() ==DialogResult.OK)
			{
                // Unlike local import, the downloaded file is not copied into the Calibration
                // folder.
                string filePath = formLoad.GetDownLoadFile();

                string strName = Path.GetFileNameWithoutExtension(filePath);
                foreach (string item in listLoadFile.Items)
                {
                    if (item == strName)
                    {
                        // A duplicate name returns without any message here.
                        return;
                    }
                }
                string strInfo;
                bool calResult = CalibrationProcess.Instance.CheckCalFile(filePath, out strInfo);
                if (!calResult)
                {
                    MessageForm.Show(strInfo, false);
                    return;
                }
                //提示日志信息
                MessageForm.Show(strInfo, false);
                m_listFile.Add(strName, filePath);
                listLoadFile.Items.Add(strName);
            }
        }

        //清除显示行乱问题
        private void listLoadFile_Scroll(object sender, MouseEventArgs e)
        {
            // Scrolling moves the rows away from the icon's cursor-based position, so the
            // selection is cleared and the icon hidden until the next mouse move.
            this.listLoadFile.SelectedIndex = -1;
            btnDelete.Visible = false;
        }
        #endregion
    }
}
