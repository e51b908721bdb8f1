/*
 * Runs the printer service window. Construction titles the form with the assembly version, sets up
 * the three list views and detects the kiosk UI type from desktop shortcuts. It then compares the
 * DLL versions in the current directory with the installed ones, and checks that the files a sync
 * needs are present. Each test button goes through StartJOB, which validates the loop count and
 * then runs JOB.Main on a new thread with a job code, printing mode, image name and loop count.
 * CheckValidation refuses work while m_bRunning is true, and STOP only raises m_bLoopStop. Both
 * flags are public, and the JOB object receives this form.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using System.Printing;
using System.Printing.IndexedProperties;

namespace CardPrinterTest
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Holds the most recently started job thread; StartJOBThread assigns a new Thread for
        /// every job it starts.
        /// </summary>
        public Thread m_threadJOB;

        /// <summary>
        /// These delegate types match Trace, PrinterStatusClear, PrinterStatus and SetLoopCount.
        /// Those methods touch controls, which WinForms allows only from the UI thread, so the
        /// instances built in Initialize let code on another thread marshal the calls, for example
        /// through Control.Invoke.
        /// </summary>
        public delegate void delegateTrace(String str);
        public delegate void delegatePrinterStatusClear();
        public delegate void delegatePrinterStatus(String strItem, String strStatus, String strContents);
        public delegate void delegateSetLoopCount(String str);

        public delegateTrace m_DelegateTrace;
        public delegatePrinterStatusClear m_DelegatePrinterStatusClear;
        public delegatePrinterStatus m_DelegatePrinterStatus;
        public delegateSetLoopCount m_DelegateSetLoopCount;

        /// <summary>
        /// While m_bRunning is true, CheckValidation blocks new jobs and the parameter and firmware
        /// dialogs. In this class only the STOP button writes m_bLoopStop, and only ever to true.
        /// </summary>
        public bool m_bRunning;
        public bool m_bLoopStop;

        /// <summary>
        /// Starts true. Check_ProgramVersionInfo sets it to false when TOBE_KIOSK.lnk exists and
        /// never sets it back, not even when both shortcuts are present.
        /// </summary>
        public bool m_bUI_New = true;

        public Form_Main()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because every step below reads or fills controls
            // that it creates.
            Initialize();
        }

        public void Initialize()
        {
            string str = "";
            Assembly assemblyInfo = Assembly.GetExecutingAssembly();
            Version version = assemblyInfo.GetName().Version;

            str = String.Format("CardPrinterTest(OBVILOR) ({0}.{1}.{2}.{3})", version.Major, version.Minor, version.Build, version.Revision);
            this.Text = str;
            m_DelegateTrace = new delegateTrace(Trace);
            m_DelegatePrinterStatusClear = new delegatePrinterStatusClear(PrinterStatusClear);
            m_DelegatePrinterStatus = new delegatePrinterStatus(PrinterStatus);
            m_DelegateSetLoopCount = new delegateSetLoopCount(SetLoopCount);

            label_KioskUIType.ForeColor = Color.Blue;

            // The widths fit their list views: 150+150+435 = 735 of 739 pixels, 150×3 = 450 of 568
            // for sync, and 200+50+314 = 564 of 568 for status.
            HeaderInsert_ProgramVersionInfo("파일명", 150);
            HeaderInsert_ProgramVersionInfo("버전", 150);
            HeaderInsert_ProgramVersionInfo("경로", 435);

            HeaderInsert_ProgramSync("파일명", 150);
            HeaderInsert_ProgramSync("버전 (최신)", 150);
            HeaderInsert_ProgramSync("버전 (기설치)", 150);

            HeaderInsert_PrinterStatus("체크 항목", 200);
            HeaderInsert_PrinterStatus("상태", 50);
            HeaderInsert_PrinterStatus("내용", 314);

            // Runs once at startup. CheckFiles's result is discarded here, so a missing file only
            // shows up as a trace line.
            Check_ProgramVersionInfo();
            CheckFiles();
        }

        public void Check_ProgramVersionInfo()
        {
            String strDeskTopPath = "";
            String strLinkFilePath = "";
            String strVersion = "";
            String strVersionNew = "";
            String strVersionOld = "";
            bool bExistUI_New = false;
            bool bExistUI_Old = false;

            // Both lists are cleared first, because button_ProgramSync_Click calls this again and
            // would otherwise duplicate the rows.
            listView_ProgramVersionInfo.Items.Clear();
            listView_ProgramSync.Items.Clear();

            // TOBE_KIOSK.lnk is tested second, so it overrides ObvilorKiosk.lnk. With both
            // present, the label reverts to UNKNOWN and the API option is selected, yet m_bUI_New
            // stays false and both OPEN INI buttons end up disabled. With neither present, nothing
            // here changes the designer defaults.
            strDeskTopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            strLinkFilePath = String.Format("{0}\\ObvilorKiosk.lnk", strDeskTopPath);
            if (File.Exists(strLinkFilePath))
            {
                label_KioskUIType.Text = "신 UI";
                radioButton_Printing_Api.Select();
                button_OpenIni_Old.Enabled = false;

                bExistUI_New = true;
            }
            strLinkFilePath = String.Format("{0}\\TOBE_KIOSK.lnk", strDeskTopPath);
            if (File.Exists(strLinkFilePath))
            {
                label_KioskUIType.Text = "구 UI";
                radioButton_Printing_Spool.Select();
                button_OpenIni_New.Enabled = false;

                m_bUI_New = false;
                bExistUI_Old = true;
            }
            if (bExistUI_New && bExistUI_Old)
            {
                label_KioskUIType.Text = "UNKNOWN";
                radioButton_Printing_Api.Select();
            }

            // A row appears only when the file exists and reports a non-empty ProductVersion.
            // Absent DLLs simply leave no row.
            strVersion = GetFileVersion("C:\\Windows\\System32\\sip30capi_obvilor.dll");
            if (strVersion.Length > 0)
                ColumnInsert_ProgramVersionInfo("sip30capi_obvilor.dll", strVersion, "C:\\Windows\\System32");
            strVersion = GetFileVersion("C:\\Windows\\System32\\sip30capi_cs.dll");
            if (strVersion.Length > 0)
                ColumnInsert_ProgramVersionInfo("sip30capi_cs.dll", strVersion, "C:\\Windows\\System32");

            strVersion = GetFileVersion("C:\\Windows\\System32\\spool\\drivers\\w32x86\\3\\HODOOC.dll");
            if (strVersion.Length > 0)
                ColumnInsert_ProgramVersionInfo("HODOOC.dll", strVersion, "C:\\Windows\\System32\\spool\\drivers\\w32x86\\3");
            strVersion = GetFileVersion("C:\\Windows\\System32\\spool\\drivers\\w32x86\\3\\HODOOCUI.dll");
            if (strVersion.Length > 0)
                ColumnInsert_ProgramVersionInfo("HODOOCUI.dll", strVersion, "C:\\Windows\\System32\\spool\\drivers\\w32x86\\3");

            // The sip30capi_obvilor.dll row and the sip30capi_cs.dll row both compare against the
            // same local sip30capi_cs.dll, matching the two copies that button_ProgramSync_Click
            // makes from it.
            strVersionNew = GetFileVersion(String.Format("{0}\\sip30capi_cs.dll", System.Environment.CurrentDirectory));
            strVersionOld = GetFileVersion("C:\\Windows\\System32\\sip30capi_obvilor.dll");
            ColumnInsert_ProgramSync("sip30capi_obvilor.dll", strVersionNew, strVersionOld);

            strVersionNew = GetFileVersion(String.Format("{0}\\sip30capi_cs.dll", System.Environment.CurrentDirectory));
            strVersionOld = GetFileVersion("C:\\Windows\\System32\\sip30capi_cs.dll");
            ColumnInsert_ProgramSync("sip30capi_cs.dll", strVersionNew, strVersionOld);

            // Old UI installs the image DLL in the 32-bit spool driver folder, and any other case
            // installs it in System32. The sync button uses the same shortcut test to choose its
            // copy target.
            if (bExistUI_Old)
            {
                strVersionNew = GetFileVersion(String.Format("{0}\\SIP30CAPI_IMAGE_OLDUI.dll", System.Environment.CurrentDirectory));
                strVersionOld = GetFileVersion("C:\\Windows\\System32\\spool\\drivers\\w32x86\\3\\SIP30CAPI_IMAGE.dll");
            }
            else
            {
                strVersionNew = GetFileVersion(String.Format("{0}\\SIP30CAPI_IMAGE_NEWUI.dll", System.Environment.CurrentDirectory));
                strVersionOld = GetFileVersion("C:\\Windows\\System32\\SIP30CAPI_IMAGE.dll");
            }
            ColumnInsert_ProgramSync("SIP30CAPI_IMAGE.dll", strVersionNew, strVersionOld);
        }

        /// <summary>
        /// Returns ProductVersion, not FileVersion, and returns "" when the file is missing or
        /// carries no product version. Callers treat "" as absent.
        /// </summary>
        public String GetFileVersion(String strFileName)
        {
            String strFileVersion = "";

            if (File.Exists(strFileName))
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(strFileName);
                strFileVersion = info.ProductVersion ?? "";
            }

            return strFileVersion;
        }

        public void HeaderInsert_ProgramVersionInfo(String strHeader, int nWidth)
        {
            ColumnHeader columnHeader = new ColumnHeader();

            columnHeader.Text = strHeader;
            columnHeader.Width = nWidth;

            listView_ProgramVersionInfo.Columns.Add(columnHeader);
        }

        public void ColumnInsert_ProgramVersionInfo(String strFileName, String strVersion, String strPath)
        {
            ListViewItem item = null;
            item = new ListViewItem(strFileName);
            item.SubItems.Add(strVersion);
            item.SubItems.Add(strPath);

            listView_ProgramVersionInfo.Items.Add(item);
        }

        public void HeaderInsert_ProgramSync(String strHeader, int nWidth)
        {
            ColumnHeader columnHeader = new ColumnHeader();

            columnHeader.Text = strHeader;
            columnHeader.Width = nWidth;

            listView_ProgramSync.Columns.Add(columnHeader);
        }

        public void ColumnInsert_ProgramSync(String strFileName, String strVersion_New, String strVersion_Old)
        {
            ListViewItem item = null;
            item = new ListViewItem(strFileName);
            item.SubItems.Add(strVersion_New);
            item.SubItems.Add(strVersion_Old);

            // The comparison is exact text, so "1.0" against "1.0.0" is marked red. A file missing
            // on one side gives "" there and is also red, while a file missing on both sides
            // compares equal and stays plain.
            if (strVersion_New != strVersion_Old)
            {
                item.BackColor = Color.Red;
                item.ForeColor = Color.White;
            }

            listView_ProgramSync.Items.Add(item);
        }

        public void HeaderInsert_PrinterStatus(String strHeader, int nWidth)
        {
            ColumnHeader columnHeader = new ColumnHeader();

            columnHeader.Text = strHeader;
            columnHeader.Width = nWidth;

            listView_PrinterStatus.Columns.Add(columnHeader);
        }

        public void ColumnInsert_PrinterStatus(String strItem, String strStatus, String strContents)
        {
            ListViewItem item = null;
            item = new ListViewItem(strItem);
            item.SubItems.Add(strStatus);
            item.SubItems.Add(strContents);

            // Only the exact status text "FAIL" is highlighted; any other value, including "fail",
            // is shown plain.
            if (strStatus == "FAIL")
            {
                item.BackColor = Color.Red;
                item.ForeColor = Color.White;
            }

            listView_PrinterStatus.Items.Add(item);
        }

        /// <summary>
        /// The line count is taken at the caret, which AppendText leaves at the end of the text, so
        /// the box is wiped once about 100 lines have been written. If the user clicks further up,
        /// the check sees that line instead.
        /// </summary>
        public void Trace(String str)
        {
            int nSelectionStart = 0;
            int nLineFromCharIndex = 0;

            nSelectionStart = textBox_Trace.SelectionStart;
            nLineFromCharIndex = textBox_Trace.GetLineFromCharIndex(nSelectionStart);
            if (nLineFromCharIndex >= 100)
                textBox_Trace.Clear();

            DateTime time = DateTime.Now;

            String strInfo = "";
            // Each entry is timestamped, e.g. "[14:05:09]  LOOP STOP" followed by CRLF.
            strInfo = String.Format("[{0}]  {1}\r\n", time.ToString("HH:mm:ss"), str);
            textBox_Trace.AppendText(strInfo);
        }

        /// <summary>
        /// Thin wrappers like this one and the two below exist so that the delegate fields have
        /// single-signature targets.
        /// </summary>
        public void PrinterStatus(String strItem, String strStatus, String strContents)
        {
            ColumnInsert_PrinterStatus(strItem, strStatus, strContents);
        }

        public void PrinterStatusClear()
        {
            listView_PrinterStatus.Items.Clear();
        }

        public void SetLoopCount(String str)
        {
            label_LoopCount.Text = str;
        }

        /// <summary>
        /// Checks seven files in System.Environment.CurrentDirectory, which is the process working
        /// directory and not necessarily the executable's folder. It stops at the first missing
        /// file, traces that file's path and returns false, so at most one missing file is reported
        /// per call.
        /// </summary>
        public bool CheckFiles()
        {
            String strExecutingFolder = "";
            String strFilePath = "";

            strExecutingFolder = System.Environment.CurrentDirectory;

            strFilePath = String.Format("{0}\\sip30capi_cs.dll", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\SIP30CAPI_IMAGE.dll", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\Lite_Cumulative.txt", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\Lite_Full.txt", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\LUT_B.txt", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\LUT_G.txt", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            strFilePath = String.Format("{0}\\LUT_R.txt", strExecutingFolder);
            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Rejects work in the order running job, empty count, then count ≤ 0. TryParse leaves 0
        /// for text that is not a number or that overflows an int, so "abc" and "99999999999" both
        /// get the "More Than 0" message, while "12" passes.
        /// </summary>
        public bool CheckValidation()
        {
            int nLoopCount = 0;

            if (m_bRunning)
            {
                MessageBox.Show("Job Running");
                return (false);
            }

            if (textBox_LoopCount.Text.Length <= 0)
            {
                MessageBox.Show("Input Loop Count");
                return (false);
            }
            int.TryParse(textBox_LoopCount.Text, out nLoopCount);
            if (nLoopCount <= 0)
            {
                MessageBox.Show("Input Loop Count More Than 0");
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Maps the radio buttons to the mode passed to JOB.Main. API is the default whenever the
        /// driver button is not checked.
        /// </summary>
        public int GetPrintingMode()
        {
            int nPrintingMode = 1; // 1:API , 2:Driver 

            if (radioButton_Printing_Spool.Checked)
                nPrintingMode = 2; //  2:Driver 

            return (nPrintingMode);
        }

        public void StartJOB(int nJob, String strImgFileName)
        {
            if (!CheckValidation())
            {
                return;
            }

            // Resets the progress label. It sits beside textBox_LoopCount, so together they read
            // like "3 / 10" once SetLoopCount updates it.
            label_LoopCount.Text = "0 /";
            StartJOBThread(nJob, strImgFileName);
        }

        public void StartJOBThread(int nJob, String strImgFileName)
        {
            int nPrintingMode = 1; // 1:API , 2:Driver 
            int nLoopCount = 1;

            nPrintingMode = GetPrintingMode();

            // int.Parse cannot throw here, because StartJOB has just had CheckValidation accept
            // this same text on the UI thread.
            nLoopCount = int.Parse(textBox_LoopCount.Text);
            
            JOB classJOB = new JOB(this);

            // The lambda captures the local values, so changing the radio buttons or the loop
            // count after the start does not affect the running job. JOB receives the form so that
            // it can reach the delegates and flags.
            m_threadJOB = new Thread(() => classJOB.Main(nJob, nPrintingMode, strImgFileName, nLoopCount));
            m_threadJOB.Start();
        }

        /// <summary>
        /// Copies stop at the first failure: a copy that throws shows its error, a missing source
        /// shows nothing. Files already copied stay in place,
        /// and the version lists are refreshed only when every copy succeeds. Writing under
        /// C:\Windows needs administrator rights. A 32-bit process on 64-bit Windows is redirected
        /// from System32 to SysWOW64 both here and in GetFileVersion.
        /// </summary>
        private void button_ProgramSync_Click(object sender, EventArgs e)
        {
            String strDeskTopPath = "";
            String strKiosk_S_File = "";

            strDeskTopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            // The presence of the old-UI shortcut picks which image DLL variant is installed and
            // where, mirroring the branch in Check_ProgramVersionInfo.
            strKiosk_S_File = String.Format("{0}\\TOBE_KIOSK.lnk", strDeskTopPath);

            // The one local sip30capi_cs.dll is installed under two names in System32.
            if (CopyFile(String.Format("{0}\\sip30capi_cs.dll", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\sip30capi_obvilor.dll") == 0) return;
            if (CopyFile(String.Format("{0}\\sip30capi_cs.dll", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\sip30capi_cs.dll") == 0) return;
            if (File.Exists(strKiosk_S_File))
            {
                if (CopyFile(String.Format("{0}\\SIP30CAPI_IMAGE_OLDUI.dll", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\spool\\drivers\\w32x86\\3\\SIP30CAPI_IMAGE.dll") == 0) return;
            }
            else
            {
                if (CopyFile(String.Format("{0}\\SIP30CAPI_IMAGE_NEWUI.dll", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\SIP30CAPI_IMAGE.dll") == 0) return;
            }

            // The colour tables and text files go to System32 whichever UI is detected.
            if (CopyFile(String.Format("{0}\\Lite_Cumulative.txt", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\Lite_Cumulative.txt") == 0) return;
            if (CopyFile(String.Format("{0}\\Lite_Full.txt", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\Lite_Full.txt") == 0) return;
            if (CopyFile(String.Format("{0}\\LUT_B.txt", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\LUT_B.txt") == 0) return;
            if (CopyFile(String.Format("{0}\\LUT_G.txt", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\LUT_G.txt") == 0) return;
            if (CopyFile(String.Format("{0}\\LUT_R.txt", System.Environment.CurrentDirectory), "C:\\Windows\\System32\\LUT_R.txt") == 0) return;

            // Reached only when every copy returned 1; it rebuilds both version lists so the red
            // mismatch rows reflect the new files.
            Check_ProgramVersionInfo();
        }

        /// <summary>
        /// Returns 1 on success and 0 otherwise. A missing source counts as failure, and an
        /// existing target is overwritten. A copy that throws shows the exception's message.
        /// </summary>
        public int CopyFile(String strSourceFileName, String strDestFileName)
        {
            if (!File.Exists(strSourceFileName))
                return (0);

            try
            {
                File.Copy(strSourceFileName, strDestFileName, true);
            }
            catch (System.Exception e)
            {
                String strError = e.Message;
                MessageBox.Show(strError);
                return (0);
            }

            return (1);
        }

        private void button_RibbonReset_Click(object sender, EventArgs e)
        {
            // Job codes passed to JOB.Main from the buttons: 1 ribbon reset, 2 card pass reset, 3
            // printer status, 4 TPH life, 5 card feed, 6 flip-over, 7 printing. The second
            // argument is used only by code 7.
            StartJOB(1, "");
        }

        private void button_CardPassReset_Click(object sender, EventArgs e)
        {
            StartJOB(2, "");
        }

        private void button_PrinterStatus_Click(object sender, EventArgs e)
        {
            StartJOB(3, "");
        }

        private void button_TphLife_Click(object sender, EventArgs e)
        {
            StartJOB(4, "");
        }

        private void button_OpenIni_New_Click(object sender, EventArgs e)
        {
            String strFilePath = "C:\\OBVILOR LION\\PhotoPrint.ini";

            if(!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return;
            }

            // With .NET Framework defaults, Process.Start on a document path goes through the
            // shell and opens the file in the application associated with .ini.
            Process.Start(strFilePath);
        }

        private void button_OpenIni_Old_Click(object sender, EventArgs e)
        {
            String strFilePath = "C:\\Program Files\\Zenrerix System Corp\\cjKiosk System CS\\Image_CS\\Kor\\PHOTOTICKET\\PhotoTicket.ini";

            if (!File.Exists(strFilePath))
            {
                Trace(String.Format("No Exist File : {0}", strFilePath));
                return;
            }

            Process.Start(strFilePath);
        }

        private void button_CardFeedTest_Click(object sender, EventArgs e)
        {
            StartJOB(5, "");
        }

        private void button_FlipOverTest_Click(object sender, EventArgs e)
        {
            StartJOB(6, "");
        }

        private void button_Printing_Res1_Click(object sender, EventArgs e)
        {
            // The six sample buttons pass a fixed name from RES1 to RES6, whereas SELECT IMAGE
            // passes a full file path under the same job code 7.
            StartJOB(7, "RES1");
        }

        private void button_Printing_Res2_Click(object sender, EventArgs e)
        {
            StartJOB(7, "RES2");
        }

        private void button_Printing_Res3_Click(object sender, EventArgs e)
        {
            StartJOB(7, "RES3");
        }

        private void button_Printing_Res4_Click(object sender, EventArgs e)
        {
            StartJOB(7, "RES4");
        }

        private void button_Printing_Res5_Click(object sender, EventArgs e)
        {
            StartJOB(7, "RES5");
        }

        private void button_Printing_Res6_Click(object sender, EventArgs e)
        {
            StartJOB(7, "RES6");
        }

        /// <summary>
        /// Validation runs before the dialog so the user is not asked for a file when the job would
        /// be refused; StartJOB validates once more.
        /// </summary>
        private void button_Printing_Select_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            String strImgFileName = "";

            OpenFileDialog open = new OpenFileDialog();
            open.DefaultExt = "bmp";
            open.Filter = "Image files (*.bmp;*.jpg)|*.bmp;*.jpg";
            open.ShowDialog();

            // The ShowDialog result is ignored. A cancelled dialog leaves FileName empty, which
            // ends the handler here.
            if (open.FileName.Length <= 0)
                return;

            strImgFileName = open.FileName;
            StartJOB(7, strImgFileName);
        }

        /// <summary>
        /// The parameter and firmware dialogs are modal and are refused while a job runs, but the
        /// manual has no such check.
        /// </summary>
        private void button_Parameter_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            Form_Properties Form_Properties = new Form_Properties();
            Form_Properties.ShowDialog();
        }

        private void button_FWDownload_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            Form_FWDownload Form_FWDownload = new Form_FWDownload();
            Form_FWDownload.ShowDialog();
        }

        private void button_UserManual_Click(object sender, EventArgs e)
        {
            Form_UserManual Form_UserManual = new Form_UserManual();
            Form_UserManual.ShowDialog();
        }

        private void button_PhoneBook_Click(object sender, EventArgs e)
        {
            String strPath = "";

            // Phone.txt is looked up in the working directory and opened with its associated
            // application, just like the INI files.
            strPath = String.Format("{0}\\Phone.txt", System.Environment.CurrentDirectory);

            if (!File.Exists(strPath))
            {
                Trace(String.Format("No Exist File : {0}", strPath));
                return;
            }

            Process.Start(strPath);
        }

        private void button_LoopStop_Click(object sender, EventArgs e)
        {
            Trace("LOOP STOP");
            // Only raises the flag; the job thread has to notice it, and m_bRunning is not changed
            // here.
            m_bLoopStop = true;
        }

        private void textBox_LoopCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 8 is Backspace, so typing is limited to digits and Backspace; every other
            // key is swallowed by setting Handled.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
    }
}
