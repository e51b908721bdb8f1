/*
 * Runs the print jobs on Form_Main from their buttons and checks the printer calls they log, the
 * counters in the state file and what the form shows afterwards. INI files are written under the
 * same C:\ paths the program reads, which here are file names in the test's working directory.
 * Each job is started through RunJob or StartJOB and waited for on m_threadJOB.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CardPrinterTest.Tests
{
    public class PrintTests : Kiosk
    {
        /// <summary>
        /// The printing lines logged for one card, in order; a run of N cards logs this sequence N
        /// times.
        /// </summary>
        static readonly string[] s_Panels = { "PanelPrinting 0", "PanelPrinting 1", "PanelPrinting 2", "PanelPrinting 4", "MonoPrinting 0" };

        [Fact]
        public void BuiltInImage_PrintsBothSidesAtPhotoPrintOffsets_EjectsTheCard_ThenChecksStatus()
        {
            // The spaces and the mixed-case keys check that the INI read is case-insensitive and
            // trims: " xposition = 12 " gives x=12 and "YPosition=-5" gives y=-5.
            File.WriteAllText("C:\\OBVILOR LION\\PhotoPrint.ini", "[photoprint]\r\n xposition = 12 \r\nYPosition=-5\r\n");
            Form_Main form = StartProgram();

            RunJob(form, "button_Printing_Res1", "2");

            string[] log = PrinterLog();
            Assert.Contains("MakeImage2BufferExt C:\\HODOOTEMP\\TempImage.bmp x=12 y=-5 w=672 h=1032 orientation=0", log);
            // The back image is placed at 0,0 and rotated by 270, whatever the INI offsets are.
            Assert.Contains("MakeImage2BufferExt C:\\HODOOTEMP\\oblano_siss_colortemp.bmp x=0 y=0 w=672 h=1032 orientation=270", log);
            Assert.Equal(s_Panels.Concat(s_Panels), log.Where(s => s.Contains("Printing ")));
            Assert.Equal(2, log.Count(s => s == "Card ejected"));
            Assert.Equal("2", State("used_count"));
            Assert.Equal("2 /", Find<Label>(form, "label_LoopCount").Text);
            // After the loop all six status rows read OK.
            Assert.Equal(6, StatusRows(form).Count(row => row[1] == "OK"));
        }

        [Fact]
        public void ChosenImage_IsPrintedOnTheFront_AndKept()
        {
            // The image sits in the root folder, one level above the working directory, and must
            // still exist after the job.
            string strImage = Path.Combine(Path.GetDirectoryName(Environment.CurrentDirectory), "front.bmp");
            using (Bitmap bitmap = new Bitmap(672, 1032))
                bitmap.Save(strImage, ImageFormat.Bmp);
            Form_Main form = StartProgram();

            // What SELECT IMAGE starts once a file is chosen.
            form.StartJOB(7, strImage);
            WaitJob(() => form.m_threadJOB);

            Assert.Contains("MakeImage2BufferExt " + strImage + " x=0 y=0 w=672 h=1032 orientation=0", PrinterLog());
            Assert.Equal(s_Panels, PrinterLog().Where(s => s.Contains("Printing ")));
            Assert.True(File.Exists(strImage));
            Assert.Equal("1 /", Find<Label>(form, "label_LoopCount").Text);
        }

        [Fact]
        public void OldUi_PrintsAtTheXOfThePhotoTicketIniThatOpenIniOpens()
        {
            // With only the TOBE_KIOSK link the form is in old-UI mode, and XPOS=30 from the
            // [POSTION] section of PhotoTicket.ini becomes x=30.
            DesktopLink("TOBE_KIOSK.lnk");
            File.WriteAllText("C:\\Program Files\\Zenrerix System Corp\\cjKiosk System CS\\Image_CS\\Kor\\PHOTOTICKET\\PhotoTicket.ini", "[POSTION]\r\nXPOS=30\r\n");
            Form_Main form = StartProgram();
            Find<RadioButton>(form, "radioButton_Printing_Api").Checked = true;

            RunJob(form, "button_Printing_Res2");

            Assert.Contains("MakeImage2BufferExt C:\\HODOOTEMP\\TempImage.bmp x=30 y=0 w=672 h=1032 orientation=0", PrinterLog());
        }

        [Fact]
        public void DriverMode_WithoutTheCardPrinterQueue_FailsBeforePrinting()
        {
            Form_Main form = StartProgram();
            Find<RadioButton>(form, "radioButton_Printing_Spool").Checked = true;

            RunJob(form, "button_Printing_Res3");

            Assert.Contains("(FAIL) Not Find Card Printer Name", TraceText(form));
            // The failure comes before any printer call, so the log is empty.
            Assert.Empty(PrinterLog());
        }

        [Fact]
        public void FailedFrontPrint_EjectsTheCard_AndEndsTheLoop()
        {
            // With this state, printing on the first card fails and the card is still ejected;
            // loop 2 never starts and no status rows are filled.
            Printer("panels=2");
            Form_Main form = StartProgram();

            RunJob(form, "button_Printing_Res4", "2");

            Assert.Contains("(FAIL) Cyan Panel Printing", TraceText(form));
            Assert.Contains("Error Code : 0x14 ( No ribbon )", TraceText(form));
            Assert.Equal("Card ejected", PrinterLog().Last());
            Assert.Equal("none", State("card"));
            Assert.DoesNotContain("LOOP ( 2 / 2 )", TraceText(form));
            Assert.Empty(StatusRows(form));
        }
    }
}
