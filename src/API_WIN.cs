using System;
using System.IO;
using System.Text;

namespace CardPrinterTest
{
    /// <summary>
    /// Reads INI files with the rules of GetPrivateProfileString, in managed code so that it also
    /// runs where kernel32 is not there.
    /// </summary>
    internal class API_WIN
    {
        /// <summary>
        /// Section and key match without regard to case, and the value is trimmed. strDefault is
        /// returned when the file, the section or the key is missing.
        /// </summary>
        public string GetIni(string strSection, string strKey, string strDefault, string strFileName)
        {
            bool bInSection = false;

            if (!File.Exists(strFileName))
                return strDefault;

            foreach (string strLine in File.ReadAllLines(strFileName, Encoding.Default))
            {
                string str = strLine.Trim();

                if (str.StartsWith("[") && str.EndsWith("]"))
                {
                    bInSection = string.Equals(str.Substring(1, str.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                int nPos = str.IndexOf('=');
                if (bInSection && nPos > 0 && string.Equals(str.Substring(0, nPos).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    return str.Substring(nPos + 1).Trim();
            }

            return strDefault;
        }
    }
}
