/*
 * A self-closing guide that greys out six step labels and turns them green one by one. A 250 ms
 * timer, started once the form is shown, lights one label per tick. On the tick after the last
 * label it stops and closes the form. Clicking any label closes the form early, and the timer is
 * disposed when the form closes either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;

namespace Elite.galnoFen.App.SSQE
{
    /// <summary>
    /// The step guide shown when the listening test opens: the six steps light up in turn, then the
    /// guide closes by itself (a click closes it at once).
    /// </summary>
    public class FormSSQEStep : FormBase
    {
        /// <summary>
        /// The length of this array sets the number of labels. The images array in the constructor
        /// must have the same count.
        /// </summary>
        private static readonly string[] StepNames = { "新建项目", "评价准备", "场地准备", "听音小组", "评价执行", "数据汇总" };
        private readonly Label[] steps = new Label[StepNames.Length];
        private readonly Timer timer = new Timer { Interval = 250 };
        /// <summary>
        /// This counts the labels already lit, which is also the index of the next label to light.
        /// </summary>
        private int shown;

        public FormSSQEStep()
        {
            pbMax.Visible = pbMin.Visible = false;
            lbTitle.Text = Text = "音质评价流程";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            BackColor = Color.FromArgb(24, 26, 25);
            Size = new Size(760, 200);
            Image[] images = { Properties.Resources.SSQE1, Properties.Resources.SSQE2, Properties.Resources.SSQE3,
                Properties.Resources.SSQE4, Properties.Resources.SSQE5, Properties.Resources.SSQE6 };
            for (int i = 0; i < steps.Length; i++)
            {
                // Labels are 110 px wide at a 120 px pitch: the sixth starts at 620 and ends at
                // 730, inside the 760 px form.
                steps[i] = new Label
                {
                    Text = StepNames[i], Image = images[i], ImageAlign = ContentAlignment.TopCenter,
                    TextAlign = ContentAlignment.BottomCenter, Size = new Size(110, 90), Location = new Point(20 + i * 120, 60),
                    ForeColor = Color.Gray, Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
                };
                // Only the labels are hooked, so clicks elsewhere on the form do not close it.
                steps[i].Click += (s, e) => Close();
                Controls.Add(steps[i]);
            }
            timer.Tick += Timer_Tick;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Ticks 1 to 6 light labels 0 to 5 and raise shown to 6. Tick 7 stops the timer and
            // closes the form, about 1.75 s after it is shown.
            if (shown < steps.Length)
            {
                steps[shown++].ForeColor = Color.FromArgb(33, 128, 98);
                return;
            }
            timer.Stop();
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposing the forms Timer also stops it, which covers an early close by click while
            // ticks are still pending.
            timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}
