/*
 * Runs card printer test jobs from a form, one job per call to Main, and reports progress back
 * through the form's delegates. Each job opens the printer through the API_SISS calls, stores the
 * handle in a static field, issues its commands and closes the handle again. Card feed and print
 * tests loop until the requested count is reached, a step fails, or the form raises its stop flag.
 * Printing goes one of two ways: direct API calls that position the card, flip it and print each
 * side, or a two-page Windows print job through PrintDocument. That path then waits until the
 * printer's spooler queue is empty. Both ways read the front image name and the X/Y offsets that
 * JOB_Printing stores in fields, and after each printed card the full status check runs.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing.Printing;
using System.Printing;

namespace CardPrinterTest
{
    class JOB
    {
        /// <summary>
        /// Form that owns the log, the status grid, the loop counter and the m_bRunning,
        /// m_bLoopStop and m_bUI_New flags. This class reads and writes them directly.
        /// </summary>
        Form_Main m_formMain;

        /// <summary>
        /// Static, so every JOB instance shares one printer handle. Each job overwrites it when it
        /// opens the printer, and myGetLastError and the printing helpers read it, so they only
        /// make sense while the handle from the latest Open is still open.
        /// </summary>
        static int m_hHandle;

        /// <summary>
        /// "RES1" to "RES6" select an embedded image, and any other value is used as an image file
        /// path. JOB_Printing sets it, and FrontSidePrinting and the spool page handler read it.
        /// </summary>
        string m_strImgFileName_Front = "";

        /// <summary>
        /// Print offsets read from an ini file by JOB_Printing and reset to 0 on each call, so a
        /// missing ini means no offset. The API path uses both, while the spool path applies only
        /// m_nX.
        /// </summary>
        int m_nX, m_nY;


        /// <summary>
        /// Which side the spool PrintPage handler draws next: 1 is the front and 2 is the back.
        /// Proc_Printing_Spool sets it to 1 before each job.
        /// </summary>
        int m_nPage = 1;

        //**********************************************************************

        public JOB(Form_Main form)
        {
            m_formMain = form;
        }        

        /// <summary>
        /// Invoke runs the form's delegate on the form's UI thread and waits for it to finish. This
        /// lets all four reporting helpers be called from a worker thread.
        /// </summary>
        public void Trace(string str)
        {
            m_formMain.Invoke(m_formMain.m_DelegateTrace, str);
        }
        public void PrinterStatusClear()
        {
            m_formMain.Invoke(m_formMain.m_DelegatePrinterStatusClear);
        }
        public void PrinterStatus(string strItem, string strStatus, string strContents)
        {
            m_formMain.Invoke(m_formMain.m_DelegatePrinterStatus, strItem, strStatus, strContents);
        }
        public void SetLoopCount(string str)
        {
            m_formMain.Invoke(m_formMain.m_DelegateSetLoopCount, str);
        }

        /// <summary>
        /// Returns the first installed Windows printer whose name contains the fixed model string,
        /// compared case-sensitively. It returns an empty string if none matches, and
        /// Proc_Printing_Spool treats that as failure.
        /// </summary>
        public string Proc_Printing_Spool_GetPrinterName()
        {
            foreach (string PrinterName in PrinterSettings.InstalledPrinters)
            {
                if (PrinterName.Contains("SISS OBLANO SIP-30(Class)") == true)
                {
                    return PrinterName;
                }
            }
			return string.Empty; 
        }

        /// <summary>
        /// Dispatches on nJob: 1 ribbon reset, 2 card pass reset, 3 status check, 4 used count, 5
        /// feed test, 6 flip test, 7 printing test. Any other value runs nothing, though the
        /// running flag is still set and cleared. nPrintingMode and strImgFileName only matter for
        /// job 7, and nLoopCount only for jobs 5 to 7.
        /// </summary>
        public void Main(int nJob, int nPrintingMode, string strImgFileName, int nLoopCount)
        {
            // The stop flag is cleared here, at the start of each job, so that a stop request left
            // over from an earlier run does not end the new loop before its first pass.
            m_formMain.m_bRunning = true;
            m_formMain.m_bLoopStop = false;

            switch (nJob)
            {
                case 1:
                    Trace("[RIBBON RESET] START");
                    
                    JOB_RibbonReset();
                    
                    Trace("[RIBBON RESET] END");
                    break;

                case 2:
                    Trace("[CARD PASS RESET] START");
                    
                    JOB_CardPassReset();
                    
                    Trace("[CARD PASS RESET] END");
                    break;

                case 3:
                    Trace("[PRINTER STATUS] START");

                    JOB_PrinterStatus();

                    Trace("[PRINTER STATUS] END");
                    break;

                case 4:
                    Trace("[TPH LIFE] START");

                    JOB_TphLife();

                    Trace("[TPH LIFE] END");
                    break;

                case 5:
                    Trace("[CARD FEED TEST] START");

                    JOB_CardFeedOrFlipoverTest(nJob, nLoopCount);

                    Trace("[CARD FEED TEST] END");
                    break;

                case 6:
                    Trace("[FLIPOVER TEST] START");

                    JOB_CardFeedOrFlipoverTest(nJob, nLoopCount);

                    Trace("[FLIPOVER TEST] END");
                    break;

                case 7:
                    Trace("[PRINTING TEST] START");

                    JOB_Printing(nPrintingMode, strImgFileName, nLoopCount);

                    Trace("[PRINTING TEST] END");
                    break;
            }

            m_formMain.m_bRunning = false;
        }

        /// <summary>
        /// Fetches the last error code and its text for the current handle into a 256-character
        /// buffer and logs them. X02 pads the code to two hex digits, so code 5 is logged as "0x05"
        /// and 0x80 as "0x80".
        /// </summary>
        public void myGetLastError()
        {
            int nError = (int)Return.Success;
            StringBuilder stringBuilder = new StringBuilder(256);

            nError = API_SISS.GetLastError(m_hHandle, stringBuilder, 256);

            Trace(string.Format("   Error Code : 0x{0:X02} ( {1} )", nError, stringBuilder));
        }

        /// <summary>
        /// Same query as myGetLastError, but it returns the formatted text instead of logging it,
        /// so the caller can both trace it and place it in the status grid.
        /// </summary>
        public string myGetLastError2()
        {
            int nError = (int)Return.Success;
            StringBuilder stringBuilder = new StringBuilder(256);
            string strError = "";

            nError = API_SISS.GetLastError(m_hHandle, stringBuilder, 256);

            strError = string.Format("Error Code : 0x{0:X02} ( {1} )", nError, stringBuilder);

            return strError;
        }
        #region JOB_RibbonReset
        //리본 초기화
        public void JOB_RibbonReset()
        {
            int nError = (int)Return.Success;
            StringBuilder stringBuilder = new StringBuilder(1024);

            //프린터 Open
            nError = API_SISS.Open(0, out m_hHandle);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Printer Connect");
                myGetLastError();
                return;
            }


            // A failed command is only logged. Execution still falls through to Close, so the
            // handle opened above is released on either outcome; only a failed Open returns early.
            nError = API_SISS.SendCommand(m_hHandle, "1T 42", stringBuilder);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Ribbon Reset");
                myGetLastError();
            }


            //프린터 Close
            nError = API_SISS.Close(m_hHandle);
        }
        #endregion JOB_RibbonReset

        #region JOB_CardPassReset
        //카드 프린터 Pass 초기화
        public void JOB_CardPassReset()
        {
            int nError = (int)Return.Success;
            StringBuilder stringBuilder = new StringBuilder(1024);

            //프린터 Open
            nError = API_SISS.Open(0, out m_hHandle);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Printer Connect");
                myGetLastError();
                return;
            }


            // As in the ribbon reset, a failed command is logged but the handle is still closed
            // below.
            nError = API_SISS.SendCommand(m_hHandle, "1T 31", stringBuilder);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Card Pass Reset");
                myGetLastError();
            }


            //프린터 Close
            nError = API_SISS.Close(m_hHandle);
        }
        #endregion JOB_CardPassReset

        #region JOB_PrinterStatus
        /// <summary>
        /// Runs six checks in order (connection, firmware error, card supply, ribbon position,
        /// ribbon count, printer info) and posts each result to the status grid. It stops at the
        /// first failure. It returns Return.Fail on any failure; otherwise it returns whatever
        /// Close returns. A failed Open returns Fail at once without calling Close, because nothing
        /// is open. JOB_Printing calls this after every card.
        /// </summary>
        public int JOB_PrinterStatus()
        {
            int nError = (int)Return.Success;
            Boolean bStatus = true;
            int nRet = 0;
            StringBuilder stringBuilder = new StringBuilder(256);
            byte byRibbon = 0, byRibbCnt = 0;
            StringBuilder stringBuilder2 = new StringBuilder(256);
            string strError = "";

            PrinterStatusClear();

            // The do { } while (false) block runs once; each failing check uses break to jump
            // straight to the shared Close logic below instead of returning with the handle still
            // open.
            do
            {
                nError = API_SISS.Open(0, out m_hHandle);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) 1. 프린터 연결 체크");

                    strError = myGetLastError2();

                    Trace(string.Format("   {0}", strError));

                    PrinterStatus("1. 프린터 연결 체크", "FAIL", strError);

                    return (int)Return.Fail;
                }

                Trace("   (OK) 1. 프린터 연결 체크");
                PrinterStatus("1. 프린터 연결 체크", "OK", "");


                // The return of this CP call is not used; the firmware state is judged by the
                // GetLastError code read right after it.
                nError = API_SISS.CP(m_hHandle);

                nRet = API_SISS.GetLastError(m_hHandle, stringBuilder, 256);

                // Codes 0x00 and 0x80 both count as passing. Any other code, for example 0x02,
                // fails step 2 and shows that code with its text.
                switch (nRet)
                {
                    //No Error : 0x00, SISS 장치 자체 실행 에러 : 0x80
                    case 0x00:
                    case 0x80:
                        Trace("   (OK) 2. 펌웨어 오류 상태 체크");
                        PrinterStatus("2. 펌웨어 오류 상태 체크", "OK", "");
                        break;

                    default:
                        Trace("   (FAIL) 2. 펌웨어 오류 상태 체크");
                        Trace(string.Format("   Error Code : 0x{0:X02} ( {1} )", nRet, stringBuilder));
                        PrinterStatus("2. 펌웨어 오류 상태 체크", "FAIL", string.Format("Error Code : 0x{0:X02} ( {1} )", nRet, stringBuilder));
                        bStatus = false;
                        break;
                }

                if (bStatus == false)
                {
                    break;
                }


                // CP is called again and bit 0x02 of its result marks a card shortage. For
                // example, 0x03 & 0x02 = 0x02 fails, while 0x01 & 0x02 = 0 passes.
                nError = API_SISS.CP(m_hHandle);

                if ((nError & 0x02) == 0x02)
                {
                    Trace("   (FAIL) 3. 카드 잔량 체크 : 카드 부족");
                    PrinterStatus("3. 카드 잔량 체크", "FAIL", "카드 부족");
                    bStatus = false;
                    break;
                }
                else
                {
                    Trace("   (OK) 3. 카드 잔량 체크");
                    PrinterStatus("3. 카드 잔량 체크", "OK", "");
                }


                //리본 위치 체크
                nError = API_SISS.RIBCOLOR(m_hHandle, out byRibbon);

                // For a ribbon reading of 1, 2 or 3, the "1+RS 10" command is sent and the
                // position is read again; the check fails if the new reading is anywhere from 1 to
                // 4. For example, 2 followed by 0 passes. A first reading that is not 1 to 4, such
                // as 0, skips this whole step and counts as OK.
                if ((byRibbon == 0x01) || (byRibbon == 0x02) || (byRibbon == 0x03))
                {
                    StringBuilder sbResponseCheck = new StringBuilder(1024);

                    //리본 턴 1단계
                    nError = API_SISS.SendCommand(m_hHandle, "1+RS 10", sbResponseCheck);

                    if (nError == (int)Return.Fail)
                    {
                        strError = myGetLastError2();

                        Trace(string.Format("   {0}", strError));

                        PrinterStatus("4. 리본 위치 체크", "FAIL", strError);

                        bStatus = false;
                        break;
                    }

                    //리본 위치 Get
                    nError = API_SISS.RIBCOLOR(m_hHandle, out byRibbon);

                    // A second reading of 4 also fails here, even though it takes a separate
                    // branch when it is the first reading.
                    if ((byRibbon == 0x01) || (byRibbon == 0x02) || (byRibbon == 0x03) || (byRibbon == 0x04))
                    {
                        Trace(string.Format("   (FAIL) 4-1. 리본 위치 체크 : {0}", byRibbon));
                        PrinterStatus("4. 리본 위치 체크", "FAIL", string.Format("{0}", byRibbon));
                        bStatus = false;
                        break;
                    }
                }
                else if (byRibbon == 0x04)
                {
                    //리본 없음
                    StringBuilder sbResponseCheck = new StringBuilder(1024);

                    //Flipover 위치 초기화
                    nError = API_SISS.SendCommand(m_hHandle, "1T 5", sbResponseCheck);

                    if (nError == (int)Return.Fail)
                    {
                        strError = myGetLastError2();
                        Trace(string.Format("   {0}", strError));
                        PrinterStatus("4. 리본 위치 체크", "FAIL", strError);
                        bStatus = false;
                        break;
                    }


                    //리본 위치 Get
                    nError = API_SISS.RIBCOLOR(m_hHandle, out byRibbon);

                    // After the "1T 5" command, a reading of 0 to 3 gets the same "1+RS 10"
                    // command and recheck as above. A reading that is still 4 is reported as no
                    // ribbon, and any other value falls through as OK.
                    if ((byRibbon == 0x00) || (byRibbon == 0x01) || (byRibbon == 0x02) || (byRibbon == 0x03))
                    {
                        //리본 턴 1단계
                        nError = API_SISS.SendCommand(m_hHandle, "1+RS 10", sbResponseCheck);

                        if (nError == (int)Return.Fail)
                        {
                            strError = myGetLastError2();

                            Trace(string.Format("   {0}", strError));

                            PrinterStatus("4. 리본 위치 체크", "FAIL", strError);

                            bStatus = false;
                            break;
                        }


                        //리본 위치 Get
                        nError = API_SISS.RIBCOLOR(m_hHandle, out byRibbon);

                        if ((byRibbon == 0x01) || (byRibbon == 0x02) || (byRibbon == 0x03) || (byRibbon == 0x04))
                        {
                            Trace(string.Format("   (FAIL) 4-2. 리본 위치 체크 : {0}", byRibbon));
                            PrinterStatus("4. 리본 위치 체크", "FAIL", string.Format("{0}", byRibbon));
                            bStatus = false;
                            break;
                        }
                    }
                    else if (byRibbon == 0x04)
                    {
                        Trace(string.Format("   (FAIL) 4-3. 리본 없음"));
                        PrinterStatus("4. 리본 위치 체크", "FAIL", "리본 없음");
                        bStatus = false;
                        break;
                    }
                }

                // Every branch that fails step 4 breaks out first, so this point is reached only
                // when the position is accepted.
                Trace("   (OK) 4. 리본 위치 체크");
                PrinterStatus("4. 리본 위치 체크", "OK", "");


                //리본 잔량 체크
                nError = API_SISS.RIBCOLOR_COUNT(m_hHandle, out byRibbCnt);

                // The count is a byte, and any value of 3 or less fails. For example, 3 fails and
                // 4 passes with "4" shown in the grid.
                if (byRibbCnt <= 3)
                {
                    Trace(string.Format("   (FAIL) 5. 리본 잔량 체크 : {0}", byRibbCnt));
                    PrinterStatus("5. 리본 잔량 체크", "FAIL", string.Format("{0}", byRibbCnt));
                    bStatus = false;
                    break;
                }
                else
                {
                    Trace(string.Format("   (OK) 5. 리본 잔량 체크 : {0}", byRibbCnt));
                    PrinterStatus("5. 리본 잔량 체크", "OK", string.Format("{0}", byRibbCnt));
                }


                //프린터 정보 가져오기 
                nError = API_SISS.Get_PrinterInfo(m_hHandle, stringBuilder2);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) 6. 프린터 정보 확인");

                    strError = myGetLastError2();

                    Trace(string.Format("   {0}", strError));

                    PrinterStatus("6. 프린터 정보 확인", "FAIL", strError);

                    bStatus = false;
                    break;
                }
                else
                {
                    Trace(string.Format("   (OK) 6. 프린터 정보 확인 : {0}", stringBuilder2.ToString()));
                    PrinterStatus("6. 프린터 정보 확인", "OK", stringBuilder2.ToString());
                }
            
            } while (false);


            // On success the return value comes from Close. On failure Close is still called to
            // release the handle, but its result is discarded so the method always reports
            // Return.Fail.
            if (bStatus)
            {
                // CLOSE
                nRet = API_SISS.Close(m_hHandle);
            }
            else
            {
                // CLOSE
                API_SISS.Close(m_hHandle);

                nRet = (int)Return.Fail;
            }

            return nRet;
        }
        #endregion JOB_PrinterStatus

        #region JOB_TphLife
        /// <summary>
        /// Opens the printer, logs the value GetUsedCount returns as the count, then closes. A
        /// failed Open is logged and nothing else runs.
        /// </summary>
        public void JOB_TphLife()
        {
            int nError = (int)Return.Success;

            //프린터 Open
            nError = API_SISS.Open(0, out m_hHandle);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Printer Connect");
                myGetLastError();
                return;
            }


            nError = API_SISS.GetUsedCount(m_hHandle);

            Trace(string.Format("   Count : {0}", nError));


            //프린터 Close
            nError = API_SISS.Close(m_hHandle);
        }
        #endregion JOB_TphLife

        #region JOB_CardFeedOrFlipoverTest
        /// <summary>
        /// Moves one card per pass: from the hopper into the printer and then out. When nJob is 6
        /// it also sends the card to the flip-over unit, flips it and brings it back before
        /// releasing it. The printer is opened and closed once per pass. Any failed step logs the
        /// error, closes the handle and returns, which ends the whole loop.
        /// </summary>
        public void JOB_CardFeedOrFlipoverTest(int nJob, int nLoopCount)
        {
            int nError = (int)Return.Success;
            int nLoop = 0;

            while (true)
            {
                // The stop flag is checked only at the start of each pass, so a stop request lets
                // the card that is already moving finish its pass.
                if (m_formMain.m_bLoopStop)
                {
                    break;
                }


                // With nLoopCount 3 the passes are numbered 1, 2 and 3, and the fourth check
                // breaks; a count of 0 or less runs no pass at all.
                if (nLoop >= nLoopCount)
                {
                    break;
                }

                nLoop++;

                Trace(string.Format("   LOOP ( {0} / {1} ) START", nLoop, nLoopCount));


                //프린터 Open
                nError = API_SISS.Open(0, out m_hHandle);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Printer Connect");
                    myGetLastError();
                    return;
                }


                //Hopper -> Printer
                nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_INSERT);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Card Move (Hopper ==> Printer)");
                    myGetLastError();
                    API_SISS.Close(m_hHandle);
                    return;
                }


                // In the flip path, a failure while moving to the flip-over unit or flipping the
                // card calls ResetDevice before Close. A failure on the return move only closes
                // the handle.
                if (nJob == 6)
                {
                    //Printer -> Flipover
                    nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_GOTO_FLIPOVER);

                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) Card Move (Printer ==> FlipOver)");
                        myGetLastError();

                        // RESET
                        API_SISS.ResetDevice(m_hHandle);

                        API_SISS.Close(m_hHandle);
                        return;
                    }


                    // FLIP
                    nError = API_SISS.FlipOverExt(m_hHandle, 2);

                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) FlipOver Turn");
                        myGetLastError();

                        // RESET
                        API_SISS.ResetDevice(m_hHandle);

                        API_SISS.Close(m_hHandle);
                        return;
                    }


                    //Flipover -> Printer
                    nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_INSERT);

                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) Card Move (FlipOver ==> Printer)");
                        myGetLastError();
                        API_SISS.Close(m_hHandle);
                        return;
                    }
                }


                //Printer -> Of Eject
                nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_RELEASE);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Card Move (Printer ==> Eject)");
                    myGetLastError();
                    API_SISS.Close(m_hHandle);
                    return;
                }


                //프린터 Close
                nError = API_SISS.Close(m_hHandle);

                Trace(string.Format("   LOOP ( {0} / {1} ) END", nLoop, nLoopCount));

                SetLoopCount(string.Format("{0} /", nLoop));
            }
        }
        #endregion JOB_CardFeedOrFlipoverTest



        /// <summary>
        /// Stores the image name, loads the offsets, then prints nLoopCount cards. Each card goes
        /// through the API path (nPrintingMode 1) or the spooler (any other value) and is followed
        /// by a full status check. A failure in printing or in the status check stops the loop. The
        /// stop flag and the count work as in the card feed test.
        /// </summary>
        public void JOB_Printing(int nPrintingMode, string strImgFileName, int nLoopCount)
        {
            int nLoop = 0;

            // Image_CS 폴더의 PhotoPrint.ini 파일이 존재하는지 점검함. Y좌표를 맞추기 위해서.
            m_strImgFileName_Front = strImgFileName;

            m_nX = 0;
            m_nY = 0;

            // m_bUI_New picks which ini file is read. The new-UI file supplies both X and Y, while
            // the other supplies only X, so Y stays 0 in that case.
            if (m_formMain.m_bUI_New)
            {
                string strIni = "C:\\OBVILOR LION\\PhotoPrint.ini";

                if (File.Exists(strIni))
                {
                    API_WIN apiWin = new API_WIN();

                    // int.Parse throws FormatException if the ini value is not a plain integer,
                    // and nothing in this method catches it, so the exception ends the job.
                    m_nX = int.Parse(apiWin.GetIni("PhotoPrint", "XPosition", "0", strIni));

                    m_nY = int.Parse(apiWin.GetIni("PhotoPrint", "YPosition", "0", strIni));

                }
            }
            else
            {
                string strIni = "C:\\Program Files\\Zenrerix System Corp\\cjKiosk System CS\\Image_CS\\Kor\\PHOTOTICKET\\PhotoTicket.ini";

                if (File.Exists(strIni))
                {
                    API_WIN apiWin = new API_WIN();

                    m_nX = int.Parse(apiWin.GetIni("POSTION", "XPOS", "0", strIni));
                }
            }

            while (true)
            {
                if (m_formMain.m_bLoopStop)
                {
                    break;
                }


                if (nLoop >= nLoopCount)
                {
                    break;
                }

                nLoop++;

                Trace(string.Format("   LOOP ( {0} / {1} ) START", nLoop, nLoopCount));


                // A failed card only stops the loop; Proc_Printing_Api and Proc_Printing_Spool
                // have already logged the reason.
                if (nPrintingMode == 1)
                {
                    if (Proc_Printing_Api() == (int)Return.Fail)
                    {
                        break;
                    }
                }
                else
                {
                    if (Proc_Printing_Spool() == false)
                    {
                        break;
                    }
                }

                // The short pauses give the device time between printing and the status check,
                // which opens the printer again with its own handle. Any failed status check also
                // stops the loop.
                System.Threading.Thread.Sleep(100);


                //Printer Status
                if (JOB_PrinterStatus() == (int)Return.Fail)
                {
                    break;
                }


                Trace(string.Format("   LOOP ( {0} / {1} ) END", nLoop, nLoopCount));

                SetLoopCount(string.Format("{0} /", nLoop));

                System.Threading.Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Prints one duplex card in this order: insert, front side, move to flip-over, flip,
        /// insert again, back side with mode 1, release. A failed side print releases the card, and
        /// a failed flip-over move or flip resets the device. Every path closes the handle. It
        /// returns Return.Fail on any failure, and otherwise the result of Close.
        /// </summary>
        public int Proc_Printing_Api()
        {
            int nError = (int)Return.Success;
            Boolean bStatus = true;

            
            // 프린터 OPEN
            nError = API_SISS.Open(0, out m_hHandle);


            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Printer Connect");
                myGetLastError();
                return (int)Return.Fail;
            }

            // The do { } while (false) block runs once, so any failure can break to the single
            // Close block below. A failed Open has already returned without closing, because
            // nothing is open.
            do
            {
                // 카드 공급
                nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_INSERT);


                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Card Move (Hopper ==> Printer)");
                    myGetLastError();
                    bStatus = false;
                    break;
                }

                // FrontSidePrinting uses the handle stored by the Open call above, so it must run
                // between Open and Close.
                nError = FrontSidePrinting();           //  Front Printing
                if (nError == (int)Return.Fail)
                {
                    // 카드 배출
                    API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_RELEASE);

                    bStatus = false;
                    break;
                }
                else
                {
                    // 카드 Flip Over 위치로 이동
                    nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_GOTO_FLIPOVER);

                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) Card Move (Printer ==> FlipOver)");
                        myGetLastError();

                        // RESET
                        API_SISS.ResetDevice(m_hHandle);

                        bStatus = false;
                        break;
                    }
                    else
                    {
                        // FLIPOVER
                        nError = API_SISS.FlipOverExt(m_hHandle, 2);

                        if (nError == (int)Return.Fail)
                        {
                            Trace("   (FAIL) FlipOver Turn");
                            myGetLastError();

                            // RESET
                            API_SISS.ResetDevice(m_hHandle);

                            bStatus = false;
                            break;
                        }
                        else
                        {
                            // 카드 공급
                            nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_INSERT);

                            if (nError == (int)Return.Fail)
                            {
                                Trace("   (FAIL) Card Move (FlipOver ==> Printer)");
                                myGetLastError();
                                bStatus = false;
                                break;
                            }
                            else
                            {
                                // Mode 1 prints the back from the embedded back image; mode 2
                                // instead composes text and a barcode.
                                nError = BackSidePrinting(1);

                                if (nError == (int)Return.Fail)
                                {
                                    // 카드 배출
                                    API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_RELEASE);

                                    bStatus = false;
                                    break;
                                }
                                else
                                {
                                    nError = API_SISS.MM(m_hHandle, API_SISS.MM_MODE.CARD_RELEASE);

                                    if (nError == (int)Return.Fail)
                                    {
                                        Trace("   (FAIL) Card Move (Printer ==> Eject)");
                                        myGetLastError();
                                        bStatus = false;
                                        break;
                                    }
                                }                                
                            }
                        }
                    }

                }
            } while (false);

            // On failure Close is still called, but its result is replaced with Fail so that a
            // successful close cannot hide the error.
            if (bStatus)
            {
                // CLOSE
                nError = API_SISS.Close(m_hHandle);
            }
            else
            {
                // CLOSE
                API_SISS.Close(m_hHandle);
                nError = (int)Return.Fail;
            }


            return nError;
        }


        /// <summary>
        /// Prepares the front image, then loads it into the printer's image buffer at the stored
        /// offsets and corrects it. It downloads the image and prints the panels in order 0, 1, 2,
        /// with a call to DBF followed by panel 4. It returns Return.Fail at the first failed step.
        /// ImageCorrection and DownLoadImage2Print are wrapped in try/catch, so exceptions from
        /// those calls become a logged Fail rather than ending the job.
        /// </summary>
        public int FrontSidePrinting()
        {
            int nError = (int)Return.Success;
            uint unColor = 0x8800C6;
            string strPath = "";
            string strTempImgFileName = "C:\\HODOOTEMP\\TempImage.bmp";
            string strImageFilePathName = "";
            Boolean bCopyFile = true;
            System.Drawing.Image image = null;

            strPath = "C:\\Windows\\System32";

            // Only the exact names "RES1" to "RES6" select an embedded resource. Any other string,
            // including an empty one, is passed on as a file path without being checked.
            if (m_strImgFileName_Front == "RES1")
            {
                image = CardPrinterTest.Properties.Resources.ResImg1;
            }
            else if (m_strImgFileName_Front == "RES2")
            {
                image = CardPrinterTest.Properties.Resources.ResImg2;
            }
            else if (m_strImgFileName_Front == "RES3")
            {
                image = CardPrinterTest.Properties.Resources.ResImg3;
            }
            else if (m_strImgFileName_Front == "RES4")
            {
                image = CardPrinterTest.Properties.Resources.ResImg4;
            }
            else if (m_strImgFileName_Front == "RES5")
            {
                image = CardPrinterTest.Properties.Resources.ResImg5;
            }
            else if (m_strImgFileName_Front == "RES6")
            {
                image = CardPrinterTest.Properties.Resources.ResImg6;
            }
            else
            {
                bCopyFile = false;
            }


            // A resource image is first written as a BMP to a fixed temp path, because the buffer
            // call below takes a file name. Save throws if that folder does not exist.
            if (bCopyFile)
            {
                image.Save(strTempImgFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                strImageFilePathName = strTempImgFileName;
            }
            else
            {
                strImageFilePathName = m_strImgFileName_Front;
            }

            // Ribbon is set before the three image buffers are cleared, so that no image from an
            // earlier card is left in them.
            nError = API_SISS.Ribbon(m_hHandle, 0);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Ribbon Setting");
                myGetLastError();
                return (int)Return.Fail;
            }
            else
            {

                // Image_Buffer_Clear
                nError = API_SISS.Image_Buffer_Clear(m_hHandle, 1);
                nError = API_SISS.Image_Buffer_Clear(m_hHandle, 2);
                nError = API_SISS.Image_Buffer_Clear(m_hHandle, 3);

                
                // The image is placed at the stored offsets (m_nX, m_nY), and 672 and 1032 are
                // passed as the width and height. A failure returns without calling
                // myGetLastError.
                nError = API_SISS.MakeImage2BufferExt(m_hHandle, m_nX, m_nY, 672, 1032, strImageFilePathName, 0, unColor, 1);
                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Make Image");
                    nError = (int)Return.Fail;
                    return (int)Return.Fail;
                }
                else
                {
                    try
                    {
                        // strPath is passed as the first text argument to ImageCorrection. This
                        // step runs only when building the image buffer succeeded.
                        nError = API_SISS.ImageCorrection(m_hHandle, strPath, 672, 1032, 3, 1.15, 1, 1, 1);
                    }
                    catch(Exception ex)
                    {
                        Trace(string.Format("   (FAIL) Image Correction Exception : {0}", ex.Message));
                        return (int)Return.Fail;
                    }

                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) Image Correction");
                        return (int)Return.Fail;
                    }

                    try
                    {
                        nError = API_SISS.DownLoadImage2Print(m_hHandle, 0);
                    }
                    catch(Exception ex)
                    {
                        Trace(string.Format("   (FAIL) Dowmload Image Exception : {0}", ex.Message));

                        return (int)Return.Fail;
                    }

                    
                    if (nError == (int)Return.Fail)
                    {
                        Trace("   (FAIL) Dowmload Image");
                        myGetLastError();
                        nError = (int)Return.Fail;
                    }
                    else
                    {
                        // Each panel runs only if the one before it succeeded. Panels 0, 1 and 2
                        // are logged as yellow, magenta and cyan, and the final one as overlay.
                        nError = API_SISS.PanelPrinting(m_hHandle, 0, 0);
                        if (nError == (int)Return.Fail)
                        {
                            Trace("   (FAIL) Yellow Panel Printing");
                            myGetLastError();
                            nError = (int)Return.Fail;
                        }
                        else
                        {
                            nError = API_SISS.PanelPrinting(m_hHandle, 1, 0);
                            if (nError == (int)Return.Fail)
                            {
                                Trace("   (FAIL) Magenta Panel Printing");
                                myGetLastError();
                                nError = (int)Return.Fail;
                            }
                            else
                            {
                                nError = API_SISS.PanelPrinting(m_hHandle, 2, 0);
                                if (nError == (int)Return.Fail)
                                {
                                    Trace("   (FAIL) Cyan Panel Printing");
                                    myGetLastError();
                                    nError = (int)Return.Fail;
                                }
                                else
                                {
                                    // DBF is called with 3, a rectangle from (0, 0) to (671,
                                    // 1031), one pixel less than the 672 × 1032 image size, and 0.
                                    // Its result is overwritten at once by the overlay panel call.
                                    nError = API_SISS.DBF(m_hHandle, 3, 0, 0, 671, 1031, 0);

                                    nError = API_SISS.PanelPrinting(m_hHandle, 4, 0);
                                    if (nError == (int)Return.Fail)
                                    {
                                        Trace("   (FAIL) Overlay Panel Printing");
                                        myGetLastError();
                                        nError = (int)Return.Fail;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Here nError holds either Return.Fail from the first failed download or panel step,
            // or the result of the last call that ran.
            return nError;
        }


        /// <summary>
        /// Builds the back image and prints it in black only. Mode 2 composes text, a barcode and a
        /// background; any other mode saves the embedded back image. The file is then renamed and
        /// loaded into the buffer twice: once at the stored offsets, and once at (0, 0) with 270
        /// and a final flag of 0. After that the image is downloaded, printed with MonoPrinting(0),
        /// and the three buffers are cleared again.
        /// </summary>
        public int BackSidePrinting(int nMode)
        {
            int nError = (int)Return.Success;
            uint unColor = 0x8800C6;

            // Image_Buffer_Clear
            nError = API_SISS.Image_Buffer_Clear(m_hHandle, 1);
            nError = API_SISS.Image_Buffer_Clear(m_hHandle, 2);
            nError = API_SISS.Image_Buffer_Clear(m_hHandle, 3);


            // Mode 2 draws each text field at fixed pixel positions on top of the background.
            // Failures in the background and text steps are only logged, while barcode failures
            // return Fail.
            if (nMode == 2)     //testtool
            {
                // Background
                nError = API_SISS.MakeImage2Buffer(m_hHandle, 0, 0, "C:\\HODOOTEMP\\img\\Back.bmp", 0, 1);
                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Make Background Image");
                }


                // 상영 방식
                nError = Proc_Printing_Api_BackSidePrinting_Text("2D", "굴림체", 0, 0, 0, 0, 9, 60, 80);

                // 상영 등급
                nError = Proc_Printing_Api_BackSidePrinting_Text("15세이상관람가", "굴림체", 0, 0, 0, 0, 8, 385, 80);

                // 영화 명
                nError = Proc_Printing_Api_BackSidePrinting_Text("보이후드", "굴림체", 1, 0, 0, 0, 12, 60, 155);

                // 영문 영화 명
                nError = Proc_Printing_Api_BackSidePrinting_Text("Boyhood", "굴림체", 0, 0, 0, 0, 9, 60, 207);

                // 상영 영역
                nError = Proc_Printing_Api_BackSidePrinting_Text("OBVILOR 중계 2014.11.05(수)", "굴림체", 0, 0, 0, 0, 9, 60, 325);

                // 상영 연대
                nError = Proc_Printing_Api_BackSidePrinting_Text("3회 02:55(오후)~05:51(오후)", "굴림체", 1, 0, 0, 0, 9, 60, 378);

                // 상영관
                nError = Proc_Printing_Api_BackSidePrinting_Text("4관", "굴림체", 0, 0, 0, 0, 9, 60, 455);

                // 좌석
                nError = Proc_Printing_Api_BackSidePrinting_Text("H열10번", "굴림체", 0, 0, 0, 0, 10, 60, 509);

                // 티켓 수
                nError = Proc_Printing_Api_BackSidePrinting_Text("일반 1명", "굴림체", 1, 0, 0, 0, 10, 60, 615);

                // 거래번호
                nError = Proc_Printing_Api_BackSidePrinting_Text("2014-1016-5050-6016", "굴림체", 1, 0, 0, 0, 8, 173, 874);

                // Copyright Text
                nError = Proc_Printing_Api_BackSidePrinting_Text("Copyright ZENRERIX OBVILOR. All rights reserved.", "Arial", 0, 0, 0, 0, 7, 85, 958);


                // 바코드
                nError = API_SISS.Barcode(m_hHandle, "2014101650506016", 2);

                // The barcode is generated with data 2014101650506016 and option 2. The following
                // MakeImage2BufferExt call reads a barcode BMP from the temp folder and places it
                // at (60, 770), with 545 and 90 as the size arguments.
                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Generate Barcode");
                    return (int)Return.Fail;
                }

                // 파일로 저장
                nError = API_SISS.MakeImage2BufferExt(m_hHandle, 60, 770, 545, 90, "C:\\HODOOTEMP\\barcodetemp.bmp", 0, unColor, 1);
                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) Make Image (Barcode)");
                    return (int)Return.Fail;
                }
            }
            else
            {
                // In mode 1 the embedded back image is written to the file name that the rename
                // step below expects.
                System.Drawing.Image image = null;
                
                image = CardPrinterTest.Properties.Resources.ResImgBack;

                image.Save("C:\\HODOOTEMP\\oblano_siss_color.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            }

            // The rename step needs this file to exist. In mode 2 this method does not save it, so
            // the check depends on the earlier buffer calls having produced it.
            if(System.IO.File.Exists("C:\\HODOOTEMP\\oblano_siss_color.bmp") == false)
            {
                Trace("   (FAIL) File Name Rename");
                return (int)Return.Fail;
            }

            // File.Move throws an IOException if the target name already exists, so a
            // oblano_siss_colortemp.bmp left from an earlier pass or run is deleted first.
            System.IO.File.Delete("C:\\HODOOTEMP\\oblano_siss_colortemp.bmp");
            System.IO.File.Move("C:\\HODOOTEMP\\oblano_siss_color.bmp", "C:\\HODOOTEMP\\oblano_siss_colortemp.bmp");


            // The back image is loaded through its renamed copy, at the same offsets the front
            // uses.
            nError = API_SISS.MakeImage2BufferExt(m_hHandle, m_nX, m_nY, 672, 1032, "C:\\HODOOTEMP\\oblano_siss_colortemp.bmp", 0, unColor, 1);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Make Image");
                return (int)Return.Fail;
            }


            // The file was moved away just above, so this check passes only if a new file with
            // that name has been written since then.
            if (System.IO.File.Exists("C:\\HODOOTEMP\\oblano_siss_color.bmp") == false)
            {
                Trace("   (FAIL) File Name Rename");
                return (int)Return.Fail;
            }

            System.IO.File.Delete("C:\\HODOOTEMP\\oblano_siss_colortemp.bmp");
            System.IO.File.Move("C:\\HODOOTEMP\\oblano_siss_color.bmp", "C:\\HODOOTEMP\\oblano_siss_colortemp.bmp");

            // The second copy is loaded at (0, 0) with 270 and a final flag of 0; a failure is
            // logged as "Full".
            nError = API_SISS.MakeImage2BufferExt(m_hHandle, 0, 0, 672, 1032, "C:\\HODOOTEMP\\oblano_siss_colortemp.bmp", 270, unColor, 0);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Make Image (Full)");
                return (int)Return.Fail;
            }


            // 이미지 전송
            try
            {
                // Download 1 is used for the back side, while the front side uses 0. The try/catch
                // turns an exception from the call into a logged Fail.
                nError = API_SISS.DownLoadImage2Print(m_hHandle, 1);
            }
            catch(Exception ex)
            {
                Trace(string.Format("   (FAIL) Dowmload Image Exception : {0}", ex.Message));

                return (int)Return.Fail;
            }


            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Dowmload Image");
                myGetLastError();
                return (int)Return.Fail;
            }
            else
            {
                // K(Black) Color 인쇄
                nError = API_SISS.MonoPrinting(m_hHandle, 0);

                if (nError == (int)Return.Fail)
                {
                    Trace("   (FAIL) K(Black) Panel Printing");
                    myGetLastError();
                    nError = (int)Return.Fail;
                }
            }


            // The buffers are cleared after a successful download, and again when printing fails,
            // so the next card starts empty. A failed download returns earlier and skips this
            // step.
            API_SISS.Image_Buffer_Clear(m_hHandle, 1);
            API_SISS.Image_Buffer_Clear(m_hHandle, 2);
            API_SISS.Image_Buffer_Clear(m_hHandle, 3);
            
            return nError;
        }

        /// <summary>
        /// Renders one line of text to a temporary BMP with the given font and style flags, then
        /// places that BMP in the image buffer at (nX, nY). A failed render returns Fail at once. A
        /// failed placement is logged and its error is returned.
        /// </summary>
        public int Proc_Printing_Api_BackSidePrinting_Text(string strText, string strFontName, int nBold, int nItalic, int nUnderline, int nCancel, int nFontSize, int nX, int nY)
        {
            int nError = (int)Return.Success;

            // Every call reuses the same temp file, so each text item must be placed in the buffer
            // before the next one is rendered.
            nError = API_SISS.TextToBmpMakeExt(m_hHandle, "C:\\~Temp.bmp", strText, strFontName, nBold, nItalic, nUnderline, nCancel, nFontSize);
            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Text To Bmp");
                return (int)Return.Fail;
            }

            // Image
            nError = API_SISS.MakeImage2Buffer(m_hHandle, nX, nY, "C:\\~Temp.bmp", 0, 1);

            if (nError == (int)Return.Fail)
            {
                Trace("   (FAIL) Make Image");
            }

            return nError;
        }

        /// <summary>
        /// Sends the card as a two-page Windows print job to the printer found by name, then waits
        /// for its queue to empty. It returns false if the printer is not found or the queue does
        /// not empty in time.
        /// </summary>
        public Boolean Proc_Printing_Spool()
        {
            string strProcPrinterName = "";
            
            //프린터 Name 비교하여 프린터 이름 찾기 
            strProcPrinterName = Proc_Printing_Spool_GetPrinterName();

            if (strProcPrinterName == "")
            {
                Trace("   (FAIL) Not Find Card Printer Name");
                return false;
            }

            //인쇄 실행            
            m_nPage = 1; //page

            // The page counter is reset just before this, so a job always starts with the front
            // image even if an earlier job was cut short.
            PrintDocument pd = new PrintDocument();

            pd.PrinterSettings.PrinterName = strProcPrinterName;

            pd.OriginAtMargins = false; //0, 0 PrintPage event = 0, 0

            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.DefaultPageSettings.Landscape = false;
            // Duplex.Horizontal asks the driver to print the two pages on the two sides of one
            // card. The zero margins and OriginAtMargins = false make drawing coordinates start at
            // the paper corner.
            pd.PrinterSettings.Duplex = Duplex.Horizontal;
            
            // 시작 페이지 번호를 설정 (2페이지부터 Printing 적용)
            pd.PrinterSettings.FromPage = 2;

            pd.BeginPrint += new PrintEventHandler(Proc_Printing_Spool_BeginPrint);
            pd.PrintPage += new PrintPageEventHandler(Proc_Printing_Spool_PrintPage);
            pd.EndPrint += new PrintEventHandler(Proc_Printing_Spool_EndPrint);
            
            // StandardPrintController prints without the status dialog that WinForms shows by
            // default.
            pd.PrintController = new StandardPrintController();

            // Print raises BeginPrint, then PrintPage once per page while HasMorePages is true,
            // then EndPrint. When it returns, the job has been handed to the spooler but may not
            // have printed yet.
            pd.Print();

            if (Proc_Printing_Spool_QueueEmptyCheck(strProcPrinterName) == false)
            {
                return false;
            }

            return true;
        }

        private void Proc_Printing_Spool_BeginPrint(object sender, PrintEventArgs e)
        {

        }


        /// <summary>
        /// Page 1 draws the front image chosen by m_strImgFileName_Front and requests a second
        /// page. Page 2 draws the embedded back image and ends the job, so each job has exactly two
        /// pages.
        /// </summary>
        private void Proc_Printing_Spool_PrintPage(object sender, PrintPageEventArgs e)
        {
            System.Drawing.Image image = null;

            if (m_nPage == 1)
            {
                if (m_strImgFileName_Front == "RES1")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg1;
                }
                else if (m_strImgFileName_Front == "RES2")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg2;
                }
                else if (m_strImgFileName_Front == "RES3")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg3;
                }
                else if (m_strImgFileName_Front == "RES4")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg4;
                }
                else if (m_strImgFileName_Front == "RES5")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg5;
                }
                else if (m_strImgFileName_Front == "RES6")
                {
                    image = CardPrinterTest.Properties.Resources.ResImg6;
                }
                else
                {
                    // Any name other than "RES1" to "RES6" is loaded from disk, and FromFile
                    // throws if the file is missing or is not an image.
                    image = System.Drawing.Image.FromFile(m_strImgFileName_Front);
                }

                m_nPage = 2;
                e.HasMorePages = true;
            }
            else if (m_nPage == 2)
            {
                image = CardPrinterTest.Properties.Resources.ResImgBack;

                // The counter is set back to 1 after the back page, so the next job starts with
                // the front.
                m_nPage = 1;
                e.HasMorePages = false;
            }

            // The image is stretched to the full margin bounds, which with zero margins is the
            // whole page, and shifted right by m_nX. The Y offset is not applied in this path.
            e.Graphics.DrawImage(image, m_nX, 0, e.MarginBounds.Width, e.MarginBounds.Height);

            // Each image here is a new object, from the file or from the resources, so it is
            // disposed once drawn and the chosen file is not left locked.
            image.Dispose();
        }

        private void Proc_Printing_Spool_EndPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// Waits a fixed 20 seconds for the job to reach the spooler, then checks the printer's job
        /// count about once per second for up to 60 seconds. It returns true only when the count
        /// reaches 0. A count of -1 from a queue error ends the wait early with false. For example,
        /// counts of 1 and then 0 return true about 22 seconds after the call.
        /// </summary>
        public Boolean Proc_Printing_Spool_QueueEmptyCheck(string strPrinterName)
        {
            double dTimeStart;
            double dTimeOut;
            double dTimeStart2;
            double dTimeOut2;
            int nNumberOfJobs = 0;
            Boolean bQueueEmpty = false;


            // 인쇄 Spool 대기 (Spool에 인쇄 데이터 전달 시간 TimeSleep)
            dTimeStart = Environment.TickCount;

            // This loop only waits: it checks the elapsed time every 10 ms and does nothing else,
            // for 20 seconds.
            do
            {
                dTimeOut = Environment.TickCount;

                if (dTimeOut - dTimeStart > 20 * 1000)
                {
                    break;
                }

                System.Threading.Thread.Sleep(10);
            } while (true);



            // 인쇄 큐 체크
            dTimeStart = Environment.TickCount;
            dTimeStart2 = dTimeStart;

            // dTimeStart paces the checks at just over 1 second each, while dTimeStart2 stays
            // fixed and limits the whole polling phase to 60 seconds.
            do
            {
                dTimeOut = Environment.TickCount;

                if (dTimeOut - dTimeStart > 1 * 1000)
                {
                    dTimeStart = dTimeOut;

                    nNumberOfJobs = Proc_Printing_Spool_GetNumberOfJobs(strPrinterName);

                    // An empty queue is the only exit that returns true. An exception (-1) or the
                    // 60-second timeout leaves bQueueEmpty false.
                    if (nNumberOfJobs == 0)
                    {
                        bQueueEmpty = true;
                        break;
                    }
                    else if (nNumberOfJobs == -1)
                    {
                        break;
                    }
                }

                dTimeOut2 = Environment.TickCount;

                // This limit is checked on every 10 ms pass, not only on the one-second checks.
                if (dTimeOut2 - dTimeStart2 > 60 * 1000)
                {
                    Trace("   (FAIL) 인쇄대기열 TimeOut");
                    break;
                }

                System.Threading.Thread.Sleep(10);
            } while (true);


            if (bQueueEmpty == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the job count of the local print queue whose name exactly matches strPrinterName.
        /// It returns 0 when no queue has that name, which the caller treats the same as an empty
        /// queue, and -1 on any exception.
        /// </summary>
        public int Proc_Printing_Spool_GetNumberOfJobs(string strPrinterName)
        {
            int nNumberOfJobs = 0;

            try
            {
                using (PrintServer printServer = new PrintServer())
                using (PrintQueueCollection pPrintQueues = printServer.GetPrintQueues())
                {
                    foreach (PrintQueue pq in pPrintQueues)
                    {
                        using (pq)
                        {
                            // Each queue is disposed by the using block as the loop moves past it,
                            // including the one that matched.
                            if (pq.Name == strPrinterName)
                            {
                                nNumberOfJobs = pq.NumberOfJobs;
                                break;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // -1 tells the caller to stop polling; it cannot be confused with a real job
                // count, which is never negative.
                nNumberOfJobs = -1;

                Trace(string.Format("   (FAIL) 인쇄대기열 Exception : {0}", ex.Message));
            }

            return nNumberOfJobs;
        }
    }
}
