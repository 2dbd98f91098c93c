/*
 * Collects the listener count, split into men and women, and the two listening-position distances
 * for a listening test, then hands them to FormSSQE. The constructor publishes the form through
 * the static Instance and closing clears it again. Load fills the boxes from FormSSQE's saved
 * data, any edit clears IsConfigureSuccess, and Next validates the input before setting the flag,
 * storing the data and moving FormSSQE on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using Sunny.UI;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// Step 4 of the listening test: how many listeners (men and women) and where they sit
    /// (distance to the wall and to the loudspeaker, in metres).
    /// </summary>
    public class FormEvalManSet : Form
    {
        private static FormEvalManSet _instance;
        public static FormEvalManSet Instance { get { return _instance; } }
        /// <summary>
        /// True only after Next succeeded and no box has been edited since.
        /// </summary>
        public bool IsConfigureSuccess = false;

        private UITextBox tbTotal, tbMan, tbWoman, tbWallSpace, tbSpeakerSpace;

        public FormEvalManSet()
        {
            InitializeComponent();
            _instance = this;
        }

        /// <summary>
        /// A box that does not parse leaves its field at 0; validation happens in btnNext_Click,
        /// not here.
        /// </summary>
        public EvalManSetInfo GetManInfo()
        {
            EvalManSetInfo info = new EvalManSetInfo();
            int.TryParse(tbTotal.Text, out info.TotalNumOfPeople);
            int.TryParse(tbMan.Text, out info.NumOfMan);
            int.TryParse(tbWoman.Text, out info.NumOfWoman);
            float.TryParse(tbWallSpace.Text, out info.WallSpace);
            float.TryParse(tbSpeakerSpace.Text, out info.SpeakerSpace);
            return info;
        }

        private void FormEvalManSet_Load(object sender, EventArgs e)
        {
            EvalManSetInfo info = FormSSQE.Instance?.SSQEInfo?.evalManSetInfo;
            if (info == null)
            {
                return;
            }
            tbTotal.Text = info.TotalNumOfPeople.ToString();
            tbMan.Text = info.NumOfMan.ToString();
            tbWoman.Text = info.NumOfWoman.ToString();
            // Distances show with two decimals, e.g. 1.5 as 1.50. These assignments fire
            // TextChanged, so a page loaded this way starts with IsConfigureSuccess false.
            tbWallSpace.Text = info.WallSpace.ToString("f2");
            tbSpeakerSpace.Text = info.SpeakerSpace.ToString("f2");
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(tbTotal.Text, out int total) || total <= 0)
            {
                MessageForm.Show("请输入听音人数！", false);
                return;
            }
            // Example: a total of 10 with 6 men and 4 women passes; 6 and 3 is rejected, as is any
            // negative count.
            if (!int.TryParse(tbMan.Text, out int man) || !int.TryParse(tbWoman.Text, out int woman) || man < 0 || woman < 0 || man + woman != total)
            {
                MessageForm.Show("男女人数之和应等于听音人数！", false);
                return;
            }
            if (!float.TryParse(tbWallSpace.Text, out float wall) || wall <= 0 || !float.TryParse(tbSpeakerSpace.Text, out float speaker) || speaker <= 0)
            {
                MessageForm.Show("请输入听音位置的距离！", false);
                return;
            }
            // Without FormSSQE open nothing is stored and IsConfigureSuccess stays false.
            if (FormSSQE.Instance != null)
            {
                IsConfigureSuccess = true;
                FormSSQE.Instance.UpdateSSQEInfo(GetManInfo());
                FormSSQE.Instance.NextStep(SSQEStep.Step_LG);
            }
        }

        private void tb_TextChanged(object sender, EventArgs e)
        {
            IsConfigureSuccess = false;
        }

        private void FormEvalManSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            _instance = null;
        }

        /// <summary>
        /// The first three boxes accept integers and the last two decimals; each row sits 60 px
        /// below the previous one, its label 4 px lower than its box.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(49, 52, 61);
            ClientSize = new Size(1074, 711);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FormEvalManSet";
            Text = "FormEvalManSet";
            string[] labels = { "听音人数：", "男：", "女：", "听音位置距墙面(m)：", "听音位置距扬声器(m)：" };
            string[] names = { "tbTotal", "tbMan", "tbWoman", "tbWallSpace", "tbSpeakerSpace" };
            UITextBox[] boxes = new UITextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], AutoSize = true, ForeColor = Color.White, Font = font, Location = new Point(300, 164 + i * 60) });
                boxes[i] = new UITextBox
                {
                    Name = names[i], Location = new Point(480, 160 + i * 60), Size = new Size(150, 28), Radius = 8, Font = font,
                    ForeColor = Color.White, FillColor = Color.FromArgb(37, 86, 70), RectColor = Color.Transparent,
                    Type = i < 3 ? UITextBox.UIEditType.Integer : UITextBox.UIEditType.Double
                };
                boxes[i].TextChanged += tb_TextChanged;
                Controls.Add(boxes[i]);
            }
            tbTotal = boxes[0]; tbMan = boxes[1]; tbWoman = boxes[2]; tbWallSpace = boxes[3]; tbSpeakerSpace = boxes[4];
            UIButton btnNext = new UIButton
            {
                Name = "btnNext", Text = "完成，进入下一步", Location = new Point(878, 640), Size = new Size(140, 28), Cursor = Cursors.Hand,
                FillColor = Color.FromArgb(37, 82, 67), RectColor = Color.FromArgb(37, 82, 67), FillHoverColor = Color.FromArgb(58, 174, 137),
                Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134)
            };
            btnNext.Click += btnNext_Click;
            Controls.Add(btnNext);
            FormClosing += FormEvalManSet_FormClosing;
            Load += FormEvalManSet_Load;
            ResumeLayout(false);
        }
    }
}
