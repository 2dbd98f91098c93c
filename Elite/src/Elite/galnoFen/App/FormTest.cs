/*
 * Tests a scroll panel: each click of the button adds a new oversized Button to the panel's inner
 * Panel, so repeated clicks exercise scrolling with content larger than the viewport. The
 * constructor builds the layout once through InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elite.galnoFen.App.UCControl;

namespace Elite.galnoFen.App
{
    public class FormTest : Form
    {
        private UCScrollPanel ucScrollPanel1;
        private Sunny.UI.UIButton uiButton1;
        private IContainer components = null;

        public FormTest()
        {
            InitializeComponent();
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            Button button = new Button();
            // 5000 by 500 exceeds the 606 by 365 scroll panel both ways, so each button should
            // force scrolling.
            button.Size = new Size(5000, 500);
            // No location is set, so every added button sits at the same spot.
            ucScrollPanel1.Panel.Controls.Add(button);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout(false) batch these property changes so layout is not
        /// recomputed after each setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiButton1 = new Sunny.UI.UIButton();
            this.ucScrollPanel1 = new UCScrollPanel();
            this.SuspendLayout();
            // 
            // uiButton1
            // 
            this.uiButton1.Cursor = Cursors.Hand;
            this.uiButton1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.Location = new Point(658, 138);
            this.uiButton1.MinimumSize = new Size(1, 1);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new Size(100, 35);
            this.uiButton1.TabIndex = 1;
            this.uiButton1.Text = "uiButton1";
            this.uiButton1.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            this.uiButton1.Click += new EventHandler(this.uiButton1_Click);
            // 
            // ucScrollPanel1
            // 
            this.ucScrollPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucScrollPanel1.Location = new Point(13, 14);
            this.ucScrollPanel1.Margin = new Padding(4, 5, 4, 5);
            this.ucScrollPanel1.MinimumSize = new Size(1, 1);
            this.ucScrollPanel1.Name = "ucScrollPanel1";
            this.ucScrollPanel1.Padding = new Padding(2);
            this.ucScrollPanel1.SetScrollValue = 0;
            this.ucScrollPanel1.SetVBarValue = 0;
            this.ucScrollPanel1.ShowText = false;
            this.ucScrollPanel1.Size = new Size(606, 365);
            this.ucScrollPanel1.StyleCustomMode = true;
            this.ucScrollPanel1.TabIndex = 0;
            this.ucScrollPanel1.Text = "ucScrollPanel1";
            this.ucScrollPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            this.ucScrollPanel1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.uiButton1);
            this.Controls.Add(this.ucScrollPanel1);
            this.Name = "FormTest";
            this.Text = "FormTest";
            this.ResumeLayout(false);
        }
    }
}
