/*
 * Runs printer firmware jobs chosen by a job number and reports each outcome to a form. Main sends
 * jobs 1 and 2 to a version query and jobs 3 and 4 to a firmware update. Each version query opens
 * a device handle, reads one string, reports it and closes the handle. An update reads the
 * version, downloads the file, waits, then reads the version again. All device calls share one
 * static handle, so jobs that overlap on different threads would write over each other's handle.
 */
using System.Threading;
using System.Text;
using System.Windows.Forms;

namespace CardPrinterTest
{
    class JOB_FWDownload
    {
        /// <summary>
        /// Receives every result; its delegates must be set before any job runs.
        /// </summary>
        Form_FWDownload m_formFWDownload;
        /// <summary>
        /// Static, so all instances share it; Open sets it, and GetLastError and Close read it.
        /// </summary>
        static int m_hHandle;

        public JOB_FWDownload(Form_FWDownload form)
        {
            m_formFWDownload = form;
        }

        public void ResultVersion(int nJob, int nRet, string strMsg)
        {
            // Invoke runs the form's delegate on its UI thread and blocks this thread until it
            // returns.
            m_formFWDownload.Invoke(m_formFWDownload.m_DelegateResultVersion, new object[] { nJob, nRet, strMsg });
        }

        public void ResultUpdateFW(int nJob, int nRet)
        {
            m_formFWDownload.Invoke(m_formFWDownload.m_DelegateResultUpdateFW, new object[] { nJob, nRet });
        }

        public void Main(int nJob, string strFileName)
        {
            // Any job number other than 1 to 4 does nothing and reports nothing.
            switch (nJob)
            {
                case 1:
                case 2:
                    JOB_Version(nJob);
                    break;

                case 3:
                case 4:
                    JOB_UpdateFW(nJob, strFileName);
                    break;
            }
        }

        public string myGetLastError()
        {
            int ret = 0;
            StringBuilder strError = new StringBuilder(256);
            string strMsg = "";

            ret = API_SISS.GetLastError(m_hHandle, strError, 256);
            // A code of 5 gives "Error Code : 0x05 ( text )", with the device's text read into a
            // 256-character buffer.
            strMsg = string.Format("Error Code : 0x{0:X02} ( {1} )", ret, strError);

            return strMsg;
        }

        public int JOB_Version(int nJob)
        {
            int ret = 0;
            StringBuilder strVer = new StringBuilder(256);
            string strError = "";

            // An Open failure is reported before any handle is used, and no Close follows it.
            ret = API_SISS.Open(0, out m_hHandle);
            if (ret == (int)Return.Fail)
            {
                strError = myGetLastError();
                ResultVersion(nJob, (int)Return.Fail, strError);
                return (int)Return.Fail;
            }

            if (nJob == 1)
            {
                ret = API_SISS.Get_PrinterInfo(m_hHandle, strVer);
            }
            else if (nJob == 2)
            {
                ret = API_SISS.GetBridgeVersion(m_hHandle, strVer);
            }

            if (ret == (int)Return.Success)
            {
                ResultVersion(nJob, (int)Return.Success, strVer.ToString());
            }
            else
            {
                strError = myGetLastError();
                ResultVersion(nJob, (int)Return.Fail, strError);
            }

            // Closed only after the result is reported, so the error text above is still read
            // through an open handle.
            API_SISS.Close(m_hHandle);

            return ret;
        }

        public int JOB_UpdateFW(int nJob, string strFileName)
        {
            int ret = 0;

            // Each version read also reports through ResultVersion, so the form sees version
            // results during an update.
            if (nJob == 3)
            {
                ret = JOB_Version(1);
                if (ret == (int)Return.Fail)
                {
                    // Failure is reported under job 1, not 3, and no error text is sent.
                    ResultUpdateFW(1, (int)Return.Fail);
                    return (int)Return.Fail;
                }

                // FWDownload takes the target number and a path instead of the handle, which
                // JOB_Version has already closed.
                ret = API_SISS.FWDownload(1, strFileName);
                if (ret == (int)Return.Success)
                {
                    // Blocks this thread for 15 seconds before the version is read again.
                    Thread.Sleep(15000);
                    ret = JOB_Version(1);
                    if (ret == (int)Return.Fail)
                    {
                        ResultUpdateFW(1, (int)Return.Fail);
                        return (int)Return.Fail;
                    }
                }
            }
            else if (nJob == 4)
            {
                // Same steps as job 3, for target 2, with failures reported under job 2.
                ret = JOB_Version(2);
                if (ret == (int)Return.Fail)
                {
                    ResultUpdateFW(2, (int)Return.Fail);
                    return (int)Return.Fail;
                }

                ret = API_SISS.FWDownload(2, strFileName);
                if (ret == (int)Return.Success)
                {
                    Thread.Sleep(15000);
                    ret = JOB_Version(2);
                    if (ret == (int)Return.Fail)
                    {
                        ResultUpdateFW(2, (int)Return.Fail);
                        return (int)Return.Fail;
                    }
                }
            }

            // Reached with Success after a good recheck, or with FWDownload's failure code, for
            // which no error text is fetched.
            ResultUpdateFW(nJob, ret);

            return ret;
        }
    }
}
