/*
 * Lists running processes with their working-set sizes, shows the share of physical memory in use,
 * and trims the working set of every process it can open. A trim runs from the button, from a
 * taskbar thumbnail button, or from a repeating timer whose period in minutes comes from the text
 * box and is saved in the registry. GetMemoryUsage writes the current percentage into
 * BefrMemUsage, and each trim handler later subtracts the new reading from it to report the drop.
 * Load takes the three tray icons from the designer's NotifyIcons before FormLoad runs. With a
 * "-tray" argument the form starts hidden, and tmrTrayStart then starts automatic trimming once.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.MyServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Microsoft.Win32;

namespace FreeMmr
{
    public partial class frmMain
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool SetSystemFileCacheSize(Int64 MinimumFileCacheSize, Int64 MaximumFileCacheSize, int Flags);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool GetSystemFileCacheSize(Int64 MinimumFileCacheSize, Int64 MaximumFileCacheSize, int Flags);
        /// <summary>
        /// The parameterless instance method SetProcessWorkingSetSize() below shares this name, and
        /// calls with a handle and two ints resolve to this native function.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetProcessWorkingSetSize(IntPtr procHandle, int min, int max);
        [DllImport("psapi.dll", SetLastError = true)]
        private static extern long EmptyWorkingSet(long hProcess);
        [DllImport("NTDLL.DLL", SetLastError = true)]
        private static extern long NtSetSystemInformation(long SystemInformationClass, long SystemInformation, long SystemInformationLength);
        /// <summary>
        /// Set to true only by FormLoad when "-tray" is on the command line; tmrTrayStart_Tick
        /// reads it to decide whether to start the automatic timer.
        /// </summary>
        private bool TrayChk = false;
        /// <summary>
        /// The three icons are copied from NotifyIcons in Load, and GetMemoryUsage swaps them into
        /// Tray by usage level.
        /// </summary>
        private System.Drawing.Icon RedTray;
        private System.Drawing.Icon BlueTray;
        /// <summary>
        /// Holds the last percentage as text, such as "75"; the trim handlers convert it back to a
        /// number to work out the drop.
        /// </summary>
        public string BefrMemUsage;
        public string AftrMemUsage;
        private System.Drawing.Icon YellowTray;
        /// <summary>
        /// Whole-number percentage from the last GetMemoryUsage call.
        /// </summary>
        private int TotalUsage;

        public frmMain()
        {
            // Load is attached before InitializeComponent, so frmMain_Load runs once the designer
            // controls exist.
            Load += frmMain_Load;
            InitializeComponent();
        }

        /// <summary>
        /// The designer enables this timer at 10000 ms, so the list and the percentage refresh
        /// every ten seconds without trimming anything.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {

            DataView();
            GetMemoryUsage();
            GC.Collect();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The thumbnail button reuses tmp's icon, and tmp is disposed right after the
                // button is added.
                var thumbButton = new Microsoft.WindowsAPICodePack.Taskbar.ThumbnailToolbarButton(tmp.Icon, "메모리 최적화");
                thumbButton.Click += btTask_Click;
                Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.ThumbnailToolbars.AddButtons(Handle, new[] { thumbButton });
                tmp.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure in the thumbnail setup is recorded and cleared, so the form still
                // loads, just without that button.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // tmrSizeOver is never enabled before this point, so disposing it means its tick never
            // runs.
            tmrSizeOver.Dispose();

            // The icons are read before TrayBlue and TrayYellow are disposed; Tray itself stays
            // alive, and its own icon becomes the one shown at 80% and above.
            RedTray = Tray.Icon;
            BlueTray = TrayBlue.Icon;
            YellowTray = TrayYellow.Icon;
            TrayBlue.Dispose();
            TrayYellow.Dispose();

            // If FormLoad throws, the cache call and the SizeSort reset are skipped, and the error
            // is cleared.
            try
            {
                FormLoad();
                SetSystemFileCacheSize(-1L, -1L, 0);
                SizeSort = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Does the same trim as btReduce_Click but shows no message box.
        /// </summary>
        public void btTask_Click(object sender, Microsoft.WindowsAPICodePack.Taskbar.ThumbnailButtonClickedEventArgs e)
        {

            SetProcessWorkingSetSize();
            // For example, with 8 GiB total and 2 GiB available, the 6 GiB in use gives 75.
            double memoryUsage = My.MyProject.Computer.Info.TotalPhysicalMemory - My.MyProject.Computer.Info.AvailablePhysicalMemory;
            memoryUsage = (int)Math.Round(memoryUsage / My.MyProject.Computer.Info.TotalPhysicalMemory * 100);

            // BefrMemUsage was set by the last GetMemoryUsage call; 75 before and 62 now gives 13,
            // and the result is negative if usage rose.
            int reducedMemory = (int)Math.Round(Conversions.ToDouble(BefrMemUsage) - memoryUsage);

            DataView();
            // GetMemoryUsage also overwrites BefrMemUsage, so the next trim is measured from this
            // new reading.
            GetMemoryUsage();
            memoryUsage = 0;
            reducedMemory = 0;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public int SizeSort;

        public void SetProcessWorkingSetSize()
        {
            try
            {
                Microsoft.WindowsAPICodePack.Taskbar.TaskbarManager.Instance.SetProgressState(Microsoft.WindowsAPICodePack.Taskbar.TaskbarProgressBarState.Indeterminate);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Takes a snapshot of the processes; any process started after this call is not
            // trimmed in this pass.
            var arrayProcess = Process.GetProcesses();
            for (int i = 0; i < arrayProcess.Length; i++)
            {
                try
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    // Getting Handle throws for processes this user cannot open. The exception
                    // skips only that process; the loop goes on with the next one.
                    EmptyWorkingSet((long)arrayProcess[i].Handle); // Working Set 줄이기
                    // Passing -1 for both sizes asks Windows to remove as many pages as it can
                    // from that process's working set.
                    SetProcessWorkingSetSize(arrayProcess[i].Handle, -1,-1); // 64비트 OS에서도 32비트 프로그램의 WS 삭제되게 하기
                    // The cache call repeats once for each process in the loop.
                    SetSystemFileCacheSize(-1L, -1L, 0); // 캐시 메모리 지우기
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                // Releases the handle that reading Handle opened.
                arrayProcess[i].Dispose();
            }

            arrayProcess = null;
        }

        /// <summary>
        /// Rebuilds the whole list on every call; if enumeration throws partway, the rows added so
        /// far stay.
        /// </summary>
        private void DataView()
        {
            lvProcess.Items.Clear();
            try
            {
                var processes = Process.GetProcesses();

                foreach (Process p in processes)
                {
                    var value = new string[2];
                    value[0] = p.ProcessName;
                    value[1] = SizeCapacity(p.WorkingSet64);
                    var data = new ListViewItem(value);

                    lvProcess.Items.Add(data);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            // Setting a comparer makes the ListView sort its items with it, and index 1 is the
            // usage column.
            lvProcess.Sorting = SortOrder.Ascending;
            lvProcess.ListViewItemSorter = new ListViewItemComparer(1);
            // In every caller GetMemoryUsage runs after this, so the tooltip shows the previous
            // reading.
            if (!Visible)
                Tray.Text = "현재 메모리 사용량 : " + lblPercent.Text;
            GC.Collect();
        }

        /// <summary>
        /// Trims all processes, then reports how many percentage points usage fell since the last
        /// reading.
        /// </summary>
        private void btReduce_Click(object sender, EventArgs e)
        {
            SetProcessWorkingSetSize();
            double memoryUsage = My.MyProject.Computer.Info.TotalPhysicalMemory - My.MyProject.Computer.Info.AvailablePhysicalMemory;
            memoryUsage = (int)Math.Round(memoryUsage / My.MyProject.Computer.Info.TotalPhysicalMemory * 100);

            int reducedMemory = (int)Math.Round(Conversions.ToDouble(BefrMemUsage) - memoryUsage);
            Interaction.MsgBox(Conversions.ToString(reducedMemory) + "% 최적화 되었습니다.", MsgBoxStyle.OkOnly);

            DataView();
            GetMemoryUsage();

            memoryUsage = 0;
            reducedMemory = 0;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void GetMemoryUsage()
        {
            // Memory in use as a whole percentage, shown in the bar and the label, kept in
            // BefrMemUsage for the next trim, and shown by the colour of the tray icon.
            double memoryUsage = My.MyProject.Computer.Info.TotalPhysicalMemory - My.MyProject.Computer.Info.AvailablePhysicalMemory;
            TotalUsage = (int)Math.Round(memoryUsage / My.MyProject.Computer.Info.TotalPhysicalMemory * 100);

            // The progress bar keeps its default 0–100 range, which always fits a percentage.
            MemoryPb.Value = TotalUsage;
            lblPercent.Text = Conversions.ToString(TotalUsage) + " %";
            BefrMemUsage = Conversions.ToString(TotalUsage);

            // For example, 49 gives blue, 50 to 79 gives yellow, and 80 or more gives red.
            if (TotalUsage < 50)
            {
                Tray.Icon = BlueTray;
            }
            else if (TotalUsage < 80)
            {
                Tray.Icon = YellowTray;
            }
            else
            {
                Tray.Icon = RedTray;
            }
        }

        public string SizeCapacity(long size)
        {
            // Converts bytes to MB (1048576 bytes each) with two decimals, so the column reads
            // "1.50 MB". For example, 12,345,678 bytes gives 11.77 MB.
            return Math.Round(size / 1048576d, 2).ToString("0.00") + " MB";
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            AutoReduce();
        }

        /// <summary>
        /// Runs at the interval AutoReduce set, from the text box's minutes times 60000 ms.
        /// </summary>
        private void tmrAutoReduce_Tick(object sender, EventArgs e)
        {
            SetProcessWorkingSetSize();
            DataView();
            GetMemoryUsage();
            GC.Collect();
        }

        /// <summary>
        /// Empty text is allowed, so the box can be cleared while typing.
        /// </summary>
        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            if (Operators.CompareString(txtInterval.Text, "", false) != 0)
            {
                if (Information.IsNumeric(txtInterval.Text))
                {
                }
                else
                {
                    Interaction.MsgBox("숫자만을 입력하세요.", MsgBoxStyle.Critical, "오류");
                    // Clearing the text raises TextChanged again with empty text, which takes the
                    // silent branch, so the error box appears once.
                    txtInterval.Text = null;
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Sets the tooltip at once, because DataView only updates it while the form is hidden.
        /// </summary>
        private void btTray_Click(object sender, EventArgs e)
        {
            Hide();
            Tray.Visible = true;
            Tray.Text = "현재 메모리 사용량 : " + lblPercent.Text;
        }

        private void Tray_Click(object sender, EventArgs e)
        {
            Show();
            Tray.Visible = false;
        }

        private void btStartup_Click(object sender, EventArgs e)
        {
            SetStartup();
            StartupChk();
        }

        /// <summary>
        /// Toggles the per-user Run entry and sets the button caption to match.
        /// </summary>
        private void SetStartup()
        {
            var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
            // GetValue returns null when the entry is missing, and this VB comparison treats null
            // as equal to "", so a missing entry counts as off.
            if (Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "FreeMmr", null), "", false))
            {
                // The " -tray" suffix makes FormLoad start the app hidden in the tray when Windows
                // starts it.
                My.MyProject.Computer.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "FreeMmr", Application.ExecutablePath + " -tray");
                Interaction.MsgBox("설정되었습니다.", MsgBoxStyle.Information, "안내");
                btStartup.Text = "시스템 시작시 자동 실행 끄기";
            }
            else
            {
                // The true argument makes DeleteValue throw if the value is gone, for example if
                // it was removed after the check above.
                NewLateBinding.LateCall(key, null, "DeleteValue", new object[] { "FreeMmr", true }, null, null, null, true);
                Interaction.MsgBox("해제되었습니다.", MsgBoxStyle.Information, "안내");
                btStartup.Text = "시스템 시작시 자동 실행 켜기";
            }
            key?.Close();
            key = null;
        }

        /// <summary>
        /// Called only when the timer starts, so whatever interval is running is the one restored
        /// next time.
        /// </summary>
        private void SaveInterval()
        {
            My.MyProject.Computer.Registry.SetValue(@"HKEY_CURRENT_USER\Software\PiPS\FreeMmr", "Interval", txtInterval.Text);
        }

        private void LoadInterval()
        {
            // A missing key or value reads as null, which equals "" here, so the default "1" is
            // used.
            if (Operators.ConditionalCompareObjectNotEqual(My.MyProject.Computer.Registry.GetValue(@"HKEY_CURRENT_USER\Software\PiPS\FreeMmr", "Interval", null), "", false))
            {
                txtInterval.Text = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(@"HKEY_CURRENT_USER\Software\PiPS\FreeMmr", "Interval", null));
            }
            else
            {
                txtInterval.Text = "1";
            }
        }

        /// <summary>
        /// Sets the button caption from the registry alone, so it matches after startup and after
        /// each toggle.
        /// </summary>
        private void StartupChk()
        {
            if (Operators.ConditionalCompareObjectEqual(My.MyProject.Computer.Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "FreeMmr", null), "", false))
            {
                btStartup.Text = "시스템 시작시 자동 실행 켜기";
            }
            else
            {
                btStartup.Text = "시스템 시작시 자동 실행 끄기";
            }
        }

        /// <summary>
        /// The caption of btOK is the state: "시 작" means stopped, so a click starts the timer; any
        /// other caption stops it.
        /// </summary>
        public void AutoReduce()
        {
            if (Operators.CompareString(btOK.Text, "시 작", false) == 0)
            {
                // Empty text and any value that gives the timer less than one millisecond, such as
                // "0.0", "-1" or "0.000001", are rejected.
                if (Operators.CompareString(txtInterval.Text, "", false) == 0 || Math.Round(Conversions.ToDouble(txtInterval.Text) * 60000d) < 1d)
                {
                    Interaction.MsgBox("최적화 간격을 입력하세요.", MsgBoxStyle.Critical, "오류");
                    txtInterval.Text = null;
                    txtInterval.Focus();
                }
                else if (Conversions.ToDouble(txtInterval.Text) > 35791d)
                {
                    Interaction.MsgBox("최적화 간격이 너무 큽니다.", MsgBoxStyle.Critical, "오류");
                    txtInterval.Text = null;
                    txtInterval.Focus();
                }
                else if ((Operators.CompareString(txtInterval.Text, "0", false) != 0) | (Operators.CompareString(txtInterval.Text, "", false) != 0))
                {
                    // For example, "1.5" minutes becomes 90000 ms.
                    tmrAutoReduce.Interval = (int)Math.Round(Conversions.ToDouble(txtInterval.Text) * 60000d);
                    tmrAutoReduce.Enabled = true;
                    // The box stays locked while the timer runs, so the saved interval always
                    // matches the running one.
                    txtInterval.Enabled = false;
                    btOK.Text = "중 지";
                    SaveInterval();
                }
            }
            else
            {
                btOK.Text = "시 작";
                tmrAutoReduce.Enabled = false;
                txtInterval.Enabled = true;
            }
        }

        private void tmrSizeOver_Tick(object sender, EventArgs e)
        {
            LimitChk();
        }

        private void LimitChk()
        {
        }

        /// <summary>
        /// Scans every argument, including args[0], the program path, and compares in lower case,
        /// so "-TRAY" also works.
        /// </summary>
        private void FormLoad()
        {
            LoadInterval();
            string[] args;
            args = Environment.GetCommandLineArgs();
            int i = 0;

            while (i < args.Length)
            {
                var val = args[i];
                if (Operators.CompareString(val.ToLower(), "-tray", false) == 0)
                {
                    DataView();
                    GetMemoryUsage();
                    StartupChk();
                    // In tray mode it returns here, and TrayChk tells tmrTrayStart_Tick to start
                    // automatic trimming.
                    Hide();
                    Tray.Visible = true;
                    GC.Collect();
                    TrayChk = true;
                    return;
                }
                ++i;
            }
            DataView();
            GetMemoryUsage();
            StartupChk();
            GC.Collect();
        }

        /// <summary>
        /// The designer enables this timer without an Interval, so it fires once after the default
        /// 100 ms and then switches itself off.
        /// </summary>
        private void tmrTrayStart_Tick(object sender, EventArgs e)
        {
            // FormLoad runs a second time here, after Load, so the tray path hides the form again
            // once it is up.
            FormLoad();
            if (TrayChk == true)
            {
                // Starts automatic trimming with the interval LoadInterval just restored, or with
                // "1" if none was saved.
                AutoReduce();
            }
            tmrTrayStart.Enabled = false;
        }

        /// <summary>
        /// Flips the sort order, and the ListView re-sorts when Sorting changes.
        /// </summary>
        public void ListViewSort()
        {
            if (lvProcess.Sorting == SortOrder.Ascending)
            {
                lvProcess.Sorting = SortOrder.Descending;
            }
            else
            {
                lvProcess.Sorting = SortOrder.Ascending;
            }
        }

        /// <summary>
        /// Enabled in the designer with the default 100 ms interval, so this app trims its own
        /// working set on every tick.
        /// </summary>
        private void tmrMeReduce_Tick(object sender, EventArgs e)
        {
            try
            {
                var currentProc = Process.GetCurrentProcess();
                SetProcessWorkingSetSize(currentProc.Handle, -1, -1);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}
