/*
 * A panel for choosing the measuring channel and showing its level. The channel list is bound to a
 * drop-down from a copied key/value list, and a selection forwards the chosen key to
 * RTProcess.Instance.SetChannel. Volume moves the bar and writes the dBFS label.
 */
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Elite.galnoFen.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elite.galnoFen.App.RT
{
    public partial class UCRTChannel : UserControl
    {
        public UCRTChannel()
        {
            InitializeComponent();

        }

        //测量通道源
        List<KeyValuePair<string, string>> measureChannelSource = null;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<KeyValuePair<string, string>> MeasureChannelSource
        {
            get { return measureChannelSource; }
            set
            {
                // The value is copied so that later changes to the caller's list do not change the
                // bound data. A null value becomes an empty list and is still bound.
                measureChannelSource = Clone<KeyValuePair<string, string>>(value);
                if (measureChannelSource != null)
                {
                    // The combo box shows each pair's Value, and SelectedValue returns its Key.
                    cbMeasureChannel.DisplayMember = "Value";
                    cbMeasureChannel.ValueMember = "Key";
                    cbMeasureChannel.DataSource = measureChannelSource;
                }
            }
        }

        public static List<T> Clone<T>(Object List)
        {
            if (List == null)
                return new List<T>();
            else
            {
                List<T> source = List as List<T>;
                // Returns null when the object is not a List<T>. Otherwise it returns a new list
                // holding the same elements.
                return source == null ? null : new List<T>(source);
            }
        }

        /// <summary>
        /// 声压值
        /// </summary>
        public int Volume
        {
            set
            {
                MeasureVolumeBar.Volume = value;
                // The label text is read back from the bar after the assignment, not taken from
                // the incoming value.
                lbMeasureDb.Text = MeasureVolumeBar.Volume.ToString() + " dBFS";
            }
        }

        /// <summary>
        /// 通道选择是否可用
        /// </summary>
        public bool ChannelSelectEnabled
        {
            get { return cbMeasureChannel.Enabled; }
            set { cbMeasureChannel.Enabled = value; }
        }

        public void SetChannelIndex(int measureIndex)
        {
            if (cbMeasureChannel.Items.Count > 0)
            {
                // An index past the end falls back to the first item; with 10 items, an index of
                // 12 selects 0.
                cbMeasureChannel.SelectedIndex = measureIndex > (cbMeasureChannel.Items.Count - 1) ? 0 : measureIndex;
            }
        }

        private void cbMeasureChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMeasureChannel.SelectedValue == null) return;
            string val = cbMeasureChannel.SelectedValue.ToString();
            // The Key of the selected pair is what is passed on to SetChannel.
            RTProcess.Instance.SetChannel(val);
        }
    }
}
