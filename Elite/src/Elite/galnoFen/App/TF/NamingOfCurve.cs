/*
 * A dialog for editing a capture name rule. The constructor copies the given rule, or a default
 * one, into three input fields, and AddFieldsAndButtons lays them out with lbTip and wires OK to
 * btnOk_Click. OK reads the fields back and returns a new rule. An unusable name only puts its
 * reason in lbTip and keeps the dialog open.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.TF
{
    /// <summary>
    /// The capture name rule: captures are named "name_angle", the angle starting at the initial
    /// angle and going up by the stepping angle with each capture, so the name holds no '_'. OK with a usable name closes
    /// with DialogResult.OK and the rule in captureNameRules.
    /// </summary>
    public class NamingOfCurve : FormBase
    {
        private readonly TextBox txtName = new TextBox { Width = 150 };
        private readonly NumericUpDown nudInitial = new NumericUpDown { Minimum = -360, Maximum = 360, Width = 150 };
        private readonly NumericUpDown nudStepping = new NumericUpDown { Minimum = -360, Maximum = 360, Width = 150 };
        private readonly Label lbTip = new Label { ForeColor = Color.Red, AutoSize = true };

        public TFCaptureNameRules captureNameRules;

        public NamingOfCurve(TFCaptureNameRules rules)
        {
            Text = lbTitle.Text = "命名规则";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(360, 260);
            pbMax.Visible = pbMin.Visible = false;

            // A null rule falls back to a fresh default, so the field reads below always have an
            // object.
            captureNameRules = rules ?? new TFCaptureNameRules();
            txtName.Text = captureNameRules.Name;
            // These boxes accept only -360 to 360, so a stored angle outside that range throws
            // here.
            nudInitial.Value = captureNameRules.InitialAngle;
            nudStepping.Value = captureNameRules.SteppingAngle;

            AddFieldsAndButtons(lbTip, btnOk_Click, ("名称", txtName), ("起始角度", nudInitial), ("步进角度", nudStepping));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // The checks run in order and the first failing one sets the tip.
            if (name.Length == 0)
                lbTip.Text = "名称不能为空！";
            else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOf('\\') >= 0)
                lbTip.Text = "名称不能包含 \\ / : * ? \" < > | 等字符！";
            else if (name.IndexOf('_') >= 0)
                lbTip.Text = "名称不能包含下划线，下划线用于分隔角度！";
            else
            {
                // A new object replaces the field, so the rule passed to the constructor is never
                // modified.
                captureNameRules = new TFCaptureNameRules { Name = name, InitialAngle = (int)nudInitial.Value, SteppingAngle = (int)nudStepping.Value };
                // Setting DialogResult on a modal dialog closes it.
                DialogResult = DialogResult.OK;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SetTitleLeft();
        }
    }
}
