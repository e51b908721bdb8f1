/*
 * Runs a dialog that reads printer and bridge firmware versions and updates their firmware from a
 * chosen .bin file. Each button calls StartJOB with a job number from 1 to 4, and StartJOB runs
 * that job and the file name through a JOB_FWDownload on a new thread. During an update, a Windows
 * Forms timer steps the progress bar once a second while the buttons stay disabled. Results come
 * back through ResultVersion and ResultUpdateFW, which are exposed as public delegates and update
 * labels, the progress bar and the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CardPrinterTest
{
    public class Form_FWDownload : Form
    {
        public delegate void delegateResultUpdateFW(int nJob, int nRet);
        public delegate void delegateResultVersion(int nJob, int nRet, string strMsg);

        private IContainer components;
        private Label label1;
        private Label label2;
        private Button button_Ver_Printer;
        private Label label_FW_Printer;
        private Label label_FW_Bridge;
        private GroupBox groupBox1;
        private Button button_Ver_Bridge;
        private GroupBox groupBox2;
        private Button button_Update_Bridge;
        private Button button_Update_Printer;
        private ProgressBar progressBar_Download;
        private Button button_Close;

        /// <summary>
        /// Because this is a Windows Forms timer, Tick is raised on the UI thread, so Timer_Tick
        /// can change the progress bar directly.
        /// </summary>
        private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Holds only the thread from the most recent StartJOB call; each call replaces it.
        /// </summary>
        public Thread m_threadJOB;

        /// <summary>
        /// Bound in Initialize to ResultVersion and ResultUpdateFW. These handlers touch controls,
        /// so they must run on the UI thread that created the form.
        /// </summary>
        public delegateResultVersion m_DelegateResultVersion;
        public delegateResultUpdateFW m_DelegateResultUpdateFW;

        public Form_FWDownload()
        {
            InitializeComponent();

            // Initialize must follow InitializeComponent, because it uses the progress bar and
            // labels that InitializeComponent creates.
            Initialize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.button_Ver_Printer = new Button();
            this.label_FW_Printer = new Label();
            this.label_FW_Bridge = new Label();
            this.groupBox1 = new GroupBox();
            this.button_Ver_Bridge = new Button();
            this.groupBox2 = new GroupBox();
            this.button_Update_Bridge = new Button();
            this.button_Update_Printer = new Button();
            this.progressBar_Download = new ProgressBar();
            this.button_Close = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "프린터 버전 :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "브리지 버전 :";
            // 
            // button_Ver_Printer
            // 
            this.button_Ver_Printer.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Ver_Printer.Location = new Point(16, 25);
            this.button_Ver_Printer.Name = "button_Ver_Printer";
            this.button_Ver_Printer.Size = new Size(103, 46);
            this.button_Ver_Printer.TabIndex = 2;
            this.button_Ver_Printer.Text = "프린터";
            this.button_Ver_Printer.UseVisualStyleBackColor = true;
            this.button_Ver_Printer.Click += new EventHandler(this.button_Ver_Printer_Click);
            // 
            // label_FW_Printer
            // 
            this.label_FW_Printer.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label_FW_Printer.Location = new Point(110, 16);
            this.label_FW_Printer.Name = "label_FW_Printer";
            this.label_FW_Printer.Size = new Size(158, 13);
            this.label_FW_Printer.TabIndex = 3;
            // 
            // label_FW_Bridge
            // 
            this.label_FW_Bridge.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label_FW_Bridge.Location = new Point(110, 41);
            this.label_FW_Bridge.Name = "label_FW_Bridge";
            this.label_FW_Bridge.Size = new Size(158, 13);
            this.label_FW_Bridge.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Ver_Bridge);
            this.groupBox1.Controls.Add(this.button_Ver_Printer);
            this.groupBox1.Location = new Point(14, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(254, 89);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "버전 정보";
            // 
            // button_Ver_Bridge
            // 
            this.button_Ver_Bridge.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Ver_Bridge.Location = new Point(136, 25);
            this.button_Ver_Bridge.Name = "button_Ver_Bridge";
            this.button_Ver_Bridge.Size = new Size(103, 46);
            this.button_Ver_Bridge.TabIndex = 7;
            this.button_Ver_Bridge.Text = "브리지";
            this.button_Ver_Bridge.UseVisualStyleBackColor = true;
            this.button_Ver_Bridge.Click += new EventHandler(this.button_Ver_Bridge_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.progressBar_Download);
            this.groupBox2.Controls.Add(this.button_Update_Bridge);
            this.groupBox2.Controls.Add(this.button_Update_Printer);
            this.groupBox2.Location = new Point(14, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(254, 119);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "업데이트";
            // 
            // button_Update_Bridge
            // 
            this.button_Update_Bridge.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Update_Bridge.Location = new Point(136, 25);
            this.button_Update_Bridge.Name = "button_Update_Bridge";
            this.button_Update_Bridge.Size = new Size(103, 46);
            this.button_Update_Bridge.TabIndex = 7;
            this.button_Update_Bridge.Text = "브리지";
            this.button_Update_Bridge.UseVisualStyleBackColor = true;
            this.button_Update_Bridge.Click += new EventHandler(this.button_Update_Bridge_Click);
            // 
            // button_Update_Printer
            // 
            this.button_Update_Printer.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Update_Printer.Location = new Point(16, 25);
            this.button_Update_Printer.Name = "button_Update_Printer";
            this.button_Update_Printer.Size = new Size(103, 46);
            this.button_Update_Printer.TabIndex = 2;
            this.button_Update_Printer.Text = "프린터";
            this.button_Update_Printer.UseVisualStyleBackColor = true;
            this.button_Update_Printer.Click += new EventHandler(this.button_Update_Printer_Click);
            // 
            // progressBar_Download
            // 
            this.progressBar_Download.Location = new Point(16, 81);
            this.progressBar_Download.Name = "progressBar_Download";
            this.progressBar_Download.Size = new Size(223, 23);
            this.progressBar_Download.TabIndex = 9;
            // 
            // button_Close
            // 
            this.button_Close.Font = new Font("굴림", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_Close.Location = new Point(176, 306);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(92, 37);
            this.button_Close.TabIndex = 10;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // Form_FWDownload
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(282, 357);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label_FW_Bridge);
            this.Controls.Add(this.label_FW_Printer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "Form_FWDownload";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form_FWDownload";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Initialize()
        {
            // Timer Event 등록
            m_timer.Tick += new EventHandler(Timer_Tick);

            // Delegate 등록
            m_DelegateResultVersion = new delegateResultVersion(ResultVersion);
            m_DelegateResultUpdateFW = new delegateResultUpdateFW(ResultUpdateFW);

            // Progress Bar 설정
            progressBar_Download.Style = ProgressBarStyle.Blocks;
            progressBar_Download.Minimum = 0;
            progressBar_Download.Maximum = 100;
            // With a range of 0 to 100 and a step of 4, 25 one-second ticks fill the bar, so this
            // timer-driven progress takes about 25 seconds no matter how the job itself proceeds.
            progressBar_Download.Step = 4;
            progressBar_Download.Value = 0;

            label_FW_Printer.ForeColor = Color.Blue;
            label_FW_Bridge.ForeColor = Color.Blue;
        }

        //==============================[Timer]==============================//

        //--------------------
        // Timer를 시작한다.
        public void Timer_Start(int nInterval)
        {
            // 종료
            m_timer.Stop();

            // 설정
            m_timer.Interval = nInterval;

            // 실행
            m_timer.Start();
        }

        /// <summary>
        /// 사용자 정의 Timer Event Handler
        /// </summary>
        /// <param name="e">이벤트 처리기를 통해 전달하는 추가 이벤트 수신자</param>
        public void Timer_Tick(object sender, EventArgs e)
        {
            // Stopping here and restarting through Timer_Start means each tick schedules the next
            // one.
            m_timer.Stop();

            if (progressBar_Download.Value < 100)
            {
                progressBar_Download.PerformStep();
                Timer_Start(1000);
                return;
            }

            // Reached only on the tick after the bar hits 100, for example the 26th tick. That
            // tick re-enables the buttons and leaves the timer stopped, even if no result has
            // arrived yet.
            ControlEnable(true);
        }

        //===============================================================================//

        /// <summary>
        /// JOB를 시작한다.
        /// </summary>
        /// <param name="nJob">작업 종류
        ///     <para>1 = 프린터 버전 확인</para>
        ///     <para>2 = 브리지 버전 확인</para> 
        ///     <para>3 = 프린터 펌웨어 업데이트</para> 
        ///     <para>4 = 브리지 펌웨어 업데이트</para> 
        /// </param>        
        public void StartJOB(int nJob)
        {
            // Stays empty for version jobs. Any nJob outside 1 to 4 skips both branches and still
            // starts the job with this empty name.
            string strFileName = "";
            
            //==========[버전 확인]==========//
            if (nJob == 1 || nJob == 2)
            {
                // Stopping the timer here ends any progress stepping left over from an earlier
                // update.
                m_timer.Stop();
                ControlEnable ( true );
            }
            //==========[펌웨어]==========//
            else if(nJob == 3 || nJob == 4)
            {
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.DefaultExt = "bin";
                dlg.Filter = "bin files (*.bin)|*.bin";
                dlg.InitialDirectory = Application.StartupPath;

                dlg.ShowDialog();

                // Cancelling the dialog leaves FileName empty, so the method returns before
                // disabling controls or starting a thread.
                if ( dlg.FileName.Length <= 0 )
                    return;

                strFileName = dlg.FileName;

                // 업데이트 동안 Control Disable
                ControlEnable(false);

                // Progress Bar 초기화
                progressBar_Download.Value = 0;

                Timer_Start(1000);
            }

            // JOB
            JOB_FWDownload classJOB = new JOB_FWDownload(this);
            // The job runs off the UI thread, so the form stays responsive while it works. The
            // lambda captures nJob and strFileName.
            m_threadJOB = new Thread(() =>
            {
                classJOB.Main( nJob, strFileName );
            });

            m_threadJOB.Start();
        }

        public void ControlEnable(bool bEnabled)
        {
            button_Ver_Printer.Enabled = bEnabled;
            button_Ver_Bridge.Enabled = bEnabled;

            button_Update_Printer.Enabled = bEnabled;
            button_Update_Bridge.Enabled = bEnabled;

            // The close button is disabled too, so the form cannot be closed through it while an
            // update runs.
            button_Close.Enabled = bEnabled;
        }

        //==============================[Delegate]==============================//

        //--------------------
        // 버전 내역
        public void ResultVersion(int nJob, int nRet, string strMsg)
        {
            // Error
            if (nRet == (int)Return.Fail)
            {
                // On failure strMsg holds the error text instead of a version.
                MessageBox.Show(strMsg, "펌웨어 업데이트");
            }
            else if (nJob == 1)
            {
                // For any result other than Fail, strMsg is shown as the version text. Job numbers
                // other than 1 or 2 change nothing.
                label_FW_Printer.Text = strMsg;
            }
            else if (nJob == 2)
            {
                label_FW_Bridge.Text = strMsg;
            }
        }

        //--------------------
        // 펌웨어 업데이트 결과 내역
        public void ResultUpdateFW(int nJob, int nRet)
        {
            // Timer 정지
            m_timer.Stop();

            // Control Enable
            ControlEnable(true);

            //Progress Bar Clear (버전 확인 Thread)
            if (nJob == 1 || nJob == 2)
            {
                // For version jobs the bar is only cleared and no message box is shown.
                progressBar_Download.Value = 0;
                return;
            }

            // Only Return.Success counts; any other value is reported as failure.
            if (nRet == (int)Return.Success)
            {
                // Set to 100 directly because the timer may not have filled the bar yet when the
                // result arrives.
                progressBar_Download.Value = 100;
                MessageBox.Show("업데이트 성공", "펌웨어 업데이트");
                return;
            }

            MessageBox.Show("업데이트 실패", "펌웨어 업데이트");
        }

        //==============================[Control Event]==============================//

        private void button_Ver_Printer_Click(object sender, EventArgs e)
        {
            StartJOB(1);
        }

        private void button_Ver_Bridge_Click(object sender, EventArgs e)
        {
            StartJOB(2);
        }

        private void button_Update_Printer_Click(object sender, EventArgs e)
        {
            StartJOB(3);
        }

        private void button_Update_Bridge_Click(object sender, EventArgs e)
        {
            StartJOB(4);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            // Finds the form by its Name, which InitializeComponent sets to Form_FWDownload. If
            // that name changes, the lookup returns null.
            Application.OpenForms["Form_FWDownload"].Close();
        }
    }
}
