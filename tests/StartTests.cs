/*
 * Checks what Form_Main shows when it starts, and what its sync, INI and phone-book buttons do.
 * Each test first places files at the program's System32, local and desktop paths, which land in
 * the test's own working directory or on the real desktop, then starts the form. It then reads the
 * version and sync lists, the trace text, the UI-type label and the enabled state of the buttons.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CardPrinterTest.Tests
{
    public class StartTests : Kiosk
    {
        [Fact]
        public void Start_ListsVersionedFiles_MarksDifferingSyncRows_TracesFirstMissingFile()
        {
            // The product version of the test assembly, which the version list should show for the
            // DLL copied from it.
            string strVersion = FileVersionInfo.GetVersionInfo(VersionedFile).ProductVersion;
            File.Copy(VersionedFile, "C:\\Windows\\System32\\sip30capi_cs.dll");
            // This file exists but has no version resource, so only sip30capi_cs.dll appears in
            // the version list.
            File.WriteAllText("C:\\Windows\\System32\\sip30capi_obvilor.dll", "no version resource");

            Form_Main form = StartProgram();

            ListViewItem[] versionRows = Find<ListView>(form, "listView_ProgramVersionInfo").Items.Cast<ListViewItem>().ToArray();
            Assert.Equal("sip30capi_cs.dll", versionRows.Single().Text);
            Assert.Equal(strVersion, versionRows.Single().SubItems[1].Text);

            ListViewItem[] syncRows = Find<ListView>(form, "listView_ProgramSync").Items.Cast<ListViewItem>().ToArray();
            // Row 1, sip30capi_cs.dll, is red: it exists in System32 but not in the local folder,
            // and the trace names that missing local path.
            Assert.Equal(new[] { "sip30capi_obvilor.dll", "sip30capi_cs.dll", "SIP30CAPI_IMAGE.dll" }, syncRows.Select(r => r.Text));
            Assert.Equal(Color.Red, syncRows[1].BackColor);
            Assert.NotEqual(Color.Red, syncRows[0].BackColor);
            Assert.Contains("No Exist File : " + Local("sip30capi_cs.dll"), TraceText(form));
            // With no desktop link the UI type stays UNKNOWN.
            Assert.Equal("UNKNOWN", Find<Label>(form, "label_KioskUIType").Text);
        }

        /// <summary>
        /// One link enables only its own INI button; when both links exist the type is UNKNOWN and
        /// both buttons are disabled.
        /// </summary>
        [Theory]
        [InlineData("ObvilorKiosk.lnk", null, "신 UI", true, false)]
        [InlineData("TOBE_KIOSK.lnk", null, "구 UI", false, true)]
        [InlineData("ObvilorKiosk.lnk", "TOBE_KIOSK.lnk", "UNKNOWN", false, false)]
        public void Start_TellsTheUiTypeFromTheDesktopLinks(string strLink, string strLink2, string strType, bool bNewIni, bool bOldIni)
        {
            DesktopLink(strLink);
            if (strLink2 != null)
                DesktopLink(strLink2);

            Form_Main form = StartProgram();

            Assert.Equal(strType, Find<Label>(form, "label_KioskUIType").Text);
            Assert.Equal(bNewIni, Find<Button>(form, "button_OpenIni_New").Enabled);
            Assert.Equal(bOldIni, Find<Button>(form, "button_OpenIni_Old").Enabled);
        }

        [Fact]
        public void ProgramSync_CopiesTheLocalFilesToTheInstalledNames_AndRefreshesTheLists()
        {
            File.Copy(VersionedFile, Local("sip30capi_cs.dll"));
            // Each file holds its own name, so reading a target file shows which source was copied
            // to it.
            foreach (string strName in new[] { "SIP30CAPI_IMAGE_NEWUI.dll", "Lite_Cumulative.txt", "Lite_Full.txt", "LUT_B.txt", "LUT_G.txt", "LUT_R.txt" })
                File.WriteAllText(Local(strName), strName);
            Form_Main form = StartProgram();

            Click(form, "button_ProgramSync");

            Assert.Equal("LUT_R.txt", File.ReadAllText("C:\\Windows\\System32\\LUT_R.txt"));
            // SIP30CAPI_IMAGE_NEWUI.dll is installed under the name SIP30CAPI_IMAGE.dll.
            Assert.Equal("SIP30CAPI_IMAGE_NEWUI.dll", File.ReadAllText("C:\\Windows\\System32\\SIP30CAPI_IMAGE.dll"));
            Assert.Equal(new[] { "sip30capi_obvilor.dll", "sip30capi_cs.dll" }, Find<ListView>(form, "listView_ProgramVersionInfo").Items.Cast<ListViewItem>().Select(r => r.Text));
            Assert.All(Find<ListView>(form, "listView_ProgramSync").Items.Cast<ListViewItem>(), row => Assert.NotEqual(Color.Red, row.BackColor));
        }

        [Fact]
        public void LoopCountChecks_StopAJobBeforeItStarts()
        {
            Form_Main form = StartProgram();
            TextBox textBoxLoopCount = Find<TextBox>(form, "textBox_LoopCount");

            // The three checks come in this order: empty text, then a count of 0, then a job
            // already running; each shows its box, and no thread is started, so m_threadJOB stays
            // null.
            textBoxLoopCount.Text = "";
            Assert.Equal(new[] { "Input Loop Count" }, MessageBoxes(() => Click(form, "button_CardFeedTest")));
            textBoxLoopCount.Text = "0";
            Assert.Equal(new[] { "Input Loop Count More Than 0" }, MessageBoxes(() => Click(form, "button_Printing_Res1")));
            textBoxLoopCount.Text = "1";
            form.m_bRunning = true;
            Assert.Equal(new[] { "Job Running" }, MessageBoxes(() => Click(form, "button_PrinterStatus")));

            Assert.Null(form.m_threadJOB);
        }

        [Theory]
        [InlineData("button_OpenIni_New", "C:\\OBVILOR LION\\PhotoPrint.ini")]
        [InlineData("button_OpenIni_Old", "C:\\Program Files\\Zenrerix System Corp\\cjKiosk System CS\\Image_CS\\Kor\\PHOTOTICKET\\PhotoTicket.ini")]
        [InlineData("button_PhoneBook", null)]
        public void OpenIniAndPhoneBook_TraceAMissingFile(string strButton, string strPath)
        {
            Form_Main form = StartProgram();

            Click(form, strButton);

            // The phone book has no fixed path, so its expected path is Phone.txt in the working
            // directory, as Local builds it.
            Assert.Contains("No Exist File : " + (strPath ?? Local("Phone.txt")), TraceText(form));
        }
    }
}
