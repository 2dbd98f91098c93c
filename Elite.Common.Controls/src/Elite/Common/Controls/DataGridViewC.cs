/*
 * Extends DataGridView with gradient-painted column headers, default styles taken from
 * UIDefaultStyle, and an optional multi-column sort used when CustomerSort is true. In that mode
 * built-in sorting is turned off. A left click on a header adds that column to _SortColumn as
 * ascending or flips its direction, and another button removes it. DoCustomerSort then writes the
 * joined conditions into the bound DataTable's DefaultView.Sort. _SortColumn is shared state keyed
 * by DataPropertyName; its order sets sort priority, and it holds at most five ColumnAttribute
 * entries. Header texts carry an arrow while a column is sorted and get their saved original text
 * back when it leaves the sort.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Data;
using System.ComponentModel;

namespace Elite.Common.Controls
{
    /// <summary>
    /// 带自定义排序的列表
    /// </summary>
    public class DataGridViewC : System.Windows.Forms.DataGridView
    {

        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _headerborderColor = System.Drawing.Color.FromArgb(117, 164, 184);

        /// <summary>
        /// Grid line colour; it is applied to GridColor again each time a data cell is painted.
        /// </summary>
        private Color _gridborderColor = System.Drawing.Color.FromArgb(205, 231, 246);

        private DataTable _dtSyscolumndetails = null;

        private string _sControlName = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 列头边框颜色
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color HeaderborderColor
        {
            get
            {
                return _headerborderColor;

            }
            set
            {
                _headerborderColor = value;

            }
        }


        /// <summary>
        /// When true, columns are made not sortable and header clicks drive the custom sort
        /// instead.
        /// </summary>
        private bool _customerSort = false;

        /// <summary>
        /// 自定义排序方式
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("自定义项目")]
        [Description("开启自定义排序")]
        public bool CustomerSort
        {
            get { return _customerSort; }
            set
            {
                _customerSort = value;
                // Existing columns are switched here; columns added later get the mode in
                // OnColumnAdded.
                ColumnSortable();

            }
        }
        /// <summary>
        /// 表格线颜色
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color GridborderColor
        {
            get
            {
                return _gridborderColor;

            }
            set
            {
                _gridborderColor = value;

            }
        }

        /// <summary>
        /// Sort columns in priority order, keyed by DataPropertyName with ColumnAttribute values.
        /// </summary>
        private OrderedDictionary _SortColumn = new OrderedDictionary();
        /// <summary>
        /// 用户自定义排序条件字符串表示
        /// </summary>
        public string CustomerSortConditions
        {
            get
            {
                // Joins each entry's OrderBy in priority order. Example: Name ascending, then Age
                // descending, gives "Name ASC , Age DESC"; with no entries the result is empty.
                string sOrder = string.Empty;
                for (int i = 0; i < _SortColumn.Count; i++)
                {
                    
                    ColumnAttribute cAttribute = _SortColumn[i] as ColumnAttribute;
                    if (i == 0)
                    {
                        sOrder = cAttribute.OrderBy;
                    }
                    else
                    {
                        sOrder += " , " + cAttribute.OrderBy;
                    }
                }
                return sOrder;
            }
        }
        /// <summary>
        /// 用户设定排序条件
        /// </summary>
        public OrderedDictionary CustomerConditionsCollections
        {

            get
            {
                // Returns clones in a new dictionary, so callers can change the result without
                // touching the grid's own sort state.
                OrderedDictionary lstCAttributes = new OrderedDictionary();
                for (int i = 0; i < _SortColumn.Count; i++)
                {
                    ColumnAttribute cAttribute = _SortColumn[i] as ColumnAttribute;
                    lstCAttributes.Add(cAttribute.DataPropertyName, cAttribute.Clone());
                }
                return lstCAttributes;
            }
            set
            {
                // Stores the given dictionary itself; other members read its entries as
                // ColumnAttribute values keyed by DataPropertyName, so it must have that shape.
                _SortColumn = value;
            }

        }
        /// <summary>
        /// 渐变颜色
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("列表头渐变开始颜色")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DataGridColorStart { get; set; }
        [Browsable(true)]
        [Category("Appearance")]
        [Description("列表头渐变结束颜色")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DataGridColorEnd { get; set; }

        public DataTable dtSyscolumndetails
        {
            get
            {
                return _dtSyscolumndetails;
            }
            set
            {
                _dtSyscolumndetails = value;
            }
        }

        public string sControlName
        {
            get
            {
                return _sControlName;
            }
            set
            {
                _sControlName = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DataGridViewC()
        {

            InitializeComponent();
            // Columns come only from those defined on the grid, not from the data source's fields.
            AutoGenerateColumns = false;
            DataGridColorStart = UIDefaultStyle.DataGridColorStart;
            DataGridColorEnd = UIDefaultStyle.DataGridColorEnd;
            HeaderborderColor = UIDefaultStyle.HeaderborderColor;
            GridborderColor = UIDefaultStyle.GridborderColor;
            
            this.GridColor = _gridborderColor;
            // Runs after InitializeComponent, so any non-null styles from UIDefaultStyle replace
            // the alternating style set there.
            LoadCellStyle();

            //双缓冲
            this.DoubleBuffered = true;
            //禁用行大小改变
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            
            this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(103, 151, 195);
        }

        private void LoadCellStyle()
        {
            // Each shared style is assigned only when it is non-null; otherwise the grid keeps its
            // current style.
            if (UIDefaultStyle.DataGridColumnHeadersDefaultCellStyle != null)
            {
                this.ColumnHeadersDefaultCellStyle = UIDefaultStyle.DataGridColumnHeadersDefaultCellStyle;
            }
            if (UIDefaultStyle.DataGridDefaultCellStyle != null)
            {
                this.RowsDefaultCellStyle = UIDefaultStyle.DataGridDefaultCellStyle;
            }
            if (UIDefaultStyle.DataGridAlternatingRowsDefaultCellStyle != null)
            {
                this.AlternatingRowsDefaultCellStyle = UIDefaultStyle.DataGridAlternatingRowsDefaultCellStyle;
            }
        }
        #region 列添加事件
        /// <summary>
        /// 列添加事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            //添加列控制排序方式
            if (CustomerSort)
            {
                // Keeps columns added after CustomerSort was turned on from using the built-in
                // click sort.
                e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            base.OnColumnAdded(e);
        }
        #endregion
        #region 单击列标题
        /// <summary>
        /// 列标题单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Every early return still passes through the finally block, so the base handler and
            // the HeaderMouseClick event run in all cases.
            try
            {
                //排除非用户方式排序情况
                if (!this.CustomerSort) return;
                DataGridViewColumn dgvColumn = this.Columns[e.ColumnIndex];
                string sKey = dgvColumn.DataPropertyName;
                // Columns without a DataPropertyName have no field to sort by and are ignored.
                if (sKey == "") return;
                //根据按键方式处理排序
                if (e.Button == MouseButtons.Left)
                {
                    //已经保护方式控制
                    if (_SortColumn.Contains(sKey))
                    {
                        ColumnAttribute columnAttribute = _SortColumn[sKey] as ColumnAttribute;
                        // A left click on a sorted column flips its direction and updates both the
                        // sort condition and the arrow in the header.
                        if (columnAttribute.SortDirection == SortOrder.Ascending)
                        {
                            columnAttribute.SortDirection = SortOrder.Descending;
                            columnAttribute.OrderBy = columnAttribute.DataPropertyName + " DESC";
                            dgvColumn.HeaderText = columnAttribute.DescHeaderText;
                        }
                        else
                        {
                            columnAttribute.SortDirection = SortOrder.Ascending;
                            columnAttribute.OrderBy = columnAttribute.DataPropertyName + " ASC";
                            dgvColumn.HeaderText = columnAttribute.AscHeaderText;
                        }
                    }
                    else
                    {

                        // A left click on a new column: at five entries, the oldest (highest
                        // priority) entry is dropped and its original header restored, then the
                        // new column is appended as ascending. Example: after A, B, C, D and E,
                        // clicking F leaves B, C, D, E, F, with F last in priority.
                        int iCount = _SortColumn.Count;
                        ColumnAttribute columnAttribute;
                        if (iCount == 5)
                        {
                            ColumnAttribute cAttribute = (_SortColumn[0]) as ColumnAttribute;
                            this.Columns[cAttribute.ColumnName].HeaderText = cAttribute.HeaderText;

                            _SortColumn.RemoveAt(0);
                        }
                        columnAttribute = AddColumnAttribute(dgvColumn);
                        _SortColumn.Add(sKey, columnAttribute);
                        dgvColumn.HeaderText = columnAttribute.AscHeaderText;
                    }

                }
                else
                {
                    // Any other button removes the column from the sort and restores its header.
                    if (_SortColumn.Contains(sKey))
                    {
                        ColumnAttribute cAttribute = (_SortColumn[sKey]) as ColumnAttribute;
                        dgvColumn.HeaderText = cAttribute.HeaderText;
                        _SortColumn.Remove(sKey);
                        DataTable dtSource = this.DataSource as DataTable;
                        // Resets the view here when the last column is removed, since
                        // DoCustomerSort returns early on an empty list and would leave the old
                        // sort in place.
                        if (_SortColumn.Count < 1 && dtSource != null) dtSource.DefaultView.Sort = string.Empty;
                    }
                }
                // Applies the combined sort again after any change.
                DoCustomerSort();
            }
            catch
            {
                throw;
            }
            finally
            {
                base.OnColumnHeaderMouseClick(e);
            }
        }
        #endregion
        #region 添加列属性
        /// <summary>
        /// 添加列属性
        /// </summary>
        /// <param name="dgvColumn"></param>
        /// <returns></returns>
        private ColumnAttribute AddColumnAttribute(DataGridViewColumn dgvColumn)
        {
            // Records the header text before the arrow is added so it can be restored later; a new
            // entry always starts as ascending.
            ColumnAttribute columnAttribute = new ColumnAttribute();
            columnAttribute.ColumnName = dgvColumn.Name;
            columnAttribute.DataPropertyName = dgvColumn.DataPropertyName;
            columnAttribute.HeaderText = dgvColumn.HeaderText;
            columnAttribute.OrderBy = dgvColumn.DataPropertyName + " ASC";
            columnAttribute.SortDirection = SortOrder.Ascending;
            columnAttribute.AscHeaderText = dgvColumn.HeaderText + "↑";
            columnAttribute.DescHeaderText = dgvColumn.HeaderText + "↓";
            return columnAttribute;
        }
        #endregion
        #region 排序方式指定
        /// <summary>
        /// 排序方式指定
        /// </summary>
        private void ColumnSortable()
        {
            // With custom sort on, built-in sorting is turned off for every column; turning it off
            // sets every column back to Automatic.
            if (this.ColumnCount < 1) return;
            for (int i = 0; i < Columns.Count; ++i)
            {
                Columns[i].SortMode = (_customerSort ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic);
            }
        }
        #endregion
        #region 数据绑定改变
        /// <summary>
        /// 用户进行排序
        /// </summary>
        private void DoCustomerSort()
        {
            // Only DataTable sources are sorted, by setting the sort on their DefaultView, which
            // is the view a grid bound to the table displays.
            if (this.DataSource == null || this._SortColumn.Count < 1) return;
            string sOrder = CustomerSortConditions;
            DataTable dTable = this.DataSource as DataTable;
            if (dTable == null || sOrder == "") return;
            DataView dv = dTable.DefaultView;
            dv.Sort = sOrder;
        }
        /// <summary>
        /// 清空排序条件
        /// </summary>
        public void CleanCustomerSortConditions()
        {
            // Restores each sorted column's original header and empties the list; DefaultView.Sort
            // on the bound table is left as it is.
            for (int i = 0; i < _SortColumn.Count; i++)
            {
                ColumnAttribute cAttribute = (_SortColumn[i]) as ColumnAttribute;
                this.Columns[cAttribute.ColumnName].HeaderText = cAttribute.HeaderText;
            }
            _SortColumn.Clear();
        }
        /// <summary>
        /// 列移除处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            //排除
            if (CustomerSort)
            {
                string sKey = e.Column.DataPropertyName;
                // Drops the removed column from the sort list so later sort strings do not name
                // it.
                if (!string.IsNullOrEmpty(sKey) && _SortColumn.Contains(sKey)) _SortColumn.Remove(sKey);
            }
            base.OnColumnRemoved(e);
        }
        /// <summary>
        /// 列表中了改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDataSourceChanged(EventArgs e)
        {

            //自定义排序方式进行
            if (CustomerSort)
            {
                // A newly bound table gets the current sort conditions applied.
                DoCustomerSort();
            }
            base.OnDataSourceChanged(e);
        }
        /// <summary>
        /// 绑定完成处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            //自定义方式排序
            if (CustomerSort)
            {
                // Puts the arrow back on each sorted column's header after binding, chosen by that
                // column's direction.
                for (int i = 0; i < _SortColumn.Count; i++)
                {
                    ColumnAttribute cAttribute = (_SortColumn[i]) as ColumnAttribute;
                    if (cAttribute.SortDirection == SortOrder.Ascending) Columns[cAttribute.ColumnName].HeaderText = cAttribute.AscHeaderText;
                    else Columns[cAttribute.ColumnName].HeaderText = cAttribute.DescHeaderText;
                }
            }
            base.OnDataBindingComplete(e);
        }

        #endregion
        const string ASC = "↑";
        const string DESC = "↓";
        /// <summary>
        /// 画头 控制渐变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the column header row; those cells are painted here instead of by the
            // base class.
            if (e.RowIndex == -1)
            {
                bool bHover = e.CellBounds.Contains(this.PointToClient(Cursor.Position));

                #region  鼠标移过和正常状况下 设置的颜色
                LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, DataGridColorStart, DataGridColorEnd, LinearGradientMode.Vertical);
                #endregion
                using (brush)
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);

                    // Each header gets a one-pixel border; from the second column on, the border
                    // starts one pixel to the left so it overlaps the previous header's right edge
                    // instead of doubling the line.
                    Rectangle rectangle = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                    if (e.ColumnIndex > 0)
                    {
                        rectangle = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 1);
                    }
                    Pen pen = new Pen(_headerborderColor);
                    e.Graphics.DrawRectangle(pen, rectangle);
                }
                // Draws the header text and glyphs over the gradient, and Handled stops the
                // default painting from covering it.
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else
            {
                // Data cells apply the grid colour again and, when a style is set, reload the
                // shared styles on every paint before the base painting.
                this.GridColor = _gridborderColor;
                if (this.AlternatingRowsDefaultCellStyle != null || this.DefaultCellStyle != null)
                    LoadCellStyle();
                base.OnCellPainting(e);
            }
        }



        const int SB_LINEUP = 0, SB_LINEDOWN = 1, WM_VSCROLL = 0x115;
        private bool m_HandlingOnScrollEvent = false;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container if one was created, then lets the base grid release
            // its resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that runs first in the constructor: light alternating rows, no row
        /// headers and 23-pixel rows, wrapped in BeginInit/EndInit and a suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            alternatingCellStyle.BackColor = Color.FromArgb(236, 242, 248);
            this.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.BackgroundColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.ImeMode = ImeMode.NoControl;
            this.RowHeadersVisible = false;
            this.RowTemplate.Height = 23;
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// 此类用来保存Column的相关属性
    /// </summary>
    public class ColumnAttribute : ICloneable
    {
        /// <summary>
        /// 绑定的对象名------即为datatable的字段名
        /// </summary>
        public String DataPropertyName { get; set; }
        /// <summary>
        /// 列标题名称
        /// </summary>
        public String HeaderText { get; set; }
        /// <summary>
        /// 列名称
        /// </summary>
        public String ColumnName { get; set; }
        /// <summary>
        /// 排序条件
        /// </summary>
        public string OrderBy { get; set; }
        /// <summary>
        /// 列的排序状态
        /// </summary>
        public SortOrder SortDirection { get; set; }
        /// <summary>
        /// 排序状态为ascending的列标题
        /// </summary>
        public string AscHeaderText { get; set; }
        /// <summary>
        /// 排序状态为Descending的列标题
        /// </summary>
        public string DescHeaderText { get; set; }

        /// <summary>
        /// 复制当前对象
        /// </summary>
        /// <returns></returns>
        public ColumnAttribute Clone()
        {
            // MemberwiseClone gives a shallow copy; every member is a string or an enum, so the
            // copy can be changed without affecting the original.
            return (ColumnAttribute)this.MemberwiseClone();
        }

        /// <summary>
        /// 复制当前对象
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            // The ICloneable form returns the same typed copy.
            return Clone();
        }
    }
}
