/*
 * Dialog that collects one objective-parameter text. The caller shows it, and only when the result
 * is OK should it call GetO_Item. The OK handler sets that result only after the trimmed text is
 * non-blank, while Cancel closes without it.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;

namespace Elite.galnoFen.App.SSQE
{
    public partial class FormSSQEAdd_O_Item : FormBase
    {
        public FormSSQEAdd_O_Item()
        {
            InitializeComponent();
            SetIconHelper.SetFormIcon(this);
            pbMax.Visible = false;
            pbMin.Visible = false;
            this.lbTitle.Text = "添加客观指标";
            this.Text = this.lbTitle.Text;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            SetTitleLeft();
        }

        public SSQE_O_Item GetO_Item()
        {
            // Surrounding whitespace is trimmed, so "  abc " becomes "abc".
            SSQE_O_Item o_Item = new SSQE_O_Item
            {
                Item = this.tbO_Item.Text.Trim()
            };
            return o_Item;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only input counts as empty. Returning early leaves DialogResult unset, so
            // the dialog stays open.
            if (this.tbO_Item.Text.Trim().Length == 0)
            {
                MessageForm.Show("请填写客观参数！", true);
                return;
            }
            // On a modally shown form, setting DialogResult closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
