/*
 * Drives the parameter, firmware and manual dialogs through their controls, as a user would. Kiosk
 * gives each test a fresh working directory, shows the form, finds controls by name, clicks
 * buttons and collects the text of every message box a click shows. Firmware jobs run on
 * form.m_threadJOB, so each click is followed by WaitJob before the next step.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CardPrinterTest.Tests
{
    public class DialogTests : Kiosk
    {
        [Fact]
        public void Parameters_AValueWrittenIsReadBack()
        {
            Form_Properties form = Show(new Form_Properties());
            Find<TextBox>(form, "textBox_No").Text = "3";
            Find<TextBox>(form, "textBox_Value").Text = "7";

            // A write of 7 to parameter 3 shows only the success box; the read that follows shows
            // no box and puts "7" back into the emptied value field.
            Assert.Equal(new[] { "쓰기 성공" }, MessageBoxes(() => Click(form, "button_Write")));
            Find<TextBox>(form, "textBox_Value").Text = "";
            Assert.Empty(MessageBoxes(() => Click(form, "button_Read")));

            Assert.Equal("7", Find<TextBox>(form, "textBox_Value").Text);
        }

        [Fact]
        public void Parameters_FailuresShowAMessage_AndNoValue()
        {
            Form_Properties form = Show(new Form_Properties());
            Find<TextBox>(form, "textBox_No").Text = "x";
            Find<TextBox>(form, "textBox_Value").Text = "9";

            Assert.Equal(new[] { "Input Parameter Number" }, MessageBoxes(() => Click(form, "button_Write")));
            // The bad parameter number stops the write before any printer call, and the test
            // expects no printer_state.txt to exist afterwards.
            Assert.False(File.Exists("printer_state.txt"));

            Printer("connected=0");
            Find<TextBox>(form, "textBox_No").Text = "3";
            // With connected=0, Open fails, so the read shows myGetLastError's text and the value
            // field stays empty.
            Assert.Equal(new[] { "Error Code : 0x10 ( Printer not connected )" }, MessageBoxes(() => Click(form, "button_Read")));
            Assert.Equal("", Find<TextBox>(form, "textBox_Value").Text);
        }

        [Fact]
        public void Firmware_ReadsBothVersions_AndUpdatesFromABinFile()
        {
            Printer("printer_version=P100 bridge_version=B200");
            Form_FWDownload form = Show(new Form_FWDownload());
            Click(form, "button_Ver_Printer");
            // Waiting between the two clicks lets the first job end before the second starts.
            WaitJob(() => form.m_threadJOB);
            Click(form, "button_Ver_Bridge");
            WaitJob(() => form.m_threadJOB);
            Assert.Equal("P100", Find<Label>(form, "label_FW_Printer").Text);
            Assert.Equal("B200", Find<Label>(form, "label_FW_Bridge").Text);

            // The one-byte file is expected to update successfully and the empty file to fail,
            // giving the two messages in that order.
            File.WriteAllBytes("P200.bin", new byte[] { 1 });
            File.WriteAllBytes("B300.bin", new byte[0]);
            // What the update buttons start once a .bin file is chosen.
            Assert.Equal(new[] { "업데이트 성공", "업데이트 실패" }, MessageBoxes(() =>
            {
                foreach (int nJob in new[] { 3, 4 })
                {
                    // The foreach variable is a fresh one in each pass, so each thread's lambda
                    // sees its own job number: 3 with P200.bin, then 4 with B300.bin.
                    form.m_threadJOB = new Thread(() => new JOB_FWDownload(form).Main(nJob, nJob == 3 ? "P200.bin" : "B300.bin"));
                    form.m_threadJOB.Start();
                    WaitJob(() => form.m_threadJOB);
                }
            }));

            Assert.Equal("P200", Find<Label>(form, "label_FW_Printer").Text);
            // The failed bridge update leaves bridge_version at B200 in the state file.
            Assert.Equal("B200", State("bridge_version"));
        }

        [Fact]
        public void UserManual_ShowsTheShippedManual()
        {
            Form_UserManual form = Show(new Form_UserManual());

            TextBox textBoxManual = Find<TextBox>(form, "textBox_Manual");
            Assert.True(textBoxManual.ReadOnly);
            // Compares with the file in AppDomain.CurrentDomain.BaseDirectory, the same path
            // Form_UserManual reads, so the test doesn't depend on the temporary working
            // directory.
            Assert.Equal(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserManual.txt")), textBoxManual.Lines);
            Assert.StartsWith("CardPrinterTest 사용자 매뉴얼", textBoxManual.Text);
        }
    }
}
