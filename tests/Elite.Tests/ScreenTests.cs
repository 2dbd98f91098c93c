using System.Linq;
using System.Windows.Forms;
using Elite.galnoFen.App.Main;
using Elite.galnoFen.Business;
using Xunit;

namespace Elite.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            using (var form = new FormAbout())
            {
                form.Show();
                Application.DoEvents();
                var labels = Tools.GetAllControls(form).OfType<Label>().Select(l => l.Text).ToList();
                Assert.Contains("关于", labels);
                Assert.Contains(labels, t => t.StartsWith("版本：") && t.Length > 3);
            }
        }
    }
}
