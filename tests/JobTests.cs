using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeMmr.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartListsProcessesAndMemoryInUse()
        {
            using (var form = new frmMain())
            {
                form.Show();
                Application.DoEvents();

                var rows = form.lvProcess.Items.Cast<ListViewItem>().ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, row => Assert.EndsWith(" MB", row.SubItems[1].Text));
                var texts = rows.Select(row => row.SubItems[1].Text).ToList();
                Assert.Equal(texts.OrderBy(text => text, System.StringComparer.CurrentCulture), texts);

                var percent = Regex.Match(form.lblPercent.Text, @"^(\d+) %$");
                Assert.True(percent.Success, form.lblPercent.Text);
                int level = int.Parse(percent.Groups[1].Value);
                Assert.Equal(level, form.MemoryPb.Value);
                var colour = level < 50 ? Color.Blue : level < 80 ? Color.Yellow : Color.Red;
                Assert.Equal(colour.ToArgb(), form.Tray.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
            }
        }
    }
}
