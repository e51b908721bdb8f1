/*
 * Runs the printer-status, ribbon, TPH, card-feed and flip-over jobs on Form_Main, giving the
 * printer a starting state with Printer. Each test then checks the status rows, the trace text,
 * the loop label, the logged printer commands and the counters left in printer_state.txt. A new
 * Kiosk for each test starts with no state file, and rows that stop a status check early are
 * checked in a Theory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CardPrinterTest.Tests
{
    public class PrinterJobTests : Kiosk
    {
        [Fact]
        public void PrinterStatus_HealthyPrinter_AllSixRowsOk()
        {
            Form_Main form = StartProgram();

            RunJob(form, "button_PrinterStatus");

            string[][] rows = StatusRows(form);
            Assert.Equal(6, rows.Length);
            Assert.All(rows, row => Assert.Equal("OK", row[1]));
            // The sixth row's third column holds the version text, "V1.00" here.
            Assert.Equal("V1.00", rows[5][2]);
        }

        /// <summary>
        /// Each state makes row nRow fail: earlier rows must be OK, and the length check shows
        /// nothing is added after the failing row. For example, cards=5 makes row 3 FAIL with "카드
        /// 부족", and panels=3 shows "3" in row 5.
        /// </summary>
        [Theory]
        [InlineData("connected=0", 1, "Error Code : 0x10 ( Printer not connected )")]
        [InlineData("fw_error=0x21", 2, "Error Code : 0x21 ( Firmware error )")]
        [InlineData("cards=5", 3, "카드 부족")]
        [InlineData("ribbon_pos=4", 4, "리본 없음")]
        [InlineData("panels=3", 5, "3")]
        public void PrinterStatus_StopsAtTheFirstFailingRow(string strState, int nRow, string strContents)
        {
            Printer(strState);
            Form_Main form = StartProgram();

            RunJob(form, "button_PrinterStatus");

            string[][] rows = StatusRows(form);
            Assert.Equal(nRow, rows.Length);
            Assert.All(rows.Take(nRow - 1), row => Assert.Equal("OK", row[1]));
            // Skip(1) drops the row's first column, leaving the status and its contents.
            Assert.Equal(new[] { "FAIL", strContents }, rows[nRow - 1].Skip(1));
        }

        [Fact]
        public void PrinterStatus_RibbonPartWay_IsTurnedAndPasses()
        {
            Printer("ribbon_pos=2");
            Form_Main form = StartProgram();

            RunJob(form, "button_PrinterStatus");

            Assert.Equal("OK", StatusRows(form)[3][1]);
            // With ribbon_pos=2 the check logs "SendCommand 1+RS 10" and row 4 still passes,
            // unlike ribbon_pos=4 in the Theory above.
            Assert.Contains("SendCommand 1+RS 10", PrinterLog());
        }

        [Fact]
        public void RibbonReset_SendsItsCommand_AndTracesAFailedConnect()
        {
            Form_Main form = StartProgram();
            RunJob(form, "button_RibbonReset");
            Assert.Equal(new[] { "SendCommand 1T 42" }, PrinterLog());

            // The same form is reused: the first job has ended, so a second job can start.
            Printer("connected=0");
            RunJob(form, "button_RibbonReset");
            Assert.Contains("(FAIL) Printer Connect", TraceText(form));
            Assert.Contains("Error Code : 0x10 ( Printer not connected )", TraceText(form));
        }

        [Fact]
        public void TphLife_TracesTheUsedCount_AndCardPassResetSetsItBackToZero()
        {
            // The trace shows the used count from the state: "Count : 7", then "Count : 0" after
            // the reset command "1T 31".
            Printer("used_count=7");
            Form_Main form = StartProgram();

            RunJob(form, "button_TphLife");
            Assert.Contains("Count : 7", TraceText(form));

            RunJob(form, "button_CardPassReset");
            RunJob(form, "button_TphLife");
            Assert.Contains("SendCommand 1T 31", PrinterLog());
            Assert.Contains("Count : 0", TraceText(form));
        }

        /// <summary>
        /// Each loop takes one card, so two loops leave 98 cards and no card inside; flip-over logs
        /// one "FlipOverExt 2" per loop and card feed logs none.
        /// </summary>
        [Theory]
        [InlineData("button_CardFeedTest", 0)]
        [InlineData("button_FlipOverTest", 2)]
        public void CardFeedAndFlipOver_UseOneCardALoop(string strButton, int nFlips)
        {
            Form_Main form = StartProgram();

            RunJob(form, strButton, "2");

            Assert.Equal("98", State("cards"));
            Assert.Equal("none", State("card"));
            Assert.Equal(nFlips, PrinterLog().Count(s => s == "FlipOverExt 2"));
            Assert.Equal("2 /", Find<Label>(form, "label_LoopCount").Text);
            Assert.Contains("LOOP ( 2 / 2 ) END", TraceText(form));
        }

        [Fact]
        public void CardFeed_EmptyHopper_StopsTheLoopWithTheTracedFailure()
        {
            // With an empty hopper the first feed fails, so no loop completes and the label stays
            // at "0 /".
            Printer("cards=0");
            Form_Main form = StartProgram();

            RunJob(form, "button_CardFeedTest", "2");

            Assert.Contains("(FAIL) Card Move (Hopper ==> Printer)", TraceText(form));
            Assert.Contains("Error Code : 0x11 ( Hopper empty )", TraceText(form));
            Assert.DoesNotContain("LOOP ( 2 / 2 )", TraceText(form));
            Assert.Equal("0 /", Find<Label>(form, "label_LoopCount").Text);
        }

        [Fact]
        public void Stop_EndsTheLoopAfterThePassInProgress()
        {
            Form_Main form = StartProgram();
            TextBox textBoxTrace = Find<TextBox>(form, "textBox_Trace");
            // STOP is clicked while the job thread waits for its first loop's trace.
            textBoxTrace.TextChanged += (sender, e) =>
            {
                if (textBoxTrace.Text.Contains("LOOP ( 1 / 5 ) START") && !textBoxTrace.Text.Contains("LOOP STOP"))
                    Click(form, "button_LoopStop");
            };

            RunJob(form, "button_CardFeedTest", "5");

            Assert.Contains("LOOP STOP", TraceText(form));
            Assert.Equal("1 /", Find<Label>(form, "label_LoopCount").Text);
            // The pass in progress still finishes, so one card is used and the label reads "1 /".
            Assert.Equal("99", State("cards"));
        }
    }
}
