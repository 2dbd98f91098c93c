/*
 * Collects the listening room's size and place, works out its volume and a per-band range of
 * acceptable reverberation time, and colours measured reverb results against that range. Edits to
 * length, width and height drive UpdateVolume, which recomputes the range and recolours the
 * results. Once Next has succeeded, it also pushes the shared SSQEAreaInfo to FormSSQE. Reverb
 * values come from a modal FormRT dialog, and the load handler restores an area already saved in
 * FormSSQE. SSQEAreaInfo and ReverbStandard are the state all handlers read and write, and each
 * path creates SSQEAreaInfo on first use.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.RT;
using Elite.galnoFen.App.SI;
using Elite.galnoFen.Business;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// 试听室评级-试听室信息
    /// </summary>
    public partial class FormSSQEArea : Form
    {
        /// <summary>
        /// Static handle to the most recently constructed instance; it is set in the constructor
        /// and reset to null on closing, so callers must null-check Instance.
        /// </summary>
        static FormSSQEArea _instance;
        public static FormSSQEArea Instance { get { return _instance; } }


        /// <summary>
        /// 试听室信息
        /// </summary>
        public SSQEAreaInfo SSQEAreaInfo = null;

        /// <summary>
        /// 试听室信息配置
        /// </summary>
        public bool IsConfigureSuccess = false;

        //颜色
        Color colorPass = Color.FromArgb(0, 255, 26);
        /// <summary>
        /// Used for results outside the range, for reverb times above 6 and for zero noise
        /// readings; colorPass marks in-range results.
        /// </summary>
        Color colorError = Color.FromArgb(255, 17, 17);

        //混响标准 [area/125 0.6 -area/125 1.0]
        float[,] ReverbStandard = { { 0.32f, 0.5f }, { 0.32f, 0.42f }, { 0.32f, 0.42f }, { 0.32f, 0.42f },
                          { 0.32f, 0.42f }, { 0.32f, 0.42f }, { 0.32f, 0.42f }, { 0.32f, 0.42f } };

        //本底噪声标准
        float[] NoiseStandard = { 65, 47, 35, 25, 19, 15, 11, 9, 8 };


        public FormSSQEArea()
        {
            InitializeComponent();
            // Registers this form as Instance only after the designer controls exist.
            _instance = this;
        }

        /// <summary>
        /// Only digits, '.', '-' and Backspace get through; setting Handled drops any other typed
        /// character. Text such as "1.2.3" or "-" can still fail to parse, which UpdateVolume and
        /// btnNext_Click handle.
        /// </summary>
        private void tbFloat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Back && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !(e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }

        //实时更新容积
        private void tbLength_TextChanged(object sender, EventArgs e)
        {
            UpdateVolume();
        }

        private void tbWidth_TextChanged(object sender, EventArgs e)
        {
            UpdateVolume();
        }

        private void tbHeight_TextChanged(object sender, EventArgs e)
        {
            UpdateVolume();
        }

        /// <summary>
        /// Each size must parse as a float, or the label shows "--" and nothing else runs, leaving
        /// the previous standard and colours in place. Zero or negative sizes are not rejected
        /// here; only btnNext_Click refuses them.
        /// </summary>
        private void UpdateVolume()
        {
            if (!float.TryParse(tbLength.Text, out float length))
            {
                lbVolume.Text = $"容积：--m³";
                return;
            }

            if (!float.TryParse(tbWidth.Text, out float width))
            {
                lbVolume.Text = $"容积：--m³";
                return;
            }

            if (!float.TryParse(tbHeight.Text, out float height))
            {
                lbVolume.Text = $"容积：--m³";
                return;
            }

            // Example: 3 × 4 × 2.5 gives 30.0 m³.
            float volume = length * width * height;
            lbVolume.Text = $"容积：{volume.ToString("f1")}m³";

            // The standard must be recomputed before recolouring, because the colouring compares
            // against the updated ReverbStandard.
            UpdateReverbStandard(volume);   //更新混响标准

            UpdateReverbResultStatus();     //更新混响结果状态

            UpdateAreaInfo();               //更新测听室信息
        }

        private void btnStartResponse_Click(object sender, EventArgs e)
        {
            //打开混响测试界面
            FormRT form = new FormRT(true);
            // Blocks until the reverb dialog closes. SSQEAreaInfo and its eight-slot Reverb array
            // are created afterwards even when no data is taken.
            form.ShowDialog();

            if (SSQEAreaInfo == null)
            {
                SSQEAreaInfo = new SSQEAreaInfo();
            }

            if (SSQEAreaInfo.Reverb == null)
            {
                SSQEAreaInfo.Reverb = new float[8];
            }

            //获取混响数据
            if (form.IsAccessible)
            {
                // The dialog's first seven t20 values fill Reverb[1..7] and its eighth goes to
                // Reverb[0], the slot shown against the 63 Hz label and standard row 0.
                var rt = form.reverbTime;
                float[] data_1 = new float[8];
                for (int i = 0; i < 7; i++)
                {
                    data_1[i] = rt.reverb[i].t20;
                    SSQEAreaInfo.Reverb[i + 1] = data_1[i];
                }
                data_1[7] = rt.reverb[7].t20;
                SSQEAreaInfo.Reverb[0] = data_1[7];

                //更新混响结果状态
                UpdateReverbResultStatus();

                //更新测听室信息
                UpdateAreaInfo();
            }
        }

        //更新混响时间结果状态
        private void UpdateReverbResultStatus()
        {
            // Nothing is coloured until SSQEAreaInfo and its Reverb array exist; Reverb needs at
            // least eight entries because indices 0 to 7 are read.
            if (SSQEAreaInfo == null)
            {
                return;
            }

            if (SSQEAreaInfo.Reverb == null)
            {
                return;
            }

            // Slot i is compared with row i of ReverbStandard: the lower bound is in column 0 and
            // the upper bound in column 1.
            SetReverbResultStatus(lbRTResult63, SSQEAreaInfo.Reverb[0], ReverbStandard[0, 0], ReverbStandard[0, 1]);
            SetReverbResultStatus(lbRTResult125, SSQEAreaInfo.Reverb[1], ReverbStandard[1, 0], ReverbStandard[1, 1]);
            SetReverbResultStatus(lbRTResult250, SSQEAreaInfo.Reverb[2], ReverbStandard[2, 0], ReverbStandard[2, 1]);
            SetReverbResultStatus(lbRTResult500, SSQEAreaInfo.Reverb[3], ReverbStandard[3, 0], ReverbStandard[3, 1]);
            SetReverbResultStatus(lbRTResult1k, SSQEAreaInfo.Reverb[4], ReverbStandard[4, 0], ReverbStandard[4, 1]);
            SetReverbResultStatus(lbRTResult2k, SSQEAreaInfo.Reverb[5], ReverbStandard[5, 0], ReverbStandard[5, 1]);
            SetReverbResultStatus(lbRTResult4k, SSQEAreaInfo.Reverb[6], ReverbStandard[6, 0], ReverbStandard[6, 1]);
            SetReverbResultStatus(lbRTResult8k, SSQEAreaInfo.Reverb[7], ReverbStandard[7, 0], ReverbStandard[7, 1]);
        }

        /// <summary>
        /// Zero means no measurement and shows a white "--"; values above 6 show a red "--". Any
        /// other value is printed with two decimals, green inside the closed range [standard1,
        /// standard2] and red otherwise; for example 0.45 against 0.30–0.47 is green and 0.50 is
        /// red.
        /// </summary>
        private void SetReverbResultStatus(Label label, float rt, float standard1, float standard2)
        {
            if (rt == 0)
            {
                label.ForeColor = Color.White;
                label.Text = "--";
            }
            else if (rt > 6)        //大于6没有结果
            {
                label.ForeColor = colorError;
                label.Text = "--";
            }
            else if (rt <= standard2 && rt >= standard1)
            {
                label.ForeColor = colorPass;
                label.Text = rt.ToString("f2");
            }
            else
            {
                label.ForeColor = colorError;
                label.Text = rt.ToString("f2");
            }
        }

        /// <summary>
        ///  根据试听间体积来求混响标准
        /// </summary>
        private void UpdateReverbStandard(float volume)
        {
            // Gets a base lower bound and a base upper bound (lower plus 0.1). The multipliers
            // below widen the low bands, and above 1000 m³ they also lower the 4 kHz and 8 kHz
            // bounds.
            float[] standard = GetReverbStandard(volume);

            //按绿色区域算：  //默认标准
            if (volume <= 1000)
            {
                // For 30 m³ the base is 0.296–0.396, so 63 Hz becomes 0.30–0.47, 125 Hz becomes
                // 0.30–0.44 and 500 Hz stays 0.30–0.40.
                ReverbStandard[0, 0] = standard[0] * 1.0f; ReverbStandard[0, 1] = standard[1] * 1.2f;  //63
                ReverbStandard[1, 0] = standard[0] * 1.0f; ReverbStandard[1, 1] = standard[1] * 1.1f;  //125
                ReverbStandard[2, 0] = standard[0] * 1.0f; ReverbStandard[2, 1] = standard[1] * 1.1f;  //250
                ReverbStandard[3, 0] = standard[0] * 1.0f; ReverbStandard[3, 1] = standard[1] * 1.0f;  //500
                ReverbStandard[4, 0] = standard[0] * 1.0f; ReverbStandard[4, 1] = standard[1] * 1.0f;  //1k
                ReverbStandard[5, 0] = standard[0] * 1.0f; ReverbStandard[5, 1] = standard[1] * 1.0f;  //2k
                ReverbStandard[6, 0] = standard[0] * 1.0f; ReverbStandard[6, 1] = standard[1] * 1.0f;  //4k
                ReverbStandard[7, 0] = standard[0] * 1.0f; ReverbStandard[7, 1] = standard[1] * 1;  //8k
            }
            else
            {
                // For 4000 m³ the base is 0.50–0.60, giving 63 Hz 0.50–0.74, 125 Hz 0.50–0.72, 4
                // kHz 0.40–0.60 and 8 kHz 0.40–0.48.
                ReverbStandard[0, 0] = standard[0] * 1.0f; ReverbStandard[0, 1] = standard[1] * 1.23f;  //63
                ReverbStandard[1, 0] = standard[0] * 1.0f; ReverbStandard[1, 1] = standard[1] * 1.20f;  //125
                ReverbStandard[2, 0] = standard[0] * 1.0f; ReverbStandard[2, 1] = standard[1] * 1.1f;  //250
                ReverbStandard[3, 0] = standard[0] * 1.0f; ReverbStandard[3, 1] = standard[1] * 1.0f;  //500
                ReverbStandard[4, 0] = standard[0] * 1.0f; ReverbStandard[4, 1] = standard[1] * 1.0f;  //1k
                ReverbStandard[5, 0] = standard[0] * 1.0f; ReverbStandard[5, 1] = standard[1] * 1.0f;  //2k
                ReverbStandard[6, 0] = standard[0] * 0.8f; ReverbStandard[6, 1] = standard[1] * 1;  //4k
                ReverbStandard[7, 0] = standard[0] * 0.8f; ReverbStandard[7, 1] = standard[1] * 0.8f;  //8k
            }

            lbRTStandard63.Text = $"{ReverbStandard[0, 0].ToString("f2")}-{ReverbStandard[0, 1].ToString("f2")}";
            lbRTStandard125.Text = $"{ReverbStandard[1, 0].ToString("f2")}-{ReverbStandard[1, 1].ToString("f2")}";
            lbRTStandard250.Text = $"{ReverbStandard[2, 0].ToString("f2")}-{ReverbStandard[2, 1].ToString("f2")}";
            lbRTStandard500.Text = $"{ReverbStandard[3, 0].ToString("f2")}-{ReverbStandard[3, 1].ToString("f2")}";
            lbRTStandard1k.Text = $"{ReverbStandard[4, 0].ToString("f2")}-{ReverbStandard[4, 1].ToString("f2")}";
            lbRTStandard2k.Text = $"{ReverbStandard[5, 0].ToString("f2")}-{ReverbStandard[5, 1].ToString("f2")}";
            lbRTStandard4k.Text = $"{ReverbStandard[6, 0].ToString("f2")}-{ReverbStandard[6, 1].ToString("f2")}";
            lbRTStandard8k.Text = $"{ReverbStandard[7, 0].ToString("f2")}-{ReverbStandard[7, 1].ToString("f2")}";

            if (SSQEAreaInfo == null)
            {
                SSQEAreaInfo = new SSQEAreaInfo();
            }

            if (SSQEAreaInfo.ReverbStandard == null)
            {
                SSQEAreaInfo.ReverbStandard = new float[8, 2];
            }

            //更新测听室混响标准
            for (int i = 0; i < 8; i++)
            {
                // Values are copied element by element, so later changes to ReverbStandard reach
                // SSQEAreaInfo only through another call here.
                SSQEAreaInfo.ReverbStandard[i, 0] = ReverbStandard[i, 0];
                SSQEAreaInfo.ReverbStandard[i, 1] = ReverbStandard[i, 1];
            }
        }

        //混响标准
        private float[] GetReverbStandard(float volume)
        {
            // The bound is linear in volume, in two pieces that both give a lower bound of about
            // 0.40 at 1000 m³. Below that, it starts at 0.292 for zero volume and rises about
            // 0.000108 per m³. Above it, the slope is 0.0000333 per m³, so 4000 m³ gives 0.50. The
            // upper bound is always the lower bound plus 0.1.
            float[] std = new float[2];
            if (volume <= 1000)
            {
                float standard1 = 0.00010752688f * volume + 0.2924731f;
                float standard2 = standard1 + 0.1f;
                std[0] = standard1;
                std[1] = standard2;
            }
            else
            {
                float standard1 = 0.00003333333333333f * volume + 0.36666666666667f;
                float standard2 = standard1 + 0.1f;
                std[0] = standard1;
                std[1] = standard2;
            }
            return std;
        }

        private void btnStartNoise_Click(object sender, EventArgs e)
        {
            MessageForm.Show("功能未实现！", false);
        }

        private void SetNoiseResultStatus(Label label, float noise, float standard)
        {
            if (noise == 0)
            {
                label.ForeColor = colorError;
            }
            else if (noise <= standard)
            {
                label.ForeColor = colorPass;
            }
            else
            {
                label.ForeColor = colorError;
            }
        }

        private void btnStartInsulation_Click(object sender, EventArgs e)
        {
            MessageForm.Show("功能未实现！", false);
        }

        /// <summary>
        /// Forwards SSQEAreaInfo to FormSSQE only after btnNext_Click has set IsConfigureSuccess,
        /// so edits made before the first successful Next stay local. Nothing happens when FormSSQE
        /// has no instance.
        /// </summary>
        private void UpdateAreaInfo()
        {
            if (!IsConfigureSuccess)
            {
                return;
            }

            if (SSQEAreaInfo == null)
            {
                return;
            }

            //UpdateArea
            FormSSQE.Instance?.UpdateSSQEInfo(SSQEAreaInfo);
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, each with its own message: every size
        /// must parse, all sizes must be positive and the place must not be empty.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            //检测测试室尺寸
            if (!float.TryParse(tbLength.Text, out float length))
            {
                MessageForm.Show("测试尺寸中，长输入错误！", false);
                return;
            }

            if (!float.TryParse(tbWidth.Text, out float width))
            {
                MessageForm.Show("测试尺寸中，宽输入错误！", false);
                return;
            }

            if (!float.TryParse(tbHeight.Text, out float height))
            {
                MessageForm.Show("测试尺寸中，高输入错误！", false);
                return;
            }

            if (length <= 0 || width <= 0 || height <= 0)
            {
                MessageForm.Show("测试尺寸输入错误！", false);
                return;
            }

            if (tbPlace.Text == "")
            {
                MessageForm.Show("请输入评价地点！", false);
                return;
            }

            if (SSQEAreaInfo == null)
            {
                SSQEAreaInfo = new SSQEAreaInfo();
            }

            // The sizes and place are stored even when no FormSSQE instance exists to receive
            // them.
            SSQEAreaInfo.Length = length;
            SSQEAreaInfo.Width = width;
            SSQEAreaInfo.Height = height;
            SSQEAreaInfo.Place = tbPlace.Text;

            //下一步                
            if (FormSSQE.Instance != null)
            {
                // IsConfigureSuccess is set only when FormSSQE exists, so without it later edits
                // are not forwarded; the info is sent before the step changes.
                IsConfigureSuccess = true;
                FormSSQE.Instance.UpdateSSQEInfo(SSQEAreaInfo);
                FormSSQE.Instance.NextStep(SSQEStep.Step_SP);
            }
        }

        private void btnTipSize_Click(object sender, EventArgs e)
        {
            FormSSQETip form = new FormSSQETip();
            form.SetImageTip("试听室尺寸");
            form.ShowDialog();
        }

        private void btnTipPlacement_Click(object sender, EventArgs e)
        {
            FormSSQETip form = new FormSSQETip();
            form.SetImageTip("设备摆放要求");
            form.ShowDialog();
        }

        private void FormSSQEArea_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the static handle so Instance no longer refers to a closing form.
            _instance = null;
        }

        private void btnTipRT_Click(object sender, EventArgs e)
        {
            FormSSQETip form = new FormSSQETip();
            form.SetImageTip("混响时间");
            form.ShowDialog();
        }

        private void btnTipNoise_Click(object sender, EventArgs e)
        {
            FormSSQETip form = new FormSSQETip();
            form.SetImageTip("本底噪声");
            form.ShowDialog();
        }

        private void btnTipInsulation_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// First shows the default table: 0.32–0.50 at 63 Hz and 0.32–0.42 for the other seven
        /// bands. Then it shows the nine noise limits, copies them into SSQEAreaInfo and restores
        /// any saved area.
        /// </summary>
        private void FormSSQEArea_Load(object sender, EventArgs e)
        {
            //加载标准
            lbRTStandard63.Text = $"{ReverbStandard[0, 0].ToString("f2")}-{ReverbStandard[0, 1].ToString("f2")}";
            lbRTStandard125.Text = $"{ReverbStandard[1, 0].ToString("f2")}-{ReverbStandard[1, 1].ToString("f2")}";
            lbRTStandard250.Text = $"{ReverbStandard[2, 0].ToString("f2")}-{ReverbStandard[2, 1].ToString("f2")}";
            lbRTStandard500.Text = $"{ReverbStandard[3, 0].ToString("f2")}-{ReverbStandard[3, 1].ToString("f2")}";
            lbRTStandard1k.Text = $"{ReverbStandard[4, 0].ToString("f2")}-{ReverbStandard[4, 1].ToString("f2")}";
            lbRTStandard2k.Text = $"{ReverbStandard[5, 0].ToString("f2")}-{ReverbStandard[5, 1].ToString("f2")}";
            lbRTStandard4k.Text = $"{ReverbStandard[6, 0].ToString("f2")}-{ReverbStandard[6, 1].ToString("f2")}";
            lbRTStandard8k.Text = $"{ReverbStandard[7, 0].ToString("f2")}-{ReverbStandard[7, 1].ToString("f2")}";

            // NoiseStandard index 0 belongs to 32 Hz and index 8 to 8 kHz, nine bands in all, one
            // more than the reverb table.
            lbNoiseStandard32.Text = NoiseStandard[0].ToString("f2");
            lbNoiseStandard63.Text = NoiseStandard[1].ToString("f2");
            lbNoiseStandard125.Text = NoiseStandard[2].ToString("f2");
            lbNoiseStandard250.Text = NoiseStandard[3].ToString("f2");
            lbNoiseStandard500.Text = NoiseStandard[4].ToString("f2");
            lbNoiseStandard1k.Text = NoiseStandard[5].ToString("f2");
            lbNoiseStandard2k.Text = NoiseStandard[6].ToString("f2");
            lbNoiseStandard4k.Text = NoiseStandard[7].ToString("f2");
            lbNoiseStandard8k.Text = NoiseStandard[8].ToString("f2");
                       
            if (SSQEAreaInfo == null)
            {
                SSQEAreaInfo = new SSQEAreaInfo();
            }

            if (SSQEAreaInfo.NoiseStandard == null)
            {
                SSQEAreaInfo.NoiseStandard = new float[9];
            }

            //加载试听室标准
            for (int i = 0; i < 9; i++)
            {
                SSQEAreaInfo.NoiseStandard[i] = NoiseStandard[i];
            }

            //加载试听室信息，并更新至界面
            SSQEAreaInfo areaInfo = FormSSQE.Instance?.SSQEInfo?.ssqeAreaInfo;
            // Without a saved area in FormSSQE, the form keeps its defaults.
            if (areaInfo == null)
            {
                return;
            }
            tbPlace.Text = areaInfo.Place;                          //地点
            // Assigning these texts raises TextChanged. With the handlers above attached, the
            // volume and reverb standard are recalculated once all three sizes parse, which is
            // after the height is set.
            tbLength.Text = areaInfo.Length.ToString("f2");         //测试间体积 长宽高
            tbWidth.Text = areaInfo.Width.ToString("f2");
            tbHeight.Text = areaInfo.Height.ToString("f2");

            if (areaInfo.Reverb != null)                            //混响时间
            {
                // Copies into a new array, so this form's SSQEAreaInfo does not share the saved
                // Reverb array.
                SSQEAreaInfo.Reverb = new float[areaInfo.Reverb.Length];
                for (int i = 0; i < areaInfo.Reverb.Length; i++)
                {
                    SSQEAreaInfo.Reverb[i] = areaInfo.Reverb[i];
                }
            }
            // Needed here because any recolouring triggered by the size assignments ran before
            // Reverb was copied.
            UpdateReverbResultStatus();
        }

        //更新评价地点信息
        private void tbPlace_TextChanged(object sender, EventArgs e)
        {
            // Place edits reach FormSSQE only once configuration has succeeded.
            UpdateAreaInfo();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer;
            // the base form then does its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
