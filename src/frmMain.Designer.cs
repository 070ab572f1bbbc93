namespace FreeMmr
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmMain : global::System.Windows.Forms.Form
    {
        //Form은 Dispose를 재정의하여 구성 요소 목록을 정리합니다.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((disposing && (this.components != null)))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows Form 디자이너에 필요합니다.
        private global::System.ComponentModel.IContainer components = null;

        //참고: 다음 프로시저는 Windows Form 디자이너에 필요합니다.
        //수정하려면 Windows Form 디자이너를 사용하십시오. 
        //코드 편집기에서 수정하지 마십시오.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lvProcess = new global::System.Windows.Forms.ListView();
            this.chdName = new global::System.Windows.Forms.ColumnHeader();
            this.chdUsage = new global::System.Windows.Forms.ColumnHeader();
            this.btReduce = new global::System.Windows.Forms.Button();
            this.lblPercent = new global::System.Windows.Forms.Label();
            this.MemoryPb = new global::System.Windows.Forms.ProgressBar();
            this.tmrRefresh = new global::System.Windows.Forms.Timer(this.components);
            this.btOK = new global::System.Windows.Forms.Button();
            this.lblInterval = new global::System.Windows.Forms.Label();
            this.tmrAutoReduce = new global::System.Windows.Forms.Timer(this.components);
            this.txtInterval = new global::System.Windows.Forms.TextBox();
            this.Tray = new global::System.Windows.Forms.NotifyIcon(this.components);
            this.btTray = new global::System.Windows.Forms.Button();
            this.btStartup = new global::System.Windows.Forms.Button();
            this.tmrSizeOver = new global::System.Windows.Forms.Timer(this.components);
            this.tmrTrayStart = new global::System.Windows.Forms.Timer(this.components);
            this.TrayBlue = new global::System.Windows.Forms.NotifyIcon(this.components);
            this.TrayYellow = new global::System.Windows.Forms.NotifyIcon(this.components);
            this.tmrMeReduce = new global::System.Windows.Forms.Timer(this.components);
            this.tmp = new global::System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // lvProcess
            // 
            this.lvProcess.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this.chdName, this.chdUsage });
            this.lvProcess.Location = new global::System.Drawing.Point(-1, 30);
            this.lvProcess.MultiSelect = false;
            this.lvProcess.Name = "lvProcess";
            this.lvProcess.Size = new global::System.Drawing.Size(353, 284);
            this.lvProcess.TabIndex = 0;
            this.lvProcess.UseCompatibleStateImageBehavior = false;
            this.lvProcess.View = global::System.Windows.Forms.View.Details;
            // 
            // chdName
            // 
            this.chdName.Text = "프로세스 이름";
            this.chdName.Width = 230;
            // 
            // chdUsage
            // 
            this.chdUsage.Text = "메모리 사용량";
            this.chdUsage.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.chdUsage.Width = 97;
            // 
            // btReduce
            // 
            this.btReduce.Location = new global::System.Drawing.Point(2, 2);
            this.btReduce.Name = "btReduce";
            this.btReduce.Size = new global::System.Drawing.Size(78, 23);
            this.btReduce.TabIndex = 7;
            this.btReduce.Text = "최적화";
            this.btReduce.UseVisualStyleBackColor = true;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.BackColor = global::System.Drawing.Color.Transparent;
            this.lblPercent.Location = new global::System.Drawing.Point(323, 7);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new global::System.Drawing.Size(25, 12);
            this.lblPercent.TabIndex = 6;
            this.lblPercent.Text = "? %";
            // 
            // MemoryPb
            // 
            this.MemoryPb.Location = new global::System.Drawing.Point(84, 4);
            this.MemoryPb.Name = "MemoryPb";
            this.MemoryPb.Size = new global::System.Drawing.Size(236, 18);
            this.MemoryPb.TabIndex = 5;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 10000;
            // 
            // btOK
            // 
            this.btOK.Location = new global::System.Drawing.Point(275, 316);
            this.btOK.Name = "btOK";
            this.btOK.Size = new global::System.Drawing.Size(75, 21);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "시 작";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new global::System.Drawing.Point(0, 319);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new global::System.Drawing.Size(159, 12);
            this.lblInterval.TabIndex = 10;
            this.lblInterval.Text = "자동 최적화 시간 간격 (분) :";
            // 
            // tmrAutoReduce
            // 
            this.tmrAutoReduce.Interval = 60000;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new global::System.Drawing.Point(161, 316);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new global::System.Drawing.Size(110, 21);
            this.txtInterval.TabIndex = 8;
            this.txtInterval.Text = "1";
            this.txtInterval.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Tray
            // 
            this.Tray.Icon = ((global::System.Drawing.Icon)(resources.GetObject("Tray.Icon")));
            // 
            // btTray
            // 
            this.btTray.Location = new global::System.Drawing.Point(0, 338);
            this.btTray.Name = "btTray";
            this.btTray.Size = new global::System.Drawing.Size(141, 23);
            this.btTray.TabIndex = 11;
            this.btTray.Text = "트레이로 보내기";
            this.btTray.UseVisualStyleBackColor = true;
            // 
            // btStartup
            // 
            this.btStartup.Location = new global::System.Drawing.Point(147, 338);
            this.btStartup.Name = "btStartup";
            this.btStartup.Size = new global::System.Drawing.Size(201, 23);
            this.btStartup.TabIndex = 12;
            this.btStartup.Text = "시스템 시작시 자동 실행 켜기";
            this.btStartup.UseVisualStyleBackColor = true;
            // 
            // tmrSizeOver
            // 
            this.tmrSizeOver.Interval = 3000;
            // 
            // tmrTrayStart
            // 
            this.tmrTrayStart.Enabled = true;
            // 
            // TrayBlue
            // 
            this.TrayBlue.Icon = (global::System.Drawing.Icon)resources.GetObject("TrayBlue.Icon");
            this.TrayBlue.Text = "FreeMmr - 클릭하시면 원래 크기로 돌아옵니다.";
            // 
            // TrayYellow
            // 
            this.TrayYellow.Icon = (global::System.Drawing.Icon)resources.GetObject("TrayYellow.Icon");
            this.TrayYellow.Text = "FreeMmr - 클릭하시면 원래 크기로 돌아옵니다.";
            // 
            // tmrMeReduce
            // 
            this.tmrMeReduce.Enabled = true;
            // 
            // tmp
            // 
            this.tmp.Icon = (global::System.Drawing.Icon)resources.GetObject("tmp.Icon");
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7, 12);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(350, 362);
            this.Controls.Add(this.btStartup);
            this.Controls.Add(this.btTray);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.btReduce);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.MemoryPb);
            this.Controls.Add(this.lvProcess);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "FreeMmr 1.6";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal virtual global::System.Windows.Forms.ListView lvProcess
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _lvProcess; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _lvProcess = value; }
        }

        private global::System.Windows.Forms.ListView _lvProcess;
        internal virtual global::System.Windows.Forms.ColumnHeader chdName
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _chdName; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _chdName = value; }
        }

        private global::System.Windows.Forms.ColumnHeader _chdName;
        internal virtual global::System.Windows.Forms.ColumnHeader chdUsage
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _chdUsage; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _chdUsage = value; }
        }

        private global::System.Windows.Forms.ColumnHeader _chdUsage;
        internal virtual global::System.Windows.Forms.Button btReduce
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btReduce; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._btReduce != null))
                {
                    this._btReduce.Click -= new global::System.EventHandler(this.btReduce_Click);
                }

                _btReduce = value;
                if ((this._btReduce != null))
                {
                    this._btReduce.Click += new global::System.EventHandler(this.btReduce_Click);
                }
            }
        }

        private global::System.Windows.Forms.Button _btReduce;
        internal virtual global::System.Windows.Forms.Label lblPercent
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _lblPercent; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _lblPercent = value; }
        }

        private global::System.Windows.Forms.Label _lblPercent;
        internal virtual global::System.Windows.Forms.ProgressBar MemoryPb
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _MemoryPb; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _MemoryPb = value; }
        }

        private global::System.Windows.Forms.ProgressBar _MemoryPb;
        internal virtual global::System.Windows.Forms.Timer tmrRefresh
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmrRefresh; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._tmrRefresh != null))
                {
                    this._tmrRefresh.Tick -= new global::System.EventHandler(this.tmrRefresh_Tick);
                }

                _tmrRefresh = value;
                if ((this._tmrRefresh != null))
                {
                    this._tmrRefresh.Tick += new global::System.EventHandler(this.tmrRefresh_Tick);
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrRefresh;
        internal virtual global::System.Windows.Forms.Button btOK
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btOK; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._btOK != null))
                {
                    this._btOK.Click -= new global::System.EventHandler(this.btOK_Click);
                }

                _btOK = value;
                if ((this._btOK != null))
                {
                    this._btOK.Click += new global::System.EventHandler(this.btOK_Click);
                }
            }
        }

        private global::System.Windows.Forms.Button _btOK;
        internal virtual global::System.Windows.Forms.Label lblInterval
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _lblInterval; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _lblInterval = value; }
        }

        private global::System.Windows.Forms.Label _lblInterval;
        internal virtual global::System.Windows.Forms.Timer tmrAutoReduce
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmrAutoReduce; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._tmrAutoReduce != null))
                {
                    this._tmrAutoReduce.Tick -= new global::System.EventHandler(this.tmrAutoReduce_Tick);
                }

                _tmrAutoReduce = value;
                if ((this._tmrAutoReduce != null))
                {
                    this._tmrAutoReduce.Tick += new global::System.EventHandler(this.tmrAutoReduce_Tick);
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrAutoReduce;
        internal virtual global::System.Windows.Forms.TextBox txtInterval
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _txtInterval; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._txtInterval != null))
                {
                    this._txtInterval.TextChanged -= new global::System.EventHandler(this.txtInterval_TextChanged);
                }

                _txtInterval = value;
                if ((this._txtInterval != null))
                {
                    this._txtInterval.TextChanged += new global::System.EventHandler(this.txtInterval_TextChanged);
                }
            }
        }

        private global::System.Windows.Forms.TextBox _txtInterval;
        internal virtual global::System.Windows.Forms.NotifyIcon Tray
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _Tray; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._Tray != null))
                {
                    this._Tray.Click -= new global::System.EventHandler(this.Tray_Click);
                }

                _Tray = value;
                if ((this._Tray != null))
                {
                    this._Tray.Click += new global::System.EventHandler(this.Tray_Click);
                }
            }
        }

        private global::System.Windows.Forms.NotifyIcon _Tray;
        internal virtual global::System.Windows.Forms.Button btTray
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btTray; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._btTray != null))
                {
                    this._btTray.Click -= new global::System.EventHandler(this.btTray_Click);
                }

                _btTray = value;
                if ((this._btTray != null))
                {
                    this._btTray.Click += new global::System.EventHandler(this.btTray_Click);
                }
            }
        }

        private global::System.Windows.Forms.Button _btTray;
        internal virtual global::System.Windows.Forms.Button btStartup
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btStartup; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._btStartup != null))
                {
                    this._btStartup.Click -= new global::System.EventHandler(this.btStartup_Click);
                }

                _btStartup = value;
                if ((this._btStartup != null))
                {
                    this._btStartup.Click += new global::System.EventHandler(this.btStartup_Click);
                }
            }
        }

        private global::System.Windows.Forms.Button _btStartup;
        internal virtual global::System.Windows.Forms.Timer tmrSizeOver
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmrSizeOver; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._tmrSizeOver != null))
                {
                    this._tmrSizeOver.Tick -= new global::System.EventHandler(this.tmrSizeOver_Tick);
                }

                _tmrSizeOver = value;
                if ((this._tmrSizeOver != null))
                {
                    this._tmrSizeOver.Tick += new global::System.EventHandler(this.tmrSizeOver_Tick);
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrSizeOver;
        private global::System.Windows.Forms.Timer tmrTrayStart
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmrTrayStart; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._tmrTrayStart != null))
                {
                    this._tmrTrayStart.Tick -= new global::System.EventHandler(this.tmrTrayStart_Tick);
                }

                _tmrTrayStart = value;
                if ((this._tmrTrayStart != null))
                {
                    this._tmrTrayStart.Tick += new global::System.EventHandler(this.tmrTrayStart_Tick);
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrTrayStart;
        internal virtual global::System.Windows.Forms.NotifyIcon TrayBlue
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _TrayBlue; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TrayBlue = value; }
        }

        private global::System.Windows.Forms.NotifyIcon _TrayBlue;
        internal virtual global::System.Windows.Forms.NotifyIcon TrayYellow
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _TrayYellow; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _TrayYellow = value; }
        }

        private global::System.Windows.Forms.NotifyIcon _TrayYellow;
        internal virtual global::System.Windows.Forms.Timer tmrMeReduce
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmrMeReduce; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if ((this._tmrMeReduce != null))
                {
                    this._tmrMeReduce.Tick -= new global::System.EventHandler(this.tmrMeReduce_Tick);
                }

                _tmrMeReduce = value;
                if ((this._tmrMeReduce != null))
                {
                    this._tmrMeReduce.Tick += new global::System.EventHandler(this.tmrMeReduce_Tick);
                }
            }
        }

        private global::System.Windows.Forms.Timer _tmrMeReduce;
        internal virtual global::System.Windows.Forms.NotifyIcon tmp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _tmp; }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _tmp = value; }
        }

        private global::System.Windows.Forms.NotifyIcon _tmp;
    }
}
