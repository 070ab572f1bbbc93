/*
 * Drives the main window in-process as a user would, through helpers that show it and pump its
 * events, close and record each message box it raises, read the memory percentage, and restore any
 * registry value a test changes. Tests run one at a time, as the assembly attribute requires,
 * because they share the registry, Application.OpenForms and the single TaskbarManager instance.
 * The last test instead launches the built program under mono with its own HOME and inspects its
 * window with xwininfo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Taskbar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeMmr.Tests
{
    public class FrmMainTests
    {
        // Shows a new window and lets its events run for a while, as a user waits for it.
        static frmMain Shown()
        {
            // Show alone does not run load handlers or first ticks; pumping messages for 500 ms
            // gives them time to fill the list and label.
            var form = new frmMain();
            form.Show();
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < 500)
            {
                Application.DoEvents();
            }
            return form;
        }

        // Runs the action, closing each message box it shows as a user would, and returns what they said.
        static List<string> MessagesDuring(Action action)
        {
            var said = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal message box pumps
            // messages, so Tick fires while the box is open and closes it within about 100 ms. If
            // the action shows no box, the list stays empty.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Any open form that is not a frmMain counts as a message box, so a second
                    // main window is left alone. ToList copies the forms first because closing one
                    // changes OpenForms during the loop.
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is frmMain)).ToList())
                    {
                        // The text is read from the box's non-public msgbox_text field; if a box
                        // lacks that field, GetField returns null and this line throws.
                        said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return said;
        }

        // Memory in use as the label shows it, which the bar must hold too.
        static int Level(frmMain form)
        {
            // The label must read digits, a space and a percent sign, for example "37 %" giving
            // 37; the assertion reports the label text when it does not.
            var percent = Regex.Match(form.lblPercent.Text, @"^(\d+) %$");
            Assert.True(percent.Success, form.lblPercent.Text);
            int level = int.Parse(percent.Groups[1].Value);
            Assert.Equal(level, form.MemoryPb.Value);
            return level;
        }

        // Runs the action, then puts the registry value back as it was.
        static void KeepingValue(string key, string name, Action action)
        {
            // GetValue returns null when the key or value is absent, and that null later means the
            // value is deleted rather than rewritten.
            var before = Registry.GetValue(@"HKEY_CURRENT_USER\" + key, name, null);
            try
            {
                action();
            }
            finally
            {
                using (var opened = Registry.CurrentUser.OpenSubKey(key, true))
                {
                    if (before != null)
                        opened.SetValue(name, before);
                    else
                        opened?.DeleteValue(name, false);
                }
            }
        }

        // Empties the list and the label, so that a refresh shows in both.
        static void Forget(frmMain form)
        {
            form.lvProcess.Items.Clear();
            // "? %" cannot match the pattern in Level, so a later Level call proves the label was
            // rewritten.
            form.lblPercent.Text = "? %";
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
                // Rows must already be in ascending culture-aware string order of the memory
                // column, so "10.00 MB" sorts before "9.00 MB".
                Assert.Equal(texts.OrderBy(text => text, StringComparer.CurrentCulture), texts);

                int level = Level(form);
                // Below 50 gives blue, 50 to 79 yellow, and 80 or more red; the icon's pixel at
                // (8,8) must match.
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
                // Bytes are divided by 1048576 and shown with two decimals: 12345678 / 1048576 ≈
                // 11.7737, shown as 11.77.
                Assert.Equal("11.77 MB", form.SizeCapacity(12345678));
                Assert.Equal("12.50 MB", form.SizeCapacity(13107200));
            }
        }

        [Fact]
        public void WrongIntervalIsRefusedAndCleared()
        {
            using (var form = Shown())
            {
                // The first three inputs are empty, zero and tiny (0.000001 minutes is 0.06 ms)
                // and share one message. 35792 minutes is 2,147,520,000 ms, past int.MaxValue of
                // 2,147,483,647, while 35791 still fits.
                foreach (var (typed, message) in new[] { ("", "최적화 간격을 입력하세요."), ("0.0", "최적화 간격을 입력하세요."), ("0.000001", "최적화 간격을 입력하세요."), ("35792", "최적화 간격이 너무 큽니다.") })
                {
                    form.txtInterval.Text = typed;
                    // Each refused click must raise exactly one box, with the expected text.
                    Assert.Equal(new[] { message }, MessagesDuring(form.btOK.PerformClick));
                    Assert.Equal("", form.txtInterval.Text);
                    Assert.False(form.tmrAutoReduce.Enabled);
                    // After a refusal the button keeps the caption it shows while stopped.
                    Assert.Equal("시 작", form.btOK.Text);
                }
            }
        }

        [Fact]
        public void OptimizeNowReportsTheDropAndRefreshes()
        {
            using (var form = Shown())
            {
                int before = int.Parse(form.BefrMemUsage);
                Forget(form);
                // The list and label are cleared first, so the refresh that follows optimizing
                // must fill both again.
                var said = MessagesDuring(form.btReduce.PerformClick);

                Assert.NotEmpty(form.lvProcess.Items);
                int level = Level(form);
                var drop = Regex.Match(Assert.Single(said), @"^(-?\d+)% 최적화 되었습니다\.$");
                Assert.True(drop.Success, said[0]);
                // The reported drop may differ by one from before minus after, to allow for
                // rounding: with 62 before and 55 after, 6 to 8 pass.
                Assert.InRange(int.Parse(drop.Groups[1].Value), before - level - 1, before - level + 1);
            }
        }

        [Fact]
        public void TaskbarButtonRefreshesWithoutMessage()
        {
            using (var form = Shown())
            {
                Forget(form);
                // Press looks up buttons by the form's handle, so this passes only if the form
                // registered its thumbnail buttons; index 0 raises the first button's Click.
                Assert.Empty(MessagesDuring(() => TaskbarManager.Instance.ThumbnailToolbars.Press(form.Handle, 0)));
                Assert.NotEmpty(form.lvProcess.Items);
                Level(form);
            }
        }

        [Fact]
        public void AutomaticOptimizingStartsSavesAndStops()
        {
            KeepingValue(@"Software\PiPS\FreeMmr", "Interval", () =>
            {
                using (var form = Shown())
                {
                    form.txtInterval.Text = "2";
                    form.btOK.PerformClick();
                    Assert.True(form.tmrAutoReduce.Enabled);
                    // The interval box holds minutes: 2 becomes 2 × 60000 = 120000 ms.
                    Assert.Equal(120000, form.tmrAutoReduce.Interval);
                    Assert.False(form.txtInterval.Enabled);
                    Assert.Equal("중 지", form.btOK.Text);
                    Assert.Equal("2", Registry.GetValue(@"HKEY_CURRENT_USER\Software\PiPS\FreeMmr", "Interval", null));
                    using (var next = Shown())
                    {
                        // A newly opened window must read the saved value back into its box.
                        Assert.Equal("2", next.txtInterval.Text);
                    }

                    // A second click on the same button stops automatic optimizing and unlocks the
                    // box.
                    form.btOK.PerformClick();
                    Assert.False(form.tmrAutoReduce.Enabled);
                    Assert.True(form.txtInterval.Enabled);
                    Assert.Equal("시 작", form.btOK.Text);
                }
            });
        }

        [Fact]
        public void IntervalBoxRefusesText()
        {
            using (var form = Shown())
            {
                // The assignment alone triggers the check, so no click is needed for the box to
                // appear.
                Assert.Equal(new[] { "숫자만을 입력하세요." }, MessagesDuring(() => form.txtInterval.Text = "abc"));
                Assert.Equal("", form.txtInterval.Text);
            }
        }

        [Fact]
        public void TrayHidesAndClickBringsBack()
        {
            using (var form = Shown())
            {
                form.btTray.PerformClick();
                Assert.False(form.Visible);
                Assert.True(form.Tray.Visible);
                // While hidden, the tray tooltip carries the current percentage.
                Assert.Matches(@"^현재 메모리 사용량 : \d+ %$", form.Tray.Text);

                // A click in the notification area, which NotifyIcon raises only from inside.
                typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Tray, new object[] { EventArgs.Empty });
                Assert.True(form.Visible);
                Assert.False(form.Tray.Visible);
            }
        }

        [Fact]
        public void StartWithTheSystemTurnsOnAndOff()
        {
            const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
            KeepingValue(run, "FreeMmr", () =>
            {
                using (var opened = Registry.CurrentUser.OpenSubKey(run, true))
                {
                    // The value is removed first, so the first click must turn starting on
                    // regardless of earlier state.
                    opened?.DeleteValue("FreeMmr", false);
                }

                using (var form = Shown())
                {
                    Assert.Equal(new[] { "설정되었습니다." }, MessagesDuring(form.btStartup.PerformClick));
                    // The entry starts the same executable with -tray.
                    Assert.Equal(Application.ExecutablePath + " -tray", Registry.GetValue(@"HKEY_CURRENT_USER\" + run, "FreeMmr", null));
                    Assert.Equal("시스템 시작시 자동 실행 끄기", form.btStartup.Text);

                    Assert.Equal(new[] { "해제되었습니다." }, MessagesDuring(form.btStartup.PerformClick));
                    Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\" + run, "FreeMmr", null));
                    Assert.Equal("시스템 시작시 자동 실행 켜기", form.btStartup.Text);
                }
            });
        }

        [Fact]
        public void TrayStartIsHiddenWithAutomaticOptimizing()
        {
            // Lets the windows of earlier tests go, so that the name finds only the program's.
            Application.DoEvents();
            // The program runs with a home of its own, so its registry stays apart from the user's.
            var home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // The path is quoted so a directory containing spaces stays one argument to mono.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeMmr.exe") + "\" -tray") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            using (var program = Process.Start(start))
            {
                try
                {
                    string window = "";
                    var clock = Stopwatch.StartNew();
                    // With a fresh home no interval is saved, so the started caption must come
                    // from the -tray start itself; the window tree is polled every 500 ms for up
                    // to 30 seconds.
                    while (!window.Contains("\"중 지\"") && clock.Elapsed.TotalSeconds < 30)
                    {
                        Thread.Sleep(500);
                        // -name finds the window by its title, -tree lists child windows with
                        // their names in quotes, and -stats adds the Map State line.
                        var look = new ProcessStartInfo("xwininfo", "-name \"FreeMmr 1.6\" -tree -stats") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                        using (var xwininfo = Process.Start(look))
                        {
                            // Standard output is read to the end before waiting, so a full pipe
                            // cannot leave xwininfo blocked.
                            window = xwininfo.StandardOutput.ReadToEnd();
                            xwininfo.WaitForExit();
                        }
                    }

                    Assert.True(window.Contains("\"중 지\""), window);
                    // Unmapped means the window exists but is not shown on screen.
                    Assert.Contains("Map State: IsUnMapped", window);
                }
                finally
                {
                    // This runs even when an assertion fails, so the program never outlives the
                    // test and the temporary home is always removed.
                    program.Kill();
                    program.WaitForExit();
                    Directory.Delete(home, true);
                }
            }
        }
    }
}
