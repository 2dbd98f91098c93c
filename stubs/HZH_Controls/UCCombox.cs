// Stand-in for HZH_Controls: UCCombox, a drop-down list over a ComboBox. Source holds key/text
// pairs (the texts are listed; items added to Source after it is set show up at the next selection
// or drop-down); SelectedIndex/SelectedValue (the key)/TextValue (the text) select an item and
// SelectedChangedEvent reports a change. Other style values are kept only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCCombox : UserControl
    {
        private readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private List<KeyValuePair<string, string>> source;
        private bool filling;

        public event EventHandler SelectedChangedEvent;

        public UCCombox()
        {
            Controls.Add(box);
            box.DropDown += (s, e) => Fill();
            box.SelectedIndexChanged += (s, e) => { if (!filling) SelectedChangedEvent?.Invoke(this, e); };
        }

        public Color BackColorExt { get; set; }
        public int ConerRadius { get; set; }
        public int DropPanelHeight { get; set; }
        public bool IsRadius { get; set; }
        public bool IsShowRect { get; set; }
        public int ItemWidth { get; set; }
        public Color RectColor { get; set; }
        public int RectWidth { get; set; }
        public Color TriangleColor { get; set; }
        public Color FillColor { get => box.BackColor; set => box.BackColor = value; }
        public ComboBoxStyle BoxStyle { get => box.DropDownStyle; set => box.DropDownStyle = value; }

        public List<KeyValuePair<string, string>> Source { get => source; set { source = value; Fill(); } }

        public int SelectedIndex { get => box.SelectedIndex; set { Fill(); box.SelectedIndex = value < box.Items.Count ? value : -1; } }

        public string SelectedValue
        {
            get => box.SelectedIndex >= 0 && source != null ? source[box.SelectedIndex].Key : "";
            set { Fill(); SelectedIndex = source?.FindIndex(kv => kv.Key == value) ?? -1; }
        }

        public string TextValue
        {
            get => box.Text;
            set { Fill(); SelectedIndex = source?.FindIndex(kv => kv.Value == value) ?? -1; }
        }

        /// <summary>Lists the texts of Source again when its count differs from the list's, keeping the selection.</summary>
        private void Fill()
        {
            int count = source?.Count ?? 0;
            if (box.Items.Count == count) return;
            filling = true;
            int index = box.SelectedIndex;
            box.Items.Clear();
            if (source != null) foreach (KeyValuePair<string, string> kv in source) box.Items.Add(kv.Value);
            box.SelectedIndex = index < count ? index : -1;
            filling = false;
        }
    }
}
