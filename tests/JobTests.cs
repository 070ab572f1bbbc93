using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeMmr.Tests
{
    public class JobTests
    {
        // Shows a new window and lets its events run for a while, as a user waits for it.
        static frmMain Shown()
        {
            var form = new frmMain();
            form.Show();
            Pump(500);
            return form;
        }

        static void Pump(int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
            }
        }

        // Runs the action, closing each message box it shows as a user would, and returns what they said.
        static List<string> MessagesDuring(Action action)
        {
            var said = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
                    {
                        said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return said;
        }

        [Fact]
        public void StartListsProcessesAndMemoryInUse()
        {
            using (var form = Shown())
            {
                var rows = form.lvProcess.Items.Cast<ListViewItem>().ToList();
                Assert.NotEmpty(rows);
                Assert.All(rows, row => Assert.EndsWith(" MB", row.SubItems[1].Text));
                var texts = rows.Select(row => row.SubItems[1].Text).ToList();
                Assert.Equal(texts.OrderBy(text => text, StringComparer.CurrentCulture), texts);

                var percent = Regex.Match(form.lblPercent.Text, @"^(\d+) %$");
                Assert.True(percent.Success, form.lblPercent.Text);
                int level = int.Parse(percent.Groups[1].Value);
                Assert.Equal(level, form.MemoryPb.Value);
                var colour = level < 50 ? Color.Blue : level < 80 ? Color.Yellow : Color.Red;
                Assert.Equal(colour.ToArgb(), form.Tray.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
            }
        }

        [Fact]
        public void MemoryTextHasTwoDecimals()
        {
            using (var form = new frmMain())
            {
                Assert.Equal("0.00 MB", form.SizeCapacity(0));
                Assert.Equal("2.00 MB", form.SizeCapacity(2097152));
                Assert.Equal("1.50 MB", form.SizeCapacity(1572864));
                Assert.Equal("11.77 MB", form.SizeCapacity(12345678));
                Assert.Equal("12.50 MB", form.SizeCapacity(13107200));
            }
        }

        [Fact]
        public void WrongIntervalIsRefusedAndCleared()
        {
            using (var form = Shown())
            {
                foreach (var (typed, message) in new[] { ("", "최적화 간격을 입력하세요."), ("0.0", "최적화 간격을 입력하세요."), ("35792", "최적화 간격이 너무 큽니다.") })
                {
                    form.txtInterval.Text = typed;
                    Assert.Equal(new[] { message }, MessagesDuring(form.btOK.PerformClick));
                    Assert.Equal("", form.txtInterval.Text);
                    Assert.False(form.tmrAutoReduce.Enabled);
                    Assert.Equal("시 작", form.btOK.Text);
                }
            }
        }
    }
}
