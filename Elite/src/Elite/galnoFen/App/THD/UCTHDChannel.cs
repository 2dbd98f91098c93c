/*
 * Shows one THD measurement channel with a channel combo box, a volume bar and a dBFS label. A
 * list set through MeasureChannelSource is copied and bound to the combo box. Each selection
 * change passes the chosen Key to THDProcess.Instance.SetChannel. Volume updates the bar and the
 * label together.
 */
using Elite.galnoFen.App.Setting;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elite.galnoFen.App.THD {
    public partial class UCTHDChannel : UserControl {
        /// <summary>
        /// 测量通道列表
        /// </summary>
        private List<KeyValuePair<string, string>> measureChannelSource;

        public UCTHDChannel() {
            InitializeComponent();
        }

        /// <summary>
        /// 测量通道列表
        /// </summary>
        public List<KeyValuePair<string, string>> MeasureChannelSource {
            get => this.measureChannelSource;
            set {
                // Clone copies through a JSON round trip, so later edits to the caller's list
                // don't reach the combo box. A null value becomes an empty list and is still
                // bound, while a value that is not a List gives null and skips binding.
                this.measureChannelSource = Clone<KeyValuePair<string, string>>(value);
                if (this.measureChannelSource is not null) {
                    this.cbMeasureChannel.DisplayMember = "Value";
                    this.cbMeasureChannel.ValueMember = "Key";
                    this.cbMeasureChannel.DataSource = this.measureChannelSource;
                }
            }
        }

        public static List<T> Clone<T>(object List) {
            if (List == null) return new List<T>();
            if (!(List is List<T> source)) return null;
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(source));
        }

        /// <summary>
        /// 音量柱
        /// </summary>
        public int Volume {
            set {
                this.MeasureVolumeBar.Volume = value;
                // The text is read back from the bar rather than taken from value, so it shows
                // whatever the bar stores.
                lbMeasureDb.Text = this.MeasureVolumeBar.Volume.ToString() + " dBFS";
            }
        }

        public bool ChannelSelectEnabled {
            get => this.cbMeasureChannel.Enabled;
            set => this.cbMeasureChannel.Enabled = value;
        }

        /// <summary>
        /// 供选中SmartCoustic软件通道用
        /// </summary>
        /// <param name="measureIndex"></param>
        public void SetChannelIndex(int measureIndex) {
            if (this.cbMeasureChannel.Items.Count > 0) {
                // An index past the end falls back to the first item, e.g. with 3 items an index
                // of 5 selects index 0.
                this.cbMeasureChannel.SelectedIndex = measureIndex > this.cbMeasureChannel.Items.Count - 1 ? 0 : measureIndex;
            }
        }

        private void cbMeasureChannel_SelectedIndexChanged(object sender, EventArgs e) {
            // SelectedValue is the Key of the bound pair because ValueMember is "Key"; nothing is
            // sent while it is null.
            if (this.cbMeasureChannel.SelectedValue is null) return;
            var channel = this.cbMeasureChannel.SelectedValue.ToString();
            THDProcess.Instance.SetChannel(channel);
        }
    }
}
