/*
 * A label that works as a read-only drop-down picker: clicking it opens a borderless grid of
 * key/value pairs below it, and picking a row puts that row's key into the label's text. BindList
 * loads the pairs into a DataTable that backs the grid, and BindValue maps between the shown key
 * and its value through that same table. The constructor builds the grid, its host and the
 * drop-down once, and every member shares them. The drop-down's Tag records whether it is open, so
 * each click toggles it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elite.Common.Controls
{
    public class LabelBase : Label
    {
        public delegate void LableSelectedTextChanged();
        [EditorBrowsable(EditorBrowsableState.Always), Browsable(true)]
        public event LableSelectedTextChanged SelectedTextChangedEvent;
        /// <summary>
        /// Raises SelectedTextChangedEvent when a handler is attached; both grid click handlers
        /// call it, even when no row was current.
        /// </summary>
        protected virtual void CheckShowOnScreenEvent()
        {
            if (SelectedTextChangedEvent != null)
                SelectedTextChangedEvent();
        }
        /// <summary>
        /// The getter always reports false while the setter still reaches the base, so the
        /// constructor's self-assignment writes false into the base property.
        /// </summary>
        public override bool AutoSize
        {
            get
            {
                return false;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        /// <summary>
        /// Returns the BindValue of the first table row whose BindKey equals Text, or an empty
        /// string when the grid, its DataTable or a match is missing. Single quotes are doubled for
        /// the Select filter, so Text a'b becomes BindKey='a''b'.
        /// </summary>
        public string BindValue
        {
            get 
            {
                if (ControlHost.Control == null)
                    return string.Empty;
                DataGridView dgv = ControlHost.Control as DataGridView;
                if (dgv == null)
                    return string.Empty;
                if (dgv.DataSource == null)
                    return string.Empty;
                DataTable dt = dgv.DataSource as DataTable;
                if (dt == null)
                    return string.Empty;
                DataRow[] rows = dt.Select("BindKey='" + this.Text.Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    return rows[0]["BindValue"].ToString();
                }
                return string.Empty;
            }
            // The reverse lookup takes the first row whose BindValue matches the assigned value
            // and sets Text to its key; with no match, Text stays as it was.
            set 
            {
                DataGridView dgv = ControlHost.Control as DataGridView;
                if (dgv.DataSource == null)
                    return;
                DataTable dt = dgv.DataSource as DataTable;
                DataRow[] rows = dt.Select("BindValue='" + value.ToString().Replace("'", "''") + "'");
                if (rows.Length > 0)
                {
                    this.Text = rows[0]["BindKey"].ToString();
                }
            }
        }
        public LabelBase()
        {
            this.AutoSize = this.AutoSize;
            this.Font = UIDefaultStyle.FormFont;
            this.Image = UIDefaultStyle.LabelImage;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Only a BindKey column is added and columns are not generated, so the table's
            // BindValue column never shows in the list.
            DataGridView dgv = new DataGridView();
            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersVisible = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.GridColor = Color.White;
            dgv.Font = UIDefaultStyle.FormFont;
            dgv.BackgroundColor = Color.White;
            dgv.BorderStyle = BorderStyle.None;
            dgv.Margin = new Padding(0, 0, 0, 0);
            dgv.AutoSize = false;
            dgv.BorderStyle = BorderStyle.None;
            dgv.ReadOnly = true;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            Form form = new Form();
            form.Controls.Add(dgv);
            form.SuspendLayout();
            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
            textColumn.Name = "BindKey";
            textColumn.DataPropertyName = "BindKey";
            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns.Add(textColumn);
            dgv.CellClick += new DataGridViewCellEventHandler(dgv_CellClick);
            dgv.CellDoubleClick += new DataGridViewCellEventHandler(dgv_CellDoubleClick);
            dgv.CellMouseMove += new DataGridViewCellMouseEventHandler(dgv_CellMouseMove);
            dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgv_DataBindingComplete);
            dgv.Dock = DockStyle.Fill;
            // The grid lives inside this host, which is the drop-down's only item; the other
            // members reach the grid through ControlHost.Control.
            ControlHost = new ToolStripControlHost(dgv);
            ControlHost.AutoSize = false;
            dropDown = new ToolStripDropDown();
            dropDown.Width = this.Width;
            dropDown.Height = this.Height;
            dropDown.Items.Add(ControlHost);
        }
        /// <summary>
        /// Shrinks every row by 5 pixels once binding ends, for example from 22 to 17, which also
        /// lowers the height that ShowDropDown computes.
        /// </summary>
        void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Height -= 5;
            }
        }

        /// <summary>
        /// Selecting the row under the pointer gives a hover highlight; header cells report index
        /// -1 and are skipped.
        /// </summary>
        void dgv_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dgv.Rows[e.RowIndex].Selected = true;
            }
        }
        /// <summary>
        /// Puts the current row's key into Text, hides the list and clears Tag so the next click
        /// reopens it, then raises the selection event.
        /// </summary>
        void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentRow != null)
            {
                this.Text = dgv.CurrentRow.Cells["BindKey"].Value.ToString();
                dropDown.Visible = false;
                dropDown.Tag = null;
            }
            CheckShowOnScreenEvent();
        }
        /// <summary>
        /// Takes the same steps as the double-click handler, so a single click already picks a row.
        /// </summary>
        void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.CurrentRow != null)
            {
                this.Text = dgv.CurrentRow.Cells["BindKey"].Value.ToString();
                dropDown.Visible = false;
                dropDown.Tag = null;
            }
            CheckShowOnScreenEvent();
        }

        protected override void OnClick(EventArgs e)
        {
            ShowDropDown();
        }

        /// <summary>
        /// Every element must be a DictionaryEntry, or the foreach cast throws; the first entry's
        /// key becomes the initial Text. A null list clears the grid's data source instead.
        /// </summary>
        public void BindList(ArrayList arrList)
        {
            DataGridView dgv = ControlHost.Control as DataGridView;
            if (arrList != null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("BindKey");
                dt.Columns.Add("BindValue");
                bool bInit = false;
                foreach (DictionaryEntry item in arrList)
                {
                    DataRow row = dt.NewRow();
                    row["BindKey"] = item.Key;
                    row["BindValue"] = item.Value;
                    dt.Rows.Add(row);
                    if (!bInit)
                    {
                        this.Text = item.Key.ToString();
                        bInit = true;
                    }
                }
                dgv.DataSource = dt;
            }
            else
            {
                dgv.DataSource = arrList;
            }
        }

        /// <summary>
        /// Tag is true while the list is open and null while it is closed, so calls alternate
        /// between hiding and showing. When showing, the host gets the label width plus 4 and the
        /// summed row heights plus 3, so three 17-pixel rows give a height of 54, and the list
        /// opens just below the label.
        /// </summary>
        private void ShowDropDown()
        {
            if (dropDown != null)
            {
                if (dropDown.Tag != null && bool.Parse(dropDown.Tag.ToString()))
                {
                    dropDown.Visible = false;
                    dropDown.Tag = null;
                }
                else
                {
                    DataGridView dgv = ControlHost.Control as DataGridView;
                    int dgvh = 0;
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        dgvh += row.Height;
                    }
                    ControlHost.Size = new Size(this.Width + 4, dgvh + 3);
                    dropDown.Show(this, 0, this.Height);
                    dropDown.Visible = true;
                    dropDown.Tag = true;
                }
            }
        }
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        ToolStripDropDown dropDown;
        ToolStripControlHost ControlHost;
        /// <summary>
        /// Left-button down and double-click messages toggle the list and are not passed to the
        /// base label; all other messages go through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                ShowDropDown();
            }
            else
                base.WndProc(ref m);
        }
        /// <summary>
        /// Both fields are nulled after disposal, so ShowDropDown's null check skips a disposed
        /// drop-down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (ControlHost != null)
                {
                    ControlHost.Dispose();
                    ControlHost = null;
                }
                if (dropDown != null)
                {
                    dropDown.Dispose();
                    dropDown = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reports every command key as handled with no base processing, so this control consumes
        /// such keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return true;
        }

    }

}
